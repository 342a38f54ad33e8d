namespace IxneVel
{
    partial class MainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBoxFolder;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.ComboBox comboSortCriterium;
        private System.Windows.Forms.ComboBox comboSortDirection;
        private System.Windows.Forms.ListView listViewFiles;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.ComboBox comboStepKind;
        private System.Windows.Forms.Button buttonAddStep;
        private System.Windows.Forms.Button buttonRemoveStep;
        private System.Windows.Forms.ListBox listBoxSteps;
        private System.Windows.Forms.Button buttonSaveSteps;
        private System.Windows.Forms.Button buttonLoadSteps;
        private System.Windows.Forms.Panel panelStep;
        private System.Windows.Forms.Button buttonRename;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.comboSortCriterium = new System.Windows.Forms.ComboBox();
            this.comboSortDirection = new System.Windows.Forms.ComboBox();
            this.listViewFiles = new System.Windows.Forms.ListView();
            this.labelMessage = new System.Windows.Forms.Label();
            this.comboStepKind = new System.Windows.Forms.ComboBox();
            this.buttonAddStep = new System.Windows.Forms.Button();
            this.buttonRemoveStep = new System.Windows.Forms.Button();
            this.listBoxSteps = new System.Windows.Forms.ListBox();
            this.buttonSaveSteps = new System.Windows.Forms.Button();
            this.buttonLoadSteps = new System.Windows.Forms.Button();
            this.panelStep = new System.Windows.Forms.Panel();
            this.buttonRename = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxFolder
            // 
            this.textBoxFolder.Location = new System.Drawing.Point(12, 12);
            this.textBoxFolder.Name = "textBoxFolder";
            this.textBoxFolder.Size = new System.Drawing.Size(890, 20);
            this.textBoxFolder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFolder_KeyDown);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(908, 10);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(80, 24);
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // comboSortCriterium
            // 
            this.comboSortCriterium.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSortCriterium.Location = new System.Drawing.Point(12, 42);
            this.comboSortCriterium.Name = "comboSortCriterium";
            this.comboSortCriterium.Size = new System.Drawing.Size(200, 21);
            this.comboSortCriterium.SelectedIndexChanged += new System.EventHandler(this.SortFiles);
            // 
            // comboSortDirection
            // 
            this.comboSortDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSortDirection.Location = new System.Drawing.Point(220, 42);
            this.comboSortDirection.Name = "comboSortDirection";
            this.comboSortDirection.Size = new System.Drawing.Size(150, 21);
            this.comboSortDirection.SelectedIndexChanged += new System.EventHandler(this.SortFiles);
            // 
            // listViewFiles
            // 
            this.listViewFiles.FullRowSelect = true;
            this.listViewFiles.Location = new System.Drawing.Point(12, 72);
            this.listViewFiles.Name = "listViewFiles";
            this.listViewFiles.Size = new System.Drawing.Size(976, 300);
            this.listViewFiles.View = System.Windows.Forms.View.Details;
            // 
            // labelMessage
            // 
            this.labelMessage.ForeColor = System.Drawing.Color.Red;
            this.labelMessage.Location = new System.Drawing.Point(12, 378);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(976, 20);
            // 
            // comboStepKind
            // 
            this.comboStepKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStepKind.Location = new System.Drawing.Point(12, 404);
            this.comboStepKind.Name = "comboStepKind";
            this.comboStepKind.Size = new System.Drawing.Size(250, 21);
            // 
            // buttonAddStep
            // 
            this.buttonAddStep.Location = new System.Drawing.Point(12, 432);
            this.buttonAddStep.Name = "buttonAddStep";
            this.buttonAddStep.Size = new System.Drawing.Size(122, 25);
            this.buttonAddStep.Text = "Add step";
            this.buttonAddStep.Click += new System.EventHandler(this.buttonAddStep_Click);
            // 
            // buttonRemoveStep
            // 
            this.buttonRemoveStep.Location = new System.Drawing.Point(140, 432);
            this.buttonRemoveStep.Name = "buttonRemoveStep";
            this.buttonRemoveStep.Size = new System.Drawing.Size(122, 25);
            this.buttonRemoveStep.Text = "Remove step";
            this.buttonRemoveStep.Click += new System.EventHandler(this.buttonRemoveStep_Click);
            // 
            // listBoxSteps
            // 
            this.listBoxSteps.Location = new System.Drawing.Point(12, 463);
            this.listBoxSteps.Name = "listBoxSteps";
            this.listBoxSteps.Size = new System.Drawing.Size(250, 199);
            this.listBoxSteps.SelectedIndexChanged += new System.EventHandler(this.listBoxSteps_SelectedIndexChanged);
            // 
            // buttonSaveSteps
            // 
            this.buttonSaveSteps.Location = new System.Drawing.Point(12, 668);
            this.buttonSaveSteps.Name = "buttonSaveSteps";
            this.buttonSaveSteps.Size = new System.Drawing.Size(122, 25);
            this.buttonSaveSteps.Text = "Save steps...";
            this.buttonSaveSteps.Click += new System.EventHandler(this.buttonSaveSteps_Click);
            // 
            // buttonLoadSteps
            // 
            this.buttonLoadSteps.Location = new System.Drawing.Point(140, 668);
            this.buttonLoadSteps.Name = "buttonLoadSteps";
            this.buttonLoadSteps.Size = new System.Drawing.Size(122, 25);
            this.buttonLoadSteps.Text = "Load steps...";
            this.buttonLoadSteps.Click += new System.EventHandler(this.buttonLoadSteps_Click);
            // 
            // panelStep
            // 
            this.panelStep.AutoScroll = true;
            this.panelStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStep.Location = new System.Drawing.Point(272, 404);
            this.panelStep.Name = "panelStep";
            this.panelStep.Size = new System.Drawing.Size(600, 290);
            // 
            // buttonRename
            // 
            this.buttonRename.Location = new System.Drawing.Point(884, 654);
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.Size = new System.Drawing.Size(104, 40);
            this.buttonRename.Text = "Rename";
            this.buttonRename.Click += new System.EventHandler(this.buttonRename_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 706);
            this.Controls.Add(this.textBoxFolder);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.comboSortCriterium);
            this.Controls.Add(this.comboSortDirection);
            this.Controls.Add(this.listViewFiles);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.comboStepKind);
            this.Controls.Add(this.buttonAddStep);
            this.Controls.Add(this.buttonRemoveStep);
            this.Controls.Add(this.listBoxSteps);
            this.Controls.Add(this.buttonSaveSteps);
            this.Controls.Add(this.buttonLoadSteps);
            this.Controls.Add(this.panelStep);
            this.Controls.Add(this.buttonRename);
            this.Name = "MainWindow";
            this.Text = "IxneVel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

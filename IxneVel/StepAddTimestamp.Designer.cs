namespace IxneVel
{
    partial class StepAddTimestamp
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox editFormat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panelDestination;
        private System.Windows.Forms.TextBox editPreview;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonDateTime;
        private System.Windows.Forms.Button buttonDate;
        private System.Windows.Forms.Button buttonTime;
        private System.Windows.Forms.GroupBox groupBoxTimeType;
        private System.Windows.Forms.RadioButton radioPictureShot;
        private System.Windows.Forms.RadioButton radioLastChange;
        private System.Windows.Forms.Button buttonDateTimeFract;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not attempt to modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepAddTimestamp));
            this.editFormat = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonDateTimeFract = new System.Windows.Forms.Button();
            this.buttonTime = new System.Windows.Forms.Button();
            this.buttonDate = new System.Windows.Forms.Button();
            this.editPreview = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonDateTime = new System.Windows.Forms.Button();
            this.panelDestination = new System.Windows.Forms.Panel();
            this.groupBoxTimeType = new System.Windows.Forms.GroupBox();
            this.radioPictureShot = new System.Windows.Forms.RadioButton();
            this.radioLastChange = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBoxTimeType.SuspendLayout();
            this.SuspendLayout();
            // 
            // editFormat
            // 
            resources.ApplyResources(this.editFormat, "editFormat");
            this.editFormat.Name = "editFormat";
            this.editFormat.TextChanged += new System.EventHandler(this.EditFormat_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.buttonDateTimeFract);
            this.groupBox1.Controls.Add(this.buttonTime);
            this.groupBox1.Controls.Add(this.buttonDate);
            this.groupBox1.Controls.Add(this.editPreview);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.buttonDateTime);
            this.groupBox1.Controls.Add(this.editFormat);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonDateTimeFract
            // 
            resources.ApplyResources(this.buttonDateTimeFract, "buttonDateTimeFract");
            this.buttonDateTimeFract.Name = "buttonDateTimeFract";
            this.buttonDateTimeFract.UseVisualStyleBackColor = true;
            this.buttonDateTimeFract.Click += new System.EventHandler(this.buttonDateTimeFract_Click);
            // 
            // buttonTime
            // 
            resources.ApplyResources(this.buttonTime, "buttonTime");
            this.buttonTime.Name = "buttonTime";
            this.buttonTime.UseVisualStyleBackColor = true;
            this.buttonTime.Click += new System.EventHandler(this.buttonTime_Click);
            // 
            // buttonDate
            // 
            resources.ApplyResources(this.buttonDate, "buttonDate");
            this.buttonDate.Name = "buttonDate";
            this.buttonDate.UseVisualStyleBackColor = true;
            this.buttonDate.Click += new System.EventHandler(this.buttonDate_Click);
            // 
            // editPreview
            // 
            resources.ApplyResources(this.editPreview, "editPreview");
            this.editPreview.Name = "editPreview";
            this.editPreview.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonDateTime
            // 
            resources.ApplyResources(this.buttonDateTime, "buttonDateTime");
            this.buttonDateTime.Name = "buttonDateTime";
            this.buttonDateTime.UseVisualStyleBackColor = true;
            this.buttonDateTime.Click += new System.EventHandler(this.buttonDateTime_Click);
            // 
            // panelDestination
            // 
            resources.ApplyResources(this.panelDestination, "panelDestination");
            this.panelDestination.Name = "panelDestination";
            // 
            // groupBoxTimeType
            // 
            resources.ApplyResources(this.groupBoxTimeType, "groupBoxTimeType");
            this.groupBoxTimeType.Controls.Add(this.radioPictureShot);
            this.groupBoxTimeType.Controls.Add(this.radioLastChange);
            this.groupBoxTimeType.Name = "groupBoxTimeType";
            this.groupBoxTimeType.TabStop = false;
            // 
            // radioPictureShot
            // 
            resources.ApplyResources(this.radioPictureShot, "radioPictureShot");
            this.radioPictureShot.Name = "radioPictureShot";
            this.radioPictureShot.TabStop = true;
            this.radioPictureShot.Tag = "pictureShot";
            this.radioPictureShot.UseVisualStyleBackColor = true;
            // 
            // radioLastChange
            // 
            resources.ApplyResources(this.radioLastChange, "radioLastChange");
            this.radioLastChange.Name = "radioLastChange";
            this.radioLastChange.TabStop = true;
            this.radioLastChange.Tag = "lastChange";
            this.radioLastChange.UseVisualStyleBackColor = true;
            // 
            // StepAddTimestamp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxTimeType);
            this.Controls.Add(this.panelDestination);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StepAddTimestamp";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxTimeType.ResumeLayout(false);
            this.groupBoxTimeType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

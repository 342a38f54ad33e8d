namespace IxneVel
{
    partial class Statistics
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label countFilesFound;
        private System.Windows.Forms.Label labelFilesFound;
        private System.Windows.Forms.Label labelFilesRenamed;
        private System.Windows.Forms.Label countFilesRenamed;
        private System.Windows.Forms.Label countFilesNotRenamedBecauseAccessDenied;
        private System.Windows.Forms.Label labelFilesNotRenamedBecauseAccessDenied;
        private System.Windows.Forms.Label labelFilesNotRenamedBecauseSameName;
        private System.Windows.Forms.Label countFilesNotRenamedBecauseSameName;
        private System.Windows.Forms.Label countFilesNotRenamedBecauseExisting;
        private System.Windows.Forms.Label labelFilesNotRenamedBecauseExisting;
        private System.Windows.Forms.Label labelFilesNotRenamedBecauseNewNameEmpty;
        private System.Windows.Forms.Label countFilesNotRenamedBecauseNewNameEmpty;
        private System.Windows.Forms.Label labelFilesNotRenamedBecauseFileNotExists;
        private System.Windows.Forms.Label countFilesNotRenamedBecauseFileNotExists;
        private System.Windows.Forms.Label labelFilesNotRenamedBecauseAuxError;
        private System.Windows.Forms.Label countFilesNotRenamedBecauseAuxError;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Statistics));
            this.countFilesFound = new System.Windows.Forms.Label();
            this.labelFilesFound = new System.Windows.Forms.Label();
            this.labelFilesRenamed = new System.Windows.Forms.Label();
            this.countFilesRenamed = new System.Windows.Forms.Label();
            this.countFilesNotRenamedBecauseAccessDenied = new System.Windows.Forms.Label();
            this.labelFilesNotRenamedBecauseAccessDenied = new System.Windows.Forms.Label();
            this.labelFilesNotRenamedBecauseSameName = new System.Windows.Forms.Label();
            this.countFilesNotRenamedBecauseSameName = new System.Windows.Forms.Label();
            this.countFilesNotRenamedBecauseExisting = new System.Windows.Forms.Label();
            this.labelFilesNotRenamedBecauseExisting = new System.Windows.Forms.Label();
            this.labelFilesNotRenamedBecauseNewNameEmpty = new System.Windows.Forms.Label();
            this.countFilesNotRenamedBecauseNewNameEmpty = new System.Windows.Forms.Label();
            this.labelFilesNotRenamedBecauseFileNotExists = new System.Windows.Forms.Label();
            this.countFilesNotRenamedBecauseFileNotExists = new System.Windows.Forms.Label();
            this.labelFilesNotRenamedBecauseAuxError = new System.Windows.Forms.Label();
            this.countFilesNotRenamedBecauseAuxError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // countFilesFound
            // 
            resources.ApplyResources(this.countFilesFound, "countFilesFound");
            this.countFilesFound.Name = "countFilesFound";
            // 
            // labelFilesFound
            // 
            resources.ApplyResources(this.labelFilesFound, "labelFilesFound");
            this.labelFilesFound.Name = "labelFilesFound";
            // 
            // labelFilesRenamed
            // 
            resources.ApplyResources(this.labelFilesRenamed, "labelFilesRenamed");
            this.labelFilesRenamed.Name = "labelFilesRenamed";
            this.labelFilesRenamed.Click += new System.EventHandler(this.labelFilesRenamed_Click);
            // 
            // countFilesRenamed
            // 
            resources.ApplyResources(this.countFilesRenamed, "countFilesRenamed");
            this.countFilesRenamed.Name = "countFilesRenamed";
            // 
            // countFilesNotRenamedBecauseAccessDenied
            // 
            resources.ApplyResources(this.countFilesNotRenamedBecauseAccessDenied, "countFilesNotRenamedBecauseAccessDenied");
            this.countFilesNotRenamedBecauseAccessDenied.Name = "countFilesNotRenamedBecauseAccessDenied";
            // 
            // labelFilesNotRenamedBecauseAccessDenied
            // 
            resources.ApplyResources(this.labelFilesNotRenamedBecauseAccessDenied, "labelFilesNotRenamedBecauseAccessDenied");
            this.labelFilesNotRenamedBecauseAccessDenied.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFilesNotRenamedBecauseAccessDenied.Name = "labelFilesNotRenamedBecauseAccessDenied";
            this.labelFilesNotRenamedBecauseAccessDenied.Click += new System.EventHandler(this.labelFilesNotRenamedBecauseAccessDenied_Click);
            // 
            // labelFilesNotRenamedBecauseSameName
            // 
            resources.ApplyResources(this.labelFilesNotRenamedBecauseSameName, "labelFilesNotRenamedBecauseSameName");
            this.labelFilesNotRenamedBecauseSameName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFilesNotRenamedBecauseSameName.Name = "labelFilesNotRenamedBecauseSameName";
            this.labelFilesNotRenamedBecauseSameName.Click += new System.EventHandler(this.labelFilesNotRenamedBecauseSameName_Click);
            // 
            // countFilesNotRenamedBecauseSameName
            // 
            resources.ApplyResources(this.countFilesNotRenamedBecauseSameName, "countFilesNotRenamedBecauseSameName");
            this.countFilesNotRenamedBecauseSameName.Name = "countFilesNotRenamedBecauseSameName";
            // 
            // countFilesNotRenamedBecauseExisting
            // 
            resources.ApplyResources(this.countFilesNotRenamedBecauseExisting, "countFilesNotRenamedBecauseExisting");
            this.countFilesNotRenamedBecauseExisting.Name = "countFilesNotRenamedBecauseExisting";
            // 
            // labelFilesNotRenamedBecauseExisting
            // 
            resources.ApplyResources(this.labelFilesNotRenamedBecauseExisting, "labelFilesNotRenamedBecauseExisting");
            this.labelFilesNotRenamedBecauseExisting.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFilesNotRenamedBecauseExisting.Name = "labelFilesNotRenamedBecauseExisting";
            this.labelFilesNotRenamedBecauseExisting.Click += new System.EventHandler(this.labelFilesNotRenamedBecauseExisting_Click);
            // 
            // labelFilesNotRenamedBecauseNewNameEmpty
            // 
            resources.ApplyResources(this.labelFilesNotRenamedBecauseNewNameEmpty, "labelFilesNotRenamedBecauseNewNameEmpty");
            this.labelFilesNotRenamedBecauseNewNameEmpty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFilesNotRenamedBecauseNewNameEmpty.Name = "labelFilesNotRenamedBecauseNewNameEmpty";
            this.labelFilesNotRenamedBecauseNewNameEmpty.Click += new System.EventHandler(this.labelFilesNotRenamedBecauseNewNameEmpty_Click);
            // 
            // countFilesNotRenamedBecauseNewNameEmpty
            // 
            resources.ApplyResources(this.countFilesNotRenamedBecauseNewNameEmpty, "countFilesNotRenamedBecauseNewNameEmpty");
            this.countFilesNotRenamedBecauseNewNameEmpty.Name = "countFilesNotRenamedBecauseNewNameEmpty";
            // 
            // labelFilesNotRenamedBecauseFileNotExists
            // 
            resources.ApplyResources(this.labelFilesNotRenamedBecauseFileNotExists, "labelFilesNotRenamedBecauseFileNotExists");
            this.labelFilesNotRenamedBecauseFileNotExists.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFilesNotRenamedBecauseFileNotExists.Name = "labelFilesNotRenamedBecauseFileNotExists";
            this.labelFilesNotRenamedBecauseFileNotExists.Click += new System.EventHandler(this.labelFilesNotRenamedBecauseFileNotExists_Click);
            // 
            // countFilesNotRenamedBecauseFileNotExists
            // 
            resources.ApplyResources(this.countFilesNotRenamedBecauseFileNotExists, "countFilesNotRenamedBecauseFileNotExists");
            this.countFilesNotRenamedBecauseFileNotExists.Name = "countFilesNotRenamedBecauseFileNotExists";
            // 
            // labelFilesNotRenamedBecauseAuxError
            // 
            resources.ApplyResources(this.labelFilesNotRenamedBecauseAuxError, "labelFilesNotRenamedBecauseAuxError");
            this.labelFilesNotRenamedBecauseAuxError.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFilesNotRenamedBecauseAuxError.Name = "labelFilesNotRenamedBecauseAuxError";
            this.labelFilesNotRenamedBecauseAuxError.Click += new System.EventHandler(this.labelFilesNotRenamedBecauseAuxError_Click);
            // 
            // countFilesNotRenamedBecauseAuxError
            // 
            resources.ApplyResources(this.countFilesNotRenamedBecauseAuxError, "countFilesNotRenamedBecauseAuxError");
            this.countFilesNotRenamedBecauseAuxError.Name = "countFilesNotRenamedBecauseAuxError";
            // 
            // Statistics
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelFilesNotRenamedBecauseAuxError);
            this.Controls.Add(this.countFilesNotRenamedBecauseAuxError);
            this.Controls.Add(this.labelFilesNotRenamedBecauseFileNotExists);
            this.Controls.Add(this.countFilesNotRenamedBecauseFileNotExists);
            this.Controls.Add(this.countFilesNotRenamedBecauseExisting);
            this.Controls.Add(this.labelFilesNotRenamedBecauseExisting);
            this.Controls.Add(this.labelFilesNotRenamedBecauseNewNameEmpty);
            this.Controls.Add(this.countFilesNotRenamedBecauseNewNameEmpty);
            this.Controls.Add(this.countFilesNotRenamedBecauseAccessDenied);
            this.Controls.Add(this.labelFilesNotRenamedBecauseAccessDenied);
            this.Controls.Add(this.labelFilesNotRenamedBecauseSameName);
            this.Controls.Add(this.countFilesNotRenamedBecauseSameName);
            this.Controls.Add(this.countFilesRenamed);
            this.Controls.Add(this.labelFilesRenamed);
            this.Controls.Add(this.labelFilesFound);
            this.Controls.Add(this.countFilesFound);
            this.Name = "Statistics";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

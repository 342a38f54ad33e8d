namespace IxneVel
{
    partial class Destination
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Destination));
            this.groupBoxDest = new System.Windows.Forms.GroupBox();
            this.radioExtEnd = new System.Windows.Forms.RadioButton();
            this.radioExtPosition = new System.Windows.Forms.RadioButton();
            this.upDownExtPosition = new System.Windows.Forms.NumericUpDown();
            this.radioNameEnd = new System.Windows.Forms.RadioButton();
            this.upDownNamePosition = new System.Windows.Forms.NumericUpDown();
            this.radioNamePosition = new System.Windows.Forms.RadioButton();
            this.groupBoxDest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownExtPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownNamePosition)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxDest
            // 
            this.groupBoxDest.Controls.Add(this.radioExtEnd);
            this.groupBoxDest.Controls.Add(this.radioExtPosition);
            this.groupBoxDest.Controls.Add(this.upDownExtPosition);
            this.groupBoxDest.Controls.Add(this.radioNameEnd);
            this.groupBoxDest.Controls.Add(this.upDownNamePosition);
            this.groupBoxDest.Controls.Add(this.radioNamePosition);
            resources.ApplyResources(this.groupBoxDest, "groupBoxDest");
            this.groupBoxDest.Name = "groupBoxDest";
            this.groupBoxDest.TabStop = false;
            // 
            // radioExtEnd
            // 
            resources.ApplyResources(this.radioExtEnd, "radioExtEnd");
            this.radioExtEnd.Name = "radioExtEnd";
            this.radioExtEnd.Tag = "extEnd";
            this.radioExtEnd.UseVisualStyleBackColor = true;
            // 
            // radioExtPosition
            // 
            resources.ApplyResources(this.radioExtPosition, "radioExtPosition");
            this.radioExtPosition.Name = "radioExtPosition";
            this.radioExtPosition.Tag = "extPosition";
            this.radioExtPosition.UseVisualStyleBackColor = true;
            // 
            // upDownExtPosition
            // 
            resources.ApplyResources(this.upDownExtPosition, "upDownExtPosition");
            this.upDownExtPosition.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.upDownExtPosition.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownExtPosition.Name = "upDownExtPosition";
            this.upDownExtPosition.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioNameEnd
            // 
            resources.ApplyResources(this.radioNameEnd, "radioNameEnd");
            this.radioNameEnd.Name = "radioNameEnd";
            this.radioNameEnd.Tag = "nameEnd";
            this.radioNameEnd.UseVisualStyleBackColor = true;
            // 
            // upDownNamePosition
            // 
            resources.ApplyResources(this.upDownNamePosition, "upDownNamePosition");
            this.upDownNamePosition.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.upDownNamePosition.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownNamePosition.Name = "upDownNamePosition";
            this.upDownNamePosition.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioNamePosition
            // 
            resources.ApplyResources(this.radioNamePosition, "radioNamePosition");
            this.radioNamePosition.Name = "radioNamePosition";
            this.radioNamePosition.TabStop = true;
            this.radioNamePosition.Tag = "namePosition";
            this.radioNamePosition.UseVisualStyleBackColor = true;
            // 
            // Destination
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxDest);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Destination";
            this.groupBoxDest.ResumeLayout(false);
            this.groupBoxDest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownExtPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownNamePosition)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBoxDest;
        private System.Windows.Forms.RadioButton radioExtEnd;
        private System.Windows.Forms.RadioButton radioExtPosition;
        private System.Windows.Forms.NumericUpDown upDownExtPosition;
        private System.Windows.Forms.RadioButton radioNameEnd;
        private System.Windows.Forms.NumericUpDown upDownNamePosition;
        private System.Windows.Forms.RadioButton radioNamePosition;
    }
}

namespace IxneVel
{
    partial class StepAddNameComponent
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown upDownRangeTo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown upDownRangeFrom;
        private System.Windows.Forms.RadioButton radioPartRange;
        private System.Windows.Forms.RadioButton radioPartAllButLast;
        private System.Windows.Forms.RadioButton radioPartLast;
        private System.Windows.Forms.NumericUpDown upDownAllButLast;
        private System.Windows.Forms.NumericUpDown upDownLast;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton radioPartAll;
        private System.Windows.Forms.GroupBox groupBoxPart;
        private System.Windows.Forms.RadioButton radioComponentName;
        private System.Windows.Forms.RadioButton radioComponentExt;
        private System.Windows.Forms.GroupBox groupBoxComponent;
        private System.Windows.Forms.Panel panelDestination;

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepAddNameComponent));
            this.groupBoxComponent = new System.Windows.Forms.GroupBox();
            this.radioComponentName = new System.Windows.Forms.RadioButton();
            this.radioComponentExt = new System.Windows.Forms.RadioButton();
            this.groupBoxPart = new System.Windows.Forms.GroupBox();
            this.upDownRangeTo = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.upDownRangeFrom = new System.Windows.Forms.NumericUpDown();
            this.radioPartRange = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.upDownAllButLast = new System.Windows.Forms.NumericUpDown();
            this.radioPartAllButLast = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.upDownLast = new System.Windows.Forms.NumericUpDown();
            this.radioPartLast = new System.Windows.Forms.RadioButton();
            this.radioPartAll = new System.Windows.Forms.RadioButton();
            this.panelDestination = new System.Windows.Forms.Panel();
            this.groupBoxComponent.SuspendLayout();
            this.groupBoxPart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownRangeTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownRangeFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownAllButLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLast)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxComponent
            // 
            resources.ApplyResources(this.groupBoxComponent, "groupBoxComponent");
            this.groupBoxComponent.Controls.Add(this.radioComponentName);
            this.groupBoxComponent.Controls.Add(this.radioComponentExt);
            this.groupBoxComponent.Name = "groupBoxComponent";
            this.groupBoxComponent.TabStop = false;
            // 
            // radioComponentName
            // 
            resources.ApplyResources(this.radioComponentName, "radioComponentName");
            this.radioComponentName.Name = "radioComponentName";
            this.radioComponentName.TabStop = true;
            this.radioComponentName.Tag = "name";
            this.radioComponentName.UseVisualStyleBackColor = true;
            // 
            // radioComponentExt
            // 
            resources.ApplyResources(this.radioComponentExt, "radioComponentExt");
            this.radioComponentExt.Name = "radioComponentExt";
            this.radioComponentExt.TabStop = true;
            this.radioComponentExt.Tag = "extension";
            this.radioComponentExt.UseVisualStyleBackColor = true;
            // 
            // groupBoxPart
            // 
            resources.ApplyResources(this.groupBoxPart, "groupBoxPart");
            this.groupBoxPart.Controls.Add(this.upDownRangeTo);
            this.groupBoxPart.Controls.Add(this.label10);
            this.groupBoxPart.Controls.Add(this.upDownRangeFrom);
            this.groupBoxPart.Controls.Add(this.radioPartRange);
            this.groupBoxPart.Controls.Add(this.label9);
            this.groupBoxPart.Controls.Add(this.upDownAllButLast);
            this.groupBoxPart.Controls.Add(this.radioPartAllButLast);
            this.groupBoxPart.Controls.Add(this.label8);
            this.groupBoxPart.Controls.Add(this.upDownLast);
            this.groupBoxPart.Controls.Add(this.radioPartLast);
            this.groupBoxPart.Controls.Add(this.radioPartAll);
            this.groupBoxPart.Name = "groupBoxPart";
            this.groupBoxPart.TabStop = false;
            // 
            // upDownRangeTo
            // 
            resources.ApplyResources(this.upDownRangeTo, "upDownRangeTo");
            this.upDownRangeTo.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.upDownRangeTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownRangeTo.Name = "upDownRangeTo";
            this.upDownRangeTo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // upDownRangeFrom
            // 
            resources.ApplyResources(this.upDownRangeFrom, "upDownRangeFrom");
            this.upDownRangeFrom.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.upDownRangeFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownRangeFrom.Name = "upDownRangeFrom";
            this.upDownRangeFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioPartRange
            // 
            resources.ApplyResources(this.radioPartRange, "radioPartRange");
            this.radioPartRange.Name = "radioPartRange";
            this.radioPartRange.TabStop = true;
            this.radioPartRange.Tag = "range";
            this.radioPartRange.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // upDownAllButLast
            // 
            resources.ApplyResources(this.upDownAllButLast, "upDownAllButLast");
            this.upDownAllButLast.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.upDownAllButLast.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownAllButLast.Name = "upDownAllButLast";
            this.upDownAllButLast.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioPartAllButLast
            // 
            resources.ApplyResources(this.radioPartAllButLast, "radioPartAllButLast");
            this.radioPartAllButLast.Name = "radioPartAllButLast";
            this.radioPartAllButLast.TabStop = true;
            this.radioPartAllButLast.Tag = "allButLast";
            this.radioPartAllButLast.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // upDownLast
            // 
            resources.ApplyResources(this.upDownLast, "upDownLast");
            this.upDownLast.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.upDownLast.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownLast.Name = "upDownLast";
            this.upDownLast.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioPartLast
            // 
            resources.ApplyResources(this.radioPartLast, "radioPartLast");
            this.radioPartLast.Name = "radioPartLast";
            this.radioPartLast.TabStop = true;
            this.radioPartLast.Tag = "last";
            this.radioPartLast.UseVisualStyleBackColor = true;
            // 
            // radioPartAll
            // 
            resources.ApplyResources(this.radioPartAll, "radioPartAll");
            this.radioPartAll.Name = "radioPartAll";
            this.radioPartAll.TabStop = true;
            this.radioPartAll.Tag = "all";
            this.radioPartAll.UseVisualStyleBackColor = true;
            // 
            // panelDestination
            // 
            resources.ApplyResources(this.panelDestination, "panelDestination");
            this.panelDestination.Name = "panelDestination";
            // 
            // StepAddNameComponent
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelDestination);
            this.Controls.Add(this.groupBoxComponent);
            this.Controls.Add(this.groupBoxPart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StepAddNameComponent";
            this.groupBoxComponent.ResumeLayout(false);
            this.groupBoxComponent.PerformLayout();
            this.groupBoxPart.ResumeLayout(false);
            this.groupBoxPart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownRangeTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownRangeFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownAllButLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLast)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}

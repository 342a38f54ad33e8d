/*
 * A rename step that removes characters from a file name, treating the base name and the extension
 * separately, each with its own option group. The constructor sets both groups to "none", with
 * counters at 1 and empty trim sets, and makes a click on an option's input select that option.
 * ToXmlElement and LoadFromXmlNode write and read the same twelve child elements, and loading
 * mutes the change event while controls are filled. Apply reads each group's checked radio Tag,
 * edits that part (using RemoveRange or RemoveLast where needed) and rejoins the parts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Jaldavik;

namespace IxneVel
{
	public class StepRemoveCharacters : Step
	{
		public StepRemoveCharacters()
		{
			// This call is required by the designer.
			InitializeComponent();

			// Add any initialization after the InitializeComponent() call

			radioNameNone.Checked = true;
			upDownNameFrom.Value = 1;
			upDownNameTo.Value = 1;
			upDownNameLast.Value = 1;
			editNameLeading.Text = "";
			editNameTrailing.Text = "";
			radioExtNone.Checked = true;
			upDownExtFrom.Value = 1;
			upDownExtTo.Value = 1;
			upDownExtLast.Value = 1;
			editExtLeading.Text = "";
			editExtTrailing.Text = "";

			AddChangeEventToControls(this);

			// Clicking into a counter or text box checks its radio button, so the user need not
			// pick the option first; both From and To belong to the range option.
			upDownNameFrom.Click += new EventHandler(this.UpDownNameRange_Click);
			upDownNameTo.Click += new EventHandler(this.UpDownNameRange_Click);
			upDownNameLast.Click += new EventHandler(this.UpDownNameLast_Click);
			upDownExtFrom.Click += new EventHandler(this.UpDownExtRange_Click);
			upDownExtTo.Click += new EventHandler(this.UpDownExtRange_Click);
			upDownExtLast.Click += new EventHandler(this.UpDownExtLast_Click);
			editNameLeading.Click += new EventHandler(this.EditNameLeading_Click);
			editNameTrailing.Click += new EventHandler(this.EditNameTrailing_Click);
			editExtLeading.Click += new EventHandler(this.EditExtLeading_Click);
			editExtTrailing.Click += new EventHandler(this.EditExtTrailing_Click);
		}

		void UpDownNameRange_Click(object sender, EventArgs e)
		{
			radioNameRange.Checked = true;
		}

		void UpDownNameLast_Click(object sender, EventArgs e)
		{
			radioNameLast.Checked = true;
		}

		void EditNameLeading_Click(object sender, EventArgs e)
		{
			radioNameLeading.Checked = true;
		}

		void EditNameTrailing_Click(object sender, EventArgs e)
		{
			radioNameTrailing.Checked = true;
		}

		void UpDownExtRange_Click(object sender, EventArgs e)
		{
			radioExtRange.Checked = true;
		}

		void UpDownExtLast_Click(object sender, EventArgs e)
		{
			radioExtLast.Checked = true;
		}

		void EditExtLeading_Click(object sender, EventArgs e)
		{
			radioExtLeading.Checked = true;
		}

		void EditExtTrailing_Click(object sender, EventArgs e)
		{
			radioExtTrailing.Checked = true;
		}

		public override XmlElement ToXmlElement(XmlDocument doc)
		{
			XmlElement step = doc.CreateElement(String.Empty, "StepRemoveCharacters", String.Empty);

			// The action is stored as the checked radio button's Tag (none, all, range, last,
			// leading or trailing), which is the same string Apply switches on.
			Ups.XmlAppendElement(doc, step, "nameAction", Ups.GetCheckedRadioTag(groupNameAction));
			Ups.XmlAppendElement(doc, step, "nameFrom", upDownNameFrom.Value.ToString());
			Ups.XmlAppendElement(doc, step, "nameTo", upDownNameTo.Value.ToString());
			Ups.XmlAppendElement(doc, step, "nameLast", upDownNameLast.Value.ToString());
			Ups.XmlAppendElement(doc, step, "nameLeading", editNameLeading.Text);
			Ups.XmlAppendElement(doc, step, "nameTrailing", editNameTrailing.Text);

			Ups.XmlAppendElement(doc, step, "extAction", Ups.GetCheckedRadioTag(groupExtAction));
			Ups.XmlAppendElement(doc, step, "extFrom", upDownExtFrom.Value.ToString());
			Ups.XmlAppendElement(doc, step, "extTo", upDownExtTo.Value.ToString());
			Ups.XmlAppendElement(doc, step, "extLast", upDownExtLast.Value.ToString());
			Ups.XmlAppendElement(doc, step, "extLeading", editExtLeading.Text);
			Ups.XmlAppendElement(doc, step, "extTrailing", editExtTrailing.Text);

			return step;
		}

		public override void LoadFromXmlNode(XmlNode node)
		{
			// Muted while the controls are set one by one, and switched back on after the last
			// one.
			DisableChangeEvent = true; // Temporarily disable change event

			// The control's current value is passed as the fallback, so a child element absent
			// from the XML leaves that setting as it was.
			Ups.CheckRadioByTag(groupNameAction, Ups.XmlGetStringChildValue(node, "nameAction", Ups.GetCheckedRadioTag(groupNameAction)));
			// NumericUpDown.Value throws ArgumentOutOfRangeException for values outside the 1 to
			// 500 range set in the designer.
			upDownNameFrom.Value = Ups.XmlGetIntChildValue(node, "nameFrom", Decimal.ToInt32(upDownNameFrom.Value));
			upDownNameTo.Value = Ups.XmlGetIntChildValue(node, "nameTo", Decimal.ToInt32(upDownNameTo.Value));
			upDownNameLast.Value = Ups.XmlGetIntChildValue(node, "nameLast", Decimal.ToInt32(upDownNameLast.Value));
			editNameLeading.Text = Ups.XmlGetStringChildValue(node, "nameLeading", editNameLeading.Text);
			editNameTrailing.Text = Ups.XmlGetStringChildValue(node, "nameTrailing", editNameTrailing.Text);

			Ups.CheckRadioByTag(groupExtAction, Ups.XmlGetStringChildValue(node, "extAction", Ups.GetCheckedRadioTag(groupExtAction)));
			upDownExtFrom.Value = Ups.XmlGetIntChildValue(node, "extFrom", Decimal.ToInt32(upDownExtFrom.Value));
			upDownExtTo.Value = Ups.XmlGetIntChildValue(node, "extTo", Decimal.ToInt32(upDownExtTo.Value));
			upDownExtLast.Value = Ups.XmlGetIntChildValue(node, "extLast", Decimal.ToInt32(upDownExtLast.Value));
			editExtLeading.Text = Ups.XmlGetStringChildValue(node, "extLeading", editExtLeading.Text);
			editExtTrailing.Text = Ups.XmlGetStringChildValue(node, "extTrailing", editExtTrailing.Text);

			DisableChangeEvent = false; // Enable change event
		}

		public override string Apply(string name, FileItem fileItem, FileList fileList)
		{
			string namePart = Path.GetFileNameWithoutExtension(name);
			string extPart = Ups.GetExtension(name);

			// The counters are 1-based, so from and to become 0-based indexes while last stays a
			// count; From 2 and To 4 on "abcdef" give from=1, to=3 and the result "aef".
			int from = Decimal.ToInt32(upDownNameFrom.Value) - 1;
			int to = Decimal.ToInt32(upDownNameTo.Value) - 1;
			int last = Decimal.ToInt32(upDownNameLast.Value);

			// The "none" tag has no case here, so it leaves namePart unchanged.
			switch (Ups.GetCheckedRadioTag(groupNameAction))
			{
				case "all": namePart = ""; break;
				case "range": namePart = RemoveRange(namePart, from, to); break;
				case "last": namePart = RemoveLast(namePart, last); break;
				// TrimStart removes any run of the listed characters rather than the text as a
				// sequence: "_-" turns "--_a" into "a". With an empty box the array is empty and
				// TrimStart removes leading white space instead.
				case "leading": namePart = namePart.TrimStart(editNameLeading.Text.ToCharArray()); break;
				case "trailing": namePart = namePart.TrimEnd(editNameTrailing.Text.ToCharArray()); break;
			}

			// The same conversion is repeated with the extension group's own counters.
			from = Decimal.ToInt32(upDownExtFrom.Value) - 1;
			to = Decimal.ToInt32(upDownExtTo.Value) - 1;
			last = Decimal.ToInt32(upDownExtLast.Value);

            switch (Ups.GetCheckedRadioTag(groupExtAction))
            {
                case "all": extPart = ""; break;
                case "range": extPart = RemoveRange(extPart, from, to); break;
                case "last": extPart = RemoveLast(extPart, last); break;
				case "leading": extPart = extPart.TrimStart(editExtLeading.Text.ToCharArray()); break;
				case "trailing": extPart = extPart.TrimEnd(editExtTrailing.Text.ToCharArray()); break;
			}

			// The dot is added only when some extension is left: "report.txt" with the extension
			// set to all becomes "report", and an emptied name with extension "txt" becomes
			// ".txt".
			return extPart == "" ? namePart : namePart + "." + extPart;
		}

		/// <summary>
		/// Removes indexes from through to inclusive (both 0-based) and returns s unchanged when
		/// from &gt; to; indexes past the end are clamped. For "abc" with from=1 and to=9, the
		/// prefix is "a" and nothing follows; with from=5 the prefix is the whole "abc", so nothing
		/// is removed.
		/// </summary>
		private string RemoveRange(string s, int from, int to)
		{
			if (from > to) return s;

			string result = from > 0 ? s.Substring(0, Math.Min(from, s.Length)) : "";
			if (to < s.Length - 1) result += s.Substring(to + 1);

			return result;
		}

		/// <summary>
		/// Drops the last count characters, with count clamped to the length so a large count gives
		/// an empty string; "report" with 2 gives "repo".
		/// </summary>
		private string RemoveLast(string s, int count)
		{
			if (count > s.Length) count = s.Length;
			return s.Substring(0, s.Length - count);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///	Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each group box holds its option radio buttons, and the Ups helpers read and set the
		/// selected option through those buttons' Tags. The name group and the extension group
		/// therefore use the same tag strings.
		/// </summary>
		private System.Windows.Forms.GroupBox groupNameAction;
		private System.Windows.Forms.TextBox editNameTrailing;
		private System.Windows.Forms.RadioButton radioNameTrailing;
		private System.Windows.Forms.TextBox editNameLeading;
		private System.Windows.Forms.RadioButton radioNameLeading;
		private System.Windows.Forms.NumericUpDown upDownNameFrom;
		private System.Windows.Forms.NumericUpDown upDownNameTo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton radioNameRange;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown upDownNameLast;
		private System.Windows.Forms.RadioButton radioNameLast;
		private System.Windows.Forms.RadioButton radioNameAll;
		private System.Windows.Forms.GroupBox groupExtAction;
		private System.Windows.Forms.TextBox editExtTrailing;
		private System.Windows.Forms.RadioButton radioExtTrailing;
		private System.Windows.Forms.TextBox editExtLeading;
		private System.Windows.Forms.RadioButton radioExtLeading;
		private System.Windows.Forms.NumericUpDown upDownExtFrom;
		private System.Windows.Forms.NumericUpDown upDownExtTo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioExtRange;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown upDownExtLast;
		private System.Windows.Forms.RadioButton radioExtLast;
		private System.Windows.Forms.RadioButton radioExtAll;
		/// <summary>
		/// The "none" buttons are checked by the constructor and leave their part untouched in
		/// Apply.
		/// </summary>
		private System.Windows.Forms.RadioButton radioNameNone;
		private System.Windows.Forms.RadioButton radioExtNone;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepRemoveCharacters));
			this.groupNameAction = new System.Windows.Forms.GroupBox();
			this.radioNameNone = new System.Windows.Forms.RadioButton();
			this.editNameTrailing = new System.Windows.Forms.TextBox();
			this.radioNameTrailing = new System.Windows.Forms.RadioButton();
			this.editNameLeading = new System.Windows.Forms.TextBox();
			this.radioNameLeading = new System.Windows.Forms.RadioButton();
			this.upDownNameFrom = new System.Windows.Forms.NumericUpDown();
			this.upDownNameTo = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.radioNameRange = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.upDownNameLast = new System.Windows.Forms.NumericUpDown();
			this.radioNameLast = new System.Windows.Forms.RadioButton();
			this.radioNameAll = new System.Windows.Forms.RadioButton();
			this.groupExtAction = new System.Windows.Forms.GroupBox();
			this.radioExtNone = new System.Windows.Forms.RadioButton();
			this.editExtTrailing = new System.Windows.Forms.TextBox();
			this.radioExtTrailing = new System.Windows.Forms.RadioButton();
			this.editExtLeading = new System.Windows.Forms.TextBox();
			this.radioExtLeading = new System.Windows.Forms.RadioButton();
			this.upDownExtFrom = new System.Windows.Forms.NumericUpDown();
			this.upDownExtTo = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.radioExtRange = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.upDownExtLast = new System.Windows.Forms.NumericUpDown();
			this.radioExtLast = new System.Windows.Forms.RadioButton();
			this.radioExtAll = new System.Windows.Forms.RadioButton();
			this.groupNameAction.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.upDownNameFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownNameTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownNameLast)).BeginInit();
			this.groupExtAction.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.upDownExtFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownExtTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownExtLast)).BeginInit();
			this.SuspendLayout();
			// 
			// groupNameAction
			// 
			resources.ApplyResources(this.groupNameAction, "groupNameAction");
			this.groupNameAction.Controls.Add(this.radioNameNone);
			this.groupNameAction.Controls.Add(this.editNameTrailing);
			this.groupNameAction.Controls.Add(this.radioNameTrailing);
			this.groupNameAction.Controls.Add(this.editNameLeading);
			this.groupNameAction.Controls.Add(this.radioNameLeading);
			this.groupNameAction.Controls.Add(this.upDownNameFrom);
			this.groupNameAction.Controls.Add(this.upDownNameTo);
			this.groupNameAction.Controls.Add(this.label4);
			this.groupNameAction.Controls.Add(this.radioNameRange);
			this.groupNameAction.Controls.Add(this.label2);
			this.groupNameAction.Controls.Add(this.upDownNameLast);
			this.groupNameAction.Controls.Add(this.radioNameLast);
			this.groupNameAction.Controls.Add(this.radioNameAll);
			this.groupNameAction.Name = "groupNameAction";
			this.groupNameAction.TabStop = false;
			// 
			// radioNameNone
			// 
			resources.ApplyResources(this.radioNameNone, "radioNameNone");
			this.radioNameNone.Name = "radioNameNone";
			this.radioNameNone.TabStop = true;
			this.radioNameNone.Tag = "none";
			this.radioNameNone.UseVisualStyleBackColor = true;
			// 
			// editNameTrailing
			// 
			resources.ApplyResources(this.editNameTrailing, "editNameTrailing");
			this.editNameTrailing.Name = "editNameTrailing";
			// 
			// radioNameTrailing
			// 
			resources.ApplyResources(this.radioNameTrailing, "radioNameTrailing");
			this.radioNameTrailing.Name = "radioNameTrailing";
			this.radioNameTrailing.TabStop = true;
			this.radioNameTrailing.Tag = "trailing";
			this.radioNameTrailing.UseVisualStyleBackColor = true;
			// 
			// editNameLeading
			// 
			resources.ApplyResources(this.editNameLeading, "editNameLeading");
			this.editNameLeading.Name = "editNameLeading";
			// 
			// radioNameLeading
			// 
			resources.ApplyResources(this.radioNameLeading, "radioNameLeading");
			this.radioNameLeading.Name = "radioNameLeading";
			this.radioNameLeading.TabStop = true;
			this.radioNameLeading.Tag = "leading";
			this.radioNameLeading.UseVisualStyleBackColor = true;
			// 
			// upDownNameFrom
			// 
			resources.ApplyResources(this.upDownNameFrom, "upDownNameFrom");
			this.upDownNameFrom.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.upDownNameFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.upDownNameFrom.Name = "upDownNameFrom";
			this.upDownNameFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// upDownNameTo
			// 
			resources.ApplyResources(this.upDownNameTo, "upDownNameTo");
			this.upDownNameTo.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.upDownNameTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.upDownNameTo.Name = "upDownNameTo";
			this.upDownNameTo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// radioNameRange
			// 
			resources.ApplyResources(this.radioNameRange, "radioNameRange");
			this.radioNameRange.Name = "radioNameRange";
			this.radioNameRange.TabStop = true;
			this.radioNameRange.Tag = "range";
			this.radioNameRange.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// upDownNameLast
			// 
			resources.ApplyResources(this.upDownNameLast, "upDownNameLast");
			this.upDownNameLast.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.upDownNameLast.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.upDownNameLast.Name = "upDownNameLast";
			this.upDownNameLast.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// radioNameLast
			// 
			resources.ApplyResources(this.radioNameLast, "radioNameLast");
			this.radioNameLast.Name = "radioNameLast";
			this.radioNameLast.TabStop = true;
			this.radioNameLast.Tag = "last";
			this.radioNameLast.UseVisualStyleBackColor = true;
			// 
			// radioNameAll
			// 
			resources.ApplyResources(this.radioNameAll, "radioNameAll");
			this.radioNameAll.Name = "radioNameAll";
			this.radioNameAll.TabStop = true;
			this.radioNameAll.Tag = "all";
			this.radioNameAll.UseVisualStyleBackColor = true;
			// 
			// groupExtAction
			// 
			resources.ApplyResources(this.groupExtAction, "groupExtAction");
			this.groupExtAction.Controls.Add(this.radioExtNone);
			this.groupExtAction.Controls.Add(this.editExtTrailing);
			this.groupExtAction.Controls.Add(this.radioExtTrailing);
			this.groupExtAction.Controls.Add(this.editExtLeading);
			this.groupExtAction.Controls.Add(this.radioExtLeading);
			this.groupExtAction.Controls.Add(this.upDownExtFrom);
			this.groupExtAction.Controls.Add(this.upDownExtTo);
			this.groupExtAction.Controls.Add(this.label1);
			this.groupExtAction.Controls.Add(this.radioExtRange);
			this.groupExtAction.Controls.Add(this.label5);
			this.groupExtAction.Controls.Add(this.upDownExtLast);
			this.groupExtAction.Controls.Add(this.radioExtLast);
			this.groupExtAction.Controls.Add(this.radioExtAll);
			this.groupExtAction.Name = "groupExtAction";
			this.groupExtAction.TabStop = false;
			// 
			// radioExtNone
			// 
			resources.ApplyResources(this.radioExtNone, "radioExtNone");
			this.radioExtNone.Name = "radioExtNone";
			this.radioExtNone.TabStop = true;
			this.radioExtNone.Tag = "none";
			this.radioExtNone.UseVisualStyleBackColor = true;
			// 
			// editExtTrailing
			// 
			resources.ApplyResources(this.editExtTrailing, "editExtTrailing");
			this.editExtTrailing.Name = "editExtTrailing";
			// 
			// radioExtTrailing
			// 
			resources.ApplyResources(this.radioExtTrailing, "radioExtTrailing");
			this.radioExtTrailing.Name = "radioExtTrailing";
			this.radioExtTrailing.TabStop = true;
			this.radioExtTrailing.Tag = "trailing";
			this.radioExtTrailing.UseVisualStyleBackColor = true;
			// 
			// editExtLeading
			// 
			resources.ApplyResources(this.editExtLeading, "editExtLeading");
			this.editExtLeading.Name = "editExtLeading";
			// 
			// radioExtLeading
			// 
			resources.ApplyResources(this.radioExtLeading, "radioExtLeading");
			this.radioExtLeading.Name = "radioExtLeading";
			this.radioExtLeading.TabStop = true;
			this.radioExtLeading.Tag = "leading";
			this.radioExtLeading.UseVisualStyleBackColor = true;
			// 
			// upDownExtFrom
			// 
			resources.ApplyResources(this.upDownExtFrom, "upDownExtFrom");
			this.upDownExtFrom.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.upDownExtFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.upDownExtFrom.Name = "upDownExtFrom";
			this.upDownExtFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// upDownExtTo
			// 
			resources.ApplyResources(this.upDownExtTo, "upDownExtTo");
			this.upDownExtTo.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.upDownExtTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.upDownExtTo.Name = "upDownExtTo";
			this.upDownExtTo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// radioExtRange
			// 
			resources.ApplyResources(this.radioExtRange, "radioExtRange");
			this.radioExtRange.Name = "radioExtRange";
			this.radioExtRange.TabStop = true;
			this.radioExtRange.Tag = "range";
			this.radioExtRange.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// upDownExtLast
			// 
			resources.ApplyResources(this.upDownExtLast, "upDownExtLast");
			this.upDownExtLast.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.upDownExtLast.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.upDownExtLast.Name = "upDownExtLast";
			this.upDownExtLast.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// radioExtLast
			// 
			resources.ApplyResources(this.radioExtLast, "radioExtLast");
			this.radioExtLast.Name = "radioExtLast";
			this.radioExtLast.TabStop = true;
			this.radioExtLast.Tag = "last";
			this.radioExtLast.UseVisualStyleBackColor = true;
			// 
			// radioExtAll
			// 
			resources.ApplyResources(this.radioExtAll, "radioExtAll");
			this.radioExtAll.Name = "radioExtAll";
			this.radioExtAll.TabStop = true;
			this.radioExtAll.Tag = "all";
			this.radioExtAll.UseVisualStyleBackColor = true;
			// 
			// StepRemoveCharacters
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupExtAction);
			this.Controls.Add(this.groupNameAction);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "StepRemoveCharacters";
			this.groupNameAction.ResumeLayout(false);
			this.groupNameAction.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.upDownNameFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownNameTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownNameLast)).EndInit();
			this.groupExtAction.ResumeLayout(false);
			this.groupExtAction.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.upDownExtFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownExtTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownExtLast)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}

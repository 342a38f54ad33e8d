/*
 * Renaming step that changes the letter case of a file name's stem and its extension separately,
 * each by its own group of radio buttons. The Tag of the checked radio in each group is the
 * setting. ToXmlElement saves it, LoadFromXmlNode restores it, and Apply reads it when building
 * each new name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace IxneVel
{
	public class StepChangeCaps : Step
	{
		private System.ComponentModel.IContainer components;
		private GroupBox groupNameAction;
		private RadioButton radioNameWordsUpper;
		private RadioButton radioNameFirstUpper;
		private RadioButton radioNameLower;
		private RadioButton radioNameUpper;
		private RadioButton radioNameNone;
		private GroupBox groupExtAction;
		private RadioButton radioExtWordsUpper;
		private RadioButton radioExtFirstUpper;
		private RadioButton radioExtLower;
		private RadioButton radioExtUpper;
		private RadioButton radioExtNone;

		public StepChangeCaps() : base()
		{
			InitializeComponent();

			// Starting with the "none" option checked gives each group a selection from the start.
			// That selection is also the fallback when loaded XML lacks an element.
			radioNameNone.Checked = true;
			radioExtNone.Checked = true;
			
			AddChangeEventToControls(this);
		}

		public override XmlElement ToXmlElement(XmlDocument doc)
		{
			XmlElement parent = doc.CreateElement(string.Empty, "StepChangeCaps", string.Empty);

			Ups.XmlAppendElement(doc, parent, "nameAction", Ups.GetCheckedRadioTag(groupNameAction));
			Ups.XmlAppendElement(doc, parent, "extAction", Ups.GetCheckedRadioTag(groupExtAction));

			return parent;
		}

		public override void LoadFromXmlNode(XmlNode node)
		{
			// Change events are muted while the saved selections are restored, so loading does not
			// report an edit.
			DisableChangeEvent = true;

			// The current checked tag is passed as the default, so a missing "nameAction" element
			// leaves the selection as it is.
			Ups.CheckRadioByTag(groupNameAction, Ups.XmlGetStringChildValue(node, 
				"nameAction", Ups.GetCheckedRadioTag(groupNameAction)));
			Ups.CheckRadioByTag(groupExtAction, Ups.XmlGetStringChildValue(node, 
				"extAction", Ups.GetCheckedRadioTag(groupExtAction)));

			DisableChangeEvent = false;
		}
		
		public override string Apply(string name, FileItem fileItem, FileList fileList)
		{
			string stem = Path.GetFileNameWithoutExtension(name);
			string ext = Ups.GetExtension(name);

			// The "none" tag, or any tag not listed below, leaves the stem unchanged.
			switch (Ups.GetCheckedRadioTag(groupNameAction))
			{
				case "upper":
					stem = stem.ToUpper();
					break;
				case "lower":
					stem = stem.ToLower();
					break;
				case "firstUpper":
					stem = Capital(stem);
					break;
				case "wordsUpper":
					stem = WordCapitals(stem);
					break;
			}

			switch (Ups.GetCheckedRadioTag(groupExtAction))
			{
				case "upper":
					ext = ext.ToUpper();
					break;
				case "lower":
					ext = ext.ToLower();
					break;
				case "firstUpper":
					ext = Capital(ext);
					break;
				case "wordsUpper":
					ext = WordCapitals(ext);
					break;
			}

			// An empty extension returns the stem alone, so no trailing dot is added.
			return ext == "" ? stem : stem + "." + ext;
		}		
		
		/// <summary>
		/// Lowercases the whole string, then uppercases the first character, so "hELLO wORLD"
		/// becomes "Hello world".
		/// </summary>
		private string Capital(string s)
		{
			if (s.Length == 0)
				return s;

			s = s.ToLower();

			return Char.ToUpper(s[0]).ToString() + s.Substring(1);
		}

		/// <summary>
		/// Splits on spaces only and uppercases each word's first character, leaving the rest as it
		/// is, so "my fILE" becomes "My FILE". Each empty piece adds a space, so runs of spaces
		/// survive. The final TrimEnd drops trailing spaces: "a " becomes "A".
		/// </summary>
		private string WordCapitals(string s)
		{
			string[] arr = s.Split(new char[] { ' ' });
			string f = "";

			foreach (string word in arr)
			{
				if (word.Length == 0)
				{
					f = f + " ";
					continue;
				}

				f = f + Char.ToUpper(word[0]).ToString() + word.Substring(1) + " ";
			}

			return f.TrimEnd();
		}
		
		#region Windows Form Designer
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
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepChangeCaps));
		    this.groupNameAction = new System.Windows.Forms.GroupBox();
		    this.radioNameWordsUpper = new System.Windows.Forms.RadioButton();
		    this.radioNameFirstUpper = new System.Windows.Forms.RadioButton();
		    this.radioNameLower = new System.Windows.Forms.RadioButton();
		    this.radioNameUpper = new System.Windows.Forms.RadioButton();
		    this.radioNameNone = new System.Windows.Forms.RadioButton();
		    this.groupExtAction = new System.Windows.Forms.GroupBox();
		    this.radioExtWordsUpper = new System.Windows.Forms.RadioButton();
		    this.radioExtFirstUpper = new System.Windows.Forms.RadioButton();
		    this.radioExtLower = new System.Windows.Forms.RadioButton();
		    this.radioExtUpper = new System.Windows.Forms.RadioButton();
		    this.radioExtNone = new System.Windows.Forms.RadioButton();
		    this.groupNameAction.SuspendLayout();
		    this.groupExtAction.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // groupNameAction
		    // 
		    resources.ApplyResources(this.groupNameAction, "groupNameAction");
		    this.groupNameAction.Controls.Add(this.radioNameWordsUpper);
		    this.groupNameAction.Controls.Add(this.radioNameFirstUpper);
		    this.groupNameAction.Controls.Add(this.radioNameLower);
		    this.groupNameAction.Controls.Add(this.radioNameUpper);
		    this.groupNameAction.Controls.Add(this.radioNameNone);
		    this.groupNameAction.Name = "groupNameAction";
		    this.groupNameAction.TabStop = false;
		    // 
		    // radioNameWordsUpper
		    // 
		    resources.ApplyResources(this.radioNameWordsUpper, "radioNameWordsUpper");
		    this.radioNameWordsUpper.Name = "radioNameWordsUpper";
		    this.radioNameWordsUpper.TabStop = true;
		    this.radioNameWordsUpper.Tag = "wordsUpper";
		    this.radioNameWordsUpper.UseVisualStyleBackColor = true;
		    // 
		    // radioNameFirstUpper
		    // 
		    resources.ApplyResources(this.radioNameFirstUpper, "radioNameFirstUpper");
		    this.radioNameFirstUpper.Name = "radioNameFirstUpper";
		    this.radioNameFirstUpper.TabStop = true;
		    this.radioNameFirstUpper.Tag = "firstUpper";
		    this.radioNameFirstUpper.UseVisualStyleBackColor = true;
		    // 
		    // radioNameLower
		    // 
		    resources.ApplyResources(this.radioNameLower, "radioNameLower");
		    this.radioNameLower.Name = "radioNameLower";
		    this.radioNameLower.TabStop = true;
		    this.radioNameLower.Tag = "lower";
		    this.radioNameLower.UseVisualStyleBackColor = true;
		    // 
		    // radioNameUpper
		    // 
		    resources.ApplyResources(this.radioNameUpper, "radioNameUpper");
		    this.radioNameUpper.Name = "radioNameUpper";
		    this.radioNameUpper.TabStop = true;
		    this.radioNameUpper.Tag = "upper";
		    this.radioNameUpper.UseVisualStyleBackColor = true;
		    // 
		    // radioNameNone
		    // 
		    resources.ApplyResources(this.radioNameNone, "radioNameNone");
		    this.radioNameNone.Name = "radioNameNone";
		    this.radioNameNone.TabStop = true;
		    this.radioNameNone.Tag = "none";
		    this.radioNameNone.UseVisualStyleBackColor = true;
		    // 
		    // groupExtAction
		    // 
		    resources.ApplyResources(this.groupExtAction, "groupExtAction");
		    this.groupExtAction.Controls.Add(this.radioExtWordsUpper);
		    this.groupExtAction.Controls.Add(this.radioExtFirstUpper);
		    this.groupExtAction.Controls.Add(this.radioExtLower);
		    this.groupExtAction.Controls.Add(this.radioExtUpper);
		    this.groupExtAction.Controls.Add(this.radioExtNone);
		    this.groupExtAction.Name = "groupExtAction";
		    this.groupExtAction.TabStop = false;
		    // 
		    // radioExtWordsUpper
		    // 
		    resources.ApplyResources(this.radioExtWordsUpper, "radioExtWordsUpper");
		    this.radioExtWordsUpper.Name = "radioExtWordsUpper";
		    this.radioExtWordsUpper.TabStop = true;
		    this.radioExtWordsUpper.Tag = "wordsUpper";
		    this.radioExtWordsUpper.UseVisualStyleBackColor = true;
		    // 
		    // radioExtFirstUpper
		    // 
		    resources.ApplyResources(this.radioExtFirstUpper, "radioExtFirstUpper");
		    this.radioExtFirstUpper.Name = "radioExtFirstUpper";
		    this.radioExtFirstUpper.TabStop = true;
		    this.radioExtFirstUpper.Tag = "firstUpper";
		    this.radioExtFirstUpper.UseVisualStyleBackColor = true;
		    // 
		    // radioExtLower
		    // 
		    resources.ApplyResources(this.radioExtLower, "radioExtLower");
		    this.radioExtLower.Name = "radioExtLower";
		    this.radioExtLower.TabStop = true;
		    this.radioExtLower.Tag = "lower";
		    this.radioExtLower.UseVisualStyleBackColor = true;
		    // 
		    // radioExtUpper
		    // 
		    resources.ApplyResources(this.radioExtUpper, "radioExtUpper");
		    this.radioExtUpper.Name = "radioExtUpper";
		    this.radioExtUpper.TabStop = true;
		    this.radioExtUpper.Tag = "upper";
		    this.radioExtUpper.UseVisualStyleBackColor = true;
		    // 
		    // radioExtNone
		    // 
		    resources.ApplyResources(this.radioExtNone, "radioExtNone");
		    this.radioExtNone.Name = "radioExtNone";
		    this.radioExtNone.TabStop = true;
		    this.radioExtNone.Tag = "none";
		    this.radioExtNone.UseVisualStyleBackColor = true;
		    // 
		    // StepChangeCaps
		    // 
		    resources.ApplyResources(this, "$this");
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Controls.Add(this.groupExtAction);
		    this.Controls.Add(this.groupNameAction);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		    this.Name = "StepChangeCaps";
		    this.groupNameAction.ResumeLayout(false);
		    this.groupNameAction.PerformLayout();
		    this.groupExtAction.ResumeLayout(false);
		    this.groupExtAction.PerformLayout();
		    this.ResumeLayout(false);

		}
		#endregion
	}
}

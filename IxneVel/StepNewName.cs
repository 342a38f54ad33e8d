/*
 * Renaming step that replaces the whole name with the text typed in one text box. That text is
 * saved to and loaded from a "name" element.
 */
using System.Windows.Forms;
using System.Xml;

namespace IxneVel
{
	public class StepNewName : Step
	{
		private System.ComponentModel.IContainer components;
		private TextBox editName;
		private Label label3;

		public StepNewName() : base()
		{
			InitializeComponent();

			editName.Text = "";
			// Each edit of the text raises the step's change event.
			editName.TextChanged += new System.EventHandler(RaiseChangedEvent);
		}

		public override XmlElement ToXmlElement(XmlDocument doc)
		{
			XmlElement parent = doc.CreateElement(string.Empty, "StepNewName", string.Empty);

			Ups.XmlAppendElement(doc, parent, "name", editName.Text);

			return parent;
		}

		public override void LoadFromXmlNode(XmlNode node)
		{
			DisableChangeEvent = true;

			// The current text is the default, so a missing "name" element keeps what the box
			// already holds.
			editName.Text = Ups.XmlGetStringChildValue(node, "name", editName.Text);

			DisableChangeEvent = false;
		}

		public override string Apply(string name, FileItem fileItem, FileList fileList)
		{
			// The incoming name, item and list are ignored, so every file gets the same text, even
			// an empty one.
			return editName.Text;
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
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepNewName));
		    this.editName = new System.Windows.Forms.TextBox();
		    this.label3 = new System.Windows.Forms.Label();
		    this.SuspendLayout();
		    // 
		    // editName
		    // 
		    resources.ApplyResources(this.editName, "editName");
		    this.editName.Name = "editName";
		    // 
		    // label3
		    // 
		    resources.ApplyResources(this.label3, "label3");
		    this.label3.Name = "label3";
		    // 
		    // StepNewName
		    // 
		    resources.ApplyResources(this, "$this");
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Controls.Add(this.editName);
		    this.Controls.Add(this.label3);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		    this.Name = "StepNewName";
		    this.ResumeLayout(false);
		    this.PerformLayout();

		}
		#endregion
	}
}

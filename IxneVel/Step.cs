/*
 * Base form for a single step in a name transformation. Apply turns an input string into an output
 * string using the file item and list, and ToXmlElement and LoadFromXmlNode save and restore the
 * step's settings. AddChangeEventToControls routes edits in child controls to one StepChanged
 * event, which DisableChangeEvent can silence.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Xml;

namespace IxneVel
{
    public class Step : LocalizedForm
    {
        public event EventHandler StepChanged;
        /// <summary>
        /// While true, RaiseChangedEvent returns before firing StepChanged.
        /// </summary>
        protected bool DisableChangeEvent = false;

        public Step()
        {
            InitializeComponent();
        }

        public virtual XmlElement ToXmlElement(XmlDocument doc)
        {
            return doc.CreateElement(String.Empty, "Step", String.Empty);
        }

        public virtual void LoadFromXmlNode(XmlNode node)
        {
        }

        /// <summary>
        /// The base step returns s unchanged, so an unconfigured step leaves the name as it is.
        /// </summary>
        public virtual string Apply(string s, FileItem fileItem, FileList fileList)
        {
            return s;
        }

        public override string ToString()
        {
            return Text;
        }

        protected void RaiseChangedEvent()
        {
            if (DisableChangeEvent)
                return;

            if (StepChanged != null)
                StepChanged(this, new EventArgs());
        }

        protected void RaiseChangedEvent(object sender, EventArgs e)
        {
            RaiseChangedEvent();
        }

        /// <summary>
        /// Walks the whole control tree and hooks each radio button, numeric box, text box or check
        /// box. Children of any control are visited too. Calling this twice subscribes twice, so
        /// StepChanged would fire twice per edit.
        /// </summary>
        protected void AddChangeEventToControls(Control parent)
        {
            if (parent is RadioButton)
                (parent as RadioButton).CheckedChanged += RadioChanged;
            else if (parent is NumericUpDown)
                (parent as NumericUpDown).ValueChanged += RaiseChangedEvent;
            else if (parent is TextBox)
                (parent as TextBox).TextChanged += RaiseChangedEvent;
            else if (parent is CheckBox)
                (parent as CheckBox).CheckedChanged += RaiseChangedEvent;

            foreach (Control c in parent.Controls)
                AddChangeEventToControls(c);
        }

        /// <summary>
        /// Switching radio buttons fires CheckedChanged on both the cleared button and the newly
        /// set one. Only the checked sender raises, so one switch gives one StepChanged.
        /// </summary>
        protected void RadioChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
                RaiseChangedEvent();
        }

        /// <summary>
        /// Setting Handled stops the text box from inserting the typed character when it is not
        /// allowed in a file name.
        /// </summary>
        protected void FileNameEditKeyPressHandler(object sender, KeyPressEventArgs e)
        {
            string invalidFileChars = @"\/:*?""<>|";

            if (invalidFileChars.Contains(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
        }

		#region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "Step";
        }

		#endregion
    }
}

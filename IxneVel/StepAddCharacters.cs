/*
 * Defines a rename step that adds a user-typed string to a file name, leaving placement to an
 * embedded Destination form. The constructor hosts that form inside a panel and wires both its
 * Changed event and the text box's edits to the step's change notification. Apply hands the
 * current name and the typed text to the destination, and the XML methods round-trip the text plus
 * the destination's own element.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace IxneVel
{
    public class StepAddCharacters : Step
    {
        Destination destination;

        private System.ComponentModel.IContainer components = null;
        private Label label11;
        private TextBox editCharacters;
        private Panel panelDestination;

        public StepAddCharacters()
        {
            InitializeComponent();

            // Destination control.
            destination = new Destination();
            // A Form can be added as a child control of the panel only when TopLevel is false;
            // WinForms rejects adding a top-level form.
            destination.TopLevel = false;
            destination.Changed += RaiseChangedEvent;
            panelDestination.Controls.Clear();
            panelDestination.Controls.Add(destination);
            destination.Show();

            CultureChanged += StepAddCharacters_CultureChanged;

            // Add events.

            editCharacters.Text = "";
            editCharacters.TextChanged += RaiseChangedEvent;
            editCharacters.KeyPress += FileNameEditKeyPressHandler;
        }

        private void StepAddCharacters_CultureChanged(object sender, EventArgs e)
        {
            // Keeps the embedded destination form in the same culture as the step whenever the
            // step's culture changes.
            destination.Culture = Culture;
        }

        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement elementAddCharacters = doc.CreateElement(string.Empty, "StepAddCharacters", string.Empty);

            // Characters.
            Ups.XmlAppendElement(doc, elementAddCharacters, "characters", editCharacters.Text);

            // Destination.
            XmlElement elementDestination = destination.ToXmlElement(doc);
            elementAddCharacters.AppendChild(elementDestination);

            return elementAddCharacters;
        }

        public override void LoadFromXmlNode(XmlNode node)
        {
            DisableChangeEvent = true;

            // Characters to add.
            editCharacters.Text = Ups.XmlGetStringChildValue(node, "characters", editCharacters.Text);

            // Paste destination.
            XmlNode nodeDestination = node.SelectSingleNode("destination");
            // Reads back the element produced by destination.ToXmlElement, so its name must be
            // destination; when it is absent the destination keeps its settings.
            if (nodeDestination != null)
            {
                destination.LoadFromXmlNode(nodeDestination);
            }

            DisableChangeEvent = false;
        }

        public override string Apply(string name, FileItem fileItem, FileList fileList)
        {
            return destination.Apply(name, editCharacters.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepAddCharacters));
            this.label11 = new Label();
            this.editCharacters = new TextBox();
            this.panelDestination = new Panel();
            this.SuspendLayout();
            //
            // label11
            //
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            //
            // editCharacters
            //
            resources.ApplyResources(this.editCharacters, "editCharacters");
            this.editCharacters.Name = "editCharacters";
            //
            // panelDestination
            //
            resources.ApplyResources(this.panelDestination, "panelDestination");
            this.panelDestination.Name = "panelDestination";
            //
            // StepAddCharacters
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelDestination);
            this.Controls.Add(this.editCharacters);
            this.Controls.Add(this.label11);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "StepAddCharacters";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

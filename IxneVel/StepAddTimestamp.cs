/*
 * Inserts a formatted date and time into the new name, taken either from when the photo was shot
 * or from when the file last changed. The format is a .NET custom DateTime format string, typed by
 * the user or set by preset buttons. A read-only box previews the format using the current clock
 * time. Apply formats the chosen file time with that string and hands the text to an embedded
 * Destination, which is also saved and loaded as a child of this step's XML element.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace IxneVel
{
    public partial class StepAddTimestamp : Step
    {
        Destination destination;

        public StepAddTimestamp()
        {
            InitializeComponent();
            destination = new Destination();
            destination.TopLevel = false;
            destination.Changed += new EventHandler(RaiseChangedEvent);
            panelDestination.Controls.Clear();
            panelDestination.Controls.Add(destination);
            destination.Show();
            this.CultureChanged += new EventHandler(StepAddTimestamp_CultureChanged);

            //Init UI
            radioPictureShot.Checked = true;
            // The default matches the first preset. Time parts are joined by hyphens because a
            // colon is not valid in a Windows file name.
            editFormat.Text = "yyyy-MM-dd HH-mm-ss";
            this.AddChangeEventToControls(this);
            editFormat.KeyPress += new KeyPressEventHandler(this.FileNameEditKeyPressHandler);
            // Fills the preview once at startup. After that, every change of the format refreshes it.
            this.UpdatePreview();
        }

        void StepAddTimestamp_CultureChanged(object sender, EventArgs e)
        {
            this.destination.Culture = this.Culture;
        }

        #region Event Handling
        private void EditFormat_TextChanged(object sender, EventArgs e)
        {
            RaiseChangedEvent();
            UpdatePreview();
        }
        #endregion //Event Handling

        #region XML serialization

        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement node = doc.CreateElement(String.Empty, "StepAddTimestamp", String.Empty);
            Ups.XmlAppendElement(doc, node, "time", Ups.GetCheckedRadioTag(groupBoxTimeType));
            Ups.XmlAppendElement(doc, node, "format", editFormat.Text);
            XmlElement destNode = destination.ToXmlElement(doc);
            node.AppendChild(destNode);
            return node;
        }

        public override void LoadFromXmlNode(XmlNode node)
        {
            this.DisableChangeEvent = true;
            // Missing elements fall back to the current control values, so those settings stay
            // unchanged.
            Ups.CheckRadioByTag(groupBoxTimeType, Ups.XmlGetStringChildValue(node, "time", Ups.GetCheckedRadioTag(groupBoxTimeType)));
            editFormat.Text = Ups.XmlGetStringChildValue(node, "format", editFormat.Text);

            XmlNode destNode = node.SelectSingleNode("destination");
            if (destNode != null)
                destination.LoadFromXmlNode(destNode);

            this.DisableChangeEvent = false;
        }
        #endregion //XML serialization

        #region Private methods
        private void UpdatePreview()
        {
            DateTime now = DateTime.Now;
            // The preview uses the current clock time, not a file's time, so it only shows how the
            // format looks.
            editPreview.Text = now.ToString(editFormat.Text);
        }
        #endregion //Private methods

        private void buttonDateTime_Click(object sender, EventArgs e)
        {
            editFormat.Text = "yyyy-MM-dd HH-mm-ss";
            UpdatePreview();
        }

        private void buttonDate_Click(object sender, EventArgs e)
        {
            editFormat.Text = "yyyy-MM-dd";
            UpdatePreview();
        }

        private void buttonTime_Click(object sender, EventArgs e)
        {
            editFormat.Text = "HH-mm-ss";
            UpdatePreview();
        }

        private void buttonDateTimeFract_Click(object sender, EventArgs e)
        {
            // Adds milliseconds through the fff specifier.
            editFormat.Text = "yyyy-MM-dd HH-mm-ss-fff";
            UpdatePreview();
        }

        #region Methods required for Step implementations

        public override String Apply(String name, FileItem fileItem, FileList fileList)
        {
            // If no time radio is checked, the default DateTime value is what gets formatted.
            DateTime time = new DateTime();
            switch (Ups.GetCheckedRadioTag(groupBoxTimeType))
            {
                case "pictureShot":
                    time = fileItem.TimePictureShot;
                    break;
                case "lastChange":
                    time = fileItem.TimeChanged;
                    break;
            }
            // The same format string as the preview is used, so the inserted text has the same
            // layout as the preview box.
            String timeString = time.ToString(editFormat.Text);
            return destination.Apply(name, timeString);
        }

        #endregion //Methods required for Step implementations
    }
}

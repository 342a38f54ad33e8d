/*
 * Copies all or a slice of a file's original base name or extension into the new name. Two radio
 * groups choose the source and the slice mode, four spinners limited to 1 to 200 hold the counts,
 * and an embedded Destination form receives the extracted text. Apply reads these controls each
 * time a file is processed. ToXmlElement and LoadFromXmlNode write and read the same controls,
 * together with the Destination's own element.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace IxneVel
{
    public partial class StepAddNameComponent : Step
    {
        /// <summary>
        /// Child form hosted in panelDestination. Apply passes it the extracted text, and its
        /// settings are saved as a child of this step's XML element.
        /// </summary>
        Destination destination;
        public StepAddNameComponent()
        {
            InitializeComponent();
            destination = new Destination();
            // TopLevel is turned off so the form can sit inside the panel as a child control.
            destination.TopLevel = false;
            // Changes made in the Destination are forwarded as this step's own Changed event.
            destination.Changed += new EventHandler(RaiseChangedEvent);
            panelDestination.Controls.Clear();
            panelDestination.Controls.Add(destination);
            destination.Show();
            this.CultureChanged+=new EventHandler(StepAddNameComponent_CultureChanged);

            //Init UI
            radioComponentName.Checked = true;
            radioPartAll.Checked = true;
            upDownLast.Value = 1;
            upDownAllButLast.Value = 1;
            upDownRangeFrom.Value = 1;
            upDownRangeTo.Value = 1;
            this.AddChangeEventToControls(this);
            // Clicking a spinner selects the mode it belongs to, so adjusting a count also
            // switches the part radio to match.
            upDownLast.Click += new EventHandler(this.UpDownLast_Click);
            upDownAllButLast.Click += new EventHandler(this.UpDownAllButLast_Click);
            upDownRangeFrom.Click += new EventHandler(this.UpDownRange_Click);
            upDownRangeTo.Click += new EventHandler(this.UpDownRange_Click);
        }

        void StepAddNameComponent_CultureChanged(object sender, EventArgs e)
        {
            this.destination.Culture = this.Culture;
        }
        #region Event handling

        void UpDownRange_Click(object sender, EventArgs e)
        {
            radioPartRange.Checked=true;
        }

        void UpDownAllButLast_Click(object sender, EventArgs e)
        {
            radioPartAllButLast.Checked = true;
        }

        void UpDownLast_Click(object sender, EventArgs e)
        {
            radioPartLast.Checked = true;
        }
        #endregion //Event handling

        #region XML serialization

        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement node = doc.CreateElement(String.Empty, "StepAddNameComponent", String.Empty);
            Ups.XmlAppendElement(doc, node, "component", Ups.GetCheckedRadioTag(groupBoxComponent));
            Ups.XmlAppendElement(doc, node, "part", Ups.GetCheckedRadioTag(groupBoxPart));
            Ups.XmlAppendElement(doc, node, "last", upDownLast.Value.ToString());
            Ups.XmlAppendElement(doc, node, "allButLast", upDownAllButLast.Value.ToString());
            Ups.XmlAppendElement(doc, node, "rangeFrom", upDownRangeFrom.Value.ToString());
            Ups.XmlAppendElement(doc, node, "rangeTo", upDownRangeTo.Value.ToString());
            XmlElement destNode = destination.ToXmlElement(doc);
            node.AppendChild(destNode);
            return node;
        }

        public override void LoadFromXmlNode(XmlNode node)
        {
            this.DisableChangeEvent = true;
            // Each read falls back to the control's current value, so an element missing from the
            // XML leaves that setting unchanged.
            Ups.CheckRadioByTag(groupBoxComponent, Ups.XmlGetStringChildValue(node, "component", Ups.GetCheckedRadioTag(groupBoxComponent)));
            Ups.CheckRadioByTag(groupBoxPart, Ups.XmlGetStringChildValue(node, "part", Ups.GetCheckedRadioTag(groupBoxPart)));
            // Stored counts must lie within the spinners' 1 to 200 range, because NumericUpDown
            // rejects values outside Minimum and Maximum.
            upDownLast.Value = Ups.XmlGetIntChildValue(node, "last", (int)upDownLast.Value);
            upDownAllButLast.Value = Ups.XmlGetIntChildValue(node, "allButLast", (int)upDownAllButLast.Value);
            upDownRangeFrom.Value = Ups.XmlGetIntChildValue(node, "rangeFrom", (int)upDownRangeFrom.Value);
            upDownRangeTo.Value = Ups.XmlGetIntChildValue(node, "rangeTo", (int)upDownRangeTo.Value);

            // The destination element is optional. Without it, the Destination keeps its current
            // settings.
            XmlNode destNode = node.SelectSingleNode("destination");
            if (destNode != null)
                destination.LoadFromXmlNode(destNode);

            this.DisableChangeEvent = false;
        }
        #endregion //XML serialization

        #region Methods required for Step implementations

        public override String Apply(String name, FileItem fileItem, FileList fileList)
        {
            // Stays empty if neither component radio is checked, and every part mode then yields
            // an empty string.
            String NameComponent = "";
            switch (Ups.GetCheckedRadioTag(groupBoxComponent))
            {
                case "name":
                    NameComponent = Path.GetFileNameWithoutExtension(fileItem.Name);
                    break;
                case "extension":
                    NameComponent = Ups.GetExtension(fileItem.Name);
                    break;
            }
            int last = (int)upDownLast.Value;
            int allButLast = (int)upDownAllButLast.Value;
            // The range spinners count from 1. Subtracting 1 turns them into zero-based indexes
            // for Substring.
            int rangeFrom = (int)upDownRangeFrom.Value - 1;
            int rangeTo = (int)upDownRangeTo.Value - 1;

            String NameModified;
            switch (Ups.GetCheckedRadioTag(groupBoxPart))
            {
                // An unknown or missing part tag is handled the same as "all".
                default:
                case "all":
                    NameModified = NameComponent;
                    break;
                case "last":
                    // Takes the last N characters. With "Holiday" and N = 3 this gives "day", and
                    // when N is longer than the text, the whole text is kept.
                    if (NameComponent.Length - last < 0)
                        NameModified = NameComponent;
                    else
                        NameModified = NameComponent.Substring(NameComponent.Length - last);
                    break;
                case "allButLast":
                    // Drops the last N characters. "Holiday" with N = 3 gives "Hol", and N of 7 or
                    // more gives an empty string.
                    int resultLength = NameComponent.Length - allButLast;
                    if (resultLength <= 0)
                        NameModified = "";
                    else
                        NameModified = NameComponent.Substring(0, resultLength);
                    break;
                case "range":
                    // The range is inclusive. For "Holiday", From 2 and To 4 give rangeFrom 1 and
                    // length 3, so Substring(1, 3) returns "oli". From 5 and To 9 run past the end
                    // and return the tail "day". To below From, or From past the end, gives an
                    // empty string. resultLength is the variable declared in the allButLast case,
                    // because all switch sections share one scope.
                    resultLength = rangeTo - rangeFrom + 1;
                    if (resultLength <= 0)
                        NameModified = "";
                    else if (rangeFrom >= NameComponent.Length)
                        NameModified = "";
                    else if (rangeFrom + resultLength >= NameComponent.Length)
                        NameModified = NameComponent.Substring(rangeFrom);
                    else
                        NameModified = NameComponent.Substring(rangeFrom, resultLength);
                    break;
            }

            // Passes the current name and the extracted text to the Destination, whose result
            // becomes this step's output.
            return destination.Apply(name, NameModified);
        }

        #endregion //Methods required for Step implementations
    }
}

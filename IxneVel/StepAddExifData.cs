/*
 * Defines a rename step that takes an EXIF text field of the file, either the image description or
 * the artist, cuts out part of it and hands that part to an embedded Destination form to place
 * into the name. Two radio groups pick the field and the part, and each radio's Tag is the string
 * used both in the XML and in the switches of Apply. The counts come from numeric boxes limited to
 * 1..200, and clicking a box selects the radio it belongs to. ToXmlElement and LoadFromXmlNode
 * store the tags and counts as child elements next to the destination element.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace IxneVel
{
    public class StepAddExifData : Step
    {
        Destination destination;

        private System.ComponentModel.IContainer components = null;
        private Panel panelDestination;
        private GroupBox groupBoxComponent;
        private RadioButton radioComponentImageDesc;
        private RadioButton radioComponentArtist;
        private GroupBox groupBoxPart;
        private NumericUpDown upDownRangeTo;
        private Label label10;
        private NumericUpDown upDownRangeFrom;
        private RadioButton radioPartRange;
        private Label label9;
        private NumericUpDown upDownAllButLast;
        private RadioButton radioPartAllButLast;
        private Label label8;
        private NumericUpDown upDownLast;
        private RadioButton radioPartLast;
        private RadioButton radioPartAll;

        public StepAddExifData()
        {
            InitializeComponent();

            // Destination control.
            destination = new Destination();
            // The form must not be top level to be hosted as a child control of the panel.
            destination.TopLevel = false;
            destination.Changed += RaiseChangedEvent;
            panelDestination.Controls.Clear();
            panelDestination.Controls.Add(destination);
            destination.Show();

            CultureChanged += StepAddExifData_CultureChanged;

            // Set defaults.

            radioComponentImageDesc.Checked = true;
            radioPartAll.Checked = true;

            upDownLast.Value = 1;
            upDownAllButLast.Value = 1;
            upDownRangeFrom.Value = 1;
            upDownRangeTo.Value = 1;

            // Add events.

            AddChangeEventToControls(this);

            // NumericUpDowns should activate the respective radio buttons when touched.

            upDownLast.Click += UpDownLast_Click;
            upDownAllButLast.Click += UpDownAllButLast_Click;
            upDownRangeFrom.Click += UpDownRange_Click;
            upDownRangeTo.Click += UpDownRange_Click;
        }

        private void StepAddExifData_CultureChanged(object sender, EventArgs e)
        {
            destination.Culture = Culture;
        }

        /// <summary>
        /// Shared by both range boxes, since either end belongs to the range option.
        /// </summary>
        private void UpDownRange_Click(object sender, EventArgs e)
        {
            radioPartRange.Checked = true;
        }

        private void UpDownAllButLast_Click(object sender, EventArgs e)
        {
            radioPartAllButLast.Checked = true;
        }

        private void UpDownLast_Click(object sender, EventArgs e)
        {
            radioPartLast.Checked = true;
        }

        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement elementAddExifData = doc.CreateElement(string.Empty, "StepAddExifData", string.Empty);

            // Component and part are stored as the Tag of the checked radio, such as imageDesc or
            // range, and LoadFromXmlNode checks the radio whose Tag matches.
            Ups.XmlAppendElement(doc, elementAddExifData, "component", Ups.GetCheckedRadioTag(groupBoxComponent));
            Ups.XmlAppendElement(doc, elementAddExifData, "part", Ups.GetCheckedRadioTag(groupBoxPart));
            Ups.XmlAppendElement(doc, elementAddExifData, "last", upDownLast.Value.ToString());
            Ups.XmlAppendElement(doc, elementAddExifData, "allButLast", upDownAllButLast.Value.ToString());
            Ups.XmlAppendElement(doc, elementAddExifData, "rangeFrom", upDownRangeFrom.Value.ToString());
            Ups.XmlAppendElement(doc, elementAddExifData, "rangeTo", upDownRangeTo.Value.ToString());

            // Appended last; LoadFromXmlNode finds it again by the name destination.
            XmlElement elementDestination = destination.ToXmlElement(doc);
            elementAddExifData.AppendChild(elementDestination);

            return elementAddExifData;
        }

        public override void LoadFromXmlNode(XmlNode node)
        {
            DisableChangeEvent = true;

            Ups.CheckRadioByTag(groupBoxComponent, Ups.XmlGetStringChildValue(node, "component", Ups.GetCheckedRadioTag(groupBoxComponent)));
            Ups.CheckRadioByTag(groupBoxPart, Ups.XmlGetStringChildValue(node, "part", Ups.GetCheckedRadioTag(groupBoxPart)));
            // Each loaded count must lie within the box's Minimum 1 and Maximum 200, since
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside them; the current
            // value is the default for a missing child.
            upDownLast.Value = Ups.XmlGetIntChildValue(node, "last", decimal.ToInt32(upDownLast.Value));
            upDownAllButLast.Value = Ups.XmlGetIntChildValue(node, "allButLast", decimal.ToInt32(upDownAllButLast.Value));
            upDownRangeFrom.Value = Ups.XmlGetIntChildValue(node, "rangeFrom", decimal.ToInt32(upDownRangeFrom.Value));
            upDownRangeTo.Value = Ups.XmlGetIntChildValue(node, "rangeTo", decimal.ToInt32(upDownRangeTo.Value));

            XmlNode nodeDestination = node.SelectSingleNode("destination");
            if (nodeDestination != null)
            {
                destination.LoadFromXmlNode(nodeDestination);
            }

            DisableChangeEvent = false;
        }

        public override string Apply(string name, FileItem fileItem, FileList fileList)
        {
            // namePart stays empty when the component tag matches neither case.
            string namePart = "";
            int last, allButLast, rangeFrom, rangeTo, length;
            string sourceName;

            // Get the base name.
            string tag = Ups.GetCheckedRadioTag(groupBoxComponent);
            switch (tag)
            {
                case "imageDesc":
                    namePart = fileItem.ImageDescription;
                    break;
                case "artist":
                    namePart = fileItem.Artist;
                    break;
            }

            // Read a few values.
            last = decimal.ToInt32(upDownLast.Value);
            allButLast = decimal.ToInt32(upDownAllButLast.Value);
            // The range boxes count from 1; subtracting 1 gives 0-based string indexes, so From 2
            // and To 4 become 1 and 3.
            rangeFrom = decimal.ToInt32(upDownRangeFrom.Value) - 1;
            rangeTo = decimal.ToInt32(upDownRangeTo.Value) - 1;

            // Get the component.
            tag = Ups.GetCheckedRadioTag(groupBoxPart);
            switch (tag)
            {
                case "all":
                    sourceName = namePart;
                    break;

                case "last":
                    // Keeps the last N characters, or the whole text when it is shorter than N:
                    // "abcde" with 3 gives Substring(2), "cde"; with 7 the text is returned
                    // unchanged.
                    if ((namePart.Length - last) < 0)
                    {
                        sourceName = namePart;
                    }
                    else
                    {
                        sourceName = namePart.Substring(namePart.Length - last);
                    }
                    break;

                case "allButLast":
                    // Drops the last N characters: "abcdefgh" with 3 gives length 5 and "abcde";
                    // when N is at least the text length the result is empty.
                    length = namePart.Length - allButLast;
                    if (length <= 0)
                    {
                        sourceName = "";
                    }
                    else
                    {
                        sourceName = namePart.Substring(0, length);
                    }
                    break;

                case "range":
                    // Both ends are inclusive, so indexes 1 and 3 give length 3 and "abcdef"
                    // yields "bcd". A reversed range or a start past the end yields an empty
                    // string, and a range reaching the end is cut to the remainder: "abc" from
                    // index 1 gives "bc".
                    length = rangeTo - rangeFrom + 1;
                    if (length <= 0)
                    {
                        sourceName = "";
                    }
                    else if (rangeFrom >= namePart.Length)
                    {
                        sourceName = "";
                    }
                    else if ((rangeFrom + length) >= namePart.Length)
                    {
                        sourceName = namePart.Substring(rangeFrom);
                    }
                    else
                    {
                        sourceName = namePart.Substring(rangeFrom, length);
                    }
                    break;

                // A part tag matching none of the cases falls back to the whole text.
                default:
                    sourceName = namePart;
                    break;
            }

            // Apply the replacement to this name.
            return destination.Apply(name, sourceName);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepAddExifData));
            this.panelDestination = new Panel();
            this.groupBoxComponent = new GroupBox();
            this.radioComponentImageDesc = new RadioButton();
            this.radioComponentArtist = new RadioButton();
            this.groupBoxPart = new GroupBox();
            this.upDownRangeTo = new NumericUpDown();
            this.label10 = new Label();
            this.upDownRangeFrom = new NumericUpDown();
            this.radioPartRange = new RadioButton();
            this.label9 = new Label();
            this.upDownAllButLast = new NumericUpDown();
            this.radioPartAllButLast = new RadioButton();
            this.label8 = new Label();
            this.upDownLast = new NumericUpDown();
            this.radioPartLast = new RadioButton();
            this.radioPartAll = new RadioButton();
            this.groupBoxComponent.SuspendLayout();
            this.groupBoxPart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownRangeTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownRangeFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownAllButLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLast)).BeginInit();
            this.SuspendLayout();
            //
            // panelDestination
            //
            resources.ApplyResources(this.panelDestination, "panelDestination");
            this.panelDestination.Name = "panelDestination";
            //
            // groupBoxComponent
            //
            resources.ApplyResources(this.groupBoxComponent, "groupBoxComponent");
            this.groupBoxComponent.Controls.Add(this.radioComponentImageDesc);
            this.groupBoxComponent.Controls.Add(this.radioComponentArtist);
            this.groupBoxComponent.Name = "groupBoxComponent";
            this.groupBoxComponent.TabStop = false;
            //
            // radioComponentImageDesc
            //
            resources.ApplyResources(this.radioComponentImageDesc, "radioComponentImageDesc");
            this.radioComponentImageDesc.Name = "radioComponentImageDesc";
            this.radioComponentImageDesc.TabStop = true;
            this.radioComponentImageDesc.Tag = "imageDesc";
            this.radioComponentImageDesc.UseVisualStyleBackColor = true;
            //
            // radioComponentArtist
            //
            resources.ApplyResources(this.radioComponentArtist, "radioComponentArtist");
            this.radioComponentArtist.Name = "radioComponentArtist";
            this.radioComponentArtist.TabStop = true;
            this.radioComponentArtist.Tag = "artist";
            this.radioComponentArtist.UseVisualStyleBackColor = true;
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
            this.upDownRangeTo.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.upDownRangeTo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.upDownRangeTo.Name = "upDownRangeTo";
            this.upDownRangeTo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // label10
            //
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            //
            // upDownRangeFrom
            //
            resources.ApplyResources(this.upDownRangeFrom, "upDownRangeFrom");
            this.upDownRangeFrom.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.upDownRangeFrom.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.upDownRangeFrom.Name = "upDownRangeFrom";
            this.upDownRangeFrom.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.upDownAllButLast.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.upDownAllButLast.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.upDownAllButLast.Name = "upDownAllButLast";
            this.upDownAllButLast.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.upDownLast.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.upDownLast.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.upDownLast.Name = "upDownLast";
            this.upDownLast.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            // StepAddExifData
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxPart);
            this.Controls.Add(this.panelDestination);
            this.Controls.Add(this.groupBoxComponent);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "StepAddExifData";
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
    }
}

/*
 * A form that decides where an appendix goes in a file name: at a 1-based position in the name
 * part or in the extension, or at the end of either. The choice is made with radio buttons inside
 * groupBoxDest and two up-down fields. Changing any of these raises Changed. ToXmlElement and
 * LoadFromXmlNode save and restore the same three values, and Apply inserts the appendix using the
 * current control values.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace IxneVel
{
	public partial class Destination : LocalizedForm
	{
		public event EventHandler Changed;

		public Destination ()
		{
			InitializeComponent();

			// The defaults are set before the handlers below are attached, so building the form
			// does not raise Changed.
			radioNamePosition.Checked = true;
			upDownNamePosition.Value = 1;
			upDownExtPosition.Value = 1;

			this.radioNamePosition.CheckedChanged += RadioChanged;
			this.radioNameEnd.CheckedChanged += RadioChanged;
			this.radioExtPosition.CheckedChanged += RadioChanged;
			this.radioExtEnd.CheckedChanged += RadioChanged;
			this.upDownNamePosition.ValueChanged += UpDownChanged;
			this.upDownExtPosition.ValueChanged += UpDownChanged;
			// Clicking a position field selects that field's radio button, so editing a position
			// also makes its mode active.
			this.upDownNamePosition.Click += UpDownNamePosition_Click;
			this.upDownExtPosition.Click += UpDownExtPosition_Click;

		}

		private void UpDownNamePosition_Click(object sender, EventArgs e)
		{
			radioNamePosition.Checked = true;
		}

		private void UpDownExtPosition_Click(object sender, EventArgs e)
		{
			radioExtPosition.Checked = true;
		}

		private void UpDownChanged(object sender, EventArgs e)
		{
			RaiseChangedEvent();
		}

		private void RadioChanged (object sender, EventArgs e)
		{
			// Switching modes fires CheckedChanged on both the radio that was unchecked and the
			// one now checked. Reacting only to the checked one raises Changed once per switch.
			if ((sender as RadioButton).Checked)
				RaiseChangedEvent();
		}

		public XmlElement ToXmlElement (XmlDocument doc)
		{
			XmlElement e = doc.CreateElement(string.Empty, "destination", string.Empty);

			Ups.XmlAppendElement(doc, e, "mode", Ups.GetCheckedRadioTag(groupBoxDest));
			Ups.XmlAppendElement(doc, e, "namePosition", upDownNamePosition.Value.ToString());
			Ups.XmlAppendElement(doc, e, "extPosition", upDownExtPosition.Value.ToString());

			return e;
		}

		public void LoadFromXmlNode (XmlNode node)
		{
			// Each current control value is the default, so a missing child element leaves that
			// setting unchanged. A non-numeric position makes int.Parse throw.
			Ups.CheckRadioByTag(groupBoxDest, Ups.XmlGetStringChildValue(node, "mode", Ups.GetCheckedRadioTag(groupBoxDest)));
			upDownNamePosition.Value = Ups.XmlGetIntChildValue(node, "namePosition", decimal.ToInt32(upDownNamePosition.Value));
			upDownExtPosition.Value = Ups.XmlGetIntChildValue(node, "extPosition", decimal.ToInt32(upDownExtPosition.Value));
		}

		public string Apply (string name, string appendix)
		{
			// returns new name

			//  positions of appended characters
			//  ixxx.xxx.extension
			//  0123456  01234567

			string namepart = System.IO.Path.GetFileNameWithoutExtension(name);
			string extpart = Ups.GetExtension(name);
			// The up-down values are 1-based and become 0-based indexes. For example, position 3
			// on "photo.jpg" with appendix "_x" gives namepos 2 and the result "ph_xoto.jpg".
			int namepos = decimal.ToInt32(upDownNamePosition.Value) - 1;
			int extpos = decimal.ToInt32(upDownExtPosition.Value) - 1;

			switch (Ups.GetCheckedRadioTag(groupBoxDest))
			{
				case "namePosition":
                    // A position at or past the end of the part appends the appendix instead, so
                    // Substring never gets an index beyond the length.
                    if (namepos < namepart.Length)
                        namepart = namepart.Substring(0, namepos) + appendix + namepart.Substring(namepos);
                    else
                        namepart = namepart + appendix;

                    break;

				case "nameEnd":
					namepart = namepart + appendix;
					break;

				case "extPosition":
                    if (extpos < extpart.Length)
                        extpart = extpart.Substring(0, extpos) + appendix + extpart.Substring(extpos);
                    else
                        extpart = extpart + appendix;

                    break;

				case "extEnd":
					extpart = extpart + appendix;
					break;
			}

			// With no extension the dot is left out. A tag that matches no case leaves both parts
			// unchanged.
			return extpart == "" ? namepart : namepart + "." + extpart;
		}

		private void RaiseChangedEvent ()
		{
			if (Changed != null)
				Changed(this, new EventArgs());
		}
	}
}

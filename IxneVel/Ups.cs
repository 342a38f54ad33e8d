using System.Windows.Forms;
using System.Xml;

namespace IxneVel
{
    /// <summary>
    /// Class Ups, our own utility class, for the XML and radio button handling of the steps.
    /// </summary>
    public class Ups
    {
        public static void XmlAppendElement(XmlDocument doc, XmlElement parent, string name, string value)
        {
            XmlElement element = doc.CreateElement(string.Empty, name, string.Empty);
            element.InnerText = value;
            parent.AppendChild(element);
        }

        public static string XmlGetStringChildValue(XmlNode node, string name, string defaultValue)
        {
            XmlNode child = node.SelectSingleNode(name);
            return child == null ? defaultValue : child.InnerText;
        }

        public static int XmlGetIntChildValue(XmlNode node, string name, int defaultValue)
        {
            XmlNode child = node.SelectSingleNode(name);
            return child == null ? defaultValue : int.Parse(child.InnerText);
        }

        /// <summary>
        /// Returns the Tag of the checked radio button among parent's controls, or "" if none is checked.
        /// </summary>
        public static string GetCheckedRadioTag(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                RadioButton radio = control as RadioButton;
                if (radio != null && radio.Checked)
                    return (string)radio.Tag;
            }
            return "";
        }

        public static void CheckRadioByTag(Control parent, string tag)
        {
            foreach (Control control in parent.Controls)
            {
                RadioButton radio = control as RadioButton;
                if (radio != null && (string)radio.Tag == tag)
                    radio.Checked = true;
            }
        }

        /// <summary>
        /// Returns the extension of a file name without its dot, e.g. "jpg" for "a.b.jpg".
        /// </summary>
        public static string GetExtension(string name)
        {
            return System.IO.Path.GetExtension(name).TrimStart('.');
        }
    }
}

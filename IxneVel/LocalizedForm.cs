using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace IxneVel
{
    /// <summary>
    /// A form whose layout and texts follow its Culture: setting Culture applies the form's
    /// resources for that culture again and raises CultureChanged.
    /// </summary>
    public class LocalizedForm : Form
    {
        public event EventHandler CultureChanged;
        private CultureInfo culture = CultureInfo.CurrentUICulture;

        public CultureInfo Culture
        {
            get { return culture; }
            set
            {
                culture = value;

                ComponentResourceManager resources = new ComponentResourceManager(GetType());
                resources.ApplyResources(this, "$this", culture);
                ApplyResources(resources, Controls);

                if (CultureChanged != null)
                    CultureChanged(this, new EventArgs());
            }
        }

        private void ApplyResources(ComponentResourceManager resources, Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                resources.ApplyResources(control, control.Name, culture);
                ApplyResources(resources, control.Controls);
            }
        }
    }
}

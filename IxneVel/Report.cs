/*
 * A topmost window that shows the given strings in a list box filling the window, with the given
 * title as its caption.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxneVel
{
    /// <summary>
    /// Lists the entries of one statistics category.
    /// </summary>
    public class Report : Form
    {
        private ListBox listBoxEntries;

        public Report(List<string> list, string title)
        {
            InitializeComponent();

            Text = title;
            listBoxEntries.Items.AddRange(list.ToArray());
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.listBoxEntries = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBoxEntries
            // 
            this.listBoxEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxEntries.Name = "listBoxEntries";
            // 
            // Report
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.listBoxEntries);
            this.Name = "Report";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion
    }
}

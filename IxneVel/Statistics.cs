/*
 * Collects the outcome of one rename run and displays it: the caller sets filesFound and adds
 * entries to the public lists, then calls PrepareOutput to write each count into its label and to
 * style each category label as a link or as plain text. Clicking a category label whose list is
 * non-empty opens a Report window with that list, titled with the label's own text. ResetValues
 * prepares the form for another run by replacing every list. The lists are read again at click
 * time, so entries added after PrepareOutput appear in the report but not in the shown counts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxneVel
{
    public partial class Statistics : Form
    {
        /// <summary>
        /// Set directly by the caller; it has no list behind it, so its label is never styled as a
        /// link.
        /// </summary>
        public int filesFound = 0;
        public List<string> filesRenamedLog = new List<string>();
        public List<string> filesNotRenamedBecauseSameNameLog = new List<string>();
        public List<string> filesNotRenamedBecauseAccessDeniedLog = new List<string>();
        public List<string> filesNotRenamedBecauseExistingLog = new List<string>();
        public List<string> filesNotRenamedBecauseNewNameEmptyLog = new List<string>();
        public List<string> filesNotRenamedBecauseFileNotExistsLog = new List<string>();
        public List<string> filesNotRenamedBecauseAuxErrorLog = new List<string>();

        private static readonly Font linkFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
        private static readonly Font noLinkFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        public Statistics()
        {
            InitializeComponent();
            ResetValues();
        }

        /// <summary>
        /// Assigns new lists rather than clearing the current ones, so code still holding a
        /// reference to an old list keeps its contents, and further additions through that
        /// reference no longer reach this form.
        /// </summary>
        public void ResetValues()
        {
            filesFound = 0;
            filesRenamedLog = new List<string>();
            filesNotRenamedBecauseSameNameLog = new List<string>();
            filesNotRenamedBecauseAccessDeniedLog = new List<string>();
            filesNotRenamedBecauseExistingLog = new List<string>();
            filesNotRenamedBecauseNewNameEmptyLog = new List<string>();
            filesNotRenamedBecauseFileNotExistsLog = new List<string>();
            filesNotRenamedBecauseAuxErrorLog = new List<string>();
        }

        /// <summary>
        /// Call this after the lists are filled, and again after any later change, because the
        /// labels only change here. Counts and link styles come from the same Count values.
        /// </summary>
        public void PrepareOutput()
        {
            countFilesFound.Text = formatNumber(filesFound);
            countFilesRenamed.Text = formatNumber(filesRenamedLog.Count);
            countFilesNotRenamedBecauseSameName.Text = formatNumber(filesNotRenamedBecauseSameNameLog.Count);
            countFilesNotRenamedBecauseAccessDenied.Text = formatNumber(filesNotRenamedBecauseAccessDeniedLog.Count);
            countFilesNotRenamedBecauseExisting.Text = formatNumber(filesNotRenamedBecauseExistingLog.Count);
            countFilesNotRenamedBecauseNewNameEmpty.Text = formatNumber(filesNotRenamedBecauseNewNameEmptyLog.Count);
            countFilesNotRenamedBecauseFileNotExists.Text = formatNumber(filesNotRenamedBecauseFileNotExistsLog.Count);
            countFilesNotRenamedBecauseAuxError.Text = formatNumber(filesNotRenamedBecauseAuxErrorLog.Count);

            PrepareLink(labelFilesRenamed, filesRenamedLog.Count);
            PrepareLink(labelFilesNotRenamedBecauseSameName, filesNotRenamedBecauseSameNameLog.Count);
            PrepareLink(labelFilesNotRenamedBecauseAccessDenied, filesNotRenamedBecauseAccessDeniedLog.Count);
            PrepareLink(labelFilesNotRenamedBecauseExisting, filesNotRenamedBecauseExistingLog.Count);
            PrepareLink(labelFilesNotRenamedBecauseNewNameEmpty, filesNotRenamedBecauseNewNameEmptyLog.Count);
            PrepareLink(labelFilesNotRenamedBecauseFileNotExists, filesNotRenamedBecauseFileNotExistsLog.Count);
            PrepareLink(labelFilesNotRenamedBecauseAuxError, filesNotRenamedBecauseAuxErrorLog.Count);
        }

        /// <summary>
        /// A count of zero gives black, regular text and the arrow cursor; any other count gives
        /// blue, underlined text and the hand cursor. The label therefore looks clickable only when
        /// its click handler would open a report. The two fonts are built once and shared by all labels.
        /// </summary>
        private void PrepareLink(Label label, int count)
        {
            Color linkColor = Color.Blue;
            Color noLinkColor = Color.Black;
            Cursor linkCursor = Cursors.Hand;
            Cursor noLinkCursor = Cursors.Arrow;

            label.ForeColor = (count == 0 ? noLinkColor : linkColor);
            label.Font = (count == 0 ? noLinkFont : linkFont);
            label.Cursor = (count == 0 ? noLinkCursor : linkCursor);
        }

        /// <summary>
        /// Formats with the current culture's group separator and no decimals, then turns commas
        /// into dots; in a culture whose separator is a comma, 1234567 becomes "1,234,567" and then
        /// "1.234.567".
        /// </summary>
        private string formatNumber(long value)
        {
            return $"{value:n0}".Replace(',', '.');
        }

        /// <summary>
        /// Exposes the protected CenterToScreen so that code outside the form can center it.
        /// </summary>
        public void CenterWindowToScreen()
        {
            CenterToScreen();
        }

        /// <summary>
        /// Opens a separate, non-modal window, so every click opens another one.
        /// </summary>
        private void ShowReport(List<string> list, string title)
        {
            Report formReport = new Report(list, title);
            formReport.Show();
        }

        /// <summary>
        /// The Count check repeats the rule PrepareLink uses for styling, so a label shown as plain
        /// text ignores clicks; the handlers below follow the same pattern.
        /// </summary>
        private void labelFilesRenamed_Click(object sender, EventArgs e)
        {
            if (filesRenamedLog.Count > 0)
            {
                ShowReport(filesRenamedLog, labelFilesRenamed.Text);
            }
        }

        private void labelFilesNotRenamedBecauseSameName_Click(object sender, EventArgs e)
        {
            if (filesNotRenamedBecauseSameNameLog.Count > 0)
            {
                ShowReport(filesNotRenamedBecauseSameNameLog, labelFilesNotRenamedBecauseSameName.Text);
            }
        }

        private void labelFilesNotRenamedBecauseAccessDenied_Click(object sender, EventArgs e)
        {
            if (filesNotRenamedBecauseAccessDeniedLog.Count > 0)
            {
                ShowReport(filesNotRenamedBecauseAccessDeniedLog, labelFilesNotRenamedBecauseAccessDenied.Text);
            }
        }

        private void labelFilesNotRenamedBecauseExisting_Click(object sender, EventArgs e)
        {
            if (filesNotRenamedBecauseExistingLog.Count > 0)
            {
                ShowReport(filesNotRenamedBecauseExistingLog, labelFilesNotRenamedBecauseExisting.Text);
            }
        }

        private void labelFilesNotRenamedBecauseNewNameEmpty_Click(object sender, EventArgs e)
        {
            if (filesNotRenamedBecauseNewNameEmptyLog.Count > 0)
            {
                ShowReport(filesNotRenamedBecauseNewNameEmptyLog, labelFilesNotRenamedBecauseNewNameEmpty.Text);
            }
        }

        private void labelFilesNotRenamedBecauseFileNotExists_Click(object sender, EventArgs e)
        {
            if (filesNotRenamedBecauseFileNotExistsLog.Count > 0)
            {
                ShowReport(filesNotRenamedBecauseFileNotExistsLog, labelFilesNotRenamedBecauseFileNotExists.Text);
            }
        }

        private void labelFilesNotRenamedBecauseAuxError_Click(object sender, EventArgs e)
        {
            if (filesNotRenamedBecauseAuxErrorLog.Count > 0)
            {
                ShowReport(filesNotRenamedBecauseAuxErrorLog, labelFilesNotRenamedBecauseAuxError.Text);
            }
        }
    }
}

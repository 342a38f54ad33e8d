/*
 * The main window loads a folder's files into fileList and lets the user build an ordered list of
 * rename steps. It shows each file's old and new name and marks collisions in red. A change of
 * folder, sort order or steps ends in UpdateNewNames, which recomputes all new names and rebuilds
 * the list view. Steps report their own edits through StepChanged. The selected step's form is
 * hosted in panelStep for editing, and the steps can be saved to and loaded from an XML file.
 * Rename renames the files on disk and then reloads the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

using IxneVel.Resources;

namespace IxneVel
{
    public partial class MainWindow : Form
    {
        // The step kinds, offered under their titles; a saved step is created again from its element's name.
        private static readonly Type[] StepTypes =
        {
            typeof(StepNewName),
            typeof(StepAddCharacters),
            typeof(StepChangeCaps),
            typeof(StepRemoveCharacters),
            typeof(StepAddTimestamp),
            typeof(StepAddNameComponent),
            typeof(StepAddExifData),
        };

        /// <summary>
        /// fileList keeps the files in their displayed order. steps keeps the rename steps in the
        /// order they are applied and must match the items of listBoxSteps.
        /// </summary>
        private FileList fileList = new FileList();
        private List<Step> steps = new List<Step>();

        public MainWindow()
        {
            InitializeComponent();

            listViewFiles.Columns.Add(Strings.lvcolOldName, 200);
            listViewFiles.Columns.Add(Strings.lvcolNewName, 200);
            listViewFiles.Columns.Add(Strings.lvcolSize, 80);
            listViewFiles.Columns.Add(Strings.lvcolLastChange, 150);
            listViewFiles.Columns.Add(Strings.lvcolPictureShot, 170);
            listViewFiles.Columns.Add(Strings.lvcolPictureDescription, 170);

            foreach (SortCriterium.Type type in Enum.GetValues(typeof(SortCriterium.Type)))
                comboSortCriterium.Items.Add(new SortCriterium(type, Strings.ResourceManager));
            foreach (SortDirection.Type type in Enum.GetValues(typeof(SortDirection.Type)))
                comboSortDirection.Items.Add(new SortDirection(type, Strings.ResourceManager));
            // Setting SelectedIndex raises SortFiles. On the first call the direction combo has no
            // selection yet, so SortFiles returns early.
            comboSortCriterium.SelectedIndex = 0;
            comboSortDirection.SelectedIndex = 0;

            // These step instances only stand for their kinds. Adding a step creates a fresh
            // instance of the selected item's type.
            foreach (Type type in StepTypes)
                comboStepKind.Items.Add(CreateStep(type));
            comboStepKind.SelectedIndex = 0;
        }

        public void LoadFolder(string folder)
        {
            textBoxFolder.Text = folder;
            fileList.Load(folder);
            SortFiles(null, null);
        }

        public void SaveSteps(string file)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement(string.Empty, "Steps", string.Empty);
            doc.AppendChild(root);

            foreach (Step step in steps)
                root.AppendChild(step.ToXmlElement(doc));

            doc.Save(file);
        }

        public void LoadSteps(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);

            // The old step forms are disposed and both lists emptied before loading, so a replaced
            // step is neither kept nor shown.
            foreach (Step step in steps)
                step.Dispose();
            steps.Clear();
            listBoxSteps.Items.Clear();

            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                // Child elements are matched to a step kind by type name, for example an element
                // named StepChangeCaps. Other nodes, such as comments, match no type and are
                // skipped.
                Type type = Array.Find(StepTypes, t => t.Name == node.Name);
                if (type == null)
                    continue;

                // The step is added, and so subscribed to StepChanged, before it reads its
                // settings.
                Step step = AddStep(type);
                step.LoadFromXmlNode(node);
            }

            UpdateNewNames(null, null);
        }

        private Step CreateStep(Type type)
        {
            Step step = (Step)Activator.CreateInstance(type);
            step.Culture = CultureInfo.CurrentUICulture;
            // A Form must be non-top-level before it can be added to panelStep's controls.
            step.TopLevel = false;
            return step;
        }

        private Step AddStep(Type type)
        {
            Step step = CreateStep(type);
            step.StepChanged += UpdateNewNames;
            steps.Add(step);
            listBoxSteps.Items.Add(step);
            // Selecting the new step raises listBoxSteps_SelectedIndexChanged, which shows its
            // form in panelStep.
            listBoxSteps.SelectedItem = step;
            return step;
        }

        private void UpdateNewNames(object sender, EventArgs e)
        {
            fileList.CreateNewNames(steps);
            List<FileItem> doubles = fileList.FindDoubles();

            listViewFiles.BeginUpdate();
            listViewFiles.Items.Clear();
            foreach (FileItem item in fileList)
            {
                item.AddToListView(listViewFiles);
                // doubles.Contains compares by reference. The item just added is the last one in
                // the list view, so that is the row coloured.
                if (doubles.Contains(item))
                {
                    listViewFiles.Items[listViewFiles.Items.Count - 1].BackColor = Color.Red;
                    listViewFiles.Items[listViewFiles.Items.Count - 1].ForeColor = Color.White;
                }
            }
            listViewFiles.EndUpdate();

            // Collisions take precedence over the no-change message, which only appears once at
            // least one step exists.
            if (doubles.Count > 0)
                labelMessage.Text = Strings.ErrDoubleNames;
            else if (steps.Count > 0 && !fileList.AnyNameChanged())
                labelMessage.Text = Strings.ErrNoNamesChanged;
            else
                labelMessage.Text = "";
        }

        private void SortFiles(object sender, EventArgs e)
        {
            // Either combo can still have no selection while the constructor fills them.
            if (comboSortCriterium.SelectedItem == null || comboSortDirection.SelectedItem == null)
                return;

            fileList.Sort(((SortCriterium)comboSortCriterium.SelectedItem).type, ((SortDirection)comboSortDirection.SelectedItem).type);
            // The list view is rebuilt from fileList, so it only shows the new order after this
            // call.
            UpdateNewNames(null, null);
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = textBoxFolder.Text;
            if (dialog.ShowDialog(this) == DialogResult.OK)
                LoadFolder(dialog.SelectedPath);
        }

        private void textBoxFolder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                LoadFolder(textBoxFolder.Text);
        }

        private void buttonAddStep_Click(object sender, EventArgs e)
        {
            AddStep(comboStepKind.SelectedItem.GetType());
            UpdateNewNames(null, null);
        }

        private void buttonRemoveStep_Click(object sender, EventArgs e)
        {
            Step step = listBoxSteps.SelectedItem as Step;
            if (step == null)
                return;

            steps.Remove(step);
            listBoxSteps.Items.Remove(step);
            step.Dispose();
            UpdateNewNames(null, null);
        }

        private void listBoxSteps_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the panel only detaches the step form shown before. That step stays in
            // steps and is shown again when reselected.
            panelStep.Controls.Clear();

            Step step = listBoxSteps.SelectedItem as Step;
            if (step == null)
                return;

            panelStep.Controls.Add(step);
            step.Location = new Point(0, 0);
            step.Show();
        }

        private void buttonSaveSteps_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = Strings.TitleSaveSteps;
            dialog.Filter = "XML|*.xml";
            if (dialog.ShowDialog(this) == DialogResult.OK)
                SaveSteps(dialog.FileName);
        }

        private void buttonLoadSteps_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = Strings.TitleLoadSteps;
            dialog.Filter = "XML|*.xml";
            if (dialog.ShowDialog(this) == DialogResult.OK)
                LoadSteps(dialog.FileName);
        }

        private void buttonRename_Click(object sender, EventArgs e)
        {
            // Nothing is renamed unless the user answers Yes.
            if (MessageBox.Show(this, Strings.QuestStartRename, Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            Statistics statistics = new Statistics();
            fileList.Rename(statistics);
            statistics.PrepareOutput();
            statistics.CenterWindowToScreen();
            statistics.Show();

            // Reloading reads the files under their new names. The steps are kept, so new names
            // are computed again from those names.
            LoadFolder(fileList.Folder);
        }
    }
}

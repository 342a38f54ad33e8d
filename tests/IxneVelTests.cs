/*
 * xUnit tests of the IxneVel renaming tool. Each test builds files in its own temporary folder,
 * loads them into a MainWindow or a FileList, and applies rename steps given as XML. The tests
 * then check the list view's columns, the message label, the statistics logs and the files left on
 * disk. JPG test files come from the byte builders of JaldavikImageTests, imported statically, so
 * their description, artist, shot time and subsecond text are known. Dispose closes every form a
 * test opened before it deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using IxneVel;
using Xunit;
using static Tests.JaldavikImageTests;

namespace Tests
{
    public class IxneVelTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for every test, so each test gets its own empty
        /// folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "IxneVelTests_" + Guid.NewGuid().ToString("N"));

        public IxneVelTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The open forms are copied with ToList first, so the loop does not enumerate the
            // collection that disposing changes.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Directory.Delete(dir, true);
        }

        private string WriteJpg(string name, string description, string dateTimeOriginal)
        {
            // IFD0 gets ImageDescription (0x010E) and Artist (0x013B), and the Exif sub-IFD gets
            // DateTimeOriginal (0x9003) and SubsecTimeOriginal (0x9291) with the text 45, which
            // later shows as ,45 after the shot time.
            List<Tag> primary = new List<Tag> { Ascii(0x010E, description), Ascii(0x013B, "Ann") };
            List<Tag> exif = new List<Tag> { Ascii(0x9003, dateTimeOriginal), Ascii(0x9291, "45") };
            string file = Path.Combine(dir, name);
            // The TIFF is little-endian and is wrapped into a minimal JPG.
            File.WriteAllBytes(file, Jpg(Tiff(false, primary, exif)));
            return file;
        }

        private string WriteText(string name, string text)
        {
            string file = Path.Combine(dir, name);
            File.WriteAllText(file, text);
            return file;
        }

        private MainWindow OpenFolderWithSteps(string steps)
        {
            // The steps file is kept outside dir, so it never shows up in the loaded file list,
            // and it is deleted right after loading.
            string stepsFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(stepsFile, "<Steps>" + steps + "</Steps>");

            MainWindow window = new MainWindow();
            window.LoadFolder(dir);
            window.LoadSteps(stepsFile);
            File.Delete(stepsFile);
            return window;
        }

        private static ListView FileListView(MainWindow window)
        {
            // Controls are looked up by their designer names, so renaming a control in the form
            // breaks these helpers.
            return (ListView)window.Controls["listViewFiles"];
        }

        private static string[] Column(MainWindow window, int column)
        {
            // Column 0 holds the current name, 1 the new name, 4 the shot time and 5 the
            // description, as the assertions below use them.
            return FileListView(window).Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
        }

        private static readonly ResourceManager Strings = new ResourceManager("IxneVel.Resources.Strings", typeof(MainWindow).Assembly);

        /// <summary>
        /// The {0} placeholder receives the insert mode through string.Format. With both positions
        /// at 2, the inserted text becomes the second character: holiday -&gt; h_oliday and jpg
        /// -&gt; j_pg.
        /// </summary>
        private const string Destination = "<destination><mode>{0}</mode><namePosition>2</namePosition><extPosition>2</extPosition></destination>";

        [Fact]
        public void LoadsFolderWithPictureShotTimeAndDescription()
        {
            WriteJpg("holiday.jpg", "Beach", "2021:06:15 10:20:30");
            WriteText("notes.txt", "text");
            WriteText("LICENSE", "text");

            MainWindow window = OpenFolderWithSteps("");

            // LICENSE is expected between holiday.jpg and notes.txt, so the listing order ignores
            // case.
            Assert.Equal(new[] { "holiday.jpg", "LICENSE", "notes.txt" }, Column(window, 0));
            // The shot time joins DateTimeOriginal with the subsecond text after a comma, and
            // files without EXIF get empty cells.
            Assert.Equal(new[] { "2021-06-15  10:20:30,45", "", "" }, Column(window, 4));
            Assert.Equal(new[] { "Beach", "", "" }, Column(window, 5));
        }

        /// <summary>
        /// The three files differ in every key. The description lengths give the sizes b &lt; c
        /// &lt; a, the last write times order the files c, a, b, and the shot times 2021, 2022 and
        /// 2023 order them b, c, a.
        /// </summary>
        [Theory]
        [InlineData(SortCriterium.Type.Name, SortDirection.Type.Descending, "c.jpg b.jpg a.jpg")]
        [InlineData(SortCriterium.Type.Size, SortDirection.Type.Ascending, "b.jpg c.jpg a.jpg")]
        [InlineData(SortCriterium.Type.TimeChanged, SortDirection.Type.Ascending, "c.jpg a.jpg b.jpg")]
        [InlineData(SortCriterium.Type.TimePictureShot, SortDirection.Type.Ascending, "b.jpg c.jpg a.jpg")]
        public void SortsFilesByEachCriterium(SortCriterium.Type criterium, SortDirection.Type direction, string expected)
        {
            // The last write time is set after WriteJpg has written the content, because writing
            // the file would replace an earlier time.
            File.SetLastWriteTime(WriteJpg("a.jpg", "Long description", "2023:01:01 00:00:00"), new DateTime(2020, 1, 2));
            File.SetLastWriteTime(WriteJpg("b.jpg", "", "2021:01:01 00:00:00"), new DateTime(2020, 1, 3));
            File.SetLastWriteTime(WriteJpg("c.jpg", "Short", "2022:01:01 00:00:00"), new DateTime(2020, 1, 1));

            FileList fileList = new FileList();
            fileList.Load(dir);
            fileList.Sort(criterium, direction);

            Assert.Equal(expected, string.Join(" ", fileList.Select(item => item.Name)));
        }

        /// <summary>
        /// Each expected text lists the new names of holiday.jpg and then notes.txt. Ranges are
        /// 1-based and inclusive, so 2 to 3 turns holiday into hiday. Leading and trailing remove
        /// characters from the given sets: ho strips h and o from holiday, and gt strips only the
        /// final t of txt. Extension action all drops the dot as well, giving holid. For a file
        /// without EXIF, pictureShot yields the year 0001 and EXIF components add nothing.
        /// </summary>
        [Theory]
        [InlineData("<StepNewName><name>new.txt</name></StepNewName>", "new.txt new.txt")]
        [InlineData("<StepAddCharacters><characters>_</characters>" + Destination + "</StepAddCharacters>", "h_oliday.jpg n_otes.txt", "namePosition")]
        [InlineData("<StepAddCharacters><characters>_</characters>" + Destination + "</StepAddCharacters>", "holiday_.jpg notes_.txt", "nameEnd")]
        [InlineData("<StepAddCharacters><characters>_</characters>" + Destination + "</StepAddCharacters>", "holiday.j_pg notes.t_xt", "extPosition")]
        [InlineData("<StepAddCharacters><characters>_</characters>" + Destination + "</StepAddCharacters>", "holiday.jpg_ notes.txt_", "extEnd")]
        [InlineData("<StepChangeCaps><nameAction>firstUpper</nameAction><extAction>upper</extAction></StepChangeCaps>", "Holiday.JPG Notes.TXT")]
        [InlineData("<StepChangeCaps><nameAction>wordsUpper</nameAction><extAction>lower</extAction></StepChangeCaps>", "Holiday.jpg Notes.txt")]
        [InlineData("<StepRemoveCharacters><nameAction>range</nameAction><nameFrom>2</nameFrom><nameTo>3</nameTo></StepRemoveCharacters>", "hiday.jpg nes.txt")]
        [InlineData("<StepRemoveCharacters><nameAction>last</nameAction><nameLast>2</nameLast><extAction>all</extAction></StepRemoveCharacters>", "holid not")]
        [InlineData("<StepRemoveCharacters><nameAction>leading</nameAction><nameLeading>ho</nameLeading><extAction>trailing</extAction><extTrailing>gt</extTrailing></StepRemoveCharacters>", "liday.jp notes.tx")]
        [InlineData("<StepAddTimestamp><time>pictureShot</time><format>yyyy-MM-dd_</format>" + Destination + "</StepAddTimestamp>", "h2021-06-15_oliday.jpg n0001-01-01_otes.txt", "namePosition")]
        [InlineData("<StepAddTimestamp><time>lastChange</time><format>_yyyy</format>" + Destination + "</StepAddTimestamp>", "holiday_2020.jpg notes_2020.txt", "nameEnd")]
        [InlineData("<StepAddNameComponent><component>extension</component><part>all</part>" + Destination + "</StepAddNameComponent>", "holidayjpg.jpg notestxt.txt", "nameEnd")]
        [InlineData("<StepAddNameComponent><component>name</component><part>range</part><rangeFrom>2</rangeFrom><rangeTo>3</rangeTo>" + Destination + "</StepAddNameComponent>", "holidayol.jpg notesot.txt", "nameEnd")]
        [InlineData("<StepAddExifData><component>imageDesc</component><part>last</part><last>3</last>" + Destination + "</StepAddExifData>", "holidayach.jpg notes.txt", "nameEnd")]
        [InlineData("<StepAddExifData><component>artist</component><part>allButLast</part><allButLast>1</allButLast>" + Destination + "</StepAddExifData>", "holidayAn.jpg notes.txt", "nameEnd")]
        public void EachStepPreviewsItsNewNames(string step, string expected, string destinationMode = "")
        {
            // Both files share a last write time in 2020, so the lastChange case expects _2020 for
            // each.
            File.SetLastWriteTime(WriteJpg("holiday.jpg", "Beach", "2021:06:15 10:20:30"), new DateTime(2020, 1, 2));
            File.SetLastWriteTime(WriteText("notes.txt", "text"), new DateTime(2020, 1, 2));

            // Steps without the Destination text contain no {0}, so string.Format leaves them
            // unchanged.
            MainWindow window = OpenFolderWithSteps(string.Format(step, destinationMode));

            Assert.Equal(expected, string.Join(" ", Column(window, 1)));
        }

        [Fact]
        public void NameWithoutExtensionGetsNoDot()
        {
            WriteText("LICENSE", "text");

            MainWindow window = OpenFolderWithSteps("<StepAddCharacters><characters>_</characters>" + string.Format(Destination, "nameEnd") + "</StepAddCharacters>");

            // For a name without an extension, the text is appended to the name and no dot is
            // added.
            Assert.Equal(new[] { "LICENSE_" }, Column(window, 1));
        }

        [Fact]
        public void TimestampPreviewShowsTheLoadedFormat()
        {
            MainWindow window = OpenFolderWithSteps("<StepAddTimestamp><format>yyyy_</format></StepAddTimestamp>");

            // No files are needed here, because the preview box shows the current time formatted
            // with the loaded format string.
            Assert.Equal(DateTime.Now.ToString("yyyy_"), window.Controls.Find("editPreview", true)[0].Text);
        }

        [Fact]
        public void RemovedStepStopsApplying()
        {
            WriteText("notes.txt", "text");
            MainWindow window = OpenFolderWithSteps("<StepNewName><name>new.txt</name></StepNewName>" +
                "<StepChangeCaps><nameAction>upper</nameAction></StepChangeCaps>");
            // The window is shown so that the list box selection and the button click act on live
            // controls.
            window.Show();
            ((ListBox)window.Controls["listBoxSteps"]).SelectedIndex = 0;

            ((Button)window.Controls["buttonRemoveStep"]).PerformClick();

            // Once step 0 is removed, only the upper-case step applies, so only the name part
            // becomes upper case and the extension stays as it was.
            Assert.Equal(new[] { "NOTES.txt" }, Column(window, 1));
        }

        [Fact]
        public void SavedStepsLoadBackIntoTheSameSettings()
        {
            // Every step type is listed with all its fields filled, including fields its chosen
            // action does not use, so the final comparison fails if saving drops or reorders any
            // field.
            string steps =
                "<StepNewName><name>a.txt</name></StepNewName>" +
                "<StepAddCharacters><characters>x</characters>" + string.Format(Destination, "extEnd") + "</StepAddCharacters>" +
                "<StepChangeCaps><nameAction>lower</nameAction><extAction>firstUpper</extAction></StepChangeCaps>" +
                "<StepRemoveCharacters><nameAction>trailing</nameAction><nameFrom>3</nameFrom><nameTo>4</nameTo><nameLast>5</nameLast><nameLeading>a</nameLeading><nameTrailing>b</nameTrailing>" +
                "<extAction>range</extAction><extFrom>6</extFrom><extTo>7</extTo><extLast>8</extLast><extLeading>c</extLeading><extTrailing>d</extTrailing></StepRemoveCharacters>" +
                "<StepAddTimestamp><time>lastChange</time><format>yyyy</format>" + string.Format(Destination, "nameEnd") + "</StepAddTimestamp>" +
                "<StepAddNameComponent><component>extension</component><part>allButLast</part><last>2</last><allButLast>3</allButLast><rangeFrom>4</rangeFrom><rangeTo>5</rangeTo>" + string.Format(Destination, "extPosition") + "</StepAddNameComponent>" +
                "<StepAddExifData><component>artist</component><part>range</part><last>2</last><allButLast>3</allButLast><rangeFrom>4</rangeFrom><rangeTo>5</rangeTo>" + string.Format(Destination, "namePosition") + "</StepAddExifData>";
            string saved = Path.Combine(dir, "saved.xml");

            // The steps are saved once, loaded into a fresh window that has no folder, and saved
            // again over the same file. The second save must reproduce the input XML exactly.
            OpenFolderWithSteps(steps).SaveSteps(saved);
            MainWindow window = new MainWindow();
            window.LoadSteps(saved);
            window.SaveSteps(saved);

            XmlDocument doc = new XmlDocument();
            doc.Load(saved);
            // XmlDocument drops insignificant whitespace by default, so only the elements and
            // their text are compared.
            Assert.Equal("<Steps>" + steps + "</Steps>", doc.DocumentElement.OuterXml);
        }

        [Fact]
        public void DoubleNamesAreColouredWarnedAndNotRenamed()
        {
            WriteText("a.txt", "a");
            WriteText("b.txt", "b");
            WriteText("c.txt", "c");
            // Removing the whole name and appending same gives all three files the new name
            // same.txt.
            MainWindow window = OpenFolderWithSteps("<StepRemoveCharacters><nameAction>all</nameAction></StepRemoveCharacters>" +
                "<StepAddCharacters><characters>same</characters><destination><mode>nameEnd</mode></destination></StepAddCharacters>");

            // Every clashing row is marked red, and the label shows the double-names warning from
            // the resources.
            Assert.All(FileListView(window).Items.Cast<ListViewItem>(), item => Assert.Equal(System.Drawing.Color.Red, item.BackColor));
            Assert.Equal(Strings.GetString("ErrDoubleNames"), window.Controls["labelMessage"].Text);

            // A separate FileList, with every new name set to the same value, is expected to
            // rename no file at all, not even the first one.
            FileList fileList = new FileList();
            fileList.Load(dir);
            foreach (FileItem item in fileList)
                item.NewName = "same.txt";
            fileList.Rename(new Statistics());
            Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void UnchangedNamesAreWarned()
        {
            WriteText("a.txt", "a");

            // Lower-casing a name that is already lower case changes nothing, which the window
            // reports with its own warning.
            MainWindow window = OpenFolderWithSteps("<StepChangeCaps><nameAction>lower</nameAction></StepChangeCaps>");

            Assert.Equal(Strings.GetString("ErrNoNamesChanged"), window.Controls["labelMessage"].Text);
        }

        [Fact]
        public void RenamesFilesAndCountsEachOutcome()
        {
            foreach (string name in new[] { "a.txt", "b.txt", "c.txt", "d.txt", "e.txt" })
                WriteText(name, name);
            FileList fileList = new FileList();
            fileList.Load(dir);
            // After sorting by name, indexes 0 to 4 are a.txt to e.txt.
            fileList.Sort(SortCriterium.Type.Name, SortDirection.Type.Ascending);
            fileList[0].NewName = "b.txt";      // renamed before b.txt is
            fileList[1].NewName = "f.txt";
            fileList[2].NewName = "C.TXT";
            // e.txt keeps its unchanged new name and is expected in the same-name log.
            fileList[3].NewName = "";

            Statistics statistics = new Statistics();
            fileList.Rename(statistics);

            Assert.Equal(5, statistics.filesFound);
            // The rename c.txt -> C.TXT differs only in case and still counts as a rename.
            Assert.Equal(new[] { "b.txt -> f.txt", "c.txt -> C.TXT" }, statistics.filesRenamedLog);
            // a.txt -> b.txt is tried while b.txt still exists, so it is logged as blocked, even
            // though b.txt moves to f.txt afterwards.
            Assert.Equal(new[] { "a.txt -> b.txt" }, statistics.filesNotRenamedBecauseExistingLog);
            Assert.Equal(new[] { "e.txt" }, statistics.filesNotRenamedBecauseSameNameLog);
            Assert.Equal(new[] { "d.txt" }, statistics.filesNotRenamedBecauseNewNameEmptyLog);
            // The final listing confirms that the case-only rename happened on disk and that a.txt
            // was kept.
            Assert.Equal(new[] { "a.txt", "C.TXT", "d.txt", "e.txt", "f.txt" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void CategoryWithFilesOpensItsReport()
        {
            Statistics statistics = new Statistics();
            statistics.filesRenamedLog.Add("a.txt -> b.txt");
            statistics.PrepareOutput();
            statistics.Show();
            Label label = (Label)statistics.Controls["labelFilesRenamed"];

            // The label's protected OnClick is called through reflection to act as a user click.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });

            // Exactly one Report form must be open. Its title is the clicked label's text, and its
            // first control lists the logged lines.
            Report report = Application.OpenForms.OfType<Report>().Single();
            Assert.Equal(label.Text, report.Text);
            Assert.Equal(new object[] { "a.txt -> b.txt" }, ((ListBox)report.Controls[0]).Items.Cast<object>());
            // The count next to the label is the number of entries in the renamed log.
            Assert.Equal("1", statistics.Controls["countFilesRenamed"].Text);
        }
    }
}

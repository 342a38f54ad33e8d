using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Jaldavik.Image;

namespace IxneVel
{
    public class FileItem
    {
        public int Index;
        public string Path;
        public string Name;
        public string NewName;
        public DateTime TimeCreated;
        public DateTime TimeChanged;
        public DateTime TimePictureShot;
        public long SizeInBytes;
        public string Copyright = "", ImageDescription = "", Artist = "";

        public FileItem(string filename)
        {
            // set up information
            this.Index = 0;
            this.Path = System.IO.Path.GetDirectoryName(filename);
            this.Name = System.IO.Path.GetFileName(filename);
            this.NewName = this.Name;
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(filename);
            this.TimeCreated = fileInfo.CreationTime;
            this.TimeChanged = fileInfo.LastWriteTime;
            this.SizeInBytes = fileInfo.Length;

            // if supported image file, retrieve addtional exif information
            ExifData exif = GetExifData(filename);

            if (exif != null)
            {
                // Without EXIF data, TimePictureShot stays default(DateTime), which is year 1.
                // AddToListView shows that as an empty cell, and it sorts before any real date.
                this.TimePictureShot = exif.GetOriginalDate();
                this.Copyright = exif.GetPrimaryTagString(ExifTag.TagIdPrimary.Copyright);
                this.ImageDescription = exif.GetPrimaryTagString(ExifTag.TagIdPrimary.ImageDescription);
                this.Artist = exif.GetPrimaryTagString(ExifTag.TagIdPrimary.Artist);
            }
        }

        public void AddToListView (ListView lv)
        {
            // The size is given in whole kilobytes by integer division, so 1500 bytes shows as "1
            // KB" and 500 bytes as "0 KB".
            ListViewItem item = new ListViewItem(new[]
            {
                        this.Name,
                        this.NewName,
                        $"{this.SizeInBytes / 1024} KB",
                        this.TimeChanged.ToString("yyyy-MM-dd  HH:mm:ss"),
                        (this.TimePictureShot.Year == 1 ? "" : this.TimePictureShot.ToString("yyyy-MM-dd  HH:mm:ss,ff")),
                        this.ImageDescription
                    });

            lv.Items.Add(item);
        }

        public void CreateNewName (List<Step> steps, FileList fileList)
        {
            // Starting from the original name every time keeps repeated calls from applying the
            // steps on top of earlier results. Each step receives the previous step's output.
            this.NewName = this.Name;

            foreach (Step step in steps)
                this.NewName = step.Apply(this.NewName, this, fileList);
        }

        public ExifData GetExifData(string filename)
        {
            // Returns null for unsupported extensions and for any exception while reading, so an
            // unreadable image is treated like a file without EXIF.
            if (!ImageFile.IsFileExtensionSupported(filename))
                return null;

            try
            {
                return ImageFile
                        .CreateClassInstanceDependingOnImageFile(filename)
                        .ReadExifData(filename);
            }
            catch
            {
                return null;
            }
        }

        public int CompareBySize (FileItem test, SortDirection.Type direction)
        {
            int res = (SizeInBytes < test.SizeInBytes ? -1 : (SizeInBytes > test.SizeInBytes ? 1 : 0));

            // Descending order negates the ascending result, the same way in each Compare method
            // here.
            return direction == SortDirection.Type.Ascending ? res : -res;
        }

        public int CompareByTimeChanged (FileItem test, SortDirection.Type direction)
        {
            int res = (TimeChanged < test.TimeChanged ? -1 : (TimeChanged > test.TimeChanged ? 1 : 0));

            return direction == SortDirection.Type.Ascending ? res : -res;
        }

        public int CompareByTimePictureShot (FileItem test, SortDirection.Type direction)
        {
            int res = (TimePictureShot < test.TimePictureShot ? -1 : (TimePictureShot > test.TimePictureShot ? 1 : 0));

            return direction == SortDirection.Type.Ascending ? res : -res;
        }

        public int CompareByName (FileItem test, SortDirection.Type direction)
        {
            // String.Compare with two strings compares culture-sensitively and case-sensitively.
            int res = String.Compare(Name, test.Name);

            return direction == SortDirection.Type.Ascending ? res : -res;
        }

        public void Rename (Statistics statistics)
        {
            // This check is case-sensitive, so a name that differs only in case still goes on to
            // File.Move.
            if (this.Name == this.NewName)
            {
                statistics.filesNotRenamedBecauseSameNameLog.Add(this.Name);
                return;
            }

            if (String.IsNullOrWhiteSpace(this.NewName))
            {
                statistics.filesNotRenamedBecauseNewNameEmptyLog.Add(this.Name);
                return;
            }

            try
            {
                // FileNotFoundException derives from IOException, so its clause must come before
                // the IOException one. Any other IOException, such as an existing target file, is
                // logged with both names.
                System.IO.File.Move(this.Path + "\\" + this.Name, this.Path + "\\" + this.NewName);
            }
            catch (System.IO.FileNotFoundException)
            {
                statistics.filesNotRenamedBecauseFileNotExistsLog.Add(this.Name);
                return;
            }
            catch (System.UnauthorizedAccessException)
            {
                statistics.filesNotRenamedBecauseAccessDeniedLog.Add(this.Name);
                return;
            }
            catch (System.IO.IOException)
            {
                statistics.filesNotRenamedBecauseExistingLog.Add(this.Name + " -> " + this.NewName);
                return;
            }
            catch (Exception)
            {
                statistics.filesNotRenamedBecauseAuxErrorLog.Add(this.Name);
                return;
            }

            // Only reached when File.Move returned without throwing.
            statistics.filesRenamedLog.Add(this.Name + " -> " + this.NewName);
        }
    }
}

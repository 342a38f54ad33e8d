/*
 * Holds the FileItem objects for the files directly in one folder and runs list-wide operations
 * over them. These are loading, sorting by a chosen criterion and direction, computing every new
 * name from the same steps, finding new names that collide, and renaming.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IxneVel
{
    /// <summary>
    /// The files of the loaded folder, with their new names.
    /// </summary>
    public class FileList : List<FileItem>
    {
        public string Folder = "";

        public void Load(string folder)
        {
            // Clearing first makes a reload replace the items instead of adding to them.
            // Directory.GetFiles lists only the folder itself, not its subfolders.
            Clear();
            Folder = folder;

            foreach (string file in Directory.GetFiles(folder))
                Add(new FileItem(file));
        }

        public void Sort(SortCriterium.Type criterium, SortDirection.Type direction)
        {
            switch (criterium)
            {
                case SortCriterium.Type.Name:
                    // List.Sort is not stable, so items that compare equal may change their
                    // relative order.
                    Sort((a, b) => a.CompareByName(b, direction));
                    break;
                case SortCriterium.Type.Size:
                    Sort((a, b) => a.CompareBySize(b, direction));
                    break;
                case SortCriterium.Type.TimeChanged:
                    Sort((a, b) => a.CompareByTimeChanged(b, direction));
                    break;
                case SortCriterium.Type.TimePictureShot:
                    Sort((a, b) => a.CompareByTimePictureShot(b, direction));
                    break;
            }
        }

        public void CreateNewNames(List<Step> steps)
        {
            // Each item receives the whole list, which it passes on to every step.
            foreach (FileItem item in this)
                item.CreateNewName(steps, this);
        }

        /// <summary>
        /// Returns the files whose new name another file would get too, ignoring case as Windows file names do.
        /// </summary>
        public List<FileItem> FindDoubles()
        {
            // For example, new names "A.jpg" and "a.JPG" both group under "A.JPG", so both items
            // are returned.
            return this.GroupBy(item => item.NewName.ToUpper())
                       .Where(group => group.Count() > 1)
                       .SelectMany(group => group)
                       .ToList();
        }

        public bool AnyNameChanged()
        {
            return this.Any(item => item.Name != item.NewName);
        }

        /// <summary>
        /// Renames every file but the doubles.
        /// </summary>
        public void Rename(Statistics statistics)
        {
            List<FileItem> doubles = FindDoubles();

            // Doubles never reach FileItem.Rename, so none of their outcomes is logged, although
            // filesFound below counts them.
            foreach (FileItem item in this)
                if (!doubles.Contains(item))
                    item.Rename(statistics);

            statistics.filesFound = Count;
        }
    }
}

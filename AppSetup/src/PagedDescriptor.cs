/*
 * A file entry that registers its single path once per 50-row page of a session row count.
 */
using System.Collections.Specialized;

namespace App.Setup
{
    public class PagedDescriptor : FileEntry
    {

        public PagedDescriptor(int index) :
            base(index, StringLookup.ReadString(9198), DownloadManagerBase.InstallDirectory + StringLookup.ReadString(98693), StringLookup.ReadString(98718), StringLookup.ReadString(98809), true)
        {
        }

        /// <summary>
        /// Adds Paths[0] to files once per page and returns offsets that are multiples of 50.
        /// </summary>
        public override int[] RegisterFiles(StringCollection files)
        {
            int count = AppSession.Current.RowCount(StringLookup.ReadString(98676));
            // This is ceiling division: 120 rows gives 2 full pages plus 1 for the remaining 20,
            // so three entries with offsets 0, 50 and 100. Zero rows adds nothing and returns an
            // empty array.
            int pageCount = count / 50;
            if (count % 50 != 0)
            {
                pageCount++;
            }

            int[] offsets = new int[pageCount];
            string path = Paths[0];
            for (int i = 0; i < pageCount; i++)
            {
                _ = files.Add(path);
                offsets[i] = i * 50;
            }

            return offsets;
        }
    }
}

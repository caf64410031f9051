/*
 * Sets up one document-export provider. It builds a fixed table of seven file entries, with paths
 * under a root folder that the static constructor creates once. It redirects three path slots of
 * one download-manager entry after the base setup. It decides from session values which entry
 * names are required or updated. WriteFooterSection adds an extra table to a report only when a
 * session string starts with one of two prefixes; the first selected row names the session table
 * and column to read.
 */
using System.Collections.Specialized;
using System.Data;
using System.IO;

namespace App.Setup
{
    public class ExtendedProvider : DocumentExportBase
    {

        /// <summary>
        /// Root folder ending in the platform directory separator, set once in the static
        /// constructor and used as the prefix for every path in items and baseFiles.
        /// </summary>
        private static string rootFolder;

        /// <summary>
        /// Three rootFolder-based paths, passed as a whole array to the first entry of items, which
        /// gets -1 in place of a single path.
        /// </summary>
        private static string[] baseFiles;

        /// <summary>
        /// This is an instance initializer, so it runs after the static constructor has filled
        /// rootFolder and baseFiles; if those were still null, the concatenations would give paths
        /// without the root and the first entry would get a null array. Indexes run 20 to 26. Five
        /// of the seven names reappear in RequiredFiles, and the sixth is the footer table name in
        /// WriteFooterSection.
        /// </summary>
        private FileEntry[] items = new FileEntry[] { new FileEntry(20, StringLookup.ReadString(4966), -1, baseFiles, StringLookup.ReadString(96094), StringLookup.ReadString(96127), false), new FileEntry(21, StringLookup.ReadString(96003), (rootFolder + StringLookup.ReadString(96170)), StringLookup.ReadString(96193), StringLookup.ReadString(96254), false), new FileEntry(22, StringLookup.ReadString(5536), (rootFolder + StringLookup.ReadString(96341)), StringLookup.ReadString(96364), StringLookup.ReadString(96405), false), new FileEntry(23, StringLookup.ReadString(4977), (rootFolder + StringLookup.ReadString(96452)), DefaultLocaleKey, DefaultFontName, true), new FileEntry(24, StringLookup.ReadString(4997), (rootFolder + StringLookup.ReadString(96475)), (rootFolder + StringLookup.ReadString(96506)), DocumentExportBase.DefaultHeaderText, DocumentExportBase.DefaultFooterText, true), new FileEntry(25, StringLookup.ReadString(96060), (rootFolder + StringLookup.ReadString(96537)), (rootFolder + StringLookup.ReadString(96568)), StringLookup.ReadString(96599), StringLookup.ReadString(96698), false), new FileEntry(26, StringLookup.ReadString(5271), (rootFolder + StringLookup.ReadString(96811)), DocumentExportBase.DefaultTitleText, DocumentExportBase.DefaultSubtitleText, true) };

        static ExtendedProvider()
        {
            rootFolder = (StringLookup.ReadString(96886) + Path.DirectorySeparatorChar);
            baseFiles = new string[] { (rootFolder + StringLookup.ReadString(96897)), (rootFolder + StringLookup.ReadString(96924)), (rootFolder + StringLookup.ReadString(96951)) };
        }
        /// <summary>
        /// After base construction, sets the product title and subtitle in RuntimeSettings.
        /// </summary>
        public ExtendedProvider(ComponentContext context, IItemContainer container, int width, int height) : base(context, container, width, height)
        {
            RuntimeSettings.ProductTitle = StringLookup.ReadString(96832);
            RuntimeSettings.ProductSubtitle = StringLookup.ReadString(96859);
        }

        public override FileEntry[] Items => items;

        /// <summary>
        /// Lets the base configure first. Then, if the manager holds the named entry, replaces
        /// slots 1, 6 and 7 of its PathList with paths under the same parent folder; slot 1 gets
        /// the same path that Folder returns. When the entry is absent, nothing changes.
        /// </summary>
        public override void ConfigureTemplates(DownloadManagerBase manager)
        {
            base.ConfigureTemplates(manager);
            FileEntry entry = manager.FindItem(StringLookup.ReadString(4928));
            if (entry != null)
            {
                entry.PathList[1] = (StringLookup.ReadString(4790) + Path.DirectorySeparatorChar + StringLookup.ReadString(95922));
                entry.PathList[6] = (StringLookup.ReadString(4790) + Path.DirectorySeparatorChar + StringLookup.ReadString(95949));
                entry.PathList[7] = (StringLookup.ReadString(4790) + Path.DirectorySeparatorChar + StringLookup.ReadString(95976));
            }
        }

        /// <summary>
        /// Builds a new array of four span pairs on every read, so a caller that edits the result
        /// does not affect later reads.
        /// </summary>
        public override RangePair[] FieldRegions => new RangePair[] { new RangePair(new Span(50, 970), new Span(1260, 1530)), new RangePair(new Span(56, 35), new Span(1223, 137)), new RangePair(new Span(51, 592), new Span(675, 967)), new RangePair(new Span(51, 498), new Span(675, 914)) };

        /// <summary>
        /// The first three names are always required. The fourth and fifth are added when IsRunning
        /// is true or their session values pass the tests below. Because || short-circuits, a true
        /// IsRunning skips every GetNumericValue call in that condition.
        /// </summary>
        public override StringCollection RequiredFiles
        {
            get
            {
                StringCollection files = new StringCollection();
                _ = files.Add(StringLookup.ReadString(4966));
                _ = files.Add(StringLookup.ReadString(96003));
                _ = files.Add(StringLookup.ReadString(5536));
                if (IsRunning || GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(4984)) != 0)
                {
                    _ = files.Add(StringLookup.ReadString(4977));
                }

                // The fifth name needs only one of four tests to hold: two values pass
                // IsSignificant, or either of two others is nonzero.
                if (IsRunning || IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5006))) || IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5019))) || GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5030)) != 0 || GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5076)) != 0)
                {
                    _ = files.Add(StringLookup.ReadString(4997));
                }

                return files;
            }
        }
        /// <summary>
        /// Ignores options and returns at most one name, one that RequiredFiles always includes,
        /// when its session value passes IsSignificant.
        /// </summary>
        public override StringCollection GetUpdateFiles(InstallOptions options)
        {
            StringCollection files = new StringCollection();
            if (IsSignificant(GetNumericValue(StringLookup.ReadString(11075), StringLookup.ReadString(96014))))
            {
                _ = files.Add(StringLookup.ReadString(96003));
            }

            return files;
        }
        /// <summary>
        /// Selects rows by a filter and a sort expression; with no match, nothing is written. Only
        /// the first row's two columns name the session table and column to read. When that session
        /// string starts with either prefix, every selected row is copied into a new footer table,
        /// which is appended to the report at path.
        /// </summary>
        protected override void WriteFooterSection(ReportBuilder builder, DataTable table, string path)
        {
            DataRow[] rows = table.Select(StringLookup.ReadString(96029), StringLookup.ReadString(1050));
            if (rows.Length == 0)
            {
                return;
            }

            string lookupTable = (string)rows[0][StringLookup.ReadString(60493)];
            string lookupColumn = (string)rows[0][StringLookup.ReadString(714)];
            string key = Session.GetString(lookupTable, lookupColumn);
            if (key.StartsWith(StringLookup.ReadString(10273)) || key.StartsWith(StringLookup.ReadString(776)))
            {
                DataTable footerTable = builder.CreateEmptyTable(StringLookup.ReadString(96060));
                WriteRows(footerTable, rows, builder);
                builder.AppendTable(footerTable, path, StringLookup.ReadString(96071));
            }
        }

        /// <summary>
        /// Same parent-plus-subfolder path that ConfigureTemplates writes into slot 1.
        /// </summary>
        public override string Folder => StringLookup.ReadString(4790) + Path.DirectorySeparatorChar + StringLookup.ReadString(95922);
    }
}

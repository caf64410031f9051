/*
 * Sets up another document-export provider, with nine file entries (one a FixedDescriptor) whose
 * paths come from a root folder set in the static constructor. After the base setup, it redirects
 * only slot 1 of one download-manager entry, to the path Folder returns. Session values, checked
 * with IsSignificant, decide which names are required or updated and whether the legacy layout is
 * used. No check consults IsRunning; the constructor also sets a product folder, and the detail
 * section is turned off.
 */
using System.Collections.Specialized;
using System.IO;

namespace App.Setup
{
    public class StandardProvider : DocumentExportBase
    {

        /// <summary>
        /// Root folder with a trailing separator, assigned in the static constructor before any
        /// instance initializer reads it.
        /// </summary>
        private static string rootFolder;

        /// <summary>
        /// Three rootFolder-based paths, passed as a whole array to the last entry of items.
        /// </summary>
        private static string[] secondaryFiles;

        /// <summary>
        /// Four rootFolder-based paths, passed as a whole array to the first entry of items.
        /// </summary>
        private static string[] primaryFiles;

        /// <summary>
        /// Per-instance array with indexes 20 to 28; the entries given -1 take a path array instead
        /// of a single path. Entry 26 is a FixedDescriptor whose name comes from its own
        /// constructor; that name matches the one RequiredFiles adds in its nested check.
        /// </summary>
        private FileEntry[] items = new FileEntry[] { new FileEntry(20, StringLookup.ReadString(4966), -1, primaryFiles, StringLookup.ReadString(94336), StringLookup.ReadString(94421), false), new FileEntry(21, StringLookup.ReadString(5536), (rootFolder + StringLookup.ReadString(94534)), StringLookup.ReadString(94557), StringLookup.ReadString(94610), true), new FileEntry(22, StringLookup.ReadString(94249), (rootFolder + StringLookup.ReadString(94675)), (rootFolder + StringLookup.ReadString(94700)), StringLookup.ReadString(94725), StringLookup.ReadString(94818), false), new FileEntry(23, StringLookup.ReadString(4977), (rootFolder + StringLookup.ReadString(94952)), DocumentExportBase.DefaultLocaleKey, DocumentExportBase.DefaultFontName, true), new FileEntry(24, StringLookup.ReadString(4997), (rootFolder + StringLookup.ReadString(94975)), DocumentExportBase.DefaultHeaderText, DocumentExportBase.DefaultFooterText, true), new FileEntry(25, StringLookup.ReadString(5567), (rootFolder + StringLookup.ReadString(95000)), StringLookup.ReadString(95025), StringLookup.ReadString(95128), true), new FixedDescriptor(26, (rootFolder + StringLookup.ReadString(95280))), new FileEntry(27, StringLookup.ReadString(94284), (rootFolder + StringLookup.ReadString(95311)), (rootFolder + StringLookup.ReadString(95336)), StringLookup.ReadString(95361), StringLookup.ReadString(95499), true), new FileEntry(28, StringLookup.ReadString(5271), -1, secondaryFiles, DocumentExportBase.DefaultTitleText, DocumentExportBase.DefaultSubtitleText, true) };

        static StandardProvider()
        {
            rootFolder = (StringLookup.ReadString(8480) + Path.DirectorySeparatorChar);
            secondaryFiles = new string[] { (rootFolder + StringLookup.ReadString(95733)), (rootFolder + StringLookup.ReadString(95760)), (rootFolder + StringLookup.ReadString(95787)) };
            primaryFiles = new string[] { (rootFolder + StringLookup.ReadString(95814)), (rootFolder + StringLookup.ReadString(95841)), (rootFolder + StringLookup.ReadString(95868)), (rootFolder + StringLookup.ReadString(95895)) };
        }

        /// <summary>
        /// After base construction, sets the product title, subtitle and folder in RuntimeSettings.
        /// </summary>
        public StandardProvider(ComponentContext context, IItemContainer container, int width, int height) :
                base(context, container, width, height)
        {
            RuntimeSettings.ProductTitle = StringLookup.ReadString(5278);
            RuntimeSettings.ProductSubtitle = StringLookup.ReadString(5305);
            RuntimeSettings.ProductFolder = StringLookup.ReadString(94143);
        }

        public override FileEntry[] Items => items;
        /// <summary>
        /// Turns off the detail section for this provider.
        /// </summary>
        protected override bool RequiresDetailSection => false;
        /// <summary>
        /// After the base setup, points slot 1 of the named entry's PathList at the same path
        /// Folder returns. Other slots keep what the base set, and a missing entry is skipped.
        /// </summary>
        public override void ConfigureTemplates(DownloadManagerBase manager)
        {
            base.ConfigureTemplates(manager);
            FileEntry entry = manager.FindItem(StringLookup.ReadString(4928));
            if (entry != null)
            {
                entry.PathList[1] = StringLookup.ReadString(4790) + Path.DirectorySeparatorChar + StringLookup.ReadString(4939);
            }
        }

        public override string Folder => StringLookup.ReadString(4790) + Path.DirectorySeparatorChar + StringLookup.ReadString(4939);

        /// <summary>
        /// Only the first name is unconditional; every other name depends on session values passing
        /// IsSignificant. When nothing passes, the result holds just that one name.
        /// </summary>
        public override StringCollection RequiredFiles
        {
            get
            {
                StringCollection files = new StringCollection();
                files.Add(StringLookup.ReadString(4966));
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(11075), StringLookup.ReadString(94221))))
                {
                    _ = files.Add(StringLookup.ReadString(5536));
                }

                if (IsSignificant(GetNumericValue(StringLookup.ReadString(94236), StringLookup.ReadString(12630))) || IsSignificant(GetNumericValue(StringLookup.ReadString(94236), StringLookup.ReadString(10207))))
                {
                    _ = files.Add(StringLookup.ReadString(94249));
                }

                if (IsSignificant(GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(4984))))
                {
                    _ = files.Add(StringLookup.ReadString(4977));
                }

                if (IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5006))) || IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5019))))
                {
                    _ = files.Add(StringLookup.ReadString(4997));
                }

                // The FixedDescriptor's name is added only inside this branch, after its parent
                // name. Its test reads Session.GetValue rather than GetNumericValue.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(5547), StringLookup.ReadString(5556))))
                {
                    files.Add(StringLookup.ReadString(5567));
                    if (IsSignificant(Session.GetValue(StringLookup.ReadString(5547), StringLookup.ReadString(5574))))
                    {
                        _ = files.Add(StringLookup.ReadString(5585));
                    }
                }

                if (IsSignificant(GetNumericValue(StringLookup.ReadString(94260), StringLookup.ReadString(94271))))
                {
                    _ = files.Add(StringLookup.ReadString(94284));
                }

                if (IsSignificant(GetNumericValue(StringLookup.ReadString(94299), StringLookup.ReadString(5019))) || IsSignificant(GetNumericValue(StringLookup.ReadString(94299), StringLookup.ReadString(5030))))
                {
                    _ = files.Add(StringLookup.ReadString(94310));
                }

                return files;
            }
        }

        /// <summary>
        /// True when any of six values from one group passes IsSignificant, or when a seventh
        /// passes it and is not exactly 1. If that seventh value equals 1, it adds nothing, and the
        /// result rests on the other six.
        /// </summary>
        protected override bool RequiresLegacyLayout => IsSignificant(GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(5019))) || IsSignificant(GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(5030))) || IsSignificant(GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(5041))) || IsSignificant(GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(94325))) || IsSignificant(GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(5556))) || IsSignificant(GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(4984))) || (IsSignificant(GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(10207))) && GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(10207)) != 1D);

        /// <summary>
        /// Ignores options and repeats the exact conditions RequiredFiles uses for three of its
        /// names. So at the same session state, every name returned here also appears in
        /// RequiredFiles.
        /// </summary>
        public override StringCollection GetUpdateFiles(InstallOptions options)
        {
            StringCollection files = new StringCollection();
            if (IsSignificant(GetNumericValue(StringLookup.ReadString(94236), StringLookup.ReadString(12630))) || IsSignificant(GetNumericValue(StringLookup.ReadString(94236), StringLookup.ReadString(10207))))
            {
                files.Add(StringLookup.ReadString(94249));
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(94260), StringLookup.ReadString(94271))))
            {
                files.Add(StringLookup.ReadString(94284));
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(94299), StringLookup.ReadString(5019))) || IsSignificant(GetNumericValue(StringLookup.ReadString(94299), StringLookup.ReadString(5030))))
            {
                files.Add(StringLookup.ReadString(94310));
            }

            return files;
        }
    }
}

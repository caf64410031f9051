/*
 * Defines a five-entry file table, replaces or patches path lists on two download-manager items,
 * and computes which entry names must be fetched. The constructor writes product values into
 * RuntimeSettings. RequiredFiles always includes two names and adds three more when IsRunning is
 * true or when the related session values are non-zero or pass IsSignificant. GetUpdateFiles
 * always returns an empty collection.
 */
using System.Collections.Specialized;
using System.IO;

namespace App.Setup
{
    public class ExtendedSetupStep : DocumentExportBase
    {
        /// <summary>
        /// Static initializers run in order, so this prefix must stay above the image arrays that
        /// use it.
        /// </summary>
        private static string _baseDir = StringLookup.ReadString(56584) + Path.DirectorySeparatorChar;
        private static string[] _noteImages =
        {
            _baseDir + StringLookup.ReadString(56599),
            _baseDir + StringLookup.ReadString(56626)
        };
        private static string[] _titleImages =
        {
            _baseDir + StringLookup.ReadString(56653),
            _baseDir + StringLookup.ReadString(56680),
            _baseDir + StringLookup.ReadString(56707)
        };

        /// <summary>
        /// This is an instance field, rebuilt on every construction from the static arrays. The
        /// indexes are literals (20, 21, 23, 24 and 25), not a counter, so a new entry needs its
        /// number chosen by hand.
        /// </summary>
        private FileEntry[] _items =
        {
            new FileEntry(20, StringLookup.ReadString(4966), -1, _titleImages,
                StringLookup.ReadString(56202), StringLookup.ReadString(56239), false),
            new FileEntry(21, StringLookup.ReadString(5536),
                _baseDir + StringLookup.ReadString(56286),
                _baseDir + StringLookup.ReadString(56315),
                StringLookup.ReadString(56344), StringLookup.ReadString(56389), false),
            new FileEntry(23, StringLookup.ReadString(4977),
                _baseDir + StringLookup.ReadString(56440),
                DefaultLocaleKey, DefaultFontName, true),
            new FileEntry(24, StringLookup.ReadString(4997),
                _baseDir + StringLookup.ReadString(56463),
                _baseDir + StringLookup.ReadString(56494),
                DefaultHeaderText, DefaultFooterText, true),
            new FileEntry(25, StringLookup.ReadString(5271), -1, _noteImages,
                DefaultTitleText, DefaultSubtitleText, true),
        };

        public ExtendedSetupStep(ComponentContext context, IItemContainer container, int spaceFromRight, int spaceFromBottom)
            : base(context, container, spaceFromRight, spaceFromBottom)
        {
            RuntimeSettings.ProductTitle = StringLookup.ReadString(56525);
            RuntimeSettings.ProductSubtitle = StringLookup.ReadString(56552);
            RuntimeSettings.ProductFolder = StringLookup.ReadString(56579);
        }

        public override FileEntry[] Items
        {
            get
            {
                return _items;
            }
        }

        public override StringCollection RequiredFiles
        {
            get
            {
                StringCollection retVal = new StringCollection();
                retVal.Add(StringLookup.ReadString(4966));
                retVal.Add(StringLookup.ReadString(5536));
                // IsRunning short-circuits this test. While it is true the numeric lookups are
                // skipped, and 4977, 4997 and 56044 are always added.
                if (IsRunning || GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(4984)) != 0)
                    retVal.Add(StringLookup.ReadString(4977));
                // This condition mixes two kinds of test: the first two values must pass
                // IsSignificant, while the last three only need to be non-zero.
                if (IsRunning ||
                    IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5006))) ||
                    IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5019))) ||
                    GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5030)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5041)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5052)) != 0)
                    retVal.Add(StringLookup.ReadString(4997));
                if (IsRunning || GetNumericValue(StringLookup.ReadString(56044), StringLookup.ReadString(9724)) != 0)
                    retVal.Add(StringLookup.ReadString(56044));
                return retVal;
            }
        }

        public override StringCollection GetUpdateFiles(InstallOptions options)
        {
            // Returns a fresh empty collection on each call.
            return new StringCollection();
        }

        public override void ConfigureTemplates(DownloadManagerBase manager)
        {
            base.ConfigureTemplates(manager);
            // Built once and reused as the root for the four paths below.
            string templateDir = StringLookup.ReadString(4790) + Path.DirectorySeparatorChar;
            FileEntry entry = manager.FindItem(StringLookup.ReadString(4805));
            if (entry != null)
            {
                // Replaces the whole list, so this item ends up with exactly these four paths,
                // whatever it held before.
                entry.PathList = new[]
                {
                    templateDir + StringLookup.ReadString(56059),
                    templateDir + StringLookup.ReadString(56088),
                    templateDir + StringLookup.ReadString(56117),
                    templateDir + StringLookup.ReadString(56146)
                };
            }
            entry = manager.FindItem(StringLookup.ReadString(4928));
            if (entry != null)
            {
                // Writes slot 1 in place, so this item's list must already have at least two
                // entries. Its other slots keep their existing values.
                entry.PathList[1] = StringLookup.ReadString(4790) + Path.DirectorySeparatorChar +
                                    StringLookup.ReadString(56175);
            }
        }
    }
}

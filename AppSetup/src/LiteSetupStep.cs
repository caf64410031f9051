/*
 * Defines an eight-entry file table with fixed indexes 20 to 27, patches path lists on two
 * download-manager items, and builds the required and update name lists from numeric session
 * values. The constructor writes product values into RuntimeSettings and sets the folder value to
 * empty. ConfigureTemplates picks one of two paths under InstallDirectory according to
 * AppState.IsExtendedMode. Folder returns the same path that ConfigureTemplates writes into slot 1
 * of another item. RequiredFiles and GetUpdateFiles test the same six values for the name 54663
 * but compare them differently.
 */
using System.Collections.Specialized;
using System.IO;

namespace App.Setup
{
    public class LiteSetupStep : DocumentExportBase
    {
        /// <summary>
        /// Must stay above the two arrays so that they see its value when they are built.
        /// </summary>
        private static string _baseDir = StringLookup.ReadString(8852) + Path.DirectorySeparatorChar;
        private static string[] _noteImages =
        {
            _baseDir + StringLookup.ReadString(55828),
            _baseDir + StringLookup.ReadString(55855),
            _baseDir + StringLookup.ReadString(55882),
            _baseDir + StringLookup.ReadString(55909)
        };
        private static string[] _titleImages =
        {
            _baseDir + StringLookup.ReadString(55936),
            _baseDir + StringLookup.ReadString(55963),
            _baseDir + StringLookup.ReadString(55990),
            _baseDir + StringLookup.ReadString(56017)
        };

        /// <summary>
        /// The indexes are literals running from 20 to 27 in array order, so a new entry needs its
        /// own number chosen by hand.
        /// </summary>
        private FileEntry[] _items =
        {
            new FileEntry(20, StringLookup.ReadString(4966), -1, _titleImages,
                StringLookup.ReadString(54730), StringLookup.ReadString(54775), false),
            new FileEntry(21, StringLookup.ReadString(5536),
                _baseDir + StringLookup.ReadString(54844),
                StringLookup.ReadString(54867), StringLookup.ReadString(54920), false),
            new FileEntry(22, StringLookup.ReadString(4977),
                _baseDir + StringLookup.ReadString(54993),
                DefaultLocaleKey, DefaultFontName, true),
            new FileEntry(23, StringLookup.ReadString(4997),
                _baseDir + StringLookup.ReadString(55016),
                _baseDir + StringLookup.ReadString(55047),
                DefaultHeaderText, DefaultFooterText, true),
            new FileEntry(24, StringLookup.ReadString(54678),
                _baseDir + StringLookup.ReadString(55078),
                StringLookup.ReadString(55095), StringLookup.ReadString(55184), true),
            new FileEntry(25, StringLookup.ReadString(54704),
                _baseDir + StringLookup.ReadString(55322),
                StringLookup.ReadString(55339), StringLookup.ReadString(55432), true),
            new FileEntry(26, StringLookup.ReadString(54663),
                _baseDir + StringLookup.ReadString(55602),
                StringLookup.ReadString(55621), StringLookup.ReadString(55694), true),
            new FileEntry(27, StringLookup.ReadString(5271), -1, _noteImages,
                DefaultTitleText, DefaultSubtitleText, true),
        };

        public LiteSetupStep(ComponentContext context, IItemContainer container, int spaceFromRight, int spaceFromBottom)
            : base(context, container, spaceFromRight, spaceFromBottom)
        {
            RuntimeSettings.ProductTitle = StringLookup.ReadString(5278);
            RuntimeSettings.ProductSubtitle = StringLookup.ReadString(5305);
            // Set to an empty string rather than a looked-up value, which replaces anything
            // previously stored in this property.
            RuntimeSettings.ProductFolder = "";
        }

        public override FileEntry[] Items
        {
            get
            {
                return _items;
            }
        }

        public override void ConfigureTemplates(DownloadManagerBase manager)
        {
            base.ConfigureTemplates(manager);
            FileEntry entry = manager.FindItem(StringLookup.ReadString(8322));
            if (entry != null)
            {
                // The mode is read at the moment ConfigureTemplates runs, so changing
                // AppState.IsExtendedMode afterwards does not update this path.
                if (AppState.IsExtendedMode)
                    entry.PathList[0] = DownloadManagerBase.InstallDirectory + StringLookup.ReadString(54609);
                else
                    entry.PathList[0] = DownloadManagerBase.InstallDirectory + StringLookup.ReadString(54638);
            }
            entry = manager.FindItem(StringLookup.ReadString(4928));
            if (entry != null)
            {
                // Slot 1 must already exist in this item's list. The path written here is the same
                // one that Folder returns.
                entry.PathList[1] = StringLookup.ReadString(4790) + Path.DirectorySeparatorChar +
                                    StringLookup.ReadString(4939);
            }
        }

        public override string Folder
        {
            get
            {
                return StringLookup.ReadString(4790) + Path.DirectorySeparatorChar + StringLookup.ReadString(4939);
            }
        }

        public override StringCollection RequiredFiles
        {
            get
            {
                StringCollection retVal = new StringCollection();
                // Only 4966 is added unconditionally in this step.
                retVal.Add(StringLookup.ReadString(4966));
                // IsRunning short-circuits the checks here and in the next test, adding 4977 and
                // 4997 without reading their values.
                if (IsRunning || GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(4984)) != 0)
                    retVal.Add(StringLookup.ReadString(4977));
                if (IsRunning ||
                    IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5006))) ||
                    IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5019))) ||
                    GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5030)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5041)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5052)) != 0)
                    retVal.Add(StringLookup.ReadString(4997));
                // This is a strictly positive test. A value of -1 fails here but passes the != 0
                // test applied to the same six values in GetUpdateFiles, so 54663 can appear in
                // the update list without appearing in this one.
                if (GetNumericValue(StringLookup.ReadString(54663), StringLookup.ReadString(5682)) > 0 ||
                    GetNumericValue(StringLookup.ReadString(54663), StringLookup.ReadString(9357)) > 0 ||
                    GetNumericValue(StringLookup.ReadString(54663), StringLookup.ReadString(5019)) > 0 ||
                    GetNumericValue(StringLookup.ReadString(54663), StringLookup.ReadString(12630)) > 0 ||
                    GetNumericValue(StringLookup.ReadString(54663), StringLookup.ReadString(10207)) > 0 ||
                    GetNumericValue(StringLookup.ReadString(54663), StringLookup.ReadString(4984)) > 0)
                    retVal.Add(StringLookup.ReadString(54663));
                // Each of these two names depends on a single value, which is also tested with >
                // 0.
                if (GetNumericValue(StringLookup.ReadString(54678), StringLookup.ReadString(54691)) > 0)
                    retVal.Add(StringLookup.ReadString(54678));
                if (GetNumericValue(StringLookup.ReadString(54704), StringLookup.ReadString(54717)) > 0)
                    retVal.Add(StringLookup.ReadString(54704));
                return retVal;
            }
        }

        protected override bool UseAlternateRowFilter
        {
            get
            {
                return true;
            }
        }

        public override StringCollection GetUpdateFiles(InstallOptions options)
        {
            StringCollection retVal = new StringCollection();
            // Unlike RequiredFiles, this ignores IsRunning and uses != 0. Any non-zero value among
            // the six, negative or positive, adds 54663; otherwise the collection comes back
            // empty.
            if (GetNumericValue(StringLookup.ReadString(54663), StringLookup.ReadString(5682)) != 0 ||
                GetNumericValue(StringLookup.ReadString(54663), StringLookup.ReadString(9357)) != 0 ||
                GetNumericValue(StringLookup.ReadString(54663), StringLookup.ReadString(5019)) != 0 ||
                GetNumericValue(StringLookup.ReadString(54663), StringLookup.ReadString(12630)) != 0 ||
                GetNumericValue(StringLookup.ReadString(54663), StringLookup.ReadString(10207)) != 0 ||
                GetNumericValue(StringLookup.ReadString(54663), StringLookup.ReadString(4984)) != 0)
                retVal.Add(StringLookup.ReadString(54663));
            return retVal;
        }
    }
}

/*
 * The smallest of the setup steps here, with a four-entry table numbered 20 to 23 and a
 * RequiredFiles list of at most three names. It does not override ConfigureTemplates or Folder, so
 * those come from DocumentExportBase. Its constructor leaves RuntimeSettings unchanged.
 * GetUpdateFiles always returns an empty collection.
 */
using System.Collections.Specialized;
using System.IO;

namespace App.Setup
{
    public class MinimalSetupStep : DocumentExportBase
    {
        private static string _baseDir = StringLookup.ReadString(8896) + Path.DirectorySeparatorChar;
        private static string[] _noteImages =
        {
            _baseDir + StringLookup.ReadString(60175),
            _baseDir + StringLookup.ReadString(60202),
            _baseDir + StringLookup.ReadString(60229)
        };
        private static string[] _titleImages =
        {
            _baseDir + StringLookup.ReadString(60256),
            _baseDir + StringLookup.ReadString(60283),
            _baseDir + StringLookup.ReadString(60310),
            _baseDir + StringLookup.ReadString(60337)
        };

        /// <summary>
        /// readonly only stops the field from being reassigned; the entries inside the array can
        /// still change. Each instance builds its own four entries from the shared static image
        /// arrays.
        /// </summary>
        private readonly FileEntry[] _items =
        {
            new FileEntry(20, StringLookup.ReadString(4966), -1, _titleImages,
                StringLookup.ReadString(59902), StringLookup.ReadString(59989), false),
            new FileEntry(21, StringLookup.ReadString(4977),
                _baseDir + StringLookup.ReadString(60090),
                DefaultLocaleKey, DefaultFontName, true),
            new FileEntry(22, StringLookup.ReadString(4997),
                _baseDir + StringLookup.ReadString(60113),
                _baseDir + StringLookup.ReadString(60144),
                DefaultHeaderText, DefaultFooterText, true),
            new FileEntry(23, StringLookup.ReadString(5271), -1, _noteImages,
                DefaultTitleText, DefaultSubtitleText, true),
        };

        public MinimalSetupStep(ComponentContext context, IItemContainer container, int spaceFromRight, int spaceFromBottom)
            : base(context, container, spaceFromRight, spaceFromBottom)
        {
        }

        public override FileEntry[] Items{get {return _items;}}

        public override StringCollection RequiredFiles
        {
            get
            {
                StringCollection retVal = new StringCollection();
                // 4966 is the one name that is always present.
                retVal.Add(StringLookup.ReadString(4966));
                // While IsRunning is true, both optional names are added without reading their
                // values. Otherwise 4977 needs a non-zero value, and 4997 needs any one of its
                // five checks to pass.
                if (IsRunning || GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(4984)) != 0)
                    retVal.Add(StringLookup.ReadString(4977));
                if (IsRunning ||
                    IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5006))) ||
                    IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5019))) ||
                    GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5030)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5041)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5052)) != 0)
                    retVal.Add(StringLookup.ReadString(4997));
                return retVal;
            }
        }

        /// <summary>
        /// Returns a new empty collection on every call.
        /// </summary>
        public override StringCollection GetUpdateFiles(InstallOptions options) {return new StringCollection();}
    }
}

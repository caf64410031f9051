using System.Collections.Specialized;
using System.IO;

namespace App.Setup
{
    /// <summary>
    /// Setup step with five entries and the same field regions as FullSetupStep.
    /// </summary>
    public class BasicSetupStep : DocumentExportBase
    {
        private static string _baseDir = StringLookup.ReadString(57235) + Path.DirectorySeparatorChar;
        private static string[] _titleImages =
        {
            _baseDir + StringLookup.ReadString(57242),
            _baseDir + StringLookup.ReadString(57269),
            _baseDir + StringLookup.ReadString(57296)
        };
        private static string[] _noteImages =
        {
            _baseDir + StringLookup.ReadString(57323),
            _baseDir + StringLookup.ReadString(57350),
            _baseDir + StringLookup.ReadString(57377)
        };

        private FileEntry[] _items =
        {
            new FileEntry(20, StringLookup.ReadString(4966), -1, _titleImages,
                StringLookup.ReadString(56761), StringLookup.ReadString(56826), false),
            new FileEntry(21, StringLookup.ReadString(5536),
                _baseDir + StringLookup.ReadString(56911),
                StringLookup.ReadString(56934), StringLookup.ReadString(57007), false),
            new FileEntry(22, StringLookup.ReadString(4977),
                _baseDir + StringLookup.ReadString(57096),
                DefaultLocaleKey, DefaultFontName, true),
            new FileEntry(23, StringLookup.ReadString(4997),
                _baseDir + StringLookup.ReadString(57119),
                _baseDir + StringLookup.ReadString(57150),
                DefaultHeaderText, DefaultFooterText, true),
            new FileEntry(24, StringLookup.ReadString(5271), -1, _noteImages,
                DefaultTitleText, DefaultSubtitleText, true),
        };

        public BasicSetupStep(ComponentContext context, IItemContainer container, int spaceFromRight, int spaceFromBottom)
            : base(context, container, spaceFromRight, spaceFromBottom)
        {
            // This sets FormPreText and TransactionType only; TransactionVariant is not assigned
            // here.
            RuntimeSettings.ProductTitle = StringLookup.ReadString(57181);
            RuntimeSettings.ProductSubtitle = StringLookup.ReadString(57208);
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
            FileEntry entry = manager.FindItem(StringLookup.ReadString(4928));
            if (entry != null)
            {
                // This is the same path Folder returns, and PathList needs at least two slots.
                entry.PathList[1] = StringLookup.ReadString(4790) + Path.DirectorySeparatorChar +
                                    StringLookup.ReadString(56734);
            }
        }

        public override RangePair[] FieldRegions
        {
            get
            {
                // A new array is built on every read. The four regions are identical to
                // FullSetupStep's.
                RangePair[] regions = new RangePair[4];
                regions[0] = new RangePair(new Span(50, 970), new Span(1260, 1530));
                regions[1] = new RangePair(new Span(56, 35), new Span(1223, 137));
                regions[2] = new RangePair(new Span(51, 592), new Span(675, 967));
                regions[3] = new RangePair(new Span(51, 498), new Span(675, 914));
                return regions;
            }
        }

        public override StringCollection RequiredFiles
        {
            get
            {
                StringCollection retVal = new StringCollection();
                // The first two entries are always required.
                retVal.Add(StringLookup.ReadString(4966));
                retVal.Add(StringLookup.ReadString(5536));
                // While IsRunning, this entry and the next are required whatever has been entered.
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

        public override StringCollection GetUpdateFiles(InstallOptions options)
        {
            // This step never reports update files, whatever the options.
            return new StringCollection();
        }

        public override string Folder
        {
            get
            {
                return StringLookup.ReadString(4790) + Path.DirectorySeparatorChar + StringLookup.ReadString(56734);
            }
        }
    }
}

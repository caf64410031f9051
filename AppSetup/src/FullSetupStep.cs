/*
 * Defines an eight-entry file table numbered by a counter, patches path lists on two
 * download-manager items, exposes four fixed region pairs, and computes which entry names must be
 * fetched. Folder returns the same path that ConfigureTemplates writes into slot 1 of one item.
 * RequiredFiles always adds one name, adds others when grouped numeric session values are
 * non-zero, and returns early while IsRunning is true, so its last three groups are never tested
 * in that case. GetUpdateFiles always returns an empty collection.
 */
using System.Collections.Specialized;
using System.IO;

namespace App.Setup
{
    public class FullSetupStep : DocumentExportBase
    {
        /// <summary>
        /// Declared before the two image arrays so that its value is already set when they build
        /// their paths from it.
        /// </summary>
        private static string _baseDir = StringLookup.ReadString(8783) + Path.DirectorySeparatorChar;
        private static string[] _noteImages =
        {
            _baseDir + StringLookup.ReadString(54420),
            _baseDir + StringLookup.ReadString(54447),
            _baseDir + StringLookup.ReadString(54474)
        };
        private static string[] _titleImages =
        {
            _baseDir + StringLookup.ReadString(54501),
            _baseDir + StringLookup.ReadString(54528),
            _baseDir + StringLookup.ReadString(54555),
            _baseDir + StringLookup.ReadString(54582)
        };
        /// <summary>
        /// A static counter read by the instance _items initializer. Each entry takes the current
        /// value and then increments it, so the entries are numbered in array order starting from
        /// the counter's value, which is 20 when the first instance is built.
        /// </summary>
        private static int _nextIndex = 20;

        /// <summary>
        /// Position fixes numbering: inserting an entry renumbers every entry that follows it.
        /// </summary>
        private FileEntry[] _items =
        {
            new FileEntry(_nextIndex++, StringLookup.ReadString(4966), -1, _titleImages,
                StringLookup.ReadString(52824),
                StringLookup.ReadString(52921), false),
            new FileEntry(_nextIndex++, StringLookup.ReadString(5536),
                _baseDir + StringLookup.ReadString(53022),
                StringLookup.ReadString(53045),
                StringLookup.ReadString(53126), false),
            new FileEntry(_nextIndex++, StringLookup.ReadString(4977),
                _baseDir + StringLookup.ReadString(53209),
                DefaultLocaleKey, DefaultFontName, true),
            new FileEntry(_nextIndex++, StringLookup.ReadString(4997),
                _baseDir + StringLookup.ReadString(53232),
                _baseDir + StringLookup.ReadString(53263),
                DefaultHeaderText, DefaultFooterText, true),
            new FileEntry(_nextIndex++, StringLookup.ReadString(52809),
                _baseDir + StringLookup.ReadString(53294),
                StringLookup.ReadString(53313),
                StringLookup.ReadString(53479), true),
            new FileEntry(_nextIndex++, StringLookup.ReadString(52746),
                _baseDir + StringLookup.ReadString(53683),
                StringLookup.ReadString(53702),
                StringLookup.ReadString(53817), true),
            new FileEntry(_nextIndex++, StringLookup.ReadString(52761),
                _baseDir + StringLookup.ReadString(54005),
                StringLookup.ReadString(54024),
                StringLookup.ReadString(54166), true),
            new FileEntry(_nextIndex++, StringLookup.ReadString(5271), -1, _noteImages,
                DefaultTitleText, DefaultSubtitleText, true),
        };

        public FullSetupStep(ComponentContext context, IItemContainer container, int spaceFromRight, int spaceFromBottom)
            : base(context, container, spaceFromRight, spaceFromBottom)
        {
            RuntimeSettings.ProductTitle = StringLookup.ReadString(54366);
            RuntimeSettings.ProductSubtitle = StringLookup.ReadString(54393);
            RuntimeSettings.ProductFolder = StringLookup.ReadString(8778);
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
            // The base setup runs first. Each item is then found by name, and a missing item is
            // skipped.
            FileEntry entry = manager.FindItem(StringLookup.ReadString(4928));
            if (entry != null)
            {
                // This is the same path that Folder returns. Slot 1 must already exist in this
                // item's list.
                entry.PathList[1] = StringLookup.ReadString(4790) + Path.DirectorySeparatorChar +
                                    StringLookup.ReadString(52683);
            }
            entry = manager.FindItem(StringLookup.ReadString(8223));
            if (entry != null)
            {
                // Only slot 0 is overwritten; the other slots keep their values.
                entry.PathList[0] = StringLookup.ReadString(4790) + Path.DirectorySeparatorChar +
                                    StringLookup.ReadString(52710);
            }
        }

        public override RangePair[] FieldRegions
        {
            get
            {
                // Builds a new array on every get, so a caller that changes an element does not
                // affect later calls. All four pairs use the two-argument RangePair constructor,
                // which leaves Weight at 0.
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
                retVal.Add(StringLookup.ReadString(4966));
                // The cast to int truncates toward zero. If GetNumericValue returns a fractional
                // type, a value such as 0.5 fails this test, even though the plain != 0 tests
                // below would pass it.
                if ((int)GetNumericValue(StringLookup.ReadString(52735), StringLookup.ReadString(5556)) != 0)
                    retVal.Add(StringLookup.ReadString(5536));
                // While IsRunning is true, the value lookups for 4977 and 4997 are skipped and
                // both names are added.
                if (IsRunning || GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(4984)) != 0)
                    retVal.Add(StringLookup.ReadString(4977));
                // The first two values go through IsSignificant; the remaining five only need to
                // be non-zero.
                if (IsRunning ||
                    IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5006))) ||
                    IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5019))) ||
                    GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5030)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5041)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5052)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5063)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5076)) != 0)
                    retVal.Add(StringLookup.ReadString(4997));
                // Early return. While running, the three groups below are never evaluated, so the
                // result holds at most 4966, 5536, 4977 and 4997.
                if (IsRunning)
                    return retVal;
                // Each group adds its name when any one of its listed values is non-zero. Because
                // the test is != 0, negative values also count.
                if (GetNumericValue(StringLookup.ReadString(52746), StringLookup.ReadString(5682)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(52746), StringLookup.ReadString(9357)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(52746), StringLookup.ReadString(5019)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(52746), StringLookup.ReadString(12630)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(52746), StringLookup.ReadString(10207)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(52746), StringLookup.ReadString(4984)) != 0)
                    retVal.Add(StringLookup.ReadString(52746));
                if (GetNumericValue(StringLookup.ReadString(52761), StringLookup.ReadString(52776)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(52761), StringLookup.ReadString(5030)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(52761), StringLookup.ReadString(52787)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(52761), StringLookup.ReadString(52798)) != 0)
                    retVal.Add(StringLookup.ReadString(52761));
                if (GetNumericValue(StringLookup.ReadString(52809), StringLookup.ReadString(5019)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(52809), StringLookup.ReadString(5041)) != 0 ||
                    GetNumericValue(StringLookup.ReadString(52809), StringLookup.ReadString(5052)) != 0)
                    retVal.Add(StringLookup.ReadString(52809));
                return retVal;
            }
        }

        public override StringCollection GetUpdateFiles(InstallOptions options)
        {
            // Returns a new empty collection on each call.
            return new StringCollection();
        }

        public override string Folder
        {
            get
            {
                // Matches the path written into slot 1 in ConfigureTemplates: the root from key
                // 4790 joined with the platform directory separator.
                return StringLookup.ReadString(4790) + Path.DirectorySeparatorChar + StringLookup.ReadString(52683);
            }
        }
    }
}

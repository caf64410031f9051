/*
 * Builds a fixed table of twelve file entries, decides from session values which of their names
 * must be fetched, and adjusts path lists on items held by a download manager. Static initializers
 * run in declaration order: the directory prefix first, then the path and image arrays, then the
 * table, which numbers its entries with a shared counter. The constructor writes three product
 * values into RuntimeSettings. ConfigureTemplates runs the base setup and then rewrites path lists
 * on manager items it finds by name. RequiredFiles and GetUpdateFiles return name lists chosen by
 * Session and GetNumericValue checks, and WriteExtraSection appends one filtered table to a
 * report.
 */
using System.Collections.Specialized;
using System.Data;
using System.IO;

namespace App.Setup
{
    public class ComplexSetupStep : DocumentExportBase
    {
        /// <summary>
        /// Static initializers run in textual order, so _baseDir must stay above every array that
        /// prefixes paths with it. If it were moved below them it would still be null when they
        /// run, and their paths would lose the directory part, because null plus a string yields
        /// just the string.
        /// </summary>
        private static string _baseDir = StringLookup.ReadString(20910) + Path.DirectorySeparatorChar;
        /// <summary>
        /// ConfigureTemplates assigns this array as the whole path list of one manager item. The
        /// first two paths sit under the root read from key 4790, and the third sits under
        /// _baseDir.
        /// </summary>
        private static string[] _sharedPaths =
        {
            StringLookup.ReadString(4790) + Path.DirectorySeparatorChar + StringLookup.ReadString(16575),
            StringLookup.ReadString(4790) + Path.DirectorySeparatorChar + StringLookup.ReadString(16604),
            _baseDir + StringLookup.ReadString(16633)
        };
        /// <summary>
        /// A one-element list that ConfigureTemplates assigns to a second manager item.
        /// </summary>
        private static string[] _singlePaths = { _baseDir + StringLookup.ReadString(18397) };
        private static string[] _titleImages =
        {
            _baseDir + StringLookup.ReadString(57747),
            _baseDir + StringLookup.ReadString(57774),
            _baseDir + StringLookup.ReadString(57801),
            _baseDir + StringLookup.ReadString(57828)
        };
        private static string[] _noteImages =
        {
            _baseDir + StringLookup.ReadString(57855),
            _baseDir + StringLookup.ReadString(57882),
            _baseDir + StringLookup.ReadString(57909)
        };
        private static string[] _detailImages =
        {
            _baseDir + StringLookup.ReadString(57936),
            _baseDir + StringLookup.ReadString(57965)
        };
        /// <summary>
        /// This counter is consumed by the _items initializer. Each entry takes the current value
        /// and then increments it, so the twelve entries get 20 through 31 in array order and the
        /// counter is left at 32. It must be declared before _items, or it would still read 0 when
        /// the entries are built.
        /// </summary>
        private static int _nextIndex = 20;

        /// <summary>
        /// A single static table shared by every instance. Because numbering follows position,
        /// inserting or removing an entry shifts the index of every entry after it. FixedDescriptor
        /// takes slot 28 in this sequence.
        /// </summary>
        private static FileEntry[] _items =
        {
            new FileEntry(_nextIndex++, StringLookup.ReadString(4966), -1, _titleImages,
                StringLookup.ReadString(57994), StringLookup.ReadString(58031), false),
            new FileEntry(_nextIndex++, StringLookup.ReadString(57483), -1, _detailImages,
                StringLookup.ReadString(58082), StringLookup.ReadString(58175), false),
            new FileEntry(_nextIndex++, StringLookup.ReadString(5536),
                _baseDir + StringLookup.ReadString(58284),
                _baseDir + StringLookup.ReadString(58313),
                StringLookup.ReadString(58342), StringLookup.ReadString(58387), false),
            new FileEntry(_nextIndex++, StringLookup.ReadString(57617),
                _baseDir + StringLookup.ReadString(58442),
                _baseDir + StringLookup.ReadString(58473),
                StringLookup.ReadString(58504), StringLookup.ReadString(58627), false),
            new FileEntry(_nextIndex++, StringLookup.ReadString(57595),
                _baseDir + StringLookup.ReadString(58825),
                _baseDir + StringLookup.ReadString(58852),
                StringLookup.ReadString(58879), StringLookup.ReadString(58992), true),
            new FileEntry(_nextIndex++, StringLookup.ReadString(4977),
                _baseDir + StringLookup.ReadString(59142),
                DefaultLocaleKey, DefaultFontName, true),
            new FileEntry(_nextIndex++, StringLookup.ReadString(4997),
                _baseDir + StringLookup.ReadString(59165),
                DefaultHeaderText, DefaultFooterText, true),
            new FileEntry(_nextIndex++, StringLookup.ReadString(5567),
                _baseDir + StringLookup.ReadString(59190),
                StringLookup.ReadString(59215), StringLookup.ReadString(59318), true),
            new FixedDescriptor(_nextIndex++),
            new FileEntry(_nextIndex++, StringLookup.ReadString(59470),
                _baseDir + StringLookup.ReadString(59477),
                _baseDir + StringLookup.ReadString(59498),
                StringLookup.ReadString(59519), StringLookup.ReadString(59596), true),
            new FileEntry(_nextIndex++, StringLookup.ReadString(5271), -1, _noteImages,
                DefaultTitleText, DefaultSubtitleText, true),
            new FileEntry(_nextIndex++, StringLookup.ReadString(59713),
                _baseDir + StringLookup.ReadString(59726),
                _baseDir + StringLookup.ReadString(59755),
                StringLookup.ReadString(59784), StringLookup.ReadString(59835), false),
        };

        public ComplexSetupStep(ComponentContext context, IItemContainer container, int spaceFromRight, int spaceFromBottom)
            : base(context, container, spaceFromRight, spaceFromBottom)
        {
            // Each construction writes these three properties. The other step classes in this
            // namespace write their own values into the same properties, except MinimalSetupStep,
            // which leaves them unchanged.
            RuntimeSettings.ProductTitle = StringLookup.ReadString(57693);
            RuntimeSettings.ProductSubtitle = StringLookup.ReadString(57720);
            RuntimeSettings.ProductFolder = StringLookup.ReadString(8244);
        }

        public override FileEntry[] Items
        {
            get
            {
                // Returns the static array itself, not a copy, so a change made through one
                // instance is seen by all of them.
                return _items;
            }
        }

        public override void ConfigureTemplates(DownloadManagerBase manager)
        {
            // The base setup runs first, so the assignments below are applied on top of whatever
            // it set. Each item is found by name, and a missing item is simply skipped.
            base.ConfigureTemplates(manager);
            FileEntry entry = manager.FindItem(StringLookup.ReadString(18319));
            if (entry != null)
                entry.PathList = _sharedPaths;
            entry = manager.FindItem(StringLookup.ReadString(18388));
            if (entry != null)
                entry.PathList = _singlePaths;
            entry = manager.FindItem(StringLookup.ReadString(4928));
            if (entry != null)
            {
                // These writes go into the existing list instead of replacing it, so the list must
                // already have at least eight slots for index 7 to exist. All slots other than 1
                // and 7 keep their current values.
                entry.PathList[1] = StringLookup.ReadString(4790) + Path.DirectorySeparatorChar +
                                    StringLookup.ReadString(57404);
                entry.PathList[7] = StringLookup.ReadString(4790) + Path.DirectorySeparatorChar +
                                    StringLookup.ReadString(57431);
            }
            entry = manager.FindItem(StringLookup.ReadString(8223));
            if (entry != null)
            {
                // Only slot 0 of this item is overwritten.
                entry.PathList[0] = StringLookup.ReadString(4790) + Path.DirectorySeparatorChar +
                                    StringLookup.ReadString(57458);
            }
        }

        public override string Folder
        {
            get
            {
                // The two parts are joined without a separator, so any separator between them must
                // already be part of one of them. The same key 57404 also names slot 1 of an item
                // changed in ConfigureTemplates, but that path is built under the 4790 root
                // instead.
                return DownloadManagerBase.InstallDirectory + StringLookup.ReadString(57404);
            }
        }

        protected override bool RequiresDetailSection
        {
            get
            {
                return false;
            }
        }

        public override StringCollection RequiredFiles
        {
            get
            {
                // Names appear in insertion order. 4966 and 5536 are always added, and every other
                // name is added only when its check passes.
                StringCollection retVal = new StringCollection();
                retVal.Add(StringLookup.ReadString(4966));
                // The || chain short-circuits, so once one of the eight tests passes, the
                // remaining lookups are not made. Any single hit adds 57483.
                if (Session.HasEntry(StringLookup.ReadString(57483), StringLookup.ReadString(57494)) ||
                    Session.HasEntry(StringLookup.ReadString(57483), StringLookup.ReadString(57505)) ||
                    Session.HasEntry(StringLookup.ReadString(57483), StringLookup.ReadString(57516)) ||
                    IsSignificant(GetNumericValue(StringLookup.ReadString(57483), StringLookup.ReadString(57527))) ||
                    IsSignificant(GetNumericValue(StringLookup.ReadString(57483), StringLookup.ReadString(57538))) ||
                    IsSignificant(GetNumericValue(StringLookup.ReadString(57483), StringLookup.ReadString(57549))) ||
                    Session.HasEntry(StringLookup.ReadString(57483), StringLookup.ReadString(57560)) ||
                    IsSignificant(GetNumericValue(StringLookup.ReadString(57483), StringLookup.ReadString(57571))))
                    retVal.Add(StringLookup.ReadString(57483));
                retVal.Add(StringLookup.ReadString(5536));
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(4984))))
                    retVal.Add(StringLookup.ReadString(4977));
                // Either of the two values passing IsSignificant is enough to add 4997.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5006))) ||
                    IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5019))))
                    retVal.Add(StringLookup.ReadString(4997));
                // 5585 is considered only after 5567 has been added. If the outer test fails,
                // neither name is added, whatever the inner value is.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(5547), StringLookup.ReadString(5556))))
                {
                    retVal.Add(StringLookup.ReadString(5567));
                    // This test passes the raw Session.GetValue result to IsSignificant, not a
                    // GetNumericValue result.
                    if (IsSignificant(Session.GetValue(StringLookup.ReadString(5547), StringLookup.ReadString(5574))))
                        retVal.Add(StringLookup.ReadString(5585));
                }
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(49322), StringLookup.ReadString(57582))))
                    retVal.Add(StringLookup.ReadString(57595));
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(57608), StringLookup.ReadString(5019))))
                    retVal.Add(StringLookup.ReadString(57617));
                return retVal;
            }
        }

        public override StringCollection GetUpdateFiles(InstallOptions options)
        {
            StringCollection retVal = new StringCollection();
            // This repeats the 5567/5585 block of RequiredFiles, so the two lists agree on these
            // names only as long as both copies are edited together.
            if (IsSignificant(GetNumericValue(StringLookup.ReadString(5547), StringLookup.ReadString(5556))))
            {
                retVal.Add(StringLookup.ReadString(5567));
                if (IsSignificant(Session.GetValue(StringLookup.ReadString(5547), StringLookup.ReadString(5574))))
                    retVal.Add(StringLookup.ReadString(5585));
            }
            return retVal;
        }

        protected override bool WriteExtraSection(ReportBuilder report, DataTable table, string sectionName)
        {
            // DataTable.Select takes a filter expression and then a sort expression. It returns
            // the matching rows as an array, which is empty when nothing matches.
            DataRow[] rows = table.Select(StringLookup.ReadString(57624), StringLookup.ReadString(1050));
            if (HasPendingRows(rows))
            {
                // The same name, key 57483, is used for the new table and for the appended section
                // entry. It is also the name of the second entry in _items.
                DataTable extraTable = report.CreateEmptyTable(StringLookup.ReadString(57483));
                WriteRows(extraTable, rows, report);
                report.AppendTable(extraTable, sectionName, StringLookup.ReadString(57483));
                // Returns true only when a table was appended. Otherwise the report is left
                // untouched and the method returns false.
                return true;
            }
            return false;
        }
    }
}

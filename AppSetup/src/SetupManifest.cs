/*
 * Builds a fixed catalogue of downloadable entries the first time the type is used. It filters
 * that catalogue into one shared list according to the region symbol and the AppState.QK flag.
 * From the return's entered values it also decides which entry names to fetch and which report
 * layouts and rows to register. The static constructor fills the path arrays, regionalOverrides
 * and allItems, and the Items getter derives cachedItems from allItems on its first read and keeps
 * it until ResetCache clears it. CollectItemNames is the one name builder behind both GetItemFiles
 * and GetUpdateFiles, while ApplyFiles repeats similar value tests to feed a ReportBuilder.
 * DownloadAll downloads the Session.OB names that FindItem finds and then puts
 * AppSession.Current.R back to its saved value.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.IO;
using ZenleRex.TaxEngine2021;

namespace App.Setup
{
    /// <summary>
    /// Download manager that lists the component files for a region and edition, picks the ones a
    /// return needs from its entered values, and registers the matching layouts and rows.
    /// </summary>
    public class SetupManifest : DownloadManagerBase
    {
        /// <summary>
        /// The filtered list returned by Items. It is static, so one copy serves all instances, and
        /// null means it must be rebuilt.
        /// </summary>
        private static FileEntry[] cachedItems;
        /// <summary>
        /// Used only by the allItems row named 11616, whose third argument is -1; CollectItemNames
        /// adds that name, without the flag gate, when the 11588/11601 value is non-zero.
        /// </summary>
        private static string[] pathSet1;
        /// <summary>
        /// Used by the first allItems row, named 4928, which is also the name CollectItemNames adds
        /// first, with no value test, whenever it builds the update list.
        /// </summary>
        private static string[] pathSet2;
        /// <summary>
        /// Used only by regionalOverrides[0], so that override entry lists fewer files than the
        /// 4928 row of allItems, which takes pathSet2.
        /// </summary>
        private static string[] pathSet3;
        /// <summary>
        /// Used only by the allItems row named 10187, which CollectItemNames adds in the update
        /// list when one of seven 10065 fields is significant.
        /// </summary>
        private static string[] pathSet4;
        /// <summary>
        /// Used only by the allItems row named 11360, added in both lists when any 11310 field
        /// compared with zero is non-zero.
        /// </summary>
        private static string[] pathSet5;
        /// <summary>
        /// Used only by the allItems row named 10054, added in the update list from the twelve 9977
        /// fields.
        /// </summary>
        private static string[] pathSet6;
        /// <summary>
        /// Used only by the allItems row named 32622.
        /// </summary>
        private static string[] pathSet7;
        /// <summary>
        /// Used only by the allItems row named 37686.
        /// </summary>
        private static string[] pathSet8;
        /// <summary>
        /// Used only by the allItems row named 21489, the third argument of which is -1.
        /// </summary>
        private static string[] pathSet9;
        /// <summary>
        /// Used only by the allItems row named 10412, added in the update list when one of five
        /// 10357 fields is significant.
        /// </summary>
        private static string[] pathSet10;
        /// <summary>
        /// Used only by the allItems row named 10923, added in the update list when one of six
        /// 10923 fields is significant.
        /// </summary>
        private static string[] pathSet11;
        /// <summary>
        /// Shared by twelve rows, from the 42252 row to the 43793 row, whose third arguments run
        /// from 0 to 11. All twelve therefore name the same five files.
        /// </summary>
        private static string[] pathSet12;
        /// <summary>
        /// Shared by the 44318, 44485 and 44652 rows, whose third arguments are 0, 1 and 2.
        /// </summary>
        private static string[] pathSet13;
        /// <summary>
        /// Shared by the 33057, 33266 and 33475 rows, whose third arguments are 0, 1 and 2.
        /// </summary>
        private static string[] pathSet14;
        /// <summary>
        /// Shared by the 9932, 9947 and 9962 rows. CollectItemNames adds those names from
        /// occurrences 0, 1 and 2 of the 9912/9919 value.
        /// </summary>
        private static string[] pathSet15;
        /// <summary>
        /// Used only by the allItems row named 11161, added in both lists when the 11161/9370 value
        /// is not exactly zero.
        /// </summary>
        private static string[] pathSet16;
        /// <summary>
        /// Used only by the allItems row named 11117. CollectItemNames adds that name only in the
        /// update list and only while setup.AIK is on.
        /// </summary>
        private static string[] pathSet17;
        /// <summary>
        /// Used only by the allItems row named 9153, the name added together with the
        /// primary-section test.
        /// </summary>
        private static string[] pathSet18;
        /// <summary>
        /// Used only by the allItems row named 10276, added when the 10249/10260 text equals the
        /// 10273 text.
        /// </summary>
        private static string[] pathSet19;
        /// <summary>
        /// Shared by the 11476, 11493 and 11510 rows. When Session.ML is off, those names follow
        /// occurrences 0, 1 and 2 of the 11373/11384 value.
        /// </summary>
        private static string[] pathSet20;
        /// <summary>
        /// Used only by the 11459 row. CollectItemNames picks that name instead of 11476 for
        /// occurrence 0 when the 11446 text is longer than three characters.
        /// </summary>
        private static string[] pathSet21;
        /// <summary>
        /// Used only by the allItems row named 10740, added in the update list from seven 10692
        /// fields.
        /// </summary>
        private static string[] pathSet22;
        /// <summary>
        /// Shared by the 11395, 11412 and 11429 rows, the names CollectItemNames picks for
        /// occurrences 0 to 2 while Session.ML is on.
        /// </summary>
        private static string[] pathSet23;
        /// <summary>
        /// Used only by the allItems row named 11700, which CollectItemNames adds only after it has
        /// added 3679.
        /// </summary>
        private static string[] pathSet24;
        /// <summary>
        /// Used only by the allItems row named 4805, added in the update list from the 4805/9217
        /// and 4805/9224 values.
        /// </summary>
        private static string[] pathSet25;
        /// <summary>
        /// Used only by the allItems row named 9396, added in the update list from six 9319 fields.
        /// </summary>
        private static string[] pathSet26;
        /// <summary>
        /// Used by the allItems row named 8951. In the 8259 region, Items puts regionalOverrides[3]
        /// into that slot, and that override uses pathSet28 instead.
        /// </summary>
        private static string[] pathSet27;
        /// <summary>
        /// Used only by regionalOverrides[3]. It has five paths against the six in pathSet27, so in
        /// the 8259 region the 8951 slot lists one file fewer.
        /// </summary>
        private static string[] pathSet28;
        /// <summary>
        /// Used only by the second allItems row, named 18319.
        /// </summary>
        private static string[] pathSet29;
        /// <summary>
        /// Used only by the allItems row named 9901, added in both lists when the 9901/4984 value
        /// is significant.
        /// </summary>
        private static string[] pathSet30;
        /// <summary>
        /// Used only by the allItems row named 10460, added in the update list when
        /// IsIndicatorSectionUsed is true.
        /// </summary>
        private static string[] pathSet31;
        /// <summary>
        /// Used only by the allItems row named 10238, added in the update list from five 10198
        /// fields.
        /// </summary>
        private static string[] pathSet32;
        /// <summary>
        /// Used only by the allItems row named 27974.
        /// </summary>
        private static string[] pathSet33;
        /// <summary>
        /// Used only by the allItems row named 11769, added in both lists when the 11769/11780
        /// value is not exactly zero.
        /// </summary>
        private static string[] pathSet34;
        /// <summary>
        /// Shared by the five rows from 46404 to 47168, whose third arguments run from 1 to 5.
        /// </summary>
        private static string[] pathSet35;
        /// <summary>
        /// Alternative entries used only for the 8259 region. Their Index values 0 to 3 are
        /// overwritten each time Items swaps them in.
        /// </summary>
        private static FileEntry[] regionalOverrides;
        /// <summary>
        /// A counter used only while building allItems. It holds 214 afterwards, and no other
        /// member here reads it.
        /// </summary>
        private static int nextIndex;
        /// <summary>
        /// The master list, in the order Items returns it. Items builds its own array from this one
        /// and never changes this array.
        /// </summary>
        private static FileEntry[] allItems;

        /// <summary>
        /// Hands the four arguments unchanged to DownloadManagerBase and adds no work of its own.
        /// The static data is already built by the time this runs, because the static constructor
        /// runs before the first instance is made.
        /// </summary>
        public SetupManifest(ComponentContext loadBase, IItemContainer fee, int representationID, int taxYear)
            : base(loadBase, fee, representationID, taxYear)
        {
        }

        /// <summary>
        /// Reads the shared entries only (004's print set VZ): no view, no session events.
        /// </summary>
        public SetupManifest()
        {
        }

        /// <summary>
        /// This runs once, before the type is first used. InstallDirectory and the looked-up
        /// strings are read at that moment, so every path built here stays fixed for the life of
        /// the process even if InstallDirectory changes later. BaseDirectory, by contrast, reads
        /// InstallDirectory on each call.
        /// </summary>
        static SetupManifest()
        {
            // Static reference fields already start as null. Setting this one here spells out the
            // unbuilt state, which is what makes the first Items read run the filter.
            cachedItems = null;

            // Each pathSet lists file paths for one entry or a family of entries. Several sets are
            // shared by rows that differ only in their integer argument.
            pathSet1 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(12797),
                InstallDirectory + StringLookup.ReadString(12818),
                InstallDirectory + StringLookup.ReadString(12839),
                InstallDirectory + StringLookup.ReadString(12860),
                InstallDirectory + StringLookup.ReadString(12881),
                InstallDirectory + StringLookup.ReadString(12902),
                InstallDirectory + StringLookup.ReadString(12923),
                InstallDirectory + StringLookup.ReadString(12944),
                InstallDirectory + StringLookup.ReadString(12965),
                InstallDirectory + StringLookup.ReadString(12986),
                InstallDirectory + StringLookup.ReadString(13009),
                InstallDirectory + StringLookup.ReadString(13032),
                InstallDirectory + StringLookup.ReadString(13055),
                InstallDirectory + StringLookup.ReadString(13078),
                InstallDirectory + StringLookup.ReadString(13101),
                InstallDirectory + StringLookup.ReadString(13124),
                InstallDirectory + StringLookup.ReadString(13147),
                InstallDirectory + StringLookup.ReadString(13170),
                InstallDirectory + StringLookup.ReadString(13193),
                InstallDirectory + StringLookup.ReadString(13216),
                InstallDirectory + StringLookup.ReadString(13239),
                InstallDirectory + StringLookup.ReadString(13262),
                InstallDirectory + StringLookup.ReadString(13285)
            };

            // Each path in these sets is InstallDirectory joined to the looked-up text by plain
            // concatenation, with no separator put between them. pathSet28 and the rows rooted at
            // 2947 are different: they insert Path.DirectorySeparatorChar.
            pathSet2 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(13308),
                InstallDirectory + StringLookup.ReadString(13335),
                InstallDirectory + StringLookup.ReadString(13362),
                InstallDirectory + StringLookup.ReadString(13389),
                InstallDirectory + StringLookup.ReadString(13416),
                InstallDirectory + StringLookup.ReadString(13443),
                InstallDirectory + StringLookup.ReadString(13470),
                InstallDirectory + StringLookup.ReadString(13497)
            };

            // This set holds the first six paths of pathSet2, by the same string ids.
            // regionalOverrides[0] uses this shorter list, while the allItems row with the same
            // strings uses pathSet2.
            pathSet3 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(13308),
                InstallDirectory + StringLookup.ReadString(13335),
                InstallDirectory + StringLookup.ReadString(13362),
                InstallDirectory + StringLookup.ReadString(13389),
                InstallDirectory + StringLookup.ReadString(13416),
                InstallDirectory + StringLookup.ReadString(13443)
            };

            // Three paths, used only by the 10187 row.
            pathSet4 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(13524),
                InstallDirectory + StringLookup.ReadString(13545),
                InstallDirectory + StringLookup.ReadString(13566)
            };

            pathSet5 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(13587),
                InstallDirectory + StringLookup.ReadString(13620),
                InstallDirectory + StringLookup.ReadString(13653),
                InstallDirectory + StringLookup.ReadString(13686),
                InstallDirectory + StringLookup.ReadString(13719),
                InstallDirectory + StringLookup.ReadString(13752),
                InstallDirectory + StringLookup.ReadString(13785),
                InstallDirectory + StringLookup.ReadString(13818),
                InstallDirectory + StringLookup.ReadString(13851),
                InstallDirectory + StringLookup.ReadString(13884)
            };

            pathSet6 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(13919),
                InstallDirectory + StringLookup.ReadString(13940),
                InstallDirectory + StringLookup.ReadString(13961),
                InstallDirectory + StringLookup.ReadString(13982),
                InstallDirectory + StringLookup.ReadString(14003),
                InstallDirectory + StringLookup.ReadString(14024),
                InstallDirectory + StringLookup.ReadString(14045),
                InstallDirectory + StringLookup.ReadString(14066)
            };

            pathSet7 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(14087),
                InstallDirectory + StringLookup.ReadString(14116),
                InstallDirectory + StringLookup.ReadString(14145),
                InstallDirectory + StringLookup.ReadString(14174),
                InstallDirectory + StringLookup.ReadString(14203),
                InstallDirectory + StringLookup.ReadString(14232),
                InstallDirectory + StringLookup.ReadString(14261),
                InstallDirectory + StringLookup.ReadString(14290)
            };

            pathSet8 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(14319),
                InstallDirectory + StringLookup.ReadString(14344),
                InstallDirectory + StringLookup.ReadString(14369)
            };

            pathSet9 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(14394),
                InstallDirectory + StringLookup.ReadString(14417),
                InstallDirectory + StringLookup.ReadString(14440),
                InstallDirectory + StringLookup.ReadString(14463),
                InstallDirectory + StringLookup.ReadString(14486),
                InstallDirectory + StringLookup.ReadString(14509)
            };

            pathSet10 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(14532),
                InstallDirectory + StringLookup.ReadString(14555),
                InstallDirectory + StringLookup.ReadString(14578),
                InstallDirectory + StringLookup.ReadString(14601),
                InstallDirectory + StringLookup.ReadString(14624)
            };

            pathSet11 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(14647),
                InstallDirectory + StringLookup.ReadString(14670),
                InstallDirectory + StringLookup.ReadString(14693),
                InstallDirectory + StringLookup.ReadString(14716)
            };

            // Five paths serve the twelve rows numbered 0 to 11, so a change to this array changes
            // the file list of all twelve at once.
            pathSet12 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(14739),
                InstallDirectory + StringLookup.ReadString(14760),
                InstallDirectory + StringLookup.ReadString(14781),
                InstallDirectory + StringLookup.ReadString(14802),
                InstallDirectory + StringLookup.ReadString(14823)
            };

            pathSet13 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(14844),
                InstallDirectory + StringLookup.ReadString(14865),
                InstallDirectory + StringLookup.ReadString(14886),
                InstallDirectory + StringLookup.ReadString(14907),
                InstallDirectory + StringLookup.ReadString(14928)
            };

            // Two paths serve three rows, the ones numbered 0, 1 and 2.
            pathSet14 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(14949),
                InstallDirectory + StringLookup.ReadString(14968)
            };

            // Three paths serve the three occurrence rows 9932, 9947 and 9962, which therefore
            // list identical files.
            pathSet15 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(14987),
                InstallDirectory + StringLookup.ReadString(15006),
                InstallDirectory + StringLookup.ReadString(15025)
            };

            pathSet16 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(15044),
                InstallDirectory + StringLookup.ReadString(15069),
                InstallDirectory + StringLookup.ReadString(15094),
                InstallDirectory + StringLookup.ReadString(15119),
                InstallDirectory + StringLookup.ReadString(15144)
            };

            pathSet17 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(15169),
                InstallDirectory + StringLookup.ReadString(15194),
                InstallDirectory + StringLookup.ReadString(15219),
                InstallDirectory + StringLookup.ReadString(15244),
                InstallDirectory + StringLookup.ReadString(15269),
                InstallDirectory + StringLookup.ReadString(15294),
                InstallDirectory + StringLookup.ReadString(15319),
                InstallDirectory + StringLookup.ReadString(15344),
                InstallDirectory + StringLookup.ReadString(15369),
                InstallDirectory + StringLookup.ReadString(15394),
                InstallDirectory + StringLookup.ReadString(15421),
                InstallDirectory + StringLookup.ReadString(15448)
            };

            pathSet18 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(15475),
                InstallDirectory + StringLookup.ReadString(15504),
                InstallDirectory + StringLookup.ReadString(15533)
            };

            pathSet19 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(15562),
                InstallDirectory + StringLookup.ReadString(15585),
                InstallDirectory + StringLookup.ReadString(15608),
                InstallDirectory + StringLookup.ReadString(15631)
            };

            // pathSet21 reads 15677, 15700 and 15723 again rather than reusing this array.
            // Changing one of those ids here therefore leaves pathSet21 as it was.
            pathSet20 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(15654),
                InstallDirectory + StringLookup.ReadString(15677),
                InstallDirectory + StringLookup.ReadString(15700),
                InstallDirectory + StringLookup.ReadString(15723)
            };

            // This set differs from pathSet20 only in its first path; the other three are the
            // same.
            pathSet21 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(15746),
                InstallDirectory + StringLookup.ReadString(15677),
                InstallDirectory + StringLookup.ReadString(15700),
                InstallDirectory + StringLookup.ReadString(15723)
            };

            pathSet22 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(15771),
                InstallDirectory + StringLookup.ReadString(15794)
            };

            // The three rows picked under Session.ML share this one array, so they differ only in
            // their name, occurrence number and the two trailing strings.
            pathSet23 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(15817),
                InstallDirectory + StringLookup.ReadString(15840),
                InstallDirectory + StringLookup.ReadString(15863),
                InstallDirectory + StringLookup.ReadString(15886)
            };

            pathSet24 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(15909),
                InstallDirectory + StringLookup.ReadString(15932),
                InstallDirectory + StringLookup.ReadString(15955),
                InstallDirectory + StringLookup.ReadString(15978),
                InstallDirectory + StringLookup.ReadString(16001)
            };

            pathSet25 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(16024),
                InstallDirectory + StringLookup.ReadString(16053),
                InstallDirectory + StringLookup.ReadString(16082),
                InstallDirectory + StringLookup.ReadString(16111)
            };

            pathSet26 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(16140),
                InstallDirectory + StringLookup.ReadString(16169),
                InstallDirectory + StringLookup.ReadString(16198),
                InstallDirectory + StringLookup.ReadString(16227)
            };

            // Six paths, for the 8951 row of allItems; pathSet28 replaces this array when Items
            // runs for the 8259 region.
            pathSet27 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(16256),
                InstallDirectory + StringLookup.ReadString(16285),
                InstallDirectory + StringLookup.ReadString(16314),
                InstallDirectory + StringLookup.ReadString(16343),
                InstallDirectory + StringLookup.ReadString(16372),
                InstallDirectory + StringLookup.ReadString(16401)
            };

            // This set is rooted at ReadString(2947) rather than InstallDirectory.
            // regionalOverrides[3] uses it in place of the pathSet27 that its allItems counterpart
            // has.
            pathSet28 = new string[]
            {
                StringLookup.ReadString(2947) + Path.DirectorySeparatorChar + StringLookup.ReadString(16430),
                StringLookup.ReadString(2947) + Path.DirectorySeparatorChar + StringLookup.ReadString(16459),
                StringLookup.ReadString(2947) + Path.DirectorySeparatorChar + StringLookup.ReadString(16488),
                StringLookup.ReadString(2947) + Path.DirectorySeparatorChar + StringLookup.ReadString(16517),
                StringLookup.ReadString(2947) + Path.DirectorySeparatorChar + StringLookup.ReadString(16546)
            };

            pathSet29 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(16575),
                InstallDirectory + StringLookup.ReadString(16604),
                InstallDirectory + StringLookup.ReadString(16633)
            };

            pathSet30 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(16662),
                InstallDirectory + StringLookup.ReadString(16687),
                InstallDirectory + StringLookup.ReadString(16712)
            };

            pathSet31 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(16737),
                InstallDirectory + StringLookup.ReadString(16760),
                InstallDirectory + StringLookup.ReadString(16783)
            };

            pathSet32 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(16806),
                InstallDirectory + StringLookup.ReadString(16827),
                InstallDirectory + StringLookup.ReadString(16848)
            };

            pathSet33 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(16869),
                InstallDirectory + StringLookup.ReadString(16892),
                InstallDirectory + StringLookup.ReadString(16915)
            };

            pathSet34 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(16938),
                InstallDirectory + StringLookup.ReadString(16963),
                InstallDirectory + StringLookup.ReadString(16988),
                InstallDirectory + StringLookup.ReadString(17013),
                InstallDirectory + StringLookup.ReadString(17038),
                InstallDirectory + StringLookup.ReadString(17063)
            };

            // Serves the five rows numbered 1 to 5; no row that uses this array is numbered 0.
            pathSet35 = new string[]
            {
                InstallDirectory + StringLookup.ReadString(17088),
                InstallDirectory + StringLookup.ReadString(17121),
                InstallDirectory + StringLookup.ReadString(17154)
            };

            // These rows share their strings with allItems rows. Entry 0 shares 17187 and 17270
            // with the 4928 row. Entry 1 shares 17400 and 17556 with the 8935 row, under a 2947
            // root instead of InstallDirectory. Entry 2 shares 17764 and 17863 with the 8942 row.
            // Entry 3 shares 17999 and 18133 with the 8951 row but uses pathSet28 in place of
            // pathSet27. The leading 0–3 are overwritten with the replaced row's Index.
            regionalOverrides = new FileEntry[]
            {
                new FileEntry(0, StringLookup.ReadString(4928), -1, pathSet3, StringLookup.ReadString(17187), StringLookup.ReadString(17270), false),
                new FileEntry(1, StringLookup.ReadString(8935), StringLookup.ReadString(2947) + Path.DirectorySeparatorChar + StringLookup.ReadString(17377), StringLookup.ReadString(17400), StringLookup.ReadString(17556), true),
                new FileEntry(2, StringLookup.ReadString(8942), StringLookup.ReadString(2947) + Path.DirectorySeparatorChar + StringLookup.ReadString(17702), StringLookup.ReadString(2947) + Path.DirectorySeparatorChar + StringLookup.ReadString(17733), StringLookup.ReadString(17764), StringLookup.ReadString(17863), true),
                new FileEntry(3, StringLookup.ReadString(8951), -1, pathSet28, StringLookup.ReadString(17999), StringLookup.ReadString(18133), true)
            };

            // Every entry below except the last takes the next number, counting up from 79. The
            // first gets 79 and the second 80, and the 135 counted entries end at 213, which
            // leaves nextIndex at 214. Inserting or removing a row shifts the number of every
            // counted row after it.
            nextIndex = 79;

            // Row order here is the order Items returns, less the filtered rows. The final row is
            // numbered 300 outright rather than by the counter, so its number stays the same when
            // rows are added above it. The 0, 1 and 2 on the three pathSet23 rows match the
            // occurrence numbers CollectItemNames reads when it adds 11395, 11412 and 11429. The
            // pathSet20 rows, the pathSet21 row and the pathSet15 rows pair with their occurrence
            // reads in the same way. The ExtraFileSet numbers run from 0 to 17 and the
            // ResourceFileSet numbers from 18 to 23, so together they cover 0 to 23 with no gap or
            // repeat.
            allItems = new FileEntry[]
            {
                new FileEntry(nextIndex++, StringLookup.ReadString(4928), -1, pathSet2, StringLookup.ReadString(17187), StringLookup.ReadString(17270), false),
                new FileEntry(nextIndex++, StringLookup.ReadString(18319), -1, pathSet29, StringLookup.ReadString(18326), StringLookup.ReadString(18359), false),
                new FileEntry(nextIndex++, StringLookup.ReadString(18388), InstallDirectory + StringLookup.ReadString(18397), StringLookup.ReadString(18424), StringLookup.ReadString(18461), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(8273), InstallDirectory + StringLookup.ReadString(18496), StringLookup.ReadString(18525), StringLookup.ReadString(18566), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(8935), InstallDirectory + StringLookup.ReadString(18605), StringLookup.ReadString(17400), StringLookup.ReadString(17556), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(9153), -1, pathSet18, StringLookup.ReadString(18628), StringLookup.ReadString(18701), true),
                new PagedDescriptor(nextIndex++),
                new ExtendedDownloadGroup(nextIndex++, StringLookup.ReadString(9275), -1, StringLookup.ReadString(18776), StringLookup.ReadString(18912)),
                new FileEntry(nextIndex++, StringLookup.ReadString(4805), -1, pathSet25, StringLookup.ReadString(19066), StringLookup.ReadString(19133), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(9396), -1, pathSet26, StringLookup.ReadString(19238), StringLookup.ReadString(19406), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(8951), -1, pathSet27, StringLookup.ReadString(17999), StringLookup.ReadString(18133), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(9608), InstallDirectory + StringLookup.ReadString(19618), StringLookup.ReadString(19641), StringLookup.ReadString(19702), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(8264), StringLookup.ReadString(2947) + Path.DirectorySeparatorChar + StringLookup.ReadString(19729), StringLookup.ReadString(2947) + Path.DirectorySeparatorChar + StringLookup.ReadString(19760), StringLookup.ReadString(19791), StringLookup.ReadString(19977), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(8942), InstallDirectory + StringLookup.ReadString(20179), InstallDirectory + StringLookup.ReadString(20210), StringLookup.ReadString(17764), StringLookup.ReadString(17863), true),
                new FixedDescriptor(nextIndex++, true, true, true),
                new FileEntry(nextIndex++, StringLookup.ReadString(9789), InstallDirectory + StringLookup.ReadString(20241), InstallDirectory + StringLookup.ReadString(20272), StringLookup.ReadString(20303), StringLookup.ReadString(20483), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(8223), InstallDirectory + StringLookup.ReadString(20725), StringLookup.ReadString(20750), StringLookup.ReadString(20825), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(8237), StringLookup.ReadString(20910) + Path.DirectorySeparatorChar + StringLookup.ReadString(20925), StringLookup.ReadString(20948), StringLookup.ReadString(20825), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(9901), -1, pathSet30, StringLookup.ReadString(21007), StringLookup.ReadString(21120), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10276), -1, pathSet19, StringLookup.ReadString(21262), StringLookup.ReadString(21353), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(21489), -1, pathSet9, StringLookup.ReadString(21502), StringLookup.ReadString(21591), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10344), InstallDirectory + StringLookup.ReadString(21686), InstallDirectory + StringLookup.ReadString(21709), StringLookup.ReadString(21732), StringLookup.ReadString(21847), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11185), InstallDirectory + StringLookup.ReadString(21987), StringLookup.ReadString(22006), StringLookup.ReadString(22133), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10412), -1, pathSet10, StringLookup.ReadString(22279), StringLookup.ReadString(22332), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10436), InstallDirectory + StringLookup.ReadString(22407), StringLookup.ReadString(22426), StringLookup.ReadString(22535), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10449), InstallDirectory + StringLookup.ReadString(22677), InstallDirectory + StringLookup.ReadString(22700), StringLookup.ReadString(22723), StringLookup.ReadString(22790), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11230), InstallDirectory + StringLookup.ReadString(22903), InstallDirectory + StringLookup.ReadString(22928), StringLookup.ReadString(22953), StringLookup.ReadString(23115), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11395), 0, pathSet23, StringLookup.ReadString(23285), StringLookup.ReadString(23515), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11412), 1, pathSet23, StringLookup.ReadString(23735), StringLookup.ReadString(23965), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11429), 2, pathSet23, StringLookup.ReadString(24185), StringLookup.ReadString(24415), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(24635), InstallDirectory + StringLookup.ReadString(24650), StringLookup.ReadString(24671), StringLookup.ReadString(24839), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(25033), InstallDirectory + StringLookup.ReadString(25046), StringLookup.ReadString(25065), StringLookup.ReadString(25158), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10561), InstallDirectory + StringLookup.ReadString(25247), StringLookup.ReadString(25266), StringLookup.ReadString(25387), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10605), InstallDirectory + StringLookup.ReadString(25527), StringLookup.ReadString(25546), StringLookup.ReadString(25621), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10638), InstallDirectory + StringLookup.ReadString(25714), StringLookup.ReadString(25737), StringLookup.ReadString(25840), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10675), InstallDirectory + StringLookup.ReadString(25963), StringLookup.ReadString(25986), StringLookup.ReadString(26093), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(26220), InstallDirectory + StringLookup.ReadString(26237), StringLookup.ReadString(26264), StringLookup.ReadString(26387), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10460), -1, pathSet31, StringLookup.ReadString(26529), StringLookup.ReadString(26654), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11243), InstallDirectory + StringLookup.ReadString(26848), InstallDirectory + StringLookup.ReadString(26867), StringLookup.ReadString(26890), StringLookup.ReadString(26999), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11256), InstallDirectory + StringLookup.ReadString(27124), InstallDirectory + StringLookup.ReadString(26867), StringLookup.ReadString(27147), StringLookup.ReadString(27283), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11273), InstallDirectory + StringLookup.ReadString(27441), InstallDirectory + StringLookup.ReadString(26867), StringLookup.ReadString(27464), StringLookup.ReadString(27600), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11360), -1, pathSet5, StringLookup.ReadString(27758), StringLookup.ReadString(27853), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(27974), -1, pathSet33, StringLookup.ReadString(27985), StringLookup.ReadString(28068), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11476), 0, pathSet20, StringLookup.ReadString(28198), StringLookup.ReadString(28372), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11493), 1, pathSet20, StringLookup.ReadString(28502), StringLookup.ReadString(28676), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11510), 2, pathSet20, StringLookup.ReadString(28806), StringLookup.ReadString(28980), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11459), 0, pathSet21, StringLookup.ReadString(29110), StringLookup.ReadString(29320), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10740), -1, pathSet22, StringLookup.ReadString(29490), StringLookup.ReadString(29563), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10821), InstallDirectory + StringLookup.ReadString(29680), StringLookup.ReadString(29699), StringLookup.ReadString(29792), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11616), -1, pathSet1, StringLookup.ReadString(29936), StringLookup.ReadString(30023), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10054), -1, pathSet6, StringLookup.ReadString(30122), StringLookup.ReadString(30181), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10187), -1, pathSet4, StringLookup.ReadString(30252), StringLookup.ReadString(30323), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11931), InstallDirectory + StringLookup.ReadString(30414), StringLookup.ReadString(30429), StringLookup.ReadString(30508), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11299), InstallDirectory + StringLookup.ReadString(30605), StringLookup.ReadString(30622), StringLookup.ReadString(30693), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10238), -1, pathSet32, StringLookup.ReadString(30798), StringLookup.ReadString(30915), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11161), -1, pathSet16, StringLookup.ReadString(31042), StringLookup.ReadString(31153), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(9932), 0, pathSet15, StringLookup.ReadString(31333), StringLookup.ReadString(31398), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(9947), 1, pathSet15, StringLookup.ReadString(31485), StringLookup.ReadString(31550), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(9962), 2, pathSet15, StringLookup.ReadString(31637), StringLookup.ReadString(31702), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(9850), InstallDirectory + StringLookup.ReadString(31789), InstallDirectory + StringLookup.ReadString(31808), StringLookup.ReadString(31827), StringLookup.ReadString(31890), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(9892), InstallDirectory + StringLookup.ReadString(31985), StringLookup.ReadString(32000), StringLookup.ReadString(32150), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(32380), InstallDirectory + StringLookup.ReadString(32395), StringLookup.ReadString(32420), StringLookup.ReadString(32501), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(32622), -1, pathSet7, StringLookup.ReadString(32627), StringLookup.ReadString(32700), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(32795), InstallDirectory + StringLookup.ReadString(32814), StringLookup.ReadString(32841), StringLookup.ReadString(32952), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(33057), 0, pathSet14, StringLookup.ReadString(33072), StringLookup.ReadString(33161), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(33266), 1, pathSet14, StringLookup.ReadString(33281), StringLookup.ReadString(33370), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(33475), 2, pathSet14, StringLookup.ReadString(33490), StringLookup.ReadString(33579), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(33684), InstallDirectory + StringLookup.ReadString(33695), InstallDirectory + StringLookup.ReadString(33718), StringLookup.ReadString(33741), StringLookup.ReadString(33798), true),
                new BasicDownloadGroup(nextIndex++, StringLookup.ReadString(8300), -1, StringLookup.ReadString(33877), StringLookup.ReadString(34067)),
                new FileEntry(nextIndex++, StringLookup.ReadString(8311), InstallDirectory + StringLookup.ReadString(34333), StringLookup.ReadString(34350), StringLookup.ReadString(34469), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(8282), InstallDirectory + StringLookup.ReadString(34599), InstallDirectory + StringLookup.ReadString(34620), StringLookup.ReadString(34641), StringLookup.ReadString(34724), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(8291), InstallDirectory + StringLookup.ReadString(34825), InstallDirectory + StringLookup.ReadString(34846), StringLookup.ReadString(34867), StringLookup.ReadString(34978), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10834), InstallDirectory + StringLookup.ReadString(35085), StringLookup.ReadString(35104), StringLookup.ReadString(35254), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10886), InstallDirectory + StringLookup.ReadString(35418), InstallDirectory + StringLookup.ReadString(35443), StringLookup.ReadString(35468), StringLookup.ReadString(35632), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10923), -1, pathSet11, StringLookup.ReadString(35804), StringLookup.ReadString(36090), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10989), InstallDirectory + StringLookup.ReadString(36404), StringLookup.ReadString(36423), StringLookup.ReadString(36538), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11117), -1, pathSet17, StringLookup.ReadString(36712), StringLookup.ReadString(36896), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(11128), InstallDirectory + StringLookup.ReadString(37102), StringLookup.ReadString(37121), StringLookup.ReadString(37283), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(37483), InstallDirectory + StringLookup.ReadString(37490), InstallDirectory + StringLookup.ReadString(37511), StringLookup.ReadString(37532), StringLookup.ReadString(37595), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(37686), -1, pathSet8, StringLookup.ReadString(37695), StringLookup.ReadString(37806), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(37972), InstallDirectory + StringLookup.ReadString(37989), StringLookup.ReadString(38018), StringLookup.ReadString(38127), true),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(38250), 0, StringLookup.ReadString(38269), StringLookup.ReadString(38326)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(38397), 1, StringLookup.ReadString(38416), StringLookup.ReadString(38473)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(38544), 2, StringLookup.ReadString(38563), StringLookup.ReadString(38620)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(38691), 3, StringLookup.ReadString(38710), StringLookup.ReadString(38767)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(38838), 4, StringLookup.ReadString(38857), StringLookup.ReadString(38914)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(38985), 5, StringLookup.ReadString(39004), StringLookup.ReadString(39061)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(39132), 6, StringLookup.ReadString(39153), StringLookup.ReadString(39272)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(39402), 7, StringLookup.ReadString(39423), StringLookup.ReadString(39542)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(39672), 8, StringLookup.ReadString(39693), StringLookup.ReadString(39812)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(39942), 9, StringLookup.ReadString(39963), StringLookup.ReadString(40082)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(40212), 10, StringLookup.ReadString(40233), StringLookup.ReadString(40352)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(40482), 11, StringLookup.ReadString(40503), StringLookup.ReadString(40622)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(40752), 12, StringLookup.ReadString(40771), StringLookup.ReadString(40864)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(41002), 13, StringLookup.ReadString(41021), StringLookup.ReadString(41114)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(41252), 14, StringLookup.ReadString(41271), StringLookup.ReadString(41364)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(41502), 15, StringLookup.ReadString(41521), StringLookup.ReadString(41614)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(41752), 16, StringLookup.ReadString(41771), StringLookup.ReadString(41864)),
                new ExtraFileSet(nextIndex++, StringLookup.ReadString(42002), 17, StringLookup.ReadString(42021), StringLookup.ReadString(42114)),
                new FileEntry(nextIndex++, StringLookup.ReadString(42252), 0, pathSet12, StringLookup.ReadString(42269), StringLookup.ReadString(42324), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(42391), 1, pathSet12, StringLookup.ReadString(42408), StringLookup.ReadString(42463), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(42530), 2, pathSet12, StringLookup.ReadString(42547), StringLookup.ReadString(42602), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(42669), 3, pathSet12, StringLookup.ReadString(42686), StringLookup.ReadString(42741), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(42808), 4, pathSet12, StringLookup.ReadString(42825), StringLookup.ReadString(42880), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(42947), 5, pathSet12, StringLookup.ReadString(42964), StringLookup.ReadString(43019), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(43086), 6, pathSet12, StringLookup.ReadString(43103), StringLookup.ReadString(43158), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(43225), 7, pathSet12, StringLookup.ReadString(43242), StringLookup.ReadString(43297), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(43364), 8, pathSet12, StringLookup.ReadString(43381), StringLookup.ReadString(43436), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(43503), 9, pathSet12, StringLookup.ReadString(43522), StringLookup.ReadString(43579), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(43648), 10, pathSet12, StringLookup.ReadString(43667), StringLookup.ReadString(43724), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(43793), 11, pathSet12, StringLookup.ReadString(43812), StringLookup.ReadString(43869), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(10786), InstallDirectory + StringLookup.ReadString(43938), InstallDirectory + StringLookup.ReadString(43965), StringLookup.ReadString(43992), StringLookup.ReadString(44144), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(44318), 0, pathSet13, StringLookup.ReadString(44335), StringLookup.ReadString(44416), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(44485), 1, pathSet13, StringLookup.ReadString(44502), StringLookup.ReadString(44583), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(44652), 2, pathSet13, StringLookup.ReadString(44669), StringLookup.ReadString(44750), true),
                new RuntimeFileSet(nextIndex++),
                new FileEntry(nextIndex++, StringLookup.ReadString(11700), -1, pathSet24, StringLookup.ReadString(44819), StringLookup.ReadString(45007), true),
                new LibraryFileSet(nextIndex++, StringLookup.ReadString(45279), 0, StringLookup.ReadString(45298), StringLookup.ReadString(45353)),
                new LibraryFileSet(nextIndex++, StringLookup.ReadString(45410), 1, StringLookup.ReadString(45429), StringLookup.ReadString(45484)),
                new LibraryFileSet(nextIndex++, StringLookup.ReadString(45541), 2, StringLookup.ReadString(45560), StringLookup.ReadString(45615)),
                new LibraryFileSet(nextIndex++, StringLookup.ReadString(45672), 3, StringLookup.ReadString(45691), StringLookup.ReadString(45746)),
                new LibraryFileSet(nextIndex++, StringLookup.ReadString(45803), 4, StringLookup.ReadString(45822), StringLookup.ReadString(45877)),
                new LibraryFileSet(nextIndex++, StringLookup.ReadString(45934), 5, StringLookup.ReadString(45953), StringLookup.ReadString(46008)),
                new FileEntry(nextIndex++, StringLookup.ReadString(11769), -1, pathSet34, StringLookup.ReadString(46065), StringLookup.ReadString(46184), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(46404), 1, pathSet35, StringLookup.ReadString(46427), StringLookup.ReadString(46508), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(46595), 2, pathSet35, StringLookup.ReadString(46618), StringLookup.ReadString(46699), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(46786), 3, pathSet35, StringLookup.ReadString(46809), StringLookup.ReadString(46890), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(46977), 4, pathSet35, StringLookup.ReadString(47000), StringLookup.ReadString(47081), true),
                new FileEntry(nextIndex++, StringLookup.ReadString(47168), 5, pathSet35, StringLookup.ReadString(47191), StringLookup.ReadString(47272), true),
                new ResourceFileSet(nextIndex++, StringLookup.ReadString(47359), 18, StringLookup.ReadString(47378), StringLookup.ReadString(47461)),
                new ResourceFileSet(nextIndex++, StringLookup.ReadString(47599), 19, StringLookup.ReadString(47618), StringLookup.ReadString(47701)),
                new ResourceFileSet(nextIndex++, StringLookup.ReadString(47839), 20, StringLookup.ReadString(47858), StringLookup.ReadString(47941)),
                new ResourceFileSet(nextIndex++, StringLookup.ReadString(48079), 21, StringLookup.ReadString(48098), StringLookup.ReadString(48181)),
                new ResourceFileSet(nextIndex++, StringLookup.ReadString(48319), 22, StringLookup.ReadString(48338), StringLookup.ReadString(48421)),
                new ResourceFileSet(nextIndex++, StringLookup.ReadString(48559), 23, StringLookup.ReadString(48578), StringLookup.ReadString(48661)),
                new FileEntry(300, StringLookup.ReadString(8322), InstallDirectory + StringLookup.ReadString(48799), StringLookup.ReadString(48822), StringLookup.ReadString(48885), false)
            };
        }

        /// <summary>
        /// The name is passed on unchanged to Session.FB, and this class keeps no copy of it.
        /// </summary>
        public override void SetStatus(string csvLeftFileName)
        {
            Session.FB(csvLeftFileName);
        }

        public override void OnItemCleared(string csvRightFileName)
        {
            // The name is passed on unchanged to Session.XB, and this class keeps no record of it.
            Session.XB(csvRightFileName);
        }

        /// <summary>
        /// Runs the base download, then downloads each Session.OB name that has a matching item,
        /// then takes the first stored entry and sets V on it.
        /// </summary>
        public override void DownloadAll()
        {
            // AppSession.Current.R is saved before any download runs and written back at the end. The
            // caller sees the value it had before the call, whatever the downloads leave in it.
            string nationality = AppSession.Current.R;

            // The base download runs first, so the per-name downloads below come after it, and the
            // R value saved above covers both stages.
            base.DownloadAll();

            // These names come from Session.OB, not from CollectItemNames. They are handled in the
            // order that call returns them.
            var stackerHeaders = Session.OB();

            foreach (var header in stackerHeaders)
            {
                // Names from Session.OB that have no matching item are passed over without a
                // download.
                if (this.FindItem(header) != null)
                {
                    // DownloadByName receives the same text that FindItem matched. A name that
                    // appears twice in the Session.OB result passes the test twice and is passed
                    // to DownloadByName twice.
                    this.DownloadByName(header);
                }
            }

            // This runs only when the store holds something. The entry removed at position 0 is
            // the one whose V is set.
            if (this.store.Count != 0)
            {
                this.store.Remove(0).IsVisible = true;
            }

            // The restore comes after the store update. On a normal return, R therefore holds the
            // saved value, whatever the download steps or the store change set in between.
            AppSession.Current.R = nationality;
        }

        /// <summary>
        /// Clears the shared list so that the next read of Items rebuilds it. Call this after the
        /// nationality or AppState.QK changes, because Items does not detect those changes by
        /// itself.
        /// </summary>
        public static void ResetCache()
        {
            // Only the static reference is cleared. Arrays that Items has already handed out keep
            // their old contents, so a caller that kept one keeps the old filtering. On the next
            // 8259 build, the regionalOverrides objects are reused and their Index values are
            // written again.
            cachedItems = null;
        }

        /// <summary>
        /// Filtering order: skip-list removal, then the 8322 and 8237 replacements in one pass,
        /// then the 8259 overrides. Each step sees the result of the step before it.
        /// </summary>
        public override FileEntry[] Items
        {
            // Rebuilding happens inside the getter. The first reader pays for the filter, and
            // later readers receive the same array object.
            get
            {
                // The filtered list is built once and kept in a static field that every
                // SetupManifest shares. The nationality and AppState.QK seen on the first read
                // therefore decide the result for all later reads, until ResetCache clears it.
                // Neither a new instance nor a change of region rebuilds it.
                if (cachedItems != null)
                {
                    // Every caller gets this same array object, so writing into it changes what
                    // all other instances read.
                    return cachedItems;
                }

                // nationality is passed to string.Contains below, which throws
                // ArgumentNullException for a null argument. A build therefore needs ProvSymbol to
                // be non-null.
                string nationality = Session.Engine.ProvSymbol;

                // StringCollection.Contains compares by string equality. The skip test below is
                // therefore an exact, case-sensitive match on each row's Name.
                var skipItemsFromFileNames = new StringCollection();

                // This is a substring test on the 8188 text, not an equality check: a nationality
                // counts as listed when it appears anywhere in that text. For a nationality not
                // listed there, 8223 is always dropped, and 8237 is dropped too unless the
                // nationality is 8232.
                if (StringLookup.ReadString(8188).Contains(nationality) == false)
                {
                    // Example: take a nationality that the 8188 text does not contain and that
                    // equals 8232. This block then adds only 8223, so the 8237 row survives and
                    // later receives the 8896 root in the replacement chain.
                    skipItemsFromFileNames.Add(StringLookup.ReadString(8223));

                    if (nationality.Equals(StringLookup.ReadString(8232)) == false)
                    {
                        // Once 8237 is skipped here, the six-way replacement below never sees it.
                        // The allItems rows for 8223 and 8237 share their last text argument,
                        // 20825.
                        skipItemsFromFileNames.Add(StringLookup.ReadString(8237));
                    }
                }

                // 3679 is kept only for nationalities 8244, 8249, 8232 and 8254; every other
                // nationality drops it.
                if (nationality.Equals(StringLookup.ReadString(8244)) == false && nationality.Equals(StringLookup.ReadString(8249)) == false)
                {
                    if (nationality.Equals(StringLookup.ReadString(8232)) == false)
                    {
                        if (nationality.Equals(StringLookup.ReadString(8254)) == false)
                        {
                            // Example: for nationality 8249, the first test is false as a whole,
                            // so the inner tests are not reached and 3679 stays off the skip list.
                            skipItemsFromFileNames.Add(StringLookup.ReadString(3679));
                        }
                    }
                }

                // 8264 is kept only in the 8259 region, and CollectItemNames also adds it only
                // there.
                if (nationality.Equals(StringLookup.ReadString(8259)) == false)
                {
                    // Outside 8259, 8264 is removed at this stage. The override step further down
                    // runs only for 8259 in any case.
                    skipItemsFromFileNames.Add(StringLookup.ReadString(8264));
                }

                // When AppState.QK is set, five names are dropped. One of them, 8282, is a name
                // that CollectItemNames can still add through Session.BH, and 8300 is the name of
                // the BasicDownloadGroup row.
                if (AppState.QK)
                {
                    skipItemsFromFileNames.Add(StringLookup.ReadString(8273));
                    skipItemsFromFileNames.Add(StringLookup.ReadString(8282));
                    skipItemsFromFileNames.Add(StringLookup.ReadString(8291));
                    skipItemsFromFileNames.Add(StringLookup.ReadString(8300));
                    // With QK on, these five names are added on top of those from the nationality
                    // tests, so the skip list can hold up to nine names.
                    skipItemsFromFileNames.Add(StringLookup.ReadString(8311));
                }

                // The array is sized as allItems minus one slot per name in the skip list, which
                // presumes that each skipped name matches exactly one entry of allItems. With the
                // 136 entries of allItems and six skipped names, for example, the result holds 136
                // − 6 = 130 slots. A skipped name that matches no entry leaves the same number of
                // null slots at the end of the result.
                cachedItems = new FileEntry[allItems.GetLength(0) - skipItemsFromFileNames.Count];

                // outputIndex counts the slots written and moves independently of i, because a
                // skipped row advances i but not outputIndex.
                int outputIndex = 0;

                // hideProForma is the inverse of the QK flag used for the skip list. The QK
                // removals and the 8322 swap therefore never both happen in one build.
                bool hideProForma = !AppState.QK;

                // allItems is one-dimensional, so GetLength(0) is simply its length.
                for (int i = 0; i < allItems.GetLength(0); ++i)
                {
                    // Every entry whose name is in the skip list is left out. This test runs
                    // before any replacement below, so a skipped name is never replaced.
                    if (allItems[i] != null && skipItemsFromFileNames.Contains(allItems[i].Name))
                    {
                        // A skipped row leaves no gap: the rows after it move up one slot in
                        // cachedItems and keep their Index values. A row's position therefore need
                        // not match its position in allItems.
                        continue;
                    }

                    if (hideProForma)
                    {
                        // The match is exact and finds the final allItems row, the one built with
                        // the fixed Index 300.
                        if (allItems[i].Name.Equals(StringLookup.ReadString(8322)))
                        {
                            // When QK is off, the 8322 entry is replaced by one with other paths.
                            // It keeps the Index from allItems, which is 300 for the last row, so
                            // its number does not change. When QK is on, the 8322 entry is copied
                            // as listed.
                            cachedItems[outputIndex++] = new FileEntry(allItems[i].Index, StringLookup.ReadString(8322), InstallDirectory + StringLookup.ReadString(8337), StringLookup.ReadString(8356), StringLookup.ReadString(8415), false);

                            // continue stops this row from also being copied by the general branch
                            // below, so 8322 appears only once in the result.
                            continue;
                        }
                    }

                    if (allItems[i] != null)
                    {
                        // For six nationalities, the 8237 entry gets a region-specific source
                        // path. Each replacement keeps the original Index and the same 8528 and
                        // 8605 strings, and differs only in its path. Any other nationality keeps
                        // the entry from allItems.
                        if (allItems[i].Name.Equals(StringLookup.ReadString(8237)))
                        {
                            // The six nationalities are tested in turn, and the first equal one
                            // picks the root. Each root is joined to its file text with
                            // Path.DirectorySeparatorChar, as the allItems 8237 row does with its
                            // 20910 root.
                            if (nationality.Equals(StringLookup.ReadString(8254)))
                            {
                                cachedItems[outputIndex++] = new FileEntry(allItems[i].Index, StringLookup.ReadString(8237), StringLookup.ReadString(8480) + Path.DirectorySeparatorChar + StringLookup.ReadString(8505), StringLookup.ReadString(8528), StringLookup.ReadString(8605), true);
                            }
                            else if (nationality.Equals(StringLookup.ReadString(8710)))
                            {
                                cachedItems[outputIndex++] = new FileEntry(allItems[i].Index, StringLookup.ReadString(8237), StringLookup.ReadString(8715) + Path.DirectorySeparatorChar + StringLookup.ReadString(8732), StringLookup.ReadString(8528), StringLookup.ReadString(8605), true);
                            }
                            else if (nationality.Equals(StringLookup.ReadString(8249)))
                            {
                                cachedItems[outputIndex++] = new FileEntry(allItems[i].Index, StringLookup.ReadString(8237), StringLookup.ReadString(5332) + Path.DirectorySeparatorChar + StringLookup.ReadString(8755), StringLookup.ReadString(8528), StringLookup.ReadString(8605), true);
                            }
                            else if (nationality.Equals(StringLookup.ReadString(8778)))
                            {
                                cachedItems[outputIndex++] = new FileEntry(allItems[i].Index, StringLookup.ReadString(8237), StringLookup.ReadString(8783) + Path.DirectorySeparatorChar + StringLookup.ReadString(8824), StringLookup.ReadString(8528), StringLookup.ReadString(8605), true);
                            }
                            else if (nationality.Equals(StringLookup.ReadString(8847)))
                            {
                                cachedItems[outputIndex++] = new FileEntry(allItems[i].Index, StringLookup.ReadString(8237), StringLookup.ReadString(8852) + Path.DirectorySeparatorChar + StringLookup.ReadString(8873), StringLookup.ReadString(8528), StringLookup.ReadString(8605), true);
                            }
                            else if (nationality.Equals(StringLookup.ReadString(8232)))
                            {
                                // 8232 is the one nationality that keeps 8237 even when the 8188
                                // text does not contain it, and this branch gives it the 8896
                                // root.
                                cachedItems[outputIndex++] = new FileEntry(allItems[i].Index, StringLookup.ReadString(8237), StringLookup.ReadString(8896) + Path.DirectorySeparatorChar + StringLookup.ReadString(8903), StringLookup.ReadString(8528), StringLookup.ReadString(8605), true);
                            }
                            else
                            {
                                // A nationality that passed the skip test but matches none of the
                                // six keeps the allItems row, with its 20910 root.
                                cachedItems[outputIndex++] = allItems[i];
                            }
                        }
                        else
                        {
                            // Rows copied here are the same FileEntry objects as in allItems.
                            // FileEntry has subclasses, so it is a reference type, and a change to
                            // one of these objects shows in both arrays.
                            cachedItems[outputIndex++] = allItems[i];
                        }
                    }
                    else
                    {
                        // Null slots keep their position in the output.
                        cachedItems[outputIndex++] = allItems[i];
                    }
                }

                // For the 8259 region, four entries are swapped for their regionalOverrides
                // versions once filtering is done. The scan starts at position 0, so every slot of
                // the filtered list is checked against the four names.
                if (nationality.Equals(StringLookup.ReadString(8259)))
                {
                    int filesDirectoryIndex = 0;

                    while (filesDirectoryIndex < cachedItems.GetLength(0))
                    {
                        string targetFileName = cachedItems[filesDirectoryIndex].Name;

                        // The four names are compared with ==, which is exact string equality.
                        // Only the first matching branch runs for a given slot.
                        if (targetFileName == StringLookup.ReadString(8928))
                        {
                            // The override takes the Index of the entry it replaces, so the
                            // numbering of the list stays as it was built. regionalOverrides is
                            // static, so this writes into the shared object. Each rebuild after
                            // ResetCache assigns the Index again from the entry found at that
                            // moment.
                            regionalOverrides[0].Index = cachedItems[filesDirectoryIndex].Index;
                            // After this the slot holds the shared override object. A later 8259
                            // build after ResetCache places the same instance again and rewrites
                            // its Index.
                            cachedItems[filesDirectoryIndex] = regionalOverrides[0];
                        }
                        else if (targetFileName == StringLookup.ReadString(8935))
                        {
                            // regionalOverrides[1] keeps the 17400 and 17556 strings of the 8935
                            // row but roots its path at the 2947 text instead of InstallDirectory.
                            regionalOverrides[1].Index = cachedItems[filesDirectoryIndex].Index;
                            cachedItems[filesDirectoryIndex] = regionalOverrides[1];
                        }
                        else if (targetFileName == StringLookup.ReadString(8942))
                        {
                            // regionalOverrides[2] keeps the 17764 and 17863 strings of the 8942
                            // row but swaps both of its InstallDirectory paths for paths rooted at
                            // 2947.
                            regionalOverrides[2].Index = cachedItems[filesDirectoryIndex].Index;
                            cachedItems[filesDirectoryIndex] = regionalOverrides[2];
                        }
                        else if (targetFileName == StringLookup.ReadString(8951))
                        {
                            // regionalOverrides[3] keeps the -1 argument and the 17999 and 18133
                            // strings of the 8951 row. It differs only in taking pathSet28.
                            regionalOverrides[3].Index = cachedItems[filesDirectoryIndex].Index;
                            cachedItems[filesDirectoryIndex] = regionalOverrides[3];
                        }

                        // The index also advances after a swap, so a replaced slot is not tested
                        // again against the four names.
                        ++filesDirectoryIndex;
                    }
                }

                // The 8259 swaps write into the array already stored in cachedItems, so even the
                // first reader receives the swapped list.
                return cachedItems;
            }
        }

        /// <summary>
        /// Returns a new empty collection on each call. Callers can add to it without affecting one
        /// another, and no file is ever required.
        /// </summary>
        public override StringCollection RequiredFiles
        {
            get { return new StringCollection(); }
        }

        /// <summary>
        /// Recomputed from InstallDirectory on every call, unlike the paths fixed in the static
        /// constructor.
        /// </summary>
        public static String BaseDirectory
        {
            get
            {
                // The same plain concatenation as the path sets, with no separator added between
                // InstallDirectory and the 8958 text.
                return InstallDirectory + StringLookup.ReadString(8958);
            }
        }

        /// <summary>
        /// Decides whether the primary section is in use: first from an entered count, then from
        /// amounts when no count is given.
        /// </summary>
        private bool IsPrimarySectionUsed
        {
            get
            {
                // Starting at 0 means an empty count text skips parsing and goes straight to the
                // amount tests.
                int entryCount = 0;
                // The count is read as text from section 791, field 8975, so that an empty value
                // can be told apart from one that was entered.
                string countText = GetStringValue(StringLookup.ReadString(791), StringLookup.ReadString(8975));

                // int.TryParse uses the default integer style here, which allows spaces around the
                // digits, so " 3 " reads as 3. A value too large for int, such as 99999999999,
                // fails to parse and counts as zero.
                if (countText.Length != 0)
                {
                    // TryParse leaves entryCount at 0 when the text is not a whole number. Text
                    // such as "abc" is then treated like a missing count and falls through to the
                    // amount checks.
                    int.TryParse(countText, out entryCount);
                }

                // A count of 1 or more answers true without looking at any amount. A count of zero
                // or less falls back to the fields, and two of those fields come from section 9065
                // rather than 791. For example, "3" gives true at once, while "0" gives true only
                // if one of the amounts is significant.
                if (entryCount < 1)
                {
                    // The fields are tested in order, and || stops at the first significant one.
                    // Once one matches, the GetNumericValue calls after it are not made.
                    return IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(8990)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(9005)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(9020)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(9035)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(9050)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(818)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(833)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(848)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(863)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(878)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(893)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(9065), StringLookup.ReadString(908)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(9065), StringLookup.ReadString(923)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(938)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(953)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(968)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(983)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(998)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(1013)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(9096)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(791), StringLookup.ReadString(9111)));
                }

                return true;
            }
        }

        /// <summary>
        /// Builds the names a return needs from its entered values. isLeftSideStacking is false for
        /// GetItemFiles and true for GetUpdateFiles, and most checks run only when it is true. With
        /// false, only the ungated checks run, so for the same data its names are a subset of what
        /// the true call returns. Names are appended in check order, and StringCollection keeps any
        /// repeats.
        /// </summary>
        private StringCollection CollectItemNames(InstallOptions setup, bool isLeftSideStacking)
        {
            // Names are only ever appended, in the order of the checks below; nothing here removes
            // a name once it has been added.
            var stackerHeaders = new StringCollection();

            if (isLeftSideStacking)
            {
                // Added with no value test whenever the update list is built, so 4928 is the first
                // name in that list.
                stackerHeaders.Add(StringLookup.ReadString(4928));
            }

            // The same 9126/5006 value decides the 677 row in ApplyFiles, so the two methods agree
            // on this test.
            if (isLeftSideStacking && IsSignificant(GetNumericValue(StringLookup.ReadString(9126), StringLookup.ReadString(5006))))
            {
                stackerHeaders.Add(StringLookup.ReadString(8935));
            }

            // Because of &&, IsPrimarySectionUsed and its many field reads run only when the flag
            // is true.
            if (isLeftSideStacking && IsPrimarySectionUsed)
            {
                stackerHeaders.Add(StringLookup.ReadString(9153));

                // 9198 is added only when the primary section itself is in use. The two 9065
                // values alone never add it.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(9065), StringLookup.ReadString(9160)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9065), StringLookup.ReadString(9179))))
                {
                    // When it is added, 9198 comes right after 9153 in the list.
                    stackerHeaders.Add(StringLookup.ReadString(9198));
                }
            }

            // The same two 4805 fields decide the 12326 row in ApplyFiles.
            if (isLeftSideStacking && (IsSignificant(GetNumericValue(StringLookup.ReadString(4805), StringLookup.ReadString(9217)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(4805), StringLookup.ReadString(9224)))))
            {
                stackerHeaders.Add(StringLookup.ReadString(4805));
            }

            // This check is not gated, so 9275 can appear in the item list as well as the update
            // list.
            if (IsSignificant(GetNumericValue(StringLookup.ReadString(9231), StringLookup.ReadString(9260)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9275), StringLookup.ReadString(9282)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9275), StringLookup.ReadString(9295)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9275), StringLookup.ReadString(9308))))
            {
                // The 9231/9260 field belongs to a different section from the three 9275 fields,
                // so a significant 9231 value on its own is enough to add 9275.
                stackerHeaders.Add(StringLookup.ReadString(9275));
            }

            if (isLeftSideStacking)
            {
                // This test reads 5556, 9346, 5006, 9357, 9370 and 9383 of section 9319. The 12348
                // row in ApplyFiles reads 5052, 9346, 10207, 9370 and 9383, so for the same data
                // one can match while the other does not.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(9319), StringLookup.ReadString(5556)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9319), StringLookup.ReadString(9346)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9319), StringLookup.ReadString(5006)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9319), StringLookup.ReadString(9357)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9319), StringLookup.ReadString(9370)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9319), StringLookup.ReadString(9383))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(9396));
                }
            }

            // 8951 is tested only when setup.AIK is off. The AIK-on case goes through the 11117
            // block further down, which uses other fields.
            if (isLeftSideStacking && !setup.AIK)
            {
                // In the 8259 region the decision reads section 9403, and elsewhere it reads
                // section 8951 itself. Either way, 8951 is added at most once.
                if (Session.Engine.ProvSymbol.Equals(StringLookup.ReadString(8259)))
                {
                    // Session.LU is compared with zero directly, not passed through IsSignificant.
                    if (IsSignificant(GetNumericValue(StringLookup.ReadString(9403), StringLookup.ReadString(9412)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(9403), StringLookup.ReadString(9421)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(9403), StringLookup.ReadString(9436)))
                        || Session.GetValue(StringLookup.ReadString(9403), StringLookup.ReadString(9451)) != 0
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(9403), StringLookup.ReadString(9460))))
                    {
                        // The 8259 branch of ApplyFiles reads 9412, 9451, 12370, 9477 and 9460 of
                        // section 9403 for its 12385 row, a different set from this one.
                        // ProvSymbol is read live here, so this choice follows the current region
                        // even when Items still holds a list built earlier.
                        stackerHeaders.Add(StringLookup.ReadString(8951));
                    }
                }
                else if (IsSignificant(GetNumericValue(StringLookup.ReadString(8951), StringLookup.ReadString(9477)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(8951), StringLookup.ReadString(9492)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(8951), StringLookup.ReadString(9412)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(8951), StringLookup.ReadString(9509)))
                    || Session.GetValue(StringLookup.ReadString(8951), StringLookup.ReadString(9518)) != 0
                    || Session.GetValue(StringLookup.ReadString(8951), StringLookup.ReadString(9527)) != 0)
                {
                    // ApplyFiles' non-8259 branch reads 12407 and 12422 where this one reads 9477
                    // and 9492. It also adds a 12437 test, which counts only when the 1092/11011
                    // value is non-zero.
                    stackerHeaders.Add(StringLookup.ReadString(8951));
                }
            }

            if (isLeftSideStacking)
            {
                // These are the same six 9536 fields that decide the 12452 row in ApplyFiles.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(9536), StringLookup.ReadString(5611)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9536), StringLookup.ReadString(9563)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9536), StringLookup.ReadString(9578)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9536), StringLookup.ReadString(5030)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9536), StringLookup.ReadString(5019)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9536), StringLookup.ReadString(9593))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(9608));
                }
            }

            // The region is read live here, whereas Items keeps the region of its first build. If
            // the region changes to 8259 without ResetCache, this method can add 8264 while the
            // cached list still has no 8264 row.
            if (Session.Engine.ProvSymbol.Equals(StringLookup.ReadString(8259)))
            {
                if (isLeftSideStacking)
                {
                    // The first field comes from section 9615 and the rest from 8264. ApplyFiles'
                    // 12492 row reads only 9644, 12474 and 12483 of 8264, so the two can decide
                    // differently.
                    if (IsSignificant(GetNumericValue(StringLookup.ReadString(9615), StringLookup.ReadString(9383)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(8264), StringLookup.ReadString(9644)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(8264), StringLookup.ReadString(9649)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(8264), StringLookup.ReadString(9654)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(8264), StringLookup.ReadString(9659)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(8264), StringLookup.ReadString(9666)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(8264), StringLookup.ReadString(9673)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(8264), StringLookup.ReadString(9680)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(8264), StringLookup.ReadString(9687))))
                    {
                        stackerHeaders.Add(StringLookup.ReadString(8264));
                    }
                }
            }

            if (isLeftSideStacking)
            {
                // Of these seven 9615 fields, ApplyFiles' 12518 row reads only 5030, 9694 and
                // 9709.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(9615), StringLookup.ReadString(5019)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9615), StringLookup.ReadString(5030)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9615), StringLookup.ReadString(9383)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9615), StringLookup.ReadString(9694)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9615), StringLookup.ReadString(9709)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9615), StringLookup.ReadString(9724)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9615), StringLookup.ReadString(9737))))
                {
                    // 8942 names the allItems row with the 20179 path. In the 8259 region, Items
                    // puts regionalOverrides[2] into that slot.
                    stackerHeaders.Add(StringLookup.ReadString(8942));
                }
            }

            // This check is not gated by isLeftSideStacking. 9759 can be added only after 9750
            // itself has been added.
            if (IsSignificant(GetNumericValue(StringLookup.ReadString(9750), StringLookup.ReadString(5052))))
            {
                stackerHeaders.Add(StringLookup.ReadString(9750));
                // Here Session.GetValue is passed to IsSignificant, whereas the outer test reads
                // its field through GetNumericValue.
                if (IsSignificant(Session.GetValue(StringLookup.ReadString(9750), StringLookup.ReadString(5574))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(9759));
                }
            }

            if (isLeftSideStacking)
            {
                // 9789 is added from the 9231/9774 field, a different section from the three 9789
                // fields that decide 10561 further down.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(9231), StringLookup.ReadString(9774))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(9789));
                }
            }

            // Seven 9798 fields, none gated by the flag, so 9850 can appear in the item list as
            // well.
            if (IsSignificant(GetNumericValue(StringLookup.ReadString(9798), StringLookup.ReadString(9805)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9798), StringLookup.ReadString(9810)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9798), StringLookup.ReadString(9815)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9798), StringLookup.ReadString(9820)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9798), StringLookup.ReadString(9825)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9798), StringLookup.ReadString(9834)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9798), StringLookup.ReadString(9843))))
            {
                stackerHeaders.Add(StringLookup.ReadString(9850));
            }

            // Not gated by the flag; either 9859 field alone adds 9892.
            if (IsSignificant(GetNumericValue(StringLookup.ReadString(9859), StringLookup.ReadString(9866)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9859), StringLookup.ReadString(9879))))
            {
                stackerHeaders.Add(StringLookup.ReadString(9892));
            }

            // Not gated by the flag; the section read and the name added are both 9901.
            if (IsSignificant(GetNumericValue(StringLookup.ReadString(9901), StringLookup.ReadString(4984))))
            {
                stackerHeaders.Add(StringLookup.ReadString(9901));
            }

            if (isLeftSideStacking)
            {
                // Occurrences 0, 1 and 2 decide 9932, 9947 and 9962 in turn. These are the three
                // pathSet15 rows numbered 0 to 2 in allItems.
                if (IsSignificant(Session.GetValue(StringLookup.ReadString(9912), StringLookup.ReadString(9919), 0)))
                {
                    stackerHeaders.Add(StringLookup.ReadString(9932));
                }
            }

            if (isLeftSideStacking)
            {
                if (IsSignificant(Session.GetValue(StringLookup.ReadString(9912), StringLookup.ReadString(9919), 1)))
                {
                    // Occurrence 1 is tested even when occurrence 0 was not significant, so the
                    // three names do not depend on one another.
                    stackerHeaders.Add(StringLookup.ReadString(9947));
                }
            }

            if (isLeftSideStacking)
            {
                if (IsSignificant(Session.GetValue(StringLookup.ReadString(9912), StringLookup.ReadString(9919), 2)))
                {
                    stackerHeaders.Add(StringLookup.ReadString(9962));
                }
            }

            if (isLeftSideStacking)
            {
                // These are the same twelve 9977 fields that decide the 9977 row in ApplyFiles.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(9986)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(9993)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(9998)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(9659)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(10003)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(10010)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(9687)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(10017)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(10024)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(10031)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(10038)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(10045))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(10054));
                }
            }

            if (isLeftSideStacking)
            {
                // ApplyFiles' 12610 row reads 12593 where this test reads 10125; the other six
                // fields are the same.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10065), StringLookup.ReadString(10082)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10065), StringLookup.ReadString(10095)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10065), StringLookup.ReadString(10110)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10065), StringLookup.ReadString(10125)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10065), StringLookup.ReadString(10136)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10065), StringLookup.ReadString(10153)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10065), StringLookup.ReadString(10170))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(10187));
                }
            }

            if (isLeftSideStacking)
            {
                // These are the same five 10198 fields that decide the 10198 row in ApplyFiles.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10198), StringLookup.ReadString(5682)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10198), StringLookup.ReadString(10207)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10198), StringLookup.ReadString(4984)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10198), StringLookup.ReadString(10220)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10198), StringLookup.ReadString(10229))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(10238));
                }
            }

            // This is an exact string match against 10273, not a numeric test.
            if (GetStringValue(StringLookup.ReadString(10249), StringLookup.ReadString(10260)).Equals(StringLookup.ReadString(10273)))
            {
                // Not gated by the flag, so 10276 can appear in both lists. Equals is called on
                // the text GetStringValue returns, so that call must yield a string for this test
                // to run.
                stackerHeaders.Add(StringLookup.ReadString(10276));
            }

            if (isLeftSideStacking)
            {
                // These are the same six 10289 fields that decide the 10289 row in ApplyFiles.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10289), StringLookup.ReadString(5019)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10289), StringLookup.ReadString(5030)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10289), StringLookup.ReadString(10300)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10289), StringLookup.ReadString(10311)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10289), StringLookup.ReadString(10322)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10289), StringLookup.ReadString(10333))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(10344));
                }
            }

            if (isLeftSideStacking)
            {
                // These are the same five fields that decide ApplyFiles' 10357 row, although the
                // name added here is 10412.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10357), StringLookup.ReadString(10368)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10357), StringLookup.ReadString(10379)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10357), StringLookup.ReadString(5019)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10357), StringLookup.ReadString(10390)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10357), StringLookup.ReadString(10401))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(10412));
                }
            }

            if (isLeftSideStacking)
            {
                // These are the same three 10425 fields that decide the 10425 row in ApplyFiles.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10425), StringLookup.ReadString(5556)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10425), StringLookup.ReadString(5030)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10425), StringLookup.ReadString(5052))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(10436));
                }
            }

            // A single-field test with no gate; 10449 is both the section read and the name added.
            if (IsSignificant(GetNumericValue(StringLookup.ReadString(10449), StringLookup.ReadString(10207))))
            {
                stackerHeaders.Add(StringLookup.ReadString(10449));
            }

            // The update list only. ApplyFiles uses the same property without a gate.
            if (isLeftSideStacking && IsIndicatorSectionUsed)
            {
                stackerHeaders.Add(StringLookup.ReadString(10460));
            }

            // The 9789 fields decide 10561 in both calls, even though the 9789 name itself is
            // added at 916 only for the update list.
            bool hasSubstituteSection = IsSignificant(GetNumericValue(StringLookup.ReadString(9789), StringLookup.ReadString(10473)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9789), StringLookup.ReadString(10484)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9789), StringLookup.ReadString(10495)));

            // When any of the three 9789 fields is significant, the 10506 fields are not read at
            // all and 10561 is left out.
            if (!hasSubstituteSection)
            {
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10506), StringLookup.ReadString(10525)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10506), StringLookup.ReadString(10534)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10506), StringLookup.ReadString(10545)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10506), StringLookup.ReadString(10554))))
                {
                    // 10561 has no flag gate, so the item list can carry it.
                    stackerHeaders.Add(StringLookup.ReadString(10561));
                }
            }

            if (isLeftSideStacking)
            {
                // The 10605, 10638 and 10675 tests each read two 10574 fields. ApplyFiles' 10574
                // row reads 5041 and 12630 instead, neither of which is among these six.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10574), StringLookup.ReadString(10585)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10574), StringLookup.ReadString(10594))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(10605));
                }
            }

            if (isLeftSideStacking)
            {
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10574), StringLookup.ReadString(10618)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10574), StringLookup.ReadString(10627))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(10638));
                }
            }

            if (isLeftSideStacking)
            {
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10574), StringLookup.ReadString(10655)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10574), StringLookup.ReadString(10664))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(10675));
                }
            }

            if (isLeftSideStacking)
            {
                // These are the same seven 10692 fields that decide ApplyFiles' 10692 row,
                // although the name added here is 10740.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10692), StringLookup.ReadString(5063)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10692), StringLookup.ReadString(10703)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10692), StringLookup.ReadString(9346)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10692), StringLookup.ReadString(4984)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10692), StringLookup.ReadString(5006)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10692), StringLookup.ReadString(10714)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10692), StringLookup.ReadString(10727))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(10740));
                }
            }

            if (isLeftSideStacking)
            {
                // ApplyFiles reads no 10753 field, so 10786 has no matching row there.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10753), StringLookup.ReadString(10764)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10753), StringLookup.ReadString(10775))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(10786));
                }
            }

            if (isLeftSideStacking)
            {
                // This is the same single field that decides ApplyFiles' 10799 row; the name added
                // here is 10821.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10799), StringLookup.ReadString(10810))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(10821));
                }
            }

            if (isLeftSideStacking)
            {
                // These are the same three fields that decide the 10834 row in ApplyFiles.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10834), StringLookup.ReadString(10845)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10834), StringLookup.ReadString(10860)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10834), StringLookup.ReadString(10875))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(10834));
                }
            }

            if (isLeftSideStacking)
            {
                // These are the same two fields that decide the 10886 row in ApplyFiles.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10886), StringLookup.ReadString(10897)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10886), StringLookup.ReadString(10908))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(10886));
                }
            }

            if (isLeftSideStacking)
            {
                // These are the same six fields that decide the 10923 row in ApplyFiles.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10923), StringLookup.ReadString(10934)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10923), StringLookup.ReadString(10945)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10923), StringLookup.ReadString(10956)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10923), StringLookup.ReadString(10967)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10923), StringLookup.ReadString(10875)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(10923), StringLookup.ReadString(10978))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(10923));
                }
            }

            if (isLeftSideStacking)
            {
                // This is a raw non-zero test. ApplyFiles tests the same 10989/11000 field through
                // IsSignificant, so the two can decide differently for the same value.
                if (GetNumericValue(StringLookup.ReadString(10989), StringLookup.ReadString(11000)) != 0d)
                {
                    stackerHeaders.Add(StringLookup.ReadString(10989));
                }
            }

            if (isLeftSideStacking)
            {
                // This is the only place 11117 is added, and it sits inside the flag gate, so the
                // item list never holds 11117.
                if (setup.AIK)
                {
                    if (IsSignificant(GetNumericValue(StringLookup.ReadString(1092), StringLookup.ReadString(11011)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(1092), StringLookup.ReadString(11022)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(11033), StringLookup.ReadString(11060)))
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(11075), StringLookup.ReadString(11102))))
                    {
                        stackerHeaders.Add(StringLookup.ReadString(11117));
                    }
                }
            }

            // Not gated by the flag, and it reads the same two fields as the last row that
            // ApplyFiles adds.
            if (IsSignificant(GetNumericValue(StringLookup.ReadString(11128), StringLookup.ReadString(11139)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(11128), StringLookup.ReadString(11150))))
            {
                stackerHeaders.Add(StringLookup.ReadString(11128));
            }

            // From here to the 11360 check, values are compared with zero directly rather than
            // through IsSignificant.
            if (GetNumericValue(StringLookup.ReadString(11161), StringLookup.ReadString(9370)) != 0d)
            {
                // Any value other than exactly 0d adds the name; no significance threshold is
                // applied here.
                stackerHeaders.Add(StringLookup.ReadString(11161));
            }

            // Three 11174 fields, any of them non-zero, add 11185, the allItems row with the 21987
            // path.
            if (GetNumericValue(StringLookup.ReadString(11174), StringLookup.ReadString(5019)) != 0d
                || GetNumericValue(StringLookup.ReadString(11174), StringLookup.ReadString(10207)) != 0d
                || GetNumericValue(StringLookup.ReadString(11174), StringLookup.ReadString(9919)) != 0d)
            {
                stackerHeaders.Add(StringLookup.ReadString(11185));
            }

            // Any of three non-zero 11198 fields adds 11230.
            if (GetNumericValue(StringLookup.ReadString(11198), StringLookup.ReadString(11209)) != 0d
                || GetNumericValue(StringLookup.ReadString(11198), StringLookup.ReadString(11216)) != 0d
                || GetNumericValue(StringLookup.ReadString(11198), StringLookup.ReadString(11223)) != 0d)
            {
                stackerHeaders.Add(StringLookup.ReadString(11230));
            }

            // Session.Engine.ProvSymbol is read once here, whereas the earlier checks call it again each time.
            bool isHomeRegion = Session.Engine.ProvSymbol.Equals(StringLookup.ReadString(8259));

            // Outside the 8259 region, these three names come from the same 10574 fields that add
            // 10605, 10638 and 10675 above. They have no isLeftSideStacking gate, so the item list
            // can hold them while the paired names are absent.
            if (!isHomeRegion)
            {
                // Example outside 8259: a significant 10574/10585 value in the update list adds
                // 10605 earlier and 11243 here, while in the item list only 11243 appears.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10574), StringLookup.ReadString(10585))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(11243));
                }
            }

            if (!isHomeRegion)
            {
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10574), StringLookup.ReadString(10618))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(11256));
                }
            }

            // In allItems, the 11243, 11256 and 11273 rows share the 26867 text as their second
            // path.
            if (!isHomeRegion)
            {
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(10574), StringLookup.ReadString(10655))))
                {
                    stackerHeaders.Add(StringLookup.ReadString(11273));
                }
            }

            // A single 11290/10207 field, compared with zero, adds 11299 in both lists.
            if (GetNumericValue(StringLookup.ReadString(11290), StringLookup.ReadString(10207)) != 0d)
            {
                stackerHeaders.Add(StringLookup.ReadString(11299));
            }

            // Any non-zero 11310 field adds 11360. The test is not gated by the flag, so the name
            // can appear in both lists.
            if (GetNumericValue(StringLookup.ReadString(11310), StringLookup.ReadString(11321)) != 0d
                || GetNumericValue(StringLookup.ReadString(11310), StringLookup.ReadString(11330)) != 0d
                || GetNumericValue(StringLookup.ReadString(11310), StringLookup.ReadString(11335)) != 0d
                || GetNumericValue(StringLookup.ReadString(11310), StringLookup.ReadString(11340)) != 0d
                || GetNumericValue(StringLookup.ReadString(11310), StringLookup.ReadString(11321)) != 0d
                || GetNumericValue(StringLookup.ReadString(11310), StringLookup.ReadString(11351)) != 0d)
            {
                stackerHeaders.Add(StringLookup.ReadString(11360));
            }

            // With Session.ML set, occurrences 0, 1 and 2 map to 11395, 11412 and 11429. Otherwise
            // they map to 11476 or 11459, then 11493, then 11510.
            if (Session.ML)
            {
                // The three occurrence tests are independent, so occurrence 2 can add 11429 even
                // when occurrences 0 and 1 are zero.
                if (GetNumericValue(StringLookup.ReadString(11373), StringLookup.ReadString(11384), 0) != 0d)
                {
                    stackerHeaders.Add(StringLookup.ReadString(11395));
                }
                if (GetNumericValue(StringLookup.ReadString(11373), StringLookup.ReadString(11384), 1) != 0d)
                {
                    stackerHeaders.Add(StringLookup.ReadString(11412));
                }
                if (GetNumericValue(StringLookup.ReadString(11373), StringLookup.ReadString(11384), 2) != 0d)
                {
                    stackerHeaders.Add(StringLookup.ReadString(11429));
                }
            }
            else
            {
                if (GetNumericValue(StringLookup.ReadString(11373), StringLookup.ReadString(11384), 0) != 0d)
                {
                    // The length of the 11446 text picks the row for occurrence 0. Four or more
                    // characters gives 11459, and three or fewer gives 11476. Occurrences 1 and 2
                    // are not affected by this test.
                    if (GetStringValue(StringLookup.ReadString(11373), StringLookup.ReadString(11446)).Length > 3)
                    {
                        stackerHeaders.Add(StringLookup.ReadString(11459));
                    }
                    else
                    {
                        stackerHeaders.Add(StringLookup.ReadString(11476));
                    }
                }
                if (GetNumericValue(StringLookup.ReadString(11373), StringLookup.ReadString(11384), 1) != 0d)
                {
                    stackerHeaders.Add(StringLookup.ReadString(11493));
                }
                if (GetNumericValue(StringLookup.ReadString(11373), StringLookup.ReadString(11384), 2) != 0d)
                {
                    stackerHeaders.Add(StringLookup.ReadString(11510));
                }
            }

            // 8282 is also one of the names Items drops when AppState.QK is set.
            if (Session.Engine.IsChecked(StringLookup.ReadString(8282), StringLookup.ReadString(11527)))
            {
                // IsChecked on 8282/11527 decides this name, unlike the value tests around it.
                // With QK on, Items has no 8282 row for the name to match.
                stackerHeaders.Add(StringLookup.ReadString(8282));
            }

            // Declared once and assigned again at the start of each lookup below, so no loop reads
            // a value left behind by an earlier one.
            TaxFormProcessor entryInfo;

            // The numbered names are 1-based: group 0 yields the 11577 prefix, then 1, then the
            // 1218 suffix. Groups 1 and 2 give 2 and 3.
            for (int groupIndex = 0; groupIndex < 3; ++groupIndex)
            {
                // groupIndex is passed as the occurrence number, and either field being non-zero
                // for that group adds its name.
                if (GetNumericValue(StringLookup.ReadString(11548), StringLookup.ReadString(11555), groupIndex) != 0d ||
                    GetNumericValue(StringLookup.ReadString(11548), StringLookup.ReadString(11566), groupIndex) != 0d)
                {
                    stackerHeaders.Add(StringLookup.ReadString(11577) + Convert.ToString(groupIndex + 1) + StringLookup.ReadString(1218));
                }
            }

            // Not gated by the flag; adds the name of the pathSet1 row.
            if (GetNumericValue(StringLookup.ReadString(11588), StringLookup.ReadString(11601)) != 0d)
            {
                stackerHeaders.Add(StringLookup.ReadString(11616));
            }

            // Three occurrences of 11627, which the names number 1 to 3.
            for (int formIndex = 0; formIndex < 3; ++formIndex)
            {
                // FT may return null. A null occurrence is skipped just like one whose FDK is
                // false.
                entryInfo = Session.Engine.GetProcessor(StringLookup.ReadString(11627), formIndex);

                // The null test comes first in &&, so ShouldPrint is read only on a processor that
                // was found.
                if (entryInfo != null && entryInfo.ShouldPrint)
                {
                    stackerHeaders.Add(StringLookup.ReadString(11636) + Convert.ToString(formIndex + 1) + StringLookup.ReadString(1218));
                }
            }

            // 3679 requires that occurrence 0 of 11649 exists and has FDK set. 11700 is checked
            // only inside that case. Items drops 3679 for most nationalities.
            entryInfo = Session.Engine.GetProcessor(StringLookup.ReadString(11649), 0);

            if (entryInfo != null)
            {
                if (entryInfo.ShouldPrint)
                {
                    stackerHeaders.Add(StringLookup.ReadString(3679));

                    // These fields are read only after 3679 has been added; otherwise section
                    // 11664 is not read.
                    if (GetNumericValue(StringLookup.ReadString(11664), StringLookup.ReadString(11679)) != 0d
                     || GetNumericValue(StringLookup.ReadString(11664), StringLookup.ReadString(11686)) != 0d
                     || GetNumericValue(StringLookup.ReadString(11664), StringLookup.ReadString(11693)) != 0d)
                    {
                        stackerHeaders.Add(StringLookup.ReadString(11700));
                    }
                }
            }

            // Twelve occurrences, named 1 to 12. Null occurrences are skipped.
            for (int scheduleIndex = 0; scheduleIndex < 12; ++scheduleIndex)
            {
                // A null occurrence skips only itself, and the loop goes on to the next index.
                entryInfo = Session.Engine.GetProcessor(StringLookup.ReadString(11713), scheduleIndex);

                if (entryInfo == null)
                {
                    continue;
                }

                if (entryInfo.ShouldPrint)
                {
                    stackerHeaders.Add(StringLookup.ReadString(11726) + Convert.ToString(scheduleIndex + 1) + StringLookup.ReadString(1218));
                }
            }

            // Six occurrences, named 1 to 6.
            for (int partnerIndex = 0; partnerIndex < 6; ++partnerIndex)
            {
                entryInfo = Session.Engine.GetProcessor(StringLookup.ReadString(11739), partnerIndex);

                // partnerIndex 5 gives the number 6, the last name in this series.
                if (entryInfo != null && entryInfo.ShouldPrint)
                {
                    stackerHeaders.Add(StringLookup.ReadString(11754) + Convert.ToString(partnerIndex + 1) + StringLookup.ReadString(1218));
                }
            }

            // A single-field test with no gate; the section read and the name added are both
            // 11769.
            if (GetNumericValue(StringLookup.ReadString(11769), StringLookup.ReadString(11780)) != 0d)
            {
                stackerHeaders.Add(StringLookup.ReadString(11769));
            }

            // The five blocks below read occurrences 6–11, 12–17, 18–23, 0–5 and 24–29 of 11793,
            // in that order. Each block has its own prefix, and each numbers its names 1 to 6. For
            // example, lineIndex 2 in this block reads occurrence 8 and yields the 11808 prefix
            // with the number 3.
            for (int lineIndex = 0; lineIndex < 6; ++lineIndex)
            {
                entryInfo = Session.Engine.GetProcessor(StringLookup.ReadString(11793), 6 + lineIndex);

                if (entryInfo == null)
                {
                    continue;
                }

                if (entryInfo.ShouldPrint)
                {
                    stackerHeaders.Add(StringLookup.ReadString(11808) + Convert.ToString(lineIndex + 1) + StringLookup.ReadString(1218));
                }
            }

            for (int lineIndex = 0; lineIndex < 6; ++lineIndex)
            {
                // Reads occurrence 12 + lineIndex, so lineIndex 0 reads occurrence 12 and gives
                // the 11825 prefix with the number 1.
                entryInfo = Session.Engine.GetProcessor(StringLookup.ReadString(11793), 12 + lineIndex);

                if (entryInfo == null)
                {
                    continue;
                }

                if (entryInfo.ShouldPrint)
                {
                    stackerHeaders.Add(StringLookup.ReadString(11825) + Convert.ToString(lineIndex + 1) + StringLookup.ReadString(1218));
                }
            }

            for (int lineIndex = 0; lineIndex < 6; ++lineIndex)
            {
                // Reads occurrence 18 + lineIndex; lineIndex 5 reads occurrence 23 and gives the
                // 11840 prefix with the number 6.
                entryInfo = Session.Engine.GetProcessor(StringLookup.ReadString(11793), 18 + lineIndex);

                if (entryInfo == null)
                {
                    continue;
                }

                if (entryInfo.ShouldPrint)
                {
                    stackerHeaders.Add(StringLookup.ReadString(11840) + Convert.ToString(lineIndex + 1) + StringLookup.ReadString(1218));
                }
            }

            // Occurrences 0–5 are read in the fourth block, after 6–23. Their names therefore come
            // later in the list, even though their data comes first.
            for (int lineIndex = 0; lineIndex < 6; ++lineIndex)
            {
                entryInfo = Session.Engine.GetProcessor(StringLookup.ReadString(11793), lineIndex);

                if (entryInfo == null)
                {
                    continue;
                }

                if (entryInfo.ShouldPrint)
                {
                    stackerHeaders.Add(StringLookup.ReadString(11855) + Convert.ToString(lineIndex + 1) + StringLookup.ReadString(1218));
                }
            }

            for (int lineIndex = 0; lineIndex < 6; ++lineIndex)
            {
                // Reads occurrence 24 + lineIndex; lineIndex 5 reads occurrence 29, the last of
                // the 30 occurrences these five blocks cover.
                entryInfo = Session.Engine.GetProcessor(StringLookup.ReadString(11793), 24 + lineIndex);

                if (entryInfo == null)
                {
                    continue;
                }

                if (entryInfo.ShouldPrint)
                {
                    stackerHeaders.Add(StringLookup.ReadString(11870) + Convert.ToString(lineIndex + 1) + StringLookup.ReadString(1218));
                }
            }

            // These are the same three 11885 fields that decide the first sectionSource row in
            // ApplyFiles.
            if (IsSignificant(GetNumericValue(StringLookup.ReadString(11885), StringLookup.ReadString(11892)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(11885), StringLookup.ReadString(11905)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(11885), StringLookup.ReadString(11918))))
            {
                stackerHeaders.Add(StringLookup.ReadString(11931));
            }

            // The caller receives this collection itself. A new one is built on each call, so
            // separate calls never share a list.
            return stackerHeaders;
        }

        /// <summary>
        /// The item list, for which only the checks without the isLeftSideStacking gate run.
        /// </summary>
        public override StringCollection GetItemFiles(InstallOptions setup)
        {
            // Values are read at call time, and nothing is kept between calls, so a data change
            // shows up on the next call.
            return CollectItemNames(setup, false);
        }

        /// <summary>
        /// The update list, for which every check runs.
        /// </summary>
        public override StringCollection GetUpdateFiles(InstallOptions setup)
        {
            // setup is passed straight through; CollectItemNames reads nothing from it but the AIK
            // flag.
            return CollectItemNames(setup, true);
        }

        /// <summary>
        /// Registers layouts and named rows with the report builder. No isLeftSideStacking gate
        /// applies here. These conditions are separate copies of the tests in CollectItemNames, and
        /// some read different fields for the same section, so a change in one place does not carry
        /// over to the other.
        /// </summary>
        public override void ApplyFiles(InstallOptions setup, ReportBuilder controlFile)
        {
            // The path ends with a separator so that layout names can be appended to it directly.
            string eFilePlan1General = ZenleRex.TaxEngine2021.ApplicationStorage.InstallDir
                + StringLookup.ReadString(312) + Path.DirectorySeparatorChar
                + StringLookup.ReadString(327) + Path.DirectorySeparatorChar
                + StringLookup.ReadString(4790) + Path.DirectorySeparatorChar;

            // Read once; targetPrefix, firstSource and sectionSource below all follow this one
            // value.
            bool isUnlimitedLicensing = AppState.VK == InstallMode.Full;

            // The layout root comes from ApplicationStorage.InstallDir rather than the
            // InstallDirectory the path sets use, so the two roots need not match. These two
            // layouts are built first, before any value is read.
            controlFile.BuildLayout(eFilePlan1General + StringLookup.ReadString(11940));
            controlFile.BuildLayout(eFilePlan1General + StringLookup.ReadString(11959));

            // At most one extra layout is added. The loop stops at the first significant sheet, so
            // two significant sheets still add 12178 only once.
            foreach (string reportSheet in new string[] { StringLookup.ReadString(11978), StringLookup.ReadString(11993), StringLookup.ReadString(12008), StringLookup.ReadString(12023), StringLookup.ReadString(12038), StringLookup.ReadString(12053), StringLookup.ReadString(12068), StringLookup.ReadString(12083), StringLookup.ReadString(12098), StringLookup.ReadString(12113), StringLookup.ReadString(12128) })
            {
                // Section 12143 is read with each of the eleven sheet names in turn until one is
                // significant.
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(12143), reportSheet)))
                {
                    controlFile.BuildLayout(eFilePlan1General + StringLookup.ReadString(12178));

                    break;
                }
            }

            // In Full install mode, the other prefix and source strings are chosen for the rows
            // below.
            string targetPrefix = isUnlimitedLicensing ? StringLookup.ReadString(12216) : StringLookup.ReadString(12197);

            string firstSource = isUnlimitedLicensing ? StringLookup.ReadString(12266) : StringLookup.ReadString(12231);

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(9126), StringLookup.ReadString(5006))))
            {
                // Only the first row added in this chain receives firstSource, because each row
                // clears it once it has been added. For example, if only the 9126 value and the
                // primary section match, the 677 row gets firstSource and the 12304 row gets an
                // empty source. The order of these blocks therefore decides which row carries the
                // source.
                controlFile.AddNamedRow(StringLookup.ReadString(677), firstSource, targetPrefix + StringLookup.ReadString(12301));
                // Later rows receive the empty string as their source, not null.
                firstSource = "";
            }

            if (IsPrimarySectionUsed)
            {
                // This is the same property the 9153 check in CollectItemNames uses, here without
                // the flag gate.
                controlFile.AddNamedRow(StringLookup.ReadString(12304), firstSource, targetPrefix + StringLookup.ReadString(12323));
                firstSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(4805), StringLookup.ReadString(9217)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(4805), StringLookup.ReadString(9224))))
            {
                controlFile.AddNamedRow(StringLookup.ReadString(12326), firstSource, targetPrefix + StringLookup.ReadString(12345));
                firstSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(9319), StringLookup.ReadString(5052)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9319), StringLookup.ReadString(9346)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9319), StringLookup.ReadString(10207)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9319), StringLookup.ReadString(9370)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9319), StringLookup.ReadString(9383))))
            {
                controlFile.AddNamedRow(StringLookup.ReadString(12348), firstSource, targetPrefix + StringLookup.ReadString(12367));
                firstSource = "";
            }

            // Both branches add the same 12385 row, so it is added at most once. The region
            // decides which section's fields are read. In the non-8259 branch, the 12437 field
            // counts only together with a non-zero 1092/11011 value.
            if (!setup.AIK)
            {
                if (Session.Engine.ProvSymbol.Equals(StringLookup.ReadString(8259)))
                {
                    if (IsSignificant(GetNumericValue(StringLookup.ReadString(9403), StringLookup.ReadString(9412)))
                        || Session.GetValue(StringLookup.ReadString(9403), StringLookup.ReadString(9451)) != 0
                        || Session.GetValue(StringLookup.ReadString(9403), StringLookup.ReadString(12370)) != 0
                        || Session.GetValue(StringLookup.ReadString(9403), StringLookup.ReadString(9477)) != 0
                        || IsSignificant(GetNumericValue(StringLookup.ReadString(9403), StringLookup.ReadString(9460))))
                    {
                        controlFile.AddNamedRow(StringLookup.ReadString(12385), firstSource, targetPrefix + StringLookup.ReadString(12404));
                        firstSource = "";
                    }
                }
                else if (IsSignificant(GetNumericValue(StringLookup.ReadString(8951), StringLookup.ReadString(12407)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(8951), StringLookup.ReadString(12422)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(8951), StringLookup.ReadString(9412)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(8951), StringLookup.ReadString(9509)))
                    || (Session.GetValue(StringLookup.ReadString(1092), StringLookup.ReadString(11011)) != 0 && IsSignificant(GetNumericValue(StringLookup.ReadString(8951), StringLookup.ReadString(12437))))
                    || Session.GetValue(StringLookup.ReadString(8951), StringLookup.ReadString(9518)) != 0
                    || Session.GetValue(StringLookup.ReadString(8951), StringLookup.ReadString(9527)) != 0)
                {
                    controlFile.AddNamedRow(StringLookup.ReadString(12385), firstSource, targetPrefix + StringLookup.ReadString(12404));
                    firstSource = "";
                }
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(9536), StringLookup.ReadString(5611)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9536), StringLookup.ReadString(9563)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9536), StringLookup.ReadString(9578)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9536), StringLookup.ReadString(5030)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9536), StringLookup.ReadString(5019)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9536), StringLookup.ReadString(9593))))
            {
                // These are the same six 9536 fields as the 9608 check in CollectItemNames.
                controlFile.AddNamedRow(StringLookup.ReadString(12452), firstSource, targetPrefix + StringLookup.ReadString(12471));
                firstSource = "";
            }

            // Outside 8259 the 12492 row is not added, and firstSource passes unchanged to the
            // next row that matches.
            if (Session.Engine.ProvSymbol.Equals(StringLookup.ReadString(8259)))
            {
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(8264), StringLookup.ReadString(9644)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(8264), StringLookup.ReadString(12474)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(8264), StringLookup.ReadString(12483))))
                {
                    controlFile.AddNamedRow(StringLookup.ReadString(12492), firstSource, targetPrefix + StringLookup.ReadString(12513));
                    firstSource = "";
                }
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(9615), StringLookup.ReadString(5030)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9615), StringLookup.ReadString(9694)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9615), StringLookup.ReadString(9709))))
            {
                controlFile.AddNamedRow(StringLookup.ReadString(12518), firstSource, targetPrefix + StringLookup.ReadString(12539));
                firstSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(9789), StringLookup.ReadString(10473)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9789), StringLookup.ReadString(10484)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9789), StringLookup.ReadString(10495))))
            {
                // These three 9789 fields are the ones that set hasSubstituteSection in
                // CollectItemNames. There they block 10561; here they add the 12544 row.
                controlFile.AddNamedRow(StringLookup.ReadString(12544), firstSource, targetPrefix + StringLookup.ReadString(12565));
                firstSource = "";
            }

            // This second chain has its own source, separate from firstSource. Its first matching
            // row gets sectionSource even when rows above have already used firstSource. These
            // rows use their own section name as the target, without targetPrefix.
            string sectionSource = isUnlimitedLicensing ? StringLookup.ReadString(12570) : StringLookup.ReadString(327);

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(11885), StringLookup.ReadString(11892)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(11885), StringLookup.ReadString(11905)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(11885), StringLookup.ReadString(11918))))
            {
                controlFile.AddNamedRow(StringLookup.ReadString(11885), sectionSource, StringLookup.ReadString(11885));
                sectionSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(9986)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(9993)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(9998)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(9659)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(10003)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(10010)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(9687)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(10017)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(10024)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(10031)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(10038)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(9977), StringLookup.ReadString(10045))))
            {
                // Example: with 11885 not significant and both 9977 and 10198 significant, the
                // 9977 row gets sectionSource and the 10198 row gets an empty source.
                controlFile.AddNamedRow(StringLookup.ReadString(9977), sectionSource, StringLookup.ReadString(9977));
                sectionSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(10065), StringLookup.ReadString(10082)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10065), StringLookup.ReadString(10095)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10065), StringLookup.ReadString(10110)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10065), StringLookup.ReadString(12593)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10065), StringLookup.ReadString(10136)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10065), StringLookup.ReadString(10153)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10065), StringLookup.ReadString(10170))))
            {
                // Both the row and its target are 12610, not 10065. CollectItemNames adds 10187
                // for the same fields, with 10125 in place of 12593.
                controlFile.AddNamedRow(StringLookup.ReadString(12610), sectionSource, StringLookup.ReadString(12610));
                sectionSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(10198), StringLookup.ReadString(5682)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10198), StringLookup.ReadString(10207)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10198), StringLookup.ReadString(4984)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10198), StringLookup.ReadString(10220)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10198), StringLookup.ReadString(10229))))
            {
                controlFile.AddNamedRow(StringLookup.ReadString(10198), sectionSource, StringLookup.ReadString(10198));
                sectionSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(10289), StringLookup.ReadString(5019)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10289), StringLookup.ReadString(5030)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10289), StringLookup.ReadString(10300)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10289), StringLookup.ReadString(10311)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10289), StringLookup.ReadString(10322)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10289), StringLookup.ReadString(10333))))
            {
                controlFile.AddNamedRow(StringLookup.ReadString(10289), sectionSource, StringLookup.ReadString(10289));
                sectionSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(10357), StringLookup.ReadString(10368)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10357), StringLookup.ReadString(10379)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10357), StringLookup.ReadString(5019)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10357), StringLookup.ReadString(10390)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10357), StringLookup.ReadString(10401))))
            {
                // ApplyFiles adds the row 10357 here, while CollectItemNames adds the name 10412
                // from the same five fields.
                controlFile.AddNamedRow(StringLookup.ReadString(10357), sectionSource, StringLookup.ReadString(10357));
                sectionSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(10425), StringLookup.ReadString(5556)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10425), StringLookup.ReadString(5030)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10425), StringLookup.ReadString(5052))))
            {
                controlFile.AddNamedRow(StringLookup.ReadString(10425), sectionSource, StringLookup.ReadString(10425));
                sectionSource = "";
            }

            if (IsIndicatorSectionUsed)
            {
                // This is the same property as the 10460 check in CollectItemNames, which
                // additionally needs the update list.
                controlFile.AddNamedRow(StringLookup.ReadString(12619), sectionSource, StringLookup.ReadString(12619));
                sectionSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(10574), StringLookup.ReadString(5041)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10574), StringLookup.ReadString(12630))))
            {
                // Reads 5041 and 12630 of section 10574, none of the six 10574 fields that
                // CollectItemNames reads.
                controlFile.AddNamedRow(StringLookup.ReadString(10574), sectionSource, StringLookup.ReadString(10574));
                sectionSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(10692), StringLookup.ReadString(5063)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10692), StringLookup.ReadString(10703)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10692), StringLookup.ReadString(9346)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10692), StringLookup.ReadString(4984)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10692), StringLookup.ReadString(5006)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10692), StringLookup.ReadString(10714)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10692), StringLookup.ReadString(10727))))
            {
                controlFile.AddNamedRow(StringLookup.ReadString(10692), sectionSource, StringLookup.ReadString(10692));
                sectionSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(10799), StringLookup.ReadString(10810))))
            {
                // A single 10799/10810 field, the same one that decides the 10821 check in
                // CollectItemNames.
                controlFile.AddNamedRow(StringLookup.ReadString(10799), sectionSource, StringLookup.ReadString(10799));
                sectionSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(10834), StringLookup.ReadString(10845)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10834), StringLookup.ReadString(10860)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10834), StringLookup.ReadString(10875))))
            {
                controlFile.AddNamedRow(StringLookup.ReadString(10834), sectionSource, StringLookup.ReadString(10834));
                sectionSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(10886), StringLookup.ReadString(10897)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10886), StringLookup.ReadString(10908))))
            {
                controlFile.AddNamedRow(StringLookup.ReadString(10886), sectionSource, StringLookup.ReadString(10886));
                sectionSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(10923), StringLookup.ReadString(10934)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10923), StringLookup.ReadString(10945)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10923), StringLookup.ReadString(10956)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10923), StringLookup.ReadString(10967)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10923), StringLookup.ReadString(10875)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(10923), StringLookup.ReadString(10978))))
            {
                controlFile.AddNamedRow(StringLookup.ReadString(10923), sectionSource, StringLookup.ReadString(10923));
                sectionSource = "";
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(10989), StringLookup.ReadString(11000))))
            {
                controlFile.AddNamedRow(StringLookup.ReadString(10989), sectionSource, StringLookup.ReadString(10989));
                sectionSource = "";
            }

            // Runs only when setup.AIK is on, matching the 11117 check in CollectItemNames.
            if (setup.AIK)
            {
                if (IsSignificant(GetNumericValue(StringLookup.ReadString(1092), StringLookup.ReadString(11011)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(1092), StringLookup.ReadString(11022)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(11033), StringLookup.ReadString(11060)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(11075), StringLookup.ReadString(11102))))
                {
                    controlFile.AddNamedRow(StringLookup.ReadString(11117), sectionSource, StringLookup.ReadString(11117));
                    sectionSource = "";
                }
            }

            if (IsSignificant(GetNumericValue(StringLookup.ReadString(11128), StringLookup.ReadString(11139)))
                || IsSignificant(GetNumericValue(StringLookup.ReadString(11128), StringLookup.ReadString(11150))))
            {
                // This is the last row in the chain, so sectionSource is not cleared here.
                controlFile.AddNamedRow(StringLookup.ReadString(11128), sectionSource, StringLookup.ReadString(11128));
            }
        }

        /// <summary>
        /// True when any of fourteen 12619 fields is significant. Both CollectItemNames and
        /// ApplyFiles use it.
        /// </summary>
        private bool IsIndicatorSectionUsed
        {
            get
            {
                // Recomputed on every read and stops at the first significant field. Nothing is
                // kept between the reads in CollectItemNames and in ApplyFiles, so each does its
                // own field lookups.
                return IsSignificant(GetNumericValue(StringLookup.ReadString(12619), StringLookup.ReadString(12643)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(12619), StringLookup.ReadString(12654)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(12619), StringLookup.ReadString(12665)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(12619), StringLookup.ReadString(12676)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(12619), StringLookup.ReadString(12687)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(12619), StringLookup.ReadString(12698)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(12619), StringLookup.ReadString(12709)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(12619), StringLookup.ReadString(12720)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(12619), StringLookup.ReadString(12731)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(12619), StringLookup.ReadString(12742)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(12619), StringLookup.ReadString(12753)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(12619), StringLookup.ReadString(12764)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(12619), StringLookup.ReadString(12775)))
                    || IsSignificant(GetNumericValue(StringLookup.ReadString(12619), StringLookup.ReadString(12786)));
            }
        }
    }
}

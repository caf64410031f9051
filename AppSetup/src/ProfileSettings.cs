/*
 * Builds a catalogue of named file entries and picks from it, by name, the ones a given set of
 * settings calls for. The constructor creates every entry once into allItems, numbering them from
 * the static nextId counter and building most paths from the static formsFolder prefix and the
 * static path sets. Items returns the full catalogue or, in standard mode, a cached copy without
 * two named entries, and records a position in the static FilterIndex. GetItemFiles reads flags
 * from a SettingsSnapshot and checks tax engine processors to return wanted entry names. Along the
 * way it writes one engine value and calls Session.XB for each group left out. GetPendingFiles
 * adds names to that list based on numeric values, and ConfigureTemplates rewrites the paths of
 * two items held by a download manager.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using ZenleRex.TaxEngine2021;
using FeatureGate = ZenleRex.TaxEngine2021.TaxFormT776Processor;
using FeatureCheck = ZenleRex.TaxEngine2021.TaxFormT2124Processor;

namespace App.Setup
{
  /// <summary>
  /// Supplies the base export class with its own catalogue, name lists and template paths through
  /// overrides. Nearly every string, including entry names, paths and descriptions, comes from
  /// StringLookup.ReadString by numeric key. The names that GetItemFiles and GetPendingFiles return
  /// are the keys of entries built in the constructor.
  /// </summary>
  public class ProfileSettings : DocumentExportBase
  {
    /// <summary>
    /// Static, so one value is shared by every instance. -1 means no position has been found. Items
    /// sets it on every call: outside standard mode it is the index just after one named entry in
    /// allItems, and in standard mode it is an index into the filtered array.
    /// </summary>
    public static int FilterIndex = -1;

    /// <summary>
    /// Per-instance cache of the standard-mode list that Items builds. It is set to null whenever
    /// Items runs outside standard mode, so the next standard-mode call builds it again.
    /// </summary>
    private FileEntry[] standardItems;
    /// <summary>
    /// Folder prefix, ending in the platform's directory separator, put in front of every relative
    /// form path in this class. It must stay declared above the path sets: static initializers run
    /// in text order, and if it came later they would concatenate a null value and the paths would
    /// lose their folder.
    /// </summary>
    private static string formsFolder = StringLookup.ReadString(2947) + Path.DirectorySeparatorChar;
    /// <summary>
    /// Each path set is a fixed group of form paths under formsFolder, passed to the FileEntry
    /// constructor overload that takes an int and a string array. Several sets are handed to more
    /// than one entry, where the entries differ only in that int argument, such as 0 and 1 or 0 and
    /// 10.
    /// </summary>
    private static string[] pathSet1 = new string[]
    {
 formsFolder + StringLookup.ReadString(91739),
 formsFolder + StringLookup.ReadString(91764),
 formsFolder + StringLookup.ReadString(91789),
 formsFolder + StringLookup.ReadString(91814)
    };
    private static string[] pathSet2 = new string[]
    {
 formsFolder + StringLookup.ReadString(91839),
 formsFolder + StringLookup.ReadString(91864),
 formsFolder + StringLookup.ReadString(91889),
 formsFolder + StringLookup.ReadString(91914),
 formsFolder + StringLookup.ReadString(91939)
    };
    private static string[] pathSet3 = new string[]
    {
 formsFolder + StringLookup.ReadString(91964),
 formsFolder + StringLookup.ReadString(91991),
 formsFolder + StringLookup.ReadString(92018),
 formsFolder + StringLookup.ReadString(92045),
 formsFolder + StringLookup.ReadString(92072),
 formsFolder + StringLookup.ReadString(92099)
    };
    private static string[] pathSet4 = new string[]
    {
 formsFolder + StringLookup.ReadString(92126),
 formsFolder + StringLookup.ReadString(92151),
 formsFolder + StringLookup.ReadString(92176),
 formsFolder + StringLookup.ReadString(92201)
    };
    private static string[] pathSet5 = new string[]
    {
 formsFolder + StringLookup.ReadString(3405),
 formsFolder + StringLookup.ReadString(3430)
    };
    private static string[] pathSet6 = new string[]
    {
 formsFolder + StringLookup.ReadString(92226),
 formsFolder + StringLookup.ReadString(92251),
 formsFolder + StringLookup.ReadString(92276)
    };
    private static string[] pathSet7 = new string[]
    {
 formsFolder + StringLookup.ReadString(92301),
 formsFolder + StringLookup.ReadString(92326),
 formsFolder + StringLookup.ReadString(92351)
    };
    private static string[] pathSet8 = new string[]
    {
 formsFolder + StringLookup.ReadString(88197),
 formsFolder + StringLookup.ReadString(88424),
 formsFolder + StringLookup.ReadString(88651)
    };
    private static string[] pathSet9 = new string[]
    {
 formsFolder + StringLookup.ReadString(92376),
 formsFolder + StringLookup.ReadString(92403),
 formsFolder + StringLookup.ReadString(92430)
    };
    private static string[] pathSet10 = new string[]
    {
 formsFolder + StringLookup.ReadString(92457),
 formsFolder + StringLookup.ReadString(92480),
 formsFolder + StringLookup.ReadString(92503),
 formsFolder + StringLookup.ReadString(92526)
    };
    private static string[] pathSet11 = new string[]
    {
 formsFolder + StringLookup.ReadString(92549),
 formsFolder + StringLookup.ReadString(92580),
 formsFolder + StringLookup.ReadString(92611),
 formsFolder + StringLookup.ReadString(92642),
 formsFolder + StringLookup.ReadString(92673),
 formsFolder + StringLookup.ReadString(92704)
    };
    private static string[] pathSet12 = new string[]
    {
 formsFolder + StringLookup.ReadString(92735),
 formsFolder + StringLookup.ReadString(92760)
    };
    private static string[] pathSet13 = new string[]
    {
 formsFolder + StringLookup.ReadString(2960),
 formsFolder + StringLookup.ReadString(2983),
 formsFolder + StringLookup.ReadString(3006),
 formsFolder + StringLookup.ReadString(3029),
 formsFolder + StringLookup.ReadString(3052),
 formsFolder + StringLookup.ReadString(3075),
 formsFolder + StringLookup.ReadString(3098),
 formsFolder + StringLookup.ReadString(3125)
    };
    private static string[] pathSet14 = new string[]
    {
 formsFolder + StringLookup.ReadString(92785),
 formsFolder + StringLookup.ReadString(92810)
    };
    private static string[] pathSet15 = new string[]
    {
 formsFolder + StringLookup.ReadString(92835),
 formsFolder + StringLookup.ReadString(92858),
 formsFolder + StringLookup.ReadString(92881)
    };
    private static string[] pathSet16 = new string[]
    {
 formsFolder + StringLookup.ReadString(92904),
 formsFolder + StringLookup.ReadString(92933),
 formsFolder + StringLookup.ReadString(92962),
 formsFolder + StringLookup.ReadString(92991),
 formsFolder + StringLookup.ReadString(93020)
    };
    private static string[] pathSet17 = new string[]
    {
 formsFolder + StringLookup.ReadString(93049),
 formsFolder + StringLookup.ReadString(93084),
 formsFolder + StringLookup.ReadString(93119)
    };
    private static string[] pathSet18 = new string[]
    {
 formsFolder + StringLookup.ReadString(93154),
 formsFolder + StringLookup.ReadString(93181),
 formsFolder + StringLookup.ReadString(93208)
    };
    private static string[] pathSet19 = new string[]
    {
 formsFolder + StringLookup.ReadString(93235),
 formsFolder + StringLookup.ReadString(93264),
 formsFolder + StringLookup.ReadString(93293)
    };
    private static string[] pathSet20 = new string[]
    {
 formsFolder + StringLookup.ReadString(93322),
 formsFolder + StringLookup.ReadString(93361)
    };
    private static string[] pathSet21 = new string[]
    {
 formsFolder + StringLookup.ReadString(93400),
 formsFolder + StringLookup.ReadString(93423),
 formsFolder + StringLookup.ReadString(93446),
 formsFolder + StringLookup.ReadString(93469)
    };
    private static string[] pathSet22 = new string[]
    {
 formsFolder + StringLookup.ReadString(93492),
 formsFolder + StringLookup.ReadString(93517),
 formsFolder + StringLookup.ReadString(93542),
 formsFolder + StringLookup.ReadString(93567),
 formsFolder + StringLookup.ReadString(93592),
 formsFolder + StringLookup.ReadString(93617)
    };
    private static string[] pathSet23 = new string[]
    {
 formsFolder + StringLookup.ReadString(93642),
 formsFolder + StringLookup.ReadString(93675),
 formsFolder + StringLookup.ReadString(93708),
 formsFolder + StringLookup.ReadString(93741),
 formsFolder + StringLookup.ReadString(93774),
 formsFolder + StringLookup.ReadString(93807)
    };
    private static string[] pathSet24 = new string[]
    {
 formsFolder + StringLookup.ReadString(93840),
 formsFolder + StringLookup.ReadString(93881)
    };
    private static string[] pathSet25 = new string[]
    {
 formsFolder + StringLookup.ReadString(93922),
 formsFolder + StringLookup.ReadString(93955),
 formsFolder + StringLookup.ReadString(93988)
    };
    private static string[] pathSet26 = new string[]
    {
 formsFolder + StringLookup.ReadString(94021),
 formsFolder + StringLookup.ReadString(94062)
    };
    private static string[] pathSet27 = new string[]
    {
 formsFolder + StringLookup.ReadString(94103),
 formsFolder + StringLookup.ReadString(94136),
 formsFolder + StringLookup.ReadString(94169)
    };
    /// <summary>
    /// This single-path set is given to two entries further down, one built with the int argument 0
    /// and one with 10.
    /// </summary>
    private static string[] pathSet28 = new string[]
    {
 formsFolder + StringLookup.ReadString(94202)
    };

    private static string[] pathSet29 = new string[]
    {
 formsFolder + StringLookup.ReadString(3281),
 formsFolder + StringLookup.ReadString(3312),
 formsFolder + StringLookup.ReadString(3343),
 formsFolder + StringLookup.ReadString(3374)
    };

    /// <summary>
    /// Source of entry ids. It is static and never reset, so the first instance numbers its entries
    /// from 500 upward in array order, and any later instance carries on from wherever the previous
    /// one stopped.
    /// </summary>
    private static int nextId;

    /// <summary>
    /// The full catalogue in construction order. Items returns it directly outside standard mode
    /// and derives the standard list from it.
    /// </summary>
    private FileEntry[] allItems;

    /// <summary>
    /// Passes the context, container and both ints straight to the base constructor. It then builds
    /// the catalogue and sets the product strings.
    /// </summary>
    public  ProfileSettings(ComponentContext context, IItemContainer container, int first, int second) :
      base(context, container, first, second)
    {
      
      // Each nextId++ is evaluated in array-initializer order, so ids rise by one from the first
      // entry to the last. Plain FileEntry entries use one of three forms: an int with a path set,
      // two folder-relative paths, or a single path. Each of these forms then takes two
      // description strings and a bool. The specialised subclasses instead take a sequence number:
      // Secondary 0 to 11, Primary 0 to 17 and 24 to 29, Library 0 to 5, Resource 18 to 23. The
      // ReadString(62216) entry sits directly before the ReadString(62207) entry, and Items
      // depends on exactly one of each.
      FileEntry[] entries = new FileEntry[]
      {
 new FileEntry(nextId++, StringLookup.ReadString(62754), -1, pathSet1, StringLookup.ReadString(64011), StringLookup.ReadString(64066), false),
 new FileEntry(nextId++, StringLookup.ReadString(64127), formsFolder + StringLookup.ReadString(64138), formsFolder + StringLookup.ReadString(64167), StringLookup.ReadString(64196), StringLookup.ReadString(64243), false),
 new FileEntry(nextId++, StringLookup.ReadString(62763), formsFolder + StringLookup.ReadString(64292), formsFolder + StringLookup.ReadString(64317), StringLookup.ReadString(64342), StringLookup.ReadString(64512), true),
 new FileEntry(nextId++, StringLookup.ReadString(64688), formsFolder + StringLookup.ReadString(64699), formsFolder + StringLookup.ReadString(64732), StringLookup.ReadString(64765), StringLookup.ReadString(64846), true),
 new FileEntry(nextId++, StringLookup.ReadString(62820), formsFolder + StringLookup.ReadString(64923), formsFolder + StringLookup.ReadString(64948), StringLookup.ReadString(64973), StringLookup.ReadString(65036), true),
 new FileEntry(nextId++, StringLookup.ReadString(62834), formsFolder + StringLookup.ReadString(65095), formsFolder + StringLookup.ReadString(65120), StringLookup.ReadString(65145), StringLookup.ReadString(65238), true),
 new FileEntry(nextId++, StringLookup.ReadString(62884), formsFolder + StringLookup.ReadString(65347), formsFolder + StringLookup.ReadString(65374), StringLookup.ReadString(65401), StringLookup.ReadString(65468), true),
 new FileEntry(nextId++, StringLookup.ReadString(62900), formsFolder + StringLookup.ReadString(65549), StringLookup.ReadString(65568), StringLookup.ReadString(65647), true),
 new FileEntry(nextId++, StringLookup.ReadString(62927), formsFolder + StringLookup.ReadString(65732), StringLookup.ReadString(65751), StringLookup.ReadString(65856), true),
 new FileEntry(nextId++, StringLookup.ReadString(62941), -1, pathSet6, StringLookup.ReadString(65971), StringLookup.ReadString(66044), true),
 new FileEntry(nextId++, StringLookup.ReadString(62955), -1, pathSet2, StringLookup.ReadString(66117), StringLookup.ReadString(66192), true),
 new FileEntry(nextId++, StringLookup.ReadString(62969), formsFolder + StringLookup.ReadString(66281), formsFolder + StringLookup.ReadString(66306), StringLookup.ReadString(66331), StringLookup.ReadString(66452), true),
 new FileEntry(nextId++, StringLookup.ReadString(8254), formsFolder + StringLookup.ReadString(66592), formsFolder + StringLookup.ReadString(66617), StringLookup.ReadString(66642), StringLookup.ReadString(66798), false),
 new FileEntry(nextId++, StringLookup.ReadString(62992), formsFolder + StringLookup.ReadString(66928), StringLookup.ReadString(66949), StringLookup.ReadString(67085), true),
 new FileEntry(nextId++, StringLookup.ReadString(63017), formsFolder + StringLookup.ReadString(67235), StringLookup.ReadString(67254), StringLookup.ReadString(67345), true),
 new FileEntry(nextId++, StringLookup.ReadString(63031), formsFolder + StringLookup.ReadString(67434), formsFolder + StringLookup.ReadString(67459), StringLookup.ReadString(67484), StringLookup.ReadString(67587), true),
 new FileEntry(nextId++, StringLookup.ReadString(63056), formsFolder + StringLookup.ReadString(67700), StringLookup.ReadString(67719), StringLookup.ReadString(67832), true),
 new FileEntry(nextId++, StringLookup.ReadString(63070), formsFolder + StringLookup.ReadString(67978), StringLookup.ReadString(67997), StringLookup.ReadString(68112), true),
 new FileEntry(nextId++, StringLookup.ReadString(63084), formsFolder + StringLookup.ReadString(68252), StringLookup.ReadString(68271), StringLookup.ReadString(68447), true),
 new FileEntry(nextId++, StringLookup.ReadString(63098), formsFolder + StringLookup.ReadString(68599), formsFolder + StringLookup.ReadString(68624), StringLookup.ReadString(68649), StringLookup.ReadString(68728), true),
 new FileEntry(nextId++, StringLookup.ReadString(63112), -1, pathSet7, StringLookup.ReadString(68950), StringLookup.ReadString(69045), true),
 new FileEntry(nextId++, StringLookup.ReadString(69116), -1, pathSet22, StringLookup.ReadString(69125), StringLookup.ReadString(69228), true),
 new FileEntry(nextId++, StringLookup.ReadString(63126), formsFolder + StringLookup.ReadString(69327), StringLookup.ReadString(69348), StringLookup.ReadString(69421), true),
 new FileEntry(nextId++, StringLookup.ReadString(63144), formsFolder + StringLookup.ReadString(69512), StringLookup.ReadString(69529), StringLookup.ReadString(69652), true),
 new FileEntry(nextId++, StringLookup.ReadString(69782), formsFolder + StringLookup.ReadString(69795), StringLookup.ReadString(69816), StringLookup.ReadString(69935), true),
 new FileEntry(nextId++, StringLookup.ReadString(70056), formsFolder + StringLookup.ReadString(70065), StringLookup.ReadString(70086), StringLookup.ReadString(70157), true),
 new SecondaryFileSet(nextId++, StringLookup.ReadString(70256), 0, StringLookup.ReadString(70273), StringLookup.ReadString(70352)),
 new SecondaryFileSet(nextId++, StringLookup.ReadString(70475), 1, StringLookup.ReadString(70492), StringLookup.ReadString(70571)),
 new SecondaryFileSet(nextId++, StringLookup.ReadString(70694), 2, StringLookup.ReadString(70711), StringLookup.ReadString(70790)),
 new SecondaryFileSet(nextId++, StringLookup.ReadString(70913), 3, StringLookup.ReadString(70930), StringLookup.ReadString(71009)),
 new SecondaryFileSet(nextId++, StringLookup.ReadString(71132), 4, StringLookup.ReadString(71149), StringLookup.ReadString(71228)),
 new SecondaryFileSet(nextId++, StringLookup.ReadString(71351), 5, StringLookup.ReadString(71368), StringLookup.ReadString(71447)),
 new SecondaryFileSet(nextId++, StringLookup.ReadString(71570), 6, StringLookup.ReadString(71587), StringLookup.ReadString(71666)),
 new SecondaryFileSet(nextId++, StringLookup.ReadString(71789), 7, StringLookup.ReadString(71806), StringLookup.ReadString(71885)),
 new SecondaryFileSet(nextId++, StringLookup.ReadString(72008), 8, StringLookup.ReadString(72025), StringLookup.ReadString(72104)),
 new SecondaryFileSet(nextId++, StringLookup.ReadString(72227), 9, StringLookup.ReadString(72246), StringLookup.ReadString(72327)),
 new SecondaryFileSet(nextId++, StringLookup.ReadString(72452), 10, StringLookup.ReadString(72471), StringLookup.ReadString(72552)),
 new SecondaryFileSet(nextId++, StringLookup.ReadString(72677), 11, StringLookup.ReadString(72696), StringLookup.ReadString(72777)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(72902), 0, StringLookup.ReadString(72917), StringLookup.ReadString(72998)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(73083), 1, StringLookup.ReadString(73098), StringLookup.ReadString(73179)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(73264), 2, StringLookup.ReadString(73279), StringLookup.ReadString(73360)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(73445), 3, StringLookup.ReadString(73460), StringLookup.ReadString(73541)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(73626), 4, StringLookup.ReadString(73641), StringLookup.ReadString(73722)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(73807), 5, StringLookup.ReadString(73822), StringLookup.ReadString(73903)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(73988), 6, StringLookup.ReadString(74005), StringLookup.ReadString(74090)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(74179), 7, StringLookup.ReadString(74196), StringLookup.ReadString(74281)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(74370), 8, StringLookup.ReadString(74387), StringLookup.ReadString(74472)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(74561), 9, StringLookup.ReadString(74578), StringLookup.ReadString(74663)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(74752), 10, StringLookup.ReadString(74769), StringLookup.ReadString(74854)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(74943), 11, StringLookup.ReadString(74960), StringLookup.ReadString(75045)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(75134), 12, StringLookup.ReadString(75151), StringLookup.ReadString(75236)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(75323), 13, StringLookup.ReadString(75340), StringLookup.ReadString(75425)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(75512), 14, StringLookup.ReadString(75529), StringLookup.ReadString(75614)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(75701), 15, StringLookup.ReadString(75718), StringLookup.ReadString(75803)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(75890), 16, StringLookup.ReadString(75907), StringLookup.ReadString(75992)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(76079), 17, StringLookup.ReadString(76096), StringLookup.ReadString(76181)),
 new FileEntry(nextId++, StringLookup.ReadString(63153), formsFolder + StringLookup.ReadString(76268), StringLookup.ReadString(76303), StringLookup.ReadString(76426), true),
 new FileEntry(nextId++, StringLookup.ReadString(63439), formsFolder + StringLookup.ReadString(76553), formsFolder + StringLookup.ReadString(76590), StringLookup.ReadString(76627), StringLookup.ReadString(76726), true),
 new FileEntry(nextId++, StringLookup.ReadString(76821), -1, pathSet27, StringLookup.ReadString(76838), StringLookup.ReadString(76923), true),
 new FileEntry(nextId++, StringLookup.ReadString(77022), 0, pathSet25, StringLookup.ReadString(77041), StringLookup.ReadString(77092), true),
 new FileEntry(nextId++, StringLookup.ReadString(63581), 0, pathSet20, StringLookup.ReadString(77179), StringLookup.ReadString(77317), true),
 new FileEntry(nextId++, StringLookup.ReadString(63612), 1, pathSet20, StringLookup.ReadString(77473), StringLookup.ReadString(77611), true),
 new FileEntry(nextId++, StringLookup.ReadString(63643), 2, pathSet20, StringLookup.ReadString(77767), StringLookup.ReadString(77905), true),
 new FileEntry(nextId++, StringLookup.ReadString(63458), 0, pathSet23, StringLookup.ReadString(78061), StringLookup.ReadString(78243), true),
 new FileEntry(nextId++, StringLookup.ReadString(63510), 10, pathSet23, StringLookup.ReadString(78471), StringLookup.ReadString(78653), true),
 new FileEntry(nextId++, StringLookup.ReadString(63483), 0, pathSet24, StringLookup.ReadString(78881), StringLookup.ReadString(79071), true),
 new FileEntry(nextId++, StringLookup.ReadString(63535), 10, pathSet24, StringLookup.ReadString(79307), StringLookup.ReadString(79497), true),
 new FileEntry(nextId++, StringLookup.ReadString(63562), formsFolder + StringLookup.ReadString(79733), formsFolder + StringLookup.ReadString(79766), StringLookup.ReadString(79799), StringLookup.ReadString(79933), true),
 new DefaultEntry(nextId++, StringLookup.ReadString(63302), -1, StringLookup.ReadString(80087), StringLookup.ReadString(80204)),
 new FileEntry(nextId++, StringLookup.ReadString(63685), 0, pathSet14, StringLookup.ReadString(80317), StringLookup.ReadString(80374), true),
 new FileEntry(nextId++, StringLookup.ReadString(63702), 1, pathSet14, StringLookup.ReadString(80439), StringLookup.ReadString(80496), true),
 new FileEntry(nextId++, StringLookup.ReadString(63719), 2, pathSet14, StringLookup.ReadString(80561), StringLookup.ReadString(80618), true),
 new FileEntry(nextId++, StringLookup.ReadString(63291), formsFolder + StringLookup.ReadString(80683), formsFolder + StringLookup.ReadString(80708), StringLookup.ReadString(80733), StringLookup.ReadString(80867), true),
 new FileEntry(nextId++, StringLookup.ReadString(63223), 0, pathSet15, StringLookup.ReadString(81053), StringLookup.ReadString(81231), true),
 new FileEntry(nextId++, StringLookup.ReadString(63257), 1, pathSet15, StringLookup.ReadString(81395), StringLookup.ReadString(81573), true),
 new FileEntry(nextId++, StringLookup.ReadString(63238), 0, pathSet18, StringLookup.ReadString(81737), StringLookup.ReadString(81824), true),
 new FileEntry(nextId++, StringLookup.ReadString(63272), 1, pathSet18, StringLookup.ReadString(81907), StringLookup.ReadString(81994), true),
 new FileEntry(nextId++, StringLookup.ReadString(63210), -1, pathSet9, StringLookup.ReadString(82077), StringLookup.ReadString(82188), true),
 new FileEntry(nextId++, StringLookup.ReadString(63360), -1, pathSet10, StringLookup.ReadString(82318), StringLookup.ReadString(82417), true),
 new FileEntry(nextId++, StringLookup.ReadString(82528), formsFolder + StringLookup.ReadString(82541), formsFolder + StringLookup.ReadString(82568), StringLookup.ReadString(82595), StringLookup.ReadString(82700), true),
 new FileEntry(nextId++, StringLookup.ReadString(63195), formsFolder + StringLookup.ReadString(82803), formsFolder + StringLookup.ReadString(82832), StringLookup.ReadString(82861), StringLookup.ReadString(82934), true),
 new FileEntry(nextId++, StringLookup.ReadString(63180), -1, pathSet19, StringLookup.ReadString(83055), StringLookup.ReadString(83219), true),
 new FileEntry(nextId++, StringLookup.ReadString(63324), -1, pathSet16, StringLookup.ReadString(83375), StringLookup.ReadString(83490), true),
 new FileEntry(nextId++,StringLookup.ReadString(63424), formsFolder + StringLookup.ReadString(83617), formsFolder + StringLookup.ReadString(83648), StringLookup.ReadString(83679), StringLookup.ReadString(83752), true),
 new FileEntry(nextId++, StringLookup.ReadString(63409), formsFolder + StringLookup.ReadString(83859), formsFolder + StringLookup.ReadString(83890), StringLookup.ReadString(83921), StringLookup.ReadString(84010), true),
 new FileEntry(nextId++, StringLookup.ReadString(63674), formsFolder + StringLookup.ReadString(84121), formsFolder + StringLookup.ReadString(84146), StringLookup.ReadString(84171), StringLookup.ReadString(84292), true),
 new FileEntry(nextId++, StringLookup.ReadString(63313), -1, pathSet4, StringLookup.ReadString(84468), StringLookup.ReadString(84525), true),
 new FileEntry(nextId++, StringLookup.ReadString(63386), formsFolder + StringLookup.ReadString(84594), formsFolder + StringLookup.ReadString(84631), StringLookup.ReadString(84668), StringLookup.ReadString(84904), true),
 new FileEntry(nextId++, StringLookup.ReadString(63339), -1, pathSet17, StringLookup.ReadString(85156), StringLookup.ReadString(85322), true),
 new FileEntry(nextId++, StringLookup.ReadString(63369), formsFolder + StringLookup.ReadString(85514), StringLookup.ReadString(85539), StringLookup.ReadString(85634), true),
 new FileEntry(nextId++, StringLookup.ReadString(63736), -1, pathSet11, StringLookup.ReadString(85737), StringLookup.ReadString(85810), true),
 new FileEntry(nextId++, StringLookup.ReadString(85891), formsFolder + StringLookup.ReadString(85904), StringLookup.ReadString(85937), StringLookup.ReadString(85994), true),
 new FileEntry(nextId++, StringLookup.ReadString(63900), -1, pathSet3, StringLookup.ReadString(86051), StringLookup.ReadString(86100), false),
 new FileEntry(nextId++, StringLookup.ReadString(86157), formsFolder + StringLookup.ReadString(48799), StringLookup.ReadString(48822), StringLookup.ReadString(86178), true),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(86251), 24, StringLookup.ReadString(86266), StringLookup.ReadString(86347)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(86432), 25, StringLookup.ReadString(86447), StringLookup.ReadString(86528)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(86613), 26, StringLookup.ReadString(86628), StringLookup.ReadString(86709)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(86794), 27, StringLookup.ReadString(86811), StringLookup.ReadString(86894)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(86981), 28, StringLookup.ReadString(86998), StringLookup.ReadString(87081)),
 new PrimaryFileSet(nextId++, StringLookup.ReadString(87168), 29, StringLookup.ReadString(87185), StringLookup.ReadString(87268)),
 new FileEntry(nextId++, StringLookup.ReadString(62216), formsFolder + StringLookup.ReadString(87355), StringLookup.ReadString(87382), StringLookup.ReadString(87554), true),
 new FileEntry(nextId++, StringLookup.ReadString(62207), -1, pathSet21, StringLookup.ReadString(87718), StringLookup.ReadString(87886), true),
 new LibraryFileSet(nextId++, StringLookup.ReadString(45279), 0, StringLookup.ReadString(45298), StringLookup.ReadString(45353)),
 new LibraryFileSet(nextId++, StringLookup.ReadString(45410), 1, StringLookup.ReadString(45429), StringLookup.ReadString(45484)),
 new LibraryFileSet(nextId++, StringLookup.ReadString(45541), 2, StringLookup.ReadString(45560), StringLookup.ReadString(45615)),
 new LibraryFileSet(nextId++, StringLookup.ReadString(45672), 3, StringLookup.ReadString(45691), StringLookup.ReadString(45746)),
 new LibraryFileSet(nextId++, StringLookup.ReadString(45803), 4, StringLookup.ReadString(45822), StringLookup.ReadString(45877)),
 new LibraryFileSet(nextId++, StringLookup.ReadString(45934), 5, StringLookup.ReadString(45953), StringLookup.ReadString(46008)),
 new ResourceFileSet(nextId++, StringLookup.ReadString(47359), 18, StringLookup.ReadString(47378), StringLookup.ReadString(47461)),
 new ResourceFileSet(nextId++, StringLookup.ReadString(47599), 19, StringLookup.ReadString(47618), StringLookup.ReadString(47701)),
 new ResourceFileSet(nextId++, StringLookup.ReadString(47839), 20, StringLookup.ReadString(47858), StringLookup.ReadString(47941)),
 new ResourceFileSet(nextId++, StringLookup.ReadString(48079), 21, StringLookup.ReadString(48098), StringLookup.ReadString(48181)),
 new ResourceFileSet(nextId++, StringLookup.ReadString(48319), 22, StringLookup.ReadString(48338), StringLookup.ReadString(48421)),
 new ResourceFileSet(nextId++, StringLookup.ReadString(48559), 23, StringLookup.ReadString(48578), StringLookup.ReadString(48661)),
 new FileEntry(nextId++, StringLookup.ReadString(62513), formsFolder + StringLookup.ReadString(88072), StringLookup.ReadString(88091), StringLookup.ReadString(88140), true),
 new FileEntry(nextId++, StringLookup.ReadString(62522), formsFolder + StringLookup.ReadString(88197), StringLookup.ReadString(88222), StringLookup.ReadString(88317), true),
 new FileEntry(nextId++, StringLookup.ReadString(62537), formsFolder + StringLookup.ReadString(88424), StringLookup.ReadString(88449), StringLookup.ReadString(88544), true),
 new FileEntry(nextId++, StringLookup.ReadString(62552), formsFolder + StringLookup.ReadString(88651), StringLookup.ReadString(88676), StringLookup.ReadString(88771), true),
 new FileEntry(nextId++, StringLookup.ReadString(62567), formsFolder + StringLookup.ReadString(88878), StringLookup.ReadString(88903), StringLookup.ReadString(88998), true),
 new FileEntry(nextId++, StringLookup.ReadString(89105), 0, pathSet12, StringLookup.ReadString(89120), StringLookup.ReadString(89280), true),
 new FileEntry(nextId++, StringLookup.ReadString(89438), 1, pathSet12, StringLookup.ReadString(89453), StringLookup.ReadString(89280), true),
 new FileEntry(nextId++,StringLookup.ReadString(62691), 0, pathSet28, StringLookup.ReadString(89611), StringLookup.ReadString(89706), true),
 new FileEntry(nextId++, StringLookup.ReadString(62706), 10, pathSet28, StringLookup.ReadString(89611), StringLookup.ReadString(89840), true),
 new FileEntry(nextId++, StringLookup.ReadString(62743), formsFolder + StringLookup.ReadString(89967), StringLookup.ReadString(89986), StringLookup.ReadString(90111), true),
 new FileEntry(nextId++, StringLookup.ReadString(63905), formsFolder + StringLookup.ReadString(90249), StringLookup.ReadString(90272), StringLookup.ReadString(90349), true),
 new FileEntry(nextId++, StringLookup.ReadString(63926), formsFolder + StringLookup.ReadString(90438), StringLookup.ReadString(90461), StringLookup.ReadString(90514), true),
 new FileEntry(nextId++, StringLookup.ReadString(90571), formsFolder + StringLookup.ReadString(90584), StringLookup.ReadString(90607), StringLookup.ReadString(90672), true),
 new FileEntry(nextId++, StringLookup.ReadString(90802), formsFolder + StringLookup.ReadString(90823), StringLookup.ReadString(90846), StringLookup.ReadString(90937), true),
 new FileEntry(nextId++, StringLookup.ReadString(63962), formsFolder + StringLookup.ReadString(91087), StringLookup.ReadString(91110), StringLookup.ReadString(91179), true),
 new FileEntry(nextId++, StringLookup.ReadString(63990), formsFolder + StringLookup.ReadString(91240), StringLookup.ReadString(91263), StringLookup.ReadString(91310), true),
 new FileEntry(nextId++, StringLookup.ReadString(62905), formsFolder + StringLookup.ReadString(91361), StringLookup.ReadString(91388), StringLookup.ReadString(91511), true)
      };
      // Assigned only after the whole array is built, so Items never sees a partially filled
      // catalogue from this instance.
      allItems = entries;

      // Writes three global RuntimeSettings values each time an instance is constructed. The last
      // instance built therefore decides what these values hold.
      RuntimeSettings.ProductTitle = StringLookup.ReadString(91685); RuntimeSettings.ProductSubtitle = StringLookup.ReadString(91712); RuntimeSettings.ProductFolder = StringLookup.ReadString(8259);
    }

    /// <summary>
    /// An explicit static constructor runs after all static field initializers, so nextId is 500
    /// before any instance constructor reads it. The path sets are also complete by then.
    /// </summary>
    static ProfileSettings()
    {
      nextId = 500;
    }

    /// <summary>
    /// The result depends on AppState.MK, which is read on every call. Outside standard mode the
    /// full catalogue is returned and the cache is dropped. In standard mode a filtered copy is
    /// built once and then reused.
    /// </summary>
    public override FileEntry[] Items
    {
      get
      {
        // Any mode other than STANDARD goes this way. Resetting both static and cached state here
        // means that switching back to standard mode later starts from a fresh build.
        if (AppState.MK != ProfileMode.STANDARD)
        {
          FilterIndex = -1;
          standardItems = null;
          if (FilterIndex == -1)
          {
            for (int i = 0; i < allItems.Length; i++)
            {
              if (allItems[i].Name.Equals(StringLookup.ReadString(62207)))
              {
                // Outside standard mode, FilterIndex is the position just after the
                // ReadString(62207) entry in allItems. The search runs on every call in this
                // mode, so a value left by the standard branch is replaced.
                FilterIndex = i + 1;
                break;
              }
            }
          }
          return allItems;
        }
        else if (FilterIndex != -1 && standardItems != null && standardItems.Length > 0)
        {
          // Cache hit: FilterIndex is set and a non-empty filtered array already exists from an
          // earlier standard-mode call.
          return standardItems;
        }
        else
        {
          // Rebuild path. It is reached on the first standard-mode call, or after a non-standard
          // call has cleared the cache.
          FilterIndex = -1;
          // The size assumes exactly two entries are dropped: the ones named ReadString(62207) and
          // ReadString(62216). With fewer matches the loop would write past the end and throw
          // IndexOutOfRangeException. With more, trailing slots would stay null.
          standardItems = new FileEntry[allItems.Length - 2];
          int j = 0;
          // j counts the entries kept so far, so it is always the next free slot in standardItems.
          for (int i = 0; i < allItems.Length; i++)
          {
            // Both skipped entries set FilterIndex to j, the spot in the filtered array where they
            // would have been. They are adjacent in allItems, so both set the same value. Example:
            // with five entries where the two named ones are at 2 and 3, FilterIndex becomes 2
            // here, the result holds three entries, and the non-standard branch would give 4.
            if (allItems[i].Name.Equals(StringLookup.ReadString(62207)))
            {
              FilterIndex = j;
            }
            else if (allItems[i].Name.Equals(StringLookup.ReadString(62216)))
            {
              FilterIndex = j;
            }
            else
            {
              // Kept entries keep their relative order from allItems.
              standardItems[j++] = allItems[i];
            }
          }

          // Returned without copying. A caller that changes this array also changes the cached
          // list that later standard-mode calls return.
          return standardItems;
        }
      }
    }

    public override void ApplyFiles(InstallOptions options, ReportBuilder builder)
    {
    }

    /// <summary>
    /// Adjusts two items that the download manager holds, looked up by name. Each item is left
    /// alone if FindItem returns null.
    /// </summary>
    public override void ConfigureTemplates(DownloadManagerBase manager)
    {
      // This prefix uses a different folder key from formsFolder, so these template paths live
      // apart from the catalogue's form paths.
      string folder = StringLookup.ReadString(4790) + Path.DirectorySeparatorChar;

      // The base configuration runs first. The path changes below are therefore applied last and
      // are what remain when this method returns.
      base.ConfigureTemplates(manager);

      FileEntry entry = manager.FindItem(StringLookup.ReadString(4928));
      if (entry != null)
      {
        // Replaces only slots 3 to 7 and keeps slots 0 to 2. The item's PathList must already hold
        // at least eight elements, or these assignments throw IndexOutOfRangeException.
        entry.PathList[3] = folder + StringLookup.ReadString(62233);
        entry.PathList[4] = folder + StringLookup.ReadString(62260);
        entry.PathList[5] = folder + StringLookup.ReadString(62287);
        entry.PathList[6] = folder + StringLookup.ReadString(62314);
        entry.PathList[7] = folder + StringLookup.ReadString(62341);
      }

      entry = manager.FindItem(StringLookup.ReadString(4805));
      if (entry != null)
      {
        // Unlike the item above, this one gets a whole new five-element array, so any paths it had
        // before are discarded.
        entry.PathList = new string[]
        {
   folder + StringLookup.ReadString(62368),
   folder + StringLookup.ReadString(62397),
   folder + StringLookup.ReadString(62426),
   folder + StringLookup.ReadString(62455),
   folder + StringLookup.ReadString(62484)
        };
      }
    }

    /// <summary>
    /// Builds a new array of five RangePair values on every get. A caller that changes the array it
    /// receives does not affect later calls. Three of the pairs carry an extra signed int.
    /// </summary>
    public override RangePair[] MultiFieldRegions
    {
      get
      {
        RangePair[] regions = new RangePair[]
        {
   new RangePair(new Span(42, 28), new Span(796, 162)),
   new RangePair(new Span(37, 1098), new Span(1256, 1609), 25),
   new RangePair(new Span(32, 1053), new Span(398, 1112), 25),
   new RangePair(new Span(42, 178), new Span(1246, 1081), -100),
   new RangePair(new Span(32, 1078), new Span(1260, 1614), -75)
        };
        return regions;
      }
    }

    /// <summary>
    /// Returns the catalogue names the snapshot asks for, in a fixed order. First come the leading
    /// name and four group names. Then the numbered processor items, two ANK-driven names, the item
    /// names, one session-driven name, the two six-processor loops and ReadString(62754). After
    /// those come one name per set flag, and the extraNames collected by the processor loops come
    /// last. Duplicates are not removed from the result.
    /// </summary>
    public override StringCollection GetItemFiles(InstallOptions options)
    {
      // A cast with "as" gives null for any options object that is not a SettingsSnapshot. The PCK
      // call below would then throw NullReferenceException, so callers must pass a
      // SettingsSnapshot.
      SettingsSnapshot snapshot = options as SettingsSnapshot;
      StringCollection result = new StringCollection();
      StringCollection itemNames = new StringCollection();
      StringCollection extraNames = new StringCollection();

      // Called before any flag is read, so every flag below is read after it.
      snapshot.PCK();

      // This name is added unconditionally and is always the first element of the result.
      result.Add(StringLookup.ReadString(62513));
      bool hasPrimary;
      // Equivalent to hasPrimary = SYL || CYL || LKL || SQK.
      if (!snapshot.SYL && !snapshot.CYL && !snapshot.LKL)
      {
        hasPrimary = snapshot.SQK;
      }
      else
      {
        hasPrimary = true;
      }
      // Same pattern as hasPrimary: true when any of VKL, CMK, YLL, WLL, JLL, SLL or VHL is set.
      // Only when all six earlier flags are false does VHL alone decide.
      bool hasSecondary = !snapshot.VKL && !snapshot.CMK && !snapshot.YLL && !snapshot.WLL && !snapshot.JLL && !snapshot.SLL ? snapshot.VHL : true;
      // True when any of BKL, RKL, RLL, NLL, LHL, THL or DHL is set. DHL decides only when the
      // other six are all false.
      bool hasThird = !snapshot.BKL && !snapshot.RKL && !snapshot.RLL && !snapshot.NLL && !snapshot.LHL && !snapshot.THL ? snapshot.DHL : true;

      // hasFourth shares OXK, KNK and SNK with the individual checks further down, so a set flag
      // there adds both a group name here and its own name later.
      bool hasFourth = snapshot.YQK || snapshot.KNK || snapshot.OXK || snapshot.SNK;

      // The four group names are the keys of the last five plain FileEntry entries of the
      // catalogue, excluding the first of those five. Each is added at most once, in fixed order.
      if (hasPrimary)
      {
        result.Add(StringLookup.ReadString(62522));
      }

      if (hasSecondary)
      {
        result.Add(StringLookup.ReadString(62537));
      }

      if (hasThird)
      {
        result.Add(StringLookup.ReadString(62552));
      }

      if (hasFourth)
      {
        result.Add(StringLookup.ReadString(62567));
      }

      // Stores one of four values under the same engine section and key, chosen by the two flags:
      // primary only gives 62616, secondary only gives 12301, both give 12323, and neither gives
      // 41411. hasThird and hasFourth do not affect this value.
      if (hasPrimary && !hasSecondary)
      {
        Session.Engine.SetData(StringLookup.ReadString(62582), StringLookup.ReadString(62603), StringLookup.ReadString(62616));
      }
      else if (hasPrimary == false && hasSecondary == true)
      {
        Session.Engine.SetData(StringLookup.ReadString(62582), StringLookup.ReadString(62603), StringLookup.ReadString(12301));
      }
      else if (hasPrimary == true && hasSecondary == true)
      {
        Session.Engine.SetData(StringLookup.ReadString(62582), StringLookup.ReadString(62603), StringLookup.ReadString(12323));
      }
      else
      {
        Session.Engine.SetData(StringLookup.ReadString(62582), StringLookup.ReadString(62603), StringLookup.ReadString(41411));
      }
      // The counter numbers only the processors that print, starting at 1. Skipped indexes
      // therefore leave no gaps in the item numbering.
      int counter = 1;

      // SBL is called once on the processor type before any instance is fetched and given an MBL
      // value.
      FeatureGate.SBL();
      // Example: if only indexes 0 and 2 print, they get counters 1 and 2 and MBL values 0 and 1.
      // The item names end in 1 and 2, while the extra names use index + 1 and end in 1 and 3.
      for (int index = 0; index < FeatureGate.T776COUNT; index++)
      {
        FeatureGate gate = Session.Engine.GetProcessor(StringLookup.ReadString(62619), index) as FeatureGate;

        if (gate != null)
        {
          // A missing processor or one that does not print is skipped without using up a counter
          // value.
          if (!gate.ShouldPrint) { continue; }
          else
          {
            // MBL receives the zero-based position of this processor among those that print.
            gate.MBL(counter - 1);
            itemNames.Add(StringLookup.ReadString(62630) + counter.ToString() + StringLookup.ReadString(1218));
            extraNames.Add(StringLookup.ReadString(62641) + (index + 1).ToString() + StringLookup.ReadString(1218));
            counter++;
          }
        }
      }

      // The numbering restarts for the second processor family. Item names built from the same
      // prefix can then repeat names already added by the first loop.
      counter = 1;

      FeatureCheck.SBL();
      // Covers processor indexes 0 to 17, split into three bands of six. Each band has its own
      // extra-name prefix: 0 to 5 use 62654, 6 to 11 use 62678, and 12 to 17 use 62665.
      for (int index = 0; index < 18; index++)
      {
        // The default prefix is for indexes 0 to 5. The later branches replace it for the higher
        // bands.
        string prefix = StringLookup.ReadString(62654);
        if (index >= 12)
        {
          prefix = StringLookup.ReadString(62665);
        }
        else if (index >= 6)
        {
          prefix = StringLookup.ReadString(62678);
        }

        FeatureCheck check = Session.Engine.GetProcessor(StringLookup.ReadString(11793), index) as FeatureCheck;

        if (check != null)
        {
          if (!check.ShouldPrint) { continue; }
          else
          {
            check.MBL(counter - 1);
            string item = StringLookup.ReadString(62630) + counter.ToString() + StringLookup.ReadString(1218);
            // This check keeps item names unique across both loops. Example: if the first loop
            // added items 1 and 2 and three processors print here, only item 3 is new.
            if (!itemNames.Contains(item))
            {
              itemNames.Add(item);
            }
            // index % 6 + 1 numbers each band from 1 to 6 again. Index 7, for instance, falls in
            // the 62678 band and gives the number 2.
            extraNames.Add(prefix + (index % 6 + 1).ToString() + StringLookup.ReadString(1218));
            counter++;
          }
        }
      }

      // ANK(0) and ANK(1) are each used twice in this method. Here they add 62691 and 62706, and
      // later they add 63458 and 63510.
      if (snapshot.ANK(0))
      {
        result.Add(StringLookup.ReadString(62691));
      }

      if (snapshot.ANK(1))
      {
        result.Add(StringLookup.ReadString(62706));
      }

      // The collected item names are placed after the ANK names and before everything driven by
      // flags.
      foreach (string current in itemNames)
      {
        result.Add(current);
      }

      // Compares a session string under the same section used for SetData above. The name is added
      // only on an exact, case-sensitive match.
      if (Session.GetString(StringLookup.ReadString(62582), StringLookup.ReadString(62721)).Equals(StringLookup.ReadString(62736)))
      {
        result.Add(StringLookup.ReadString(62743));
      }

      // Each of the six processors that exists and prints adds a name numbered i + 1, from 1 to 6.
      for (int i = 0; i < 6; i++)
      {
        TaxFormProcessor info = Session.Engine.GetProcessor(StringLookup.ReadString(11739), i);
        if (info != null && info.ShouldPrint)
        {
          result.Add(StringLookup.ReadString(11754) + Convert.ToString(i + 1) + StringLookup.ReadString(1218));
        }
      }
      // Uses the same processor family as the 18-index loop above but continues at indexes 18 to
      // 23, past the range that loop covered. It adds names numbered 1 to 6.
      for (int i = 0; i < 6; i++)
      {
        TaxFormProcessor info = Session.Engine.GetProcessor(StringLookup.ReadString(11793), 18 + i);
        if (info != null && info.ShouldPrint)
        {
          result.Add(StringLookup.ReadString(11840) + Convert.ToString(i + 1) + StringLookup.ReadString(1218));
        }
      }

      // Added unconditionally. It is the name of the first entry in the catalogue.
      result.Add(StringLookup.ReadString(62754));

      // Most flag blocks from here on follow one pattern: when the flag is set, the matching
      // catalogue name is added; otherwise Session.XB is called with one or more keys for that
      // group. Only a few of the later blocks have an else branch.
      if (snapshot.SYL)
      {
        result.Add(StringLookup.ReadString(62763));
      }
      else
      {
        Session.XB(StringLookup.ReadString(62768));

        Session.XB(StringLookup.ReadString(62781));

        Session.XB(StringLookup.ReadString(62794));

        Session.XB(StringLookup.ReadString(62807));
      }

      if (snapshot.CYL)
      {
        result.Add(StringLookup.ReadString(62820));
      }
      else
      {
        Session.XB(StringLookup.ReadString(62825));
      }

      if (snapshot.LKL)
      {
        result.Add(StringLookup.ReadString(62834));
      }
      else
      {
        Session.XB(StringLookup.ReadString(62839));
        Session.XB(StringLookup.ReadString(62848));
        Session.XB(StringLookup.ReadString(62865));
      }

      if (snapshot.SQK)
      {
        result.Add(StringLookup.ReadString(62884));
      }
      else
      {
        Session.XB(StringLookup.ReadString(62889));
      }

      // UKL is consulted only when BKL is set, so its name can never appear without the BKL name.
      if (snapshot.BKL)
      {
        result.Add(StringLookup.ReadString(62900));
        if (snapshot.UKL)
        {
          result.Add(StringLookup.ReadString(62905));
        }
      }
      else
      {
        Session.XB(StringLookup.ReadString(62918));
      }

      if (snapshot.IKL)
      {
        result.Add(StringLookup.ReadString(62927));
      }
      else
      {
        Session.XB(StringLookup.ReadString(62932));
      }

      if (snapshot.CMK)
      {
        result.Add(StringLookup.ReadString(62941));
      }
      else
      {
        Session.XB(StringLookup.ReadString(62946));
      }

      if (snapshot.RKL)
      {
        result.Add(StringLookup.ReadString(62955));
      }
      else
      {
        Session.XB(StringLookup.ReadString(62960));
      }

      if (snapshot.YLL)
      {
        result.Add(StringLookup.ReadString(62969));
      }
      else
      {
        Session.XB(StringLookup.ReadString(62974));
      }

      if (snapshot.WLL)
      {
        result.Add(StringLookup.ReadString(8254));
      }
      else
      {
        Session.XB(StringLookup.ReadString(62983));
      }

      // JLL and RLL share one catalogue name, added at most once. Their XB calls are independent:
      // with both flags false, both calls run, and with one flag set, only the other flag's call
      // runs.
      if (snapshot.JLL || snapshot.RLL)
      {
        result.Add(StringLookup.ReadString(62992));
      }      

      if (!snapshot.JLL)
      {
        Session.XB(StringLookup.ReadString(62999));
      }

      if (!snapshot.RLL)
      {
        Session.XB(StringLookup.ReadString(63008));
      }

      if (snapshot.NLL)
      {
        result.Add(StringLookup.ReadString(63017));
      }
      else
      {
        Session.XB(StringLookup.ReadString(63022));
      }

      if (snapshot.SLL)
      {
        result.Add(StringLookup.ReadString(63031));
      }
      else
      {
        Session.XB(StringLookup.ReadString(63036));
        Session.XB(StringLookup.ReadString(63045));
      }

      if (snapshot.LHL)
      {
        result.Add(StringLookup.ReadString(63056));
      }
      else
      {
        Session.XB(StringLookup.ReadString(63061));
      }

      if (snapshot.THL)
      {
        result.Add(StringLookup.ReadString(63070));
      }
      else
      {
        Session.XB(StringLookup.ReadString(63075));
      }

      if (snapshot.DHL)
      {
        result.Add(StringLookup.ReadString(63084));
      }
      else
      {
        Session.XB(StringLookup.ReadString(63089));
      }

      if (snapshot.VHL)
      {
        result.Add(StringLookup.ReadString(63098));
      }
      else
      {
        Session.XB(StringLookup.ReadString(63103));
      }

      if (snapshot.YQK)
      {
        result.Add(StringLookup.ReadString(63112));
      }
      else
      {
        Session.XB(StringLookup.ReadString(63117));
      }

      if (snapshot.GCK)
      {
        result.Add(StringLookup.ReadString(63126));
      }
      else
      {
        Session.XB(StringLookup.ReadString(63131));
      }

      // From here on, a flag that is not set just leaves its name out; no XB call is made for
      // these groups.
      if (snapshot.FLL)
      {
        result.Add(StringLookup.ReadString(63144));
      }

      if (snapshot.GNK)
      {
        result.Add(StringLookup.ReadString(63153));
      }

      if (snapshot.BSK)
      {
        result.Add(StringLookup.ReadString(63180));
      }

      if (snapshot.HQK)
      {
        result.Add(StringLookup.ReadString(63195));
      }

      if (snapshot.GQK)
      {
        result.Add(StringLookup.ReadString(63210));
      }

      // Each GSK index adds two names. The ISK block below can add 63238 a second time, because
      // the result keeps duplicates.
      if (snapshot.GSK(0))
      {
        result.Add(StringLookup.ReadString(63223));
        result.Add(StringLookup.ReadString(63238));
      }

      if (snapshot.GSK(1))
      {
        result.Add(StringLookup.ReadString(63257));
        result.Add(StringLookup.ReadString(63272));
      }

      // VSK is read only when ISK is set. When both it and GSK(0) are set, 63238 appears twice in
      // the result.
      if (snapshot.ISK)
      {
        result.Add(StringLookup.ReadString(63291));
        if (snapshot.VSK)
        {
          result.Add(StringLookup.ReadString(63238));
        }
      }

      if (snapshot.OXK)
      {
        result.Add(StringLookup.ReadString(63302));
      }

      if (snapshot.FQK)
      {
        result.Add(StringLookup.ReadString(63313));
      }

      if (snapshot.RSK)
      {
        result.Add(StringLookup.ReadString(63324));
      }

      if (snapshot.CNK)
      {
        result.Add(StringLookup.ReadString(63339));
      }

      if (snapshot.AQK)
      {
        result.Add(StringLookup.ReadString(63360));
      }

      if (snapshot.RQK)
      {
        result.Add(StringLookup.ReadString(63369));
      }

      if (snapshot.NQK)
      {
        result.Add(StringLookup.ReadString(63386));
      }

      if (snapshot.SNK)
      {
        result.Add(StringLookup.ReadString(63409));
      }

      if (snapshot.QXK)
      {
        result.Add(StringLookup.ReadString(63424));
      }

      if (snapshot.ZKL)
      {
        result.Add(StringLookup.ReadString(63439));
      }

      // ANK and JNK take an index of 0 or 1. Index 1 adds the names of the catalogue entries built
      // with the int argument 10.
      if (snapshot.ANK(0))
      {
        result.Add(StringLookup.ReadString(63458));
      }

      if (snapshot.JNK(0))
      {
        result.Add(StringLookup.ReadString(63483));
      }

      if (snapshot.ANK(1))
      {
        result.Add(StringLookup.ReadString(63510));
      }

      if (snapshot.JNK(1))
      {
        result.Add(StringLookup.ReadString(63535));
      }

      if (snapshot.KNK)
      {
        result.Add(StringLookup.ReadString(63562));
      }

      if (snapshot.HLL(0))
      {
        result.Add(StringLookup.ReadString(63581));
      }

      if (snapshot.HLL(1))
      {
        result.Add(StringLookup.ReadString(63612));
      }

      if (snapshot.HLL(2))
      {
        result.Add(StringLookup.ReadString(63643));
      }

      if (snapshot.ESK)
      {
        result.Add(StringLookup.ReadString(63674));
      }

      if (snapshot.BQK(0))
      {
        result.Add(StringLookup.ReadString(63685));
      }

      if (snapshot.BQK(1))
      {
        result.Add(StringLookup.ReadString(63702));
      }

      if (snapshot.BQK(2))
      {
        result.Add(StringLookup.ReadString(63719));
      }

      if (snapshot.TQK)
      {
        result.Add(StringLookup.ReadString(63736));
      }

      // Extra names from both processor loops come last, in the order they were collected.
      foreach (string current in extraNames)
      {
        result.Add(current);
      }

      return result;
    }

    /// <summary>
    /// Calls GetItemFiles first, so all of its side effects run again: the engine SetData, the XB
    /// calls and the MBL numbering. The names added here come from numeric values and are added
    /// after that list.
    /// </summary>
    public override StringCollection GetPendingFiles(InstallOptions options)
    {

      StringCollection result = GetItemFiles(options);
      // The || chain stops at the first significant value, so later GetNumericValue calls are then
      // skipped. Whatever the number of matches, 63900 is added once. One of the pairs tested
      // here, 63816 with 63825, is also tested on its own below.
      if (IsSignificant(GetNumericValue(StringLookup.ReadString(63753), StringLookup.ReadString(63764))) ||
      IsSignificant(GetNumericValue(StringLookup.ReadString(63753), StringLookup.ReadString(63777))) ||
      IsSignificant(GetNumericValue(StringLookup.ReadString(63753), StringLookup.ReadString(63790))) ||
      IsSignificant(GetNumericValue(StringLookup.ReadString(63753), StringLookup.ReadString(63777))) ||
      IsSignificant(GetNumericValue(StringLookup.ReadString(63753), StringLookup.ReadString(63803))) ||
      IsSignificant(GetNumericValue(StringLookup.ReadString(63816), StringLookup.ReadString(63825))) ||
      IsSignificant(GetNumericValue(StringLookup.ReadString(63753), StringLookup.ReadString(63840))) ||
      IsSignificant(GetNumericValue(StringLookup.ReadString(63753), StringLookup.ReadString(63855))) ||
      IsSignificant(GetNumericValue(StringLookup.ReadString(63753), StringLookup.ReadString(63870))) ||
      IsSignificant(GetNumericValue(StringLookup.ReadString(63753), StringLookup.ReadString(63885))) )
      {
        result.Add(StringLookup.ReadString(63900));
      }
      
      // Each of the four checks below is independent and adds its own name when its value is
      // significant. All four use the 63816 section.
      if (IsSignificant(GetNumericValue(StringLookup.ReadString(63816), StringLookup.ReadString(998))))
      {
        result.Add(StringLookup.ReadString(63905));
      }

      if (IsSignificant(GetNumericValue(StringLookup.ReadString(63816), StringLookup.ReadString(63825))))
      {
        result.Add(StringLookup.ReadString(63926));
      }

      if (IsSignificant(GetNumericValue(StringLookup.ReadString(63816), StringLookup.ReadString(63947))))
      {
        result.Add(StringLookup.ReadString(63962));
      }

      if (IsSignificant(GetNumericValue(StringLookup.ReadString(63816), StringLookup.ReadString(63975))))
      {
        result.Add(StringLookup.ReadString(63990));
      }

      return result;
    }

    /// <summary>
    /// A FileEntry that always passes true as the base bool and takes its paths from a fixed static
    /// list rather than its arguments.
    /// </summary>
    private class DefaultEntry : FileEntry
    {
      /// <summary>
      /// The primaryPath argument goes to the base constructor, but the paths this class sets and
      /// registers come only from defaultPaths.
      /// </summary>
      public DefaultEntry(int id, string name, int index, string primaryPath, string description) :
        base(id, name, index, primaryPath, description, true)
      {
        // The nested class's static initializer has already filled defaultPaths before this
        // constructor body runs. It uses the outer formsFolder, which is set earlier in
        // initialization order.
        string[] d = DefaultEntry.defaultPaths;

        string[] paths = new string[]
        {
 d[0],
 d[1],
 d[2],
 d[3]
        };
        // All four default paths are set here, although RegisterFiles below registers only the
        // first three.
        this.SetPaths = paths;
      }
      /// <summary>
      /// Fixed paths under formsFolder that every DefaultEntry shares. They are built once per type
      /// initialization, not per instance.
      /// </summary>
      private static string[] defaultPaths = new string[]
      {
	        formsFolder + StringLookup.ReadString(98902),
	        formsFolder + StringLookup.ReadString(98927),
	        formsFolder + StringLookup.ReadString(98952),
	        formsFolder + StringLookup.ReadString(98977)
      };

      /// <summary>
      /// Appends three paths to the caller's collection and returns one value per appended path.
      /// The caller's collection grows by exactly three and the array length matches that.
      /// </summary>
      public override int[] RegisterFiles(StringCollection files)
      {
        int count = 3;

        // The fourth default path is not added, so only elements 0 to 2 are registered.
        files.Add(DefaultEntry.defaultPaths[0]);
        files.Add(DefaultEntry.defaultPaths[1]);
        files.Add(DefaultEntry.defaultPaths[2]);

        // Example: if DefaultValue is 7, the result is {7, 7, 7}, with each element matching one
        // of the three paths added above.
        int[] E = new int[count];
        for (int i = 0; i < count; i++)
        {
          E[i] = this.DefaultValue;
        }
        return E;
      }
    }
  }
}

/*
 * Describes groups of page files for forms and manages how those forms are loaded into an item
 * store, laid out, refreshed and disposed. Subclasses supply an Items array of FileEntry objects.
 * DownloadAll, DownloadByName and TryActivate turn inactive entries into DocumentWriter pages
 * through store.Find, and register this manager as the listener of each resulting item. The item
 * callbacks OnAdded and OnChanged store the selected entry's Index in the static
 * FileEntry.SharedCounter, and OnDataUpdated uses it to refresh only that entry's pages on the
 * ProcessEndProcessing event. Loading events toggle a flag that suppresses those refreshes, and
 * DisposeItems unsubscribes from the session events before releasing pages. The group and download
 * classes decide from session values, using a near-zero band of 0.0099, which file names or page
 * paths are needed.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using ZenleRex.TaxEngine2021;

namespace App.Setup
{
    /// <summary>
    /// A FileEntry built from seven fixed page files under InstallDirectory. The constructor
    /// exposes all seven through SetPaths, while RegisterFiles lists the seventh only when session
    /// data calls for it.
    /// </summary>
    public class ExtendedDownloadGroup : FileEntry
    {
        /// <summary>
        /// Passes true as the last base argument, where BasicDownloadGroup passes false, then
        /// replaces SetPaths with a new array of all seven pageFiles entries in order.
        /// </summary>
        public ExtendedDownloadGroup(int index, string name, int defaultValue, string pathA, string pathB) : base(index, name, defaultValue, pathA, pathB, true)
        {
            this.SetPaths = new string[]{ ExtendedDownloadGroup.pageFiles[0], ExtendedDownloadGroup.pageFiles[1], ExtendedDownloadGroup.pageFiles[2], ExtendedDownloadGroup.pageFiles[3], ExtendedDownloadGroup.pageFiles[4], ExtendedDownloadGroup.pageFiles[5], ExtendedDownloadGroup.pageFiles[6] };

        }

        /// <summary>
        /// Built once by the static initializer. Reading DownloadManagerBase.InstallDirectory here
        /// runs that class's static constructor first, so each path starts with the directory and
        /// its trailing separator.
        /// </summary>
        private static string[] pageFiles = new string[]
        {
             DownloadManagerBase.InstallDirectory + StringLookup.ReadString(48988),
             DownloadManagerBase.InstallDirectory + StringLookup.ReadString(49017),
             DownloadManagerBase.InstallDirectory + StringLookup.ReadString(49046),
             DownloadManagerBase.InstallDirectory + StringLookup.ReadString(49075),
             DownloadManagerBase.InstallDirectory + StringLookup.ReadString(49104),
             DownloadManagerBase.InstallDirectory + StringLookup.ReadString(49133),
             DownloadManagerBase.InstallDirectory + StringLookup.ReadString(49162)
        };
        /// <summary>
        /// True when d lies outside the open interval (-0.0099, 0.0099). For example, 0.005 counts
        /// as zero, while 0.0099 and -0.01 count as non-zero. This is the same band as
        /// DownloadManagerBase.IsSignificant.
        /// </summary>
        private bool IsNonZero(double d)
        {
            return !(d > -0.0099 && d < 0.0099);
        }

        /// <summary>
        /// Appends page paths to the caller's collection, which is not cleared first. Returns one
        /// DefaultValue per path appended by this call, so the array length matches the new entries
        /// in sarr: 6 normally, 7 when the seventh page is added.
        /// </summary>
        public override int[] RegisterFiles(StringCollection sarr)
        {
            // Session values are read on every call, so the result can change between calls as
            // that data changes.
            ComponentContext globals = AppSession.Current;
            sarr.Add(ExtendedDownloadGroup.pageFiles[0]);
            sarr.Add(ExtendedDownloadGroup.pageFiles[1]);
            sarr.Add(ExtendedDownloadGroup.pageFiles[2]);
            sarr.Add(ExtendedDownloadGroup.pageFiles[3]);
            sarr.Add(ExtendedDownloadGroup.pageFiles[4]);
            sarr.Add(ExtendedDownloadGroup.pageFiles[5]);

            int carr_len = 6;

            // The seventh page is needed if any of five readings of the same table and column lies
            // outside the near-zero band. These are the call without a row argument and the calls
            // for rows 1 through 4. The || chain stops at the first significant value.
            if (this.IsNonZero(globals.GetValue(StringLookup.ReadString(48960), StringLookup.ReadString(48975))) ||
                this.IsNonZero(globals.GetValue(StringLookup.ReadString(48960), StringLookup.ReadString(48975), 1)) ||
                this.IsNonZero(globals.GetValue(StringLookup.ReadString(48960), StringLookup.ReadString(48975), 2)) ||
                this.IsNonZero(globals.GetValue(StringLookup.ReadString(48960), StringLookup.ReadString(48975), 3)) ||
                this.IsNonZero(globals.GetValue(StringLookup.ReadString(48960), StringLookup.ReadString(48975), 4)))
            {
                // The length and the appended path change together, so the returned array stays as
                // long as what was appended.
                carr_len += 1;
                sarr.Add(ExtendedDownloadGroup.pageFiles[6]);
            }

            // Every slot gets the same DefaultValue. With DefaultValue 3 and the seventh page
            // added, the result is seven 3s.
            int[] carr = new int[carr_len];
            for (int j = 0; j < carr_len; j++)
            {
                carr[j] = this.DefaultValue;
            }
            return carr;
        }
    }

    /// <summary>
    /// A FileEntry with two or three page files; the third is used only when AppSession.VK equals
    /// ExportMode.THEME_ORANGE.
    /// </summary>
    public class BasicDownloadGroup : FileEntry
    {
        public BasicDownloadGroup(int index, string name, int defaultValue, string pathA, string pathB) : base(index, name, defaultValue, pathA, pathB, false)
        {

            string[] carr = null;
            // VK is checked when the object is built, so SetPaths reflects the mode at
            // construction. RegisterFiles tests VK again on each call, so the two can differ if VK
            // changes later.
            if (AppSession.VK == ExportMode.THEME_ORANGE)
            {
                carr = new string[]
                {
                     BasicDownloadGroup.pageFiles[0],
                     BasicDownloadGroup.pageFiles[1],
                     BasicDownloadGroup.pageFiles[2]
                };
            }
            else
            {
                carr = new string[]
                {
                     BasicDownloadGroup.pageFiles[0],
                     BasicDownloadGroup.pageFiles[1]
                };
            }

            this.SetPaths = carr;
        }

        /// <summary>
        /// Three paths under InstallDirectory; index 2 is used only in THEME_ORANGE mode.
        /// </summary>
        private static string[] pageFiles = new string[]
        {
             DownloadManagerBase.InstallDirectory + StringLookup.ReadString(49191),
             DownloadManagerBase.InstallDirectory + StringLookup.ReadString(49212),
             DownloadManagerBase.InstallDirectory + StringLookup.ReadString(49233)
        };


        /// <summary>
        /// Always appends the first two pages and, in THEME_ORANGE mode, the third. Returns
        /// DefaultValue once per appended path, e.g. [d, d] normally and [d, d, d] in that mode.
        /// </summary>
        public override int[] RegisterFiles(StringCollection sarr)
        {
            ComponentContext globals = AppSession.Current;
            sarr.Add(BasicDownloadGroup.pageFiles[0]);
            sarr.Add(BasicDownloadGroup.pageFiles[1]);
            int carr_len = 2;
            if (AppSession.VK == ExportMode.THEME_ORANGE)
            {
                sarr.Add(BasicDownloadGroup.pageFiles[2]);
                carr_len = 3;
            }

            int[] carr = new int[carr_len];
            for (int j = 0; j < carr_len; j++)
            {
                carr[j] = this.DefaultValue;
            }
            return carr;
        }
    }

    /// <summary>
    /// Base for the download managers. It holds the item store, the target page size and the base
    /// path for page files, and acts as the IItemListener of each item it inserts. Subclasses
    /// provide Items and may override the file-list members.
    /// </summary>
    public abstract class DownloadManagerBase : IItemListener
    {
        /// <summary>
        /// Signature of ItemChanged, which passes the name of the newly selected entry.
        /// </summary>
        public delegate void ItemChangedHandler(object sender, string frmName);

        
        /// <summary>
        /// Called with an item's label after the item is inserted, or with the entry name when
        /// store.Find returns null.
        /// </summary>
        public abstract void SetStatus(string str);

        
        /// <summary>
        /// Called by ClearItem with the name while the item is still in the store.
        /// </summary>
        public abstract void OnItemCleared(string str);

        
        /// <summary>
        /// Store used for lookup, insertion, removal and locking. Only the four-argument
        /// constructor sets it; after the parameterless one it stays null.
        /// </summary>
        protected IItemContainer store;
        /// <summary>
        /// Page size in base units. ApplyMagnification scales both values by Element.GU / 100, and
        /// their ratio sets the step for EK pages.
        /// </summary>
        protected int baseWidth;
        protected int baseHeight;
        protected string basePath;
        /// <summary>
        /// True between ProcessStartLoading and ProcessEndLoading; OnDataUpdated skips refreshes
        /// while it is set.
        /// </summary>
        private bool isLoading;

        /// <summary>
        /// Subscribes to three static TaxApplication events. Those subscriptions keep the instance
        /// reachable from the static events until DisposeItems removes them.
        /// </summary>
        public DownloadManagerBase(ComponentContext gvars, IItemContainer doc, int target_wi, int target_hi)
        {
            this.store = doc;
            this.baseWidth = target_wi;
            this.baseHeight = target_hi;
            this.isLoading = false;
            // basePath ends with a separator, so an entry's relative page path can be appended
            // directly.
            this.basePath = ApplicationStorage.InstallDir + StringLookup.ReadString(312) + DownloadManagerBase.separatorChar + StringLookup.ReadString(327) + DownloadManagerBase.separatorChar;

            //register events
            TaxApplication.ProcessEndProcessing += new TaxApplication.ProcessEndProcessingEventHandler(this.OnDataUpdated);
            TaxApplication.ProcessStartLoading += new TaxApplication.ProcessStartLoadingEventHandler(this.OnLoadStarted);
            TaxApplication.ProcessEndLoading += new TaxApplication.ProcessEndLoadingEventHandler(this.OnLoadFinished);
        }

        /// <summary>
        /// Sets only isLoading and basePath. The store stays null and no session events are
        /// subscribed, so SetPaused returns at once and OnDataUpdated is never called for such an
        /// instance.
        /// </summary>
        public DownloadManagerBase()
        {
            this.isLoading = false;
            this.basePath = ApplicationStorage.InstallDir + StringLookup.ReadString(312) + DownloadManagerBase.separatorChar + StringLookup.ReadString(327) + DownloadManagerBase.separatorChar;
        }

        /// <summary>
        /// Set by the static constructor to a folder name followed by the platform directory
        /// separator; the group classes prefix their page files with it.
        /// </summary>
        public static string InstallDirectory;
        private static char separatorChar;

        /// <summary>
        /// Runs before any static field of this class is first read, including reads from the group
        /// classes' static initializers.
        /// </summary>
        static DownloadManagerBase()
        {
            DownloadManagerBase.InstallDirectory = StringLookup.ReadString(4790) + System.IO.Path.DirectorySeparatorChar.ToString();
            DownloadManagerBase.separatorChar = System.IO.Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Raised by OnAdded and OnChanged with the entry name when the selection moves to a
        /// different Index.
        /// </summary>
        public event DownloadManagerBase.ItemChangedHandler ItemChanged;

        /// <summary>
        /// Reads AppSession.Current on every access, so a change of current session is picked up
        /// without rebuilding the manager.
        /// </summary>
        protected ComponentContext Session
        {
            get
            {
                return AppSession.Current;
            }
        }

        /// <summary>
        /// Marks every non-null entry inactive and leaves Sources as they are, so the next
        /// DownloadAll or DownloadByName builds new pages for it.
        /// </summary>
        public void ResetItems()
        {
            FileEntry[] arr = this.Items;
            for (int i = 0; i < arr.Length; i++)
            {
                if( arr[i] != null)
                    arr[i].IsActive = false;
            }
        }

        /// <summary>
        /// Subclasses supply the entries. Null slots are allowed, and every loop in this class
        /// skips them.
        /// </summary>
        abstract public FileEntry[] Items { get; }

        /// <summary>
        /// Empty in the base; CoreDownloads returns a folder path.
        /// </summary>
        public virtual string Folder
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Loads a one-page entry and does nothing if it is already active. Otherwise it builds one
        /// DocumentWriter at position 0 for the entry's first path and asks the store for an item
        /// matching DirectoryPath and that writer.
        /// </summary>
        private void LoadSingleItem(int i)
        {
            FileEntry wk = this.Items[i];
            if (wk.IsActive)
            {
                return;
            }

            DocumentWriter graphics = new DocumentWriter(this.Session, wk.DefaultValue, this.baseWidth, this.baseHeight, 0, this.basePath + wk.Paths[0], true);

            IItem screenshot = this.store.Find(wk.DirectoryPath, graphics);
            // The entry is marked active before the null check below, so a failed Find is not
            // retried until ResetItems or ClearItem clears IsActive.
            wk.Sources[0] = graphics;
            wk.IsActive = true;

            if (screenshot != null)
            {
                screenshot.Label = wk.Name;
                IItem dl1 = this.store.Insert(screenshot);
                screenshot.IsVisible = true;
                this.SetStatus(screenshot.Label);
                // Value lets OnAdded and OnChanged map the item back to its entry, and the
                // writer's Tag points to the same entry. Attach registers this manager for the
                // item's callbacks.
                screenshot.Value = wk;
                ((Control)graphics).Tag = wk;
                screenshot.Attach(this);
            }
            else
            {
                // With no item, only the entry name is reported; the writer stays in Sources[0].
                this.SetStatus(wk.Name);
            }
        }

        /// <summary>
        /// Loads a multi-page entry. It builds one DocumentWriter per path in Paths, each given a
        /// vertical position in page units, and then makes a single store.Find call over all of
        /// them.
        /// </summary>
        private void LoadMultiPageItem(int i)
        {
            FileEntry wk = this.Items[i];
            if (wk.IsActive)
            {
                return;
            }

            int carr_len = wk.Paths.GetLength(0);
            // pos counts page slots: ordinary pages advance it by 1 and EK pages by baseWidth /
            // baseHeight. With baseWidth 850, baseHeight 1100 and pages [ordinary, EK, ordinary],
            // the positions are 0, 1 and about 1.7727.
            float pos = 0;
            for (int i2 = 0; i2 < carr_len; i2++)
            {
                wk.Sources[i2] = new DocumentWriter(this.Session, wk.DefaultValue, this.baseWidth, this.baseHeight, pos, this.basePath + wk.Paths[i2], true);
                if (wk.Sources[i2].EK)
                {
                    pos += (float)this.baseWidth / (float)this.baseHeight;
                }
                else
                {
                    pos += 1;
                }
            }

            // Find receives the whole Sources array, not the single writer used by LoadSingleItem.
            IItem screenshot = this.store.Find(wk.DirectoryPath, wk.Sources);

            for (int i2 = 0; i2 < carr_len; i2++)
            {
                // PL is called on every page after Find and before the entry is marked active,
                // whether or not Find returned an item.
                wk.Sources[i2].PL();
            }

            wk.IsActive = true;

            if (screenshot != null)
            {
                screenshot.Label = wk.Name;
                IItem dl1 = this.store.Insert(screenshot);
                screenshot.IsVisible = true;
                this.SetStatus(screenshot.Label);
                // Unlike the single-page path, no Tag is set on the pages; only the item's Value
                // links back to the entry.
                screenshot.Value = wk;
                screenshot.Attach(this);
            }
            else
            {
                this.SetStatus(wk.Name);
            }
        }

        /// <summary>
        /// Loads every non-null, inactive entry in array order and skips any whose IsRequired is
        /// true. IsSingleTarget picks the one-page or the multi-page loader.
        /// </summary>
        public virtual void DownloadAll()
        {
            FileEntry[] arr = this.Items;
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] != null)
                {
                    if (arr[i].IsRequired)
                    {
                        continue;
                    }
                    if (!arr[i].IsActive)
                    {
                        if (arr[i].IsSingleTarget)
                        {
                            this.LoadSingleItem( i );
                        }
                        else
                        {
                            this.LoadMultiPageItem( i );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the first inactive entry whose Name equals name, then stops. Matching entries that
        /// are already active are passed over and the scan goes on, so a later inactive duplicate
        /// would be loaded. No match leaves everything unchanged, and unlike DownloadAll,
        /// IsRequired is not checked.
        /// </summary>
        public void DownloadByName(string name)
        {
            FileEntry[] arr = this.Items;
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] != null)
                {
                    if (name.Equals(arr[i].Name))
                    {
                        if (!arr[i].IsActive)
                        {
                            if (arr[i].IsSingleTarget)
                            {
                                this.LoadSingleItem(i);
                            }
                            else
                            {
                                this.LoadMultiPageItem(i);
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless the store holds a view with this name. Otherwise every entry with
        /// that name is marked inactive, OnItemCleared is called once and the view leaves the store.
        /// </summary>
        public void ClearItem(string name)
        {
            if (this.store.Contains(name))
            {
                FileEntry[] arr = this.Items;
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i] != null)
                    {
                        if (arr[i].Name.Equals(name))
                        {
                            arr[i].IsActive = false;
                        }
                    }
                }
                // OnItemCleared runs while the item is still in the store. Delete then receives
                // whatever Remove returned for the name.
                this.OnItemCleared(name);
                this.store.Delete(this.store.Remove(name));
            }
        }

        /// <summary>
        /// Returns the first non-null entry whose Name is exactly equal (ordinal, case-sensitive
        /// string equality), or null if none matches.
        /// </summary>
        public FileEntry FindItem(string name)
        {
            FileEntry[] arr = this.Items;
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] != null)
                {
                    if (arr[i].Name.Equals(name))
                    {
                        return arr[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Shows the named item and reports whether the name is known. If store.Remove returns an
        /// item, it is made visible and true is returned with was_reset false. Otherwise, if an
        /// entry has that name, it is downloaded, was_reset becomes true and Remove is tried once
        /// more. True is returned even if that second lookup finds nothing; unknown names return
        /// false.
        /// </summary>
        public virtual bool TryActivate(string frm_name, out bool was_reset)
        {
            was_reset = false;
            IItem myform = this.store.Remove(frm_name);

            if (myform != null)
            {
                myform.IsVisible = true;
                return true;
            }

            FileEntry[] arr = this.Items;
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] != null && arr[i].Name.Equals(frm_name))
                {
                    this.DownloadByName(frm_name);
                    was_reset = true;
                    IItem myform2 = this.store.Remove(frm_name);
                    if (myform2 != null)
                    {
                        myform2.IsVisible = true;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Does nothing when there is no store or the store is empty; otherwise passes the flag
        /// straight to store.SetLocked.
        /// </summary>
        public virtual void SetPaused(bool close)
        {
            if(this.store == null || this.store.Count == 0)
                return;
            

            this.store.SetLocked(close);
        }

        /// <summary>
        /// The base list is empty, and a new collection is built on each read, so callers may add
        /// to it freely.
        /// </summary>
        public virtual StringCollection RequiredFiles
        {
            get
            {
                StringCollection sarr = new StringCollection();
                return sarr;
            }
        }

        /// <summary>
        /// Ignores its argument and returns RequiredFiles, so an override of RequiredFiles also
        /// changes this result.
        /// </summary>
        public virtual StringCollection GetItemFiles(InstallOptions taxform)
        {
            return this.RequiredFiles;
        }

        /// <summary>
        /// Throws in the base; a result comes only from classes that override it.
        /// </summary>
        public virtual StringCollection GetUpdateFiles(InstallOptions taxform)
        {
            throw new ApplicationException(StringLookup.ReadString(49254));
        }

        /// <summary>
        /// Returns a new empty collection unless overridden.
        /// </summary>
        public virtual StringCollection GetPendingFiles(InstallOptions taxform)
        {
            StringCollection sarr = new StringCollection();
            return sarr;
        }

        /// <summary>
        /// Throws in the base, like GetUpdateFiles.
        /// </summary>
        public virtual void ApplyFiles(InstallOptions taxform, ReportBuilder target)
        {
            throw new ApplicationException(StringLookup.ReadString(49254));
        }
        // receives update notification, only update the currently selected form
        private void OnDataUpdated(object sender)
        {
            // Refreshes are skipped during a load and while TaxApplication.SuspendUI is set.
            if (this.isLoading || TaxApplication.SuspendUI)
            {
                return;
            }

            // A ComponentContext sender other than the current session is ignored. A sender of any
            // other type, including null, passes this check.
            if (sender is ComponentContext)
            {
                ComponentContext sender2 = sender as ComponentContext;
                if (sender2 != AppSession.Current)
                {
                    return;
                }
            }
            FileEntry[] arr = this.Items;
            for (int i = 0; i < arr.Length; i++)
            {
                // Only entries whose Index matches the selected one are refreshed.
                if( arr[i] != null && FileEntry.SharedCounter == arr[i].Index)
                {
                    // Selected entries that are inactive or have no Sources are skipped; otherwise
                    // PL is called on each page in order.
                    if (arr[i].IsActive && arr[i].Sources != null)
                    {
                        for (int j = 0; j < arr[i].Sources.Length; j++)
                        {
                            arr[i].Sources[j].PL();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the flag set by OnLoadStarted, which lets OnDataUpdated refresh again.
        /// </summary>
        private void OnLoadFinished(object sender)
        {
            this.isLoading = false;
        }

        private void OnLoadStarted(object sender, string path)
        {
            this.isLoading = true;
        }

        /// <summary>
        /// Item callback that makes the item's entry the selected one, refreshes and lays out its
        /// pages, and announces a change of selection. Senders that are not IItem, or whose Value
        /// is not a FileEntry, are ignored.
        /// </summary>
        public void OnAdded(object sender)
        {
            IItem doc = sender as IItem;
            if (doc == null)
            {
                return;
            }
            FileEntry wk = doc.Value as FileEntry;
            if (wk == null)
            {
                return;
            }

            // Compared before SharedCounter is overwritten. If it were read afterwards the values
            // would always match, and ItemChanged would never fire.
            bool form_changed = FileEntry.SharedCounter != wk.Index;

            FileEntry.SharedCounter = wk.Index;
            // Unlike OnChanged, every page is refreshed with PL here before the layout is applied.
            for (int i = 0; i < wk.Sources.Length; i++)
            {
                wk.Sources[i].PL();
            }
            this.ApplyMagnification(wk, doc);
            // ItemChanged and the session's R value change only when the selected Index changes;
            // re-adding the current entry does neither.
            if (form_changed)
            {
                if (this.ItemChanged != null)
                    this.ItemChanged(this, wk.Name);
                AppSession.Current.R = StringLookup.ReadString(49317) + wk.Name;
            }
        }
        /// <summary>
        /// Handled exactly like an addition, so removing an item also makes its entry the selected
        /// one and refreshes its pages.
        /// </summary>
        public void OnRemoved(object sender)
        {
            this.OnAdded(sender);
        }

        /// <summary>
        /// Calls FK and then Dispose on each page of active entries. Inactive entries and null
        /// pages are skipped, and IsActive is left as it is. The view is taken down with it, so it
        /// leaves the session events and refreshes no more pages.
        /// </summary>
        public void DisposeItems()
        {
            // Each -= builds a new delegate for the same method and instance, which matches and
            // removes the handler added by the four-argument constructor.
            TaxApplication.ProcessEndProcessing -= new TaxApplication.ProcessEndProcessingEventHandler(this.OnDataUpdated);
            TaxApplication.ProcessStartLoading -= new TaxApplication.ProcessStartLoadingEventHandler(this.OnLoadStarted);
            TaxApplication.ProcessEndLoading -= new TaxApplication.ProcessEndLoadingEventHandler(this.OnLoadFinished);
            FileEntry[] arr = this.Items;
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] != null)
                {
                    if (arr[i].IsActive)
                    {
                        if (arr[i].Sources == null)
                        {
                            continue;
                        }
                        for (int j = 0; j < arr[i].Sources.Length; j++)
                        {
                            if (arr[i].Sources[j] != null)
                            {
                                arr[i].Sources[j].FK();
                                arr[i].Sources[j].Dispose();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resizes and repositions the entry's pages for the zoom percent in Element.GU, and skips
        /// all work when the entry's Weight already equals the new factor. For example, GU 150 with
        /// baseWidth 800 and baseHeight 1000 gives magnify 1.5, hi 1500 and wi 1200, so each page
        /// becomes 1220 by 1520.
        /// </summary>
        private void ApplyMagnification(FileEntry wk, IItem doc)
        {
            float magnify = 1f * (float)Element.GU / 100;
            if (wk.Weight == magnify)
            {
                return;
            }
            wk.Weight = magnify;
            // Open and Close bracket the layout changes on the item.
            doc.Open();
            int hi = ( int)( this.baseHeight * magnify);
            int wi = ( int)( this.baseWidth * magnify);
            float pos = 0;
            for (int i = 0; i < wk.Sources.Length; i++)
            {
                // Each page starts at x 0 and y (hi + 20) × pos, where pos advances as in
                // LoadMultiPageItem. With hi 1500 and a first EK page of ratio 0.8, the second
                // page starts at y 1216.
                wk.Sources[i].Location = new System.Drawing.Point(0, (int)((hi + 20) * pos));
                wk.Sources[i].Size = new System.Drawing.Size(wi + 20, hi + 20);
                if (wk.Sources[i].EK)
                {
                    pos += (float)this.baseWidth / (float)this.baseHeight;
                }
                else
                {
                    pos += 1;
                }
            }

            doc.Close();
        }
        //set form's magnification
        public void OnChanged(object sender)
        {
            IItem doc = sender as IItem;
            if (doc == null)
            {
                return;
            }
            FileEntry wk = doc.Value as FileEntry;
            if (wk == null)
            {
                return;
            }

            // ItemChanged fires and R is set before SharedCounter is updated, so the test sees the
            // old selection. Pages are only laid out here, not refreshed with PL.
            if (FileEntry.SharedCounter != wk.Index)
            {
                if (this.ItemChanged != null)
                    this.ItemChanged(this, wk.Name);
                AppSession.Current.R = StringLookup.ReadString(49317) + wk.Name;
            }
            FileEntry.SharedCounter = wk.Index;

            this.ApplyMagnification(wk, doc);
        }
        // helper function if use variables that can be either int or double
        protected double ToDouble(object obj)
        {
            // Tries unboxing as double, then as int, and catches the exception each failed
            // unboxing throws. A boxed int 7 fails the first cast and returns 7.0; null, a boxed
            // float or a string returns 0.
            try
            {
                return (double)obj;
            }
            catch (Exception) { }
            try
            {
                return (int)obj;
            }

            catch (Exception)
            {
                return 0;
            }
        }


        /// <summary>
        /// Reads a session cell as text and parses it with double.TryParse under the current
        /// culture. Returns 0 when parsing fails or the value lies in the near-zero band, so 0.004
        /// gives 0 and 12.5 gives 12.5. Because near-zero values already come back as 0, a != 0
        /// test on the result agrees with IsSignificant.
        /// </summary>
        protected double GetNumericValue(string table, string column)
        {
            double ret = 0;
            if (!double.TryParse(this.Session.GetData(table, column).ToString(), out ret))
            {
                return 0;
            }
            if (this.IsNearZero(ret))
            {
                return 0;
            }
            return ret;
        }

        /// <summary>
        /// Row-indexed form of the method above, with the same parsing and near-zero rules.
        /// </summary>
        protected double GetNumericValue(string table, string column, int row)
        {
            double ret = 0;
            if (!double.TryParse(this.Session.GetData(table, column, row).ToString(), out ret))
            {
                return 0;
            }
            if (this.IsNearZero(ret))
            {
                return 0;
            }
            return ret;
        }


        /// <summary>
        /// True for values strictly between -0.0099 and 0.0099; IsSignificant is its exact
        /// negation.
        /// </summary>
        protected bool IsNearZero(double number)
        {
            return number > -0.0099 && number < 0.0099;
        }

        protected bool IsSignificant(double number)
        {
            return !(number > -0.0099 && number < 0.0099);
        }

        /// <summary>
        /// Any exception from the lookup or from ToString is swallowed and yields an empty string.
        /// </summary>
        protected string GetStringValue(string table, string column)
        {
            try
            {
                return this.Session.GetData(table, column).ToString();
            }
            catch (Exception) { }
            return "";
        }

        /// <summary>
        /// Same rule for a DataRow: a missing column throws inside the try and yields an empty
        /// string, and a DBNull cell also gives an empty string through its ToString.
        /// </summary>
        protected string GetStringValue(DataRow drow, string column)
        {
            try
            {
                return drow[column].ToString();
            }
            catch (Exception)
            {
            }
            return "";
        }
    }

    /// <summary>
    /// Download set whose entries live in a static array shared by every instance, so IsActive,
    /// Sources and Weight set through one instance are seen by the others.
    /// </summary>
    public class CoreDownloads : DocumentExportBase
    {
        #region files
        // folders
        private static string formsFolder;

        // file sets
        private static string[] firstFormPages;

        private static string[] summaryPages;

        private static string[] secondFormPages;

        private static FileEntry[] entries;

        #endregion

        /// <summary>
        /// Besides the base setup, each new instance overwrites the global RuntimeSettings product
        /// title and subtitle and clears ProductFolder.
        /// </summary>
        public CoreDownloads(ComponentContext gvars, IItemContainer doc, int target_wi, int target_hi)
            : base(gvars, doc, target_wi, target_hi)
        {
            RuntimeSettings.ProductTitle = StringLookup.ReadString(5278);
            RuntimeSettings.ProductSubtitle = StringLookup.ReadString(5305);
            RuntimeSettings.ProductFolder = "";
        }

        static CoreDownloads()
        {
            // formsFolder ends with the separator, so page names are appended directly.
            CoreDownloads.formsFolder = StringLookup.ReadString(8715) + System.IO.Path.DirectorySeparatorChar.ToString();
            CoreDownloads.firstFormPages = new string[]
            {
                CoreDownloads.formsFolder + StringLookup.ReadString(49445),
                CoreDownloads.formsFolder + StringLookup.ReadString(49472),
                CoreDownloads.formsFolder + StringLookup.ReadString(49499)
            };

            CoreDownloads.summaryPages = new string[]
            {
                CoreDownloads.formsFolder + StringLookup.ReadString(49526),
                CoreDownloads.formsFolder + StringLookup.ReadString(49553),
                CoreDownloads.formsFolder + StringLookup.ReadString(49580)
            };

            CoreDownloads.secondFormPages = new string[]
            {
                CoreDownloads.formsFolder + StringLookup.ReadString(49607),
                CoreDownloads.formsFolder + StringLookup.ReadString(49636),
                CoreDownloads.formsFolder + StringLookup.ReadString(49665),
                CoreDownloads.formsFolder + StringLookup.ReadString(49694),
                CoreDownloads.formsFolder + StringLookup.ReadString(49723)
            };

            // Entries with -1 and a page array are multi-page forms; the rest name their own
            // files. The Index values set the selection order used with SharedCounter.
            CoreDownloads.entries = new FileEntry[]
            {
                 new FileEntry(20, StringLookup.ReadString(4966), -1, CoreDownloads.firstFormPages, StringLookup.ReadString(49752), StringLookup.ReadString(49791), false),
                 new FileEntry(21, StringLookup.ReadString(5536), -1, CoreDownloads.secondFormPages, StringLookup.ReadString(49840), StringLookup.ReadString(49887), false),
                 new FileEntry(22, StringLookup.ReadString(49342), CoreDownloads.formsFolder+StringLookup.ReadString(49940), StringLookup.ReadString(49961), StringLookup.ReadString(50034), false),
                 new FileEntry(23, StringLookup.ReadString(4977), CoreDownloads.formsFolder+StringLookup.ReadString(50149), DocumentExportBase.DefaultLocaleKey, DocumentExportBase.DefaultFontName, true),
                 new FileEntry(24, StringLookup.ReadString(4997), CoreDownloads.formsFolder+StringLookup.ReadString(50172), CoreDownloads.formsFolder+StringLookup.ReadString(50203), DocumentExportBase.DefaultHeaderText, DocumentExportBase.DefaultFooterText, true),
                 new FileEntry(26, StringLookup.ReadString(49355), CoreDownloads.formsFolder+StringLookup.ReadString(50234), StringLookup.ReadString(50253), StringLookup.ReadString(50346), true),
                 new FileEntry(27, StringLookup.ReadString(49370), CoreDownloads.formsFolder+StringLookup.ReadString(50463), StringLookup.ReadString(50482), StringLookup.ReadString(50601), true),
                 new FileEntry(28, StringLookup.ReadString(49385), CoreDownloads.formsFolder+StringLookup.ReadString(50781), StringLookup.ReadString(50804), StringLookup.ReadString(50925), true),
                 new FileEntry(29, StringLookup.ReadString(49415), CoreDownloads.formsFolder+StringLookup.ReadString(51095), CoreDownloads.formsFolder+StringLookup.ReadString(51124), StringLookup.ReadString(51153), StringLookup.ReadString(51258), true),
                 new FileEntry(30, StringLookup.ReadString(5271), -1, CoreDownloads.summaryPages, DocumentExportBase.DefaultTitleText, DocumentExportBase.DefaultSubtitleText, false)
            };
        }

        public override FileEntry[] Items
        {
            get { return CoreDownloads.entries; }
        }

        /// <summary>
        /// After the base configuration, the named entry's PathList[1] is set to the same path that
        /// Folder returns. An unknown name leaves everything unchanged.
        /// </summary>
        public override void ConfigureTemplates(DownloadManagerBase toolset)
        {
            base.ConfigureTemplates(toolset);
            FileEntry wk = toolset.FindItem(StringLookup.ReadString(4928));
            if (wk != null)
            {
                wk.PathList[1] = StringLookup.ReadString(4790) + System.IO.Path.DirectorySeparatorChar.ToString() + StringLookup.ReadString(4939);
            }
        }

        public override string Folder
        {
            get
            {
                return StringLookup.ReadString(4790) + System.IO.Path.DirectorySeparatorChar.ToString() + StringLookup.ReadString(4939);
            }
        }

        /// <summary>
        /// Builds the list of form names to include, and the first two are always listed. While
        /// IsRunning, the next three are listed unconditionally and the method returns with five
        /// names. Otherwise each form is added only when its session values are non-zero.
        /// </summary>
        public override StringCollection RequiredFiles
        {
            get
            {
                StringCollection sarr = new StringCollection();
                sarr.Add(StringLookup.ReadString(4966));
                sarr.Add(StringLookup.ReadString(5536));

                if (IsRunning)
                {
                    sarr.Add(StringLookup.ReadString(49342));
                }
                else if (this.GetNumericValue(StringLookup.ReadString(49322), StringLookup.ReadString(49331)) != 0 )
                {
                    sarr.Add(StringLookup.ReadString(49342));
                }
                if (IsRunning)
                {
                    sarr.Add(StringLookup.ReadString(4977));
                }
                else if (this.GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(4984)) != 0 )
                {
                    sarr.Add(StringLookup.ReadString(4977));
                }
                // Any one of seven columns is enough. IsSignificant on a GetNumericValue result
                // gives the same answer as != 0, since that method already maps the near-zero band
                // to 0.
                if (IsRunning)
                {
                    sarr.Add(StringLookup.ReadString(4997));
                }
                else if (this.GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5006)) != 0 ||
                    this.IsSignificant(this.GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5019))) ||
                        this.GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5030)) != 0 ||
                        this.GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5041)) != 0 ||
                        this.GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5052)) != 0 ||
                        this.GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5063)) != 0 ||
                        this.GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5076)) != 0)
                {
                    sarr.Add(StringLookup.ReadString(4997));
                }
                
                // The last four names are checked only when IsRunning is false.
                if (IsRunning)
                {
                    return sarr;
                }

                if (this.GetNumericValue(StringLookup.ReadString(49355), StringLookup.ReadString(9346)) != 0 )
                {
                    sarr.Add(StringLookup.ReadString(49355));
                }

                if (this.GetNumericValue(StringLookup.ReadString(49370), StringLookup.ReadString(5682)) != 0 )
                {
                    sarr.Add(StringLookup.ReadString(49370));
                }

                // This form is listed when either of its two columns is non-zero.
                if (this.GetNumericValue(StringLookup.ReadString(49385), StringLookup.ReadString(49404)) != 0 || this.GetNumericValue(StringLookup.ReadString(49385), StringLookup.ReadString(5019)) != 0 )
                {
                    sarr.Add(StringLookup.ReadString(49385));
                }
                if (this.GetNumericValue(StringLookup.ReadString(49415), StringLookup.ReadString(49434)) != 0 )
                {
                    sarr.Add(StringLookup.ReadString(49415));
                }

                return sarr;
            }
        }


        /// <summary>
        /// Lists which of the last four forms need updating, using session data only. Some forms
        /// are tested on more columns than in RequiredFiles, so a form can appear here even when
        /// RequiredFiles leaves it out.
        /// </summary>
        public override StringCollection GetUpdateFiles(InstallOptions taxform)
        {
            StringCollection sarr = new StringCollection();

            if (this.GetNumericValue(StringLookup.ReadString(49355), StringLookup.ReadString(9346)) != 0 || this.GetNumericValue(StringLookup.ReadString(49355), StringLookup.ReadString(9370)) != 0 )
            {
                sarr.Add(StringLookup.ReadString(49355));
            }
            if (this.GetNumericValue(StringLookup.ReadString(49370), StringLookup.ReadString(5682)) != 0 || this.GetNumericValue(StringLookup.ReadString(49370), StringLookup.ReadString(9357)) != 0 || this.GetNumericValue(StringLookup.ReadString(49370), StringLookup.ReadString(5030)) != 0 )
            {
                sarr.Add(StringLookup.ReadString(49370));
            }

            if (this.GetNumericValue(StringLookup.ReadString(49385), StringLookup.ReadString(49404)) != 0 || this.GetNumericValue(StringLookup.ReadString(49385), StringLookup.ReadString(5041)) != 0 )
            {
                sarr.Add(StringLookup.ReadString(49385));
            }
            if (this.GetNumericValue(StringLookup.ReadString(49415), StringLookup.ReadString(49434)) != 0 )
            {
                sarr.Add(StringLookup.ReadString(49415));
            }
            return sarr;
        }
    }

    /// <summary>
    /// Download set whose entries are an instance field, so each instance keeps its own IsActive
    /// and page state, unlike CoreDownloads.
    /// </summary>
    public class ReportDownloads : DocumentExportBase
    {
        #region files
        // folders
        private static string formsFolder;

        private static string[] summaryPages;

        private static string[] scheduleFormPages;

        /// <summary>
        /// This initializer reads scheduleFormPages and formsFolder, which the static constructor
        /// has already set, since it runs before the first instance is created. FixedDescriptor
        /// sits in the array at Index 24, so it is assignable to FileEntry.
        /// </summary>
        private FileEntry[] entries = new FileEntry[]
        {
             new FileEntry(20, StringLookup.ReadString(4966), -1, ReportDownloads.scheduleFormPages, StringLookup.ReadString(51535), StringLookup.ReadString(51608), false),
             new FileEntry(21, StringLookup.ReadString(4977), ReportDownloads.formsFolder + StringLookup.ReadString(51697), DocumentExportBase.DefaultLocaleKey, DocumentExportBase.DefaultFontName, true),
             new FileEntry(22, StringLookup.ReadString(4997), ReportDownloads.formsFolder + StringLookup.ReadString(51720), ReportDownloads.formsFolder + StringLookup.ReadString(51751), DocumentExportBase.DefaultHeaderText, DocumentExportBase.DefaultFooterText, true),
             new FileEntry(23, StringLookup.ReadString(5567), ReportDownloads.formsFolder + StringLookup.ReadString(51782), StringLookup.ReadString(51807), StringLookup.ReadString(51930), true),
            new FixedDescriptor(24, true, true),
             new FileEntry(25, StringLookup.ReadString(52136), ReportDownloads.formsFolder + StringLookup.ReadString(52149), StringLookup.ReadString(52168), StringLookup.ReadString(52279), true),
             new FileEntry(26, StringLookup.ReadString(5271), -1, ReportDownloads.summaryPages, DocumentExportBase.DefaultTitleText, DocumentExportBase.DefaultSubtitleText, true)
        };
        #endregion

        static ReportDownloads()
        {
            ReportDownloads.formsFolder = StringLookup.ReadString(52469) + System.IO.Path.DirectorySeparatorChar.ToString();

            ReportDownloads.summaryPages = new string[]
            {
                ReportDownloads.formsFolder + StringLookup.ReadString(52494),
                ReportDownloads.formsFolder + StringLookup.ReadString(52521),
                ReportDownloads.formsFolder + StringLookup.ReadString(52548)
            };

            ReportDownloads.scheduleFormPages = new string[]
            {
                ReportDownloads.formsFolder + StringLookup.ReadString(52575),
                ReportDownloads.formsFolder + StringLookup.ReadString(52602),
                ReportDownloads.formsFolder + StringLookup.ReadString(52629),
                ReportDownloads.formsFolder + StringLookup.ReadString(52656)
            };
        }
        public ReportDownloads(ComponentContext gvars, IItemContainer doc, int target_wi, int target_hi)
            : base(gvars, doc, target_wi, target_hi)
        {
        }


        public override FileEntry[] Items
        {
            get
            {
                return this.entries;
            }
        }

        /// <summary>
        /// The first name is always listed; the second is listed when IsRunning is true or its
        /// column is non-zero.
        /// </summary>
        public override StringCollection RequiredFiles
        {
            get
            {
                StringCollection sarr = new StringCollection();
                sarr.Add(StringLookup.ReadString(4966));
                if (IsRunning || this.GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(4984)) != 0 )
                {
                    sarr.Add(StringLookup.ReadString(4977));
                }

                // The nested name is considered only when the outer form is listed. It is tested
                // with the raw Session.GetValue and IsSignificant rather than GetNumericValue.
                if (this.IsSignificant(this.GetNumericValue(StringLookup.ReadString(5547), StringLookup.ReadString(5556))))
                {
                    sarr.Add(StringLookup.ReadString(5567));
                    if (this.IsSignificant(this.Session.GetValue(StringLookup.ReadString(5547), StringLookup.ReadString(5574))))
                    {
                        sarr.Add(StringLookup.ReadString(5585));
                    }
                }

                // While IsRunning, the last two checks are skipped.
                if (IsRunning)
                {
                    return sarr;
                }

                if (this.GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5019)) != 0 || this.IsSignificant(this.GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5006))) || this.GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5556)) != 0 )
                {
                    sarr.Add(StringLookup.ReadString(4997));
                }
                if (this.GetNumericValue(StringLookup.ReadString(51432), StringLookup.ReadString(5682)) != 0 || this.GetNumericValue(StringLookup.ReadString(51432), StringLookup.ReadString(4984)) != 0 || this.GetNumericValue(StringLookup.ReadString(51432), StringLookup.ReadString(5006)) != 0 )
                {
                    sarr.Add(StringLookup.ReadString(51432));
                }
                return sarr;
            }
        }

        /// <summary>
        /// Uses the same three-column test as the last block of RequiredFiles. When IsRunning is
        /// false, that form therefore appears in both lists or in neither.
        /// </summary>
        public override StringCollection GetUpdateFiles(InstallOptions taxform)
        {
            StringCollection sarr = new StringCollection();
            if (this.GetNumericValue(StringLookup.ReadString(51432), StringLookup.ReadString(5682)) != 0 || this.GetNumericValue(StringLookup.ReadString(51432), StringLookup.ReadString(4984)) != 0 || this.GetNumericValue(StringLookup.ReadString(51432), StringLookup.ReadString(5006)) != 0 )
            {
                sarr.Add(StringLookup.ReadString(51432));
            }
            return sarr;
        }

        /// <summary>
        /// Selects rows with a filter and a sort order. Only when HasPendingRows accepts them does
        /// it build a new empty table, copy the rows in with WriteRows and append the table to
        /// target under form_name; otherwise target is left untouched.
        /// </summary>
        protected override void WriteHeaderSection(ReportBuilder target, DataTable dt, string form_name)
        {
            DataRow[] arr = dt.Select(StringLookup.ReadString(51447), StringLookup.ReadString(1050));
            if (this.HasPendingRows(arr))
            {

                DataTable dt2 = target.CreateEmptyTable(StringLookup.ReadString(5547));
                this.WriteRows(dt2, arr, target);

                target.AppendTable(dt2, form_name, StringLookup.ReadString(51512));
            }
        }
    }
}

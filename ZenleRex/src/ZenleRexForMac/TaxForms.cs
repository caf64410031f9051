/*
 * Lets the user choose which optional federal and provincial forms are attached, using a sheet
 * with an available table and an added table per jurisdiction. WindowDidLoad fills each added
 * table from optional forms already loaded, and each available table from optional forms not
 * loaded, filtered by that side's search text. Add and remove actions, fired by buttons or double
 * clicks, move one row between the paired array controllers and set the matched form's changed
 * flag. Rows are dictionaries holding ShortDesc and Desc, and a form is found again by matching
 * both strings. ShowModal blocks until Cancel or Done stops the modal loop, and only Done makes it
 * return true.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using ZenleRex;
using ZenleRex.Forms;
using ZenleRex.TaxEngine2021;
using System.Reflection;

namespace ZenleRexForMac
{
    /// <summary>
    /// Register exposes the class to the Objective-C runtime under this name so the nib can create
    /// it.
    /// </summary>
    [Register("TaxForms")]
    public class TaxForms : NSWindowController
    {
        #region Class constructors

        /// <summary>
        /// Used by the runtime to wrap an existing native instance; it leaves both form collections
        /// unset.
        /// </summary>
        public TaxForms (IntPtr handle) : base (handle)
        {
        }

        /// <summary>
        /// Loads the window from the nib named by the resource string; both collections must be
        /// non-null before the window loads, since WindowDidLoad reads them straight away.
        /// </summary>
        public TaxForms (ZenleRexForms fed, ZenleRexForms prov) : base (Get.R(203389))
        {
            m_fedForms = fed;
            m_provForms = prov;
        }
        #endregion

        private ZenleRexForms m_fedForms;
        private ZenleRexForms m_provForms;
        /// <summary>
        /// Reset to false by ShowModal and set to true only by Done, so closing any other way
        /// reports a cancel.
        /// </summary>
        private	bool		m_ok;
        /// <summary>
        /// Set in WindowDidLoad from the first provincial form's short description; while false,
        /// the federal form whose ShortDesc equals Get.R(9578) is left out of both federal tables.
        /// </summary>
        private bool        m_WC2023InfoLoaded;
        /// <summary>
        /// Provincial forms scanned by WindowDidLoad and UpdateProvAvailRow; m_numForm is how many
        /// leading entries they scan.
        /// </summary>
        private	ZenleRexForm[] m_formsArray;
        private	int			m_numForm;

        [Outlet]
        NSButton _fedAddBnt{get; set;}

        [Outlet]
        NSArrayController _fedAddedArrayControler{get; set;}

        [Outlet]
        NSTableView _fedAddedForms{get; set;}

        [Outlet]
        NSArrayController _fedAvailArrayControler{get; set;}

        [Outlet]
        NSTableView _fedAvailForms{get; set;}

        [Outlet]
        NSButton _fedRmBnt{get; set;}

        [Outlet]
        NSButton _provAddBnt{get; set;}

        [Outlet]
        NSArrayController _provAddedArrayControler{get; set;}

        [Outlet]
        NSTableView _provAddedForms{get; set;}

        [Outlet]
        NSArrayController _provAvailArrayControler{get; set;}

        [Outlet]
        NSTableView _provAvailForms{get; set;}

        [Outlet]
        NSButton _provRmBnt{get; set;}

        [Outlet]
        NSSearchField formsFedSearchText{get; set;}

        [Outlet]
        NSSearchField formsProvSearchText{get; set;}

        /// <summary>
        /// Runs once the nib's outlets are connected, so the buttons and tables used here are
        /// already set.
        /// </summary>
        public override void AwakeFromNib ()
        {
            base.AwakeFromNib ();

            System.Reflection.Assembly AS = System.Reflection.Assembly.GetExecutingAssembly ();
            // The resource name is the assembly name prefix plus a resource string; one image is
            // shared by both add buttons and, below, another by both remove buttons, each scaled
            // to 32 by 32 points.
            NSImage NI = NSImage.FromStream (AS.GetManifestResourceStream(MainWindow.assemblyName + Get.R(203274)));
            NI.Size = new CGSize (32, 32);
            _fedAddBnt.Image = _provAddBnt.Image = NI;
            NI = NSImage.FromStream (AS.GetManifestResourceStream(MainWindow.assemblyName + Get.R(203317)));
            NI.Size = new CGSize (32, 32);
            _fedRmBnt.Image = _provRmBnt.Image = NI;

            // A double click in a table calls the same action as the matching button, passing a
            // null sender, which the actions ignore.
            _fedAvailForms.DoubleClick += new EventHandler(FedAvailFormsTV_DoubleClick);
            _fedAddedForms.DoubleClick += new EventHandler(FedAddedFormsTV_DoubleClick);
            _provAvailForms.DoubleClick += new EventHandler(ProvAvailFormsTV_DoubleClick);
            _provAddedForms.DoubleClick += new EventHandler(ProvAddedFormsTV_DoubleClick);
        }

        #region Close, Cancel, Done Buttons

        /// <summary>
        /// Closes the sheet with m_ok left false; changed flags already set on forms by add or
        /// remove are left as they are.
        /// </summary>
        [Action("CancelBnt:")]
        void Cancel (Foundation.NSObject sender)
        {
            // StopModal comes first so RunModalForWindow inside ShowModal returns; EndSheet then
            // detaches the sheet and OrderOut hides it.
            NSApplication.SharedApplication.StopModal ();
            NSApplication.SharedApplication.EndSheet (Window);
            Window.OrderOut (sender);
        }

        [Action("OKBnt:")]
        void Done (Foundation.NSObject sender)
        {
            // Set before stopping the modal loop so ShowModal reads true once RunModalForWindow
            // returns.
            m_ok = true;
            NSApplication.SharedApplication.StopModal ();
            NSApplication.SharedApplication.EndSheet (Window);
            Window.OrderOut (sender);
        }

        #endregion

        #region Sheets

        /// <summary>
        /// Attaches the window as a sheet on NewParent and blocks in a modal loop until Cancel or
        /// Done calls StopModal.
        /// </summary>
        public bool ShowModal (NSWindow NewParent)
        {
            m_ok = false;

            NSApplication.SharedApplication.BeginSheet (Window, NewParent);

            // The result comes from m_ok, not from this modal response code.
            IntPtr answer = (IntPtr)NSApplication.SharedApplication.RunModalForWindow (Window);

            return m_ok;
        }
        #endregion

        #region Add/Remove Forms
        /// <summary>
        /// Read on each access, so it always gives the engine manager current at that moment.
        /// </summary>
        TaxEngineManager engsetMgr => TaxApplication.CurrentEngineManager;

        /// <summary>
        /// Fills the added tables first, then rebuilds the available tables, so between them every
        /// listed optional form appears in exactly one table per side.
        /// </summary>
        public override void WindowDidLoad ()
        {
            base.WindowDidLoad ();

            //code to check if it's a OntBus
            if (m_provForms.AllForms.Length > 1)
            {
                string testStringGov = m_provForms.AllForms[0].ShortDesc;
                // Only the first provincial form is tested, and only when there are at least two;
                // a match on any one of the four resource strings is enough.
                if ((testStringGov.IndexOf(Get.R(203171)) != -1) || (testStringGov.IndexOf(Get.R(203356)) != -1) || (testStringGov.IndexOf(Get.R(203367)) != -1) || (testStringGov.IndexOf(Get.R(203378)) != -1))
                    m_WC2023InfoLoaded = true;
            }

            // Null entries and non-optional forms are skipped; only forms already loaded go into
            // the added table here.
            for (int i = 0; i < m_fedForms.AllForms.Length; i++)
            {
                if (m_fedForms.AllForms[i] != null)
                {
                    if (m_fedForms.AllForms[i].optional)
                    {
                        // The gated form is skipped before the loaded test, so while the flag is
                        // false it never shows even if loaded.
                        if (!m_WC2023InfoLoaded && m_fedForms.AllForms[i].ShortDesc.Equals(Get.R(9578)))
                            continue;

                        if (m_fedForms.AllForms[i].loaded)
                            addRow (_fedAddedArrayControler, m_fedForms.AllForms[i].ShortDesc, m_fedForms.AllForms[i].Desc);
                    }
                }
            }
            UpdateFedAvailRow ();

            //now do the prov
            m_formsArray = m_provForms.AllForms;
            m_numForm = m_formsArray.Length;
            // For the province symbol equal to this resource string, only the first
            // QC_MAX_PUB_FORMID entries are scanned here and in UpdateProvAvailRow; ProvAdd and
            // ProvRemove still search the whole array.
            if (TaxApplication.CurrentEngineManager.ProvSymbol.Equals(Get.R(10477)))
                m_numForm = ZenleRexQCForms.QC_MAX_PUB_FORMID;

            for (int i = 0; i < m_numForm; i++)
            {
                // Unlike the federal loop there is no null check, so every entry below m_numForm
                // must be non-null.
                if (m_formsArray[i].optional && m_formsArray[i].loaded)
                    addRow (_provAddedArrayControler, m_formsArray[i].ShortDesc, m_formsArray[i].Desc);
            }

            UpdateProvAvailRow ();

            return;
        }

        /// <summary>
        /// Clears the federal available table and refills it with optional, not-loaded forms whose
        /// name, Desc or ShortDesc contains the search text; an empty search lists all of them.
        /// </summary>
        private void UpdateFedAvailRow ()
        {
            string str;

            // Removing from the last index down keeps the remaining indices valid while the
            // controller shrinks.
            for (int i = _fedAvailArrayControler.ArrangedObjects().Length - 1; i >= 0; i--)
                _fedAvailArrayControler.RemoveAt (i);
            // Trimmed and upper-cased, and each field is upper-cased before Contains, so matching
            // ignores case and surrounding spaces: " ab " becomes "AB" and matches a Desc of
            // "Tab".
            str = formsFedSearchText.StringValue.Trim().ToUpper();
            for (int i = 0; i < m_fedForms.AllForms.Length; i++)
            {
                if (m_fedForms.AllForms[i] != null &&
                    m_fedForms.AllForms[i].optional &&
                    (m_WC2023InfoLoaded || !m_fedForms.AllForms[i].ShortDesc.Equals(Get.R(9578))) &&
                    !m_fedForms.AllForms[i].loaded)
                {
                    if (string.IsNullOrEmpty(str) ||
                        m_fedForms.AllForms[i].name.ToUpper().Contains (str) ||
                        m_fedForms.AllForms[i].Desc.ToUpper().Contains (str) ||
                        m_fedForms.AllForms[i].ShortDesc.ToUpper().Contains (str))
                        addRow (_fedAvailArrayControler, m_fedForms.AllForms[i].ShortDesc, m_fedForms.AllForms[i].Desc);
                }
            }
            return;
        }

        /// <summary>
        /// Provincial counterpart of UpdateFedAvailRow, limited to the first m_numForm entries of
        /// m_formsArray and with no null check or gated form.
        /// </summary>
        private void UpdateProvAvailRow ()
		{
            string str;

            for (int i = _provAvailArrayControler.ArrangedObjects().Length - 1; i >= 0; i--)
                _provAvailArrayControler.RemoveAt (i);

            str = formsProvSearchText.StringValue.Trim().ToUpper();
            for (int i = 0; i < m_numForm; i++)
            {
                if (m_formsArray[i].optional && !m_formsArray[i].loaded)
                {
                    // With search text, a form matching none of the three fields is skipped;
                    // without it, every candidate is added.
                    if (!string.IsNullOrEmpty(str))
                    {
                        if (!m_formsArray[i].name.ToUpper().Contains (str) &&
                            !m_formsArray[i].Desc.ToUpper().Contains (str) &&
                            !m_formsArray[i].ShortDesc.ToUpper().Contains (str))
                            continue;
                    }
                    addRow (_provAvailArrayControler, m_formsArray[i].ShortDesc, m_formsArray[i].Desc);
                }
            }
            return;
		}

        /// <summary>
        /// Appends one row to A as a dictionary with two entries, the short description and the
        /// description, under two resource-string keys.
        /// </summary>
        private void addRow (NSArrayController A, string str, string desc)
        {
            List<NSString> tso = new List<NSString> ();
            NSMutableDictionary P;

            tso.Add (new NSString (str));
            tso.Add (new NSString (desc));

            List<NSString> key = new List<NSString>();
            // These keys must stay the same as those the add and remove actions use to read a row
            // back.
            key.Add (new NSString (Get.R(202117)));
            key.Add (new NSString (Get.R(88945)));
            P = NSMutableDictionary.FromObjectsAndKeys (tso.ToArray(), key.ToArray());

            A.AddObject (P);
        }

        /// <summary>
        /// Moves the selected available federal row to the added table and marks the matching form.
        /// </summary>
        [Action("FedAdd:")]
        void FedAdd (Foundation.NSObject sender)
        {
            // Returns when nothing is selected or the selection index lies past the arranged rows.
            if (_fedAvailArrayControler.SelectionIndexes.Count == 0 || _fedAvailArrayControler.SelectionIndex >= _fedAvailArrayControler.ArrangedObjects().Length)
                return;	//user has not Selected any rows

            try
            {
                NSObject row = _fedAvailArrayControler.ArrangedObjects()[_fedAvailArrayControler.SelectionIndex];
                NSDictionary dic = row as NSDictionary;
                string shortStr = (string)(NSString)dic[Get.R(202117)];
                string desc = (string)(NSString)dic[Get.R(88945)];

                // The first optional, non-null form whose ShortDesc and Desc both equal the row's
                // strings is used; break stops at that one.
                for (int i = 0; i < m_fedForms.AllForms.Length; i++)
                {
                    if (m_fedForms.AllForms[i] != null &&
                        m_fedForms.AllForms[i].optional && shortStr.Equals(m_fedForms.AllForms[i].ShortDesc) &&
                        desc.Equals(m_fedForms.AllForms[i].Desc))
                    {
                        addRow (_fedAddedArrayControler, shortStr, desc);
                        // The added row is appended first, then the selected row is removed from
                        // the available controller, whose selection index still points at it.
                        _fedAvailArrayControler.RemoveAt (_fedAvailArrayControler.SelectionIndex);

                        // changed is true exactly when the choice differs from loaded: a form not
                        // loaded that is added gets true, and removing it again sets false; a
                        // loaded form removed then added back returns to false.
                        if (m_fedForms.AllForms[i].loaded)
                        {
                            m_fedForms.AllForms[i].changed = false;
                        }
                        else
                        {
                            m_fedForms.AllForms[i].changed = true;
                        }
                        break;
                    }
                }

                return;
            }
            catch (Exception e)
            {
                // Any exception, such as a row that is not a dictionary, is written to debug
                // output and the action does nothing more.
                Debug.WriteLine ("Forms: " + e.Message);
                return;
            }
        }

        /// <summary>
        /// Moves the selected added federal row back to the available table; the same match as
        /// FedAdd finds the form.
        /// </summary>
        [Action("FedRemove:")]
		void FedRemove (Foundation.NSObject sender)
		{
            if (_fedAddedArrayControler.SelectionIndexes.Count == 0 || _fedAddedArrayControler.SelectionIndex >= _fedAddedArrayControler.ArrangedObjects().Length)
                return; //user has not Selected any rows

            try
            {
                NSObject row = _fedAddedArrayControler.ArrangedObjects()[_fedAddedArrayControler.SelectionIndex];
                NSDictionary dic = row as NSDictionary;
                string shortStr = (string)(NSString)dic[Get.R(202117)];
                string desc = (string)(NSString)dic[Get.R(88945)];

                for (int i = 0; i < m_fedForms.AllForms.Length; i++)
                {
                    if (m_fedForms.AllForms[i] != null &&
                        m_fedForms.AllForms[i].optional && shortStr.Equals(m_fedForms.AllForms[i].ShortDesc) &&
                        desc.Equals(m_fedForms.AllForms[i].Desc))
                    {
                        addRow (_fedAvailArrayControler, shortStr, desc);
                        _fedAddedArrayControler.RemoveAt (_fedAddedArrayControler.SelectionIndex);

                        // Inverse of FedAdd: removing a form that is not loaded clears changed,
                        // and removing a loaded form sets it.
                        if (!m_fedForms.AllForms[i].loaded)
                        {
                            m_fedForms.AllForms[i].changed = false;
                        }
                        else
                        {
                            m_fedForms.AllForms[i].changed = true;
                        }
                        break;
                    }
                }
                return;
            }
            catch (Exception e)
            {
                Debug.WriteLine ("Forms: " + e.Message);
                return;
            }
        }

        /// <summary>
        /// Search actions rebuild only the available table on that side; the added tables are never
        /// filtered.
        /// </summary>
        [Action("FormsFedSearch:")]
        void FormsFedSearch (Foundation.NSObject sender)
        {
            UpdateFedAvailRow ();
        }

        [Action("FormsProvSearch:")]
        void FormsProvSearch (Foundation.NSObject sender)
        {
            UpdateProvAvailRow ();
        }

        /// <summary>
        /// Provincial counterpart of FedAdd, searching the whole AllForms array for a form with
        /// both strings equal.
        /// </summary>
        [Action("ProvAdd:")]
		void ProvAdd (Foundation.NSObject sender)
		{
            if (_provAvailArrayControler.SelectionIndexes.Count == 0 || _provAvailArrayControler.SelectionIndex >= _provAvailArrayControler.ArrangedObjects().Length)
                return; //user has not Selected any rows
            try
            {
                NSObject row = _provAvailArrayControler.ArrangedObjects()[_provAvailArrayControler.SelectionIndex];
                NSDictionary dic = row as NSDictionary;
                string shortStr = (string)(NSString)dic[Get.R(202117)];
                string desc = (string)(NSString)dic[Get.R(88945)];

                for (int i = 0; i < m_provForms.AllForms.Length; i++)
                {
                    if (m_provForms.AllForms[i] != null &&
                        m_provForms.AllForms[i].optional && shortStr.Equals(m_provForms.AllForms[i].ShortDesc) &&
                        desc.Equals(m_provForms.AllForms[i].Desc))
                    {
                        addRow (_provAddedArrayControler, shortStr, desc);
                        _provAvailArrayControler.RemoveAt (_provAvailArrayControler.SelectionIndex);

                        // Same rule as FedAdd: changed ends true only when the choice differs from
                        // loaded.
                        if (m_provForms.AllForms[i].loaded)
                        {
                            m_provForms.AllForms[i].changed = false;
                        }
                        else
                        {
                            m_provForms.AllForms[i].changed = true;
                        }
                        break;
                    }
                }
                return;
            }
            catch (Exception e)
            {
                Debug.WriteLine ("Forms: " + e.Message);
                return;
            }
        }

        /// <summary>
        /// Provincial counterpart of FedRemove, moving the selected added row back to the available
        /// table.
        /// </summary>
        [Action("ProvRemove:")]
		void ProvRemove (Foundation.NSObject sender)
		{
            if (_provAddedArrayControler.SelectionIndexes.Count == 0 || _provAddedArrayControler.SelectionIndex >= _provAddedArrayControler.ArrangedObjects().Length)
                return; //user has not Selected any rows

            try
			{
				NSObject row = _provAddedArrayControler.ArrangedObjects()[_provAddedArrayControler.SelectionIndex];
                NSDictionary dic = row as NSDictionary;
                string shortStr = (string)(NSString)dic[Get.R(202117)];
                string desc = (string)(NSString)dic[Get.R(88945)];

				for (int i = 0; i < m_provForms.AllForms.Length; i++)
				{
                    if (m_provForms.AllForms[i] != null &&
                        m_provForms.AllForms[i].optional && shortStr.Equals(m_provForms.AllForms[i].ShortDesc) &&
                        desc.Equals(m_provForms.AllForms[i].Desc))
                    {
                        addRow (_provAvailArrayControler, shortStr, desc);
                        _provAddedArrayControler.RemoveAt (_provAddedArrayControler.SelectionIndex);
                        // Same rule as FedRemove: removing a loaded form sets changed, removing
                        // one not loaded clears it.
                        if (!m_provForms.AllForms[i].loaded)
                        {
                            m_provForms.AllForms[i].changed = false;
                        }
                        else
                        {
                            m_provForms.AllForms[i].changed = true;
                        }
                        break;
                    }
                }
                return;
            }
            catch (Exception e)
            {
                Debug.WriteLine ("Forms: " + e.Message);
                return;
            }
        }
        #endregion


        #region Cleanup

        /// <summary>
        /// Disposes each outlet and sets it to null; the null checks let it run more than once, but
        /// after it runs the actions and search updates can no longer use these outlets.
        /// </summary>
        void Cleanup ()
        {
            if (formsProvSearchText != null)
            {
                formsProvSearchText.Dispose ();
                formsProvSearchText = null;
            }

            if (formsFedSearchText != null)
            {
                formsFedSearchText.Dispose ();
                formsFedSearchText = null;
            }

            if (_fedAddBnt != null)
            {
                _fedAddBnt.Dispose ();
                _fedAddBnt = null;
            }

            if (_fedAddedArrayControler != null)
            {
                _fedAddedArrayControler.Dispose ();
                _fedAddedArrayControler = null;
            }

            if (_fedAddedForms != null)
            {
                _fedAddedForms.Dispose ();
                _fedAddedForms = null;
            }

            if (_fedAvailArrayControler != null)
            {
                _fedAvailArrayControler.Dispose ();
                _fedAvailArrayControler = null;
            }

            if (_fedAvailForms != null)
            {
                _fedAvailForms.Dispose ();
                _fedAvailForms = null;
            }

            if (_fedRmBnt != null)
            {
                _fedRmBnt.Dispose ();
                _fedRmBnt = null;
            }

            if (_provAddBnt != null)
            {
                _provAddBnt.Dispose ();
                _provAddBnt = null;
            }

            if (_provAddedArrayControler != null)
            {
                _provAddedArrayControler.Dispose ();
                _provAddedArrayControler = null;
            }

            if (_provAddedForms != null)
            {
                _provAddedForms.Dispose ();
                _provAddedForms = null;
            }

            if (_provAvailArrayControler != null)
            {
                _provAvailArrayControler.Dispose ();
                _provAvailArrayControler = null;
            }

            if (_provAvailForms != null)
            {
                _provAvailForms.Dispose ();
                _provAvailForms = null;
            }

            if (_provRmBnt != null)
            {
                _provRmBnt.Dispose ();
                _provRmBnt = null;
            }
        }
        #endregion

        #region TableView Event Handlers
        /// <summary>
        /// Each double-click handler calls the matching button action with a null sender, so the
        /// selection guards and exception handling there also cover double clicks.
        /// </summary>
        void FedAvailFormsTV_DoubleClick (object sender, EventArgs e)
        {
            FedAdd (null);
        }
        void FedAddedFormsTV_DoubleClick (object sender, EventArgs e)
        {
            FedRemove (null);
        }
        void ProvAvailFormsTV_DoubleClick (object sender, EventArgs e)
        {
            ProvAdd (null);
        }
        void ProvAddedFormsTV_DoubleClick (object sender, EventArgs e)
        {
            ProvRemove (null);
        }

        #endregion
    }
}

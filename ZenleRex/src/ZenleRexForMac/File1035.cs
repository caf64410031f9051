/*
 * Window controller that validates, prints and transmits T1135 data held by the current engine
 * manager. Opening, through AwakeFromNib, disables transmission and shows the last recorded
 * transmission status. Transmit is enabled only after the link button has been pressed and the
 * confirmation box is ticked. A transmit first warns about an earlier transmission and then
 * validates. Validation may drop the no-changes error if the user agrees, and it writes any
 * remaining errors as HTML into _webErrorMsg. Only then is the XML generated and sent, and the
 * reply is shown in the same view before the status is refreshed.
 */
using System;
using System.Diagnostics;
using System.Collections.Specialized;
using System.Text;
using System.Linq;

using AppKit;
using Foundation;
using ZenleRex;
using ZenleRex.TaxEngine2021;


namespace ZenleRexForMac
{
	[Register ("File1035")]
	public class File1035 : NSWindowController
	{
		#region Constructors
		// Called when created from unmanaged code
		public File1035 (IntPtr handle) : base (handle)
		{
		}
		// Call to load from the XIB/NIB file
		public File1035 () : base (gs.R(225903))
		{
		}
		#endregion
        /// <summary>
        /// Opened by LinkButtonPress; pressing it is a precondition for enabling transmission.
        /// </summary>
        string linkSite = gs.R(29620);

		/// <summary>
		/// Set only by LinkButtonPress and never cleared here, so after one press the transmit
		/// button follows the confirmation box alone.
		/// </summary>
		bool isLinkProcessed;
		PrintHelperView printHelperView;
        /// <summary>
        /// These wrap the HTML error list built in GenT1135; being public and static, one
        /// assignment affects every instance.
        /// </summary>
        public static string HTMLmessageHeader = gs.R(225920);
        public static string HTMLmessageTail = gs.R(45795);

        /// <summary>
        /// PrintPress prints through this view; nothing in this class assigns it, so the owner must
        /// set it before Print is pressed.
        /// </summary>
        public PrintHelperView _printHelperView
		{
			get { return printHelperView; }
			set { printHelperView = value; }
		}

		[Outlet]
		NSButton _confirmCheck { get; set; }

		[Outlet]
		NSClipView _errorView { get; set; }

		[Outlet]
		NSButton _linkBtn { get; set; }

		[Outlet]
		NSTextField _transsStatus { get; set; }

		[Outlet]
		NSButton _trsmtBnt { get; set; }

		[Outlet]
		NSTextView _webErrorMsg { get; set; }

		[Outlet]
		NSTextField linkText { get; set; }

		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();
			InitControl ();
		}

		//--------------------------------

		void InitControl ()
		{
			// Transmission stays off until both the link has been opened and the confirmation box
			// is ticked.
			_trsmtBnt.Enabled = false;
			UpdateStatus ();
		}

		// show current transmission status
		void UpdateStatus ()
		{
			string code = TaxApplication.CurrentEngineManager.GetString (gs.R(9314), gs.R(10278)); 
			string transDate = TaxApplication.CurrentEngineManager.GetString (gs.R(9314), gs.R(10303)); 
			// A first value shorter than four characters counts as no recorded transmission, so a
			// fixed status replaces the date-and-code text.
			if (code.Length < 4) {
				_transsStatus.StringValue = gs.R(224667);
                return;
			}
			_transsStatus.StringValue = gs.R(224696) + transDate + gs.R(224725) + code;
		}

		TaxEngineManager _Mgr {
			get { return TaxApplication.CurrentEngineManager; }
		}

		//---------------------------------
		public void ShowModal (NSWindow NewParent)
		{
			NSApplication.SharedApplication.BeginSheet (Window, NewParent);
			// RunModalForWindow blocks here until ClosePress calls StopModal.
			nint ireturn = NSApplication.SharedApplication.RunModalForWindow (Window);
		}

		/// <summary>
		/// Returns true to abort. It proceeds silently when there is no recorded transmission (code
		/// under four characters) or the transmission type starts with the checked prefix.
		/// Otherwise it shows the earlier date and code and aborts unless the user answers Yes.
		/// </summary>
		bool ValidateBeforeTR ()
		{
			string code = TaxApplication.CurrentEngineManager.GetString (gs.R(9314), gs.R(10278)); 
			string transDate = TaxApplication.CurrentEngineManager.GetString (gs.R(9314), gs.R(10303)); 
            string transType = TaxApplication.CurrentEngineManager.GetString(gs.R(9314), gs.R(37029));

            if (code.Length < 4 || transType.StartsWith(gs.R(10118)))
            {
                return false;
            }
            string context = "";
            string title = "";
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
            {
                title = gs.R(183424);
                context = context + gs.R(224778) + transDate + gs.R(183562) + code + gs.R(183641);
            }
            else
            {
                title = gs.R(184024);
                context = context + gs.R(224875) + transDate + gs.R(184156) + code;
                context += gs.R(224972);
            }
			if (Utilities.ShowMessage (Window, context,
				     title,
				     MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
				return true;
			}
            return false;
        }

        /// <summary>
        /// Drops every error matching the no-changes message, but only when one matches and the
        /// user answers Yes; otherwise the same collection instance comes back. Example: [A,
        /// no-changes text, B] with Yes gives a new collection [A, B].
        /// </summary>
        StringCollection RemoveECImpliedError(StringCollection errors)
        {
            if (errors.Count == 0)
                return errors;

            string msg = TaxEngineNLS.ErrorMessage1(MSGID.NO_CHANGES_MADE, "");
            bool found = false;

            foreach (string error in errors)
            {
                // Errors match by their first 30 characters (a shorter error or message as a whole).
                if (string.CompareOrdinal(error, 0, msg, 0, 30) == 0)
                {
                    found = true;
                    break;
                }
            }

            if (found == false)
                return errors;

            if (Utilities.ShowMessage(Window, TaxEngineNLS.ErrorMessage(MSGID.ASK_EC_IMPLIED_ERROR),
                 gs.R(225316),
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return errors;
            }

            StringCollection retErrors = new StringCollection();

            foreach (string error in errors)
            {
                if (string.CompareOrdinal(error, 0, msg, 0, 30) == 0)
                {
                    continue;
                }

                retErrors.Add(error);
            }

            return retErrors;
        }

        /// <summary>
        /// Returns true when no errors remain after filtering. Otherwise it renders them as an HTML
        /// list between HTMLmessageHeader and HTMLmessageTail, with an English or French heading,
        /// and inserts that into _webErrorMsg. Callers stop on false.
        /// </summary>
        bool GenT1135()
        {
            NetfileEfileHandlerInterface theNetFil = TaxApplication.CurrentEngineManager.NetfileEfileHandler;
            StringCollection errors = RemoveECImpliedError ( theNetFil.ValidateT1135 ());

            if (errors.Count == 0)
                return true;

            bool isEn = TaxApplication.taxFormLanguage == TaxFormLanguage.English;
            string errMsg = HTMLmessageHeader;
            errMsg += gs.R(155945) + (isEn ? gs.R(225533) : gs.R(225349)) + gs.R(148173);
            errMsg += gs.R(155988);
            foreach (string error in errors)
            {
                errMsg = errMsg + gs.R(225689) + error + gs.R(225698);
            }
            errMsg += gs.R(225709);
            errMsg += HTMLmessageTail;

            NSDictionary opts;
            // The text is parsed as HTML; InsertText adds at the view's insertion point instead of
            // clearing earlier output.
            NSAttributedString attMessage = new NSAttributedString(NSData.FromString(errMsg), new NSUrl(gs.R(73048)), out opts);
            _webErrorMsg.InsertText(attMessage);

            return false;
        }

		//--------------------------------
		#region UI Methods
		//---------------------------------
		[Action ("ClosePress:")]
		void ClosePress (NSObject sender)
		{
			// StopModal ends the loop started in ShowModal; EndSheet and OrderOut then detach and
			// hide the sheet.
			NSApplication.SharedApplication.StopModal ();
			NSApplication.SharedApplication.EndSheet (Window);
			Window.OrderOut (sender);
		}
       
		[Action ("ConfirmCheck:")]
		void ConfirmCheck (NSObject sender)
		{
			// Unticking the box disables transmission again even after the link was opened.
			_trsmtBnt.Enabled = _confirmCheck.State == NSCellStateValue.On ? isLinkProcessed : false;
		}

		[Action ("LinkButtonPress:")]
		void LinkButtonPress (NSObject sender)
		{
			Process.Start (linkSite);
			isLinkProcessed = true;
			_trsmtBnt.Enabled = _confirmCheck.State == NSCellStateValue.On ? isLinkProcessed : false;
		}

		[Action ("PrintPress:")]
		void PrintPress (NSObject sender)
		{
			// While validation errors remain, printing is refused and the errors are shown in the
			// error view.
			if (!GenT1135()) { return; }
			
			_printHelperView.PrintT1135 ();
		}

		[Action ("TransmitClick:")]
		void TransmitClick (NSObject sender)
		{
            // validation warning code
            if (ValidateBeforeTR())
            {
                return;
            }

			if (!GenT1135 ()) {
				return;
			}
			TaxEngineManager Mgr = TaxApplication.CurrentEngineManager;
			string retMsg = "";
			try {
                TaxFormProcessor.IsMAC = true;
				string returnXML = Mgr.NetfileEfileHandler.GenT1135XMLNetFile ();
                CRAWebServiceHandler thread = new CRAWebServiceHandler();
                bool transOk = thread.TransmitT1135 (returnXML);  
				// A failed transmission with exception text shows that text; any other outcome,
				// including failure without exception text, shows the service message.
				if ((!transOk) && thread.TransmissionException.Length > 0) {
					retMsg = thread.TransmissionException;
				} else {
					retMsg = thread.CraMessage;
				}
				// The reply is encoded with the platform default encoding, converted to UTF-8
				// bytes and decoded back to a string.
				Encoding utf8 = Encoding.Default;
				Encoding unicode = Encoding.UTF8;
				byte[] unicodeBytes = Encoding.Convert (utf8, unicode, utf8.GetBytes (retMsg));
				retMsg = unicode.GetString (unicodeBytes);
				retMsg = retMsg.Replace (gs.R(29075),gs.R(209891));

                NSDictionary opt;
                NSAttributedString attMessage = new NSAttributedString(NSData.FromString(retMsg), new NSUrl(gs.R(73048)), out opt);
                _webErrorMsg.InsertText(attMessage);
                // Refreshes the status line from what the engine records after the transmission.
                UpdateStatus();
			} catch (Exception ex) {
				// An exception from generation, transmission or display is reported in a dialog,
				// in French when the form language is French.
				string msgSV = gs.R(225728) + ex.Message;
				if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) {
					msgSV = gs.R(38187) + ex.Message;
				}
				Utilities.ShowMessage (Window, msgSV, gs.R(225884), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        #endregion

		/// <summary>
		/// Each outlet is disposed and nulled, and the null checks skip outlets that were never
		/// connected.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (_confirmCheck != null) {
				_confirmCheck.Dispose ();
				_confirmCheck = null;
			}

			if (_errorView != null) {
				_errorView.Dispose ();
				_errorView = null;
			}

			if (_linkBtn != null) {
				_linkBtn.Dispose ();
				_linkBtn = null;
			}

			if (_trsmtBnt != null) {
				_trsmtBnt.Dispose ();
				_trsmtBnt = null;
			}

			if (_webErrorMsg != null) {
				_webErrorMsg.Dispose ();
				_webErrorMsg = null;
			}

			if (linkText != null) {
				linkText.Dispose ();
				linkText = null;
			}

			if (_transsStatus != null) {
				_transsStatus.Dispose ();
				_transsStatus = null;
			}
		}
    }
}

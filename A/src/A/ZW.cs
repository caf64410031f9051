/*
 * Builds the program's start page: a header strip with four buttons, three large action buttons, a
 * column of update-note help buttons, and up to four recent-return slots filled from
 * TaxApplication.RecentReturns. The control opens no returns itself. User actions leave through
 * the events CreateWorksheet, Fill1040, FillStateReturn and AppClosing for the host to handle, and
 * the update-note buttons open help topics directly. UpdateLinkButtons switches
 * TaxApplication.taxFormLanguage between English and French, rewrites every caption, and saves the
 * language in ApplicationStorage. The parameterized constructor must run InitializeComponent
 * first, then create the header buttons, and only then call UpdateLinkButtons, because that method
 * writes to all of those controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using SeriousBit.Licensing;
using ZenleRex.TaxEngine2021;

namespace A
{
	/// <summary>
	/// Summary description for ProductUserControl.
	/// </summary>
	public class ZW : System.Windows.Forms.UserControl
	{
		#region Events
		/// <summary>
		/// CreateWorksheet receives the full path of the chosen recent file.
		/// </summary>
		public delegate void CB(object sender, string filename);
		/// <summary>
		/// Raised by the shared View handler, Q_TraxON_Click, with the path stored in the clicked
		/// button's Tag.
		/// </summary>
		public event CB CreateWorksheet;
		/// <summary>
		/// The import argument is true when raised from EFileFHelpButton and false when raised from
		/// eFileFormatButton.
		/// </summary>
		public delegate void SB(object sender, bool import);
		public event SB Fill1040;
		public delegate void HB(object sender);
		/// <summary>
		/// Raised by efileFormatButton_Click, the top button in EFileFormsGBox, with only the
		/// sender.
		/// </summary>
		public event HB FillStateReturn;
		public delegate void EB(object sender);
		public event EB LanguageSpanish;
		public delegate void RB(object sender);
		/// <summary>
		/// Raised by btnAssistance_Click, and only when a handler is attached.
		/// </summary>
		public event RB AppClosing;
		public delegate void VW(object sender);
		public event VW MDIChildClosing;
		#endregion

		private Crownwood.Magic.Controls.TabPage nonCurrentYearMessageTabPage;
		private KCX updateNoteButton2;
		private KCX EFileFHelpButton;
		/// <summary>
		/// The four View buttons, one per slot: Q_TraxON is slot 1, Len slot 2, Q_Logout slot 3 and
		/// txtFile slot 4. Each keeps its slot's full path in Tag, and the open-folder links and
		/// the View handler read the path from there.
		/// </summary>
		private KCX txtFile;
		private KCX Q_Logout;
		private KCX Len;
		private KCX Q_TraxON;
		/// <summary>
		/// eFileFormatButton and efileFormatButton differ only in the case of one letter, yet they
		/// are separate buttons. eFileFormatButton raises Fill1040 with false, and
		/// efileFormatButton raises FillStateReturn.
		/// </summary>
		private KCX eFileFormatButton;
		private KCX efileFormatButton;
		private System.Windows.Forms.GroupBox InstructionGBox;
		/// <summary>
		/// Each slot N has its own fileGroupBoxN holding an openFolderLinkN, file-name, created and
		/// modified labels, their captions, and that slot's View button.
		/// </summary>
		private System.Windows.Forms.GroupBox fileGroupBox4;
		private System.Windows.Forms.LinkLabel openFolderLink4;
		private System.Windows.Forms.Label modifiedLabel4;
		private System.Windows.Forms.Label createdLabel4;
		private System.Windows.Forms.Label modifiedCaption4;
		private System.Windows.Forms.Label createdCaption4;
		private System.Windows.Forms.Label fileNameLabel4;
		private System.Windows.Forms.Label fileNameCaption4;
		private System.Windows.Forms.GroupBox fileGroupBox3;
		private System.Windows.Forms.LinkLabel openFolderLink3;
		private System.Windows.Forms.Label modifiedLabel3;
		private System.Windows.Forms.Label createdLabel3;
		private System.Windows.Forms.Label modifiedCaption3;
		private System.Windows.Forms.Label createdCaption3;
		private System.Windows.Forms.Label fileNameLabel3;
		private System.Windows.Forms.Label fileNameCaption3;
		private System.Windows.Forms.GroupBox fileGroupBox2;
		private System.Windows.Forms.LinkLabel openFolderLink2;
		private System.Windows.Forms.Label modifiedLabel2;
		private System.Windows.Forms.Label createdLabel2;
		private System.Windows.Forms.Label modifiedCaption2;
		private System.Windows.Forms.Label createdCaption2;
		private System.Windows.Forms.Label fileNameLabel2;
		private System.Windows.Forms.Label fileNameCaption2;
		private System.Windows.Forms.GroupBox fileGroupBox1;
		private System.Windows.Forms.LinkLabel openFolderLink1;
		private System.Windows.Forms.Label modifiedLabel1;
		private System.Windows.Forms.Label createdLabel1;
		private System.Windows.Forms.Label modifiedCaption1;
		private System.Windows.Forms.Label createdCaption1;
		private System.Windows.Forms.Label fileNameLabel1;
		private System.Windows.Forms.Label fileNameCaption1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox updateNotesGroupBox;
		private KCX updatesPhoneHelpButton;
		private KCX updatesEMailHelpButton;
		private KCX updatesPhoneCallButton;
		private KCX updateNoteButton1;
		private KCX updatesEMailButton;
		private KCX updateNoteButton4;
		private KCX updateNoteButton3;
		private System.Windows.Forms.GroupBox EFileFormsGBox;
		private System.Windows.Forms.Label label5;
		private System.ComponentModel.Container components;
		/// <summary>
		/// As a static field, this one value is shared by every ZW instance.
		/// btnLicensingPurchase_Click hands it to the dialog before showing it.
		/// </summary>
		internal static SeriousBit.Licensing.SerialsManager licenseManager;
		/// <summary>
		/// The four header buttons exist only on instances built by the constructor that takes a
		/// TaxEngineManager.
		/// </summary>
		private KCX btnSpanish;
		private KCX onlineBtn;
		private KCX btnHelp;
		private KCX btnAssistance;

		/// <summary>
		/// This constructor builds only the designed controls, not the four header buttons.
		/// UpdateLinkButtons and UpdateOnlineButtonSettings would hit null buttons on an instance
		/// made this way.
		/// </summary>
		public ZW()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// This constructor adds the header buttons, fills up to four recent-file slots from TaxApplication.DK
		/// and applies the current language captions.
		/// </summary>
		public ZW(TaxEngineManager parent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			JD.A(Q_TraxON);
			JD.A(Len);
			JD.A(Q_Logout);
			JD.A(txtFile);
			
			// Fill docking makes the control cover its parent, so the designer size of 900 by 600
			// no longer fixes its bounds.
			Dock = DockStyle.Fill;
			// The View buttons stay hidden until a recent file is assigned to their slot below.
			Q_TraxON.Visible = false;
			Q_Logout.Visible = false;
			Q_Logout.Visible = false;
			txtFile.Visible = false;

			// The four header buttons share one 10-point bold font.
			Font fBtn = new Font("Microsoft Sans Serif", (float)10, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			// The executing assembly is the one holding the embedded JPG resources read below.
			System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

			Stream fs;
			string baseName = assembly.GetName().Name;
			// The header buttons form a two-by-two grid at x 760 and 900 (left + 140) and y 10 and
			// 40. Each is 110 by 30, so the right column spans 900 to 1010.
			int left = 760;

			// This button takes the bottom-right cell of the header grid, at x 900 and y 40.
			btnSpanish = new KCX();
			// Resource names are the assembly name plus the resource path. A missing resource
			// gives null, and the button then has no image.
			fs = assembly.GetManifestResourceStream(baseName+".Resources.Spanish.JPG");
			if (fs != null)
				btnSpanish.Image = LoadBitmap(fs);
			btnSpanish.Location = new System.Drawing.Point(left+140, 40);
			btnSpanish.Name = "btnSpanish";
			btnSpanish.Size = new System.Drawing.Size(110, 30);
			btnSpanish.TabIndex = 4;
			btnSpanish.Text = "Español";
			btnSpanish.Font = fBtn;
			btnSpanish.GK = "Change Language to Spanish";
			btnSpanish.UK = Color.Transparent;
			btnSpanish.YK = System.Drawing.Color.Transparent;
			btnSpanish.XK = 1;
			// This reads panel1, so it must run after InitializeComponent.
			btnSpanish.AK = this.panel1.BackColor;
			btnSpanish.ImageAlign = ContentAlignment.MiddleLeft;
			btnSpanish.CK = Color.LightGray;
            btnSpanish.TextAlign = ContentAlignment.MiddleRight;
			btnSpanish.CZ = true;
			btnSpanish.Click += new System.EventHandler(this.btnClose_Click);

			btnHelp = new KCX();
			btnHelp.Location = new System.Drawing.Point(left + 140, 10);
			fs = assembly.GetManifestResourceStream(baseName + ".Resources.formHelp.JPG");
			if (fs != null)
				btnHelp.Image = LoadBitmap(fs);
			btnHelp.Name = "btnHelp";
			btnHelp.Size = new System.Drawing.Size(110, 30);
			btnHelp.TabIndex = 14;
			btnHelp.Text = "Help";
			btnHelp.Font = fBtn;
			btnHelp.GK = "Open Interview Help Screen.";
			btnHelp.UK = Color.Transparent;
			btnHelp.YK = System.Drawing.Color.Transparent;
			btnHelp.XK = 1;
			btnHelp.AK = Color.RoyalBlue;
			btnHelp.ImageAlign = ContentAlignment.MiddleLeft;
			btnHelp.CK = Color.LightGray;
			btnHelp.TextAlign = ContentAlignment.MiddleRight;
			btnHelp.CZ = true;
			btnHelp.Click += new System.EventHandler(this.ToggleLanguage_Click);

			btnAssistance = new KCX();
			btnAssistance.Location = new System.Drawing.Point(left, 40);
			fs = assembly.GetManifestResourceStream(baseName + ".Resources.Assistance.JPG");
			if (fs != null)
				btnAssistance.Image = LoadBitmap(fs);
			btnAssistance.Name = "btnAssistance";
			btnAssistance.Size = new System.Drawing.Size(110, 30);
			btnAssistance.TabIndex = 14;
			btnAssistance.Text = "Assistance";
			btnAssistance.Font = fBtn;
			btnAssistance.GK = "Contact Technical Assistance";
			btnAssistance.UK = Color.Transparent;
			btnAssistance.YK = System.Drawing.Color.Transparent;
			btnAssistance.XK = 1;
			btnAssistance.AK = Color.RoyalBlue;
			btnAssistance.ImageAlign = ContentAlignment.MiddleLeft;
			btnAssistance.CK = Color.LightGray;
			btnAssistance.TextAlign = ContentAlignment.MiddleRight;
			btnAssistance.CZ = true;
			btnAssistance.Click += new System.EventHandler(this.btnAssistance_Click);

			// UpdateOnlineButtonSettings supplies this button's text and image, so no Text is set
			// here.
			this.onlineBtn = new KCX();
			this.onlineBtn.Location = new System.Drawing.Point(left, 10);
			this.onlineBtn.Name = "btnAssistance";
			this.onlineBtn.Size = new System.Drawing.Size(110, 30);
			this.onlineBtn.TabIndex = 14;
			this.onlineBtn.Font = fBtn;
			// This must follow the creation of onlineBtn, since it sets that button's text,
			// tooltip and image.
			UpdateOnlineButtonSettings();
			this.onlineBtn.UK = Color.Transparent;
			this.onlineBtn.YK = System.Drawing.Color.Transparent;
			this.onlineBtn.XK = 1;
			this.onlineBtn.AK = Color.RoyalBlue;
			this.onlineBtn.ImageAlign = ContentAlignment.MiddleLeft;
			this.onlineBtn.CK = Color.LightGray;
			this.onlineBtn.TextAlign = ContentAlignment.MiddleRight;
			this.onlineBtn.CZ = true;
			this.onlineBtn.Click += new System.EventHandler(this.btnLicensingPurchase_Click);

			// panel1 is docked to the top and is 78 high, so button coordinates are relative to
			// it. The lower row ends at 40 + 30 = 70, inside the strip.
			this.panel1.Controls.Add(this.onlineBtn);
			this.panel1.Controls.Add(this.btnAssistance);
			this.panel1.Controls.Add(this.btnHelp);
			this.panel1.Controls.Add(this.btnSpanish);

			// Every slot starts hidden, and only slots that receive an existing file are shown.
			this.fileGroupBox1.Visible = false;
			this.fileGroupBox2.Visible = false;
			this.fileGroupBox3.Visible = false;
			this.fileGroupBox4.Visible = false;

			// i is the next free slot, from 1 to 4. Entries after the fourth fall into default and
			// are dropped.
			int i=1;
			// The order of RecentReturns decides placement. The first existing file fills slot 1
			// at the top-left (15, 38), then slot 2 at the top-right (370, 38), slot 3 at the
			// bottom-left (15, 155) and slot 4 at the bottom-right (370, 155) of InstructionGBox.
			foreach (string str in TaxApplication.RecentReturns) 
			{
				// Each entry is a title, a separator, then the path. Only the first separator
				// splits them, and the path begins one character after it, so the path may contain
				// the separator again. If the separator is at index 7, the title is characters 0
				// to 6 and the path starts at 8. An entry without a separator makes IndexOf return
				// -1, and Substring then throws.
				string title = str.Substring(0,str.IndexOf(KE.K(120740)));
				string path = str.Substring(str.IndexOf(KE.K(120740))+1);

                // Titles must carry "User" or "Cliente" rather than "Taxpayer", because
                // UpdateLinkButtons only swaps between those two words.
                if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
                    title = title.Replace("Taxpayer", "User");
                else
                    title = title.Replace("Taxpayer", "Cliente");

                // A missing file is skipped without using up a slot, because i only advances
                // inside this block.
                if (File.Exists(path)) 
				{
					// Delays are in milliseconds: the tip appears after 200 and hides after 5000.
					System.Windows.Forms.ToolTip toolTip1;
					// A new ToolTip is made for each existing file. It attaches only to that
					// slot's View button.
					toolTip1 = new System.Windows.Forms.ToolTip();
					toolTip1.AutoPopDelay = 5000;
					toolTip1.InitialDelay =200;
					toolTip1.ReshowDelay = 200;
					toolTip1.ShowAlways = true;
				
					// The post-increment hands the switch the current slot and then advances i.
					// For example, the first existing file takes case 1 and leaves i at 2 for the
					// next one.
					switch(i++) 
					{
						case 1:
							fileGroupBox1.Visible = true;
							Q_TraxON.Visible = true;
							fileGroupBox1.Text = title;
							// Tag keeps the full path, and both the View click and the open-folder
							// link in the same group box read it back.
							Q_TraxON.Tag = path;
							// This takes everything after the last backslash, so C:\Returns\a.tax
							// gives a.tax. With no backslash, -1 + 1 is 0 and the whole path is
							// shown.
							this.fileNameLabel1.Text = path.Substring(path.LastIndexOf("\\")+1);
							// The created and modified labels share one format string. The file's
							// local creation time and last-write time are read at construction and
							// are not refreshed afterwards.
							createdLabel1.Text = File.GetCreationTime(path).ToString(KE.K(517705));
							modifiedLabel1.Text = File.GetLastWriteTime(path).ToString(KE.K(517705));
							// Hovering the View button shows the full path, while the label above
							// shows only the file name.
							toolTip1.SetToolTip(Q_TraxON, path);
							break;
						case 2:
							fileGroupBox2.Visible = true;
							Len.Visible = true;
							fileGroupBox2.Text = title;
							Len.Tag = path;
							fileNameLabel2.Text = path.Substring(path.LastIndexOf("\\")+1);
							createdLabel2.Text = File.GetCreationTime(path).ToString(KE.K(517705));
							modifiedLabel2.Text = File.GetLastWriteTime(path).ToString(KE.K(517705));
							toolTip1.SetToolTip(Len, path);
							break;
						case 3:
							fileGroupBox3.Visible = true;
							Q_Logout.Visible = true;
							fileGroupBox3.Text = title;
							Q_Logout.Tag = path;
							fileNameLabel3.Text = path.Substring(path.LastIndexOf("\\")+1);
							createdLabel3.Text = File.GetCreationTime(path).ToString(KE.K(517705));
							modifiedLabel3.Text = File.GetLastWriteTime(path).ToString(KE.K(517705));
							toolTip1.SetToolTip(Q_Logout, path);
							break;
						case 4:
							fileGroupBox4.Visible = true;
							txtFile.Visible = true;
							fileGroupBox4.Text = title;
							txtFile.Tag = path;
							fileNameLabel4.Text = path.Substring(path.LastIndexOf("\\")+1);
							createdLabel4.Text = File.GetCreationTime(path).ToString(KE.K(517705));
							modifiedLabel4.Text = File.GetLastWriteTime(path).ToString(KE.K(517705));
							toolTip1.SetToolTip(txtFile, path);
							break;
						default:
							break;
					}
				}
			}
			// This applies captions for the current language without switching it, and it also
			// stores that language in ApplicationStorage.
			UpdateLinkButtons(false);
		} // End ProductUserControl(TaxEngineManager parent)

		public static int LayoutWidth = 1120;
		/// <summary>The professional layout (menus, payment voucher); not set in this edition.</summary>
		internal static bool FA;
		/// <summary>
		/// DefaultControl, DefaultManager and DefaultForm always return null, and IsEnabled and
		/// IsShownByDefault always return false. A caller must therefore be ready for a null
		/// control, manager and form.
		/// </summary>
		internal static System.Windows.Forms.Control DefaultControl
		{
			get
			{
				return null;
			}
		}
		internal static DbDriverInterface DefaultManager
		{
			get
			{
				return null;
			}
		}
		/// <summary>
		/// Initialize has an empty body, so calling it changes no state.
		/// </summary>
		internal static void Initialize()
		{
		}
		internal static bool IsEnabled
		{
			get
			{
				return false;
			}
		}
		internal static bool IsShownByDefault
		{
			get
			{
				return false;
			}
		}
		internal static System.Windows.Forms.Form DefaultForm
		{
			get
			{
				return null;
			}
		}

		internal static void Reset()
		{
		}
		// GX's hooks of the professional and online layouts (FA, IsEnabled), neither in this edition: empty like Reset.
		internal static void QA() { }
		internal static void WM() { }
		internal static void UM() { }
		internal static void AM() { }
		internal static void BM() { }
		internal static void AA() { }

		/// <summary>
		/// Update captions of this.onlineBtn
		/// </summary>
		public void UpdateOnlineButtonSettings()
		{
			// The language is read once at entry. Callers must set TaxApplication.taxFormLanguage
			// before calling, as UpdateLinkButtons does.
			bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;
			System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
			Stream fs;
			string baseName = assembly.GetName().Name;

			// When MZ() is true the button offers Update, otherwise Activate. This is recomputed
			// on every call, both after the licence dialog and after a language change.
			if (ApplicationStorage.MZ())
			{
				// Only the Text and the image are language-dependent choices here. The remaining
				// visual settings of onlineBtn come from the constructor and are not touched.
				this.onlineBtn.Text = isEnglish ? "Update" : "Actualizar";
				this.onlineBtn.GK = isEnglish ? KE.K(190048) : KE.K(213522);

				fs = assembly.GetManifestResourceStream(baseName + ".Resources.verifyOnline.JPG");
			}
			else
			{
				this.onlineBtn.Text = isEnglish ? "Activate" : "Activar";
				this.onlineBtn.GK = isEnglish ? KE.K(190138) : KE.K(213609);

				fs = assembly.GetManifestResourceStream(baseName + ".Resources.activateOnline.JPG");
			}

			// If the image resource is absent, the button keeps its previous image.
			if (fs != null)
				onlineBtn.Image = LoadBitmap(fs);
		}

		/// <summary>
		/// This opens the licence dialog modally with the shared licenseManager, then redraws
		/// onlineBtn so it reflects MZ() as it stands after the dialog.
		/// </summary>
		private void btnLicensingPurchase_Click(object o, System.EventArgs a)
		{
			// Any exception from creating the dialog, showing it, or refreshing the button is
			// swallowed. If ShowDialog throws, Dispose and the refresh are skipped and the button
			// keeps its old caption.
			try
			{
				N serialsForm = new N();
				serialsForm.YZ = licenseManager;

				// ShowDialog blocks until the dialog closes, with this control as owner. The
				// refresh below therefore sees the state the dialog left behind.
				serialsForm.ShowDialog(this);
				serialsForm.Dispose();
				UpdateOnlineButtonSettings();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// With no subscriber to AppClosing, the click has no effect.
		/// </summary>
		private void btnAssistance_Click(object o, System.EventArgs a)
		{
			if (this.AppClosing!=null)
				this.AppClosing(this);
		}

		/// <summary>
		/// Passing true makes every click flip between English and French and rewrite all captions.
		/// </summary>
		private void ToggleLanguage_Click(object o, System.EventArgs a)
		{
			UpdateLinkButtons(true);
		}

		
		/// <summary>
		/// This ends the application through Application.Exit rather than raising an event to the
		/// host.
		/// </summary>
		private void btnClose_Click(object o, System.EventArgs e)
		{
			System.Windows.Forms.Application.Exit();
		}

		#region Utility Functions
		/// <summary>
		/// Loads an image from a binary stream & returns it as an Image object.
		/// 
		/// if loading fails, return null
		/// </summary>
		/// <param name="s">The stream to load from.</param>
		/// <returns>The loaded bitmap.</returns>
		private System.Drawing.Bitmap LoadBitmap(Stream s)
		{
			// The stream is not disposed because GDI+ needs it open for as long as the bitmap
			// lives. Any decode error yields null, which leaves the button without an image.
			try
			{
				// Bitmap.FromStream returns an Image, and the cast assumes the decoded result is a
				// Bitmap. A cast failure is caught like any decode error.
				return (Bitmap) Bitmap.FromStream(s);
			}
			catch(Exception)
			{
				return null;
			}
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when Dispose() is called explicitly and false when the finalizer
			// runs. Only in the first case is the components container touched.
			if( disposing )
			{
				// components is never assigned in the code shown here, so it stays null unless
				// something else sets it.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base class disposes the child controls, including the tab page and every button
			// added to it.
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nonCurrentYearMessageTabPage = new Crownwood.Magic.Controls.TabPage();
            this.updateNotesGroupBox = new System.Windows.Forms.GroupBox();
            this.updatesPhoneHelpButton = new KCX();
            this.updatesEMailHelpButton = new KCX();
            this.updatesPhoneCallButton = new KCX();
            this.updateNoteButton1 = new KCX();
            this.updatesEMailButton = new KCX();
            this.updateNoteButton4 = new KCX();
            this.updateNoteButton3 = new KCX();
            this.updateNoteButton2 = new KCX();
            this.EFileFormsGBox = new System.Windows.Forms.GroupBox();
            this.efileFormatButton = new KCX();
            this.eFileFormatButton = new KCX();
            this.EFileFHelpButton = new KCX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.InstructionGBox = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.fileGroupBox4 = new System.Windows.Forms.GroupBox();
            this.openFolderLink4 = new System.Windows.Forms.LinkLabel();
            this.modifiedLabel4 = new System.Windows.Forms.Label();
            this.createdLabel4 = new System.Windows.Forms.Label();
            this.modifiedCaption4 = new System.Windows.Forms.Label();
            this.txtFile = new KCX();
            this.createdCaption4 = new System.Windows.Forms.Label();
            this.fileNameLabel4 = new System.Windows.Forms.Label();
            this.fileNameCaption4 = new System.Windows.Forms.Label();
            this.fileGroupBox3 = new System.Windows.Forms.GroupBox();
            this.openFolderLink3 = new System.Windows.Forms.LinkLabel();
            this.modifiedLabel3 = new System.Windows.Forms.Label();
            this.createdLabel3 = new System.Windows.Forms.Label();
            this.modifiedCaption3 = new System.Windows.Forms.Label();
            this.Q_Logout = new KCX();
            this.createdCaption3 = new System.Windows.Forms.Label();
            this.fileNameLabel3 = new System.Windows.Forms.Label();
            this.fileNameCaption3 = new System.Windows.Forms.Label();
            this.fileGroupBox2 = new System.Windows.Forms.GroupBox();
            this.openFolderLink2 = new System.Windows.Forms.LinkLabel();
            this.modifiedLabel2 = new System.Windows.Forms.Label();
            this.Len = new KCX();
            this.createdLabel2 = new System.Windows.Forms.Label();
            this.modifiedCaption2 = new System.Windows.Forms.Label();
            this.createdCaption2 = new System.Windows.Forms.Label();
            this.fileNameLabel2 = new System.Windows.Forms.Label();
            this.fileNameCaption2 = new System.Windows.Forms.Label();
            this.fileGroupBox1 = new System.Windows.Forms.GroupBox();
            this.openFolderLink1 = new System.Windows.Forms.LinkLabel();
            this.modifiedLabel1 = new System.Windows.Forms.Label();
            this.createdLabel1 = new System.Windows.Forms.Label();
            this.Q_TraxON = new KCX();
            this.modifiedCaption1 = new System.Windows.Forms.Label();
            this.createdCaption1 = new System.Windows.Forms.Label();
            this.fileNameLabel1 = new System.Windows.Forms.Label();
            this.fileNameCaption1 = new System.Windows.Forms.Label();
            this.nonCurrentYearMessageTabPage.SuspendLayout();
            this.updateNotesGroupBox.SuspendLayout();
            this.EFileFormsGBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.InstructionGBox.SuspendLayout();
            this.fileGroupBox4.SuspendLayout();
            this.fileGroupBox3.SuspendLayout();
            this.fileGroupBox2.SuspendLayout();
            this.fileGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nonCurrentYearMessageTabPage
            // 
            this.nonCurrentYearMessageTabPage.AutoScroll = true;
            this.nonCurrentYearMessageTabPage.BackColor = System.Drawing.Color.White;
            this.nonCurrentYearMessageTabPage.Controls.Add(this.updateNotesGroupBox);
            this.nonCurrentYearMessageTabPage.Controls.Add(this.EFileFormsGBox);
            this.nonCurrentYearMessageTabPage.Controls.Add(this.panel1);
            this.nonCurrentYearMessageTabPage.Controls.Add(this.InstructionGBox);
            this.nonCurrentYearMessageTabPage.Cursor = System.Windows.Forms.Cursors.Default;
            this.nonCurrentYearMessageTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nonCurrentYearMessageTabPage.Location = new System.Drawing.Point(0, 0);
            this.nonCurrentYearMessageTabPage.Name = "nonCurrentYearMessageTabPage";
            this.nonCurrentYearMessageTabPage.Selected = false;
            this.nonCurrentYearMessageTabPage.Size = new System.Drawing.Size(1000, 600);
            this.nonCurrentYearMessageTabPage.TabIndex = 32;
            this.nonCurrentYearMessageTabPage.Title = "TaxPrep";
            // 
            // updateNotesGroupBox
            // 
            this.updateNotesGroupBox.Controls.Add(this.updatesPhoneHelpButton);
            this.updateNotesGroupBox.Controls.Add(this.updatesEMailHelpButton);
            this.updateNotesGroupBox.Controls.Add(this.updatesPhoneCallButton);
            this.updateNotesGroupBox.Controls.Add(this.updateNoteButton1);
            this.updateNotesGroupBox.Controls.Add(this.updatesEMailButton);
            this.updateNotesGroupBox.Controls.Add(this.updateNoteButton4);
            this.updateNotesGroupBox.Controls.Add(this.updateNoteButton3);
            this.updateNotesGroupBox.Controls.Add(this.updateNoteButton2);
            this.updateNotesGroupBox.Location = new System.Drawing.Point(765, 84);
            this.updateNotesGroupBox.Name = "MTelePConGBox";
            this.updateNotesGroupBox.Size = new System.Drawing.Size(234, 493);
            this.updateNotesGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.updateNotesGroupBox.TabIndex = 29;
            this.updateNotesGroupBox.TabStop = false;
            this.updateNotesGroupBox.Text = "Update Notes";
            // 
            // updatesPhoneHelpButton
            // 
            this.updatesPhoneHelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updatesPhoneHelpButton.AK = System.Drawing.Color.White;
            this.updatesPhoneHelpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.updatesPhoneHelpButton.MK = System.Drawing.SystemColors.ControlText;
            this.updatesPhoneHelpButton.CK = System.Drawing.Color.Transparent;
            this.updatesPhoneHelpButton.UK = System.Drawing.Color.Transparent;
            this.updatesPhoneHelpButton.Location = new System.Drawing.Point(6, 337);
            this.updatesPhoneHelpButton.Name = "updatesPhoneHelpButton";
            this.updatesPhoneHelpButton.YK = System.Drawing.Color.DodgerBlue;
            this.updatesPhoneHelpButton.Size = new System.Drawing.Size(222, 41);
            this.updatesPhoneHelpButton.TabIndex = 32;
            this.updatesPhoneHelpButton.Tag = "53";
            this.updatesPhoneHelpButton.Text = "How To Check for Updates by Phone";
            this.updatesPhoneHelpButton.Click += new System.EventHandler(this.UpdateNote_Click);
            // 
            // updatesEMailHelpButton
            // 
            this.updatesEMailHelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updatesEMailHelpButton.AK = System.Drawing.Color.White;
            this.updatesEMailHelpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.updatesEMailHelpButton.MK = System.Drawing.SystemColors.ControlText;
            this.updatesEMailHelpButton.CK = System.Drawing.Color.Transparent;
            this.updatesEMailHelpButton.UK = System.Drawing.Color.Transparent;
            this.updatesEMailHelpButton.Location = new System.Drawing.Point(6, 290);
            this.updatesEMailHelpButton.Name = "updatesEMailHelpButton";
            this.updatesEMailHelpButton.YK = System.Drawing.Color.DodgerBlue;
            this.updatesEMailHelpButton.Size = new System.Drawing.Size(222, 41);
            this.updatesEMailHelpButton.TabIndex = 31;
            this.updatesEMailHelpButton.Tag = "54";
            this.updatesEMailHelpButton.Text = "How To Check for Updates by E-mail";
            this.updatesEMailHelpButton.Click += new System.EventHandler(this.UpdateNote_Click);
            // 
            // updatesPhoneCallButton
            // 
            this.updatesPhoneCallButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updatesPhoneCallButton.AK = System.Drawing.Color.White;
            this.updatesPhoneCallButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.updatesPhoneCallButton.MK = System.Drawing.SystemColors.ControlText;
            this.updatesPhoneCallButton.CK = System.Drawing.Color.Transparent;
            this.updatesPhoneCallButton.UK = System.Drawing.Color.Transparent;
            this.updatesPhoneCallButton.Location = new System.Drawing.Point(6, 243);
            this.updatesPhoneCallButton.Name = "updatesPhoneCallButton";
            this.updatesPhoneCallButton.YK = System.Drawing.Color.DodgerBlue;
            this.updatesPhoneCallButton.Size = new System.Drawing.Size(222, 41);
            this.updatesPhoneCallButton.TabIndex = 30;
            this.updatesPhoneCallButton.Tag = "55";
            this.updatesPhoneCallButton.Text = "Check For Updates by Phone";
            this.updatesPhoneCallButton.Click += new System.EventHandler(this.UpdateNote_Click);
            // 
            // updateNoteButton1
            // 
            this.updateNoteButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updateNoteButton1.AK = System.Drawing.Color.White;
            this.updateNoteButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.updateNoteButton1.MK = System.Drawing.SystemColors.ControlText;
            this.updateNoteButton1.CK = System.Drawing.Color.Transparent;
            this.updateNoteButton1.UK = System.Drawing.Color.Transparent;
            this.updateNoteButton1.Location = new System.Drawing.Point(6, 18);
            this.updateNoteButton1.Name = KE.K(512751);
            this.updateNoteButton1.YK = System.Drawing.Color.DodgerBlue;
            this.updateNoteButton1.Size = new System.Drawing.Size(222, 36);
            this.updateNoteButton1.TabIndex = 29;
            this.updateNoteButton1.Tag = KE.K(512776);
            this.updateNoteButton1.Text = KE.K(512783);
            this.updateNoteButton1.Click += new System.EventHandler(this.UpdateNote_Click);
            // 
            // updatesEMailButton
            // 
            this.updatesEMailButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updatesEMailButton.AK = System.Drawing.Color.White;
            this.updatesEMailButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.updatesEMailButton.MK = System.Drawing.SystemColors.ControlText;
            this.updatesEMailButton.CK = System.Drawing.Color.Transparent;
            this.updatesEMailButton.UK = System.Drawing.Color.Transparent;
            this.updatesEMailButton.Location = new System.Drawing.Point(6, 196);
            this.updatesEMailButton.Name = "updatesEMailButton";
            this.updatesEMailButton.YK = System.Drawing.Color.DodgerBlue;
            this.updatesEMailButton.Size = new System.Drawing.Size(222, 41);
            this.updatesEMailButton.TabIndex = 28;
            this.updatesEMailButton.Tag = "56";
            this.updatesEMailButton.Text = "Check for Updates by E-mail";
            this.updatesEMailButton.Click += new System.EventHandler(this.UpdateNote_Click);
            // 
            // updateNoteButton4
            // 
            this.updateNoteButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updateNoteButton4.AK = System.Drawing.Color.White;
            this.updateNoteButton4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.updateNoteButton4.MK = System.Drawing.SystemColors.ControlText;
            this.updateNoteButton4.CK = System.Drawing.Color.Transparent;
            this.updateNoteButton4.UK = System.Drawing.Color.Transparent;
            this.updateNoteButton4.Location = new System.Drawing.Point(6, 149);
            this.updateNoteButton4.Name = KE.K(33413);
            this.updateNoteButton4.YK = System.Drawing.Color.DodgerBlue;
            this.updateNoteButton4.Size = new System.Drawing.Size(222, 41);
            this.updateNoteButton4.TabIndex = 27;
            this.updateNoteButton4.Tag = KE.K(512937);
            this.updateNoteButton4.Text = KE.K(512954);
            this.updateNoteButton4.Click += new System.EventHandler(this.UpdateNote_Click);
            // 
            // updateNoteButton3
            // 
            this.updateNoteButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updateNoteButton3.AK = System.Drawing.Color.White;
            this.updateNoteButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.updateNoteButton3.MK = System.Drawing.SystemColors.ControlText;
            this.updateNoteButton3.CK = System.Drawing.Color.Transparent;
            this.updateNoteButton3.UK = System.Drawing.Color.Transparent;
            this.updateNoteButton3.Location = new System.Drawing.Point(6, 102);
            this.updateNoteButton3.Name = KE.K(513045);
            this.updateNoteButton3.YK = System.Drawing.Color.DodgerBlue;
            this.updateNoteButton3.Size = new System.Drawing.Size(222, 41);
            this.updateNoteButton3.TabIndex = 26;
            this.updateNoteButton3.Tag = KE.K(513070);
            this.updateNoteButton3.Text = KE.K(513083);
            this.updateNoteButton3.Click += new System.EventHandler(this.UpdateNote_Click);
            // 
            // updateNoteButton2
            // 
            this.updateNoteButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updateNoteButton2.AK = System.Drawing.Color.White;
            this.updateNoteButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.updateNoteButton2.MK = System.Drawing.SystemColors.ControlText;
            this.updateNoteButton2.CK = System.Drawing.Color.Transparent;
            this.updateNoteButton2.UK = System.Drawing.Color.Transparent;
            this.updateNoteButton2.Location = new System.Drawing.Point(6, 60);
            this.updateNoteButton2.Name = KE.K(513160);
            this.updateNoteButton2.YK = System.Drawing.Color.DodgerBlue;
            this.updateNoteButton2.Size = new System.Drawing.Size(222, 36);
            this.updateNoteButton2.TabIndex = 25;
            this.updateNoteButton2.Tag = KE.K(513185);
            this.updateNoteButton2.Text = KE.K(513198);
            this.updateNoteButton2.Click += new System.EventHandler(this.UpdateNote_Click);
            // 
            // EFileFormsGBox
            // 
            this.EFileFormsGBox.Controls.Add(this.efileFormatButton);
            this.EFileFormsGBox.Controls.Add(this.eFileFormatButton);
            this.EFileFormsGBox.Controls.Add(this.EFileFHelpButton);
            this.EFileFormsGBox.Location = new System.Drawing.Point(29, 84);
            this.EFileFormsGBox.Name = "EFileFormsGBox";
            this.EFileFormsGBox.Size = new System.Drawing.Size(725, 222);
            this.EFileFormsGBox.TabIndex = 28;
            this.EFileFormsGBox.TabStop = false;
            // 
            // efileFormatButton
            // 
            this.efileFormatButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.efileFormatButton.AK = System.Drawing.SystemColors.Highlight;
            this.efileFormatButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.efileFormatButton.MK = System.Drawing.Color.Black;
            this.efileFormatButton.CK = System.Drawing.SystemColors.HotTrack;
            this.efileFormatButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.efileFormatButton.UK = System.Drawing.Color.Transparent;
            this.efileFormatButton.Location = new System.Drawing.Point(19, 19);
            this.efileFormatButton.Name = "efileFormatButton";
            this.efileFormatButton.YK = System.Drawing.Color.Transparent;
            this.efileFormatButton.PK = System.Drawing.Color.Transparent;
            this.efileFormatButton.Size = new System.Drawing.Size(688, 50);
            this.efileFormatButton.TabIndex = 14;
            this.efileFormatButton.Text = "Microsoft Office MS Word";
            this.efileFormatButton.GK = KE.K(513280);
            this.efileFormatButton.Click += new System.EventHandler(this.efileFormatButton_Click);
            // 
            // eFileFormatButton
            // 
            this.eFileFormatButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.eFileFormatButton.AK = System.Drawing.SystemColors.Highlight;
            this.eFileFormatButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.eFileFormatButton.MK = System.Drawing.Color.Black;
            this.eFileFormatButton.CK = System.Drawing.SystemColors.HotTrack;
            this.eFileFormatButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.eFileFormatButton.UK = System.Drawing.Color.Transparent;
            this.eFileFormatButton.Location = new System.Drawing.Point(19, 92);
            this.eFileFormatButton.Name = "eFileFormatButton";
            this.eFileFormatButton.PK = System.Drawing.Color.Transparent;
            this.eFileFormatButton.Size = new System.Drawing.Size(688, 50);
            this.eFileFormatButton.TabIndex = 15;
            this.eFileFormatButton.Text = "Microsoft Office MS Word";
            this.eFileFormatButton.Click += new System.EventHandler(this.eFileFormatButton_Click);
            // 
            // EFileFHelpButton
            // 
            this.EFileFHelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.EFileFHelpButton.AK = System.Drawing.SystemColors.Highlight;
            this.EFileFHelpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.EFileFHelpButton.MK = System.Drawing.Color.Black;
            this.EFileFHelpButton.CK = System.Drawing.SystemColors.HotTrack;
            this.EFileFHelpButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.EFileFHelpButton.UK = System.Drawing.Color.Transparent;
            this.EFileFHelpButton.Location = new System.Drawing.Point(19, 157);
            this.EFileFHelpButton.Name = "EFileFHelpButton";
            this.EFileFHelpButton.PK = System.Drawing.Color.Transparent;
            this.EFileFHelpButton.Size = new System.Drawing.Size(688, 50);
            this.EFileFHelpButton.TabIndex = 23;
            this.EFileFHelpButton.Text = "Help with E-file Forms and Attachments";
            this.EFileFHelpButton.Click += new System.EventHandler(this.EFileFHelpButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(53)), ((System.Byte)(128)), ((System.Byte)(191)));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 78);
            this.panel1.TabIndex = 27;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label1.Location = new System.Drawing.Point(200, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(302, 57);
            this.label1.TabIndex = 0;
            this.label1.Text = "TaxPrep";
            // 
            // InstructionGBox
            // 
            this.InstructionGBox.Controls.Add(this.label5);
            this.InstructionGBox.Controls.Add(this.fileGroupBox4);
            this.InstructionGBox.Controls.Add(this.fileGroupBox3);
            this.InstructionGBox.Controls.Add(this.fileGroupBox2);
            this.InstructionGBox.Controls.Add(this.fileGroupBox1);
            this.InstructionGBox.Location = new System.Drawing.Point(29, 322);
            this.InstructionGBox.Name = "InstructionGBox";
            this.InstructionGBox.Size = new System.Drawing.Size(725, 265);
            this.InstructionGBox.TabIndex = 26;
            this.InstructionGBox.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label5.Location = new System.Drawing.Point(290, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(154, 24);
            this.label5.TabIndex = 12;
            this.label5.Text = "EFile Instructions";
            // 
            // fileGroupBox4
            // 
            this.fileGroupBox4.Controls.Add(this.openFolderLink4);
            this.fileGroupBox4.Controls.Add(this.modifiedLabel4);
            this.fileGroupBox4.Controls.Add(this.createdLabel4);
            this.fileGroupBox4.Controls.Add(this.modifiedCaption4);
            this.fileGroupBox4.Controls.Add(this.txtFile);
            this.fileGroupBox4.Controls.Add(this.createdCaption4);
            this.fileGroupBox4.Controls.Add(this.fileNameLabel4);
            this.fileGroupBox4.Controls.Add(this.fileNameCaption4);
            this.fileGroupBox4.Location = new System.Drawing.Point(370, 155);
            this.fileGroupBox4.Name = "UpdateLinksGBox";
            this.fileGroupBox4.Size = new System.Drawing.Size(340, 100);
            this.fileGroupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fileGroupBox4.TabIndex = 11;
            this.fileGroupBox4.TabStop = false;
            this.fileGroupBox4.Text = "Update Links";
            // 
            // openFolderLink4
            // 
            this.openFolderLink4.AutoSize = true;
            this.openFolderLink4.Location = new System.Drawing.Point(19, 83);
            this.openFolderLink4.Name = KE.K(513665);
            this.openFolderLink4.Size = new System.Drawing.Size(104, 13);
            this.openFolderLink4.TabIndex = 6;
            this.openFolderLink4.TabStop = true;
            this.openFolderLink4.Text = "What does this mean?";
            this.openFolderLink4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Q_viewPDF_Click);
            // 
            // modifiedLabel4
            // 
            this.modifiedLabel4.AutoSize = true;
            this.modifiedLabel4.Location = new System.Drawing.Point(71, 63);
            this.modifiedLabel4.Name = KE.K(513737);
            this.modifiedLabel4.Size = new System.Drawing.Size(91, 13);
            this.modifiedLabel4.TabIndex = 5;
            this.modifiedLabel4.Text = "<Creation Date>";
            // 
            // createdLabel4
            // 
            this.createdLabel4.AutoSize = true;
            this.createdLabel4.Location = new System.Drawing.Point(71, 41);
            this.createdLabel4.Name = KE.K(513797);
            this.createdLabel4.Size = new System.Drawing.Size(94, 13);
            this.createdLabel4.TabIndex = 4;
            this.createdLabel4.Text = "<Modified Date>";
            // 
            // modifiedCaption4
            // 
            this.modifiedCaption4.Location = new System.Drawing.Point(6, 63);
            this.modifiedCaption4.Name = KE.K(513857);
            this.modifiedCaption4.Size = new System.Drawing.Size(60, 20);
            this.modifiedCaption4.TabIndex = 3;
            this.modifiedCaption4.Text = "Modified: ";
            this.modifiedCaption4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtFile
            // 
            this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFile.AK = System.Drawing.Color.Transparent;
            this.txtFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtFile.MK = System.Drawing.SystemColors.ControlText;
            this.txtFile.CK = System.Drawing.SystemColors.Highlight;
            this.txtFile.UK = System.Drawing.Color.Transparent;
            this.txtFile.Location = new System.Drawing.Point(222, 46);
            this.txtFile.Name = "txtView";
            this.txtFile.YK = System.Drawing.Color.DodgerBlue;
            this.txtFile.Size = new System.Drawing.Size(101, 35);
            this.txtFile.TabIndex = 8;
            this.txtFile.Text = "View";
            this.txtFile.Click += new System.EventHandler(this.Q_TraxON_Click);
            // 
            // createdCaption4
            // 
            this.createdCaption4.Location = new System.Drawing.Point(7, 41);
            this.createdCaption4.Name = KE.K(513928);
            this.createdCaption4.Size = new System.Drawing.Size(60, 13);
            this.createdCaption4.TabIndex = 2;
            this.createdCaption4.Text = "Created:";
            this.createdCaption4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fileNameLabel4
            // 
            this.fileNameLabel4.AutoSize = true;
            this.fileNameLabel4.Location = new System.Drawing.Point(71, 20);
            this.fileNameLabel4.Name = KE.K(513974);
            this.fileNameLabel4.Size = new System.Drawing.Size(64, 13);
            this.fileNameLabel4.TabIndex = 1;
            this.fileNameLabel4.Text = "<file name>";
            // 
            // fileNameCaption4
            // 
            this.fileNameCaption4.Location = new System.Drawing.Point(7, 22);
            this.fileNameCaption4.Name = KE.K(514014);
            this.fileNameCaption4.Size = new System.Drawing.Size(60, 13);
            this.fileNameCaption4.TabIndex = 0;
            this.fileNameCaption4.Text = "File Name:";
            this.fileNameCaption4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fileGroupBox3
            // 
            this.fileGroupBox3.Controls.Add(this.openFolderLink3);
            this.fileGroupBox3.Controls.Add(this.modifiedLabel3);
            this.fileGroupBox3.Controls.Add(this.createdLabel3);
            this.fileGroupBox3.Controls.Add(this.modifiedCaption3);
            this.fileGroupBox3.Controls.Add(this.Q_Logout);
            this.fileGroupBox3.Controls.Add(this.createdCaption3);
            this.fileGroupBox3.Controls.Add(this.fileNameLabel3);
            this.fileGroupBox3.Controls.Add(this.fileNameCaption3);
            this.fileGroupBox3.Location = new System.Drawing.Point(15, 155);
            this.fileGroupBox3.Name = KE.K(514060);
            this.fileGroupBox3.Size = new System.Drawing.Size(340, 100);
            this.fileGroupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fileGroupBox3.TabIndex = 10;
            this.fileGroupBox3.TabStop = false;
            this.fileGroupBox3.Text = KE.K(514091);
            // 
            // openFolderLink3
            // 
            this.openFolderLink3.AutoSize = true;
            this.openFolderLink3.Location = new System.Drawing.Point(17, 83);
            this.openFolderLink3.Name = KE.K(514104);
            this.openFolderLink3.Size = new System.Drawing.Size(104, 13);
            this.openFolderLink3.TabIndex = 6;
            this.openFolderLink3.TabStop = true;
            this.openFolderLink3.Text = "What does this mean?";
            this.openFolderLink3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Q_viewNote_Click);
            // 
            // modifiedLabel3
            // 
            this.modifiedLabel3.AutoSize = true;
            this.modifiedLabel3.Location = new System.Drawing.Point(71, 63);
            this.modifiedLabel3.Name = KE.K(514131);
            this.modifiedLabel3.Size = new System.Drawing.Size(91, 13);
            this.modifiedLabel3.TabIndex = 5;
            this.modifiedLabel3.Text = "<Creation Date>";
            // 
            // createdLabel3
            // 
            this.createdLabel3.AutoSize = true;
            this.createdLabel3.Location = new System.Drawing.Point(71, 41);
            this.createdLabel3.Name = KE.K(514158);
            this.createdLabel3.Size = new System.Drawing.Size(94, 13);
            this.createdLabel3.TabIndex = 4;
            this.createdLabel3.Text = "<Modified Date>";
            // 
            // modifiedCaption3
            // 
            this.modifiedCaption3.Location = new System.Drawing.Point(6, 63);
            this.modifiedCaption3.Name = KE.K(514183);
            this.modifiedCaption3.Size = new System.Drawing.Size(60, 20);
            this.modifiedCaption3.TabIndex = 3;
            this.modifiedCaption3.Text = "Modified: ";
            this.modifiedCaption3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Q_Logout
            // 
            this.Q_Logout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Q_Logout.AK = System.Drawing.Color.White;
            this.Q_Logout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Q_Logout.MK = System.Drawing.SystemColors.Desktop;
            this.Q_Logout.CK = System.Drawing.SystemColors.Highlight;
            this.Q_Logout.UK = System.Drawing.Color.Transparent;
            this.Q_Logout.Location = new System.Drawing.Point(224, 46);
            this.Q_Logout.Name = "tyFile";
            this.Q_Logout.YK = System.Drawing.Color.DodgerBlue;
            this.Q_Logout.Size = new System.Drawing.Size(101, 35);
            this.Q_Logout.TabIndex = 7;
            this.Q_Logout.Text = "View";
            this.Q_Logout.Click += new System.EventHandler(this.Q_TraxON_Click);
            // 
            // createdCaption3
            // 
            this.createdCaption3.Location = new System.Drawing.Point(7, 41);
            this.createdCaption3.Name = KE.K(514235);
            this.createdCaption3.Size = new System.Drawing.Size(60, 13);
            this.createdCaption3.TabIndex = 2;
            this.createdCaption3.Text = "Created:";
            this.createdCaption3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fileNameLabel3
            // 
            this.fileNameLabel3.AutoSize = true;
            this.fileNameLabel3.Location = new System.Drawing.Point(71, 22);
            this.fileNameLabel3.Name = KE.K(514264);
            this.fileNameLabel3.Size = new System.Drawing.Size(64, 13);
            this.fileNameLabel3.TabIndex = 1;
            this.fileNameLabel3.Text = "<file name>";
            // 
            // fileNameCaption3
            // 
            this.fileNameCaption3.Location = new System.Drawing.Point(7, 22);
            this.fileNameCaption3.Name = KE.K(514283);
            this.fileNameCaption3.Size = new System.Drawing.Size(60, 13);
            this.fileNameCaption3.TabIndex = 0;
            this.fileNameCaption3.Text = "File Name:";
            this.fileNameCaption3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fileGroupBox2
            // 
            this.fileGroupBox2.Controls.Add(this.openFolderLink2);
            this.fileGroupBox2.Controls.Add(this.modifiedLabel2);
            this.fileGroupBox2.Controls.Add(this.Len);
            this.fileGroupBox2.Controls.Add(this.createdLabel2);
            this.fileGroupBox2.Controls.Add(this.modifiedCaption2);
            this.fileGroupBox2.Controls.Add(this.createdCaption2);
            this.fileGroupBox2.Controls.Add(this.fileNameLabel2);
            this.fileGroupBox2.Controls.Add(this.fileNameCaption2);
            this.fileGroupBox2.Location = new System.Drawing.Point(370, 38);
            this.fileGroupBox2.Name = "detailListGBox1";
            this.fileGroupBox2.Size = new System.Drawing.Size(340, 100);
            this.fileGroupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fileGroupBox2.TabIndex = 10;
            this.fileGroupBox2.TabStop = false;
            this.fileGroupBox2.Text = "Signed Info";
            // 
            // openFolderLink2
            // 
            this.openFolderLink2.AutoSize = true;
            this.openFolderLink2.Location = new System.Drawing.Point(19, 82);
            this.openFolderLink2.Name = "signedInfoPrivateLinkInfo";
            this.openFolderLink2.Size = new System.Drawing.Size(104, 13);
            this.openFolderLink2.TabIndex = 6;
            this.openFolderLink2.TabStop = true;
            this.openFolderLink2.Text = "What does this mean?";
            this.openFolderLink2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Q_viewQsoft_Click);
            // 
            // modifiedLabel2
            // 
            this.modifiedLabel2.AutoSize = true;
            this.modifiedLabel2.Location = new System.Drawing.Point(71, 63);
            this.modifiedLabel2.Name = "txtDate";
            this.modifiedLabel2.Size = new System.Drawing.Size(91, 13);
            this.modifiedLabel2.TabIndex = 5;
            this.modifiedLabel2.Text = "<Creation Date>";
            // 
            // Len
            // 
            this.Len.AK = System.Drawing.Color.Transparent;
            this.Len.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Len.MK = System.Drawing.SystemColors.ControlText;
            this.Len.CK = System.Drawing.SystemColors.Highlight;
            this.Len.UK = System.Drawing.Color.Transparent;
            this.Len.Location = new System.Drawing.Point(222, 46);
            this.Len.Name = KE.K(514391);
            this.Len.YK = System.Drawing.Color.DodgerBlue;
            this.Len.Size = new System.Drawing.Size(101, 30);
            this.Len.TabIndex = 5;
            this.Len.Text = "View";
            this.Len.Click += new System.EventHandler(this.Q_TraxON_Click);
            // 
            // createdLabel2
            // 
            this.createdLabel2.AutoSize = true;
            this.createdLabel2.Location = new System.Drawing.Point(71, 41);
            this.createdLabel2.Name = "txtDateL";
            this.createdLabel2.Size = new System.Drawing.Size(94, 13);
            this.createdLabel2.TabIndex = 4;
            this.createdLabel2.Text = "<Modified Date>";
            // 
            // modifiedCaption2
            // 
            this.modifiedCaption2.Location = new System.Drawing.Point(6, 63);
            this.modifiedCaption2.Name = "txtDatell";
            this.modifiedCaption2.Size = new System.Drawing.Size(60, 20);
            this.modifiedCaption2.TabIndex = 3;
            this.modifiedCaption2.Text = "Modified: ";
            this.modifiedCaption2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // createdCaption2
            // 
            this.createdCaption2.Location = new System.Drawing.Point(7, 41);
            this.createdCaption2.Name = "txtFileLLabel";
            this.createdCaption2.Size = new System.Drawing.Size(60, 13);
            this.createdCaption2.TabIndex = 2;
            this.createdCaption2.Text = "Created:";
            this.createdCaption2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fileNameLabel2
            // 
            this.fileNameLabel2.AutoSize = true;
            this.fileNameLabel2.Location = new System.Drawing.Point(71, 22);
            this.fileNameLabel2.Name = "txtFileLLLabel";
            this.fileNameLabel2.Size = new System.Drawing.Size(64, 13);
            this.fileNameLabel2.TabIndex = 1;
            this.fileNameLabel2.Text = "<file name>";
            // 
            // fileNameCaption2
            // 
            this.fileNameCaption2.Location = new System.Drawing.Point(7, 22);
            this.fileNameCaption2.Name = "txtFileLabel";
            this.fileNameCaption2.Size = new System.Drawing.Size(60, 13);
            this.fileNameCaption2.TabIndex = 0;
            this.fileNameCaption2.Text = "File Name:";
            this.fileNameCaption2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fileGroupBox1
            // 
            this.fileGroupBox1.Controls.Add(this.openFolderLink1);
            this.fileGroupBox1.Controls.Add(this.modifiedLabel1);
            this.fileGroupBox1.Controls.Add(this.createdLabel1);
            this.fileGroupBox1.Controls.Add(this.Q_TraxON);
            this.fileGroupBox1.Controls.Add(this.modifiedCaption1);
            this.fileGroupBox1.Controls.Add(this.createdCaption1);
            this.fileGroupBox1.Controls.Add(this.fileNameLabel1);
            this.fileGroupBox1.Controls.Add(this.fileNameCaption1);
            this.fileGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fileGroupBox1.Location = new System.Drawing.Point(15, 38);
            this.fileGroupBox1.Name = "detailListGBox";
            this.fileGroupBox1.Size = new System.Drawing.Size(340, 100);
            this.fileGroupBox1.TabIndex = 9;
            this.fileGroupBox1.TabStop = false;
            this.fileGroupBox1.Text = "Return Information";
            // 
            // openFolderLink1
            // 
            this.openFolderLink1.AutoSize = true;
            this.openFolderLink1.Location = new System.Drawing.Point(17, 82);
            this.openFolderLink1.Name = "detailListGBoxPrivateLinkInfo";
            this.openFolderLink1.Size = new System.Drawing.Size(120, 15);
            this.openFolderLink1.TabIndex = 6;
            this.openFolderLink1.TabStop = true;
            this.openFolderLink1.Text = "What does this mean?";
            this.openFolderLink1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Q_viewNoteV_Click);
            // 
            // modifiedLabel1
            // 
            this.modifiedLabel1.AutoSize = true;
            this.modifiedLabel1.Location = new System.Drawing.Point(71, 63);
            this.modifiedLabel1.Name = "efileLabel";
            this.modifiedLabel1.Size = new System.Drawing.Size(105, 15);
            this.modifiedLabel1.TabIndex = 5;
            this.modifiedLabel1.Text = "<Creation Date>";
            // 
            // createdLabel1
            // 
            this.createdLabel1.AutoSize = true;
            this.createdLabel1.Location = new System.Drawing.Point(71, 41);
            this.createdLabel1.Name = "efileLLabel";
            this.createdLabel1.Size = new System.Drawing.Size(108, 15);
            this.createdLabel1.TabIndex = 4;
            this.createdLabel1.Text = "<Modified Date>";
            // 
            // Q_TraxON
            // 
            this.Q_TraxON.AK = System.Drawing.Color.White;
            this.Q_TraxON.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Q_TraxON.MK = System.Drawing.Color.Black;
            this.Q_TraxON.CK = System.Drawing.SystemColors.Highlight;
            this.Q_TraxON.UK = System.Drawing.Color.Transparent;
            this.Q_TraxON.Location = new System.Drawing.Point(224, 44);
            this.Q_TraxON.Name = "eFileLabel";
            this.Q_TraxON.YK = System.Drawing.SystemColors.Highlight;
            this.Q_TraxON.Size = new System.Drawing.Size(101, 35);
            this.Q_TraxON.TabIndex = 5;
            this.Q_TraxON.Text = "View";
            this.Q_TraxON.Click += new System.EventHandler(this.Q_TraxON_Click);
            // 
            // modifiedCaption1
            // 
            this.modifiedCaption1.Location = new System.Drawing.Point(6, 63);
            this.modifiedCaption1.Name = "eFileLLLabel";
            this.modifiedCaption1.Size = new System.Drawing.Size(60, 20);
            this.modifiedCaption1.TabIndex = 3;
            this.modifiedCaption1.Text = "Modified: ";
            this.modifiedCaption1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // createdCaption1
            // 
            this.createdCaption1.Location = new System.Drawing.Point(7, 41);
            this.createdCaption1.Name = "efile";
            this.createdCaption1.Size = new System.Drawing.Size(60, 13);
            this.createdCaption1.TabIndex = 2;
            this.createdCaption1.Text = "Created:";
            this.createdCaption1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fileNameLabel1
            // 
            this.fileNameLabel1.AutoSize = true;
            this.fileNameLabel1.Location = new System.Drawing.Point(71, 22);
            this.fileNameLabel1.Name = "pFileLabel";
            this.fileNameLabel1.Size = new System.Drawing.Size(72, 15);
            this.fileNameLabel1.TabIndex = 1;
            this.fileNameLabel1.Text = "<file name>";
            // 
            // fileNameCaption1
            // 
            this.fileNameCaption1.Location = new System.Drawing.Point(7, 22);
            this.fileNameCaption1.Name = "pdfFileLLabel";
            this.fileNameCaption1.Size = new System.Drawing.Size(60, 13);
            this.fileNameCaption1.TabIndex = 0;
            this.fileNameCaption1.Text = "File Name:";
            this.fileNameCaption1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ZW
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.nonCurrentYearMessageTabPage);
            this.Name = "ProductUserControl";
            this.Size = new System.Drawing.Size(900, 600);
            this.nonCurrentYearMessageTabPage.ResumeLayout(false);
            this.updateNotesGroupBox.ResumeLayout(false);
            this.EFileFormsGBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.InstructionGBox.ResumeLayout(false);
            this.InstructionGBox.PerformLayout();
            this.fileGroupBox4.ResumeLayout(false);
            this.fileGroupBox4.PerformLayout();
            this.fileGroupBox3.ResumeLayout(false);
            this.fileGroupBox3.PerformLayout();
            this.fileGroupBox2.ResumeLayout(false);
            this.fileGroupBox2.PerformLayout();
            this.fileGroupBox1.ResumeLayout(false);
            this.fileGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// This is the bottom button of EFileFormsGBox, the one whose caption includes the year.
		/// </summary>
		private void EFileFHelpButton_Click(object sender, System.EventArgs e)
		{
			// With no subscribers, the click does nothing.
			if (this.Fill1040 != null)
				this.Fill1040(this, true);
		}

		/// <summary>
		/// This is the middle button of EFileFormsGBox. It raises the same event as
		/// EFileFHelpButton, and the false argument is the only difference the subscriber sees.
		/// </summary>
		private void eFileFormatButton_Click(object sender, System.EventArgs e)
		{
			if (Fill1040 != null)
				Fill1040(this, false);
		}

		/// <summary>
		/// Updates the display in response to a language change.
		/// </summary>
		public void UpdateLinkButtons(bool changeLang = false)
		{
			// Only a true argument flips the language. False just reapplies the current one.
			if (changeLang)
				TaxApplication.taxFormLanguage = TaxApplication.taxFormLanguage == TaxFormLanguage.English ? TaxFormLanguage.French : TaxFormLanguage.English;
			// The language is persisted on every call, including the call from the constructor.
			ApplicationStorage.Language = TaxApplication.taxFormLanguage;
			// Any language other than English takes the else branch.
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
			{
				this.btnSpanish.Text = "Español";
				this.btnSpanish.GK = "Change Language to Spanish";
				this.btnHelp.Text = "Help";
				this.btnHelp.GK = "Open Interview Help Screen.";
				this.btnAssistance.Text = "Assistance";
				this.btnAssistance.GK = "Contact Technical Assistance";
				// The language was stored above, so this call picks the English Update or Activate
				// caption.
				this.UpdateOnlineButtonSettings();

				// A chained assignment gives all four slot links the same caption in one
				// statement.
				this.openFolderLink1.Text =
					this.openFolderLink2.Text =
					this.openFolderLink3.Text =
					this.openFolderLink4.Text = "What does this mean?";
				this.label5.Text = "EFile Instructions";
				this.eFileFormatButton.Text = "Microsoft Office MS Word";
				this.efileFormatButton.Text = "Microsoft Office MS Word";
				// The caption is built from two fixed strings with the year 2021 between them, so
				// changing the year means changing the literal here and in the other branch.
				this.EFileFHelpButton.Text = KE.K(515050) + 2021.ToString() + KE.K(515137);

				// Empty titles are skipped, and titles without "Cliente" come out unchanged.
				// Replace is case-sensitive and affects every occurrence in the title, including
				// inside file names.
				if (this.fileGroupBox1.Text.Length > 0)
					this.fileGroupBox1.Text = this.fileGroupBox1.Text.Replace("Cliente", "User");
				// Each slot is handled on its own, so a slot whose title is empty is left alone
				// while the others are translated.
				if (this.fileGroupBox2.Text.Length > 0)
					this.fileGroupBox2.Text = this.fileGroupBox2.Text.Replace("Cliente", "User");
				if (this.fileGroupBox3.Text.Length > 0)
					this.fileGroupBox3.Text = this.fileGroupBox3.Text.Replace("Cliente", "User");
				if (this.fileGroupBox4.Text.Length > 0)
					this.fileGroupBox4.Text = this.fileGroupBox4.Text.Replace("Cliente", "User");

				// Captions are rewritten even in hidden slots, so a slot shown later already
				// matches the current language.
				this.modifiedCaption1.Text = this.modifiedCaption2.Text =
					this.modifiedCaption3.Text = this.modifiedCaption4.Text = "Modified: ";
				this.createdCaption1.Text = this.createdCaption2.Text =
					this.createdCaption3.Text = this.createdCaption4.Text = "Created:";
				this.fileNameCaption1.Text = this.fileNameCaption2.Text =
					this.fileNameCaption3.Text = this.fileNameCaption4.Text = "File Name:";
				// All four View buttons get the same caption whether or not their slot holds a
				// file.
				this.Q_TraxON.Text = this.Len.Text = this.Q_Logout.Text = this.txtFile.Text = "View";

				this.updatesPhoneHelpButton.Text = "How To Check for Updates by Phone";
				this.updatesEMailHelpButton.Text = "How To Check for Updates by E-mail";
				this.updatesPhoneCallButton.Text = "Check For Updates by Phone";
				// This reuses the string key that InitializeComponent gave the button. The other
				// three update notes use different keys here than in the designer code.
				this.updateNoteButton1.Text = KE.K(512783);
				this.updatesEMailButton.Text = "Check for Updates by E-mail";
				this.updateNoteButton4.Text = KE.K(515232);
				this.updateNoteButton3.Text = KE.K(515309);
				this.updateNoteButton2.Text = KE.K(515372);
			}
			else
			{
				// In this branch the button shows "English", naming the language the user can
				// switch to.
				this.btnSpanish.Text = "English";
				this.btnSpanish.GK = KE.K(515446);
				this.btnHelp.Text = "Help";
				this.btnHelp.GK = KE.K(515510);
				this.btnAssistance.Text = "Asistencia";
				this.btnAssistance.GK = KE.K(515590);
				this.label5.Text = "Instrucciones de IRS E-file";
				this.eFileFormatButton.Text = "Formato de Datos Make XML MS Office de MS Word";
				this.efileFormatButton.Text = "Formato de Datos MS Office de MS Word";
				this.EFileFHelpButton.Text = KE.K(515836) + 2021.ToString() + KE.K(181441);
				// The language is already stored, so this call picks the Spanish Actualizar or
				// Activar caption.
				this.UpdateOnlineButtonSettings();

				this.openFolderLink1.Text =
					this.openFolderLink2.Text =
					this.openFolderLink3.Text =
					this.openFolderLink4.Text = "Información";

				// This mirrors the English branch, turning "User" back into "Cliente".
				if (this.fileGroupBox1.Text.Length > 0) this.fileGroupBox1.Text = this.fileGroupBox1.Text.Replace("User", "Cliente");
				if (this.fileGroupBox2.Text.Length > 0) this.fileGroupBox2.Text = this.fileGroupBox2.Text.Replace("User", "Cliente");
				if (this.fileGroupBox3.Text.Length > 0) this.fileGroupBox3.Text = this.fileGroupBox3.Text.Replace("User", "Cliente");
				if (this.fileGroupBox4.Text.Length > 0) this.fileGroupBox4.Text = this.fileGroupBox4.Text.Replace("User", "Cliente");

				this.modifiedCaption1.Text = this.modifiedCaption2.Text =
					this.modifiedCaption3.Text = this.modifiedCaption4.Text = "Modificado: ";
				this.createdCaption1.Text = this.createdCaption2.Text =
					this.createdCaption3.Text = this.createdCaption4.Text = "Creado:";
				this.fileNameCaption1.Text = this.fileNameCaption2.Text =
					this.fileNameCaption3.Text = this.fileNameCaption4.Text = "Nombre del Archivo: ";
				// A chained assignment sets all four View captions in one statement.
				this.Q_TraxON.Text = this.Len.Text = this.Q_Logout.Text =
					this.txtFile.Text = "Ver";

				// These Spanish captions are much longer than the English ones but must fit the
				// same 222-pixel-wide buttons set in InitializeComponent.
				this.updatesPhoneHelpButton.Text = "Cómo Comprobar si Existen Actualizaciones por Teléfono";
				this.updatesEMailHelpButton.Text = "Cómo Comprobar si Existen Actualizaciones por E-mail";
				this.updatesPhoneCallButton.Text = "Comprobar si Existen Actualizaciones por Teléfono";
				this.updateNoteButton1.Text = KE.K(516374);
				this.updatesEMailButton.Text = "Comprobar si Existen Actualizaciones por E-mail";
				this.updateNoteButton4.Text = KE.K(516514);
				this.updateNoteButton3.Text = KE.K(516619);
				this.updateNoteButton2.Text = KE.K(516696);
			}
			// This forces an immediate repaint so all changed captions show together.
			this.Refresh();
		}

		/// <summary>
		/// Prepare, Release, Attach and Detach all have empty bodies, so calling them in any order
		/// has no effect.
		/// </summary>
		public static void Prepare()
		{
		}

		public static void Release()
		{
		}

		/// <summary>
		/// Only a handler attached to FillStateReturn gets this click. Without one, nothing
		/// happens.
		/// </summary>
		private void efileFormatButton_Click(object sender, System.EventArgs a)
		{
			if (this.FillStateReturn != null)
				this.FillStateReturn(this);
		}

		/// <summary>
		/// All four View buttons share this handler, and the sender's Tag carries the path. A
		/// sender that is not a KCX, or a Tag that is not a string, does nothing.
		/// </summary>
		private void Q_TraxON_Click(object sender, System.EventArgs e)
		{
			// The as-cast gives null instead of throwing, so an unexpected sender simply ends the
			// handler.
			KCX button = sender as KCX;
			if (button == null)
				return;
			string tagStr = button.Tag as string;
			// The path goes out unchanged. File.Exists was checked only when the slot was filled,
			// not at click time.
			if (tagStr != null)
				this.CreateWorksheet(this, tagStr);
		}

		public static void Attach()
		{
		}

		public static void Detach()
		{
		}

		/// <summary>
		/// Opens the folder that holds the given file.
		/// </summary>
		/// <param name="path"></param>
		private void showTraxON(string path)
		{
			// A null path, or one without a backslash, fails here. For example, "a.tax" gives
			// LastIndexOf -1, and Substring(0, -1) throws ArgumentOutOfRangeException.
			System.Diagnostics.ProcessStartInfo scd = new System.Diagnostics.ProcessStartInfo();
			// The folder is everything before the last backslash, so C:\Returns\a.tax opens
			// C:\Returns. The shell "open" verb on a folder shows it in Explorer.
			scd.FileName = path.Substring(0, path.LastIndexOf("\\"));
			// Verb is applied only when UseShellExecute is true, so both settings are needed to
			// open the folder through the shell.
			scd.UseShellExecute = true;
			scd.Verb = "open";
			System.Diagnostics.Process.Start(scd);
		}

		/// <summary>
		/// Each open-folder link reads the Tag of the View button in its own slot. The links sit in
		/// group boxes that stay hidden until that slot has a path, so the Tag is set whenever a
		/// link can be clicked.
		/// </summary>
		private void Q_viewNoteV_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs a)
		{
			// openFolderLink1 is wired here, so this reads slot 1's path from Q_TraxON.
			showTraxON(this.Q_TraxON.Tag as string);
		}

		private void Q_viewQsoft_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs a)
		{
			// openFolderLink2 is wired here, so this reads slot 2's path from Len.
			showTraxON(this.Len.Tag as string);
		}

		private void Q_viewNote_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs a)
		{
			// openFolderLink3 is wired here, so this reads slot 3's path from Q_Logout.
			showTraxON(this.Q_Logout.Tag as string);
		}

		private void Q_viewPDF_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs a)
		{
			// openFolderLink4 is wired here, so this reads slot 4's path from txtFile.
			showTraxON(this.txtFile.Tag as string);
		}

		private void UpdateNote_Click(object sender, System.EventArgs e)
		{
			// All eight update-note buttons share this handler and differ only by Tag.
			string helpBase = KE.K(517468);
			string languageSuffix;
			// Any language other than Spanish uses the English help file.
			if (TaxApplication.taxFormLanguage != TaxFormLanguage.French)
				languageSuffix = KE.K(31323);
			else
				languageSuffix = KE.K(31318);
			// The help argument is built from the base string, the language suffix, a separator
			// string and the button's Tag. For example, updatesPhoneHelpButton, whose Tag is "53",
			// ends the string with 53.
			string helpPath = helpBase + languageSuffix;
			KCX button = sender as KCX;
			if (button == null)
				return;
			// Buttons without a Tag open nothing. Otherwise the Tag is appended to the help path
			// as the topic.
			if (button.Tag == null)
				return;
			// Help.ShowHelp opens the help with this control as its parent. The language in effect
			// at click time decides which help file opens.
			System.Windows.Forms.Help.ShowHelp(this, helpPath + KE.K(517549) + button.Tag.ToString());
		}
	}
}

/*
 * Saves a copy of the open return, plus a linked spouse return, into a new SQLite file. It also
 * runs the close sequence and opens the help pages, the zoom choice, disposal and the designer
 * layout. DN checks a use limit from HL() against the counter TZ before it writes anything. After
 * a save it raises TZ and sets R. TN then stores the count through ApplicationStorage.AK when the
 * window closes. IN exits the application only when TN returns true, and TN saves the splitter
 * position and window size that KJ first lays out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenleRex.TaxEngine2021;
using System.IO;
using System.Threading;
using Crownwood.Magic.Controls;
using System.Collections.Generic;
using Microsoft.Win32;

namespace A
{
	public partial class GX : System.Windows.Forms.Form, ITaxReturnsMgr, IFormLinkDriver
	{
		/// <summary>
		/// Saves a copy of the current data. The user picks a path in WK, and the name gets the
		/// default extension if needed. The use limit is checked next, then the file is written
		/// through SQLiteDbDriver, and then TZ is raised and the remaining count is reported. Every
		/// failure inside the try goes to one catch, which reports it through HF.
		/// </summary>
		protected void DN()
		{
			// Does nothing unless both global::A.ZW.FA and global::A.ZW.IsEnabled are true.
			if (!global::A.ZW.FA || !global::A.ZW.IsEnabled) return;
			// Stays as this KE.K text until a path is chosen at the assignment below. An error
			// raised before that point shows this text instead of a file name.
			string fname = KE.K(196140);
			try
			{

				// The same WG value is formatted into the default extension further down, so the
				// filter and the appended extension stay matched.
				WK.Filter = string.Format(KE.K(196155), WG);
				WK.FileName = GN;
                DialogResult result;
                // If the first ShowDialog throws, it is tried again with AutoUpgradeEnabled set to
                // false, which gives the older dialog style. If that second call throws as well,
                // the outer catch reports it.
                try
                {
                    result = WK.ShowDialog(this);
                }
                catch (Exception)
                {
                    WK.AutoUpgradeEnabled = false;
                    result = WK.ShowDialog(this);

                }

                
                if (result == DialogResult.OK)
				{
					string fn = WK.FileName;
					// A null or empty name skips the whole save; only the dialog is disposed.
					if (fn != null && fn.Length > 0)
					{
						// The extension is added only when the name lacks the KE.K(652) substring
						// and does not already end with ext. A bare name gets ext appended, and a
						// name already ending in ext is left unchanged.
						string ext = string.Format(KE.K(196124), WG);

						if (fn.IndexOf(KE.K(652)) == -1)
							if (!fn.EndsWith(ext))
								fn += ext;

						// Becomes true only once the counter has been raised below, so the
						// remaining-count message appears only after a counted save.
						bool bDisplayMessage = false;
						if (LZ)					//Check max users against file history
							if (GZ == null || O.SinChanged)			//if local file or override
							{
								// The check runs before any file is touched. With HL() returning
								// 5, a TZ of 5 or more is refused with message 220 and nothing is
								// written, while a TZ of 4 lets the save go ahead.
								int nMax = HL();
								if (TZ >= nMax)
								{
									string strMsg = BZM.N((MSGID)220, Convert.ToString(nMax));
									string strLogMsg = "";
									// In the OnLine edition the text is moved into the log message
									// and the user-facing text is emptied. HF therefore gets
									// either a user message or a log message, not both.
									if (TaxApplication.taxFormLanguage == (TaxFormLanguage)Edition.OnLine)
										{ strLogMsg = strMsg; strMsg = ""; }
									HF(this, strMsg, strLogMsg, TaxEngineSeverity.Error);
									// The refused path disposes WK itself before returning,
									// because it never reaches the Dispose at the end of the OK
									// branch.
									WK.Dispose();
									return;
								}
							}
						fname = fn;
						// An existing file is removed before SQLiteDbDriver is given the path. If it cannot
						// be deleted, the exception ends the save before anything is written or
						// counted.
						if (File.Exists(fn))
							File.Delete(fn);
						// Both engines write into this one database: LX first, then the spouse
						// engine from TaxApplication.EngineForId, but only when the returns are
						// linked and SpouseReturnId is not -1.
						SQLiteDbDriver x = new SQLiteDbDriver(fn);
						x.Open();
						x.Open();
						LX.SaveCopy(x);

						if (LX.IsLinkedReturns && LX.SpouseReturnId != -1)
							TaxApplication.EngineForId(LX.SpouseReturnId).SaveCopy(x);
						x.Close();

						// Uses the same local-file-or-override test as the limit check, but not
						// the LZ condition, so a save can be counted even when LZ is false.
						if (GZ == null || O.SinChanged)			//if local file or override
						{
							// The save counts when FA is false; when FA is true it counts only if
							// ApplicationStorage.MZ() returns true.
							if (global::A.ZW.FA == false || ApplicationStorage.MZ())
							{
								// Linked returns count twice, so a TZ of 3 becomes 5. R marks the
								// new total as unsaved, and TN writes it when the window closes.
								TZ++;
								if (LX.IsLinkedReturns)
									TZ++;
								R = true;
								bDisplayMessage = true;
							}
						}

						if (bDisplayMessage)
						{
							// The number shown is HL() minus the counter after it was raised. With
							// HL() at 10 and TZ now 7, message 218 is given "3".
							int x2 = HL() - TZ;
							string strMsg = BZM.N((MSGID)218, Convert.ToString(x2));
							string strLogMsg = "";
							if (TaxApplication.taxFormLanguage == (TaxFormLanguage)Edition.OnLine)
								{ strLogMsg = strMsg; strMsg = ""; }
							// The message is shown, and ZW() called, only when LZ is set;
							// otherwise the counter still changes silently.
							if (LZ)
							{
								HF(this, strMsg, strLogMsg, TaxEngineSeverity.INFO);
								ZW();
							}
						}
					}
					WK.Dispose();
				}
			}
			catch(Exception X)
			{
				// The same details go into both the user text and the log text: the chosen file
				// name, the exception message, TaxFormProcessor's version and build, and the
				// runtime version.
				HF(this, KE.K(200245) + fname + KE.K(200191) + X.Message + KE.K(199203) + TaxFormProcessor.CurrentVersion + KE.K(199054) + TaxFormProcessor.BuildNumber + KE.K(199071) + Environment.Version.ToString(),  
					KE.K(199122) + fname + KE.K(200226) + X.Message + KE.K(199203) + TaxFormProcessor.CurrentVersion + KE.K(199054) + TaxFormProcessor.BuildNumber + KE.K(199071) + Environment.Version.ToString(), TaxEngineSeverity.Error );
            }
		}

        /// <summary>
        /// Runs the close-time checks and returns false to cancel the close. The first step is a
        /// reminder dialog (IQ), shown when reminders are not stopped or QX is set, WZ has SIN
        /// nodes, and a preference value is shorter than four characters. Cancel on that dialog
        /// stops the close.
        /// </summary>
        private bool TN()
        {
            // Any exception in the reminder step is caught and ignored, so the close goes on to
            // the IL() loop.
            try
            {
                string strStopReminder = ApplicationStorage.KZ(KE.K(200328));
                string strPrefParter = LX.GetString(KE.K(72), KE.K(41886));
                bool bJoint = false;
                string strSpousePref = "";
                // bJoint is set, and the spouse value read, only when ProvSymbol equals
                // KE.K(2520). Otherwise strSpousePref stays empty and is never tested.
                if (LX.ProvSymbol.Equals(KE.K(2520)))
                {
                    bJoint = true;
                    strSpousePref = LX.GetString(KE.K(41928), KE.K(200365));
                }
                // A missing stop-reminder setting (null) counts as not stopped. QX forces the
                // check even when reminders were stopped.
                if (strStopReminder == null || !strStopReminder.Equals(KE.K(27363)) || QX)
                {
                    if (WZ != null && WZ.TotalSinNodes != 0)
                    {
                        // && binds tighter than ||. A partner value of "abc" (length 3) shows the
                        // dialog whatever bJoint is, and the spouse length matters only when
                        // bJoint is true.
                        if (strPrefParter.Length < 4 || bJoint && strSpousePref.Length < 4)
                        {
                            IQ frm = new IQ();
                            if (frm.ShowDialog(this) == DialogResult.Cancel)
                            {
                                frm.Dispose();
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // IL() is called until WZ is null or WZ.TotalSinNodes reaches 0. A false return cancels the close
            // before the use count is stored.
            while (WZ != null && WZ.TotalSinNodes != 0)
            {
                if (!IL()) return false;
            }
            //record final uses
            if (R) { ApplicationStorage.AK(TZ); R = false; }
            // These three values are written only after the IL() loop has finished and the use
            // count has been stored, so a cancelled close saves no layout. They hold AA's splitter
            // distance and the form's width and height as strings.
            ApplicationStorage.AZ(KE.K(181046), Convert.ToString(AA.SplitterDistance));
            ApplicationStorage.AZ(KE.K(181016), Convert.ToString(this.Size.Width));
            ApplicationStorage.AZ(KE.K(181031), Convert.ToString(this.Size.Height));

            return true;
        }

		/// <summary>
		/// Exits the application only when TN() agrees; a false result leaves the form open with
		/// nothing saved.
		/// </summary>
		protected void IN(object V, EventArgs Z)
		{
			if (TN() == false)
				return;

			Application.Exit();
		}
		/// <summary>
		/// Opens the help target for the StandAlone edition, or a different target for every other
		/// edition.
		/// </summary>
		protected void YN(object V, EventArgs Z)
		{
			if (TaxApplication.taxFormLanguage == (TaxFormLanguage)Edition.StandAlone)
				Help.ShowHelp(this, KE.K(27742));
			else
				Help.ShowHelp(this, KE.K(27827));
		}
		/// <summary>
		/// Shows dialog N with YZ set from KZ and ignores its result. JZ is then reloaded from
		/// ApplicationStorage.XZ(KZ, false), after which ZW() and QQ are called on P[10]. Any
		/// exception is swallowed.
		/// </summary>
		protected void PN(object V, EventArgs Z)
		{
			try
			{
				N frm = new N();
				frm.YZ = KZ;
				DialogResult result = frm.ShowDialog(this);
				frm.Dispose();

				JZ = ApplicationStorage.XZ(KZ, false);
				ZW();
                this.QQ(P[10], null);
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Hands the event straight to RW with the same sender and arguments.
		/// </summary>
		protected void CN(object V, EventArgs Z)
		{     
			RW(V, Z);
        }

		/// <summary>
		/// Show opens the window without blocking, so HN returns at once and does not dispose it.
		/// </summary>
		protected void HN(object V, EventArgs Z)
		{
			VJ sc = new VJ();
			sc.Show();
		}
		/// <summary>
		/// Builds the help file path from InstallDir plus a file chosen by edition and opens one
		/// topic by id. RN and VJ follow the same steps and differ only in the topic id passed.
		/// </summary>
		protected void EN(object V, EventArgs Z)
		{
			string hlpfile = ApplicationStorage.InstallDir;
			if (TaxApplication.taxFormLanguage == (TaxFormLanguage)Edition.StandAlone)
				hlpfile += KE.K(85003);
			else
				hlpfile += KE.K(85052);
			// Backslashes in the joined path become the platform's directory separator, so the
			// same path works where the separator is not a backslash.
			hlpfile = hlpfile.Replace( '\\', Path.DirectorySeparatorChar);
			Help.ShowHelp(this, KE.K(85101) + hlpfile, HelpNavigator.TopicId, KE.K(85112));
		}
		/// <summary>
		/// Same path building as EN, opening the topic KE.K(200384).
		/// </summary>
		private void RN(object V, EventArgs Z)
		{
			string hlpfile = ApplicationStorage.InstallDir;
			if (TaxApplication.taxFormLanguage == (TaxFormLanguage)Edition.StandAlone)
				hlpfile += KE.K(85003);
			else
				hlpfile += KE.K(85052);
			hlpfile = hlpfile.Replace('\\', Path.DirectorySeparatorChar);
			Help.ShowHelp(this, KE.K(85101) + hlpfile, HelpNavigator.TopicId, KE.K(200384));
		}
		/// <summary>
		/// Same path building as EN, opening the topic KE.K(200393).
		/// </summary>
		private void VJ(object V, EventArgs Z)
		{
			string hlpfile = ApplicationStorage.InstallDir;
			if (TaxApplication.taxFormLanguage == (TaxFormLanguage)Edition.StandAlone)
				hlpfile += KE.K(85003);
			else
				hlpfile += KE.K(85052);
			hlpfile = hlpfile.Replace('\\', Path.DirectorySeparatorChar);
			Help.ShowHelp(this, KE.K(85101) + hlpfile, HelpNavigator.TopicId, KE.K(200393));
		}
		/// <summary>
		/// Moves the check mark from the previous zoom item HZ to the clicked item and sets bj from
		/// its Tag. A tag outside the six cases leaves bj as it was.
		/// </summary>
		protected void ZJ(object V, EventArgs Z)
		{
			ToolStripMenuItem x = V as ToolStripMenuItem;
			if (x != null)
			{
				// HZ must already hold a menu item here, because it is unchecked before being
				// replaced by the clicked one.
				HZ.Checked = false;
				HZ = x;
				x.Checked = true;
				switch (x.Tag.ToString())
				{
					case "75%":
						bj = 75;
						break;
					case "100%":
						bj = 100;
						break;
					case "125%":
						bj = 125;
						break;
					case "150%":
						bj = 150;
						break;
					case "175%":
						bj = 175;
						break;
					case "200%":
						bj = 200;
						break;
				}
			}

			// Runs even when V is not a menu item, in which case the current bj is saved again.
			// Refresh then repaints using the new value.
			ApplicationStorage.AZ(KE.K(200402), Convert.ToString(bj));
			Refresh();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// BK, JK and TK were created with JA as their container, so disposing JA also disposes
			// them. W, D and each element of T are disposed one by one.
			if( disposing )
			{
				if(JA!=null)
				{
					JA.Dispose();
				}
				W.Dispose();
				D.Dispose();
				for (int i = 0; i < T.Length; i++)
					T[i].Dispose();
				
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void KJ()
		{
			// JA is created first because the ImageList, MainMenu and Timer below take it in their
			// constructors.
			this.JA = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GX));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.CZ = new System.Windows.Forms.MenuStrip();
			this.KK = new System.Windows.Forms.StatusBar();
			this.AK = new Crownwood.Magic.Controls.TabControl();
			BK = new System.Windows.Forms.ImageList(this.JA);
			UK = new Crownwood.Magic.Controls.TabPage();
			this.QK = new Crownwood.Magic.Controls.TabbedGroups();
			FK = new Crownwood.Magic.Controls.TabPage();
			NK = new Crownwood.Magic.Controls.TabbedGroups();
			this.XK = new Crownwood.Magic.Controls.TabPage();
			QA = new System.Windows.Forms.Label();
			NA = new System.Windows.Forms.CheckBox();
			GA = new System.Windows.Forms.Panel();
			YK = new System.Windows.Forms.Panel();
			PK = new System.Windows.Forms.Panel();
			VA = new System.Windows.Forms.GroupBox();
			RK = new System.Windows.Forms.CheckBox();
			this.CK = new Crownwood.Magic.Controls.TabPage();
			this.MK = new Crownwood.Magic.Controls.TabPage();
			this.GK = new Crownwood.Magic.Controls.TabbedGroups();
			HK = new Crownwood.Magic.Controls.TabPage();
			EK = new Crownwood.Magic.Controls.TabPage();
			JK = new System.Windows.Forms.MainMenu(this.JA);
			WK = new System.Windows.Forms.SaveFileDialog();
			this.DK = new System.Windows.Forms.OpenFileDialog();
			TK = new System.Windows.Forms.Timer(this.JA);
			ZA = new System.Windows.Forms.TabControl();
			KA = new System.Windows.Forms.TabPage();
			FA = new System.Windows.Forms.DataGridView();
			AA = new System.Windows.Forms.SplitContainer();
			IK = new System.Windows.Forms.Panel();
			XA = new System.Windows.Forms.DataGridViewTextBoxColumn();
			// Layout is suspended on every container before its properties are set and resumed at
			// the end of the method in matching order. This keeps child positions from being
			// recalculated at each step.
			this.AK.SuspendLayout();
			UK.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.QK)).BeginInit();
			FK.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(NK)).BeginInit();
			this.XK.SuspendLayout();
			YK.SuspendLayout();
			PK.SuspendLayout();
			this.MK.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GK)).BeginInit();
			ZA.SuspendLayout();
			KA.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(FA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(AA)).BeginInit();
			AA.Panel1.SuspendLayout();
			AA.Panel2.SuspendLayout();
			AA.SuspendLayout();
			this.SuspendLayout();
			// 
			// CZ
			// 
			this.CZ.Location = new System.Drawing.Point(0, 0);
			this.CZ.Name = "mainMenu1";
			this.CZ.Size = new System.Drawing.Size(1120, 24);
			this.CZ.TabIndex = 0;
			this.CZ.Text = "mainMenu1";
			// 
			// KK
			// 
			this.KK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.KK.Location = new System.Drawing.Point(0, 903);
			this.KK.Name = "KK";
			this.KK.Size = new System.Drawing.Size(1120, 22);
			this.KK.TabIndex = 1;
			this.KK.Text = "Current File";
			// 
			// AK
			// 
			this.AK.AutoScroll = true;
			this.AK.BackColor = System.Drawing.SystemColors.Window;
			this.AK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AK.IDEPixelArea = true;
			this.AK.ImageList = BK;
			this.AK.Location = new System.Drawing.Point(0, 0);
			this.AK.Name = "AK";
			// Index 2 and XK agree: XK is the third of the four pages added to AK below.
			this.AK.SelectedIndex = 2;
			this.AK.SelectedTab = this.XK;
			this.AK.Size = new System.Drawing.Size(1120, 695);
			this.AK.TabIndex = 99;
			this.AK.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[] {
            UK,
            FK,
            this.XK,
            this.CK});
			// ZD runs on every tab change in AK.
			this.AK.SelectionChanged += new System.EventHandler(this.ZD);
			// 
			// BK
			// 
			BK.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("OK.ImageStream")));
			BK.TransparentColor = System.Drawing.Color.Transparent;
			BK.Images.SetKeyName(0, "");
			BK.Images.SetKeyName(1, "");
			BK.Images.SetKeyName(2, "");
			BK.Images.SetKeyName(3, "");
			BK.Images.SetKeyName(4, "");
			BK.Images.SetKeyName(5, "");
			BK.Images.SetKeyName(6, "");
			BK.Images.SetKeyName(7, "");
			BK.Images.SetKeyName(8, "");
			BK.Images.SetKeyName(9, "");
			BK.Images.SetKeyName(10, "");
			BK.Images.SetKeyName(11, "");
			BK.Images.SetKeyName(12, "");
			BK.Images.SetKeyName(13, "");
			BK.Images.SetKeyName(14, "");
			BK.Images.SetKeyName(15, "");
			BK.Images.SetKeyName(16, "");
			BK.Images.SetKeyName(17, "");
			BK.Images.SetKeyName(18, "");
			BK.Images.SetKeyName(19, "");
			BK.Images.SetKeyName(20, "");
			BK.Images.SetKeyName(21, "");
			BK.Images.SetKeyName(22, "");
			BK.Images.SetKeyName(23, "");
			BK.Images.SetKeyName(24, "");
			// 
			// UK
			// 
			this.UK.AutoScroll = true;
			this.UK.Controls.Add(this.QK);
			this.UK.ImageIndex = 4;
			this.UK.Location = new System.Drawing.Point(0, 0);
			this.UK.Name = "UK";
			this.UK.Selected = false;
			this.UK.Size = new System.Drawing.Size(1120, 670);
			this.UK.TabIndex = 1;
			this.UK.Title = "£";
			// 
			// QK
			// 
			this.QK.AllowDrop = true;
			this.QK.AtLeastOneLeaf = true;
			this.QK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.QK.Location = new System.Drawing.Point(0, 0);
			this.QK.Name = "QK";
			this.QK.ProminentLeaf = null;
			this.QK.ResizeBarColor = System.Drawing.SystemColors.Control;
			this.QK.Size = new System.Drawing.Size(1120, 670);
			this.QK.TabIndex = 0;
			// 
			// FK
			// 
			this.FK.AutoScroll = true;
			this.FK.Controls.Add(this.NK);
			this.FK.ImageIndex = 5;
			this.FK.Location = new System.Drawing.Point(0, 0);
			this.FK.Name = "FK";
			this.FK.Selected = false;
			this.FK.Size = new System.Drawing.Size(1120, 670);
			this.FK.TabIndex = 2;
			this.FK.Title = "Icons";
			// 
			// NK
			// 
			this.NK.AllowDrop = true;
			this.NK.AtLeastOneLeaf = true;
			this.NK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NK.Location = new System.Drawing.Point(0, 0);
			this.NK.Name = "NK";
			this.NK.ProminentLeaf = null;
			this.NK.ResizeBarColor = System.Drawing.SystemColors.Control;
			this.NK.Size = new System.Drawing.Size(1120, 670);
			this.NK.TabIndex = 0;
			// 
			// XK
			// 
			this.XK.AutoScroll = true;
			this.XK.BackColor = System.Drawing.SystemColors.Window;
			this.XK.Controls.Add(this.PK);
			this.XK.Icon = ((System.Drawing.Icon)(resources.GetObject("XK.Icon")));
			this.XK.Location = new System.Drawing.Point(0, 0);
			// XK will not shrink below 900 pixels wide, so the panels inside it scroll rather than
			// squeeze.
			this.XK.MinimumSize = new System.Drawing.Size(900, 0);
			this.XK.Name = "XK";
			this.XK.Size = new System.Drawing.Size(1120, 670);
			this.XK.TabIndex = 3;
			this.XK.Title = "Tax Interview";
			// 
			// QA
			// 
			QA.AutoSize = true;
			QA.Font = new System.Drawing.Font("Book Antiqua", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			QA.Location = new System.Drawing.Point(271, 8);
			QA.Name = "QA";
			QA.Size = new System.Drawing.Size(91, 20);
			QA.TabIndex = 2;
			QA.Text = "Person, Date";
			// 
			// GA
			// 
			GA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			GA.Location = new System.Drawing.Point(137, 40);
			GA.Name = "GA";
			GA.Size = new System.Drawing.Size(864, 800);
			GA.TabIndex = 0;
			// 
			// YK
			// 
			YK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			YK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			YK.Controls.Add(VA);
			YK.Location = new System.Drawing.Point(0, 40);
			YK.Name = "YK";
			// YK is anchored top and bottom, so its height follows the page. MJ paints its
			// gradient across whatever size YK has.
			YK.Size = new System.Drawing.Size(124, 2157);
			YK.TabIndex = 1;
			YK.Paint += new System.Windows.Forms.PaintEventHandler(this.MJ);
			// 
			// PK
			// 
			PK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			// AutoScroll on PK lets the tall interview panels (2157 and 2510 pixels) scroll inside
			// XK.
			PK.AutoScroll = true;
			PK.Controls.Add(QA);
			PK.Controls.Add(GA);
			PK.Controls.Add(YK);
			PK.Controls.Add(RK);
			PK.Controls.Add(NA);
			PK.Location = new System.Drawing.Point(0, 0);
			PK.Name = "GA";
			PK.Size = new System.Drawing.Size(920, 2510);
			PK.TabIndex = 0;
			// 
			// VA
			// 
			VA.Dock = System.Windows.Forms.DockStyle.Fill;
			VA.Location = new System.Drawing.Point(0, 0);
			VA.Name = "VA";
			VA.Size = new System.Drawing.Size(122, 2508);
			VA.TabIndex = 1;
			VA.TabStop = false;
			// UJ handles painting of the group box inside YK.
			VA.Paint += new System.Windows.Forms.PaintEventHandler(this.UJ);
			// 
			// RK
			// 
			RK.BackColor = System.Drawing.Color.Transparent;
			RK.Location = new System.Drawing.Point(10, 1);
			RK.Name = "RK";
			RK.Size = new System.Drawing.Size(120, 40);
			RK.TabIndex = 0;
			RK.Text = "Questioning Mode";
			RK.UseVisualStyleBackColor = false;
			// Toggling RK runs NW.
			RK.CheckedChanged += new System.EventHandler(this.NW);
			// 
			// NA
			// 
			NA.Location = new System.Drawing.Point(130, 1);
			NA.Name = "NA";
			NA.Size = new System.Drawing.Size(120, 40);
			NA.TabIndex = 3;
			NA.Text = "Birth Date";
			NA.UseVisualStyleBackColor = true;
			// NA starts hidden. JW runs when it is toggled after being made visible.
			NA.Visible = false;
			NA.CheckedChanged += new System.EventHandler(this.JW);
			// 
			// CK
			// 
			this.CK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CK.Location = new System.Drawing.Point(0, 0);
			this.CK.Name = "CK";
			this.CK.Selected = false;
			this.CK.Size = new System.Drawing.Size(1120, 670);
			this.CK.TabIndex = 4;
			this.CK.Title = "Errors";
			// 
			// MK
			// 
			this.MK.AutoScroll = true;
			this.MK.Controls.Add(this.GK);
			this.MK.ImageIndex = 4;
			this.MK.Location = new System.Drawing.Point(0, 0);
			this.MK.Name = "MK";
			this.MK.Selected = false;
			this.MK.Size = new System.Drawing.Size(1120, 670);
			this.MK.TabIndex = 0;
			this.MK.Title = "Currency 2";
			// 
			// GK
			// 
			this.GK.AllowDrop = true;
			this.GK.AtLeastOneLeaf = true;
			this.GK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GK.Location = new System.Drawing.Point(0, 0);
			this.GK.Name = "GK";
			this.GK.ProminentLeaf = null;
			this.GK.ResizeBarColor = System.Drawing.SystemColors.Control;
			this.GK.Size = new System.Drawing.Size(1120, 670);
			this.GK.TabIndex = 0;
			// 
			// HK
			// 
			HK.Location = new System.Drawing.Point(0, 0);
			HK.Name = "HK";
			HK.Selected = false;
			HK.Size = new System.Drawing.Size(1120, 814);
			HK.TabIndex = 5;
			HK.Title = "Custom";
			// 
			// EK
			// 
			EK.AutoScroll = true;
			EK.BackColor = System.Drawing.SystemColors.Control;
			EK.Dock = System.Windows.Forms.DockStyle.Fill;
			EK.Location = new System.Drawing.Point(0, 0);
			EK.Name = "EK";
			EK.Selected = false;
			EK.Size = new System.Drawing.Size(1120, 814);
			EK.TabIndex = 6;
			EK.Title = "Alerts";
			// 
			// ZA
			// 
			ZA.Alignment = System.Windows.Forms.TabAlignment.Left;
			ZA.Controls.Add(KA);
			ZA.Dock = System.Windows.Forms.DockStyle.Fill;
			ZA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ZA.Location = new System.Drawing.Point(0, 0);
			ZA.Multiline = true;
			ZA.Name = "ZA";
			ZA.SelectedIndex = 0;
			ZA.Size = new System.Drawing.Size(1120, 114);
			ZA.TabIndex = 6;
			// 
			// KA
			// 
			KA.Controls.Add(FA);
			KA.Location = new System.Drawing.Point(25, 4);
			KA.Name = "KA";
			KA.Padding = new System.Windows.Forms.Padding(3);
			KA.Size = new System.Drawing.Size(1091, 106);
			KA.TabIndex = 0;
			KA.Text = "A";
			KA.UseVisualStyleBackColor = true;
			// 
			// FA
			// 
			FA.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.DarkRed;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			FA.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			FA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			FA.Dock = System.Windows.Forms.DockStyle.Fill;
			FA.Location = new System.Drawing.Point(3, 3);
			FA.Name = "FA";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			FA.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			FA.Size = new System.Drawing.Size(1085, 100);
			FA.TabIndex = 1;
			// 
			// AA
			// 
			AA.Dock = System.Windows.Forms.DockStyle.Fill;
			AA.Location = new System.Drawing.Point(0, 90);
			AA.Name = "AA";
			AA.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// AA.Panel1
			// 
			AA.Panel1.Controls.Add(this.AK);
			// 
			// AA.Panel2
			// 
			AA.Panel2.Controls.Add(ZA);
			AA.Size = new System.Drawing.Size(1120, 813);
			AA.SplitterDistance = 695;
			AA.TabIndex = 100;
			// 
			// IK
			// 
			IK.BackColor = System.Drawing.Color.RoyalBlue;
			// Docked to the top at 66 pixels high, just below the 24-pixel menu strip.
			IK.Dock = System.Windows.Forms.DockStyle.Top;
			IK.Location = new System.Drawing.Point(0, 24);
			IK.Name = "IK";
			IK.Size = new System.Drawing.Size(1120, 66);
			IK.TabIndex = 5;
			// 
			// XA
			// 
			XA.HeaderText = "";
			XA.Name = "XA";
			XA.ReadOnly = true;
			XA.Visible = false;
			// 
			// GX
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1020, 711);
			// Windows Forms docks controls in reverse order of this collection. The menu (added
			// last) takes the top first, IK sits below it, the status bar takes the bottom, and AA
			// fills what is left.
			this.Controls.Add(AA);
			this.Controls.Add(this.KK);
			this.Controls.Add(IK);
			this.Controls.Add(this.CZ);
			this.MainMenuStrip = this.CZ;
			this.Name = "GX";
			this.Text = "ZenleRex";
			// XJ runs when the form loads.
			this.Load += new System.EventHandler(this.XJ);
			this.AK.ResumeLayout(false);
			UK.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.QK)).EndInit();
			FK.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(NK)).EndInit();
			this.XK.ResumeLayout(false);
			// XK alone gets PerformLayout, so its children are arranged now rather than on first
			// display.
			this.XK.PerformLayout();
			YK.ResumeLayout(false);
			this.MK.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GK)).EndInit();
			ZA.ResumeLayout(false);
			KA.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(FA)).EndInit();
			AA.Panel1.ResumeLayout(false);
			AA.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(AA)).EndInit();
			AA.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void AJ(object V, EventArgs Z)
		{
		
		}

		/// <summary>
		/// Fills all of YK with a horizontal gradient from the tab control's ThemeColor to white.
		/// </summary>
		private void MJ(object V, PaintEventArgs Z)
		{
			Graphics g = Z.Graphics;
			// The rectangle comes from YK's full size, not the paint clip, so the whole panel is
			// refilled on every paint.
			Rectangle crt = new Rectangle(0, 0, YK.Size.Width, YK.Size.Height);
			Brush br = new System.Drawing.Drawing2D.LinearGradientBrush(crt, Crownwood.Magic.Controls.TabControl.ThemeColor, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
			g.FillRectangle(br, crt);
		}
		#endregion
	}
}

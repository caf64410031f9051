/*
 * Builds and drives the main window's return workflow: starting a new tax return, opening a stored
 * one, and showing or hiding the tabbed work area. KG and XG put returns into the engine, activate
 * them, and add them to WZ. Both go through GG to show the tabs and BG to enable the menus. GG and
 * NG are a pair that toggle the DZ flag, so the tab pages, the QG handler and the panel layout are
 * set up once per show and torn down once per hide. DG and TG build the menu bar that JG
 * assembles. BG reaches into that bar by fixed positions, so the item order built in JG and DG
 * must stay in step with the indices BG uses.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using STun = ZenleRex.TaxEngine2021.ApplicationStorage;

namespace A
{
    public partial class GX : System.Windows.Forms.Form, ITaxReturnsMgr, IFormLinkDriver
    {
        /// <summary>
        /// Start a new tax return.
        /// </summary>
        private void KG(DbDriverInterface source)
        {
            // obj holds the return limit as text for the limit message; obj2 later holds the "orig
            // - firm" caption of the new return.
            string obj;
            string obj2;
            int num = HL();
            // When LZ is set and TZ has reached the limit HL returns, only an info message is
            // shown and no return is created. TZ is assigned in DG from STun.EZ().
            if (LZ)
            {
                if (TZ >= num)
                {
                    obj = System.Convert.ToString(num);
                    HF(this, "You can't add more than " + obj + " returns, you currently have maximum number of tax returns opened.", "Close one of the " + obj + " opened returns, then click File, Import...\nor Select from File, Open... to open existing tax return.", TaxEngineSeverity.INFO);
                    return;
                }
            }
            App.Setup.SetupManifest.ResetCache();
            int num2 = -1;
            int num3 = 0;
            // The active return's id (AZ) and its ##calculatedTaxYear value are remembered so the
            // previous return can be reactivated if the dialog is abandoned. With no returns open,
            // they stay at -1 and 0, and nothing is restored.
            if (TaxApplication.NumberOfReturns() != 0)
            {
                num2 = AZ;
                num3 = System.Convert.ToInt32((object)LX.GetData("pgi", "##calculatedTaxYear"));
            }
            // The engine return is created before the BF dialog runs, so the dialog works on the
            // new return, which becomes active through AZ.
            AZ = TaxApplication.NewReturn(true).ID;
            BF bF = new BF(true);
            bF.ShowDialog(this);
            // When bF.BP is set after the dialog, the new return is closed and the previously
            // active one is reactivated by its tax year value. The first SIN node in WZ is then
            // selected if the tree has any.
            if (bF.BP)
            {
                LX.Close();
                if (num3 != 0 && num2 != -1)
                {
                    int num4 = LX.Activate(num3);
                    AZ = num2;
                    if (TaxApplication.NumberOfReturns() != 0 && WZ != null && WZ.TotalSinNodes > 0)
                    {
                        WZ.SelectTreeSin(0);
                    }
                }
                bF.Dispose();
                GC.Collect();
                return;
            }
            // The JS collection is read before Dispose because the table names it carries are
            // refreshed on the return(s) later.
            StringCollection jS = bF.JS;
            bF.Dispose();
            GC.Collect();
            int num5 = System.Convert.ToInt32((object)LX.GetData("pgi", "##calculatedTaxYear"));
            // Without an originating number, a firm number and a non-zero calculated tax year, the
            // method leaves here. This exit is before the try, so the cursor reset, FB and AG in
            // the finally block do not run.
            if (((object)LX.GetData("pgi", "psiOrigNumber")).ToString().Length == 0 || ((object)LX.GetData("pgi", "psiFirmNumber")).ToString().Length == 0 || num5 == 0)
            {
                return;
            }
            LX.DBDriver = source;
            Cursor = Cursors.WaitCursor;
            try
            {
                GG();
                double num7 = 0.0;
                int num8;
                int num9;
                string text4;
                int num6;
                // For linked returns, the spouse return is activated and added to WZ first, then
                // the primary. The spouse's dateSaved is captured in num7 so it can be written as
                // ##selectedFileNumber on both returns.
                if (LX.IsLinkedReturns)
                {
                    num8 = LX.SpouseReturnId;
                    text4 = ((object)LX.GetData(num8, "pgi", "psiOrigNumber"))?.ToString() + " - " + ((object)LX.GetData(num8, "pgi", "psiFirmNumber"))?.ToString();
                    num6 = System.Convert.ToInt32((object)LX.GetData(num8, "pgi", "##calculatedTaxYear"));
                    LX.Activate(num6);
                    LX.DBDriver = source;
                    WZ.AddForm(text4, num6, UL(true, num8, false));
                    num7 = LX.GetValue("fCommon", "dateSaved");
                    O.ClaimCredits(true);
                    O.NewReturn = true;
                    if (global::A.ZW.FA && OZ != null)
                    {
                        OZ.DownloadByName("Setting tab info in tab panel...");
                    }
                    if ((object)jS != null)
                    {
                        System.Collections.Specialized.StringEnumerator enumerator = jS.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            string current = enumerator.Current;
                            LX.RefreshTable(current);
                        }
                    }
                }
                // The primary return is activated by the tax year value read earlier. From here
                // on, LX calls without an explicit id act on it.
                num9 = LX.Activate(num5);
                if (LX.IsLinkedReturns)
                {
                    LX.SetData("pgi", "##selectedFileNumber", num7);
                }
                ML(true, false);
                obj2 = ((object)LX.GetData("pgi", "psiOrigNumber"))?.ToString() + " - " + ((object)LX.GetData("pgi", "psiFirmNumber"))?.ToString();
                // The caption suffix is left out when global::A.ZW.FA is set.
                Text = (global::A.ZW.FA ? "ZenleRex Client Edition - " : ("ZenleRex Client Edition - " + obj2));
                LX.RemoveFileFromHistory();
                if (LX.IsLinkedReturns)
                {
                    LX.SpouseEngineMgr.RemoveFileFromHistory();
                    // Linked primaries go through CreateForm with the return name; single returns
                    // are just added under their caption.
                    WZ.CreateForm(LX.ReturnName, obj2, num5, O);
                }
                else
                {
                    WZ.AddForm(obj2, num5, O);
                }
                if (!O.IsMaried)
                {
                    O.ClaimProvincialCredits(true);
                }
                if ((object)jS != null)
                {
                    System.Collections.Specialized.StringEnumerator enumerator = jS.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        string current2 = enumerator.Current;
                        LX.RefreshTable(current2);
                    }
                }
                O.NewReturn = true;
                IK.Enabled = true;
                BG(true);
                GZ = null;
                // If the primary was saved after the spouse (its dateSaved is larger than num7),
                // credits are claimed again so the spouse claim made earlier does not stand alone.
                // For example, 5.0 versus 4.0 triggers it, while equal values do not.
                if (LX.IsLinkedReturns)
                {
                    double num10 = LX.GetValue("fCommon", "dateSaved");
                    LX.SetData(LX.SpouseReturnId, "pgi", "##selectedFileNumber", num7);
                    if (num10 > num7)
                    {
                        O.ClaimCredits(true);
                    }
                }
                // The fedcomp table is refreshed when any one of the four refund amounts is
                // positive; zero or negative values in all four skip it.
                if (LX.GetMultiValue("fedcomp", "RefundYouRec") > 0.0 || LX.GetMultiValue("fedcomp", "RefundSpo") > 0.0 || LX.GetMultiValue("fedcomp", "FedRefNotChecked") > 0.0 || LX.GetMultiValue("IN", "RefundNotReceived") > 0.0)
                {
                    LX.RefreshTable("fedcomp");
                }
                if (global::A.ZW.FA && OZ != null)
                {
                    OZ.DownloadByName("Setting tab info in tab panel...");
                }
                // Declining the review prompt still runs the finally block; only a Yes answer
                // calls KN.
                if (MessageBox.Show(this, BZM.L(MSGID.ReviewNewReturn), "Please Check...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                {
                    return;
                }
                KN(null, null);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
                Refresh();
                FB(null, null);
                AG();
            }
        }

        /// <summary>
        /// Notify if file must be saved with a different setting.
        /// </summary>
        private void AG()
        {
            // The notice appears only on a 32-bit OS when ProvSymbol is "99"; any other
            // combination returns at once.
            if (Environment.Is64BitOperatingSystem || !LX.ProvSymbol.Equals("99"))
            {
                return;
            }
            string format = "[Important]: If you plan on exchanging this return with software that's compatible with ZenleRex VER " +
                "10.xx.xx or earlier, please click <Yes> to launch our Learning Center, next visit the section, How do I change file format for backward compatibility?";
            // The client wording replaces the default text, and the help file opened on Yes is
            // chosen by the same language check.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.Client)
            {
                format = "[Important]: If you plan on exchanging this return with an accountant running ZenleRex VER 10.xx.xx or earlier, please have them click <Yes> to launch our Learning Center, next visit the section, How do I change file format for backward compatibility?";
            }
            if (MessageBox.Show(this, format, "Please Check...", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
            {
                Help.ShowHelp(this, TaxApplication.taxFormLanguage == TaxFormLanguage.Client ? "CLIENT_Learning_Center.chm" : "Learning_Center.chm");
            }
        }

        /// <summary>
        /// Shows a one-time announcement. It runs only while STun.KZ gives null or empty for the
        /// flag key and ProvSymbol is one of the four listed values. STun.AZ is then passed "yes"
        /// for that key, so later calls that read it back skip the message. With any other
        /// ProvSymbol, nothing is stored and the check repeats next time.
        /// </summary>
        private void MG()
        {
            string text = LX.ProvSymbol;
            if (string.IsNullOrEmpty(STun.KZ("firstCellProNagged")))
            {
                if (text.Equals("66") || text.Equals("88") || text.Equals("55") || text.Equals("11"))
                {
                    // The text is chosen by language: Accountant gets the keyboard and help desk
                    // wording, and every other language gets the practitioner wording.
                    string text2 = ((TaxApplication.taxFormLanguage == TaxFormLanguage.Accountant) ? "Your ZenleRex Efile release is now compatible with CellPro when sending your returns electronically. Select F8, Settings... to specify your e-file format. If you need further assistance, call our Help Desk at 1-555-010-0199 Press 1." : "Your ZenleRex Efile release is now compatible with CellPro when sending your returns electronically. Click File, Settings... to specify your e-file format. If you need further assistance, please contact your practitioner.");
                    DialogResult dialogResult = MessageBox.Show(this, text2, TaxApplication.taxFormLanguage == TaxFormLanguage.Accountant ? "Important Announcement" : "Important Announcement", MessageBoxButtons.OK);
                    STun.AZ("firstCellProNagged", "yes");
                }
            }
        }

        /// <summary>
        /// Check whether to show proclick instructions.
        /// </summary>
        private void FG()
        {
            // nameof(PU) yields the key "PU". The dialog is offered unless that key's value is
            // exactly "yes", and only when ProvSymbol is "99".
            string text = STun.KZ(nameof(PU));
            if (!(text != null) || !text.Equals("yes"))
            {
                if (LX.ProvSymbol.Equals("99"))
                {
                    PU pU = new PU();
                    // Dispose is called on the Cancel path; other results leave the method without
                    // calling it.
                    if (pU.ShowDialog(this) == DialogResult.Cancel)
                    {
                        pU.Dispose();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Opens an existing return for entry: it loads it, re-links a spouse through ##parentId
        /// when ##k2Id is "yes", shows the tabs, and adds the spouse (if any) and then the primary
        /// to WZ. ArgumentException from any step is swallowed, and the cursor is always restored.
        /// </summary>
        private void XG(DbDriverInterface source, UserId entry)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // A SIN already present in WZ is reported as already open, and nothing is loaded.
                if (null != WZ && WZ.SinAdded(entry.SIN))
                {
                    Cursor = Cursors.Default;
                    LX.ReportError(TaxEngineSeverity.INFO, MSGID.ReturnAlreadyOpen);
                    return;
                }
                App.Setup.SetupManifest.ResetCache();
                AZ = TaxApplication.Load(source, entry);
                TaxEngineManager gLM = TaxApplication.Engine(entry.SIN);
                if (gLM.GetString("pgi", "##k2Id").Equals("yes"))
                {
                    int num = System.Convert.ToInt32((object)gLM.GetData("pgi", "##parentId"));
                    UserId kQM = null;
                    // The parent is found by a linear scan of every user in source, matching SIN
                    // against ##parentId; the first match wins.
                    List<UserId>.Enumerator enumerator = source.ListUsers((string)null).GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        UserId current = enumerator.Current;
                        if (current.SIN == num)
                        {
                            kQM = current;
                            break;
                        }
                    }
                    if (kQM != null)
                    {
                        // Both engines record each other's SIN, so the link is symmetric.
                        TaxEngineManager gLM2 = TaxApplication.EngineForId(TaxApplication.Load(source, kQM));
                        gLM2.LinkReturns(gLM.SIN);
                        gLM.LinkReturns(gLM2.SIN);
                    }
                    else
                    {
                        // With no matching parent user, the link is dropped and ##k2Id is
                        // rewritten to "no", so the next open skips the search.
                        gLM.IsLinkedReturns = false;
                        gLM.SetData("pgi", "##k2Id", "no");
                    }
                }
                int num2 = TaxApplication.Activate(entry.SIN);
                GG();
                string obj = ((object)LX.GetData("pgi", "psiOrigNumber"))?.ToString() + " - " + ((object)LX.GetData("pgi", "psiFirmNumber"))?.ToString();
                Text = "ZenleRex Client Edition - " + obj;
                int num3 = System.Convert.ToInt32((object)LX.GetData("pgi", "##calculatedTaxYear"));
                if (LX.IsLinkedReturns)
                {
                    int fA = LX.SpouseReturnId;
                    // A SpouseReturnId of -1 means no spouse is available, and the return is
                    // treated as unlinked.
                    if (fA != -1)
                    {
                        string text = ((object)LX.GetData(fA, "pgi", "psiOrigNumber"))?.ToString() + " - " + ((object)LX.GetData(fA, "pgi", "psiFirmNumber"))?.ToString();
                        int num4 = System.Convert.ToInt32((object)LX.GetData(fA, "pgi", "##calculatedTaxYear"));
                        AZ = LX.Activate(num4);
                        // The spouse's ##parentId is overwritten with the primary's
                        // ##calculatedTaxYear value only when they differ, which avoids a needless
                        // write.
                        if (System.Convert.ToInt32(LX.GetData("pgi", "##parentId")) != num3)
                        {
                            LX.SetData("pgi", "##parentId", num3);
                        }
                        ML(false, false);
                        WZ.AddForm(text, num4, O);
                        O.NewReturn = false;
                    }
                    else
                    {
                        LX.IsLinkedReturns = false;
                    }
                }
                // The primary is activated again after the spouse branch, so the later LX calls
                // and the WZ entry refer to it.
                AZ = LX.Activate(num3);
                ML(false, false);
                if (LX.IsLinkedReturns)
                {
                    num3 = LX.SIN;
                    WZ.CreateForm(LX.ReturnName, obj, num3, O);
                    // The parent is activated and then num3 (now LX.SIN) is activated last,
                    // leaving the primary as the current return.
                    int num5 = TaxApplication.Activate(System.Convert.ToInt32(LX.GetData("pgi", "##parentId")));
                    int num6 = TaxApplication.Activate(num3);
                }
                else
                {
                    WZ.AddForm(obj, num3, O);
                }
                O.NewReturn = false;
                IK.Enabled = true;
                BG(true);
            }
            catch (ArgumentException)
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Show content in main tabs.
        /// </summary>
        private void GG()
        {
            // Runs only while DZ is set, that is, after NG or before the first show. Clearing DZ
            // below makes a second call a no-op, so QG is subscribed once per show.
            if (!DZ)
            {
                return;
            }
            if (CZ.Items.Count == 0)
            {
                JG();
            }
            IK.Visible = true;
            CZ.Visible = true;
            try
            {
                DZ = false;
                // Width defaults to 1120 and height keeps the current height. A stored width is
                // used only if it parses and exceeds 400, and a stored height only if it exceeds
                // 500. For example, "900" gives width 900, while "300" or "abc" leaves 1120.
                int num = 1120;
                int height = Size.Height;
                string text = STun.KZ("startingWidthV2");
                if (!string.IsNullOrEmpty(text))
                {
                    if (int.TryParse(text, out var result) && result > 400)
                    {
                        num = result;
                    }
                }
                text = STun.KZ("startingHeightV2");
                if (!string.IsNullOrEmpty(text))
                {
                    if (int.TryParse(text, out var result2) && result2 > 500)
                    {
                        height = result2;
                    }
                }
                Size = new Size(num, height);
                AK.TabPages.Clear();
                // EK gets a tab only when it already holds controls; otherwise three pages are
                // shown.
                if (EK.Controls.Count != 0)
                {
                    AK.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[4] { UK, FK, XK, EK });
                }
                else
                {
                    AK.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[3] { UK, FK, XK });
                }
                AA.Panel2Collapsed = false;
                CheckRemoteStatus();
                AK.SelectionChanged += new EventHandler(QG);
                AQ();
                TQ();
                try
                {
                    // The stored splitter distance must lie strictly between half the height and
                    // the full height. With height 800, values 401 to 799 are applied, and 400 or
                    // 800 are ignored. Any exception here is swallowed.
                    text = STun.KZ("splitContainerStartingHeight");
                    if (!string.IsNullOrEmpty(text))
                    {
                        if (int.TryParse(text, out var result3) && result3 > height / 2 && result3 < height)
                        {
                            AA.SplitterDistance = result3;
                        }
                    }
                }
                catch (Exception)
                {
                }
                GC.Collect();
            }
            catch (Exception ex13)
            {
                // Only exceptions whose message contains "Zero row" produce a message box; all
                // others are swallowed without notice.
                if (ex13.Message.Contains("Zero row"))
                {
                    DialogResult dialogResult = MessageBox.Show(this, (TaxApplication.taxFormLanguage == TaxFormLanguage.Accountant) ? "Contact Contoso Support to ensure the files were properly uploaded into the system." : ("The process has failed. Contact your accountant to verify the message displayed below." + ZenleRex.TaxReturnsMgr.DescribeOpenError(ex13)), "Please Check...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void QG(object sender, EventArgs e)
        {
            // The CurrentView getter is evaluated and its value discarded, so any effect comes
            // from the getter alone.
            _ = TaxApplication.CurrentEngineManager.CurrentView;
        }

        /// <summary>
        /// Hide content in main tabs.
        /// </summary>
        private void NG()
        {
            // Setting DZ lets the next GG rebuild the tabs. The unsubscribe below balances the
            // subscription GG made, so the handler is not attached twice.
            DZ = true;
            if (null != OZ)
            {
                OZ.DisposeItems();
            }
            if (null != YZ)
            {
                YZ.DisposeItems();
            }
            IQ();
            AK.TabPages.Clear();
            AK.SelectionChanged -= new EventHandler(QG);
            OZ = null;
            YZ = null;
            AA.Panel2Collapsed = true;
            // With global::A.ZW.FA the menu bar and IK stay visible and EK remains as a second page beside
            // CK.
            if (global::A.ZW.FA)
            {
                AK.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[2] { CK, EK });
            }
            else
            {
                AK.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[1] { CK });
                IK.Visible = (CZ.Visible = false);
            }
            // Menus are disabled through BG before the contents are hidden, matching the state
            // with no return shown.
            BG(false);
            QZ.HideAllContents();
            GC.Collect();
        }

        /// <summary>
        /// Main menu at the start.
        /// </summary>
        protected void JG()
        {
            // The order of items added to CZ is what BG depends on: index 0 must be the DG file
            // menu and indices 1 to 3 the IG, YG and OG items. IA is kept in a field and starts
            // hidden.
            ToolStripMenuItem tx = DG();
            TG();
            ToolStripMenuItem tx2 = ZQ();
            ToolStripMenuItem tx3 = IG();
            ToolStripMenuItem tx4 = YG();
            ToolStripMenuItem tx5 = KQ();
            IA = OG();
            IA.Visible = false;
            CZ.Items.AddRange(new ToolStripItem[6] { tx, tx3, tx4, IA, tx2, tx5 });
            GQ(true);
            WQ();
            BG(false);
        }

        /// <summary>
        /// Enables or disables the return-dependent menu items and KCX controls. When the bar is
        /// empty and DZ is set, the bars are hidden and nothing else happens. When the bar is empty
        /// but content is shown, JG builds it; that inner BG(false) call finds items present, so it
        /// does not recurse again.
        /// </summary>
        private void BG(bool enabled)
        {
            if (CZ.Items.Count == 0)
            {
                if (DZ)
                {
                    CZ.Visible = false;
                    IK.Visible = false;
                    return;
                }
                IK.Visible = true;
                CZ.Visible = true;
                JG();
            }
            ToolStripMenuItem toolStripMenuItem = CZ.Items[0] as ToolStripMenuItem;
            ToolStripMenuItem toolStripMenuItem2 = CZ.Items[1] as ToolStripMenuItem;
            ToolStripMenuItem toolStripMenuItem3 = CZ.Items[2] as ToolStripMenuItem;
            ToolStripMenuItem toolStripMenuItem4 = CZ.Items[3] as ToolStripMenuItem;
            // The offset first maps to the same six file items in either layout. With TA (first
            // 3), the indices are 3, 5, 6, 8, 9 and 10; with DA (first 2), they are 2, 4, 5, 7, 8
            // and 9. Both select Start CA Doc, Save As, Start Prior Year, Reimport, Import and
            // Show Document Manager. Open and Start New are never touched, so they stay usable.
            int first = global::A.ZW.IsEnabled ? 2 : 3;
            ToolStripMenuItem obj = toolStripMenuItem.DropDownItems[first] as ToolStripMenuItem;
            ToolStripMenuItem obj2 = toolStripMenuItem.DropDownItems[first + 2] as ToolStripMenuItem;
            ToolStripMenuItem obj3 = toolStripMenuItem.DropDownItems[first + 3] as ToolStripMenuItem;
            ToolStripMenuItem obj4 = toolStripMenuItem.DropDownItems[first + 5] as ToolStripMenuItem;
            ToolStripMenuItem obj5 = toolStripMenuItem.DropDownItems[first + 6] as ToolStripMenuItem;
            ToolStripMenuItem obj6 = toolStripMenuItem.DropDownItems[first + 7] as ToolStripMenuItem;
            toolStripMenuItem2.Enabled = enabled;
            toolStripMenuItem3.Enabled = enabled;
            toolStripMenuItem4.Enabled = enabled;
            obj.Enabled = enabled;
            obj2.Enabled = enabled;
            // Under global::A.ZW.FA, the Start Prior Year item's Tag is refreshed with the import
            // wording or the plain prior-year wording, depending on global::A.ZW.IsEnabled.
            if (global::A.ZW.FA)
            {
                if (global::A.ZW.IsEnabled)
                {
                    obj3.Tag = new b(string.Format("&Import Individual...\t{0}+O", WG), string.Format("Import a {0}-Federal tax return + State business tax returns.", WG));
                }
                else
                {
                    obj3.Tag = new b("Start &Prior Year...", "Start a prior year tax return.");
                }
            }
            obj3.Enabled = enabled;
            obj4.Enabled = enabled;
            obj5.Enabled = enabled;
            obj6.Enabled = enabled;
            // Only controls from index 2 up to Count - 3 are toggled, so the first two and last
            // two are left as they are. IK is then cleared and GQ runs with the inverted flag,
            // followed by JB.
            for (int num = 2; num < IK.Controls.Count - 2; num++)
            {
                if (IK.Controls[num] is KCX kCX)
                {
                    kCX.Enabled = enabled;
                }
            }
            IK.Controls.Clear();
            GQ(!enabled);
            JB();
        }

        private static string WG
        {
            // Substring(2) drops the two leading spaces, so the value is "Ctrl", as used in the
            // shortcut hints.
            get { return "  Ctrl".Substring(2); }
        }

        /// <summary>
        /// Return the file menu.
        /// </summary>
        protected System.Windows.Forms.ToolStripMenuItem DG()
        {
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("&File");
            // text is "2021" and is used in the archived-open item's label and description.
            string text = System.Convert.ToString(2021);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem("&Open...", IZ.B.Images[5], DL);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem("Open Archived&" + text + "...", IZ.B.Images[5], XL);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem("Start &New", IZ.B.Images[0], FL);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem("Start &CA Doc", null, TL);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem("Save &As...", IZ.B.Images[6], JN);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem("Start &Prior Year...", (Image)null, JN);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem("Re&import...", (Image)null, QJ);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem("Im&port...", IZ.B.Images[1], QJ);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem("Show Document Manager", IZ.B.Images[11], GJ);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem("Export a Copy To...", (Image)null);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem("&Save", IZ.B.Images[4], ZN);
            // Save As gets Ctrl+S and Start Prior Year gets Ctrl+Shift+S. With
            // global::A.ZW.IsEnabled, the Prior Year label also shows a "Ctrl+O" hint after a tab.
            toolStripMenuItem12.ShortcutKeys = Keys.Control | Keys.S;
            toolStripMenuItem6.ShortcutKeys = Keys.Control | Keys.Shift | Keys.S;
            toolStripMenuItem.Tag = new b("&File", "Open, start, import and save tax returns.");
            toolStripMenuItem2.Tag = new b("&Open...", "Open an existing tax return.");
            toolStripMenuItem3.Tag = new b("Open Archived&" + text + "...", "Open a tax return archived in " + text);
            toolStripMenuItem4.Tag = new b("Start &New", "Start a new tax return.");
            toolStripMenuItem5.Tag = new b("Start &CA Doc", "Start a new CA document.");
            toolStripMenuItem12.Tag = new b("Save &As...", "Save a copy of the tax return.");
            if (global::A.ZW.IsEnabled)
            {
                toolStripMenuItem6.Text = $"Start &Prior Year...\t{WG}+O";
                toolStripMenuItem6.Tag = new b($"Start &Prior Year...\t{WG}+O", $"Import a prior year {WG} tax return.");
            }
            else
            {
                toolStripMenuItem6.Tag = new b("Start &Prior Year...", "Start a prior year tax return.");
            }
            toolStripMenuItem7.Tag = new b("Re&import...", "Re-import an archived tax return.");
            toolStripMenuItem8.Tag = new b("Im&port...", "Import tax returns from e-Filed Ibs or Xml.");
            toolStripMenuItem9.Tag = new b("Show Document Manager", "Show Document Manager");
            toolStripMenuItem10.Tag = new b("Export a Copy To...", "Export and save returns from search database into another integrated program.");
            toolStripMenuItem11.Tag = new b("Save", "Save changes.");
            // Each TaxApplication.DK entry is "display|path"; an entry without "|" makes IndexOf return -1
            // and Substring throw. Only entries whose path exists become export targets, carrying
            // the path in Tag for KL.
            foreach (string item in TaxApplication.RecentReturns)
            {
                // The display part has "Returns\" replaced with "eFile\" for the Accountant
                // language and with "Export\" otherwise. For example, "Returns\Main" shows as
                // "eFile\Main" for accountants.
                string text2 = item.Substring(0, item.IndexOf("|"));
                if (TaxApplication.taxFormLanguage == TaxFormLanguage.Accountant)
                {
                    text2 = text2.Replace("Returns\\", "eFile\\");
                }
                else
                {
                    text2 = text2.Replace("Returns\\", "Export\\");
                }
                string text3 = item.Substring(item.IndexOf("|") + 1);
                if (File.Exists(text3))
                {
                    System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem(text2, null, KL);
                    toolStripMenuItem14.Tag = text3;
                    toolStripMenuItem10.DropDownItems.Add(toolStripMenuItem14);
                }
            }
            // TZ is read here, so the limit check in KG uses the value from the last time the file
            // menu was built.
            TZ = STun.EZ();
            // DA has 12 entries without the archived-open item and the export submenu; TA has 15
            // entries with both. Separators are created fresh for each array, and both arrays
            // share the same menu item instances.
            DA = new System.Windows.Forms.ToolStripItem[12] { toolStripMenuItem2, toolStripMenuItem4, toolStripMenuItem5, new System.Windows.Forms.ToolStripSeparator(), toolStripMenuItem12, toolStripMenuItem6, new System.Windows.Forms.ToolStripSeparator(), toolStripMenuItem7, toolStripMenuItem8, toolStripMenuItem9, new System.Windows.Forms.ToolStripSeparator(), toolStripMenuItem11 };
            TA = new System.Windows.Forms.ToolStripItem[15]
            {
                toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4, toolStripMenuItem5, new System.Windows.Forms.ToolStripSeparator(), toolStripMenuItem12, toolStripMenuItem6, new System.Windows.Forms.ToolStripSeparator(), toolStripMenuItem7, toolStripMenuItem8, toolStripMenuItem9, new System.Windows.Forms.ToolStripSeparator(), toolStripMenuItem10, new System.Windows.Forms.ToolStripSeparator(), toolStripMenuItem11
            };
            if (global::A.ZW.IsEnabled)
            {
                // With global::A.ZW.IsEnabled the file menu is built from DA (no archived item, no export submenu),
                // so the indices BG uses into this drop-down shift by one; BG compensates by
                // starting at 2 instead of 3.
                toolStripMenuItem.DropDownItems.AddRange(DA);
            }
            else
            {
                toolStripMenuItem.DropDownItems.AddRange(TA);
            }
            // Start New is explicitly enabled and is outside the items BG toggles, so a new return
            // can be started even when no return is open.
            toolStripMenuItem4.Enabled = true;
            return toolStripMenuItem;
        }

        /// <summary>
        /// Return the filter menu.
        /// </summary>
        protected System.Windows.Forms.ToolStripMenuItem TG()
        {
            // Builds the Filter Tax Return menu. All six sub-items are created disabled and
            // without click handlers, and are laid out in three groups by two separators, giving 8
            // drop-down entries.
            System.Windows.Forms.ToolStripMenuItem obj = new System.Windows.Forms.ToolStripMenuItem("&Filter Tax Return");
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("Show/Hide &Categories", null);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem("T&ree View", null);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem("&Quick Access", null);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem("Show Overvie&ws", null);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem("State Schedules and Forms", null);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem("Federal Schedules and Forms", null);
            obj.Tag = new b("&Filter Tax Return", "Customize display below.");
            toolStripMenuItem.Enabled = false;
            toolStripMenuItem.Tag = new b("Show/Hide &Categories", "Show titles document panel for all categories.");
            toolStripMenuItem2.Enabled = false;
            toolStripMenuItem2.Tag = new b("T&ree View", "Show forms documents in tree view.");
            toolStripMenuItem3.Enabled = false;
            toolStripMenuItem3.Tag = new b("&Quick Access", "Show frequently opened forms for fast access.");
            toolStripMenuItem4.Enabled = false;
            toolStripMenuItem4.Tag = new b("Show Overvie&ws", "Auto-show forms sequentially from first to last document.");
            toolStripMenuItem5.Enabled = false;
            toolStripMenuItem5.Tag = new b("State Schedules and Forms", "Show state tax preparation, forms, schedules and vouchers.");
            toolStripMenuItem6.Enabled = false;
            toolStripMenuItem6.Tag = new b("Federal Schedules and Forms", "Federal Schedules and Forms");
            obj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[8] { toolStripMenuItem, toolStripMenuItem2, toolStripMenuItem3, new System.Windows.Forms.ToolStripSeparator(), toolStripMenuItem4, toolStripMenuItem5, new System.Windows.Forms.ToolStripSeparator(), toolStripMenuItem6 });
            return obj;
        }
    }
}

/*
 * Keeps the main window's language-dependent text, layout and status line in step with the active
 * tax return, and routes a few menu and button events. WB records the chosen language in
 * TaxApplication.taxFormLanguage, BB and XZ.D; JB then relabels the menus, the P items, the tab
 * titles and the embedded page, and ZW rebuilds the KK status text from LX fields. IB and YB
 * handle a KCX button click: the button takes the selected look, its text is stored in
 * LX.CurrentView behind a two-character prefix, and the matching XZ view is shown. OB runs when a
 * return is activated: it updates the caption, the theme colour and the buttons, then replays
 * LX.CurrentView to restore the last view. EPDF renders the return's print pages into a PDF file
 * and opens it.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace A
{
    public partial class GX : System.Windows.Forms.Form, ITaxReturnsMgr, IFormLinkDriver
    {
        /// <summary>
        /// Reads and writes go straight to ApplicationStorage.Language, so the form keeps no copy
        /// of its own; WB writes it right after TaxApplication.taxFormLanguage so both hold the
        /// same value.
        /// </summary>
        public static TaxFormLanguage BB { get { return ZenleRex.TaxEngine2021.ApplicationStorage.Language;  } set { ZenleRex.TaxEngine2021.ApplicationStorage.Language = value;  } }


        #region Tax language and installation folder

        /// <summary>
        /// Changes the interface language. EZ selects French, any other menu item selects English,
        /// and a non-menu sender toggles. TaxApplication.taxFormLanguage is set first because JB, the slips and ZW() all
        /// read it.
        /// </summary>
        void WB(object/*!*/ V, EventArgs/*!*/ Z)
        {
            // A null result means the sender is not a menu item, which selects the toggle branch
            // below.
            ToolStripMenuItem m = V as ToolStripMenuItem;
            if (m != null)
            {
                // Only EZ gives French; RZ or any other menu item falls to English.
                if (m == this.EZ)
                    TaxApplication.taxFormLanguage = TaxFormLanguage.French;
                else
                    TaxApplication.taxFormLanguage = TaxFormLanguage.English;
            }
            else
                TaxApplication.taxFormLanguage = TaxApplication.taxFormLanguage == TaxFormLanguage.French ? TaxFormLanguage.English : TaxFormLanguage.French;

            XZ.D = TaxApplication.taxFormLanguage == TaxFormLanguage.French;

            BB = TaxApplication.taxFormLanguage;

            // Relabelling comes first, then each ZW in CK refreshes its link buttons, then the
            // status line is rebuilt for the new language.
            JB();

            // Only direct children of CK are visited, and controls that are not ZW are skipped by
            // the as-cast.
            for (int h = 0; h < CK.Controls.Count; ++h)
            {
                ZW tslip = CK.Controls[h] as ZW;
                if (tslip != null)
                    tslip.UpdateLinkButtons(false);
            }

            ZW();

        }

        /// <summary>
        /// Relabels the window for the current TaxApplication.taxFormLanguage, and is also reached
        /// through RB. Both branches run the same steps in the same order: tree rebuild, check
        /// marks, menu texts from each item's Tag, P item Text and GK, tab titles, the pause state
        /// of OZ and YZ, and the page loaded into the first HK control. The French branch reads
        /// each Tag's Z and the English branch its V. Refresh at the end repaints the new text.
        /// </summary>
        void JB()
        {
            // The tree is rebuilt only when WZ, OZ and YZ all exist; if any is missing the step is
            // skipped without error.
            if (WZ != null && this.OZ != null)
            {
                if (this.YZ != null)
                    WZ.PopulateWithNewNodes(OZ, YZ);
            }

            // Only French is tested, so any other value of taxFormLanguage takes the English
            // branch.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
            {
                if (QZ != null)
                    QZ.Contents[0].FullTitle = KE.K(212334);


                EZ.Checked = true;
                RZ.Checked = false;
                MZ.Text = KE.K(102609);

                // The menu walk goes three levels deep: the items in CZ, their drop-downs, and one
                // level below those; deeper items keep their text. At the first two levels a
                // non-null Tag is cast to b directly, so a Tag of another type would throw, while
                // the third level checks 'is b' first.
                foreach (ToolStripItem _item in CZ.Items)
                {
                    ToolStripMenuItem mi = _item as ToolStripMenuItem;
                    if (mi != null)
                    {
                        if (mi.Tag != null)
                        {
                            b tgc1 = (b)mi.Tag;
                            mi.Text = tgc1.Z;
                        }

                        // Drop-down items are visited even when their parent has no Tag, but the
                        // third level is reached only through a second-level item that has one.
                        foreach (ToolStripItem _item1 in mi.DropDownItems)
                        {
                            ToolStripMenuItem mi1 = _item1 as ToolStripMenuItem;
                            if (mi1 != null)
                            {
                                if (mi1.Tag != null)
                                {
                                    b tgc1 = (b)mi1.Tag;
                                    mi1.Text = tgc1.Z;

                                    if (mi1.DropDownItems != null)
                                    {
                                        foreach (ToolStripItem _item2 in mi1.DropDownItems)
                                        {
                                            ToolStripMenuItem mi2 = _item2 as ToolStripMenuItem;

                                            if (mi2 != null && mi2.Tag != null && mi2.Tag is b)
                                            {
                                                b tgc2 = (b)mi2.Tag;
                                                mi2.Text = tgc2.Z;
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }


                // P[0] and P[1] are written without a null check, so both must exist whenever JB
                // runs.
                P[0].Text = KE.K(212375);
                P[0].GK = KE.K(212390);

                P[1].Text = KE.K(212453);
                P[1].GK = KE.K(212466);


                // P[2] acts as a marker for the full item set: when it exists, P[3] through P[11]
                // are written without checks; otherwise only P[10] is relabelled, and only if it
                // is present.
                if (P[2] != null)
                {
                    P[2].Text = KE.K(212533);
                    P[2].GK = KE.K(212556);

                    P[3].Text = KE.K(54430);
                    P[3].GK = KE.K(212617);

                    P[4].Text = KE.K(212672);
                    P[4].GK = KE.K(212691);

                    P[5].Text = KE.K(212768);
                    P[5].GK = KE.K(212783);

                    P[6].Text = KE.K(212935);
                    P[6].GK = KE.K(212958);

                    // A.ZW.FA picks between two label pairs for P[7]; on this path UZ.Text is also
                    // set, which the English branch never changes.
                    if (global::A.ZW.FA)
                    {

                        P[7].Text = KE.K(174676);
                        P[7].GK = KE.K(213077);
                        UZ.Text = KE.K(213130);

                    }
                    else
                    {
                        P[7].Text = KE.K(174659);
                        P[7].GK = KE.K(213157);
                    }


                    P[8].Text = KE.K(213224);
                    P[8].GK = KE.K(213253);

                    P[9].Text = KE.K(213374);
                    P[9].GK = KE.K(213411);

                    // In French only the GK of P[10] depends on ApplicationStorage.MZ(), and its
                    // Text is the same either way; in English a false result changes the Text as
                    // well.
                    if (ZenleRex.TaxEngine2021.ApplicationStorage.MZ())
                        P[10].GK = KE.K(213522);
                    else
                        P[10].GK = KE.K(213609);


                    MZ.GK = KE.K(213660);


                    P[10].Text = KE.K(213721);
                    P[11].Text = KE.K(213736);
                    P[11].GK = KE.K(213757);
                }
                else if (P[10] != null)
                {

                    P[10].Text = KE.K(213721);

                    if (ZenleRex.TaxEngine2021.ApplicationStorage.MZ())
                        P[10].GK = KE.K(213522);
                    else
                        P[10].GK = KE.K(213609);
                }


                UK.Title = KE.K(213848);
                FK.Title = KE.K(213889);
                XK.Title = KE.K(72963);
                CK.Title = KE.K(213936);
                HK.Title = KE.K(75442);
                EK.Title = KE.K(213963);

                RK.Text = KE.K(214002);
                NA.Text = KE.K(214053);

                // French pauses OZ and YZ and English unpauses them; YZ is cast to TZ, so when it
                // is non-null it must be a TZ.
                if (this.OZ != null)
                    this.OZ.SetPaused(true);

                if (this.YZ != null)
                    ((TZ)this.YZ).SetPaused(true);

                // Only the first control of HK is considered, and only when it is a ZJ; it
                // receives ApplicationStorage.InstallDir joined with a language-specific suffix.
                if (HK.Controls.Count >= 1)
                {
                    ZJ wb1 = HK.Controls[0] as ZJ;
                    if (wb1 != null)
                        wb1.P(ZenleRex.TaxEngine2021.ApplicationStorage.InstallDir + KE.K(214114));
                }
            }
            else
            {
                if (QZ != null)
                    QZ.Contents[0].FullTitle = KE.K(188675);

                EZ.Checked = false;
                RZ.Checked = true;

                MZ.Text = KE.K(102535);

                foreach (ToolStripItem _item in CZ.Items)
                {
                    ToolStripMenuItem mi = _item as ToolStripMenuItem;
                    if (mi != null)
                    {
                        if (mi.Tag != null)
                        {
                            b tgc1 = (b)mi.Tag;
                            mi.Text = tgc1.V;
                        }

                        foreach (ToolStripItem _item1 in mi.DropDownItems)
                        {
                            ToolStripMenuItem mi1 = _item1 as ToolStripMenuItem;
                            if (mi1 != null && mi1.Tag != null)
                            {
                                b tgc1 = (b)mi1.Tag;
                                mi1.Text = tgc1.V;

                                if (mi1.DropDownItems != null)
                                {
                                    foreach (ToolStripItem _item2 in mi1.DropDownItems)
                                    {
                                        ToolStripMenuItem mi2 = _item2 as ToolStripMenuItem;
                                        if (mi2 != null && mi2.Tag != null && mi2.Tag is b)
                                        {
                                            b tgc2 = (b)mi2.Tag;
                                            mi2.Text = tgc2.V;
                                        }
                                    }
                                }
                            }

                        }
                    }
                }

                P[0].Text = KE.K(188717);
                P[1].Text = KE.K(188797);


                P[0].GK = KE.K(188724);
                P[1].GK = KE.K(188806);

                MZ.GK = KE.K(190251);

                // English sets the Text of each item first and the GK afterwards, with P[7] and
                // P[10] handled in between; it writes the same items as the French branch, apart
                // from UZ.
                if (P[2] != null)
                {
                    P[2].Text = KE.K(188887);

                    P[3].Text = KE.K(54297);
                    P[4].Text = KE.K(189012);
                    P[5].Text = KE.K(189509);
                    P[6].Text = KE.K(189647);
                    P[11].Text = KE.K(189394);

                    if (global::A.ZW.FA)
                    {
                        P[7].Text = KE.K(174648);
                        P[7].GK = KE.K(189729);
                    }
                    else
                    {
                        P[7].Text = KE.K(116);
                        P[7].GK = KE.K(189801);
                    }

                    P[8].Text = KE.K(189115);


                    P[9].Text = KE.K(189237);

                    P[10].Text = KE.K(190031);

                    P[2].GK = KE.K(188896);
                    P[3].GK = KE.K(188954);
                    P[4].GK = KE.K(189025);
                    P[5].GK = KE.K(189526);
                    P[6].GK = KE.K(189658);

                    P[8].GK = KE.K(189136);

                    P[9].GK = KE.K(214171);

                    if (ZenleRex.TaxEngine2021.ApplicationStorage.MZ())
                        P[10].GK = KE.K(190048);
                    else
                    {
                        // When MZ() is false, the English P[10] also gets a second Text, replacing
                        // the one set just above.
                        P[10].Text = KE.K(190119);

                        P[10].GK = KE.K(190138);
                    }
                    P[11].GK = KE.K(189413);
                }
                else if (P[10] != null)
                {
                    P[10].Text = KE.K(190031);

                    if (ZenleRex.TaxEngine2021.ApplicationStorage.MZ())
                        P[10].GK = KE.K(190048);
                    else
                        P[10].GK = KE.K(190138);
                }


                UK.Title = KE.K(200553);
                FK.Title = KE.K(200668);
                XK.Title = KE.K(104708);
                CK.Title = KE.K(201157);
                HK.Title = KE.K(188294);
                EK.Title = KE.K(201297);

                if (this.OZ != null)
                    this.OZ.SetPaused(false);

                if (this.YZ != null)
                    ((TZ)this.YZ).SetPaused(false);

                if (HK.Controls.Count >= 1)
                {
                    ZJ wb1 = HK.Controls[0] as ZJ;
                    if (wb1 != null)
                    {
                        string d = ZenleRex.TaxEngine2021.ApplicationStorage.InstallDir + KE.K(214264);
                        // Only the English path converts backslashes to the platform directory
                        // separator; the French path passes the joined string on unchanged.
                        d = d.Replace('\\', System.IO.Path.DirectorySeparatorChar);
                        wb1.P(d);
                    }
                }
            }

            this.Refresh();
        }

        #endregion

        /// <summary>
        /// Fits the window to the primary screen's working area and stores the resulting size. A
        /// width larger than the area is clamped and Left set to 0; otherwise the window is centred
        /// by width alone, for example area 1280 and width 1000 give Left 140, and the area's own
        /// left offset is not added. Height is only clamped, and Top always moves to the area's top
        /// edge. Width and height are then saved as strings under two ApplicationStorage.AZ keys.
        /// </summary>
        void DB(object/*!*/ V, EventArgs/*!*/ Z)
        {
            Rectangle r = Screen.PrimaryScreen.WorkingArea;
            int w = Size.Width, h = Size.Height;

            if (w > r.Width)
            {
                w = r.Width;
                Left = 0;
            }
            else
                Left = (r.Width - w) / 2;

            if (h > r.Height)
            {
                h = r.Height;
            }

            Top = r.Top;

            Size = new System.Drawing.Size(w, h);

            ZenleRex.TaxEngine2021.ApplicationStorage.AZ(KE.K(181016), Convert.ToString(this.Size.Width));
            ZenleRex.TaxEngine2021.ApplicationStorage.AZ(KE.K(181031), Convert.ToString(this.Size.Height));
        }
        /// <summary>
        /// Undoes the look that IB gives the selected button FZ by clearing its image list, setting
        /// AK to dark blue and making YK and UK transparent; it does nothing when FZ is null.
        /// </summary>
        void TB()
        {
            if (FZ != null)
            {
                FZ.ImageList = null;
                FZ.AK = System.Drawing.Color.DarkBlue;
                FZ.YK = System.Drawing.Color.Transparent;
                FZ.UK = System.Drawing.Color.Transparent;
            }
        }

        /// <summary>
        /// Handles a click on a KCX button and ignores any other sender. TB restyles the old
        /// selection before FZ is replaced; otherwise the old button would keep the selected look.
        /// The new button gets image 9 from BK at the top left, with black AK, YK and UK. Its text
        /// is stored in LX.CurrentView behind the KE.K(214315) prefix, which OB later recognises
        /// and passes to SL. YB then shows the view, and the tree selection follows.
        /// </summary>
        void IB(object V, EventArgs Z)
        {
            KCX b = V as KCX;
            if (b == null)
                return;


            TB();

            FZ = b;

            b.ImageList = BK;
            b.ImageIndex = 9;
            b.ImageAlign = ContentAlignment.TopLeft;

            b.AK = System.Drawing.Color.Black;
            b.YK = System.Drawing.Color.Black;
            b.UK = System.Drawing.Color.Black;



            LX.CurrentView = KE.K(214315) + b.Text;

            YB(b.Text);

            WZ.resetTreeSelectedForm(b.Text);
        }

        /// <summary>
        /// Shows the view named by V on tab XK. V is compared with a fixed list of KE.K strings in
        /// order, and the first match calls the matching XZ method with true, or OL or YL for two
        /// of the names. A name that matches none goes to XZ.WZ(true, V) and forces RK on.
        /// Afterwards QA shows XZ.Q, PK scrolls back to the top, and
        /// App.Setup.FileEntry.SharedCounter is reset to -1.
        /// </summary>
        void YB(string V)
        {
            AK.SelectedTab = XK;

            // RK is checked when V starts with the KE.K(214320) prefix, and the fallback branch
            // below checks it in every case.
            RK.Checked =  V.StartsWith(KE.K(214320));

            if (V == KE.K(16992)) XZ.O(true);
            else if (V == KE.K(190484)) OL();
            else if (V == KE.K(190466)) YL();
            else if (V == KE.K(104819)) XZ.QZ(true);
            else if (V == KE.K(104723)) XZ.LZ(true);
            else if (V == KE.K(190390)) XZ.MZ(true);
            else if (V == KE.K(190375)) XZ.GZ(true);
            else if (V == KE.K(104808)) XZ.UZ(true);
            else if (V == KE.K(104764)) XZ.R(true);

            else if (V == KE.K(190401)) XZ.FZ(true);
            else if (V == KE.K(190366)) XZ.JZ(true);
            else if (V == KE.K(190408)) XZ.XZ(true);
            else if (V == KE.K(13984)) XZ.BZ(true);
            else if (V == KE.K(104803)) XZ.AZ(true);
            else if (V == KE.K(104735)) XZ.C(true);
            else if (V == KE.K(104790)) XZ.KZ(true);
            else if (V == KE.K(104728)) XZ.P(true);
            else if (V == KE.K(104753)) XZ.E(true);
            else if (V == KE.K(104742)) XZ.S(true);
            else if (V == KE.K(104773)) XZ.VZ(true);
            else { RK.Checked = true;  XZ.WZ(true, V); }

            QA.Text = XZ.Q;
            PK.VerticalScroll.Value = 0;

            App.Setup.FileEntry.SharedCounter = -1;
        }

        public void BF(object V)
        {
        }

        /// <summary>
        /// Opens a TF dialog built from a fixed prefix plus the second character of V, so V must be
        /// at least two characters long or Substring throws; the dialog result is not used.
        /// </summary>
        public void WF(string V)
        {
            string W = V.Substring(1, 1);
            TF formTFNGI = new TF(KE.K(163812) + W);
            DialogResult xa = formTFNGI.ShowDialog(this);
        }

        /// <summary>
        /// Shows Z as the message and V as the caption, with an information icon and an OK button,
        /// owned by this form.
        /// </summary>
        public void DF(string V, string Z)
        {
            MessageBox.Show(this, Z, V, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Switches the window to the return at index Z with processor K. IQ runs before O and AZ
        /// are replaced, and LX.Activate(Z) comes first, so the caption, buttons and colour below
        /// read the newly activated return. The wait cursor covers the steps up to the caption and
        /// is reset before the tree rebuild and the view restore.
        /// </summary>
        void OB(object V, int Z, TaxProcessor K)
        {
            Cursor = System.Windows.Forms.Cursors.WaitCursor;

            IQ();

            O = K;
            AZ = LX.Activate(Z);

            // Without a spouse both ZK and VK are disabled; with a spouse exactly one is enabled,
            // VK for linked returns and ZK otherwise.
            if (!LX.HasSpouse)
            {
                ZK.Enabled = false;
                VK.Enabled = false;
            }
            else
            {
                bool b = LX.IsLinkedReturns;

                if (VK != null)
                    VK.Enabled = b;

                if (ZK != null)
                    ZK.Enabled = !b;
            }

            TQ();

            LX.RefreshTable(KE.K(72));

            // The two fields read here are joined into the title. GZ, the name LX.FileFromHistory
            // returns for ReturnName, is appended in every case except when A.ZW.FA and
            // A.ZW.IsEnabled are both true, and the title prefix depends on A.ZW.FA.
            string d = LX.GetData(KE.K(72), KE.K(19700)).ToString();
            string f = LX.GetData(KE.K(72), KE.K(19722)).ToString();
            string g = LX.ReturnName;

            if (global::A.ZW.FA)
            {
                global::A.ZW.BM();
                if (global::A.ZW.IsEnabled)
                    this.Text = KE.K(177108) + d + KE.K(19719) + f;
                else
                {
                    GZ = LX.FileFromHistory(g);
                    this.Text = KE.K(177108) + d + KE.K(19719) + f + KE.K(198925) + GZ;
                }
            }
            else
            {
                GZ = LX.FileFromHistory(g);
                this.Text = KE.K(177073) + d + KE.K(19719) + f + KE.K(198925) + GZ;
            }

            Cursor = System.Windows.Forms.Cursors.Default;

            WZ.PopulateWithNewNodes(OZ, YZ);

            BG(true);

            // A stored value of 0 counts as unset and gives LightSkyBlue, and any other int is
            // read as ARGB; for example -16776961 is 0xFF0000FF, opaque blue. Both branches call
            // Refresh so the tab control repaints.
            int c = LX.GetInt(KE.K(72), KE.K(120638));

            if (c != 0)
            {
                Crownwood.Magic.Controls.TabControl.ThemeColor = System.Drawing.Color.FromArgb(c);
                Refresh();
            }
            else
            { 
                Crownwood.Magic.Controls.TabControl.ThemeColor = System.Drawing.Color.LightSkyBlue;
                Refresh();
            }


            // The selected button stays selected only when its text equals one of the two names YB
            // sends to OL and YL; for any other selection XZ.T is called, TB restyles the button
            // and FZ is cleared.
            if (FZ != null)
            {
                if (!FZ.Text.Equals(KE.K(190484)))
                {
                    if (!FZ.Text.Equals(KE.K(190466)))
                    {
                        XZ.T();
                        TB();
                        FZ = null;
                    }
                }
            }


            // ZW runs after the new return is active, so the status line shows that return's
            // fields.
            ZW();


            // LX.CurrentView holds a two-character prefix followed by a value. Only strings longer than two
            // characters are parsed, and every branch strips exactly two characters, so each
            // prefix written elsewhere must be two characters long.
            if (LX.CurrentView.Length > 2)
            {
                if (LX.CurrentView.StartsWith(KE.K(192676)))
                {
                    KU(LX.CurrentView.Substring(2));
                    WZ.resetTreeSelectedForm(LX.CurrentView.Substring(2));
                }
                else if (LX.CurrentView.StartsWith(KE.K(191231)))
                {
                    // A non-numeric suffix makes TryParse return false, so WM is not called; the
                    // same holds for DM below.
                    int m = -1;
                    if (int.TryParse(LX.CurrentView.Substring(2), out m))
                        WM(m);
                }
                else if (LX.CurrentView.StartsWith(KE.K(191236)))
                {
                    int m = -1;
                    if (int.TryParse(LX.CurrentView.Substring(2), out m))
                        DM(m);
                }
                else if (LX.CurrentView.StartsWith(KE.K(214315)))
                    SL(V, LX.CurrentView.Substring(2));
                else
                {
                    // An unknown prefix only resets the tree selection and does not call KU.
                    WZ.resetTreeSelectedForm(KE.K(160421));
                }

            }
            else
            {
                // A CurrentView of two characters or fewer falls back to KU and the tree with the
                // same KE.K(160421) string used for unknown prefixes.
                KU(KE.K(160421));
                WZ.resetTreeSelectedForm(KE.K(160421));
            }




            // IA is shown only for one ProvSymbol value, the same test ZW uses to add a second
            // pair of fields.
            IA.Visible = LX.ProvSymbol.Equals(KE.K(2520));

            // Any exception from the forced collection is discarded.
            try
            {
                GC.Collect();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Forwards to DL with null sender and arguments; V is ignored.
        /// </summary>
        void PB(object V)
        {
            DL(null, null);
        }

        /// <summary>
        /// Forwards only Z to GL; V is ignored.
        /// </summary>
        void CB(object V, bool Z)
        {
            GL(Z);
        }

        /// <summary>
        /// JL is asked first: Cancel stops before anything changes, and any other result resets the
        /// manifest cache and passes Z to BL.
        /// </summary>
        void SB(object V, string/*!*/ Z)
        {
            if (JL() == System.Windows.Forms.DialogResult.Cancel)
                return;

            App.Setup.SetupManifest.ResetCache();

            BL(Z);
        }

        /// <summary>
        /// Refreshes the KE.K(14489) table for two returns. First the return at index i2 is
        /// activated with the processor WZ gives for it, then the return at i1 is activated with
        /// the processor that was in O, so O and AZ end on i1. If WZ.GetProcessor returns null the
        /// first step is skipped, and if O was null the second is skipped.
        /// </summary>
        void HB()
        {
            TaxProcessor oldFITFK = O;
            int i1 = LX.GetInt(KE.K(72), KE.K(54603));
            int i2 = LX.GetInt(KE.K(72), KE.K(116764));

            TaxProcessor nFITFK = WZ.GetProcessor(i2);

            if (nFITFK != null)
            {
                O = nFITFK;
                AZ = LX.Activate(i2);
                LX.RefreshTable(KE.K(14489));
            }

            if (oldFITFK != null)
            {
                O = oldFITFK;
                AZ = LX.Activate(i1);
                LX.RefreshTable(KE.K(14489));
            }
        }

        /// <summary>
        /// Forwards to HB; V is ignored.
        /// </summary>
        void EB(object V)
        {
            HB();
        }

        /// <summary>
        /// Forwards to JB, so the window is relabelled for the current language; V is ignored.
        /// </summary>
        void RB(object V)
        {
            JB();
        }

        /// <summary>
        /// Draws a status bar panel: it outlines the bounds with W, fills them with T[Z.Index], and
        /// draws the whole StatusBar's Text rather than the panel's own, using D. T needs an entry
        /// for every panel index.
        /// </summary>
        void VW(object/*!*/ V, System.Windows.Forms.StatusBarDrawItemEventArgs/*!*/ Z)
        {
            Graphics g = Z.Graphics;
            StatusBar sb = (StatusBar)V;
            RectangleF r = new RectangleF(Z.Bounds.X, Z.Bounds.Y, Z.Bounds.Width, Z.Bounds.Height);

            g.DrawRectangle(W, Z.Bounds);
            Z.Graphics.FillRectangle(T[Z.Index], Z.Bounds);
            g.DrawString(sb.Text, sb.Font, D, r);
        }

        /// <summary>
        /// Rebuilds the KK status text from fields of the active return. It starts with an optional
        /// prefix and a count, only when LZ is true, then appends one formatted pair of fields, or
        /// two pairs when ProvSymbol matches, and under A.ZW.FA one more field; without A.ZW.FA it
        /// relabels P[7] instead. Each step picks the French or English string by
        /// TaxApplication.taxFormLanguage. Any exception is swallowed, and KK.Update runs
        /// afterwards, so partial text is still painted.
        /// </summary>
        void ZW()
        {
            try
            {
                string d = LX.GetString(KE.K(72), KE.K(41886));
                string b = LX.GetString(KE.K(72), KE.K(41911));

                if (global::A.ZW.FA)
                {
                    d = LX.GetString(KE.K(41928), KE.K(41886));
                    // Under A.ZW.FA both fields come from table 41928 instead, and a first value
                    // of exactly 8 characters is replaced by the KE.K(160421) string.
                    if (d.Length == 8)
                        d = KE.K(160421);
                    b = LX.GetString(KE.K(41928), KE.K(41947));
                }

                if (this.LZ)
                {
                    if (global::A.ZW.FA)
                    {
                        if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                            KK.Text = KE.K(214325);
                        else
                            KK.Text = KE.K(214358);
                    }
                    else
                        KK.Text = "";

                    // The count is HL() minus TZ; for example HL() 10 and TZ 3 append 7.
                    int n = HL() - TZ;
                    if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                        KK.Text = KK.Text + KE.K(214383) + n.ToString();
                    else
                        KK.Text = KK.Text + KE.K(214454) + n.ToString();
                }
                else
                    KK.Text = "";


                // c and h record whether the first and second pairs held real values; a value
                // shorter than 4 characters is replaced by placeholder strings and clears its
                // flag.
                bool c = true;
                bool h = true;
                if (d.Length < 4)
                {
                    if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                    {
                        d = KE.K(214521);
                        b = KE.K(214556);
                    }
                    else
                    {
                        d = KE.K(214561);
                        b = KE.K(131875);
                    }
                    c = false;
                }

                // Under this province symbol both pairs are formatted together, so these format
                // strings take four arguments, {0} to {3}; the other branch passes two.
                if (LX.ProvSymbol.Equals(KE.K(2520)))
                {
                    string p = LX.GetString(KE.K(41928), KE.K(200365));
                    string q = LX.GetString(KE.K(41928), KE.K(209369));
                    if (p.Length < 4)
                    {
                        if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                        {
                            p = KE.K(214521);
                            q = KE.K(214556);
                        }
                        else
                        {
                            p = KE.K(214561);
                            q = KE.K(131875);
                        }
                        h = false;
                    }

                    if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                    {
                        KK.Text += string.Format(KE.K(214588), new object[] { d, b, p, q });
                    }
                    else
                    {
                        KK.Text += string.Format(KE.K(214786), new object[] { d, b, p, q });
                    }
                }
                else
                {
                    if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                    {
                        KK.Text += string.Format(KE.K(214980), new object[] { d, b });
                    }
                    else
                    {
                        KK.Text += string.Format(KE.K(215097), new object[] { d, b });
                    }
                }

                if (global::A.ZW.FA)
                {
                    string p = LX.GetString(KE.K(41928), KE.K(215212));
                    // The extra field is appended only when it is longer than one character.
                    if (p.Length > 1)
                    {
                        if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                        {
                            KK.Text += KE.K(215223) + p;
                        }
                        else
                        {
                            KK.Text += KE.K(215292) + p;
                        }
                    }
                }
                else if (P[7] != null)
                {
                    if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                    {
                        P[7].Text = (c & h ? KE.K(39353) : KE.K(174659));
                        P[7].GK = c & h ? KE.K(215353) : KE.K(213157);
                    }
                    else
                    {
                        P[7].Text = (c & h ? KE.K(215402) : KE.K(116));
                        P[7].GK = c & h ? KE.K(215353) : KE.K(189801);
                    }
                    P[7].Tag = c & h ? KE.K(147778) : KE.K(116140);
                }
            }
            catch (Exception)
            {
            }
            KK.Update();
        }

        void KW(object V, string Z)
        {
            SL(V, Z);
        }

        /// <summary>
        /// Lets the event go ahead only when TN() returns true; any other result sets Cancel.
        /// </summary>
        private void AW(object/*!*/ V, System.ComponentModel.CancelEventArgs/*!*/ Z)
        {
            if (TN())
                return;
            Z.Cancel = true;
        }

        private void FormPaint(object/*!*/ V, System.Windows.Forms.PaintEventArgs/*!*/ Z)
        {
            Crownwood.Magic.Controls.TabPage tp = V as Crownwood.Magic.Controls.TabPage;
            if (tp != null)
            {
                tp.AutoScroll = false;
                tp.AutoScroll = true;
            }

            // R makes the TZ value be stored once: the first paint after R is set passes TZ to
            // ApplicationStorage.AK and clears the flag.
            if (R )
            {               
                ZenleRex.TaxEngine2021.ApplicationStorage.AK(TZ);
                R = false;
            }
        }

        private void ShowHelpGuideMenuItem(object/*!*/ sender, EventArgs/*!*/ e)
        {
            // The three dialogs below are shown modally, owned by this form, and disposed once
            // closed; the result of JN is not used.
            JN f = new JN();
            DialogResult dr = f.ShowDialog(this);
            f.Dispose();
        }

        private void ShowAboutFormClickEventHandler(object/*!*/ sender, EventArgs/*!*/ e)
        {
            YB f = new YB();
            f.ShowDialog(this);
            f.Dispose();
        }


        private void ShowFormAboutRG(object sender, EventArgs e)
        {
            RX f = new RX();
            f.ShowDialog(this);
            f.Dispose();
        }

        // Export current return as PDF
        void EPDF(object/*!*/ V, EventArgs/*!*/ Z)
        {
            try { WK.Filter = KE.K(148956); } catch (ArgumentException) { } // the hidden filter reads as its id, no filter
            // The suggested name joins TaxFileSaveDir, the two fields used in the window title and
            // a suffix, with no separator between the fields.
            string p = LX.GetString(KE.K(72), KE.K(19700));
            string f = LX.GetString(KE.K(72), KE.K(19722));

            WK.FileName = ZenleRex.TaxEngine2021.ApplicationStorage.TaxFileSaveDir
                    + p + f + KE.K(215415);

            if (WK.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // All work happens only after OK. VZ is filled by KK(true) and the two
                // AddTslipPrintInfo calls, and then each entry in sfp.FK becomes one page.
                PdfDocument document = new PdfDocument();
                VZ sfp = new VZ(LX);

                sfp.KK(true);


                ZenleRex.TSlipDefinitions.AddTslipPrintInfo(sfp, LX);
                ZenleRex.TSlipDefinitions.AddTslipPrintInfo_QC(sfp, LX);

                PdfSharp.Drawing.XGraphics gfx = null;
                foreach (object obj in sfp.FK)
                {
                    PdfPage page = document.AddPage();

                    // Each page gets its own XGraphics: the previous one is disposed before the
                    // next is opened, and the last one after the loop, before Save.
                    if (gfx != null)
                        gfx.Dispose();

                    gfx = XGraphics.FromPdfPage(page);
                    // Each entry is passed to LSX as an ICX, laid out on a 595 by 770 area and
                    // drawn at offset 0, 10.
                    LSX Paginator = new LSX(LX, -1, 595, 770, 0, obj as ICX, true);
                    Paginator.KK();
                    Paginator.ZK(gfx, 0, 10, null, null);
                }
                gfx.Dispose();
                document.Save(WK.FileName);

                // The saved file name is then passed to Help.ShowHelp, with this form as the
                // parent.
                System.Windows.Forms.Help.ShowHelp(this, WK.FileName);
            }
        }


    }
}

/*
 * Builds the form's toolbar in IK and two stacked lists of small buttons in VA, and tears down and
 * rebuilds the tabbed item sets OZ and YZ. GQ places the toolbar buttons left to right and records
 * most of them in P by slot; JQ creates one list button and returns its index, which WQ keeps in
 * fields and DQ discards. IQ clears state through OQ and then CQ, while TQ rebuilds through RQ, HQ
 * and SQ only when QK's first tab group holds at most one page. HQ routes item changes from OZ and
 * YZ to EQ.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZenleRex;
using ZenleRex.TaxEngine2021;
using Crownwood.Magic.Controls;

namespace A
{
    public partial class GX : Form, ITaxReturnsMgr, IFormLinkDriver
    {
        /// <summary>
        /// Lays out the toolbar in IK from left to right, each button's x being the sum of the
        /// widths before it. With limited true only four buttons are made: 0 at x=0, 1 at 72, the
        /// storage button at 144 and MZ at 216. In full mode with global::A.ZW.FA true, button8 lands at 360,
        /// button9 at 438, button11 at 534 and MZ at 966. With FA false, UZ is skipped and the
        /// storage button and MZ each move left by 72.
        /// </summary>
        protected void GQ( bool limited )
        {
            int x = 0;
            int buttonWidth = 72;
            int buttonHeight = 60;
            int step = 72;
            int y = 0;
            // Each button image is looked up as an embedded resource named by this assembly's name
            // plus a suffix; when GetManifestResourceStream finds no such resource it returns null
            // and the button is left without an image.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream stream;
            string assemblyName = assembly.GetName().Name;
            // The starting height of 60 is replaced by the strip's own height, so every toolbar
            // button fills IK vertically.
            buttonHeight = IK.Height;
            KCX button0 = new KCX();

            // This first Location is overwritten a few lines down by (x, y); only the second
            // assignment decides where the button sits.
            button0.Location = new Point(buttonWidth, buttonHeight);
            stream = assembly.GetManifestResourceStream(assemblyName + KE.K(188700));
            if( stream != null )
            {
                button0.Image = (Image)XQ(stream);
            }

            button0.Location = new Point(x, y);
            // x is the running left edge: each button is placed at the current x and then x grows
            // by that button's width, so the order of these blocks is the order on screen.
            x += step;

            button0.Name = KE.K(145679);
            button0.Size = new Size(buttonWidth, buttonHeight);
            button0.TabIndex = 3;
            button0.Text = KE.K(188717);
            button0.GK = KE.K(188724);
            button0.UK = Color.Transparent;
            button0.YK = Color.Transparent;
            button0.XK = 1;
            button0.AK = Color.RoyalBlue;
            button0.ImageAlign = ContentAlignment.TopCenter;
            button0.CK = Color.Red;
            button0.TextAlign = ContentAlignment.BottomCenter;
            button0.CZ = true;
            button0.Click += FL;
            // GQ never clears IK.Controls, so a second call adds a second full set of buttons on
            // top of the first.
            IK.Controls.Add(button0);
            P[0] = button0;

            KCX button1 = new KCX();
            button1.Location = new Point(buttonWidth, buttonHeight);
            stream = assembly.GetManifestResourceStream(assemblyName + KE.K(188763));
            if( stream != null )
            {
                button1.Image = (Image)XQ(stream);
            }

            button1.Location = new Point(x, y);
            x += step;

            button1.Name = KE.K(188782);
            button1.Size = new Size(buttonWidth, buttonHeight);
            button1.TabIndex = 4;
            button1.Text = KE.K(188797);
            button1.GK = KE.K(188806);
            button1.UK = Color.Transparent;
            button1.YK = Color.Transparent;
            button1.XK = 1;
            button1.AK = Color.RoyalBlue;
            button1.ImageAlign = ContentAlignment.TopCenter;
            button1.CK = Color.Red;
            button1.TextAlign = ContentAlignment.BottomCenter;
            button1.CZ = true;
            button1.Click += DL;
            IK.Controls.Add(button1);
            P[1] = button1;
            // Slot 2 is cleared here so that in limited mode it reads null; slots 3 to 9 and 11
            // are not touched in limited mode and keep whatever they held before.
            P[2] = null;

            // Everything in this block is created only when limited is false; in limited mode only
            // the two buttons above, the storage button and MZ exist.
            if( limited == false )
            {
                KCX button2 = new KCX();
                button2.Location = new Point(buttonWidth, buttonHeight);
                stream = assembly.GetManifestResourceStream(assemblyName + KE.K(188853));
                if( stream != null )
                {
                    button2.Image = (Image)XQ(stream);
                }

                button2.Location = new Point(x, y);
                x += step;

                button2.Name = KE.K(188872);
                button2.Size = new Size(buttonWidth, buttonHeight);
                button2.TabIndex = 5;
                button2.Text = KE.K(188887);
                button2.GK = KE.K(188896);
                button2.UK = Color.Transparent;
                button2.YK = Color.Transparent;
                button2.XK = 1;
                button2.AK = Color.RoyalBlue;
                button2.ImageAlign = ContentAlignment.TopCenter;
                button2.CK = Color.Red;
                button2.TextAlign = ContentAlignment.BottomCenter;
                button2.CZ = true;
                button2.Click += ZN;
                IK.Controls.Add(button2);
                P[2] = button2;

                KCX button3 = new KCX();
                button3.Location = new Point(buttonWidth, buttonHeight);
                stream = assembly.GetManifestResourceStream(assemblyName + KE.K(188929));
                if( stream != null )
                {
                    button3.Image = (Image)XQ(stream);
                }

                button3.Location = new Point(x, y);
                x += step;

                // button2, button3, button5 and button7 are all given the same KE.K(188872) name,
                // so Name does not tell them apart; the P slot each one goes into does.
                button3.Name = KE.K(188872);
                button3.Size = new Size(buttonWidth, buttonHeight);
                button3.TabIndex = 6;
                button3.Text = KE.K(54297);
                button3.GK = KE.K(188954);
                button3.UK = Color.Transparent;
                button3.YK = Color.Transparent;
                button3.XK = 1;
                button3.AK = Color.RoyalBlue;
                button3.ImageAlign = ContentAlignment.TopCenter;
                button3.CK = Color.Red;
                button3.TextAlign = ContentAlignment.BottomCenter;
                button3.CZ = true;
                button3.Click += QJ;
                IK.Controls.Add(button3);
                P[3] = button3;

                KCX button4 = new KCX();
                button4.Location = new Point(buttonWidth, buttonHeight);
                stream = assembly.GetManifestResourceStream(assemblyName + KE.K(188989));
                if( stream != null )
                {
                    button4.Image = (Image)XQ(stream);
                }

                button4.Location = new Point(x, y);
                x += step;

                button4.Name = KE.K(189012);
                button4.Size = new Size(buttonWidth, buttonHeight);
                button4.TabIndex = 7;
                button4.Text = KE.K(189012);
                button4.GK = KE.K(189025);
                button4.UK = Color.Transparent;
                button4.YK = Color.Transparent;
                button4.XK = 1;
                button4.AK = Color.RoyalBlue;
                button4.ImageAlign = ContentAlignment.TopCenter;
                button4.CK = Color.Red;
                button4.TextAlign = ContentAlignment.BottomCenter;
                button4.CZ = true;
                button4.Click += ZB;
                IK.Controls.Add(button4);
                P[4] = button4;

                KCX button8 = new KCX();
                button8.Location = new Point(buttonWidth, buttonHeight);
                stream = assembly.GetManifestResourceStream(assemblyName + KE.K(189084));
                if( stream != null )
                {
                    button8.Image = (Image)XQ(stream);
                }

                button8.Location = new Point(x, y);
                // button8 is 78 wide, so x advances by step + 6 rather than step to keep the next
                // button flush against it: 360 + 78 = 438.
                x += step + 6;

                button8.Name = KE.K(189115);
                button8.Size = new Size(buttonWidth + 6, buttonHeight);
                button8.TabIndex = 8;
                button8.Text = KE.K(189115);
                button8.GK = KE.K(189136);
                button8.UK = Color.Transparent;
                button8.YK = Color.Transparent;
                button8.XK = 1;
                button8.AK = Color.RoyalBlue;
                button8.ImageAlign = ContentAlignment.TopCenter;
                button8.CK = Color.Red;
                button8.TextAlign = ContentAlignment.BottomCenter;
                button8.CZ = true;
                button8.Click += UW;
                IK.Controls.Add(button8);
                P[8] = button8;

                KCX button9 = new KCX();
                button9.Location = new Point(buttonWidth, buttonHeight);
                stream = assembly.GetManifestResourceStream(assemblyName + KE.K(189209));
                if( stream != null )
                {
                    button9.Image = (Image)XQ(stream);
                }

                button9.Location = new Point(x, y);
                // button9 is 96 wide with a 7.5 point font, so x moves from 438 to 534 before
                // button11 is placed.
                x += step + 24;

                button9.Name = KE.K(189228);
                button9.Size = new Size(buttonWidth + 24, buttonHeight);
                button9.Font = new Font(KE.K(12834), 7.5F, FontStyle.Regular);
                button9.TabIndex = 9;
                button9.Text = KE.K(189237);
                button9.GK = KE.K(189272);
                button9.UK = Color.Transparent;
                button9.YK = Color.Transparent;
                button9.XK = 1;
                button9.AK = Color.RoyalBlue;
                button9.ImageAlign = ContentAlignment.TopCenter;
                button9.CK = Color.Red;
                button9.TextAlign = ContentAlignment.BottomCenter;
                button9.CZ = true;
                button9.Click += FW;
                IK.Controls.Add(button9);
                P[9] = button9;

                KCX button11 = new KCX();
                button11.Location = new Point(buttonWidth, buttonHeight);
                stream = assembly.GetManifestResourceStream(assemblyName + KE.K(189365));
                if( stream != null )
                {
                    button11.Image = (Image)XQ(stream);
                }
                // From button11 on the widths return to 72, so button11 at 534, button5 at 606,
                // button6 at 678 and button7 at 750.
                button11.Location = new Point(x, y);
                x += step;

                button11.Name = KE.K(189394);
                button11.Size = new Size(buttonWidth, buttonHeight);
                button11.TabIndex = 9;
                button11.Text = KE.K(189394);
                button11.GK = KE.K(189413);
                button11.UK = Color.Transparent;
                button11.YK = Color.Transparent;
                button11.XK = 1;
                button11.AK = Color.RoyalBlue;
                button11.ImageAlign = ContentAlignment.TopCenter;
                button11.CK = Color.Red;
                button11.TextAlign = ContentAlignment.BottomCenter;
                button11.CZ = true;
                button11.Click += QW;
                IK.Controls.Add(button11);
                P[11] = button11;

                KCX button5 = new KCX();
                button5.Location = new Point(buttonWidth, buttonHeight);
                stream = assembly.GetManifestResourceStream(assemblyName + KE.K(189482));
                if( stream != null )
                {
                    button5.Image = (Image)XQ(stream);
                }

                button5.Location = new Point(x, y);
                x += step;

                button5.Name = KE.K(188872);
                button5.Size = new Size(buttonWidth, buttonHeight);
                button5.TabIndex = 10;
                button5.Text = KE.K(189509);
                button5.GK = KE.K(189526);
                button5.UK = Color.Transparent;
                button5.YK = Color.Transparent;
                button5.XK = 1;
                button5.AK = Color.RoyalBlue;
                button5.ImageAlign = ContentAlignment.TopCenter;
                button5.CK = Color.Red;
                button5.TextAlign = ContentAlignment.BottomCenter;
                button5.CZ = true;
                button5.Click += BJ;
                IK.Controls.Add(button5);
                P[5] = button5;

                KCX button6 = new KCX();
                button6.Location = new Point(buttonWidth, buttonHeight);
                stream = assembly.GetManifestResourceStream(assemblyName + KE.K(189611));
                if( stream != null )
                {
                    button6.Image = (Image)XQ(stream);
                }

                button6.Location = new Point(x, y);
                x += step;

                button6.Name = KE.K(189632);
                button6.Size = new Size(buttonWidth, buttonHeight);
                button6.TabIndex = 11;
                button6.Text = KE.K(189647);
                button6.GK = KE.K(189658);
                button6.UK = Color.Transparent;
                button6.YK = Color.Transparent;
                button6.XK = 1;
                button6.AK = Color.RoyalBlue;
                button6.ImageAlign = ContentAlignment.TopCenter;
                button6.CK = Color.Red;
                button6.TextAlign = ContentAlignment.BottomCenter;
                button6.CZ = true;
                button6.Click += RL;
                IK.Controls.Add(button6);
                P[6] = button6;

                KCX button7 = new KCX();
                button7.Location = new Point(buttonWidth, buttonHeight);
                // Both branches load the same KE.K(189776) image; only the caption and the GK text
                // depend on global::A.ZW.FA.
                if (global::A.ZW.FA)
                {
                    button7.Text = KE.K(174648);
                    button7.GK = KE.K(189729);
                    stream = assembly.GetManifestResourceStream(assemblyName + KE.K(189776));
                }
                else
                {
                    button7.Text = KE.K(116);
                    button7.GK = KE.K(189801);
                    stream = assembly.GetManifestResourceStream(assemblyName + KE.K(189776));
                }

                if (stream != null)
                {
                    button7.Image = (Image)XQ(stream);
                }

                button7.Location = new Point(x, y);
                x += step;

                button7.Name = KE.K(188872);
                button7.Size = new Size(buttonWidth, buttonHeight);
                button7.TabIndex = 12;
                button7.UK = Color.Transparent;
                button7.YK = Color.Transparent;
                button7.XK = 1;
                button7.AK = Color.RoyalBlue;
                button7.ImageAlign = ContentAlignment.TopCenter;
                button7.CK = Color.Red;
                button7.TextAlign = ContentAlignment.BottomCenter;
                button7.CZ = true;
                button7.Click += WJ;
                IK.Controls.Add(button7);
                P[7] = button7;

                // UZ is created only in full mode with global::A.ZW.FA set. It is not stored in P, and when
                // skipped the field keeps whatever it held.
                if (global::A.ZW.FA)
                {
                    UZ = new KCX();
                    UZ.Location = new Point(buttonWidth, buttonHeight);
                    stream = assembly.GetManifestResourceStream(assemblyName + KE.K(189852));
                    if( stream != null )
                    {
                        UZ.Image = (Image)XQ(stream);
                    }

                    // When UZ is placed it takes x = 822 in full mode, pushing the storage button
                    // to 894 and MZ to 966.
                    UZ.Location = new Point(x, y);
                    x += step;

                    UZ.Name = KE.K(189871);
                    UZ.Size = new Size(buttonWidth, buttonHeight);
                    UZ.TabIndex = 13;
                    UZ.Text = KE.K(189886);
                    UZ.GK = KE.K(189907);
                    UZ.UK = Color.Transparent;
                    UZ.YK = Color.Transparent;
                    UZ.XK = 1;
                    UZ.AK = Color.RoyalBlue;
                    UZ.ImageAlign = ContentAlignment.TopCenter;
                    UZ.CK = Color.Red;
                    UZ.TextAlign = ContentAlignment.BottomCenter;
                    UZ.CZ = true;
                    UZ.Click += LQ;
                    IK.Controls.Add(UZ);
                }
            }
            // The storage button is always built, in both modes; its image comes from QQ instead
            // of the inline resource lookup used by the other buttons.
            KCX storageButton = new KCX();
            storageButton.Location = new Point(buttonWidth, buttonHeight);
            QQ(storageButton, assembly);
            storageButton.Location = new Point(x, y);
            x += step;

            storageButton.Name = KE.K(190010);
            storageButton.Size = new Size(buttonWidth, buttonHeight);
            storageButton.TabIndex = 13;
            storageButton.Text = KE.K(190031);
            // ApplicationStorage.MZ() is consulted here for the caption and GK, and separately
            // inside QQ for the image, so the two calls together decide how this button looks.
            if( global::ZenleRex.TaxEngine2021.ApplicationStorage.MZ() )
            {
                storageButton.GK = KE.K(190048);
            }
            else
            {
                storageButton.Text = KE.K(190119);
                storageButton.GK = KE.K(190138);
            }

            storageButton.UK = Color.Transparent;
            storageButton.YK = Color.Transparent;
            storageButton.XK = 1;
            storageButton.AK = Color.RoyalBlue;
            storageButton.ImageAlign = ContentAlignment.TopCenter;
            storageButton.CK = Color.Red;
            storageButton.TextAlign = ContentAlignment.BottomCenter;
            storageButton.CZ = true;
            storageButton.Click += PN;

            // P[10] always holds the storage button, whatever the mode, whereas MZ is kept in its
            // own field rather than in P.
            P[10] = storageButton;
            IK.Controls.Add(storageButton);

            MZ = new KCX();
            MZ.Location = new Point(buttonWidth, buttonHeight);
            stream = assembly.GetManifestResourceStream(assemblyName + KE.K(190199));
            if( stream != null )
            {
                MZ.Image = (Image)XQ(stream);
            }
            MZ.Location = new Point(x, y);
            x += step;
            MZ.Name = KE.K(190228);
            MZ.Size = new Size(buttonWidth, buttonHeight);
            MZ.TabIndex = 14;
            MZ.Text = KE.K(102535);
            MZ.GK = KE.K(190251);
            MZ.UK = Color.Transparent;
            MZ.YK = Color.Transparent;
            MZ.XK = 1;
            MZ.AK = Color.RoyalBlue;
            MZ.ImageAlign = ContentAlignment.TopCenter;
            MZ.CK = Color.Red;
            MZ.TextAlign = ContentAlignment.BottomCenter;
            MZ.CZ = true;
            MZ.Click += WB;

            IK.Controls.Add(MZ);
            // Refresh is called once after all buttons are added, so the strip repaints with the
            // whole set rather than after each Add.
            IK.Refresh();
        }

        /// <summary>
        /// Sets the button image to one of two embedded resources, chosen by
        /// ApplicationStorage.MZ(); when no assembly is passed the executing assembly is used, and
        /// a missing resource leaves the current image as it is.
        /// </summary>
        private void QQ( KCX button, System.Reflection.Assembly assembly = null )
        {
            if( assembly == null )
            {
                assembly = System.Reflection.Assembly.GetExecutingAssembly();
            }

            System.IO.Stream stream;

            if( ApplicationStorage.MZ() )
            {
                stream = assembly.GetManifestResourceStream(assembly.GetName().Name + KE.K(190310));
            }
            else
            {
                stream = assembly.GetManifestResourceStream(assembly.GetName().Name + KE.K(190335));
            }

            if( stream != null )
            {
                button.Image = (Image)XQ(stream);
            }
        }

        /// <summary>
        /// Click handler attached to UZ in GQ; it calls global::A.ZW.QA() and ignores sender and
        /// arguments.
        /// </summary>
        private void LQ( object sender, EventArgs e )
        {
            global::A.ZW.QA();
        }

        private void NQ( object sender, EventArgs e )
        {
            global::A.ZW.WM();
        }

        /// <summary>
        /// Adds one 80 by 20 button to VA with the given text as both caption and Name, and returns
        /// its position in VA.Controls; since VA is cleared before each list is built and Add
        /// appends, successive calls return 0, 1, 2 and so on.
        /// </summary>
        private int JQ( string text, Point location )
        {
            KCX button = new KCX();
            button.XK = 10;
            button.AK = Color.DarkBlue;
            button.PK = Color.White;
            button.CK = Color.Red;
            button.Font = new Font(KE.K(12925), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            button.Location = location;
            button.Name = text;
            button.QK = true;
            button.DK = KCX.VCX.FG;
            button.UK = Color.Transparent;
            button.YK = Color.Transparent;
            button.Size = new Size(80, 20);
            button.TabIndex = 2;
            button.Text = text;
            button.MK = Color.White;
            button.Click += IB;

            VA.Controls.Add(button);
            // Callers rely on this index staying valid, so removing or inserting controls in VA
            // after the list is built would make the stored indices point at other buttons.
            return VA.Controls.IndexOf(button);
        }

        /// <summary>
        /// Shows OU modally with the value from global::A.KG.U(); the call blocks until the dialog
        /// closes.
        /// </summary>
        private void BQ( object sender, EventArgs e )
        {
            OU dialog = new OU(global::A.KG.U());
            DialogResult result = dialog.ShowDialog();
        }

        /// <summary>
        /// Fills VA with a fixed column of 18 buttons, 25 pixels apart starting at y = 10, so the
        /// last sits at 10 + 17 * 25 = 435, and keeps each returned index in its own field (YA
        /// first, NM last).
        /// </summary>
        protected void WQ()
        {
            int top = 10;
            int left = 10;
            int rowHeight = 25;
            VA.Controls.Clear();

            Panel spacer = new Panel();
            spacer.Size = new Size(1, 1000);
            // The 1 by 1000 panel goes into XK, not VA, and VA.Controls.Clear above does not
            // remove it, so each call adds another spacer to XK.
            XK.Controls.Add(spacer);

            YA = JQ(KE.K(16992), new Point(left, top));
            top += rowHeight;

            OA = JQ(KE.K(190366), new Point(left, top));
            top += rowHeight;

            PA = JQ(KE.K(104728), new Point(left, top));
            top += rowHeight;

            CA = JQ(KE.K(104735), new Point(left, top));
            top += rowHeight;

            HA = JQ(KE.K(104742), new Point(left, top));
            top += rowHeight;

            EA = JQ(KE.K(104753), new Point(left, top));
            top += rowHeight;

            RA = JQ(KE.K(104764), new Point(left, top));
            top += rowHeight;

            VM = JQ(KE.K(104773), new Point(left, top));
            top += rowHeight;

            ZM = JQ(KE.K(104790), new Point(left, top));
            top += rowHeight;

            KM = JQ(KE.K(190375), new Point(left, top));
            top += rowHeight;

            AM = JQ(KE.K(104803), new Point(left, top));
            top += rowHeight;

            UM = JQ(KE.K(190390), new Point(left, top));
            top += rowHeight;

            FM = JQ(KE.K(104808), new Point(left, top));
            top += rowHeight;

            XM = JQ(KE.K(104819), new Point(left, top));
            top += rowHeight;

            GM = JQ(KE.K(104723), new Point(left, top));
            top += rowHeight;

            QM = JQ(KE.K(13984), new Point(left, top));
            top += rowHeight;
            LM = JQ(KE.K(190401), new Point(left, top));
            top += rowHeight;
            NM = JQ(KE.K(190408), new Point(left, top));
            top += rowHeight;
            // O(true) runs before Q is read, so QA shows the value of Q after O has acted.
            if( XZ != null )
            {
                XZ.O(true);
                QA.Text = XZ.Q;
            }
        }

        /// <summary>
        /// Fills VA with a column of 25-pixel rows; the first two buttons always appear, and 16
        /// more, for 18 in all, only when LX.ProvSymbol equals KE.K(2520). The returned indices are
        /// kept only in locals and dropped.
        /// </summary>
        protected void DQ()
        {
            int top = 10;
            int left = 10;
            int rowHeight = 25;
            VA.Controls.Clear();

            Panel spacer = new Panel();
            spacer.Size = new Size(1, 1000);
            XK.Controls.Add(spacer);

            int i0 = JQ(KE.K(104912), new Point(left, top));
            top += rowHeight;
            int i1 = JQ(KE.K(121413), new Point(left, top));
            top += rowHeight;
            // ProvSymbol is called through Equals, so it must not be null here or the call throws.
            if( LX.ProvSymbol.Equals(KE.K(2520)) )
            {
                int i2 = JQ(KE.K(121420), new Point(left, top));
                top += rowHeight;
                int i3 = JQ(KE.K(121427), new Point(left, top));
                top += rowHeight;
                int i4 = JQ(KE.K(121434), new Point(left, top));
                top += rowHeight;
                int i5 = JQ(KE.K(121441), new Point(left, top));
                top += rowHeight;
                int i6 = JQ(KE.K(190425), new Point(left, top));
                top += rowHeight;
                int i7 = JQ(KE.K(190432), new Point(left, top));
                top += rowHeight;
                JQ(KE.K(190439), new Point(left, top));
                top += rowHeight;
                int i8 = JQ(KE.K(121448), new Point(left, top));
                top += rowHeight;
                int i9 = JQ(KE.K(121457), new Point(left, top));
                top += rowHeight;
                int i10 = JQ(KE.K(190448), new Point(left, top));
                top += rowHeight;
                int i11 = JQ(KE.K(190457), new Point(left, top));
                top += rowHeight;
                int i12 = JQ(KE.K(121466), new Point(left, top));
                top += rowHeight;
                JQ(KE.K(190466), new Point(left, top));
                top += rowHeight;
                int i13 = JQ(KE.K(121475), new Point(left, top));
                top += rowHeight;
                int i14 = JQ(KE.K(190475), new Point(left, top));
                top += rowHeight;
                int i15 = JQ(KE.K(190484), new Point(left, top));
                top += rowHeight;
            }
            if( XZ != null )
            {
                // WZ is passed the same KE.K(104912) string that labels the first button in this
                // list.
                XZ.WZ(true, KE.K(104912));
                QA.Text = XZ.Q;
            }
        }

        /// <summary>
        /// Rebuilds only when QK's first tab group holds at most one page; with two or more pages
        /// it returns at once. RootSequence[0] must be a TabGroupLeaf, since the as-cast yields
        /// null otherwise and reading TabPages then throws.
        /// </summary>
        protected void TQ()
        {
            if( ( QK.RootSequence[0] as TabGroupLeaf ).TabPages.Count > 1 )
            {
                return;
            }

            // RQ runs before HQ, and HQ before SQ; SQ as shown has an empty body.
            RQ();

            HQ();
            SQ();
        }

        /// <summary>
        /// Sets DZ and then clears both item sets, OZ with QK's tabs first and then YZ with NK's
        /// tabs; YQ is called first but has an empty body.
        /// </summary>
        protected void IQ()
        {
            DZ = true;
            YQ();
            OQ();
            CQ();
        }

        protected void YQ()
        {

        }

        /// <summary>
        /// Disposes OZ's items if there are any, drops OZ, resets the setup manifest cache and
        /// empties QK's first tab group, so a later HQ starts from an empty group and a fresh OZ.
        /// </summary>
        protected void OQ()
        {
            if( OZ != null )
            {
                OZ.DisposeItems();
            }

            OZ = null;
            App.Setup.SetupManifest.ResetCache();

            ( QK.RootSequence[0] as TabGroupLeaf ).TabPages.Clear();
        }

        /// <summary>
        /// Same teardown as OQ for YZ and NK's first tab group, without touching the setup manifest
        /// cache.
        /// </summary>
        protected void CQ()
        {
            if( YZ != null )
            {
                YZ.DisposeItems();
            }

            YZ = null;
            ( NK.RootSequence[0] as TabGroupLeaf ).TabPages.Clear();
        }

        protected void SQ()
        {
        }

        /// <summary>
        /// Creates a new OZ over QK's first tab group and leaves QK.LayoutLock set to true, since
        /// nothing here turns it back off.
        /// </summary>
        protected void HQ()
        {
            FN layout = new FN(QK.RootSequence[0] as TabGroupLeaf);

            QK.LayoutLock = true;
            OZ = new JZ(LX, layout, S, E);

            OZ.ResetItems();
            GZ[] items = OZ.Items;
            if( YZ != null )
            {
                // When YZ exists its templates are configured from OZ before DownloadAll runs, so
                // the download sees the configured templates.
                YZ.ConfigureTemplates(OZ);
            }
            OZ.DownloadAll();
            // The EQ handler is attached only after DownloadAll returns, so an ItemChanged raised
            // while that call is still running is not forwarded.
            OZ.ItemChanged += EQ;

            if( YZ != null )
            {
                // YZ lives across HQ calls until CQ drops it, so each HQ call adds one more EQ
                // handler to the same YZ, and EQ then runs once per handler for every change YZ
                // raises.
                YZ.ItemChanged += EQ;
            }
        }

        /// <summary>
        /// Forwards text raised on MK by OZ or YZ to WZ.resetTreeSelectedForm.
        /// </summary>
        private void EQ( object sender, string text )
        {
            WZ.resetTreeSelectedForm(text);
        }
    }
}

/*
 * Builds the main form's drop-down menus and holds helpers used by the form's UI. Each menu
 * builder makes a parent ToolStripMenuItem whose text and child texts come from KE.K with fixed
 * numbers, wires each child to a click handler on this form, and stores a b object built from two
 * KE.K strings in most items' Tag. The flags ZW.IsEnabled and ZW.FA decide which children are
 * added and, in places, which text and Tag an item gets. The builders only return the menu;
 * attaching it to a strip is left to the caller. Other members open modal dialogs, lazily create a
 * docking panel, toggle button flat style, paint a vertical gradient and load a bitmap from a
 * stream.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Common;
using Crownwood.Magic.Controls;
using A;

namespace A
{
    public partial class GX : Form, ITaxReturnsMgr, IFormLinkDriver
    {
		/// <summary>
		/// Builds a menu whose children depend on two flags; ZW.IsEnabled is tested before ZW.FA,
		/// so when both are true the 27-entry layout wins. That layout lacks item 12 and item 21,
		/// the FA layout (30 entries) has every child, and the fallback (21 entries) drops items 14
		/// to 18 and 21.
		/// </summary>
		protected ToolStripMenuItem IG()
		{
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(KE.K(182248));
			ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem(KE.K(182261), IZ.B.Images[3], ZB);
			ToolStripMenuItem toolStripMenuItem3 = new ToolStripMenuItem(KE.K(182282), null, PG);
			ToolStripMenuItem toolStripMenuItem4 = new ToolStripMenuItem(KE.K(182323), null, CG);
			ToolStripMenuItem toolStripMenuItem5 = new ToolStripMenuItem(KE.K(182372), null, FW);
			ToolStripMenuItem toolStripMenuItem6 = new ToolStripMenuItem(KE.K(182389), null, XW);
			ToolStripMenuItem toolStripMenuItem7 = new ToolStripMenuItem(KE.K(182434), null, GW);
			// Item 8 is given an image and a Tag but no click handler.
			ToolStripMenuItem toolStripMenuItem8 = new ToolStripMenuItem(KE.K(182491), IZ.B.Images[10]);
			// VK and ZK go into fields rather than locals, so they stay reachable from the rest of
			// the form after this method returns.
			VK = new ToolStripMenuItem(KE.K(182510), null, UN);
			ZK = new ToolStripMenuItem(KE.K(182541), null, FN);
			ToolStripMenuItem toolStripMenuItem9 = new ToolStripMenuItem(KE.K(182568), null, UB);
			ToolStripMenuItem toolStripMenuItem10 = new ToolStripMenuItem(KE.K(182589), null, FB);
			ToolStripMenuItem toolStripMenuItem11 = new ToolStripMenuItem(KE.K(182620), null, XB);
			ToolStripMenuItem toolStripMenuItem12 = new ToolStripMenuItem(KE.K(182659), IZ.B.Images[9], QB);
			ToolStripMenuItem toolStripMenuItem13 = new ToolStripMenuItem(KE.K(182692), null, HW);
			ToolStripMenuItem toolStripMenuItem14 = new ToolStripMenuItem(KE.K(182729), null, WW);
			ToolStripMenuItem toolStripMenuItem15 = new ToolStripMenuItem(KE.K(182776), null, TW);
			ToolStripMenuItem toolStripMenuItem16 = new ToolStripMenuItem(KE.K(182831), null, IW);
			ToolStripMenuItem toolStripMenuItem17 = new ToolStripMenuItem(KE.K(182868), null, YW);
			// Items 18 and 19 show the same KE.K text but run different handlers (NQ and BQ), and
			// their Tags start with different strings.
			ToolStripMenuItem toolStripMenuItem18 = new ToolStripMenuItem(KE.K(182927), null, NQ);
			ToolStripMenuItem toolStripMenuItem19 = new ToolStripMenuItem(KE.K(182927), null, BQ);
			ToolStripMenuItem toolStripMenuItem20 = new ToolStripMenuItem(KE.K(182960), null, OX);
			// Item 21 never gets a Tag, unlike the other children.
			ToolStripMenuItem toolStripMenuItem21 = new ToolStripMenuItem(KE.K(182989), null, EW);
			// Most Tags reuse the item's own text key as their first string, but some differ, such
			// as item 10 (183060 versus 182589), so the Tag's first string need not equal the
			// visible text.
			toolStripMenuItem.Tag = new b(KE.K(182248), KE.K(183020));
			toolStripMenuItem9.Tag = new b(KE.K(182568), KE.K(183035));
			toolStripMenuItem10.Tag = new b(KE.K(183060), KE.K(183099));
			toolStripMenuItem11.Tag = new b(KE.K(183162), KE.K(183207));
			toolStripMenuItem3.Tag = new b(KE.K(182282), KE.K(183274));
			toolStripMenuItem2.Tag = new b(KE.K(182261), KE.K(183311));
			toolStripMenuItem4.Tag = new b(KE.K(182323), KE.K(183338));
			toolStripMenuItem5.Tag = new b(KE.K(183387), KE.K(183414));
			toolStripMenuItem6.Tag = new b(KE.K(182389), KE.K(183441));
			toolStripMenuItem8.Tag = new b(KE.K(182491), KE.K(183510));
			VK.Tag = new b(KE.K(182510), KE.K(183527));
			ZK.Tag = new b(KE.K(182541), KE.K(183580));
			toolStripMenuItem13.Tag = new b(KE.K(183623), KE.K(183660));
			toolStripMenuItem12.Tag = new b(KE.K(182659), KE.K(183713));
			toolStripMenuItem14.Tag = new b(KE.K(182729), KE.K(183768));
			toolStripMenuItem15.Tag = new b(KE.K(182776), KE.K(183831));
			toolStripMenuItem16.Tag = new b(KE.K(183896), KE.K(183931));
			toolStripMenuItem17.Tag = new b(KE.K(182868), KE.K(183978));
			toolStripMenuItem18.Tag = new b(KE.K(182927), KE.K(184043));
			toolStripMenuItem19.Tag = new b(KE.K(184088), KE.K(184133));
			toolStripMenuItem20.Tag = new b(KE.K(182960), KE.K(184200));
			toolStripMenuItem7.Tag = new b(KE.K(182434), KE.K(184245));
			if (global::A.ZW.IsEnabled)
			{
				// Each array creates fresh ToolStripSeparator objects because a ToolStripItem can
				// belong to only one owner at a time.
				toolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[27]
				{
					toolStripMenuItem2,
					toolStripMenuItem5,
					toolStripMenuItem6,
					toolStripMenuItem7,
					toolStripMenuItem3,
					toolStripMenuItem4,
					new ToolStripSeparator(),
					toolStripMenuItem9,
					toolStripMenuItem8,
					new ToolStripSeparator(),
					ZK,
					VK,
					new ToolStripSeparator(),
					toolStripMenuItem19,
					toolStripMenuItem10,
					toolStripMenuItem11,
					new ToolStripSeparator(),
					toolStripMenuItem14,
					toolStripMenuItem15,
					toolStripMenuItem16,
					new ToolStripSeparator(),
					toolStripMenuItem17,
					new ToolStripSeparator(),
					toolStripMenuItem18,
					new ToolStripSeparator(),
					toolStripMenuItem20,
					toolStripMenuItem13
				});
			}
			else if (global::A.ZW.FA)
			{
				toolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[30]
				{
					toolStripMenuItem2,
					toolStripMenuItem5,
					toolStripMenuItem6,
					toolStripMenuItem7,
					toolStripMenuItem3,
					toolStripMenuItem4,
					new ToolStripSeparator(),
					toolStripMenuItem9,
					toolStripMenuItem8,
					new ToolStripSeparator(),
					ZK,
					VK,
					new ToolStripSeparator(),
					toolStripMenuItem19,
					toolStripMenuItem10,
					toolStripMenuItem11,
					new ToolStripSeparator(),
					toolStripMenuItem14,
					toolStripMenuItem15,
					toolStripMenuItem16,
					new ToolStripSeparator(),
					toolStripMenuItem17,
					new ToolStripSeparator(),
					toolStripMenuItem12,
					new ToolStripSeparator(),
					toolStripMenuItem18,
					new ToolStripSeparator(),
					toolStripMenuItem20,
					toolStripMenuItem13,
					toolStripMenuItem21
				});
			}
			else
			{
				toolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[21]
				{
					toolStripMenuItem2,
					toolStripMenuItem5,
					toolStripMenuItem6,
					toolStripMenuItem7,
					toolStripMenuItem3,
					toolStripMenuItem4,
					new ToolStripSeparator(),
					toolStripMenuItem9,
					toolStripMenuItem8,
					new ToolStripSeparator(),
					ZK,
					VK,
					new ToolStripSeparator(),
					toolStripMenuItem19,
					toolStripMenuItem10,
					toolStripMenuItem11,
					new ToolStripSeparator(),
					toolStripMenuItem12,
					new ToolStripSeparator(),
					toolStripMenuItem20,
					toolStripMenuItem13
				});
			}
			return toolStripMenuItem;
		}

		protected ToolStripMenuItem YG()
		{
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(KE.K(184304));
			// When ZW.FA is true, item 2's text and its Tag both come from different keys, so text
			// and Tag change together with the flag.
			ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem(global::A.ZW.FA ? KE.K(174648) : KE.K(116), IZ.B.Images[7], WJ);
			ToolStripMenuItem toolStripMenuItem3 = new ToolStripMenuItem(KE.K(184313), null, HJ);
			ToolStripMenuItem toolStripMenuItem4 = new ToolStripMenuItem(KE.K(184334), null, HG);
			ToolStripMenuItem toolStripMenuItem5 = new ToolStripMenuItem(KE.K(184381), null, RG);
			ToolStripMenuItem toolStripMenuItem6 = new ToolStripMenuItem(KE.K(184446), null, OW);
			ToolStripMenuItem toolStripMenuItem7 = new ToolStripMenuItem(KE.K(184519), null, PW);
			ToolStripMenuItem toolStripMenuItem8 = new ToolStripMenuItem(KE.K(184596), null, SW);
			// C is assigned on every call, but it only appears in the drop-down on the FA path.
			C = new ToolStripMenuItem(KE.K(184651), null, LQ);
			ToolStripMenuItem toolStripMenuItem9 = new ToolStripMenuItem(KE.K(184680), null, VQ);
			if (global::A.ZW.FA)
			{
				toolStripMenuItem2.Tag = new b(KE.K(184729), KE.K(184742));
			}
			else
			{
				toolStripMenuItem2.Tag = new b(KE.K(184751), KE.K(184768));
			}
			toolStripMenuItem3.Tag = new b(KE.K(184787), KE.K(184808));
			toolStripMenuItem.Tag = new b(KE.K(184304), KE.K(184843));
			toolStripMenuItem4.Tag = new b(KE.K(184852), KE.K(184899));
			toolStripMenuItem5.Tag = new b(KE.K(184381), KE.K(184958));
			toolStripMenuItem6.Tag = new b(KE.K(184446), KE.K(185019));
			toolStripMenuItem7.Tag = new b(KE.K(184519), KE.K(185092));
			toolStripMenuItem8.Tag = new b(KE.K(184596), KE.K(185197));
			C.Tag = new b(KE.K(185264), KE.K(185293));
			toolStripMenuItem9.Tag = new b(KE.K(184680), KE.K(185328));
			if (global::A.ZW.FA)
			{
				// FA adds items 6, 7, 9 and C plus one separator; without FA the menu keeps only
				// items 2, 3, 4, 5 and 8 with two separators.
				toolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[12]
				{
					toolStripMenuItem2,
					toolStripMenuItem3,
					new ToolStripSeparator(),
					toolStripMenuItem4,
					toolStripMenuItem5,
					new ToolStripSeparator(),
					toolStripMenuItem6,
					toolStripMenuItem7,
					new ToolStripSeparator(),
					toolStripMenuItem8,
					C,
					toolStripMenuItem9
				});
			}
			else
			{
				toolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[7]
				{
					toolStripMenuItem2,
					toolStripMenuItem3,
					new ToolStripSeparator(),
					toolStripMenuItem4,
					toolStripMenuItem5,
					new ToolStripSeparator(),
					toolStripMenuItem8
				});
			}
			return toolStripMenuItem;
		}

		protected ToolStripMenuItem OG()
		{
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(KE.K(185371));
			// The same FA-dependent text and image as item 2 in YG, but this one runs DJ on click.
			ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem(global::A.ZW.FA ? KE.K(174648) : KE.K(116), IZ.B.Images[7], DJ);
			// Item 3 has no click handler; it only opens the submenu of items 4 to 6 added below.
			ToolStripMenuItem toolStripMenuItem3 = new ToolStripMenuItem(KE.K(185402), null);
			ToolStripMenuItem toolStripMenuItem4 = new ToolStripMenuItem(KE.K(185433), null, YJ);
			ToolStripMenuItem toolStripMenuItem5 = new ToolStripMenuItem(KE.K(185478), null, OJ);
			ToolStripMenuItem toolStripMenuItem6 = new ToolStripMenuItem(KE.K(185511), null, CJ);
			ToolStripMenuItem toolStripMenuItem7 = new ToolStripMenuItem(KE.K(185544), null, TJ);
			toolStripMenuItem3.DropDownItems.AddRange(new ToolStripItem[3]
			{
				toolStripMenuItem4,
				toolStripMenuItem5,
				toolStripMenuItem6
			});
			if (global::A.ZW.FA)
			{
				toolStripMenuItem2.Tag = new b(KE.K(185571), KE.K(185616));
			}
			else
			{
				// Without FA this Tag uses the same two keys as YG's non-FA Tag, so both menus
				// describe their first item alike.
				toolStripMenuItem2.Tag = new b(KE.K(184751), KE.K(184768));
			}
			toolStripMenuItem3.Tag = new b(KE.K(185402), KE.K(185671));
			toolStripMenuItem.Tag = new b(KE.K(185371), KE.K(185714));
			toolStripMenuItem4.Tag = new b(KE.K(185743), KE.K(185786));
			toolStripMenuItem5.Tag = new b(KE.K(185478), KE.K(185841));
			toolStripMenuItem6.Tag = new b(KE.K(185884), KE.K(185921));
			toolStripMenuItem7.Tag = new b(KE.K(185544), KE.K(185960));
			// Only items 2 and 3 are placed directly in the parent; items 4 to 6 reach the user
			// through item 3's submenu.
			toolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[2]
			{
				toolStripMenuItem2,
				toolStripMenuItem3
			});
			return toolStripMenuItem;
		}

        private void PG(object sender, EventArgs e)
        {
            // ShowDialog blocks until the UJ form closes, and a form shown modally is not disposed
            // on close, so Dispose is called here.
            UJ form = new UJ(LX);
            form.ShowDialog(this);
            form.Dispose();
        }

        private void CG(object sender, EventArgs e)
        {
            // Same modal show-then-dispose pattern as PG, with MN built with no arguments.
            MN form = new MN();
            form.ShowDialog(this);
            form.Dispose();
        }

        /// <summary>
        /// Shows one of two messages depending on whether TaxApplication.taxFormLanguage is zero; there is only an OK
        /// button, so the result has no effect.
        /// </summary>
        public static void SG(IWin32Window owner)
        {
            // Static, so other code can show this message with any owner window, not just this
            // form.
            string message = ((TaxApplication.taxFormLanguage == 0) ? KE.K(186827) : KE.K(186007));
            DialogResult dr = MessageBox.Show(owner, message, KE.K(34970), MessageBoxButtons.OK);
        }

        private void HG(object sender, EventArgs e)
        {
            // When TaxApplication.ZK() is true the warning is shown instead and the dialog is never created.
            if (TaxApplication.IsWinVista())
            {
                // When TaxApplication.IsWinVista() returns true, SG's message is shown and the
                // method returns before WF is created.
                SG(this);
                return;
            }
            WF form = new WF();
            // The dialog result is stored but not read; the form is disposed whatever the user
            // chose.
            DialogResult ds = form.ShowDialog(this);
            form.Dispose();
        }

        private void EG()
        {
            // Picks one of two messages based on whether TaxApplication.taxFormLanguage is zero; the OK result is not
            // used.
            bool flag = TaxApplication.taxFormLanguage == 0;
            // Uses caption key 163496, not the 34970 caption that SG uses.
            DialogResult dr = MessageBox.Show(this, ((!flag) ? KE.K(187507) : KE.K(187580)), KE.K(163496), MessageBoxButtons.OK);
        }

        private void RG(object sender, EventArgs e)
        {
            // A is checked before TaxApplication.ZK(), so its message takes precedence over the general
            // warning.
            if (A)
            {
                // JJ receives two KE.K strings and the method returns, so neither the Vista check
                // nor ZF is reached.
                JJ(KE.K(187643), KE.K(187700));
                return;
            }
            if (TaxApplication.IsWinVista())
            {
                SG(this);
                return;
            }
            ZF form = new ZF();
            // ZF.Q is asked first and the dialog is shown only if it returns true; the form is
            // disposed in both cases.
            if (form.Q(this))
            {
                form.ShowDialog(this);
            }
            form.Dispose();
        }
		
        private void VQ(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a menu with a group of six items that all share the ZJ handler, a two-item group
        /// sharing WB, an item for DB and one for CW with a Tag.
        /// </summary>
        protected ToolStripMenuItem ZQ()
        {
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(KE.K(187753));
            ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem(KE.K(187766), IZ.B.Images[2]);
            ToolStripMenuItem toolStripMenuItem3 = new ToolStripMenuItem(KE.K(117409));
            ToolStripMenuItem toolStripMenuItem4 = new ToolStripMenuItem(KE.K(187775), null, DB);
            ToolStripMenuItem toolStripMenuItem5 = new ToolStripMenuItem(KE.K(187796), null, CW);
            toolStripMenuItem5.Tag = new b(KE.K(187796), KE.K(187841));

            ToolStripMenuItem toolStripMenuItem6 = new ToolStripMenuItem(KE.K(187922), null, ZJ);
            // Only the item whose value equals bj is checked and stored in HZ; for example bj ==
            // 125 checks item 8. If bj matches none of 75, 100, 125, 150, 175 or 200, nothing is
            // checked and HZ is not assigned here.
            if (bj == 75)
            {
                toolStripMenuItem6.Checked = true;
                HZ = toolStripMenuItem6;
            }
            ToolStripMenuItem toolStripMenuItem7 = new ToolStripMenuItem(KE.K(187929), null, ZJ);
            if (bj == 100)
            {
                toolStripMenuItem7.Checked = true;
                HZ = toolStripMenuItem7;
            }
            ToolStripMenuItem toolStripMenuItem8 = new ToolStripMenuItem(KE.K(187938), null, ZJ);
            if (bj == 125)
            {
                toolStripMenuItem8.Checked = true;
                HZ = toolStripMenuItem8;
            }
            ToolStripMenuItem toolStripMenuItem9 = new ToolStripMenuItem(KE.K(187947), null, ZJ);
            if (bj == 150)
            {
                toolStripMenuItem9.Checked = true;
                HZ = toolStripMenuItem9;
            }
            ToolStripMenuItem toolStripMenuItem10 = new ToolStripMenuItem(KE.K(187956), null, ZJ);
            if (bj == 175)
            {
                toolStripMenuItem10.Checked = true;
                HZ = toolStripMenuItem10;
            }
            ToolStripMenuItem toolStripMenuItem11 = new ToolStripMenuItem(KE.K(187965), null, ZJ);
            if (bj == 200)
            {
                toolStripMenuItem11.Checked = true;
                HZ = toolStripMenuItem11;
            }
            // These six Tags are plain strings, not b instances as in the other menus.
            toolStripMenuItem6.Tag = KE.K(187974);
            toolStripMenuItem7.Tag = KE.K(187979);
            toolStripMenuItem8.Tag = KE.K(187986);
            toolStripMenuItem9.Tag = KE.K(187993);
            toolStripMenuItem10.Tag = KE.K(188000);
            toolStripMenuItem11.Tag = KE.K(188007);
            EZ = new ToolStripMenuItem(KE.K(102535), null, WB);
            // RZ starts checked on every build, regardless of any saved state, and EZ starts
            // unchecked.
            RZ = new ToolStripMenuItem(KE.K(102609), null, WB);
            RZ.Checked = true;
            toolStripMenuItem3.DropDownItems.AddRange(new ToolStripMenuItem[2] { RZ, EZ });
            toolStripMenuItem2.DropDownItems.AddRange(new ToolStripMenuItem[6] { toolStripMenuItem6, toolStripMenuItem7, toolStripMenuItem8, toolStripMenuItem9, toolStripMenuItem10, toolStripMenuItem11 });
            toolStripMenuItem.DropDownItems.AddRange(new ToolStripMenuItem[4] { toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4, toolStripMenuItem5 });
            return toolStripMenuItem;
        }

        protected ToolStripMenuItem KQ()
        {
            // Items are created in one order and added in another; item 2, the only one with an
            // image, ends up last after a separator.
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(KE.K(188014));
            ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem(KE.K(188025), IZ.B.Images[8], HN);
            ToolStripMenuItem toolStripMenuItem3 = new ToolStripMenuItem(KE.K(188074), null, EN);
            ToolStripMenuItem toolStripMenuItem4 = new ToolStripMenuItem(KE.K(188121), null, RN);
            ToolStripMenuItem toolStripMenuItem5 = new ToolStripMenuItem(KE.K(188148), null, VJ);
            ToolStripMenuItem toolStripMenuItem6 = new ToolStripMenuItem(KE.K(188169), null, YN);
            toolStripMenuItem6.Tag = new b(KE.K(188169), KE.K(188214));
            ToolStripMenuItem toolStripMenuItem7 = new ToolStripMenuItem(KE.K(188257), null, CN);
            // The parent's Tag uses key 188294, not the 188014 used for its text.
            toolStripMenuItem.Tag = new b(KE.K(188294), KE.K(75442));
            toolStripMenuItem2.Tag = new b(KE.K(188025), KE.K(188303));
            toolStripMenuItem3.Tag = new b(KE.K(188074), KE.K(188364));
            toolStripMenuItem7.Tag = new b(KE.K(188257), KE.K(188417));
            toolStripMenuItem4.Tag = new b(KE.K(188121), KE.K(188470));
            toolStripMenuItem5.Tag = new b(KE.K(188148), KE.K(188497));
            ToolStripMenuItem toolStripMenuItem8 = new ToolStripMenuItem(KE.K(188532), null, PN);
            toolStripMenuItem8.Tag = new b(KE.K(188579), KE.K(188624));
            toolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[9] { toolStripMenuItem3, toolStripMenuItem4, toolStripMenuItem5, new ToolStripSeparator(), toolStripMenuItem6, toolStripMenuItem8, toolStripMenuItem7, new ToolStripSeparator(), toolStripMenuItem2 });
            return toolStripMenuItem;
        }

        protected void AQ()
        {
            // After the first call QZ is non-null, so later calls only re-show the existing
            // contents and never build a second panel or subscribe the handlers twice.
            if (QZ != null)
            {
                QZ.ShowAllContents();
                return;
            }
            // The PN control is created with LX and its OnProcessorSelected and OnFormSelected
            // events are routed to OB and KW.
            WZ = new PN(LX);
            WZ.OnProcessorSelected += OB;
            WZ.OnFormSelected += KW;
            QZ = new DockingManager(this, VisualStyle.IDE);
            // InnerControl and OuterControl are set before any content is added, so the manager
            // knows AA and IK before the first window is docked.
            QZ.InnerControl = AA;
            QZ.OuterControl = IK;
            QZ.CaptionFont = new Font(KE.K(12834), 12.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            QZ.ActiveTextColor = Color.White;
            QZ.InactiveTextColor = Color.Black;
            Content content = QZ.Contents.Add(WZ, KE.K(188675));
            // Floating and auto-hidden sizes are both 250 by 400, and a floating window opens at
            // 150, 150.
            content.DisplaySize = new Size(250, 400);
            content.DisplayLocation = new Point(150, 150);
            content.AutoHideSize = new Size(250, 400);
            // With no close button and RedockAllowed false, the panel stays docked on the left;
            // AQ's re-show path is the way back if it is hidden.
            content.CloseButton = false;
            Window window = QZ.AddContentWithState(content, State.DockLeft);
            window.RedockAllowed = false;
        }

        /// <summary>
        /// Event handler that switches a Button sender to standard style; any other sender type is
        /// ignored. UQ does the reverse.
        /// </summary>
        private void MQ(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                button.FlatStyle = FlatStyle.Standard;
            }
        }

        private void UQ(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                // Sets a Button sender back to flat style, the counterpart of MQ.
                button.FlatStyle = FlatStyle.Flat;
            }
        }

        /// <summary>
        /// Paints a vertical gradient by drawing one horizontal line per pixel row, running from
        /// startColor at the top to endColor at the bottom, with each channel interpolated in
        /// integer arithmetic.
        /// </summary>
        private void FQ(Graphics graphics, Rectangle bounds, Color startColor, Color endColor)
        {
            Pen pen = new Pen(System.Drawing.Color.Empty);
            int alpha, red, green, blue;
            int y;
            // Max with 1 prevents division by zero when the height is 1; then the only row has
            // num2 == 0 and gets endColor. With height 0 the loop does not run.
            int num13 = Math.Max(1, bounds.Height - 1);
            for (y = 0; y < bounds.Height; y++)
            {
                int num = startColor.A;
                int num2 = bounds.Height - 1 - y;
                int num3 = endColor.A;
                alpha = num3 + num2 * (num - num3) / num13;
                int num4 = startColor.R;
                int num5 = bounds.Height - 1 - y;
                int num6 = endColor.R;
                // Example with height 3, start R 200 and end R 100, num13 2: y=0 gives 100 +
                // 2*100/2 = 200, y=1 gives 150, y=2 gives 100. Division truncates toward zero, so
                // uneven steps round toward the end color.
                red = num6 + num5 * (num4 - num6) / num13;
                int num7 = startColor.G;
                int num8 = bounds.Height - 1 - y;
                int num9 = endColor.G;
                green = num9 + num8 * (num7 - num9) / num13;
                int num10 = startColor.B;
                int num11 = bounds.Height - 1 - y;
                int num12 = endColor.B;
                blue = num12 + num11 * (num10 - num12) / num13;
                pen.Color = Color.FromArgb(alpha, red, green, blue);
                // Each line spans from Left to Right - 1 inclusive, covering exactly the
                // rectangle's width.
                graphics.DrawLine(pen, bounds.Left, bounds.Top + y, bounds.Right - 1, bounds.Top + y);
            }
        }

        private Bitmap XQ(Stream stream)
        {
            try
            {
                // A stream that decodes to a non-Bitmap image such as a metafile fails the cast,
                // which is caught too, so every failure yields null and callers must check for it.
                // GDI+ requires the stream to stay open for the bitmap's lifetime, so the caller
                // keeps ownership of it.
                return (Bitmap)Image.FromStream(stream);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}

/*
 * Handles program start-up and the main form's filing, review, form-change, optional-item and
 * password actions. FJ builds a culture whose number format uses a fixed decimal separator, no
 * group separator and two decimals, then runs GX. The filing handlers lead into NJ, SJ and RJ.
 * Each reads return totals from LX, checks them against a limit of 20000 (doubled for linked
 * returns), asks JL for confirmation and opens a modal dialog, whose result lists go to WX. ZB and
 * KB rebuild the active processor O when the return's form changes, and GB downloads or clears
 * items in OZ and YZ to match their active flags.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Net;

using ZenleRex.TaxEngine2021;

namespace A
{
	public partial class GX : System.Windows.Forms.Form, ITaxReturnsMgr, IFormLinkDriver
	{
		/// <summary>
		/// Paint handler that fills a rectangle at the origin, sized from VA, with a horizontal
		/// gradient from the tab control theme colour to white.
		/// </summary>
		private void UJ(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics graphics = e.Graphics;
			System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, VA.Size.Width, VA.Size.Height);

			System.Drawing.Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Crownwood.Magic.Controls.TabControl.ThemeColor, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
			graphics.FillRectangle(brush, rect);
		}
		/// <summary>
		/// Entry point. It sets the culture and visual styles, builds GX from the command-line
		/// arguments and runs it; any exception that escapes start-up or the message loop ends up
		/// in the catch below.
		/// </summary>
		[STAThread]
		static void FJ(string[] args)
		{
			// Declared outside the try so the catch can still call QL when the constructor
			// succeeded and a later step threw.
			GX form = null;
			try
			{
				CultureInfo culture = null;
				NumberFormatInfo numberFormat = new NumberFormatInfo();
				numberFormat.NumberDecimalSeparator = KE.K(652);
				numberFormat.NumberGroupSeparator = "";
				numberFormat.NumberDecimalDigits = 2;
				numberFormat.CurrencySymbol = KE.K(12845);
				// If building a culture from the current LCID throws, culture stays null and the
				// else branch builds one by name instead; that fallback is not guarded, so a
				// failure there goes to the outer catch.
				try
				{
					culture = new CultureInfo(CultureInfo.CurrentCulture.LCID);
					culture.NumberFormat = numberFormat;
				}
				catch (Exception) { }
				if (culture != null)
				{
					Application.CurrentCulture = culture;
				}
				else
				{
					culture = new CultureInfo(Application.CurrentCulture.Name);
					culture.NumberFormat = numberFormat;
					Application.CurrentCulture = culture;
				}

				// Visual styles must be enabled before GX or any other control is created to take
				// effect.
				Application.EnableVisualStyles();
				Application.DoEvents();

				BZM.K();
				form = new GX(args);
				Application.Run(form);
			}
			catch (Exception ex)
			{
				// form is null when the exception came from the constructor or earlier, so QL only
				// runs for a form that was fully built.
				if (form != null)
					form.QL();

				// Two messages are suppressed, one matched exactly and one by substring. Any other
				// exception is shown in an ND dialog with its message, source and stack trace.
				if (!ex.Message.Equals(KE.K(201497)))
				{
					if (!ex.Message.Contains(KE.K(201516)))
					{
						ND ne = new ND(KE.K(201579) + ex.Message + KE.K(201614) + ex.Source + KE.K(201649) + ex.StackTrace);
						DialogResult dr = ne.ShowDialog();
						ne.Dispose();
					}
				}
			}
		}
		private void XJ(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// GJ and QJ differ only in the completeData flag passed to NJ; both use trainOnly false.
		/// </summary>
		private void GJ(object sender, System.EventArgs e)
		{
			NJ(true, false);
		}

		private void QJ(object sender, System.EventArgs e)
		{
			NJ(false, false);
		}

		#region Find tax data

		/// <summary>
		/// Filing path through TQ. When Q is set, it only shows a notice. Otherwise it can stop at
		/// the limit check or at JL, and it only reaches TQ after passing both.
		/// </summary>
		private void NJ(bool completeData, bool trainOnly)
		{
			bool production = TaxApplication.taxFormLanguage == TaxFormLanguage.Production;
            if (Q)
            {
                if (production)
                {
                    MessageBox.Show(this, KE.K(201674), KE.K(202598), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else {
                    DialogResult dr = MessageBox.Show(this, KE.K(202681), KE.K(203505), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }

            double limit = 20000;
			// Amount compared with the limit: the first field of section 14489 minus two others.
			// Example: 25000 - 3000 - 1000 = 21000.
			double taxpriceleft = LX.GetValue(KE.K(14489), KE.K(203614)) - LX.GetValue(KE.K(14489), KE.K(203629)) - LX.GetValue(KE.K(14489), KE.K(203644));
			// For linked returns, the spouse's same three-field difference is added and the limit
			// becomes 40000.
			if (LX.IsLinkedReturns)
			{
				limit *= 2;
				taxpriceleft += LX.SpouseEngineMgr.GetValue(KE.K(14489), KE.K(203614)) - LX.SpouseEngineMgr.GetValue(KE.K(14489), KE.K(203629)) - LX.SpouseEngineMgr.GetValue(KE.K(14489), KE.K(203644));
			}

            string form = LX.ProvSymbol;

            // Contains on a string, so this is a substring test of the province symbol. Provinces
            // found in that string skip the limit check entirely.
            if (!KE.K(203659).Contains(form))
            {
                // Blocks only when MZ() holds and the amount exceeds the limit by more than 199.
                // Example: 21000 > 20199, so SU is shown and filing stops.
                if (ApplicationStorage.MZ() && taxpriceleft > limit + 199)
                {
                    SU us = new SU(limit, taxpriceleft, KZ);
                    DialogResult dr = us.ShowDialog();
                    // XZ(KZ) adds a second notice after SU closes. In both cases ZW and QQ(P[10],
                    // null) run and the method returns without opening TQ.
                    if (ApplicationStorage.XZ(KZ))
                    {
                        dr = MessageBox.Show(production ? KE.K(203812) : KE.K(203676), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    ZW();
                    QQ(P[10], null);
                    return;
                }
            }

            // Any answer other than Yes from JL ends the run before TQ is created.
            if (JL() != DialogResult.Yes)
            {
                return;
            }

            // After the modal TQ closes, a non-empty XQ list goes to WX with true; GQ is only
            // shown, with false, when XQ is empty or null.
            TQ tq = new TQ(LX, O, OZ, YZ, Q, completeData, trainOnly);
            tq.ShowDialog(this);
            if (tq.XQ != null && tq.XQ.Count > 0) this.WX(tq.XQ, true);
            else if (tq.GQ != null && tq.GQ.Count > 0) this.WX(tq.GQ, false);

            tq.Dispose();
        }

        /// <summary>
        /// Shows a notice with productionText or developmentText inserted according to the form
        /// language, then starts VD on a new thread. The method does not wait for VD to finish.
        /// </summary>
        private void JJ(string productionText, string developmentText)
        {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.Production)
            {
                DialogResult dr = MessageBox.Show(this, string.Format(KE.K(203958), productionText), KE.K(205028), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                DialogResult dr = MessageBox.Show(this, string.Format(KE.K(205063), developmentText), KE.K(206147), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Thread worker = new Thread(new ThreadStart(VD));
            worker.Start();
        }

        /// <summary>
        /// Runs netfile validation on the open return. It shows errors if there are any, otherwise
        /// warnings, otherwise calls WX with the empty error collection, so WX is called on every
        /// path that does not throw.
        /// </summary>
        private void BJ(object sender, System.EventArgs e)
        {
            StringCollection errors = new StringCollection();
            NetfileEfileHandlerInterface checker = LX.NetfileEfileHandler;
            bool checking = false;
            try
            {
                LX.ErrorChecking = true;
                checker.ProcessNetfileOnlyLines();
                // checking stays true only between ValidateForNetfile and PostProcessNetfile. If
                // validation throws, the finally block still runs the post-processing. If
                // ProcessNetfileOnlyLines itself throws, post-processing is skipped.
                checking = true;
                // The validator's flag is true only for the province symbol KE.K(2520).
                errors = checker.ValidateForNetfile(((TaxFormProcessor)O).ProvSymbol.Equals(KE.K(2520)));
                checker.PostProcessNetfile();
                checking = false;
                LX.ErrorChecking = false;
                if (errors.Count != 0)
                {
                    this.WX(errors, true);
                    return;
                }
                StringCollection warnings = ((TaxFormProcessor)O).GetNetfileWarnings();
                if (warnings.Count != 0)
                {
                    this.WX(warnings, false);
                    return;
                }
            }
            finally
            {
                // Restores the engine state when the try exited by an exception; on normal paths
                // both flags are already cleared.
                if (checking)
                {
                    checker.PostProcessNetfile();
                }
                if (LX.ErrorChecking)
                {
                    LX.ErrorChecking = false;
                }
            }
            // Reached only when both the error and warning lists are empty.
            this.WX(errors, false);
        }

        /// <summary>
        /// A KCX sender whose Tag text matches KE.K(147778) starts the review run in RJ. Every
        /// other sender, including a KCX without a Tag, goes to SJ.
        /// </summary>
        private void WJ(object sender, System.EventArgs e)
        {
            if (sender is KCX)
            {
                KCX item = sender as KCX;
                if (((Control)item).Tag != null)
                {
                    if (((Control)item).Tag.ToString().Equals(KE.K(147778)))
                    {
                        RJ(false, false);
                        return;
                    }
                }
            }
            SJ(false, false);
        }

        /// <summary>
        /// Same as the default branch of WJ, but with completeData set.
        /// </summary>
        private void DJ(object sender, System.EventArgs e)
        {
            SJ(true, false);
        }

        private void TJ(object sender, System.EventArgs e)
        {
            OX dialog = new OX();
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// Like JJ, but the notice text is chosen only by form language; it then starts VD on its
        /// own thread.
        /// </summary>
        private void IJ()
        {
            DialogResult dr = MessageBox.Show(TaxApplication.taxFormLanguage == TaxFormLanguage.Production ? KE.K(206456) : KE.K(206186), KE.K(206678), MessageBoxButtons.OK, MessageBoxIcon.Information);
            Thread worker = new Thread(new ThreadStart(VD));
            worker.Start();
        }

        /// <summary>
        /// Training run of SJ. When U is set, only IJ runs.
        /// </summary>
        private void YJ(object sender, System.EventArgs e)
        {
            if (U)
            {
                IJ();
                return;
            }

            // An empty field in section 41928 triggers a yes/no question; anything but Yes cancels
            // the run.
            if (LX.GetString(KE.K(41928), KE.K(200365)).Length == 0)
            {
                string emsg = "";
                string capt = "";
                if (TaxApplication.taxFormLanguage == TaxFormLanguage.Development)
                {
                    capt = KE.K(206719);
                    emsg += KE.K(206760);
                }
                else {
                    capt = KE.K(207212);
                    emsg += KE.K(207243);
                }
                if (MessageBox.Show(emsg, capt, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }

            // Cancelling EU stops the run. Otherwise PJ shows any notes before SJ starts with
            // completeData and trainOnly both true.
            EU dialog = new EU();
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            PJ();
            SJ(true, true);
        }

        /// <summary>
        /// Same guards as YJ, but without the empty-field question, and it ends in NJ as a training
        /// run.
        /// </summary>
        private void OJ(object sender, System.EventArgs e)
        {
            if (U)
            {
                IJ();
                return;
            }
            EU dialog = new EU();
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            PJ();
            NJ(false, true);
        }

        /// <summary>
        /// Collects a note for each of four fields that holds data and shows them together. The
        /// string field counts when it is longer than 10 characters; the three numeric fields count
        /// above 0.01, so zero and rounding leftovers are ignored.
        /// </summary>
        private void PJ()
        {
            bool development = TaxApplication.taxFormLanguage == TaxFormLanguage.Development;
            StringCollection items = new StringCollection();
            if (LX.GetString(KE.K(17181), KE.K(207623)).Length > 10)
            {
                items.Add(development ? KE.K(207671) : KE.K(207634));
            }
            if (LX.GetValue(KE.K(17181), KE.K(207706)) > 0.01)
            {
                items.Add(development ? KE.K(207824) : KE.K(207721));
            }
            if (LX.GetValue(KE.K(17181), KE.K(207913)) > 0.01)
            {
                items.Add(development ? KE.K(208021) : KE.K(207928));
            }
            if (LX.GetValue(KE.K(17181), KE.K(208110)) > 0.01)
            {
                items.Add(development ? KE.K(208218) : KE.K(208125));
            }
            // With no notes, nothing is shown. Each note is wrapped between the same two fixed
            // strings and added to the heading text.
            if (items.Count > 0)
            {
                string message = development ? KE.K(208613) : KE.K(208279);
                foreach (string item in items)
                {
                    message = message + KE.K(208949) + item + KE.K(208962);
                }
                DialogResult dr = MessageBox.Show(message, development ? KE.K(207212) : KE.K(206719), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// When U is set, only IJ runs. Otherwise the EU(true) dialog must not be cancelled before
        /// GF is called with two fixed keys.
        /// </summary>
        private void CJ(object sender, System.EventArgs e)
        {
            if (U)
            {
                IJ();
                return;
            }
            EU dialog = new EU(true);
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            GF(KE.K(38604), KE.K(38617));
        }

        /// <summary>
        /// Checks run in this order: TaxApplication state, JL confirmation, V, licence limit, online notice,
        /// refund bank details, then the filing wizard. Any of them can end the method before the
        /// wizard opens.
        /// </summary>
        private void SJ(bool completeData, bool trainOnly)
        {
            if (TaxApplication.IsWinVista())
            {
                SG(this);
                return;
            }

            // production is only used for the notice text shown after SU.
            bool production = TaxApplication.taxFormLanguage == TaxFormLanguage.Production;
            // An exception from JL is reported through HF as an error and ends the run, the same
            // as any answer other than Yes.
            try
            {
                if (JL() != DialogResult.Yes)
                {
                    return;
                }
            }
            catch (Exception)
            {
                HF(this, KE.K(208967), KE.K(209169), TaxEngineSeverity.Error);
                return;
            }

            if (V)
            {
                JJ(KE.K(116), KE.K(174659));
                return;
            }

            // overLimit is only set in the branch without MZ(). After the wizard closes, it
            // decides whether Q.KZ or Q.MZ runs when the refund bank was changed.
            bool overLimit = false;
            double limit = 20000;
            double taxpriceleft = LX.GetValue(KE.K(14489), KE.K(203614)) - LX.GetValue(KE.K(14489), KE.K(203629)) - LX.GetValue(KE.K(14489), KE.K(203644));
            if (LX.IsLinkedReturns)
            {
                limit *= 2;
                taxpriceleft += LX.SpouseEngineMgr.GetValue(KE.K(14489), KE.K(203614)) - LX.SpouseEngineMgr.GetValue(KE.K(14489), KE.K(203629)) - LX.SpouseEngineMgr.GetValue(KE.K(14489), KE.K(203644));
            }

            string refundBank = LX.GetString(KE.K(72), KE.K(41886));
            string refundBranch = LX.GetString(KE.K(72), KE.K(41911));
            string altBank = "";
            string altBranch = "";
            bool singleAccount = true;
            bool bankKnown = false;
            // For KE.K(2520), two accounts are read: the alternate bank and branch come from
            // section 41928, and bankKnown means the refund bank has more than 4 characters. For
            // other provinces, bankKnown stays false.
            if (LX.ProvSymbol.Equals(KE.K(2520)))
            {
                singleAccount = false;
                altBank = LX.GetString(KE.K(41928), KE.K(200365));
                altBranch = LX.GetString(KE.K(41928), KE.K(209369));
                bankKnown = refundBank.Length > 4;
            }
            // Saved so the bank read again after the wizard can be compared with it.
            string previousBank = refundBank;

            string form = LX.ProvSymbol;
            if (!KE.K(203659).Contains(form))
            {
                if (ApplicationStorage.MZ())
                {
                    // The margin here is 499, against 199 in NJ. Example: limit 20000 and amount
                    // 20400 passes here (20400 ≤ 20499) but would be blocked in NJ (20400 >
                    // 20199).
                    if (taxpriceleft > limit + 499)
                    {
                        SU us = new SU(limit, taxpriceleft, KZ);
                        us.ShowDialog();
                        if (ApplicationStorage.XZ(KZ))
                        {
                            DialogResult dr = MessageBox.Show(production ? KE.K(203812) : KE.K(203676), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        ZW();
                        QQ(P[10], null);
                        return;
                    }
                }
                else
                {
                    // Set even when the run continues. Example: 20300 > 20000 gives true, but
                    // 20300 ≤ 20499 does not block below.
                    overLimit = taxpriceleft > limit;
                    // Blocks only when all four conditions hold: Q.QZ() is at least 10, no bank is
                    // known, this is not a training run, and the amount is over the margin. MF is
                    // shown, then the same ZW and QQ steps as the MZ branch, and the method
                    // returns.
                    if (global::A.Q.QZ() >= 10 && !bankKnown && !trainOnly && taxpriceleft > limit + 499)
                    {
                        MF nf = new MF(limit, taxpriceleft, KZ);
                        nf.ShowDialog();
                        ZW();
                        QQ(P[10], null);
                        return;
                    }
                }
            }

            // Before a fixed cutoff, fetches a text from one of two addresses chosen by form
            // language. A non-empty response is shown in IX and ends the run. Any network or read
            // exception is swallowed and filing continues.
            if (DateTime.Now < new DateTime(Convert.ToInt32(2023), Convert.ToInt32(2), Convert.ToInt32(21)))
            {
                try {
                    var request = WebRequest.Create(
                        TaxApplication.taxFormLanguage == TaxFormLanguage.Development
                        ? KE.K(209489)
                        : KE.K(209390));
                    var response = request.GetResponse();
                    var responseStream = response.GetResponseStream();
                    string html = string.Empty;
                    using (var reader = new StreamReader(responseStream)) {
                        html = reader.ReadToEnd();
                        if (!string.IsNullOrEmpty(html)) {
                            IX nf = new IX(html);
                            DialogResult dr = nf.ShowDialog();
                            return;
                        }
                    }
                } catch (Exception) { }
            }

            // When a refund bank with more than 4 characters is present outside training, a
            // message lists branch and bank and the run ends. For two-account provinces this
            // happens only when the alternate bank also has more than 4 characters.
            if (!trainOnly && refundBank.Length > 4)
            {
                if (singleAccount || altBank.Length > 4)
                {
                    string msg_refund = "";
                    string caption = "";
                    if (TaxApplication.taxFormLanguage == TaxFormLanguage.Development)
                    {
                        caption = KE.K(165049);
                        if (singleAccount)
                        {
                            msg_refund += KE.K(209594) + refundBranch + KE.K(165175) + refundBank;
                        }
                        else
                        {
                            msg_refund += KE.K(209703) + refundBranch + KE.K(209822) + refundBank +
                                KE.K(209893) + altBranch + KE.K(209966) + altBank;
                        }
                    }
                    else
                    {
                        caption = KE.K(165254);
                        if (singleAccount)
                        {
                            msg_refund += KE.K(210057) + refundBranch + KE.K(165384) + refundBank;
                        }
                        else
                        {
                            msg_refund += KE.K(210156) + refundBranch + KE.K(210265) + refundBank +
                                KE.K(210330) + altBranch + KE.K(210401) + altBank;
                        }
                        // The closing text is added only for the production-language message.
                        msg_refund += KE.K(210488);
                    }
                    MessageBox.Show(msg_refund, caption, MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
            }

            // The static KG on type QQ is set to GZ before the wizard is constructed.
            global::A.QQ.KG = GZ;
            QQ nN = new QQ(completeData);
            nN.GB = trainOnly;

            // As with TQ, a non-empty JJ list takes precedence over BJ.
            DialogResult ret = nN.ShowDialog(this);
            if (nN.JJ != null && nN.JJ.Count > 0) this.WX(nN.JJ, true);
            else if (nN.BJ != null && nN.BJ.Count > 0) this.WX(nN.BJ, false);

            // ZW runs whatever the wizard returned.
            ZW();

            // Bank read again after the wizard. A change outside training calls Q.KZ when the
            // earlier amount was over the limit, and Q.MZ otherwise.
            refundBank = LX.GetString(KE.K(72), KE.K(41886));
            if (!trainOnly)
            {
                if (!refundBank.Equals(previousBank))
                {
                    if (overLimit)
                    {
                        global::A.Q.KZ();
                    }
                    else {
                        global::A.Q.MZ();
                    }
                }
            }

            // For linked returns where this return has a refund bank, the spouse's bank is
            // checked. Under 4 characters, a message names both people, each built from two fields
            // joined by KE.K(19719).
            if (LX.IsLinkedReturns && refundBank.Length > 4)
            {
                refundBank = LX.GetString(LX.SpouseReturnId, KE.K(72), KE.K(41886));
                if (refundBank.Length < 4)
                {
                    string bank = LX.GetString(KE.K(72), KE.K(19700)) + KE.K(19719) + LX.GetString(KE.K(72), KE.K(19722));
                    string bank2 = LX.SpouseEngineMgr.GetString(KE.K(72), KE.K(19700)) + KE.K(19719) + LX.SpouseEngineMgr.GetString(KE.K(72), KE.K(19722));
                    DialogResult drule = MessageBox.Show(this, BZM.B((MSGID)692, bank, bank2), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // Runs only for returns without a known bank, outside training, and when KG.Q is set.
            if (!bankKnown && !trainOnly)
            {
                if (global::A.KG.Q)
                {
                    MessageBox.Show(this, BZM.L((MSGID)356), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
			// KL is read before Dispose so SL can act on it.
			if (nN.KL) {
				this.SL(this, KE.K(41351));
			}

			nN.Dispose();

			// Cancel and results other than Yes do nothing further; only Yes calls SL with
			// KE.K(120653).
			if (ret == DialogResult.Cancel) {
				return;
			}

            if (ret == DialogResult.Yes)
                this.SL(this, KE.K(120653));
        }

        /// <summary>
        /// HJ and EJ differ only in completeData; neither is a training run.
        /// </summary>
        private void HJ(object sender, System.EventArgs e)
        {
            RJ(false, false);
        }

        private void EJ(object sender, System.EventArgs e)
        {
            RJ(true, false);
        }

        #region Start 805
        /// <summary>
        /// Review run. It needs the refund bank (taken from another section when global::A.ZW.FA is set), IX,
        /// JL, a clean error check, an empty blocking field, and RU, in that order.
        /// </summary>
        private void RJ(bool completeData, bool trainOnly)
        {
            // When Z is set, only the notice and the VD thread run.
            if (Z)
            {
                JJ(KE.K(210910), KE.K(39353));
                return;
            }

            string refundbank = LX.GetString(KE.K(72), KE.K(41886));
            // When ZW.FA is set, the refund bank is read from section 41928 instead of 72.
            if (global::A.ZW.FA)
            {
                refundbank = LX.GetString(KE.K(41928), KE.K(41886));
            }

            // An empty bank needs a Yes to continue; the caption and text follow the form
            // language.
            if (refundbank.Length == 0)
            {
                string emsg = "";
                string capt = "";
                if (TaxApplication.taxFormLanguage == TaxFormLanguage.Development)
                {
                    capt = KE.K(210923);
                    emsg += KE.K(210950);
                }
                else {
                    capt = KE.K(211386);
                    emsg += KE.K(211415);
                }
                if (MessageBox.Show(emsg, capt, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }

            // The IX input follows the same global::A.ZW.FA switch as the refund bank.
            String finput = SO.O;
            if (global::A.ZW.FA)
            {
                finput = SO.P;
            }

            // Cancelling IX stops the review.
            IX dum = new IX(finput, true);
            if (dum.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            NetfileEfileHandlerInterface checker = LX.NetfileEfileHandler;

            try
            {
                if (JL() != DialogResult.Yes)
                {
                    return;
                }
            }
            catch (Exception)
            {
                HF(this, KE.K(208967), KE.K(209169), TaxEngineSeverity.Error);
            }

            // Validation always passes false here, while BJ passes true for KE.K(2520).
            LX.ErrorChecking = true;
            checker.ProcessNetfileOnlyLines();
            StringCollection ss = checker.ValidateForNetfile(false);
            checker.PostProcessNetfile();
            LX.ErrorChecking = false;
            // On errors, HF reports them and BJ(null, null) runs validation again so the issues
            // are listed through WX.
            if (ss.Count != 0)
            {
                HF(this, KE.K(211773), KE.K(211905), TaxEngineSeverity.Error);
                BJ(null, null);
                return;
            }

            // A field in section 72 with 4 or more characters blocks the review with an error.
            if (LX.GetString(KE.K(72), KE.K(121136)).Length >= 4)
            {
                HF(this, KE.K(212067), KE.K(212166), TaxEngineSeverity.Error);
                return;
            }

            // RU must not be cancelled; its WZ value is passed to the wizard as QB.
            RU di = new RU();
            DialogResult dgr = di.ShowDialog();
            if (dgr == DialogResult.Cancel)
            {
                return;
            }

            global::A.QQ.KG = GZ;
            // Review wizard. It is always a training run (GB true), and its result is handled as
            // in SJ but without the bank-change bookkeeping.
            QQ nN = new QQ(false, true);
            nN.GB = true;
            nN.QB = di.WZ;

            DialogResult ret = nN.ShowDialog(this);
            if (nN.JJ != null && nN.JJ.Count > 0) this.WX(nN.JJ, true);
            else if (nN.BJ != null && nN.BJ.Count > 0) this.WX(nN.BJ, false);

            ZW();
            if (nN.KL)
            {
                this.SL(this, KE.K(41351));
            }

            nN.Dispose();

            if (ret == DialogResult.Cancel)
            {
                return;
            }

            if (ret == DialogResult.Yes)
                this.SL(this, KE.K(120653));
        }
        #endregion
        #endregion

        #region Forms

        /// <summary>
        /// True when the two keys are equal, or when they form one of six fixed pairs in either
        /// order, so the test is symmetric. ZB uses it to decide whether a form change needs O
        /// rebuilt.
        /// </summary>
        private bool VB(string formA, string formB)
        {
            if (formA.Equals(formB))
            {
                return true;
            }
            if (formA == KE.K(161)) return formB.Equals(KE.K(409));
            if (formA == KE.K(202)) return formB.Equals(KE.K(442));
            if (formA == KE.K(249)) return formB.Equals(KE.K(493));
            if (formA == KE.K(292)) return formB.Equals(KE.K(534));
            if (formA == KE.K(323)) return formB.Equals(KE.K(557));
            if (formA == KE.K(358)) return formB.Equals(KE.K(584));
            if (formA == KE.K(409)) return formB.Equals(KE.K(161));
            if (formA == KE.K(442)) return formB.Equals(KE.K(202));
            if (formA == KE.K(493)) return formB.Equals(KE.K(249));
            if (formA == KE.K(534)) return formB.Equals(KE.K(292));
            if (formA == KE.K(557)) return formB.Equals(KE.K(323));
            if (formA == KE.K(584)) return formB.Equals(KE.K(358));
            return false;
        }

        /// <summary>
        /// Takes a snapshot before BF: form key, this return's hash, HasSpouse, and the spouse's
        /// hash (-1 when the returns are not linked).
        /// </summary>
        private void ZB(object sender, System.EventArgs e)
        {
            String myform = ((Object)LX.GetData(KE.K(72), KE.K(117046))).ToString();
            int options_hash = Convert.ToInt32((Object)LX.GetData(KE.K(72), KE.K(54603)));
            bool @bool = LX.HasSpouse;

            int sonHash = -1;
            if (LX.IsLinkedReturns)
            {
                sonHash = Convert.ToInt32((Object)LX.GetData(LX.SpouseReturnId, KE.K(72), KE.K(54603)));
            }

            BF tw = new BF(false);

            tw.ShowDialog(this);
            StringCollection ssDelete = tw.JS;

            // A changed hash moves the processor registrations in WZ. Example: own hash 111,
            // spouse 222, new 222. The spouse processor is marked changed and moved to 111, O
            // records 111 as its old hash, and O is registered under 222.
            int newHash = Convert.ToInt32((Object)LX.GetData(KE.K(72), KE.K(54603)));
            if (options_hash != newHash)
            {
                if (newHash == sonHash)
                {
                    TaxProcessor tmpData = WZ.GetProcessor(sonHash);
                    tmpData.SinChanged = true;
                    tmpData.OldSIN = sonHash;
                    WZ.UpdateSin(sonHash, options_hash);
                }

                O.SinChanged = true;
                O.OldSIN = options_hash;

                WZ.UpdateProcessor(newHash);
            }

            // If the spouse was removed in the dialog, three numeric and three text fields in
            // section 72 are cleared.
            if (@bool)
            {
                if (!LX.HasSpouse)
                {
                    LX.SetData(KE.K(72), KE.K(117185), (object)(double)0);
                    LX.SetData(KE.K(72), KE.K(117216), (object)(double)0);
                    LX.SetData(KE.K(72), KE.K(117237), (object)(double)0);
                    LX.SetData(KE.K(72), KE.K(116783), (object)"");

                    LX.SetData(KE.K(72), KE.K(116814), (object)"");
                    LX.SetData(KE.K(72), KE.K(116764), (object)"");
                }
            }

            // JP set means the dialog applied changes. If the new form key is not equivalent per
            // VB, O is released and rebuilt through KB; otherwise only table 14489 is refreshed.
            if (tw.JP)
            {
                tw.Dispose();
                GC.Collect();
                LX.RefreshTable(KE.K(212314));
                if (!VB(myform, ((Object)LX.GetData(KE.K(72), KE.K(117046))).ToString()))
                {
                    DialogResult dr = MessageBox.Show(this, BZM.L((MSGID)52), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    O.Deactivate();
                    LX.ReleaseProcessor();
					// O is null from here until UL or KB assigns it again.
					O = null;

                    if (LX.IsLinkedReturns)
                    {
                        int absolute_son = LX.SpouseReturnId;
                        int absolute_son_hash = Convert.ToInt32((Object)LX.GetData(absolute_son, KE.K(72), KE.K(54603)));
                        TaxProcessor theSon = WZ.GetProcessor(absolute_son_hash);
                        if (theSon != null)
                        {
                            theSon.Deactivate();
                        }
                        // Order matters: the spouse is activated so UL builds O for it and the
                        // refresh runs with error checking. The sum is then read from the spouse,
                        // and the active return switches back to newHash before the sum is written
                        // into its field 117185.
                        int nextSon = LX.Activate(absolute_son_hash);
                        O = UL(true, absolute_son, true);
                        LX.ErrorChecking = true;
                        LX.RefreshReturn();
                        LX.ErrorChecking = false;
                        WZ.UpdateProcessorForSin(absolute_son_hash, O);

                        OB(this, absolute_son_hash, O);

                        double prevhis_sum = LX.GetValue(KE.K(40846), KE.K(177045));
                        int mNextSon = LX.Activate(newHash);
                        LX.SetData(KE.K(72), KE.K(117185), (object)prevhis_sum);
                    }

					KB();
				}
                else {
                    LX.RefreshTable(KE.K(14489));
                }
            }
            else {
                tw.Dispose();
                GC.Collect();
            }


            // Tables listed by the dialog in JS are refreshed whether or not JP was set.
            if (ssDelete != null)
            {
                foreach (string s in ssDelete)
                {
                    LX.RefreshTable(s);
                }
            }

            // Repaints, then runs FB so optional items match their flags, then AG.
            this.Refresh();
            this.FB(null, null);
            this.AG();
        }

		/// <summary>
		/// Rebuilds the active processor after a form change: resets the manifest cache, calls ML,
		/// refreshes the return with error checking on, then registers O with WZ and OB under the
		/// current hash.
		/// </summary>
		private void KB()
		{
			App.Setup.SetupManifest.ResetCache();
			ML(true, true);
			LX.ErrorChecking = true;
			LX.RefreshReturn();
			LX.ErrorChecking = false;
			int options_hash = Convert.ToInt32((Object)LX.GetData(KE.K(72), KE.K(54603)));
            WZ.UpdateProcessor(options_hash, O);
            OB(this, options_hash, O);
		}

		/// <summary>
		/// Starts a process from a fixed string; any failure to start it is ignored.
		/// </summary>
		private void UB(object sender, System.EventArgs e)
		{
			try
			{
				System.Diagnostics.Process chk = System.Diagnostics.Process.Start(KE.K(212325));
			}
			catch (Exception) { }
		}

        #endregion

        #region Cunning validations

        /// <summary>
        /// FB and XB apply Z or K from a KG built over O to OZ and YZ, then call GB. Any exception,
        /// including one from GB, is swallowed.
        /// </summary>
        private void FB(object sender, System.EventArgs e)
        {
            try
            {
                KG fh = new KG(O);
                fh.Z(OZ, YZ);
                GB();
            }
            catch (Exception) { }
        }

        private void XB(object sender, System.EventArgs e)
        {
            try
            {
                KG fh = new KG(O);
                fh.K(OZ, YZ);
                GB();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// For each item whose C flag is set, downloads it when it is active but absent, or clears
        /// it when it is inactive but present. It then resets C. The same pass runs over YZ cast to
        /// TZ.
        /// </summary>
        private void GB()
        {
            bool changed = false;

            GZ[] dt = OZ.Items;
            for (int i = 0; i < dt.Length; i++)
            {
                if (dt[i].C)
                {
                    bool exist = OZ.FindItem(dt[i].Name) != null;
                    if (dt[i].IsActive && !exist)
                    {
                        OZ.DownloadByName(dt[i].Name);
                    }
                    else if (!dt[i].IsActive & exist)
                    {
                        OZ.ClearItem(dt[i].Name);
                    }
                    dt[i].C = false;
                    changed = true;
                }
            }

            TZ ieData = (TZ)YZ;
            dt = ieData.Items;
            for (int i = 0; i < dt.Length; i++)
            {
                if (dt[i].C)
                {
                    bool exist = ieData.FindItem(dt[i].Name) != null;
                    if (dt[i].IsActive && !exist)
                    {
                        ieData.DownloadByName(dt[i].Name);
                    }
                    else if (!dt[i].IsActive & exist)
                    {
                        ieData.ClearItem(dt[i].Name);
                    }
                    dt[i].C = false;
                    changed = true;
                }
            }

            // The tree is rebuilt and reselected only once, after both passes, and only if at
            // least one flag was set.
            if (changed)
            {
                WZ.PopulateWithNewNodes(OZ, YZ);
                KU(KE.K(160421));
                WZ.resetTreeSelectedForm(KE.K(160421));
            }
        }

        /// <summary>
        /// Changes the return file's password. The file is copied to a backup path (GZ plus a fixed
        /// suffix), deleted, and written again into a new SQLite database opened with the new
        /// password.
        /// </summary>
        private void QB(object sender, System.EventArgs e)
        {
            string Bb = GZ + KE.K(195539);
            try
            {
                string ratelasthis = LX.Password;
                EN ovf = new EN();
                if (ovf.ShowDialog(this) != DialogResult.OK)
                {
                    ovf.Dispose();
                    return;
                }
                bool mod = false;
                // Clearing applies only when an old password exists. A non-empty new password
                // applies only when it differs from the old one. An empty new password without C
                // changes nothing.
                if (ovf.C && ratelasthis.Length != 0)
                {
                    LX.Password = "";
                    mod = true;
                }
                else if (ovf.P.Length != 0)
                {
                    if (!ovf.P.Equals(ratelasthis))
                    {
                        LX.Password = ovf.P;
                        mod = true;
                    }
                }
                if (mod)
                {
                    if (GZ != null)
                    {
                        if (GZ.Length != 0)
                        {
                            if (File.Exists(GZ))
                            {
                                // Order matters: the engine saves and closes the database before
                                // the copy and delete, and the new file is created at the same
                                // path GZ.
                                LX.Save();
                                LX.CloseDb();
                                File.Copy(GZ, Bb, true);
                                File.Delete(GZ);
                                SQLiteDbDriver vz = new SQLiteDbDriver(GZ, LX.Password);
                                vz.Open();
                                LX.SaveAs(vz);
                                // For linked returns, the spouse engine is saved into the same
                                // database and given the password from the dialog.
                                if (LX.IsLinkedReturns)
                                {
                                    int alwaysMother = LX.SpouseReturnId;
                                    if (alwaysMother != -1)
                                    {
                                        TaxEngineManager di = TaxApplication.EngineForId(alwaysMother);
                                        di.SaveAs(vz);
                                        di.Password = ovf.P;
                                    }
                                }
                            }
                        }
                    }
                }
                ovf.Dispose();
            }
            catch (Exception)
            {
                // The backup is restored only when the original is gone, which means the failure
                // came after the delete. The catch runs before finally, so the copy completes
                // before the backup is removed.
                if (!File.Exists(GZ) && File.Exists(Bb))
                {
                    File.Copy(Bb, GZ, true);
                }
                return;
            }
            finally
            {
                // The backup is deleted on every path, including success and the restore above.
                if (Bb != null)
                {
                    if (Bb.Length != 0)
                    {
                        if (File.Exists(Bb))
                        {
                            File.Delete(Bb);
                        }
                    }
                }
            }
        }
        #endregion
    }
}

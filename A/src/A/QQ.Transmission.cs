/*
 * Runs the send and result steps of a filing wizard. A declaration goes out either through
 * ServicesContrib (FN) or through AG (TJ). The reply HTML is shown in browser controls and the
 * outcome is recorded in two flags: QG means a send was made and NG means it was accepted. The
 * page-leave handlers RN and CJ read those flags to set the next page index B and then set L. Many
 * small change handlers recompute O.EnableNextButton from the JN or QJ checks, and form data is
 * read and written through Z and TaxApplication.CurrentEngineManager.
 */
using Crownwood.Magic.Controls;
using ZenleRex;
using ZenleRex.SVCNAB2BImpotNet;
using ZenleRex.TaxEngine2021;
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace A
{
    public partial class QQ : Form, LLM
    {
        /// <summary>
        /// Turns T's UTF-8 bytes back into text as if they were code page 1252, so every non-ASCII
        /// character becomes two or more characters. For example, 'é' (bytes C3 A9) becomes "Ã©".
        /// Both ServicesContrib send calls in FN receive this value.
        /// </summary>
        private string UN
        {
            get
            {
                byte[] bytes = Encoding.UTF8.GetBytes(T);
                return Encoding.GetEncoding(1252).GetString(bytes);
            }
        }

        /// <summary>
        /// Sends the declaration synchronously on the UI thread behind a wait cursor. Any exception
        /// from setup or the send reaches the outer catch, which writes an error page into NM.
        /// Errors while saving the reply are swallowed on their own, so a failed save never turns a
        /// finished send into that error path.
        /// </summary>
        private void FN()
        {
            try
            {
                // This sets the protocol for the whole process, so every later ServicePointManager
                // connection uses TLS 1.2 as well, not just this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                Cursor = Cursors.WaitCursor;
                string text = Convert.ToString(Z.SIN);
                // The L value given to ServicesContrib defaults to one string and is replaced by
                // another only when SIN starts with the tested prefix.
                string text2 = KE.K(370164);
                if (text.StartsWith(KE.K(370392)))
                {
                    text2 = KE.K(370411);
                }
                ServicesContrib servicesContrib = new ServicesContrib
                {
                    L = text2,
                    RequestEncoding = Encoding.UTF8
                };
                // A language-dependent argument passed to both send methods; it is replaced only
                // when the form language is English.
                string text3 = KE.K(147751);
                if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
                {
                    text3 = KE.K(274450);
                }
                string text4 = Z.GetString(KE.K(72), KE.K(19722));
                string text5 = Z.GetString(KE.K(72), KE.K(19700));
                string text6 = Z.GetString(KE.K(72), KE.K(116561));
                // Inserting at 6 before inserting at 4 keeps the first position unshifted. With a
                // separator s, "ABCDEFGH" becomes "ABCDEFsGH" and then "ABCDsEFsGH". A value
                // shorter than 6 characters makes Insert throw, which the outer catch reports.
                text6 = text6.Insert(6, KE.K(54698));
                text6 = text6.Insert(4, KE.K(54698));
                string input = KE.K(370647);
                // The send methods fill error and text8 through ref. FN reads only error, which
                // carries the confirmation tested after the call.
                string error = "";
                string text7 = "";
                string text8 = "";
                string wsdlUrl = "";
                // The address D is passed only when this setting starts with the prefix or the
                // checkbox is checked. Otherwise an empty wsdlUrl goes to the service.
                if (Z.GetString(KE.K(36372), KE.K(117091)).StartsWith(KE.K(19954)) || Z.IsChecked(KE.K(370656), KE.K(17116)))
                {
                    wsdlUrl = D;
                }
                // JG forces the first method. The second method also takes text4, text5 and text9
                // but receives no wsdlUrl, so D is never used on that path.
                if (!Z.GetString(KE.K(17181), KE.K(346298)).Equals(KE.K(21370)) || JG)
                {
                    text7 = servicesContrib.TransmettreDeclarationCorrobGP(text, text6, text3, input, UN, 1, false, ref error, ref text8, wsdlUrl);
                }
                else
                {
                    string text9 = Z.GetString(KE.K(72), KE.K(116976));
                    text7 = servicesContrib.TransmettrePremDeclarationCorrobGP(text, text4, text5, text6, text9, text3, input, UN, 1, false, ref error, ref text8);
                }
                // The first reply value is ServicesContrib's confirmation number: empty, or the one
                // placeholder value, is no filing (UM shows the error caption). A confirmation is
                // recorded with a local timestamp as Quebec's filing and sets NG, so RN goes to KK.
                if (error.Length != 0 && !error.Equals(KE.K(370669)))
                {
                    NG = true;
                    UM.Text = error;
                    // Stores the confirmation and, under a second key, a local short date and
                    // short time joined by a separator. Both follow the current culture's formats.
                    TaxApplication.CurrentEngineManager.SetData(KE.K(41928), KE.K(200365), error);
                    DateTime now = DateTime.Now;
                    string text10 = now.ToShortDateString() + KE.K(19719) + now.ToShortTimeString();
                    TaxApplication.CurrentEngineManager.SetData(KE.K(41928), KE.K(209369), text10);
                    GX.QX = true;
                }
                else if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
                {
                    UM.Text = KE.K(170868);
                }
                else
                {
                    UM.Text = KE.K(170460);
                }
                // NM shows the full reply whatever the outcome, while the saved copy below may be
                // trimmed.
                NM.DocumentText = text7;
                try
                {
                    string saveFichierName;
                    // The saved file name depends on JG and the form language; the English check
                    // runs last and overrides the first choice.
                    if (JG)
                    {
                        saveFichierName = KE.K(370707);
                    }
                    else
                    {
                        saveFichierName = KE.K(370684);
                    }
                    if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
                    {
                        saveFichierName = ((!JG) ? KE.K(370742) : KE.K(370765));
                    }
                    // Keeps text through the last occurrence of the marker plus 4 characters from
                    // where it starts. With the marker at index 100, Substring(0, 104) is saved;
                    // with no marker, the whole reply is saved.
                    string fullLog = text7.Contains(KE.K(370786)) ? text7.Substring(0, text7.LastIndexOf(KE.K(370786)) + 4) : text7;
                    TaxApplication.CurrentEngineManager.NetfileEfileHandler.SaveFilingMessage(fullLog, saveFichierName);
                    if (JG)
                    {
                        // Only when JG is set does PG(true) open modally after the save.
                        PG pg = new PG(true);
                        pg.ShowDialog(this);
                    }
                }
                catch (Exception)
                {
                }
                // No finally block exists, so the cursor is reset here and again in the catch.
                Cursor = Cursors.Default;
            }
            catch (Exception ex2)
            {
                // First tries to fetch a message from a fixed address chosen by language and show
                // it in IX. Only if that fetch throws or returns empty text does flag stay true,
                // and then the exception text is written into NM.
                Cursor = Cursors.Default;
                bool flag = true;
                try
                {
                    string saveFichierName2;
                    if (TaxApplication.taxFormLanguage == TaxFormLanguage.Bilingual)
                    {
                        saveFichierName2 = KE.K(367820);
                    }
                    else
                    {
                        saveFichierName2 = KE.K(367735);
                    }
                    // A blocking WebRequest on the UI thread. Any failure here is swallowed and
                    // falls back to the local message below.
                    Stream responseStream = WebRequest.Create(saveFichierName2).GetResponse().GetResponseStream();
                    string empty = string.Empty;
                    using (StreamReader streamReader = new StreamReader(responseStream))
                    {
                        empty = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(empty))
                        {
                            IX messageForm = new IX(empty);
                            messageForm.ShowDialog();
                            flag = false;
                        }
                    }
                }
                catch (Exception)
                {
                }
                if (flag)
                {
                    string text11 = KE.K(271980);
                    if (TaxApplication.taxFormLanguage == TaxFormLanguage.Bilingual)
                    {
                        text11 = KE.K(370795);
                    }
                    string text12;
                    // If the exception message contains either substring, a fixed message replaces
                    // the generic prefix and ex2.Message is left out. Otherwise NM shows the
                    // prefix followed by the message.
                    if (ex2.Message.Contains(KE.K(370830)) || ex2.Message.Contains(KE.K(370851)))
                    {
                        text11 = KE.K(370870);
                        if (TaxApplication.taxFormLanguage == TaxFormLanguage.Bilingual)
                        {
                            text11 = KE.K(371194);
                        }
                        text12 = text11;
                    }
                    else
                    {
                        text12 = text11 + ex2.Message;
                    }
                    NM.DocumentText = text12;
                }
            }
        }

        /// <summary>
        /// Prepares the entry page. When UX is set, IF and TX are hidden and a part of XK's text is
        /// replaced. Otherwise IF is shown only when the stored value is under 4 characters long,
        /// so "12" shows it and "1234" hides it. YX is then filled from storage with separators and
        /// pattern matches removed.
        /// </summary>
        private void GN(object V, EventArgs Z)
        {
            if (UX)
            {
                IF.Visible = (TX.Visible = false);
                XK.Text = XK.Text.Replace(KE.K(120869), KE.K(371586));
            }
            else
            {
                IF.Visible = (this.Z.GetString(KE.K(72), KE.K(117130)).Length < 4);
                YX.Text = this.Z.GetString(KE.K(116), KE.K(116587)).Replace(KE.K(19719), "");
                if (YX.Text.Length != 0)
                {
                    YX.Text = Regex.Replace(YX.Text, KE.K(131848), "");
                }
                // When this setting equals the tested value, IF moves into TX's place and TX is
                // hidden, which also makes JN pass.
                if (this.Z.GetString(KE.K(72), KE.K(116527)).Equals(KE.K(131875)))
                {
                    IF.Location = TX.Location;
                    TX.Visible = false;
                }
            }
        }

        /// <summary>
        /// Runs only when PF becomes checked. CF opens prefilled with the stored value. OK saves
        /// CF.T back and re-evaluates Next through JN; any other result unchecks PF.
        /// </summary>
        private void QN(object V, EventArgs Z)
        {
            if (PF.Checked)
            {
                CF cf = new CF();
                cf.T = this.Z.GetString(KE.K(72), KE.K(117130));
                if (cf.ShowDialog(this) == DialogResult.OK)
                {
                    this.Z.SetData(KE.K(72), KE.K(117130), cf.T);
                    O.EnableNextButton = (JN ? WizardControl.Status.Yes : WizardControl.Status.No);
                }
                else
                {
                    PF.Checked = false;
                }
                cf.Dispose();
            }
        }

        /// <summary>
        /// Passes when TX is hidden, when CX is checked, or when YX holds exactly 8 characters
        /// after separators are removed. A 9-character entry holding one separator therefore
        /// passes.
        /// </summary>
        private bool JN
        {
            get
            {
                return !TX.Visible || CX.Checked || YX.Text.Replace(KE.K(19719), "").Length == 8;
            }
        }

        private void WN()
        {
            // Next needs JN plus at least one of these: OF checked, YF checked, or IF hidden. If
            // none holds, flag is false without JN being evaluated.
            bool flag = (OF.Checked || YF.Checked || !IF.Visible) ? JN : false;
            O.EnableNextButton = (flag ? WizardControl.Status.Yes : WizardControl.Status.No);
        }

        private void DN(object V, EventArgs Z)
        {
        }

        /// <summary>
        /// Checking CX shows a warning and clears YX. JN then passes through CX rather than through
        /// YX's length.
        /// </summary>
        private void TN(object V, EventArgs Z)
        {
            if (CX.Checked)
            {
                string messageBoxText;
                if (TaxApplication.taxFormLanguage != TaxFormLanguage.English)
                {
                    messageBoxText = KE.K(371601);
                }
                else
                {
                    messageBoxText = KE.K(372153);
                }
                DialogResult dialogResult = MessageBox.Show(this, messageBoxText, (TaxApplication.taxFormLanguage != TaxFormLanguage.Bilingual) ? KE.K(372611) : KE.K(372650), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                YX.Text = "";
            }
        }

        /// <summary>
        /// V must be a TextBox, or the cast throws. Characters matching the pattern are stripped,
        /// and the caret is put back at its old index.
        /// </summary>
        private void IN(object V, EventArgs Z)
        {
            TextBox textBox = (TextBox)V;
            int selectionStart = textBox.SelectionStart;
            textBox.Text = Regex.Replace(textBox.Text, KE.K(131848), "");
            textBox.SelectionStart = selectionStart;
        }

        private void YN(object V, EventArgs Z)
        {
            NM.ShowPrintDialog();
        }

        private void PN(object V, EventArgs Z)
        {
            O.EnableNextButton = (QJ ? WizardControl.Status.Yes : WizardControl.Status.No);
        }

        private void CN(object V, LinkLabelLinkClickedEventArgs Z)
        {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.Bilingual)
            {
                Help.ShowHelp(this, KE.K(372679));
            }
            else
            {
                Help.ShowHelp(this, KE.K(372827));
            }
        }

        /// <summary>
        /// Jumps straight to KK: B is the target page index and L marks that a jump was chosen.
        /// </summary>
        private void HN(object V, EventArgs Z)
        {
            B = O.WizardPages.IndexOf(KK);
            L = true;
        }

        private void EN(object V, EventArgs Z)
        {
            O.ShowFinishButton = WizardControl.Status.No;
        }

        /// <summary>
        /// Order matters: a confirmed filing (NG) wins over a send without one (QG). With neither set, Retry
        /// returns to ZM and Cancel hides the form. L is set on every path, including after Hide.
        /// </summary>
        private void RN(object V, EventArgs Z)
        {
            if (NG)
            {
                // KK, the result page, is chosen first so that an accepted filing is never sent
                // again from this page.
                B = O.WizardPages.IndexOf(KK);
            }
            else if (QG)
            {
                B = O.WizardPages.IndexOf(VK);
            }
            else if (MessageBox.Show(this, BZM.Q((MSGID)502), (TaxApplication.taxFormLanguage == TaxFormLanguage.Bilingual) ? KE.K(373028) : KE.K(372975), MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand) == DialogResult.Retry)
            {
                B = O.WizardPages.IndexOf(ZM);
            }
            else
            {
                Hide();
            }
            L = true;
        }

        /// <summary>
        /// Clears both outcome flags so that RN judges only the attempt that follows, and hides
        /// Finish.
        /// </summary>
        private void VJ(object V, EventArgs Z)
        {
            QG = false;
            NG = false;
            O.ShowFinishButton = WizardControl.Status.No;
        }

        /// <summary>
        /// Builds the help file path from the install directory plus a language suffix and converts
        /// backslashes to the platform separator. It then opens a fixed topic id; KJ does exactly
        /// the same.
        /// </summary>
        private void ZJ(object V, LinkLabelLinkClickedEventArgs Z)
        {
            string installDir = ApplicationStorage.InstallDir;
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
            {
                installDir += KE.K(85003);
            }
            else
            {
                installDir += KE.K(85052);
            }
            installDir = installDir.Replace('\\', Path.DirectorySeparatorChar);
            Help.ShowHelp(this, KE.K(85101) + installDir, HelpNavigator.TopicId, KE.K(373099));
        }

        private void KJ(object V, LinkLabelLinkClickedEventArgs Z)
        {
            string installDir = ApplicationStorage.InstallDir;
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
            {
                installDir += KE.K(85003);
            }
            else
            {
                installDir += KE.K(85052);
            }
            installDir = installDir.Replace('\\', Path.DirectorySeparatorChar);
            Help.ShowHelp(this, KE.K(85101) + installDir, HelpNavigator.TopicId, KE.K(373099));
        }

        private void AJ(object V, EventArgs Z)
        {
            O.EnableNextButton = (QJ ? WizardControl.Status.Yes : WizardControl.Status.No);
        }

        /// <summary>
        /// DM is usable only while PM is checked, and Next is rechecked because QJ depends on PM.
        /// </summary>
        private void MJ(object V, EventArgs Z)
        {
            DM.Enabled = PM.Checked;
            O.EnableNextButton = (QJ ? WizardControl.Status.Yes : WizardControl.Status.No);
        }

        private void UJ(object V, EventArgs Z)
        {
            O.EnableNextButton = (QJ ? WizardControl.Status.Yes : WizardControl.Status.No);
        }

        /// <summary>
        /// DF follows YM in the same way that DM follows PM in MJ.
        /// </summary>
        private void FJ(object V, EventArgs Z)
        {
            DF.Enabled = YM.Checked;
            O.EnableNextButton = (QJ ? WizardControl.Status.Yes : WizardControl.Status.No);
        }

        private void XJ(object V, EventArgs Z)
        {
            O.EnableNextButton = (QJ ? WizardControl.Status.Yes : WizardControl.Status.No);
        }

        private void GJ(object V, EventArgs Z)
        {
            O.EnableNextButton = (QJ ? WizardControl.Status.Yes : WizardControl.Status.No);
        }

        /// <summary>
        /// The rule for Next on the options page. With HA unchecked it always passes.
        /// </summary>
        private bool QJ
        {
            get
            {
                if (!HA.Checked)
                {
                    return true;
                }
                bool flag;
                // A custom address is required only when this setting differs from the tested
                // value, the checkbox or WF is checked, and VM is checked.
                if (!Z.GetString(KE.K(17181), KE.K(346298)).Equals(KE.K(21370)) && (Z.IsChecked(KE.K(370656), KE.K(17116)) || WF.Checked))
                {
                    flag = VM.Checked;
                }
                else
                {
                    flag = false;
                }
                // A required but empty D blocks Next and, as a side effect of this getter, shows
                // TF. A null D does not block.
                if (flag && D != null && D.Length == 0)
                {
                    TF.Visible = true;
                    return false;
                }
                // While WM is visible, Next needs either OM, or PM together with at least one of
                // YM, IM and TM. For example, PM with IM alone passes, while PM with none of the
                // three and OM unchecked fails.
                if (WM.Visible)
                {
                    if ((!PM.Checked || (!YM.Checked && !IM.Checked && !TM.Checked)) && !OM.Checked)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        private void NJ(object V, EventArgs Z)
        {
            PG pg = new PG();
            DialogResult dialogResult = pg.ShowDialog(this);
        }

        /// <summary>
        /// Returns the A instance itself rather than a copy, so changes a caller makes reach this
        /// form's collection. BJ does the same with M.
        /// </summary>
        public StringCollection JJ
        {
            get
            {
                return A;
            }
        }

        public StringCollection BJ
        {
            get
            {
                return M;
            }
        }

        /// <summary>
        /// GG is set before help opens, so it records the click even if showing help fails.
        /// </summary>
        private void WJ(object V, LinkLabelLinkClickedEventArgs Z)
        {
            GG = true;
            Help.ShowHelp(this, MG);
        }

        /// <summary>
        /// ZU is shown when HA is unchecked and the first engine value is above 2; IU is shown when
        /// the second is above 2. AX is shown only when neither is visible. Next is blocked only
        /// while IU is visible and none of KX, ZX and HA is checked; with a second value of 3 and
        /// all three unchecked, Next is No.
        /// </summary>
        private void DJ(object V, EventArgs Z)
        {
            double num = TaxApplication.CurrentEngineManager.GetValue(KE.K(40946), KE.K(275539));
            double num2 = TaxApplication.CurrentEngineManager.GetValue(KE.K(40946), KE.K(275554));
            ZU.Visible = (!HA.Checked && num > 2.0);
            IU.Visible = (num2 > 2.0);
            AX.Visible = (!ZU.Visible && !IU.Visible);
            SM.Visible = !HA.Checked;
            O.EnableNextButton = ((!KX.Checked && !ZX.Checked && !HA.Checked && IU.Visible) ? WizardControl.Status.No : WizardControl.Status.Yes);
        }

        private void TJ(object V, EventArgs Z)
        {
            try
            {
                // When this setting equals the tested value and CU is unchecked, only a message is
                // shown and nothing is sent; the finally block still restores the cursor.
                if (this.Z.GetString(KE.K(72), KE.K(116527)).Equals(KE.K(131875)) && !CU.Checked)
                {
                    string text;
                    if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
                    {
                        text = KE.K(373732);
                    }
                    else
                    {
                        text = KE.K(373108);
                    }
                    DialogResult dialogResult = MessageBox.Show(this, text, (TaxApplication.taxFormLanguage != TaxFormLanguage.Bilingual) ? KE.K(374432) : KE.K(374457), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // QG is set before the send, so a send that ends without acceptance still
                    // leads CJ to VK.
                    QG = true;
                    BU.Enabled = false;
                    Cursor = Cursors.WaitCursor;
                    try
                    {
                        // Navigating and then opening a new document gives UU an empty document
                        // for the Write calls below. A failure here is ignored.
                        UU.Navigate(KE.K(374498));
                        HtmlDocument document = UU.Document.OpenNew(false);
                    }
                    catch (Exception)
                    {
                    }
                    AG ag = new AG();
                    ag.WZ = DU.Text;
                    // NG is AG's acceptance (as FN's confirmation): LZ/JZ show it. Otherwise DZ is the
                    // refusal; NG false with an empty DZ still shows the LZ/JZ page.
                    NG = ag.IZ(T, false, CU.Checked, KF.Text, ZF.Text, VF.Text);
                    // Refusal with text: UU shows DZ. When ag.TZ is set, the user is offered a
                    // switch of CU (on if it was off, off if it was on). Accepting re-enables BU
                    // for another try and keeps the wizard on Next.
                    if (!NG && ag.DZ.Length > 0)
                    {
                        GU.Text = ((TaxApplication.taxFormLanguage == TaxFormLanguage.Bilingual) ? KE.K(374521) : KE.K(374568));
                        UU.Document.Write(ag.DZ);
                        bool flag = false;
                        if (ag.TZ && !CU.Checked)
                        {
                            string messageBoxText;
                            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
                            {
                                messageBoxText = KE.K(375157);
                            }
                            else
                            {
                                messageBoxText = KE.K(374625);
                            }
                            if (MessageBox.Show(this, messageBoxText, (TaxApplication.taxFormLanguage == TaxFormLanguage.Bilingual) ? KE.K(374457) : KE.K(374432), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                            {
                                BU.Enabled = true;
                                CU.Checked = true;
                                flag = true;
                                Cursor = Cursors.Default;
                            }
                        }
                        else if (ag.TZ && CU.Checked)
                        {
                            string messageBoxText2;
                            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
                            {
                                messageBoxText2 = KE.K(376349);
                            }
                            else
                            {
                                messageBoxText2 = KE.K(375669);
                            }
                            if (MessageBox.Show(this, messageBoxText2, (TaxApplication.taxFormLanguage == TaxFormLanguage.Bilingual) ? KE.K(374457) : KE.K(374432), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                            {
                                BU.Enabled = true;
                                CU.Checked = false;
                                flag = true;
                                Cursor = Cursors.Default;
                            }
                        }
                        // When the user declines a retry, or TZ is unset, Next is hidden and
                        // Finish is shown, which ends the wizard on this result.
                        if (!flag)
                        {
                            O.ShowNextButton = WizardControl.Status.No;
                            O.ShowFinishButton = WizardControl.Status.Yes;
                        }
                    }
                    else
                    {
                        // Accepted, or refused without text: UU shows JZ under the LZ caption.
                        GU.Text = ag.LZ;
                        UU.Document.Write(ag.JZ);
                        GX.QX = true;
                    }
                    UU.Refresh();
                    try
                    {
                        // The background request in IJ starts only until the stored value equals
                        // the tested string, which IJ writes after a successful fetch. Errors are
                        // swallowed so they never affect the shown result.
                        string value = ApplicationStorage.KZ(KE.K(376933));
                        if (value == null || !value.Equals(KE.K(27363)))
                        {
                            Task issueTime = new Task(IJ);
                            issueTime.Start();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// async void called through a Task, so the Task completes at the first await and TJ never
        /// waits for the outcome. The stored value is written only when the body is at least 30
        /// characters long: a 29-character body leaves it unset, and the next TJ call tries again.
        /// Any exception, including a network failure, is swallowed.
        /// </summary>
        private static async void IJ()
        {
            try
            {
                string requestUri = KE.K(664767);
                using (HttpClient client = new HttpClient())
                using (HttpResponseMessage response = await client.GetAsync(requestUri))
                using (HttpContent content = response.Content)
                {
                    string result = await content.ReadAsStringAsync();
                    if (result != null && result.Length >= 30)
                    {
                        ApplicationStorage.AZ(KE.K(376933), KE.K(27363));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void YJ(object V, EventArgs Z)
        {
            UU.ShowPrintDialog();
        }

        private void OJ(object V, LinkLabelLinkClickedEventArgs Z)
        {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.Bilingual)
            {
                Help.ShowHelp(this, KE.K(376958));
            }
            else
            {
                Help.ShowHelp(this, KE.K(377262));
            }
        }

        /// <summary>
        /// Clears both outcome flags for a new attempt. It also copies XK's text into DU, which TJ
        /// hands to AG as WZ.
        /// </summary>
        private void PJ(object V, EventArgs Z)
        {
            QG = false;
            NG = false;
            DU.Text = XK.Text;
        }

        /// <summary>
        /// Works like RN, but Retry returns to AU, and the message text comes from KE.K rather than
        /// BZM.
        /// </summary>
        private void CJ(object V, EventArgs Z)
        {
            if (NG)
            {
                B = O.WizardPages.IndexOf(KK);
            }
            else if (QG)
            {
                B = O.WizardPages.IndexOf(VK);
            }
            else if (MessageBox.Show(this, (TaxApplication.taxFormLanguage == TaxFormLanguage.Bilingual) ? KE.K(377798) : KE.K(377522), (TaxApplication.taxFormLanguage == TaxFormLanguage.Bilingual) ? KE.K(373028) : KE.K(372975), MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand) == DialogResult.Retry)
            {
                B = O.WizardPages.IndexOf(AU);
            }
            else
            {
                Hide();
            }
            L = true;
        }

        /// <summary>
        /// CU shows SU and prefills KF and VF from the keys FN reads as text5 and text4. When the
        /// setting does not equal the tested value, it also shows an information message; when it
        /// does, TJ refuses to send with CU unchecked.
        /// </summary>
        private void SJ(object V, EventArgs Z)
        {
            SU.Visible = CU.Checked;
            if (CU.Checked)
            {
                KF.Text = this.Z.GetString(KE.K(72), KE.K(19700));
                VF.Text = this.Z.GetString(KE.K(72), KE.K(19722));
                if (!this.Z.GetString(KE.K(72), KE.K(116527)).Equals(KE.K(131875)))
                {
                    string text;
                    if (TaxApplication.taxFormLanguage == TaxFormLanguage.Bilingual)
                    {
                        text = KE.K(378472);
                    }
                    else
                    {
                        text = KE.K(378060);
                    }
                    DialogResult dialogResult = MessageBox.Show(this, text, KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void HJ(object V, LinkLabelLinkClickedEventArgs Z)
        {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.Bilingual)
            {
                Help.ShowHelp(this, KE.K(369792));
            }
            else
            {
                Help.ShowHelp(this, KE.K(369863));
            }
        }

        /// <summary>
        /// EJ and RJ both delegate to HJ with null arguments; HJ does not read its arguments.
        /// </summary>
        private void EJ(object V, EventArgs Z)
        {
            HJ(null, null);
        }

        private void RJ(object V, EventArgs Z)
        {
            HJ(null, null);
        }

        private void VB(object V, LinkLabelLinkClickedEventArgs Z)
        {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.Bilingual)
            {
                Help.ShowHelp(this, KE.K(331195));
            }
            else
            {
                Help.ShowHelp(this, KE.K(379022));
            }
        }

        private void ZB(object V, EventArgs Z)
        {
            YF yf = new YF(KE.K(147920), "", null);
            DialogResult dialogResult = yf.ShowDialog(this);
        }

        /// <summary>
        /// D is replaced only when KF returns OK. Next is rechecked either way because QJ tests
        /// whether D is empty.
        /// </summary>
        private void KB(object V, EventArgs Z)
        {
            KF kf = new KF();
            kf.B = D;
            if (kf.ShowDialog(this) == DialogResult.OK)
            {
                D = kf.B;
            }
            O.EnableNextButton = (QJ ? WizardControl.Status.Yes : WizardControl.Status.No);
        }

        /// <summary>
        /// With VM checked, TF follows WF, except that a TF already visible stays visible while the
        /// checkbox setting is checked. Checking WF while D is empty opens KB at once.
        /// </summary>
        private void UB(object V, EventArgs Z)
        {
            if (VM.Checked)
            {
                bool num = this.Z.IsChecked(KE.K(370656), KE.K(17116));
                if (!TF.Visible)
                {
                    TF.Visible = WF.Checked;
                }
                else if (!num)
                {
                    TF.Visible = WF.Checked;
                }
                if (WF.Checked && D.Length == 0)
                {
                    KB(null, null);
                }
            }
            O.EnableNextButton = (QJ ? WizardControl.Status.Yes : WizardControl.Status.No);
        }

        /// <summary>
        /// Shared CheckedChanged handler. The character at index 6 of the box's name picks the
        /// engine field suffix and the character at index 7 is a flag letter. For a box named
        /// "abcdef2B" checked with stored "A", field key+"2" becomes "AB"; unchecking it then
        /// removes every "B". Names shorter than 8 characters make Substring throw.
        /// </summary>
        private void FB(object V, EventArgs Z)
        {
            CheckBox checkBox = V as CheckBox;
            string text = checkBox.Name.Substring(6, 1);
            string text2 = checkBox.Name.Substring(7, 1);
            string text3 = TaxApplication.CurrentEngineManager.GetString(KE.K(379109), KE.K(379122) + text);
            if (checkBox.Checked && !text3.Contains(text2))
            {
                text3 += text2;
            }
            else if (!checkBox.Checked && text3.Contains(text2))
            {
                text3 = text3.Replace(text2, "");
            }
            TaxApplication.CurrentEngineManager.SetData(KE.K(379109), KE.K(379122) + text, text3);
        }

        private void XB(object V, EventArgs Z)
        {
        }

        /// <summary>
        /// Write-only. JG makes FN use the first send method and the alternate save names, and show
        /// PG after saving.
        /// </summary>
        public bool GB
        {
            set
            {
                JG = value;
            }
        }

        public int[] QB
        {
            set
            {
                BG = value;
            }
        }

        private void JB(object V, EventArgs Z)
        {
        }

        private void BB(object V, EventArgs Z)
        {
            XX.Visible = FX.Checked;
        }

        /// <summary>
        /// Reads an embedded resource named after the assembly, a separator and a
        /// language-dependent name, then shows its UTF-8 text in OU. A missing resource gives a
        /// null stream, and the resulting exception is swallowed, so nothing is shown.
        /// </summary>
        private void WB(object V, LinkLabelLinkClickedEventArgs Z)
        {
            try
            {
                string name = KE.K(131693);
                if (TaxApplication.taxFormLanguage == TaxFormLanguage.Bilingual)
                {
                    name = KE.K(131726);
                }
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                string name2 = executingAssembly.GetName().Name;
                Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(name2 + KE.K(131759) + name);
                byte[] array = new byte[manifestResourceStream.Length];
                manifestResourceStream.Position = 0L;
                int result = manifestResourceStream.Read(array, 0, (int)manifestResourceStream.Length);
                OU ou = new OU(Encoding.UTF8.GetString(array))
                {
                    Text = KE.K(104361)
                };
                DialogResult dialogResult = ou.ShowDialog(this);
            }
            catch (Exception)
            {
            }
        }

        private void DB(object V, LinkLabelLinkClickedEventArgs Z)
        {
            // Opens the part of KG before the last occurrence of the separator, through the shell
            // using the given verb. If KG does not contain the separator, LastIndexOf returns -1
            // and Substring throws.
            Process process = Process.Start(new ProcessStartInfo
            {
                FileName = KG.Substring(0, KG.LastIndexOf(KE.K(193498))),
                UseShellExecute = true,
                Verb = KE.K(379133)
            });
        }

        /// <summary>
        /// Asks for confirmation only when AG is set and the user is closing the form. Any other
        /// close reason proceeds without a prompt, and any answer other than Yes cancels the close.
        /// </summary>
        private void TB(object V, FormClosingEventArgs Z)
        {
            string text;
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
            {
                text = KE.K(379520);
            }
            else
            {
                text = KE.K(379142);
            }
            string text2;
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
            {
                text2 = KE.K(379881);
            }
            else
            {
                text2 = KE.K(379826);
            }
            FormClosingEventArgs e = Z;
            bool cancel;
            if (AG && Z.CloseReason == CloseReason.UserClosing)
            {
                cancel = MessageBox.Show(text, text2, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
            }
            else
            {
                cancel = false;
            }
            e.Cancel = cancel;
        }
    }
}

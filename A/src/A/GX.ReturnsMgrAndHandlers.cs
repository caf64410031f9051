/*
 * Implements the form's side of the tax-return manager and form-link interfaces, and holds its
 * menu and button handlers. Interface members forward to the form's own helpers, to the explorer
 * control WZ, or to the static switches on ZW and ML. UX and NW choose labels and views from the
 * province symbol in LX and from the form language. Several handlers launch N with a fixed
 * argument and swallow every exception, so a failed launch shows nothing. CheckRemoteStatus runs
 * without being awaited and may start a delayed launch on its own thread.
 */
namespace A
{
    using ZenleRex.TaxEngine2021;
    using System;
    using System.Diagnostics;
    using System.Net.Http;
    using System.Threading;
    using System.Windows.Forms;

    public partial class GX : Form, ITaxReturnsMgr, IFormLinkDriver
    {
        /// <summary>
        /// Casts WZ on each read, so it throws InvalidCastException if WZ does not implement
        /// ITaxExplorer.
        /// </summary>
        public ITaxExplorer TF => (ITaxExplorer)this.WZ;

        public bool IF => global::A.ZW.FA;

        public bool YF => global::A.ZW.IsEnabled;

        public bool OF => true;

        public string PF => "";

        /// <summary>
        /// Always reads false, and assignments are ignored.
        /// </summary>
        public bool CF
        {
            get { return false; }
            set { }
        }

        public void SF(bool wait)
        {
            this.Cursor = wait ? Cursors.WaitCursor : Cursors.Default;
        }

        public void HF(string message, string caption, TaxEngineSeverity kind)
        {
            this.HF(this, message, caption, kind);
        }

        public bool RF(string message, string caption)
        {
            return MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Reports the choice through outcome: 0 with an empty string on Cancel, 2 with an empty
        /// string on Retry, and 1 with the dialog's W text for any other result, OK included.
        /// </summary>
        public string VX(string prompt, string title, out int outcome)
        {
            RN dialog = new RN();
            outcome = 0;
            dialog.N = prompt;
            dialog.B = title;
            DialogResult result = dialog.ShowDialog(this);
            if (result == DialogResult.Cancel)
            {
                dialog.Dispose();
                return "";
            }
            else if (result == DialogResult.Retry)
            {
                outcome = 2;
                return "";
            }
            outcome = 1;
            return dialog.W;
        }

        public void ZX()
        {
            this.GG();
        }

        public void KX(string text)
        {
            this.Text = text;
        }

        /// <summary>
        /// Re-enables IK and calls BG(true) before the tree selection is reset. Clearing GZ only
        /// happens when reset is true, so a false call keeps the current GZ.
        /// </summary>
        public void AX(bool reset)
        {
            this.IK.Enabled = true;
            this.BG(true);
            if (reset)
            {
                this.GZ = null;
            }
            this.WZ.resetTreeSelectedForm(KE.K(160421));
        }

        public void MX(int index, TaxProcessor item)
        {
            this.OB(this, index, item);
        }

        /// <summary>
        /// Does nothing unless ZW.FA is set. The province symbol in LX picks one of two label
        /// pairs, and the form language picks the text within that pair.
        /// </summary>
        public void UX()
        {
            if (global::A.ZW.FA)
            {
                global::A.ZW.BM();
                if (this.LX.ProvSymbol.Equals(KE.K(2520)))
                {
                    if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                    {
                        ((Control)this.UZ).Text = KE.K(216694);
                        this.C.Text = KE.K(216725);
                    }
                    else
                    {
                        ((Control)this.UZ).Text = KE.K(216694);
                        this.C.Text = KE.K(216782);
                    }
                    // The Tag holds an English and French pair, so the other language's text stays
                    // available after Text is set to one of them.
                    this.C.Tag = new b(KE.K(216833), KE.K(216725));
                }
                else
                {
                    if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                    {
                        ((Control)this.UZ).Text = KE.K(213130);
                        this.C.Text = KE.K(185293);
                    }
                    else
                    {
                        ((Control)this.UZ).Text = KE.K(189886);
                        this.C.Text = KE.K(185264);
                    }
                    this.C.Tag = new b(KE.K(185264), KE.K(185293));
                }
            }
        }

        private void ZD(object sender, EventArgs e)
        {
        }

        private void QW(object sender, EventArgs e)
        {
            // When ML.XK is false, a modal message is shown instead of the ML dialog.
            if (!global::A.ML.XK)
            {
                MessageBox.Show(this, BZM.L(MSGID.FeatureUnavailable), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                ML dialog = new ML();
                dialog.ShowDialog(this);
                dialog.Dispose();
            }
        }

        /// <summary>
        /// The object parameter fits a timer or thread-pool callback. It ignores state and calls CN
        /// with null sender and arguments.
        /// </summary>
        private void LW(object state)
        {
            this.CN(null, null);
        }

        /// <summary>
        /// Calls XZ.T() first, then chooses the view from RK: DQ when checked, WQ otherwise. FG
        /// runs after DQ only for the matching province.
        /// </summary>
        private void NW(object sender, EventArgs e)
        {
            this.XZ.T();
            bool isEditor = false;
            if (this.LX.ProvSymbol.Equals(KE.K(2520)))
            {
                isEditor = true;
                // For that province, NA is checked when the stored value starts with a fixed
                // prefix, and it is shown only while RK is checked.
                NA.Checked = this.LX.GetString(KE.K(36372), KE.K(215438)).StartsWith(KE.K(19954));
                this.NA.Visible = this.RK.Checked;
            }
            if (this.RK.Checked)
            {
                this.DQ();
                if (isEditor)
                {
                    this.FG();
                }
            }
            else
            {
                this.WQ();
            }
        }

        /// <summary>
        /// Writes NA's state back to the same section and key that NW reads, as one of two fixed
        /// values.
        /// </summary>
        private void JW(object sender, EventArgs e)
        {
            this.LX.SetData(KE.K(36372), KE.K(215438), this.NA.Checked ? KE.K(27363) : KE.K(33599));
        }

        private void BW(object sender, EventArgs e)
        {
            this.Close();
        }

        private void WW(object sender, EventArgs e)
        {
        }

        private void DW(object sender, EventArgs e)
        {
        }

        private void TW(object sender, EventArgs e)
        {
        }

        private void IW(object sender, EventArgs e)
        {
        }

        private void YW(object sender, EventArgs e)
        {
        }

        private void OW(object sender, EventArgs e)
        {
        }

        private void PW(object sender, EventArgs e)
        {
        }

        private void CW(object sender, EventArgs e)
        {
            UF form = new UF();
            form.ShowDialog();
        }

        /// <summary>
        /// Checks M first, then ApplicationStorage.MZ(). Only when both are false does it show the
        /// OF dialog.
        /// </summary>
        private void SW(object sender, EventArgs e)
        {
            if (M)
            {
                this.JJ(KE.K(163496), KE.K(163496));
            }
            else if (ApplicationStorage.MZ())
            {
                this.EG();
            }
            else
            {
                OF dialog = new OF();
                dialog.ShowDialog(this);
            }
        }

        private void HW(object sender, EventArgs e)
        {
            try
            {
                // Close releases the Process handle without stopping the launched program. Any
                // launch failure is swallowed.
                Process.Start(N, KE.K(215457)).Close();
            }
            catch (Exception)
            {
            }
        }

        private void EW(object sender, EventArgs e)
        {
            try
            {
                string message = KE.K(215478);
                string offText = KE.K(216234);
                string onText = KE.K(216404);
                // The stored setting chooses the text appended to the prompt. Only Yes changes
                // anything, so No and Cancel keep the setting.
                string setting = ApplicationStorage.KZ(KE.K(216574));

                if (MessageBox.Show(message + (setting.Equals(KE.K(216589)) ? onText : offText), KE.K(216604), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // BM gets the new state: true when the old value was not the "on" value. The
                    // stored value is then swapped to the other of the two strings.
                    BM = !setting.Equals(KE.K(216589));
                    ApplicationStorage.AZ(KE.K(216574), setting.Equals(KE.K(216589)) ? KE.K(216647) : KE.K(216589));
                }
            }
            catch (Exception)
            {
            }
        }

        private void RW(object sender, EventArgs e)
        {
            try
            {
                Process.Start(N, KE.K(216660)).Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Meant for its own thread because the ten-second sleep blocks the caller before N is
        /// launched.
        /// </summary>
        private static void VD()
        {
            try
            {
                Thread.Sleep(10000);
                Process.Start(N, KE.K(216679)).Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// As async void, nobody awaits it, so the catch is the only handler for network and read
        /// errors. A reply longer than four characters that contains TaxFormProcessor.BuildDate
        /// starts VD on a new thread.
        /// </summary>
        private async void CheckRemoteStatus()
        {
            try
            {
                string address = KE.K(664300);
                using (HttpClient client = new HttpClient())
                using (HttpResponseMessage response = await client.GetAsync(address))
                using (HttpContent content = response.Content)
                {
                    string reply = await content.ReadAsStringAsync();
                    if (reply != null && reply.Length > 4 && reply.Contains(TaxFormProcessor.BuildDate))
                    {
                        Thread worker = new Thread(new ThreadStart(VD));
                        worker.Start();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pairs an English string (V) with a French one (Z), in the order the constructor takes
        /// them.
        /// </summary>
        private struct b
        {
            public string V;
            public string Z;

            public b(string english, string french)
            {
                this.V = english;
                this.Z = french;
            }
        }
    }
}

/*
 * Lists the clients recovered from a tax data import, previews each one as HTML, and hands checked
 * clients on for printing and optional transmission. ProcessTDF runs the reader on a background
 * worker behind a modal progress dialog, converts the returned dossier into a data set, and fills
 * both the checked list and the clients dictionary. The two stay aligned through the ClientAdded
 * event, so a list position doubles as the dictionary key. The print button removes accepted
 * clients from both, then renumbers the dictionary so keys again match list positions. Reader
 * results and errors are shown in the message box at the top.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using A;
using MagicButton = A.KCX;
using ZenleRex.TDF_SOAP;
using System.Linq;
using ZenleRex.TDF;
using ZenleRex.TaxEngine2021;

namespace ZenleRex
{
    /// <summary>
    /// A user control that holds the client list, the preview browser and the message box. It keeps
    /// the client dictionary in step with the list's item positions.
    /// </summary>
    public class DocPreview : UserControl
    {
        #region Membres

        /// <summary>
        /// The key of each entry is the client's position in lstClients. Every lookup by
        /// SelectedIndex or CheckedIndices depends on that, so any change to the list must renumber
        /// this dictionary.
        /// </summary>
        SortedDictionary<int, ADocClient> clients;

        #region Controles

        private System.ComponentModel.IContainer components;
        private System.ComponentModel.BackgroundWorker LoadTDFData;
        private CheckBox chkSelectAll;
        private System.Windows.Forms.Label lblClientsNo;
        private GroupBox grpClients;
        private GroupBox grpPrev;
        private CheckedListBox lstClients;
        private System.Windows.Forms.Label lblWarnNew;
        private MagicButton btnPrint;
        private System.Windows.Forms.WebBrowser prevBrowser;
        private MagicButton btnBrowserPrint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox tbMessages;
        #endregion

        #endregion
        #region Init
        /// <summary>
        /// The designer texts are set first, so any language other than French shows the designer
        /// values.
        /// </summary>
        public DocPreview()
        {
            InitializeComponent();
            // Only the French UI replaces the designer texts. The English UI keeps the texts set
            // in InitializeComponent.
            if (GData.CurrentLanguge == XClientLanguage.Francais)
            {
                this.btnBrowserPrint.Text = LanguageManager.GetTextByKey((int)LanguageManager.XD.Print);//"Print";
                this.lblClientsNo.Text = LanguageManager.GetTextByKey((int)LanguageManager.XD.NoClientImported);//"No client imported.";
                this.grpClients.Text = LanguageManager.GetTextByKey((int)LanguageManager.XD.Customers);//"Customers";
                this.btnPrint.Text = LanguageManager.GetTextByKey((int)LanguageManager.XD.StartAccountingProcessing);//"Start accounting processing";
                this.chkSelectAll.Text = LanguageManager.GetTextByKey((int)LanguageManager.XD.SelectAll);//"Select All";
                this.grpPrev.Text = LanguageManager.GetTextByKey((int)LanguageManager.XD.Preview);//"Preview";
            }
        }

        #endregion
        #region Traitement

        /// <summary>
        /// Runs the import for tokenCab and rebuilds the client list and preview from its result.
        /// Any exception is caught at the end and shown in a message box, which leaves the list in
        /// whatever state it had reached.
        /// </summary>
        public void ProcessTDF(string tokenCab, string tdfPath)
        {
            try
            {
                CX tdfReader = new CX();
                TaxEngineManager gl = GData.Library;
                DossierFiscalConverter cl = new DossierFiscalConverter();
                // The office token and process name are read here on the UI thread. The worker
                // delegate uses them later through its closure.
                int officeToken = gl.CurrentOfficeToken;
                // The empty data set is created up front so that the conversion below can fill the
                // default rows.
                TDFDataRep tbl = createTDFTable();
                DossierFiscal dossierFiscal = null;
                // The process name is the string form of the office code looked up in the "global"
                // group.
                string processName = ((object)gl.LookUpDic("global", "Office_code")).ToString();
                BackgroundWorker bw = new BackgroundWorker();
                ProgressForm progressForm = new ProgressForm(true);
                progressForm.updateInfo = GData.CurrentLanguge != XClientLanguage.English
                                              ? "Récupération des données des clients..."
                                              : "Retrieving the clients' data...";
                // Setting buttonText to "Cancel" here also acts as the marker that
                // RunWorkerCompleted checks to tell a cancelled run from a finished one.
                progressForm.CancelClicked += delegate
                {
                    progressForm.buttonText = "Cancel";
                    progressForm.updateInfo = GData.CurrentLanguge == XClientLanguage.English
                                                  ? "Operation cancelled."
                                                  : "Opération annulée.";
                    bw.CancelAsync();
                };

                // Both flags must be set before RunWorkerAsync. Without them, ReportProgress and
                // CancelAsync would throw.
                bw.WorkerReportsProgress = true;
                bw.WorkerSupportsCancellation = true;
                bw.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
                {
                    // After a cancel the button keeps its "Cancel" state and no completion text is
                    // shown.
                    if (progressForm.buttonText == "Cancel")
                    {
                        bw.CancelAsync();
                        return;
                    }
                    progressForm.buttonText = "OK";
                    progressForm.updateInfo = GData.CurrentLanguge == XClientLanguage.English
                                                  ? "Processing completed."
                                                  : "Traitement terminé.";
                };
                // Runs on a worker thread. Only bw, the captured values and the out parameter are
                // touched here, and control access goes through Invoke.
                bw.DoWork += delegate(object bwo, DoWorkEventArgs bwe)
                {
                    // dossierFiscal is a captured local. The worker fills it through the out
                    // parameter, and the UI thread reads it only after the modal progress dialog
                    // returns.
                    PX result = tdfReader.U(bw, officeToken, processName, tokenCab, out dossierFiscal);

                    // A null result leaves bwe.Result unset. addDataErrors then returns at once on
                    // null.
                    if (result != null)
                        bwe.Result = result;

                    // addDataErrors writes to tbMessages, a UI control, so it is marshalled to the
                    // UI thread with Invoke, which waits until the messages are written.
                    this.Invoke((MethodInvoker)delegate { this.addDataErrors(result); });
                };
                // Runs on the UI thread because the worker was started from it. The status line
                // shows the text passed as UserState.
                bw.ProgressChanged += delegate(object so, ProgressChangedEventArgs pce)
                {
                    progressForm.updateInfo = pce.UserState.ToString();
                    // A report at 0 percent puts the button back into its "Cancel" role.
                    if (pce.ProgressPercentage == 0)
                        progressForm.buttonText = "Cancel";
                };
                // The worker starts before the dialog is shown, so progress reports can arrive
                // while the dialog is opening.
                bw.RunWorkerAsync();
                progressForm.StartPosition = FormStartPosition.CenterParent;
                // ShowDialog blocks here until the progress form closes, so the steps below run
                // after the worker has reported back.
                DialogResult result = progressForm.ShowDialog(this);
                // Accumulate results
                lstClients.Items.Clear();
                // The table passed in already holds one default row per table, from
                // createTDFTable.
                cl.ConvertDossierFiscal(dossierFiscal, tbl);
                // Display in control
                prevBrowser.DocumentText = "";

                // Removing before adding keeps exactly one subscription when this runs again; a
                // second handler would add every client name to the list twice.
                ClientUtils.ClientAdded -= addClient;
                ClientUtils.ClientAdded += addClient;
                // GetClients raises ClientAdded for each client, and addClient puts the name in
                // lstClients. Because the list was cleared above, the dictionary keys line up with
                // list positions starting at 0.
                clients = ClientUtils.GetClients(tbl);

                // This is checked only after GetClients, since the list is filled through the
                // ClientAdded event and not by this method directly.
                if (lstClients.Items.Count > 0)
                {
                    // With clients found, the message box, the button row and the list/preview
                    // panel are shown. They start hidden in InitializeComponent.
                    lblClientsNo.Visible = false;
                    tbMessages.Visible = true;
                    tableLayoutPanel2.Visible = true;
                    tableLayoutPanel4.Visible = true;
                }
                else
                {
                    // With no clients, the "no client" label stays hidden and a warning takes its
                    // place. The warning text is chosen by language.
                    lblClientsNo.Visible = false;
                    lblWarnNew.Visible = true;
                    lblWarnNew.Text = GData.CurrentLanguge == XClientLanguage.English ? LanguageManager.GetTextByKey((int)LanguageManager.XD.ImportingNothingChecking)
                                                                 : LanguageManager.GetTextByKey((int)LanguageManager.XD.AucuneInfoRecupererFEnEnluminureTextFDErreur);
                }

                // finish
                int selIndex = lstClients.SelectedIndex;
                // Nothing is selected right after a reload, so this normally yields an empty
                // preview.
                string html = selIndex == -1
                                 ? ""
                                 : ClientUtils.getPreview(clients[selIndex]);

                // Assigning DocumentText replaces the whole browser page. An empty string clears
                // the page.
                prevBrowser.DocumentText = html;
            }
            catch (Exception ex)
            {
                // The message box shows only the exception message, not its type or stack.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// An error message replaces the message box. Otherwise the box shows the reference and the
        /// K pairs, and the transfer message is added after them.
        /// </summary>
        private void addDataErrors(PX result)
        {
            // A null result means the reader produced nothing to report, so the message box is
            // left as it was.
            if (result == null)
                return;
            if (!string.IsNullOrEmpty(result.ErrorMsg))
            {
                // With an error, only the error text is shown and no success line is added.
                addErrors(result.ErrorMsg, false);
            }

            else
            {
                string tmp = "";
                // There is no line break after the reference. With RefNumber "12", the first pair
                // follows on the same line: "No. d’envoi : 12.key : value".
                if (!string.IsNullOrEmpty(result.RefNumber))
                    tmp += "No. d’envoi : " + result.RefNumber + ".";

                // Each pair from K becomes one "key : value" line. The lines follow the
                // dictionary's enumeration order.
                using (Dictionary<string, string>.Enumerator it = result.K.GetEnumerator())
                {
                    while (it.MoveNext())
                    {
                        KeyValuePair<string, string> kvp = it.Current;
                        tmp += kvp.Key + " : " + kvp.Value + System.Environment.NewLine;
                    }
                }
                // prepend is false, so this replaces whatever the box held from an earlier run.
                addErrors(tmp, false);
                // The success line is added only when there was no error message. It goes after
                // the reference and K lines.
                addTransferMessage();
            }
        }
        /// <summary>
        /// The text is split on angle brackets and line breaks, and each piece becomes one line.
        /// When prepend is true, the existing lines come first and the new pieces follow them. When
        /// it is false, the box is replaced.
        /// </summary>
        private void addErrors(string errorText, bool prepend)
        {
            // StringSplitOptions.None keeps empty pieces, so they become blank lines. For example,
            // "a<b>c" splits into "a", "b" and "c". "a<b>" gives "a", "b" and a trailing empty
            // line.
            string[] text = errorText.Split(new string[] { "<", ">", "\r\n", System.Environment.NewLine }, StringSplitOptions.None);

            // The existing Lines are taken first, so new text lands at the bottom of the box.
            if (prepend)
                text = tbMessages.Lines.Concat(text.ToList()).ToArray();

            tbMessages.Lines = text;
        }

        /// <summary>
        /// Appends one success line in the current language after the existing messages, using
        /// prepend = true.
        /// </summary>
        private void addTransferMessage()
        {
            String textFr = "Le transfert des fichiers s'est terminé avec succès.";
            String textEn = "Files transfer completed successfully.";

            if (GData.CurrentLanguge == XClientLanguage.English)
            {
                addErrors(textEn, true);
                return;
            }
            addErrors(textFr, true);
        }
        #endregion

        #region Method

        /// <summary>
        /// Builds a data set where every table holds exactly one row. Double and Int32 columns
        /// start at zero, and all other columns are left unset.
        /// </summary>
        internal static TDFDataRep createTDFTable()
        {
            // Each table of a new TDFDataRep gets one default row. ProcessTDF then hands the set
            // to the converter.
            TDFDataRep tbl = new TDFDataRep();
            foreach (DataTable dt in tbl.Tables)
            {
                DataRow row = dt.NewRow();
                foreach (DataColumn col in dt.Columns)
                {
                    // The type is matched by its full name. A Double column gets 0.0, an Int32
                    // column gets 0, and any other type keeps the DataRow default.
                    if (col.DataType.ToString().Equals("System.Double"))
                        row[col.ColumnName] = 0d;
                    else if (col.DataType.ToString().Equals("System.Int32"))
                        row[col.ColumnName] = 0;
                }
                // The row is added even if no column was set, so every table ends up with exactly
                // one row.
                dt.Rows.Add(row);
            }
            return tbl;
        }

        /// <summary>
        /// The index returned by Items.Add becomes the client's dictionary key, which is what keeps
        /// the list and the dictionary aligned.
        /// </summary>
        private void addClient(string name, out int index)
        {
            // Items.Add returns the position of the new item. GetClients receives it through the
            // out parameter.
            index = lstClients.Items.Add(name);
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// The list position is used directly as the key into clients, which depends on the
        /// renumbering done after printing.
        /// </summary>
        private void lstClients_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The preview group is made visible on the first selection, even when the index is -1.
            grpPrev.Visible = true;
            // Display form state for selected client
            try
            {
                // SelectedIndex is -1 when nothing is selected. That case clears the page without
                // touching the dictionary.
                int i = lstClients.SelectedIndex;
                string html;
                if (i == -1)
                    html = "";
                else
                    html = ClientUtils.getPreview(clients[i]);
                prevBrowser.DocumentText = html;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Checks or unchecks every item to match the box, then runs the edition-limit check on the
        /// new state.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < lstClients.Items.Count; i++)
                lstClients.SetItemChecked(i, chkSelectAll.Checked);

            // The check runs directly, since lstClients_ItemCheck is not wired to any list event
            // in InitializeComponent.
            lstClients_ItemCheck(sender, e);
        }
        /// <summary>
        /// This is called from "Select all" only. Checked clients that fail the edition limit are
        /// unchecked, and their names are gathered into a single message.
        /// </summary>
        private void lstClients_ItemCheck(object sender, EventArgs e)
        {
            // The language is read once, for the message built after the loop.
            bool isEn = (GData.CurrentLanguge == XClientLanguage.English);
            string excNames = "";
            BatchPrinter at = new BatchPrinter(GData.Library);
            foreach (int index in lstClients.CheckedIndices)
            {
                string name = "";
                // When a client is refused, validForBatchPrint returns a name in its out
                // parameter. The names are joined with no separator, so any separator must come
                // from that name text.
                if (!at.validForBatchPrint(clients[index], out name))
                {
                    excNames += name;
                    lstClients.SetItemChecked(index, false);
                }
            }
            if (excNames.Length > 0)
            {
                string msg = "";
                if (excNames.Length > 0)
                    msg = (isEn ? "Accounting Software Editions limit the number of uploads. The Premium Edition of ZenleRex allows you to save and/or upload an unlimited number of returns.\n\n" :
                                     "Les restrictions au nombre maximal de dossiers de l'édition Express ne vous permettent pas d'avoir les dossiers de : ")
                                   + excNames
                                   + ".";

                MessageBox.Show(msg);
            }
        }
        /// <summary>
        /// Goes through the checked clients in order, skipping some and accepting others. Accepted
        /// clients are previewed together, marked printed and removed from the list. A single
        /// message then reports what was skipped.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            TaxEngineManager gl = GData.Library;
            BatchPrinter bPrinter = new BatchPrinter(gl);
            List<int> deleteNdx = new List<int>();
            bool isEnglish = GData.CurrentLanguge == XClientLanguage.English;
            bool noEx_State = false;
            string printHtml = "";
            string excluded_letters = "";
            bool all_IDRC059 = false;

            try
            {
                // The connection stays open for the whole loop, since validation, needTransmit and
                // setPrinted all run through the BatchPrinter built on this library.
                gl.OpenConnection(true);
                // CheckedIndices come in ascending order, which the backwards removal below relies
                // on.
                foreach (int index in lstClients.CheckedIndices)
                {
                    // These records are never printed or removed. They only add the access-letter
                    // note to the final message.
                    if (this.clients[index].RecordType == XADClient.IDRC059)
                    {
                        all_IDRC059 = true;
                        continue;
                    }
                    string mess = "";
                    // Clients that fail the edition limit are unchecked and their names collected
                    // for the final message. They stay in the list.
                    if (!bPrinter.validForBatchPrint(clients[index], out mess))
                    {
                        excluded_letters += mess;
                        lstClients.SetItemChecked(index, false);
                        continue;
                    }
                    // false keeps the client in the list, unprinted, when the user or the transmit
                    // mode declines sending.
                    bool foo = true;
                    if (bPrinter.needTransmit(clients[index]))
                    {
                        // In Ask mode each client that needs transmission gets its own dialog,
                        // titled with the list item text.
                        if (bPrinter.TransmitMode == BatchPrinter.TransmitOption.Ask)
                        {
                            GetMyDocUpload.transmitDialogForm transmitForm = new GetMyDocUpload.transmitDialogForm(lstClients.Items[index].ToString());
                            transmitForm.StartPosition = FormStartPosition.CenterParent;
                            DialogResult transresult = transmitForm.ShowDialog(this);

                            // Closing the dialog without Yes leaves this client unprinted. The
                            // transmit mode is not changed unless "set for all" was chosen.
                            if (!transmitForm.Yes)
                                foo = false;

                            // "Set for all" fixes the mode, so the remaining clients in this loop
                            // are not asked again.
                            if (transmitForm.SetForAll)
                            {
                                if (transmitForm.Yes)
                                {
                                    bPrinter.TransmitMode = BatchPrinter.TransmitOption.IsTransmit;
                                }
                                else
                                {
                                    bPrinter.TransmitMode = BatchPrinter.TransmitOption.NotTransmit;
                                }
                            }
                        }
                        // This catches both a mode of NotTransmit set before the loop and one just
                        // chosen through "set for all".
                        if (bPrinter.TransmitMode == BatchPrinter.TransmitOption.NotTransmit)
                        {
                            foo = false;
                        }
                    }// end if (bPrinter.needTransmit(clients[index]))
                    // Clients that need no transmission reach this point with foo still true, so
                    // they are always accepted once validated.
                    if (foo)
                    {
                        deleteNdx.Add(index);
                        // Each accepted preview is added after a <br/>, so the combined HTML
                        // begins with one.
                        printHtml = printHtml + "<br/>" + ClientUtils.getPreview(clients[index]);
                        // setPrinted runs while the connection is still open. Indices accepted
                        // before any exception stay in deleteNdx and are still removed below.
                        bPrinter.setPrinted(clients[index]);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs even when the loop throws, so the connection opened above is always closed.
                gl.CloseConnection();
            }

            // Indices are collected in ascending order, and removing from the end keeps the lower
            // ones valid. For example, removing 1 and 3 from five items deletes 3 first, then 1.
            for (int i = deleteNdx.Count - 1; i >= 0; i -= 1)
            {
                lstClients.Items.RemoveAt(deleteNdx[i]);
                // The result of Remove is not used. A missing key would just return false.
                bool foo = clients.Remove(deleteNdx[i]);
            }

            // The printing form opens only if at least one client was accepted. All accepted
            // previews are joined with <br/>.
            if (printHtml != "")
            {
                // The form gets the combined HTML of every client accepted in this click.
                PrintingForm pp = new PrintingForm(printHtml);
                pp.StartPosition = FormStartPosition.CenterParent;
                DialogResult dr = pp.ShowDialog(this);
            }

            // This is a horrible way to renumber the clients
            SortedDictionary<int, ADocClient> tsync = new SortedDictionary<int, ADocClient>();
            // For each list position i, the values are walked in ascending key order and the i-th
            // value is stored under key i. For example, keys 0, 2 and 4 left after removing 1 and
            // 3 become 0, 1 and 2 for the three remaining items.
            for (int i = 0; i < lstClients.Items.Count; i += 1)
            {
                int j = 0;
                foreach (ADocClient client in clients.Values)
                {
                    if (i == j)
                    {
                        tsync.Add(i, client);
                        j++;
                    }
                    else
                        j++;
                }
            }
            // From here on, dictionary keys match list positions again, which the selection and
            // check handlers rely on.
            clients = tsync;

            // Selecting index 0 raises SelectedIndexChanged, which refreshes the preview for the
            // new first client.
            if (lstClients.Items.Count > 0)
            {
                lstClients.SelectedIndex = 0;
            }
            else
            {
                prevBrowser.DocumentText = "";
                // With no clients left, the page is cleared and the print button is disabled.
                btnPrint.Enabled = false;
            }

            // The message is shown only if there is something to report. Its parts are joined in
            // order: the edition-limit names, then the access-letter note.
            if ((excluded_letters.Length > 0) | all_IDRC059 | noEx_State)
            {
                string msg = "";
                if (excluded_letters.Length > 0)
                    msg = (isEnglish ? "Accounting Software Editions limit the number of uploads. The Premium Edition of ZenleRex allows you to save and/or upload an unlimited number of returns.\n\n" :
                                     "Les restrictions au nombre maximal de dossiers de l'édition Express ne vous permettent pas d'avoir les dossiers de : ")
                                   + excluded_letters
                                   + ".";

                if (all_IDRC059)
                    msg += isEnglish ? Messages.No_accessLetter_generated_En : Messages.No_accessLetter_generated_Fr;

                if (noEx_State)
                    msg += isEnglish ? Messages.T6_Label_En : Messages.T6_Label_Fr;

                var result = MessageBox.Show(msg);
            }
        }
        private void btnBrowserPrint_Click(object sender, EventArgs e)
        {
            // Opens the browser's own print dialog for the preview page that is shown.
            prevBrowser.ShowPrintDialog();
        }
        #endregion

        #region Dispose of adjunct resources
        /// <summary>
        /// Disposes the designer components container when disposing from code. The base class then
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// The main layout stacks five rows: messages, the no-client label, the warning label, the
        /// select/print row, and the list beside the preview. The message box, the button row and
        /// the list panel start hidden until ProcessTDF finds clients.
        /// </summary>
        private void InitializeComponent()
        {
            this.LoadTDFData = new System.ComponentModel.BackgroundWorker();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.lblClientsNo = new System.Windows.Forms.Label();
            this.grpClients = new System.Windows.Forms.GroupBox();
            this.lstClients = new System.Windows.Forms.CheckedListBox();
            this.grpPrev = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.prevBrowser = new System.Windows.Forms.WebBrowser();
            this.btnBrowserPrint = new MagicButton();
            this.lblWarnNew = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPrint = new MagicButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tbMessages = new System.Windows.Forms.TextBox();
            this.grpClients.SuspendLayout();
            this.grpPrev.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Location = new System.Drawing.Point(3, 3);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(165, 37);
            this.chkSelectAll.TabIndex = 9;
            this.chkSelectAll.Text = "Select all";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // lblClientsNo
            // 
            this.lblClientsNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClientsNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientsNo.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblClientsNo.Location = new System.Drawing.Point(3, 106);
            this.lblClientsNo.Name = "lblClientsNo";
            this.lblClientsNo.Size = new System.Drawing.Size(644, 31);
            this.lblClientsNo.TabIndex = 13;
            this.lblClientsNo.Text = "No client imported";
            this.lblClientsNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpClients
            // 
            this.grpClients.Controls.Add(this.lstClients);
            this.grpClients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpClients.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpClients.Location = new System.Drawing.Point(3, 3);
            this.grpClients.Name = "grpClients";
            this.grpClients.Size = new System.Drawing.Size(187, 291);
            this.grpClients.TabIndex = 9;
            this.grpClients.TabStop = false;
            this.grpClients.Text = "Clients";
            // 
            // lstClients
            // 
            this.lstClients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstClients.FormattingEnabled = true;
            this.lstClients.Location = new System.Drawing.Point(3, 16);
            this.lstClients.Name = "lstClients";
            this.lstClients.Size = new System.Drawing.Size(181, 272);
            this.lstClients.TabIndex = 0;
            this.lstClients.SelectedIndexChanged += new System.EventHandler(this.lstClients_SelectedIndexChanged);
            // 
            // grpPrev
            // 
            this.grpPrev.Controls.Add(this.tableLayoutPanel3);
            this.grpPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPrev.Location = new System.Drawing.Point(196, 3);
            this.grpPrev.Name = "grpPrev";
            this.grpPrev.Size = new System.Drawing.Size(432, 290);
            this.grpPrev.TabIndex = 10;
            this.grpPrev.TabStop = false;
            this.grpPrev.Text = "Preview";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.prevBrowser, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnBrowserPrint, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(426, 271);
            this.tableLayoutPanel3.TabIndex = 23;
            // 
            // prevBrowser
            // 
            this.prevBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prevBrowser.Location = new System.Drawing.Point(3, 32);
            this.prevBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.prevBrowser.Name = "prevBrowser";
            this.prevBrowser.Size = new System.Drawing.Size(420, 236);
            this.prevBrowser.TabIndex = 0;
            // 
            // btnBrowserPrint
            // 
            this.btnBrowserPrint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBrowserPrint.Location = new System.Drawing.Point(152, 3);
            this.btnBrowserPrint.Name = "btnBrowserPrint";
            this.btnBrowserPrint.Size = new System.Drawing.Size(121, 23);
            this.btnBrowserPrint.TabIndex = 8;
            this.btnBrowserPrint.Text = "Print";
            this.btnBrowserPrint.Click += new System.EventHandler(this.btnBrowserPrint_Click);
            // 
            // lblWarnNew
            // 
            this.lblWarnNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWarnNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarnNew.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblWarnNew.Location = new System.Drawing.Point(3, 137);
            this.lblWarnNew.Name = "lblWarnNew";
            this.lblWarnNew.Size = new System.Drawing.Size(644, 31);
            this.lblWarnNew.TabIndex = 22;
            this.lblWarnNew.Text = "[please fill in warning text]";
            this.lblWarnNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWarnNew.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.chkSelectAll, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnPrint, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 171);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(644, 43);
            this.tableLayoutPanel2.TabIndex = 14;
            this.tableLayoutPanel2.Visible = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(174, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(256, 37);
            this.btnPrint.TabIndex = 11;
            this.btnPrint.Text = "Envoi des productions électroniques des clients sélectionnés à Revenu Québec.";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel4.Controls.Add(this.grpClients, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.grpPrev, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 220);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(644, 332);
            this.tableLayoutPanel4.TabIndex = 23;
            this.tableLayoutPanel4.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.tbMessages, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblClientsNo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblWarnNew, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(649, 555);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // tbMessages
            // 
            this.tbMessages.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tbMessages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMessages.Location = new System.Drawing.Point(3, 3);
            this.tbMessages.Multiline = true;
            this.tbMessages.Name = "tbMessages";
            this.tbMessages.ReadOnly = true;
            this.tbMessages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbMessages.Size = new System.Drawing.Size(644, 100);
            this.tbMessages.TabIndex = 25;
            this.tbMessages.Visible = false;
            // 
            // DocPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DocPreview";
            this.Size = new System.Drawing.Size(649, 555);
            this.grpClients.ResumeLayout(false);
            this.grpPrev.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}

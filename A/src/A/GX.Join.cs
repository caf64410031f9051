using System;
using ZenleRex;

namespace A
{
    // GX serves 005's ITaxReturnsMgr (GX.ReturnsMgrAndHandlers, in order) and IFormLinkDriver (GX.ReturnsAndFormLinks, GX.FormDialogsAndSaving, GX.LanguageAndDisplay) under its own names.
    public partial class GX
    {
        /// <summary>
        /// These are explicit implementations, so they are reachable only through an ITaxReturnsMgr
        /// reference. Each one forwards to a public member of GX.
        /// </summary>
        ITaxExplorer ITaxReturnsMgr.TaxFileExplorer => TF;
        bool ITaxReturnsMgr.Enterprise => IF;
        bool ITaxReturnsMgr.DBServicesEnabled => YF;
        bool ITaxReturnsMgr.SupportsGetPassword => OF;
        string ITaxReturnsMgr.Password => PF;
        /// <summary>
        /// Reads always give false and writes are dropped, because CF's getter is constant and its
        /// setter stores nothing.
        /// </summary>
        bool ITaxReturnsMgr.OpeningBackupFile { get => CF; set => CF = value; }
        /// <summary>
        /// This is public rather than explicit, so it can also be called on GX directly.
        /// </summary>
        public void SetCursor(bool busy) => SF(busy);
        void ITaxReturnsMgr.ReportError(string msgE, string msgF, TaxEngineSeverity sev) => HF(msgE, msgF, sev);
        bool ITaxReturnsMgr.ShowMessage(string title, string message) => RF(title, message);
        /// <summary>
        /// ret comes back 0 on cancel, 2 on retry and 1 otherwise. Only the last case returns the
        /// entered text.
        /// </summary>
        string ITaxReturnsMgr.GetPassword(string errMsg, string backupLink, out int ret) => VX(errMsg, backupLink, out ret);
        void ITaxReturnsMgr.CreateReturnUI() => ZX();
        void ITaxReturnsMgr.SetTitle(string title) => KX(title);
        /// <summary>
        /// For a new return, AX clears GZ before the tree selection is reset.
        /// </summary>
        void ITaxReturnsMgr.ReturnLoaded(bool isNewRet) => AX(isNewRet);
        void ITaxReturnsMgr.ReturnSelected(int sin, TaxProcessor proc) => MX(sin, proc);
        /// <summary>
        /// This does nothing unless ZW.FA is set, the same flag reported as Enterprise.
        /// </summary>
        void ITaxReturnsMgr.InitT183() => UX();

        /// <summary>
        /// Each IFormLinkDriver member passes its arguments through unchanged and in the same
        /// order.
        /// </summary>
        void IFormLinkDriver.gotoTSlip(int indx) => WM(indx);
        void IFormLinkDriver.gotoRL(int indx) => DM(indx);
        void IFormLinkDriver.T1Page(int index) => TM(index);
        bool IFormLinkDriver.ConfirmCopy(string from) => IM(from);
        bool IFormLinkDriver.ConfirmClear(string from) => YM(from);
        void IFormLinkDriver.ShowFS12Att() => OM();
        void IFormLinkDriver.ShowPS12Att() => PM();
        void IFormLinkDriver.ShowFS3Att() => CM();
        void IFormLinkDriver.ShowDetailedAmount(string table, string msgE, string msgF) => SM(table, msgE, msgF);
        void IFormLinkDriver.StartWizard() => HM();
        void IFormLinkDriver.ShowT1Line104() => EM();
        void IFormLinkDriver.ShowTslipForm(string form) => RM(form);
        void IFormLinkDriver.ShowT1Line130() => VU();
        void IFormLinkDriver.ShowT1Line115() => ZU();
        void IFormLinkDriver.AddTaxForm(string toForm) => KU(toForm);
        void IFormLinkDriver.ShowT1Line6802() => AU();
        /// <summary>
        /// isClear is filled by MU and passed straight out.
        /// </summary>
        DateTime IFormLinkDriver.PickDate(DateTime maxDate, DateTime dateVal, out bool isClear) => MU(maxDate, dateVal, out isClear);
        void IFormLinkDriver.ShowT1Line207() => UU();
        void IFormLinkDriver.ShowT1Line256() => FU();
        void IFormLinkDriver.ShowMedicaExp() => XU();
        void IFormLinkDriver.ShowRRSP() => GU();
        void IFormLinkDriver.ShowDEPS() => LU();
        void IFormLinkDriver.ShowMovingExpenses() => BU();
        void IFormLinkDriver.ShowFT777() => WU();
        void IFormLinkDriver.ShowFT776() => DU();
        void IFormLinkDriver.ShowTP128() => TU();
        void IFormLinkDriver.ShowFT2042() => IU();
        void IFormLinkDriver.ShowFT2124(int type) => YU(type);
        int IFormLinkDriver.PickDependantId() => OU();
        string IFormLinkDriver.PickDependantName() => PU();
        void IFormLinkDriver.ShowDonations() => CU();
        void IFormLinkDriver.ListSelection(ListSelectionType type, string tab, string col, int row) => SU(type, tab, col, row);
        void IFormLinkDriver.MaritalStatusChange() => HU();
        void IFormLinkDriver.ShowError(string error) => EU(error);
        /// <summary>
        /// The two ShowError overloads are told apart by argument count, and each reaches the EU
        /// overload of the same shape.
        /// </summary>
        void IFormLinkDriver.ShowError(string enMsg, string frMsg, TaxEngineSeverity sev) => EU(enMsg, frMsg, sev);
        void IFormLinkDriver.ShowNLInsert() => RU();
        void IFormLinkDriver.ShowLogging() => VF();
        void IFormLinkDriver.ShowMBL6130() => ZF();
        void IFormLinkDriver.ShowTP1Line128() => KF();
        void IFormLinkDriver.FileT1013() => AF();
        void IFormLinkDriver.FileT1135() => MF();
        void IFormLinkDriver.ShowOntarioONBENHelp() => XF();
        void IFormLinkDriver.ShowCPT30() => QF();
        void IFormLinkDriver.HandleTSLIPButton(object sender) => BF(sender);
        void IFormLinkDriver.ShowHelpMessage(string title, string msg) => DF(title, msg);
        void IFormLinkDriver.ShowPensionOptimizer(bool isT10132) => FF(isT10132);
        void IFormLinkDriver.ShowLRCodes() => JF();
        void IFormLinkDriver.PrintForm(string tab, string col) => GF(tab, col);
        void IFormLinkDriver.ShowT1135_AT(string colName) => WF(colName);
        void IFormLinkDriver.ShowHTTPpage(string url) => UF(url);
    }
}

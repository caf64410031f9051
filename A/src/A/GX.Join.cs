using System;
using ZenleRex;

namespace A
{
    // GX serves 005's ITaxReturnsMgr (IG: GX.ReturnsMgrAndHandlers, in order) and IFormLinkDriver (GG: GX.ReturnsAndFormLinks, GX.FormDialogsAndSaving, GX.LanguageAndDisplay) under its own names.
    public partial class GX
    {
        ITaxExplorer ITaxReturnsMgr.TaxFileExplorer => TF;
        bool ITaxReturnsMgr.Enterprise => IF;
        bool ITaxReturnsMgr.DBServicesEnabled => YF;
        bool ITaxReturnsMgr.SupportsGetPassword => OF;
        string ITaxReturnsMgr.Password => PF;
        bool ITaxReturnsMgr.OpeningBackupFile { get => CF; set => CF = value; }
        public void SetCursor(bool busy) => SF(busy);
        void ITaxReturnsMgr.ReportError(string msgE, string msgF, TaxEngineSeverity sev) => HF(msgE, msgF, sev);
        bool ITaxReturnsMgr.ShowMessage(string title, string message) => RF(title, message);
        string ITaxReturnsMgr.GetPassword(string errMsg, string backupLink, out int ret) => VX(errMsg, backupLink, out ret);
        void ITaxReturnsMgr.CreateReturnUI() => ZX();
        void ITaxReturnsMgr.SetTitle(string title) => KX(title);
        void ITaxReturnsMgr.ReturnLoaded(bool isNewRet) => AX(isNewRet);
        void ITaxReturnsMgr.ReturnSelected(int sin, TaxProcessor proc) => MX(sin, proc);
        void ITaxReturnsMgr.InitT183() => UX();

        void GG.gotoTSlip(int indx) => WM(indx);
        void GG.gotoRL(int indx) => DM(indx);
        void GG.T1Page(int index) => TM(index);
        bool GG.ConfirmCopy(string from) => IM(from);
        bool GG.ConfirmClear(string from) => YM(from);
        void GG.ShowFS12Att() => OM();
        void GG.ShowPS12Att() => PM();
        void GG.ShowFS3Att() => CM();
        void GG.ShowDetailedAmount(string table, string msgE, string msgF) => SM(table, msgE, msgF);
        void GG.StartWizard() => HM();
        void GG.ShowT1Line104() => EM();
        void GG.ShowTslipForm(string form) => RM(form);
        void GG.ShowT1Line130() => VU();
        void GG.ShowT1Line115() => ZU();
        void GG.AddTaxForm(string toForm) => KU(toForm);
        void GG.ShowT1Line6802() => AU();
        DateTime GG.PickDate(DateTime maxDate, DateTime dateVal, out bool isClear) => MU(maxDate, dateVal, out isClear);
        void GG.ShowT1Line207() => UU();
        void GG.ShowT1Line256() => FU();
        void GG.ShowMedicaExp() => XU();
        void GG.ShowRRSP() => GU();
        void GG.ShowDEPS() => LU();
        void GG.ShowMovingExpenses() => BU();
        void GG.ShowFT777() => WU();
        void GG.ShowFT776() => DU();
        void GG.ShowTP128() => TU();
        void GG.ShowFT2042() => IU();
        void GG.ShowFT2124(int type) => YU(type);
        int GG.PickDependantId() => OU();
        string GG.PickDependantName() => PU();
        void GG.ShowDonations() => CU();
        void GG.ListSelection(ListSelectionType type, string tab, string col, int row) => SU(type, tab, col, row);
        void GG.MaritalStatusChange() => HU();
        void GG.ShowError(string error) => EU(error);
        void GG.ShowError(string enMsg, string frMsg, TaxEngineSeverity sev) => EU(enMsg, frMsg, sev);
        void GG.ShowNLInsert() => RU();
        void GG.ShowLogging() => VF();
        void GG.ShowMBL6130() => ZF();
        void GG.ShowTP1Line128() => KF();
        void GG.FileT1013() => AF();
        void GG.FileT1135() => MF();
        void GG.ShowOntarioONBENHelp() => XF();
        void GG.ShowCPT30() => QF();
        void GG.HandleTSLIPButton(object sender) => BF(sender);
        void GG.ShowHelpMessage(string title, string msg) => DF(title, msg);
        void GG.ShowPensionOptimizer(bool isT10132) => FF(isT10132);
        void GG.ShowLRCodes() => JF();
        void GG.PrintForm(string tab, string col) => GF(tab, col);
        void GG.ShowT1135_AT(string colName) => WF(colName);
        void GG.ShowHTTPpage(string url) => UF(url);
    }
}

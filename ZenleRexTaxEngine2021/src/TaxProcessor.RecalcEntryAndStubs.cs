using System.Data;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxProcessor : T5013ProcessorBase
    {
        /// <summary>The 2021 top federal rate, at which T1206 taxes split income.</summary>
        const double TU = 0.33;

        /// <summary>
        /// Routes a change raised by the engine manager: form ids ("frm...") go to ProcessForm, table
        /// names to ProcessChange.
        /// </summary>
        private void BXR(string tableName, string columnName, int row)
        {
            if (tableName.StartsWith("frm"))
            {
                ProcessForm(tableName, columnName, row);
            }
            else
            {
                ProcessChange(tableName, columnName, row);
            }
        }

        /// <summary>
        /// The full recalculation: income leads on to net income, federal, provincial tax and the result.
        /// </summary>
        private void DL()
        {
            ProcessIncome();
            CalculateSummary();
        }

        private void XL(bool netIncomeOnly)
        {
            ProcessNetIncome(netIncomeOnly);
        }

        /// <summary>The spouse link changed: relink and recalculate.</summary>
        private void DB(object sender)
        {
            RefreshLinkOption();
            DL();
        }

        /// <summary>The filer's CPP is worked on RC381 (inter-provincial): one of its amounts is entered.</summary>
        private bool ERR
        {
            get
            {
                TaxDataRep.RC381Row row = engMgr.DataCache.RC381.Rows[rowId] as TaxDataRep.RC381Row;
                return row != null && (row.Line1_3 > 0 || row.Line1_4 > 0 || row.Line3_4 > 0 || row.Line4_3 > 0);
            }
        }

        /// <summary>RC381 replaces Schedule 8: its amounts are cleared (PMR).</summary>
        private void ResetFS8(bool quebec)
        {
            PMR();
        }

        /// <summary>The filer resides in Canada for the whole year (no entry or departure date).</summary>
        protected bool Residency => userInfo.IsEntryDateNull() && userInfo.IsDepartureDateNull();

        /// <summary>
        /// The Schedule 5 spouse line applies above the spouse amount's base: the line 30300 maximum plus the
        /// infirm addition.
        /// </summary>
        static double XS => s1L300MaxAmnt + HR;

        /// <summary>The amount of one line of the return, read by its column id (the table where it is held).</summary>
        private double DMR(string column, string table)
        {
            return GetValue(table.Length == 0 ? (DataTable)engMgr.DataCache.UserTaxResult : engMgr.FindTable(table), column);
        }

        // Steps whose own calculation nothing in the code describes: each leaves the return as it is.
        private void ResetNETFILE() { }
        private void SetNETFILE() { }
        private void WriteResult(bool quebec) { }
        private void AMal() { }
        private void AXR() { }
        private void ML() { }
        private void OC() { }
        private void RXR() { }
        private void UXR() { }
        private void IMR() { }
        private void JMR(TaxDataRep.FS6Row form) { }
        private void OPAObligationRepaymentProcessed() { }
        private void ProcessDNA() { }
        private void ProcessLine30() { }
        private void ProcessFirstHomeCredit() { }
        private void ProcessCreditAmount25() { }
        private void DependAdjust() { }
        private void DependAdjustment() { }
        private void DependFinalAdjustment() { }
        private void RecalcDependants() { }
        private void DivideM219(bool spouse) { }
        private void DoDetail5(string table, int row, int dependant) { }
        private bool CheckRelation(string firstName) { return true; }
        private bool SL() { return false; }
        private double HMR(double t4Contributions, double months, bool deceased) { return 0d; }
        private double VMR() { return 0d; }
        private double SSR => 0d;

        // The per-form steps of ProcessChange and ProcessForm whose forms nothing describes.
        private void VB() { }
        private void YMR() { }
        private void AMR() { }
        private void CB() { }
        private void QMR() { }
        private void YRR() { }
        private void KMR() { }
        private void FRR() { }
        private void BMR() { }
        private void RRR() { }
        private void HRR() { }
        private void ORR() { }
        private void PRR() { }
        private void NRR() { }
        private void FXR() { }
        private void YB() { }
        private void ZXR() { }
        private void VXR(bool spouse) { }
        private void IRR() { }
        private void GXR() { }
        private void NXR() { }
        private void WXR(string column) { }
        private void KXR() { }
        private void DXR() { }
        private void EXR() { }

        // TaxProcessor2021 names tables and columns by their hidden-string ids.
        private double GetMultiValue(DataTable dt, int column) { return GetMultiValue(dt, global::A.MU.R(column)); }
        private double GetValue(int table, int column) { return GetValue(global::A.MU.R(table), global::A.MU.R(column)); }
        private double GetValue(DataTable dt, int column) { return GetValue(dt, global::A.MU.R(column)); }
        private bool IsChecked(DataRow row, int column) { return IsChecked(row, global::A.MU.R(column)); }
        private DataRowCollection GetRows(int table) { return GetRows(global::A.MU.R(table)); }
        private void SetValue(int table, int column, double val) { SetValue(global::A.MU.R(table), global::A.MU.R(column), val); }
    }
}

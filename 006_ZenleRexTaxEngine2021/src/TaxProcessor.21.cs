namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxProcessor : T5013ProcessorBase
    {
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
            SetLinkOption();
            DL();
        }
    }
}

using System.Data;

namespace ZenleRex.TDD.Schema
{
    /// <summary>
    /// One taxpayer's downloaded tax data: a table per slip kind, named as the slip in the reply
    /// without its "Slip" ending, a row per slip, an IssuerName column and a column per box.
    /// </summary>
    public class TDDDataRep : DataSet
    {
        public TDDDataRep()
        {
            DataSetName = "TDDDataRep";
            foreach (string name in new string[] { "T4", "T4AOAS", "T4AP", "T4A", "T4E", "RC210", "RC62", "T5", "T4RSP", "T4RIF",
                "T5007", "T3", "T5008", "RRSPContributionReceipt", "ManitobaRentAssist", "PRPP", "T1204", "T2202", "T5013" })
                Tables.Add(name).Columns.Add("IssuerName", typeof(string));
            Tables.Add("TuitionEducationTextBook");
            Tables.Add("BusinessInvestmentLossAmounts");
        }

        public DataTable T4 => Tables["T4"];
        public DataTable T4A => Tables["T4A"];
        public DataTable T4E => Tables["T4E"];
        public DataTable T4AOAS => Tables["T4AOAS"];
        public DataTable T4AP => Tables["T4AP"];
        public DataTable T4RSP => Tables["T4RSP"];
        public DataTable T4RIF => Tables["T4RIF"];
        public DataTable T5007 => Tables["T5007"];
        public DataTable T3 => Tables["T3"];
        public DataTable T5 => Tables["T5"];
        public DataTable T5008 => Tables["T5008"];
        public DataTable T5013 => Tables["T5013"];
        public DataTable T1204 => Tables["T1204"];
        public DataTable T2202 => Tables["T2202"];
        public DataTable PRPP => Tables["PRPP"];
        public DataTable RC62 => Tables["RC62"];
        public DataTable RC210 => Tables["RC210"];
        public DataTable RRSP => Tables["RRSPContributionReceipt"];
        public DataTable RentAssist => Tables["ManitobaRentAssist"];
        public DataTable TuitionEducationTextBook => Tables["TuitionEducationTextBook"];
        public DataTable BusinessInvestmentLossAmounts => Tables["BusinessInvestmentLossAmounts"];
    }
}

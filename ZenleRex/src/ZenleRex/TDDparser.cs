using System;
using System.Data;
using System.Reflection;
using ZenleRex.TDD.Schema;
using ZenleRex.TDD_SOAP;

namespace ZenleRex
{
    /// <summary>
    /// Turns a tax-data reply into one TaxPayerData per taxpayer item, its slips and carry-over
    /// amounts entered in a TDDDataRep, each slip marked loaded.
    /// </summary>
    public class TDDparser
    {
        public TaxPayerData[] TaxPayers;

        public TDDparser(TaxDataDelivery dd)
        {
            IndividualIncomeTaxDataType[] items = dd.TaxData ?? new IndividualIncomeTaxDataType[0];
            TaxPayers = new TaxPayerData[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                // Fields are set on the array slot itself and no instance is ever created for a
                // slot, so TaxPayerData must be a value type.
                TaxPayers[i].user_id = items[i].IndividualTaxpayerIdentifier;
                // A missing Summary reads as NO_DATA.
                TaxPayers[i].code = items[i].Summary != null ? items[i].Summary.ResultCode : SINLevelReturnType.NO_DATA;
                TaxPayers[i].data_rep = new TDDDataRep();
                if (items[i].Slips != null)
                    foreach (PropertyInfo prop in typeof(Slips).GetProperties())
                        if (prop.GetValue(items[i].Slips) is SlipType[] slips)
                            foreach (SlipType slip in slips)
                                AddSlip(TaxPayers[i].data_rep.Tables[prop.Name.Substring(0, prop.Name.Length - 4)], slip);
                if (items[i].CarryOver != null)
                {
                    AddAmounts(TaxPayers[i].data_rep.TuitionEducationTextBook, items[i].CarryOver.FederalTuitionEducationTextBookAmounts);
                    AddAmounts(TaxPayers[i].data_rep.BusinessInvestmentLossAmounts, items[i].CarryOver.BusinessInvestmentLossAmounts);
                }
            }
        }

        private static void AddSlip(DataTable table, SlipType slip)
        {
            DataRow row = table.NewRow();
            row["IssuerName"] = slip.IssuerName;
            // The load marker CO lists a slip by: A, or M in T5013.
            row[table.TableName == "T5013" ? "M" : "A"] = 1;
            foreach (SlipAmountType amount in slip.Amount ?? new SlipAmountType[0])
            {
                // Box columns are added as decimal the first time they are seen and stay for the
                // whole table, so earlier rows read DBNull there. A code repeated in one slip
                // keeps its last value.
                if (!table.Columns.Contains(amount.code))
                    table.Columns.Add(amount.code, typeof(decimal));
                row[amount.code] = amount.Value;
            }
            table.Rows.Add(row);
        }

        private static void AddAmounts(DataTable table, AmountForYearType[] amounts)
        {
            // The presence of TaxYear stands for both columns. Rows.Add fills by position, so
            // TaxYear and Amount must be the table's first two columns.
            if (!table.Columns.Contains("TaxYear"))
            {
                table.Columns.Add("TaxYear", typeof(string));
                table.Columns.Add("Amount", typeof(decimal));
            }
            foreach (AmountForYearType amount in amounts ?? new AmountForYearType[0])
                table.Rows.Add(amount.TaxYear, amount.Amount);
        }
    }
}

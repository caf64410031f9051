using System;
namespace ZenleRex.TaxEngine2021
{
    public class OntarioTaxProcessor : ProvincialTaxProcessor
    {
        public OntarioTaxProcessor(TaxEngineManager currentEngineMgr, int rowNumber) : base(currentEngineMgr, rowNumber)
        {
            // ON428 2021
            p428Value.limits = new double[] { 45142d, 90287d, 150000d, 220000d };
            p428Value.rates = new double[] { 0.0505, 0.0915, 0.1116, 0.1216, 0.1316 };
            p428Value.basic = 10880d;
            p428Value.spouseBase = 10162d;
            p428Value.spouseMax = 9238d;
            p428Value.age = 5312d;
            p428Value.ageBase = 39546d;
            p428Value.pensionMax = 1504d;
            p428Value.disability = 8790d;
            p428Value.medMax = 2462d;
            p428Value.donationRate = 0.1116;
            p428Value.divElig = 0.10;
            p428Value.divOther = 0.029863;
            PWS.Line5808_5 = 0.15;
        }

        public override string ProvSymbol
        {
            get { return "ON"; }
        }

        protected override string ProvNetfile
        {
            get { return "ProvNetfileON"; }
        }

        /// <summary>
        /// ON428: the tax after credits plus the surtax (20% above 4,874 and 36% above 6,237), less the dividend
        /// credit, the tax
        /// reduction (twice 251 and 464 a child under 19, less that tax), the foreign tax credit and the
        /// low-income individuals and families credit, plus the Ontario health premium.
        /// </summary>
        protected override void ProcessP428()
        {
            TaxDataRep.P428Row row = engMgr.DataCache.P428.Rows[rowId] as TaxDataRep.P428Row;
            if (row == null)
            {
                return;
            }
            ComputeP428(row);
            double basic = Sub(row.Line42, row.Line43);
            row.Line49 = DolMultiply(Sub(basic, 4874d), 0.20) + DolMultiply(Sub(basic, 6237d), 0.36);
            row.Line50 = Sub(basic + row.Line49, row.Line44);
            row.Line51 = Math.Min(row.Line50, Sub(2 * (251d + 464d * ChildrenUnder(19)), row.Line50));
            row.Line52 = Sub(row.Line50, row.Line51);
            // Low-income individuals and families: 5.05% of employment income up to 850, less 10% of the net
            // income above 30,000 (of the family income above 60,000 when larger).
            double lift = Math.Max(DolMultiply(Sub(userNetIncome.Line236, 30000d), 0.10), IsMaried ? DolMultiply(Sub(userNetIncome.Line236 + SpouseNetIncome, 60000d), 0.10) : 0d);
            row.Line53 = Sub(Math.Min(850d, DolMultiply(userIncome.Line101, 0.0505)), lift);
            double ti = userTaxableIncome.Line260;
            row.Line55 = ti <= 20000d ? 0d : ti <= 36000d ? Math.Min(300d, DolMultiply(ti - 20000d, 0.06))
                : ti <= 48000d ? Math.Min(450d, 300d + DolMultiply(ti - 36000d, 0.06))
                : ti <= 72000d ? Math.Min(600d, 450d + DolMultiply(ti - 48000d, 0.25))
                : ti <= 200000d ? Math.Min(750d, 600d + DolMultiply(ti - 72000d, 0.25))
                : Math.Min(900d, 750d + DolMultiply(ti - 200000d, 0.25));
            ComputeNetTax(row, Sub(row.Line52, row.Line53));
            row.Line60 += row.Line55;
            ProcessT1206();
            ProcessP479();
        }

        protected override void ProcessP479()
        {
            NoP479();
        }
    }
}

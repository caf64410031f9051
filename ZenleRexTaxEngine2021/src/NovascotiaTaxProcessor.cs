namespace ZenleRex.TaxEngine2021
{
    public class NovascotiaTaxProcessor : ProvincialTaxProcessor
    {
        public NovascotiaTaxProcessor(TaxEngineManager currentEngineMgr, int rowNumber) : base(currentEngineMgr, rowNumber)
        {
            // NS428 2021
            p428Value.limits = new double[] { 29590d, 59180d, 93000d, 150000d };
            // Five rates for four limits; rates stays one entry longer than limits.
            p428Value.rates = new double[] { 0.0879, 0.1495, 0.1667, 0.175, 0.21 };
            p428Value.basic = 8481d;
            p428Value.spouseBase = 9329d;
            p428Value.spouseMax = 8481d;
            p428Value.age = 4141d;
            p428Value.ageBase = 30828d;
            p428Value.pensionMax = 1173d;
            p428Value.disability = 7341d;
            p428Value.medMax = 1637d;
            p428Value.donationRate = 0.21;
            p428Value.divElig = 0.0885;
            p428Value.divOther = 0.0299;
            PWS.Line5808_5 = 0.15;
        }

        public override string ProvSymbol
        {
            get { return "NS"; }
        }

        protected override string ProvNetfile
        {
            get { return "ProvNetfileNS"; }
        }

        /// <summary>NS428: the basic amount rises by up to 3,000, less 6% of the taxable income above 25,000.</summary>
        protected override void ProcessP428()
        {
            // Without a P428 row for this index nothing is computed, and neither T1206 nor P479
            // runs.
            TaxDataRep.P428Row row = engMgr.DataCache.P428.Rows[rowId] as TaxDataRep.P428Row;
            if (row == null)
            {
                return;
            }
            // The 8481 here must match the constructor's basic, because this line replaces that
            // value on every call, before ComputeP428 runs. With Line260 at 50,000, the 25,000
            // above the threshold times 0.06 is 1,500, so basic = 8,481 + (3,000 - 1,500) = 9,981.
            // At 75,000 the reduction reaches the full 3,000.
            p428Value.basic = 8481d + Sub(3000d, DolMultiply(Sub(userTaxableIncome.Line260, 25000d), 0.06));
            ComputeP428(row);
            // No surtax is added here, so ComputeNetTax receives Line48 alone.
            ComputeNetTax(row, row.Line48);
            ProcessT1206();
            ProcessP479();
        }

        /// <summary>
        /// NS runs NoP479 in place of the P479 computation.
        /// </summary>
        protected override void ProcessP479()
        {
            NoP479();
        }
    }
}

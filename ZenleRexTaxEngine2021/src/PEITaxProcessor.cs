namespace ZenleRex.TaxEngine2021
{
    public class PEITaxProcessor : ProvincialTaxProcessor
    {
        public PEITaxProcessor(TaxEngineManager currentEngineMgr, int rowNumber) : base(currentEngineMgr, rowNumber)
        {
            // PE428 2021
            p428Value.limits = new double[] { 31984d, 63969d };
            // Three rates for two limits; rates stays one entry longer than limits.
            p428Value.rates = new double[] { 0.098, 0.138, 0.167 };
            p428Value.basic = 10500d;
            p428Value.spouseBase = 9809d;
            p428Value.spouseMax = 8918d;
            p428Value.age = 3764d;
            p428Value.ageBase = 28019d;
            p428Value.pensionMax = 1000d;
            p428Value.disability = 6890d;
            p428Value.medMax = 1678d;
            p428Value.donationRate = 0.167;
            p428Value.divElig = 0.105;
            p428Value.divOther = 0.0274;
            PWS.Line5808_5 = 0.15;
        }

        public override string ProvSymbol
        {
            get { return "PE"; }
        }

        protected override string ProvNetfile
        {
            get { return "ProvNetfilePE"; }
        }

        /// <summary>PE428: the tax after credits, plus the surtax of 10% of it above 12,500.</summary>
        protected override void ProcessP428()
        {
            TaxDataRep.P428Row row = engMgr.DataCache.P428.Rows[rowId] as TaxDataRep.P428Row;
            // Without a P428 row for this index nothing is computed, and neither T1206 nor P479
            // runs.
            if (row == null)
            {
                return;
            }
            ComputeP428(row);
            // With Line48 at 15,000, Line49 = (15,000 - 12,500) x 0.10 = 250.
            row.Line49 = DolMultiply(Sub(row.Line48, 12500d), 0.10);
            // Line49 must be set before this call, which receives Line48 + Line49, or 15,250 in
            // the example above.
            ComputeNetTax(row, row.Line48 + row.Line49);
            ProcessT1206();
            ProcessP479();
        }

        /// <summary>
        /// PE runs NoP479 in place of the P479 computation.
        /// </summary>
        protected override void ProcessP479()
        {
            NoP479();
        }
    }
}

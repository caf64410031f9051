namespace ZenleRex.TaxEngine2021
{
    public class NWTTaxProcessor : ProvincialTaxProcessor
    {
        public NWTTaxProcessor(TaxEngineManager currentEngineMgr, int rowNumber) : base(currentEngineMgr, rowNumber)
        {
            // NT428 2021
            p428Value.limits = new double[] { 44396d, 88796d, 144362d };
            // rates must stay one entry longer than limits, as in every processor here: three
            // limits, four rates.
            p428Value.rates = new double[] { 0.059, 0.086, 0.122, 0.1405 };
            p428Value.basic = 15243d;
            p428Value.spouseBase = 15243d;
            p428Value.spouseMax = 15243d;
            p428Value.age = 7795d;
            p428Value.ageBase = 38893d;
            p428Value.pensionMax = 1000d;
            p428Value.disability = 12313d;
            p428Value.medMax = 2421d;
            // donationRate equals the top bracket rate, 0.1405.
            p428Value.donationRate = 0.1405;
            p428Value.divElig = 0.115;
            p428Value.divOther = 0.06;
            PWS.Line5808_5 = 0.15;
        }

        public override string ProvSymbol
        {
            get { return "NT"; }
        }

        protected override string ProvNetfile
        {
            get { return "ProvNetfileNT"; }
        }
    }
}

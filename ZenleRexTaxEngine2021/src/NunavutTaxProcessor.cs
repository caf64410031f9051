namespace ZenleRex.TaxEngine2021
{
    public class NunavutTaxProcessor : ProvincialTaxProcessor
    {
        public NunavutTaxProcessor(TaxEngineManager currentEngineMgr, int rowNumber) : base(currentEngineMgr, rowNumber)
        {
            // NU428 2021
            p428Value.limits = new double[] { 46740d, 93480d, 151978d };
            // Four rates for three limits; rates stays one entry longer than limits.
            p428Value.rates = new double[] { 0.04, 0.07, 0.09, 0.115 };
            p428Value.basic = 16467d;
            p428Value.spouseBase = 16467d;
            p428Value.spouseMax = 16467d;
            p428Value.age = 11413d;
            p428Value.ageBase = 38893d;
            // pensionMax is 2,000 here, against 1,000 in most of the other processors.
            p428Value.pensionMax = 2000d;
            p428Value.disability = 15097d;
            p428Value.medMax = 2421d;
            p428Value.donationRate = 0.115;
            p428Value.divElig = 0.0551;
            p428Value.divOther = 0.0261;
            PWS.Line5808_5 = 0.15;
        }

        public override string ProvSymbol
        {
            get { return "NU"; }
        }

        protected override string ProvNetfile
        {
            get { return "ProvNetfileNU"; }
        }
    }
}

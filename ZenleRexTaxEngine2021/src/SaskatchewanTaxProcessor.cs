namespace ZenleRex.TaxEngine2021
{
    public class SaskatchewanTaxProcessor : ProvincialTaxProcessor
    {
        public SaskatchewanTaxProcessor(TaxEngineManager currentEngineMgr, int rowNumber) : base(currentEngineMgr, rowNumber)
        {
            // SK428 2021
            p428Value.limits = new double[] { 45677d, 130506d };
            p428Value.rates = new double[] { 0.105, 0.125, 0.145 };
            p428Value.basic = 16225d;
            p428Value.spouseBase = 17848d;
            p428Value.spouseMax = 16225d;
            p428Value.age = 5148d;
            p428Value.ageBase = 38338d;
            p428Value.pensionMax = 1000d;
            p428Value.disability = 10032d;
            p428Value.medMax = 2562d;
            p428Value.donationRate = 0.145;
            p428Value.divElig = 0.11;
            p428Value.divOther = 0.01695;
            PWS.Line5808_5 = 0.15;
        }

        public override string ProvSymbol
        {
            get { return "SK"; }
        }

        protected override string ProvNetfile
        {
            get { return "ProvNetfileSK"; }
        }
    }
}

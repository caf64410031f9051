namespace ZenleRex.TaxEngine2021
{
    public class AlbertaTaxProcessor : ProvincialTaxProcessor
    {
        public AlbertaTaxProcessor(TaxEngineManager currentEngineMgr, int rowNumber) : base(currentEngineMgr, rowNumber)
        {
            // AB428 2021
            p428Value.limits = new double[] { 131220d, 157464d, 209952d, 314928d };
            p428Value.rates = new double[] { 0.1, 0.12, 0.13, 0.14, 0.15 };
            p428Value.basic = 19369d;
            p428Value.spouseBase = 19369d;
            p428Value.spouseMax = 19369d;
            p428Value.age = 5397d;
            p428Value.ageBase = 40179d;
            p428Value.pensionMax = 1491d;
            p428Value.disability = 14940d;
            p428Value.medMax = 2497d;
            p428Value.donationLowRate = 0.1;
            p428Value.donationRate = 0.21;
            p428Value.divElig = 0.0812;
            p428Value.divOther = 0.0218;
            PWS.Line5808_5 = 0.15;
        }

        public override string ProvSymbol
        {
            get { return "AB"; }
        }

        protected override string ProvNetfile
        {
            get { return "ProvNetfileAB"; }
        }
    }
}

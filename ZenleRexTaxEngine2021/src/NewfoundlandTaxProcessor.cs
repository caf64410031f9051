namespace ZenleRex.TaxEngine2021
{
    public class NewfoundlandTaxProcessor : ProvincialTaxProcessor
    {
        public NewfoundlandTaxProcessor(TaxEngineManager currentEngineMgr, int rowNumber) : base(currentEngineMgr, rowNumber)
        {
            // NL428 2021
            p428Value.limits = new double[] { 38081d, 76161d, 135973d, 190363d };
            // Five rates for four limits; rates stays one entry longer than limits.
            p428Value.rates = new double[] { 0.087, 0.145, 0.158, 0.173, 0.183 };
            p428Value.basic = 9536d;
            p428Value.spouseBase = 8572d;
            p428Value.spouseMax = 7792d;
            p428Value.age = 6087d;
            p428Value.ageBase = 33359d;
            p428Value.pensionMax = 1000d;
            p428Value.disability = 6437d;
            p428Value.medMax = 2149d;
            // donationRate equals the top bracket rate, 0.183.
            p428Value.donationRate = 0.183;
            p428Value.divElig = 0.054;
            p428Value.divOther = 0.035;
            PWS.Line5808_5 = 0.15;
        }

        public override string ProvSymbol
        {
            get { return "NL"; }
        }

        protected override string ProvNetfile
        {
            get { return "ProvNetfileNL"; }
        }
    }
}

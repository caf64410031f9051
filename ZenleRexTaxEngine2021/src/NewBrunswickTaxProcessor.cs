namespace ZenleRex.TaxEngine2021
{
    public class NewBrunswickTaxProcessor : ProvincialTaxProcessor
    {
        public NewBrunswickTaxProcessor(TaxEngineManager currentEngineMgr, int rowNumber) : base(currentEngineMgr, rowNumber)
        {
            // NB428 2021
            p428Value.limits = new double[] { 44887d, 89775d, 145955d, 166280d };
            // Five rates for four limits; rates stays one entry longer than limits.
            p428Value.rates = new double[] { 0.0968, 0.1482, 0.1652, 0.1784, 0.203 };
            p428Value.basic = 10564d;
            p428Value.spouseBase = 9868d;
            p428Value.spouseMax = 8970d;
            p428Value.age = 5158d;
            p428Value.ageBase = 38400d;
            p428Value.pensionMax = 1000d;
            p428Value.disability = 8554d;
            p428Value.medMax = 2344d;
            // donationRate is set separately and is not taken from rates; here it is 0.1795, while
            // the top rate is 0.203.
            p428Value.donationRate = 0.1795;
            p428Value.divElig = 0.14;
            p428Value.divOther = 0.0275;
            PWS.Line5808_5 = 0.15;
        }

        public override string ProvSymbol
        {
            get { return "NB"; }
        }

        protected override string ProvNetfile
        {
            get { return "ProvNetfileNB"; }
        }
    }
}

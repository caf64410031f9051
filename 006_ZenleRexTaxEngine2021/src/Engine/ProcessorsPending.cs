// TaxApplication.CreateProcessor names QuebecTaxProcessor before its own files compile.
namespace ZenleRex.TaxEngine2021
{
    /// <summary>A province whose processor computes no provincial amounts.</summary>
    public abstract class PendingProvinceTaxProcessor : ProvincialTaxProcessor
    {
        protected PendingProvinceTaxProcessor(TaxEngineManager m, int r) : base(m, r) { }
        public override void ClaimCredits(bool claim) { }
        public override void ClaimProvSpousalCredits(bool claim) { }
        public override double Line5860 { get { return 0d; } set { } }
        protected override void ProcessP428() { }
        protected override void ProcessP479() { }
        protected override double T1206LineCol3 => 0d;
        protected override double T1206LineCol4 { set { } }
        protected override double T1206LineCol5 => 0d;
        protected override double T1206LineCol6 => 0d;
        protected override double T1206LineCol7 => 0d;
        protected override double T1206LineCol8 => 0d;
        protected override double T1206LineCol9 => 0d;
        protected override double T1206LineCol10 => 0d;
        protected override double T1206L5844 => 0d;
        protected override double T1206L5848 => 0d;
    }
    public class QuebecTaxProcessor : PendingProvinceTaxProcessor { public QuebecTaxProcessor(TaxEngineManager m, int r, bool f) : base(m, r) { } }
}

// TEMPORARY build scaffold, not part of the engine: TaxApplication.CreateProcessor names the
// processor classes before their own files (TaxProcessor*.cs, TaxFormProcessor*.cs and the
// provincial processors, helper 006proc) compile. Delete this file when those files join the build.
namespace ZenleRex.TaxEngine2021
{
    /// <summary>TEMPORARY: the provinces whose processor is not written yet compute no provincial amounts.</summary>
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
    public class OntarioTaxProcessor : PendingProvinceTaxProcessor { public OntarioTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class AlbertaTaxProcessor : PendingProvinceTaxProcessor { public AlbertaTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class NewfoundlandTaxProcessor : PendingProvinceTaxProcessor { public NewfoundlandTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class PEITaxProcessor : PendingProvinceTaxProcessor { public PEITaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class NovascotiaTaxProcessor : PendingProvinceTaxProcessor { public NovascotiaTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class NewBrunswickTaxProcessor : PendingProvinceTaxProcessor { public NewBrunswickTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class SaskatchewanTaxProcessor : PendingProvinceTaxProcessor { public SaskatchewanTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class NWTTaxProcessor : PendingProvinceTaxProcessor { public NWTTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class NunavutTaxProcessor : PendingProvinceTaxProcessor { public NunavutTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
}

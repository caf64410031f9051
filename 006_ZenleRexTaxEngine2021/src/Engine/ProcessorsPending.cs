// TEMPORARY build scaffold, not part of the engine: TaxApplication.CreateProcessor names the
// processor classes before their own files (TaxProcessor*.cs, TaxFormProcessor*.cs and the
// provincial processors, helper 006proc) compile. Delete this file when those files join the build.
namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxFormProcessor
    {
        public static bool IsMAC;
        protected TaxEngineManager engMgr;
        public TaxFormProcessor(TaxEngineManager currentEngineMgr) { engMgr = currentEngineMgr; }
    }

    public abstract partial class TaxProcessor : TaxFormProcessor
    {
        public TaxProcessor(TaxEngineManager currentEngineMgr, int returnId) : base(currentEngineMgr) { }
        public virtual void EndLoadingCallBack(object sender) { }
    }

    public class OntarioTaxProcessor : TaxProcessor { public OntarioTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class AlbertaTaxProcessor : TaxProcessor { public AlbertaTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class BCTaxProcessor : TaxProcessor { public BCTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class NewfoundlandTaxProcessor : TaxProcessor { public NewfoundlandTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class PEITaxProcessor : TaxProcessor { public PEITaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class NovascotiaTaxProcessor : TaxProcessor { public NovascotiaTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class NewBrunswickTaxProcessor : TaxProcessor { public NewBrunswickTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class QuebecTaxProcessor : TaxProcessor { public QuebecTaxProcessor(TaxEngineManager m, int r, bool f) : base(m, r) { } }
    public class ManitobaTaxProcessor : TaxProcessor { public ManitobaTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class YukonTaxProcessor : TaxProcessor { public YukonTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class SaskatchewanTaxProcessor : TaxProcessor { public SaskatchewanTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class NWTTaxProcessor : TaxProcessor { public NWTTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
    public class NunavutTaxProcessor : TaxProcessor { public NunavutTaxProcessor(TaxEngineManager m, int r) : base(m, r) { } }
}

namespace ZenleRex.TaxEngine2021
{
    /// <summary>TP-80, the Quebec form of business income: the T2124 processor on a Quebec return.</summary>
    public class TP80Processor : TaxFormT2124Processor
    {
        public TP80Processor(TaxEngineManager currentEngineMgr, int row) : base(currentEngineMgr, row) { }
        public void LocalProcessForm() { ProcessForm(); }
        // The TP-80 form carries no fields of its own in the TP1D file.
        public MRQXML.TP1DDeclarationFormulaire_TP1DTP_80 GenerateQCXMLNetfileSFD(MRQXML.TP1DDeclarationFormulaire_TP1DTP_80 form, byte nextSFDId) { return form; }
    }
    /// <summary>TP-128, the Quebec form of rental income: the T776 processor on a Quebec return.</summary>
    public class TP128Processor : TaxFormT776Processor
    {
        public TP128Processor(TaxEngineManager currentEngineMgr, int row) : base(currentEngineMgr, row) { }
        // The TP-128 form carries no fields of its own in the TP1D file.
        public MRQXML.TP1DDeclarationFormulaire_TP1DTP_128 GenerateQCXMLNetfileSFD(MRQXML.TP1DDeclarationFormulaire_TP1DTP_128 form, byte nextSFDId) { return form; }
    }
}

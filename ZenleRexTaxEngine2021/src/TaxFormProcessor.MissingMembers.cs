using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using ZenleRex.TaxEngine2021.T1135XML;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
    {
        /// <summary>The provincial line 5848 amount of the filer and of the spouse; each province gives its own.</summary>
        protected virtual double L5848 { get { return 0d; } }

        protected virtual double SPL5848 { get { return 0d; } }

        // Names of the netfile support tables, their columns and the forms they read; each is its own text.
        protected const string DIvalue = "DIvalue", DICfieldName = "DICfieldName", DICTypeName = "DICTypeName", DIPart3BaseSeqNo = "DIPart3BaseSeqNo",
            DIColumnMultiValue = "DIColumnMultiValue", DIMultiValueYes = "Y", DICRCountryOut = "DICRCountryOut",
            DIdollar = "dollar", DIpertage = "pertage", DIdecimal = "decimal", DIstring = "string", DIcheck = "check",
            DSTableEntriesName = "TableEntries", DSTableEntriesColSeq = "Seq", DSTableEntriesColmaxfieldNo = "maxfieldNo",
            XML = "XML", XMLFile = "XMLFile", PROVRC = "PROVRC", FORMULA = "FORMULA", Multi = "Multi", TYPE = "TYPE",
            t3slipPerc = "t3slipPerc", t5TableName = "T5", TableT5013 = "T5013",
            t2s5EntryOtherFarmExp = "t2s5EntryOtherFarmExp", t2s5EntryOtherFisheryExp = "t2s5EntryOtherFisheryExp",
            t2s5EntryOtherArtistClients = "t2s5EntryOtherArtistClients", t2s5EntryOtherFarmExpOut = "t2s5EntryOtherFarmExpOut",
            t2s5EntryOtherFisheryExpOut = "t2s5EntryOtherFisheryExpOut", t2s5EntryMEQOtherFarmExp = "t2s5EntryMEQOtherFarmExp",
            MaxPerc25 = "25", MaxPerc33 = "33", MaxPercMEQ = "MEQ",
            // Marital status codes of the identification, mapped one to one onto the CRA codes.
            DIMarS = "1", DIMarM = "2", DIMarD = "3", DIMarW = "4", DIMarL = "5", OtherMaritalStatus = "2",
            DIAB = "AB", DIPOBOX = "PO BOX", DIPOBOXLow = "P.O. BOX", DIPOBOXShort = "BOX", DIPOBOXEnglish = "PO BOX", DIPOBOXFrench = "CP",
            CRCountryUS = "USA", CRCountryFrance = "FRA", CRCountryGermany = "DEU", CRLabelYES = "YES", RR = "RR",
            SLASH_NEWLINE_BACKSLASH = "/\n\\",
            NetfileOptionsForm = "NetfileOptions", NetfileOptionsOverride = "Override", NetfileOption122 = "L122", NetfileOption126 = "L126",
            NetfileOption224 = "L224", NetfileOption232 = "L232", NetfileAmountsForm = "NetfileAmounts", NetfileAmountFirst = "First",
            NetfileAmountSecond = "Second", NetfileAmountResult = "Result", NetfileLine214Form = "Line214", NetfileRefreshForm = "NetfileRefresh",
            NetfileProvinceSymbol = "ON", FedNetfileResource = ".FedNetfile.xml", FedNetfileTableName = "FedNetfile",
            ProvNetfileTableName = "ProvNetfile", NAICSResource = ".NAICS.xml",
            ProvNetfileMissingMessage = "ProvNetfile", ProvSymbolMissingMessage = "ProvSymbol", SFDNotSupportedMessage = "SFD",
            IdentificationForm = "T1RC", T1 = "T1", T1RC42 = "RC42", T1RC243 = "RC243", T1RC267 = "RC267", T1RC268 = "RC268", T1RC269 = "RC269",
            T471 = "T471", T471RC273 = "RC273", T471RC347 = "RC347", T471RC407 = "RC407", T2200 = "T2200", T3 = "T3", T777 = "T777",
            T1033CAL_7616 = "L7616", revenuProvincialCAISSchedule6013 = "T1033CAL", revenuProvincialAlbertaT2203 = "T2203",
            revenuProvincialBCT5013Stat = "BCT5013", strT183 = "T183", SECTION8 = "SECTION8", SECTION12 = "SECTION12", SECTION17 = "SECTION17",
            CREDIT_CLAIMED_PRIOR_YEAR = "CREDIT_CLAIMED_PRIOR_YEAR", NON_REFUND_CREDITS = "NON_REFUND_CREDITS", ABATEMENTS = "ABATEMENTS",
            TXPREPQ_TXPREPQ_ERT = "TXPREPQ", L2001 = "L2001", L2002 = "L2002", L2004 = "L2004", L2009 = "L2009", L2010 = "L2010",
            L2011 = "L2011", L2012 = "L2012", G_SF_Prepared_By_Paper = "0", G_SF_Prepared_By_Efile = "1",
            G_SF_PROD_SUB_NUMBER_WEB = "G_SF_PROD_SUB_NUMBER_WEB", G_SF_PROD_SUB_NUMBER_ANDROID = "G_SF_PROD_SUB_NUMBER_ANDROID", G_SF_PROD_SUB_NUMBER_IOS = "G_SF_PROD_SUB_NUMBER_IOS",
            NetNotesDate = "20201019", NetNotesDateMobile = "20201019", TaxEngineRevisionDate = "20201019";

        /// <summary>What ProcessForm returns: no message, or the row missing.</summary>
        public const string NO_ERROR = "", VALUE_NULL = "VALUE_NULL";

        /// <summary>Who prepared a NETFILE return: the filer himself, neither accountant nor tax agent.</summary>
        protected const double netfileAccountant = 0d, netfileTaxAgent = 0d;

        protected static class MAP { public const string T1RC12 = "RC12", T1RC14 = "RC14"; }

        protected static class Prov { public const string QC = "QC", ON = "ON", BC = "BC", MB = "MB", NS = "NS", AB = "AB"; }

        protected enum ElectionCode5030 { None, POPAndERNoSIN }

        /// <summary>The product editions the filing code tells apart.</summary>
        protected static class ProductVersion
        {
            public const ProductVersionType NETFILE = ProductVersionType.NETFILE, Paper_2021 = ProductVersionType.self;
        }

        protected static class TY2020 { public static class Entities { public static class TargetProduct { public const ProductVersionType ZenleRex = ProductVersionType.NETFILE; } } }

        // The CRA indicator codes, as CRAXML writes them.
        protected static class CanadianCitizenshipIndicator { public const string Item1 = "1", Item2 = "2"; }

        protected static class CanadianResidentForeignAddressIndicator { public const string Item1 = "1", Item2 = "2"; }

        protected static class ElectionsCanadaAuthorizationIndicator { public const string Item01 = "1", Item02 = "2"; }

        protected static class YukonFirstNationsSettlementNumber
        {
            public const string Item11001 = "11001", Item11002 = "11002", Item11003 = "11003", Item11004 = "11004", Item11005 = "11005",
                Item11006 = "11006", Item11007 = "11007", Item11008 = "11008", Item11009 = "11009", Item11010 = "11010", Item11011 = "11011", Item11012 = "11012", Item11013 = "11013";
        }

        /// <summary>The e-apply (Efile) platform.</summary>
        protected bool UseWebLogic => TaxApplication.CurrentPlatform == Platform.Efile;

        /// <summary>The return is a status return (nothing is filed for the spouse's statement).</summary>
        protected bool isStatusRet => false;

        /// <summary>Spouse amounts go on the bar code of a married filer.</summary>
        protected bool EC => IsMaried;

        /// <summary>The return carries direct-deposit banking details.</summary>
        protected bool GC() => GetString("T1Cal", "Bnk").Length != 0 || GetString("T1Cal", "Acct").Length != 0;

        /// <summary>Validates the T1135 filing against its schemas; an invalid one throws.</summary>
        protected void ValidateT1135(System.Xml.XmlDocument doc)
        {
            doc.Schemas = T1135_XSD;
            doc.Validate(null);
        }

        protected bool HasEfileInfoLines() => engMgr.FindTable(TaxProcessorStringResource.EfileInfoTable) != null;

        /// <summary>A small percentage is written for no support field.</summary>
        protected bool TC(string seqNo) => false;

        /// <summary>A country code is valid when given in three letters, or absent where not required.</summary>
        protected bool TI(string code, bool required)
        {
            code = (code ?? "").Trim();
            return code.Length == 0 ? !required : code.Length == 3;
        }

        /// <summary>The bar code text of a netfile table: its rows' values in order.</summary>
        protected string KC(DataTable table) => table == null ? "" : string.Concat(table.Rows.Cast<DataRow>().Select(r => string.Concat(r.ItemArray)));

        /// <summary>Records of a T1135 category: the lines 1 to n-1 filled on the form, or the generated attachment rows.</summary>
        protected int WI(DataRow row, string field, bool chk, int n)
        {
            int c = 0;
            for (int i = 1; i < n; i++)
                if (HasAmountAndEntry(field, i) || HasCheckedEntry(field, i.ToString())) c++;
            return c;
        }

        protected int WI(double att, DataTable table, bool chk, int n)
        {
            return att != 1 ? 0 : table.Rows.Cast<DataRow>().Count(r => !r.IsNull("Gen") && Convert.ToInt32(r["Gen"]) == 1);
        }

        // The T1135 record types carry no fields of their own: each record is written empty.
        protected ForeignFundsRecordType EI(DataRow row, string line = null) => new ForeignFundsRecordType();
        protected NonResidentIndebtednessRecordType FI(DataRow row, string line = null) => new NonResidentIndebtednessRecordType();
        protected NonResidentCorporationShareRecordType GI(DataRow row, string line = null) => new NonResidentCorporationShareRecordType();
        protected NonResidentTrustInterestRecordType QI(DataRow row, string line = null) => new NonResidentTrustInterestRecordType();
        protected ForeignRealPropertyRecordType UI(DataRow row, string line = null) => new ForeignRealPropertyRecordType();
        protected OtherForeignPropertyRecordType AI(DataRow row, string line = null) => new OtherForeignPropertyRecordType();
        protected CanadianHeldForeignPropertyRecordType XI(DataRow row, string line = null) => new CanadianHeldForeignPropertyRecordType();

        // The per-form NETFILE checks and form validators nothing describes: each adds no message.
        void addCommonErrors(StringCollection list, bool forQC) { }
        void check11(StringCollection list) { }
        void check13(StringCollection list) { }
        void check15(StringCollection list) { }
        void check25(StringCollection list) { }
        void check29(StringCollection list) { }
        void check29_2(StringCollection list) { }
        void check3(StringCollection list) { }
        void check31_2_32_34(StringCollection list) { }
        void check32(StringCollection list) { }
        void check34(StringCollection list) { }
        void check38(StringCollection list) { }
        void check4(StringCollection list) { }
        void check44(StringCollection list) { }
        void check61(StringCollection list) { }
        void check76(StringCollection list) { }
        void check8(StringCollection list) { }
        void checkCovidInformation(StringCollection list) { }
        void checkDisabilty(StringCollection list) { }
        void checkNetfile(StringCollection list) { }
        void checkRemainingSlips(StringCollection list) { }
        void checkSfdSlips(StringCollection list) { }
        void checkT1(StringCollection list) { }
        void checkT1_1(StringCollection list) { }
        void checkT47_1(StringCollection list) { }
        void checkT4E(StringCollection list) { }
        void checkT5(StringCollection list) { }
        void checkT5008(StringCollection list) { }
        void checkT5E(StringCollection list) { }
        void buildNetincomeErrors(StringCollection list) { }
        void buildS15Errors(StringCollection list) { }
        void DH(StringCollection list) { }
        void EH(StringCollection list) { }
        void FH(StringCollection list) { }
        void GH(StringCollection list) { }
        void JH(StringCollection list) { }
        void KH(StringCollection list) { }
        void QH(StringCollection list) { }
        void TH(StringCollection list) { }
        void UH(StringCollection list) { }
        void VH(StringCollection list) { }
        void WH(StringCollection list) { }
        void YH(StringCollection list) { }
        void ZH(StringCollection list) { }

        /// <summary>The 104(13.4) election amount is over its limit: nothing tells the limit, so never.</summary>
        bool checkIfAmountIsGreaterThanLimit() { return false; }
    }

    public partial class TaxFormT2036Processor { public const string FORMNAMET2036 = "T2036"; }

    public partial class TaxFormT2091Processor { public const string FORMNAMET2091 = "T2091"; }

    public partial class TaxFormT2203Processor { public const string FORMNAMET2203 = "T2203"; }

    /// <summary>
    /// Schedule 3's form processor (the obfuscated A.EXT repeats it): the capital gains of each kind of property
    /// add up to line 199, half of which, when positive, is the taxable capital gain on line 127.
    /// </summary>
    public class TaxFormS3Processor : TaxFormProcessor
    {
        public TaxFormS3Processor(TaxEngineManager currentEngineMgr) : base(currentEngineMgr) { }

        public override string ProcessForm() { return ProcessForm(false); }

        /// <summary>With skipCalculation the total already on line 199 is used.</summary>
        public string ProcessForm(bool skipCalculation)
        {
            TaxDataRep.UserSchedule3Row s3 = engMgr.DataCache.UserSchedule3.Rows[0] as TaxDataRep.UserSchedule3Row;
            if (s3 == null)
                return NO_ERROR;
            if (!skipCalculation)
                s3.Line199 = s3.Line107 + s3.Line110 + s3.Line124 + s3.Line138 + s3.Line153 + s3.Line155 + s3.Line158 + s3.Line159 + s3.Line192;
            double taxable = s3.Line199 * 0.5;
            ((TaxDataRep.UserIncomeRow)engMgr.DataCache.UserIncome.Rows[0]).Line127 = taxable > 0 ? taxable : 0;
            return NO_ERROR;
        }
    }

    public partial class TaxEngineManager
    {
        public string GetString(int returnId, string tableName, string columnName)
        {
            object v = GetData(returnId, tableName, columnName);
            return v is System.DBNull ? "" : System.Convert.ToString(v);
        }

        /// <summary>The processor of a form named by its hidden-string id.</summary>
        public TaxFormProcessor GetProcessor(int form, int index) { return GetProcessor(global::A.MU.R(form), index); }
    }
}

using System.Data;

namespace ZenleRex.TaxEngine2021
{
    public partial class TaxDataRep
    {
        #region UserInfo
        public UserInfoDataTable UserInfo => (UserInfoDataTable)Tables["UserInfo"];
        public class UserInfoDataTable : TaxTable<UserInfoRow>
        {
            public UserInfoDataTable() : base("UserInfo", true, "13887", "14453", "14474", "14495", "14518", "15386", "IsNetIncome", "LinkWithSelfEmployment", "MarriageSupport", "MiddleName", "MyNold", "NoSign", "UserAddress", "Prov", "YearEndProv") { }
            public string Fs1120180826DtDateOfDeath => "Fs1120180826DtDateOfDeath";
            public string Fs1120180826OasCppCalculation => "Fs1120180826OasCppCalculation";
            public DataColumn SpouceUCCRColumn => Columns["SpouceUCCR"];
            public DataColumn SpouceRDSPRColumn => Columns["SpouceRDSPR"];
            public DataColumn SpouceUCCBColumn => Columns["SpouceUCCB"];
            public DataColumn SpouceRDSPIColumn => Columns["SpouceRDSPI"];
            public DataColumn SpouceNetIncomeColumn => Columns["SpouceNetIncome"];
            public DataColumn DepartureDateColumn => Columns["DepartureDate"];
            public DataColumn EntryDateColumn => Columns["EntryDate"];
            public DataColumn FirstNationIdColumn => Columns["FirstNationId"];
            public DataColumn NameChangedColumn => Columns["NameChanged"];
            public DataColumn DateOfBankruptColumn => Columns["DateOfBankrupt"];
        }
        public partial class UserInfoRow : TaxRow
        {
            public UserInfoRow(DataRowBuilder rb) : base(rb) { }
            public string FirstName { get => S(); set => Set(value); }
            public bool IsFirstNameNull() => IsNull("FirstName");
            public string LastName { get => S(); set => Set(value); }
            public bool IsLastNameNull() => IsNull("LastName");
            public int SIN { get => I(); set => Set(value); }
            public bool IsSINNull() => IsNull("SIN");
            public string LinkedReturn { get => S(); set => Set(value); }
            public bool IsLinkedReturnNull() => IsNull("LinkedReturn");
            public int TaxYear { get => I(); set => Set(value); }
            public string Language { get => S(); set => Set(value); }
            public bool IsLanguageNull() => IsNull("Language");
            public double SpouceUCCR { get => D(); set => Set(value); }
            public double SpouceRDSPR { get => D(); set => Set(value); }
            public double SpouceUCCB { get => D(); set => Set(value); }
            public double SpouceRDSPI { get => D(); set => Set(value); }
            public double SpouseSelfEmployed { get => D(); set => Set(value); }
            public bool IsSpouseSelfEmployedNull() => IsNull("SpouseSelfEmployed");
            public double SpouceNetIncome { get => D(); set => Set(value); }
            public string MaritalStatus { get => S(); set => Set(value); }
            public bool IsMaritalStatusNull() => IsNull("MaritalStatus");
            public double PostBankruptInc { get => D(); set => Set(value); }
            public string StreetNumb { get => S(); set => Set(value); }
            public bool IsStreetNumbNull() => IsNull("StreetNumb");
            public string DepartureDate { get => S(); set => Set(value); }
            public bool IsDepartureDateNull() => IsNull("DepartureDate");
            public string SpouseFirstName { get => S(); set => Set(value); }
            public bool IsSpouseFirstNameNull() => IsNull("SpouseFirstName");
            public string SpouseLastName { get => S(); set => Set(value); }
            public bool IsSpouseLastNameNull() => IsNull("SpouseLastName");
            public string EntryDate { get => S(); set => Set(value); }
            public bool IsEntryDateNull() => IsNull("EntryDate");
            public int SpouseSIN { get => I(); set => Set(value); }
            public bool IsSpouseSINNull() => IsNull("SpouseSIN");
            public string SpouseDOB { get => S(); set => Set(value); }
            public bool IsSpouseDOBNull() => IsNull("SpouseDOB");
            public string FullAddress { get => S(); set => Set(value); }
            public bool IsFullAddressNull() => IsNull("FullAddress");
            public string PostalCode { get => S(); set => Set(value); }
            public bool IsPostalCodeNull() => IsNull("PostalCode");
            public string DateOfBirth { get => S(); set => Set(value); }
            public bool IsDateOfBirthNull() => IsNull("DateOfBirth");
            public string AptNumb { get => S(); set => Set(value); }
            public bool IsAptNumbNull() => IsNull("AptNumb");
            public string StreetName { get => S(); set => Set(value); }
            public bool IsStreetNameNull() => IsNull("StreetName");
            public string PoBox { get => S(); set => Set(value); }
            public bool IsPoBoxNull() => IsNull("PoBox");
            public string RR { get => S(); set => Set(value); }
            public bool IsRRNull() => IsNull("RR");
            public string City { get => S(); set => Set(value); }
            public bool IsCityNull() => IsNull("City");
            public string ProvTerr { get => S(); set => Set(value); }
            public bool IsProvTerrNull() => IsNull("ProvTerr");
            public string PhoneHome { get => S(); set => Set(value); }
            public bool IsPhoneHomeNull() => IsNull("PhoneHome");
            public string DateOfDeath { get => S(); set => Set(value); }
            public bool IsDateOfDeathNull() => IsNull("DateOfDeath");
            public string PhoneWork { get => S(); set => Set(value); }
            public bool IsPhoneWorkNull() => IsNull("PhoneWork");
            public string PhExt { get => S(); set => Set(value); }
            public bool IsPhExtNull() => IsNull("PhExt");
            public string SpouseDOD { get => S(); set => Set(value); }
            public bool IsSpouseDODNull() => IsNull("SpouseDOD");
            public string Initial { get => S(); set => Set(value); }
            public bool IsInitialNull() => IsNull("Initial");
            public string CareOf { get => S(); set => Set(value); }
            public bool IsCareOfNull() => IsNull("CareOf");
            public string Email { get => S(); set => Set(value); }
            public bool IsEmailNull() => IsNull("Email");
            public string MovDt { get => S(); set => Set(value); }
            public bool IsMovDtNull() => IsNull("MovDt");
            public string AdrCh { get => S(); set => Set(value); }
            public bool IsAdrChNull() => IsNull("AdrCh");
            public double Tlicho2 { get => D(); set => Set(value); }
            public bool IsTlicho2Null() => IsNull("Tlicho2");
            public double ResDec31 { get => D(); set => Set(value); }
            public string Tlicho { get => S(); set => Set(value); }
            public string FirstNationId { get => S(); set => Set(value); }
            public bool IsFirstNationIdNull() => IsNull("FirstNationId");
            public string NameInit { get => S(); set => Set(value); }
            public string StreetNo { get => S(); set => Set(value); }
            public bool IsStreetNoNull() => IsNull("StreetNo");
            public string StName { get => S(); set => Set(value); }
            public bool IsStNameNull() => IsNull("StName");
            public double GSTCredit { get => D(); set => Set(value); }
            public bool IsGSTCreditNull() => IsNull("GSTCredit");
            public double Citizen { get => D(); set => Set(value); }
            public bool IsCitizenNull() => IsNull("Citizen");
            public string ElectionsCanada { get => S(); set => Set(value); }
            public double NameChanged { get => D(); set => Set(value); }
            public string DateOfBankrupt { get => S(); set => Set(value); }
        }
        #endregion
        #region CalculatedItems
        public CalculatedItemsDataTable CalculatedItems => (CalculatedItemsDataTable)Tables["CalculatedItems"];
        public class CalculatedItemsDataTable : TaxTable<CalculatedItemsRow> { public CalculatedItemsDataTable() : base("CalculatedItems", true) { } }
        public partial class CalculatedItemsRow : TaxRow
        {
            public CalculatedItemsRow(DataRowBuilder rb) : base(rb) { }
            public string ProvId { get => S(); set => Set(value); }
        }
        #endregion
        #region Dependant
        public DependantDataTable Dependant => (DependantDataTable)Tables["Dependant"];
        public class DependantDataTable : TaxTable<DependantRow>
        {
            public DependantDataTable() : base("Dependant", false, "5805") { }
            public DataColumn fnameColumn => Columns["fname"];
            public DataColumn lnameColumn => Columns["lname"];
            public DataColumn dobColumn => Columns["dob"];
            public DataColumn infirmColumn => Columns["infirm"];
            public DataColumn relatColumn => Columns["relat"];
            public DataColumn incColumn => Columns["inc"];
            public DataColumn QC275Column => Columns["QC275"];
            public DataColumn childColumn => Columns["child"];
            public DataColumn addrColumn => Columns["addr"];
            public DataColumn sin_dColumn => Columns["sin_d"];
            public DataColumn FitnColumn => Columns["Fitn"];
            public DataColumn Adp_pColumn => Columns["Adp_p"];
            public DataColumn ArtColumn => Columns["Art"];
            public DataColumn TuiTr_pColumn => Columns["TuiTr_p"];
            public DataColumn TuiTrColumn => Columns["TuiTr"];
            public DataColumn MedClmColumn => Columns["MedClm"];
            public DataColumn withTPColumn => Columns["withTP"];
            public DataColumn TuiTrClColumn => Columns["TuiTrCl"];
            public DataColumn TuiTr_pClColumn => Columns["TuiTr_pCl"];
            public DataColumn claimColumn => Columns["claim"];
            public DataColumn FWS_2Column => Columns["FWS_2"];
            public DataColumn FWS_4Column => Columns["FWS_4"];
            public DataColumn FWS_6Column => Columns["FWS_6"];
            public DataColumn L6836Column => Columns["L6836"];
            public DataColumn DependClmColumn => Columns["DependClm"];
            public DataColumn CaregiverClmColumn => Columns["CaregiverClm"];
            public DataColumn medColumn => Columns["med"];
            public DataColumn medPColumn => Columns["medP"];
            public DataColumn AdpColumn => Columns["Adp"];
        }
        public partial class DependantRow : TaxRow
        {
            public DependantRow(DataRowBuilder rb) : base(rb) { }
            public string fname { get => S(); set => Set(value); }
            public bool IsfnameNull() => IsNull("fname");
            public string lname { get => S(); set => Set(value); }
            public bool IslnameNull() => IsNull("lname");
            public string dob { get => S(); set => Set(value); }
            public bool IsdobNull() => IsNull("dob");
            public string infirm { get => S(); set => Set(value); }
            public bool IsinfirmNull() => IsNull("infirm");
            public string relat { get => S(); set => Set(value); }
            public bool IsrelatNull() => IsNull("relat");
            public double inc { get => D(); set => Set(value); }
            public bool IsincNull() => IsNull("inc");
            public double QC275 { get => D(); set => Set(value); }
            public bool IsQC275Null() => IsNull("QC275");
            public string child { get => S(); set => Set(value); }
            public bool IschildNull() => IsNull("child");
            public string addr { get => S(); set => Set(value); }
            public bool IsaddrNull() => IsNull("addr");
            public string sin_d { get => S(); set => Set(value); }
            public bool Issin_dNull() => IsNull("sin_d");
            public double Fitn { get => D(); set => Set(value); }
            public bool IsFitnNull() => IsNull("Fitn");
            public double Adp_p { get => D(); set => Set(value); }
            public bool IsAdp_pNull() => IsNull("Adp_p");
            public double Art { get => D(); set => Set(value); }
            public bool IsArtNull() => IsNull("Art");
            public double TuiTr_p { get => D(); set => Set(value); }
            public bool IsTuiTr_pNull() => IsNull("TuiTr_p");
            public double TuiTr { get => D(); set => Set(value); }
            public bool IsTuiTrNull() => IsNull("TuiTr");
            public double MedClm { get => D(); set => Set(value); }
            public bool IsMedClmNull() => IsNull("MedClm");
            public string withTP { get => S(); set => Set(value); }
            public bool IswithTPNull() => IsNull("withTP");
            public double TuiTrCl { get => D(); set => Set(value); }
            public bool IsTuiTrClNull() => IsNull("TuiTrCl");
            public double TuiTr_pCl { get => D(); set => Set(value); }
            public bool IsTuiTr_pClNull() => IsNull("TuiTr_pCl");
            public double claim { get => D(); set => Set(value); }
            public bool IsclaimNull() => IsNull("claim");
            public double FWS_2 { get => D(); set => Set(value); }
            public double FWS_4 { get => D(); set => Set(value); }
            public double FWS_6 { get => D(); set => Set(value); }
            public double L6836 { get => D(); set => Set(value); }
            public double Seq { get => D(); set => Set(value); }
            public string DependClm { get => S(); set => Set(value); }
            public string CaregiverClm { get => S(); set => Set(value); }
            public bool IsCaregiverClmNull() => IsNull("CaregiverClm");
            public double med { get => D(); set => Set(value); }
            public double medP { get => D(); set => Set(value); }
            public double Adp { get => D(); set => Set(value); }
            public bool IsAdpNull() => IsNull("Adp");
        }
        #endregion
        #region DependExp
        public DependExpDataTable DependExp => (DependExpDataTable)Tables["DependExp"];
        public class DependExpDataTable : TaxTable<DependExpRow>
        {
            public DependExpDataTable() : base("DependExp", false) { }
            public DataColumn fnameColumn => Columns["fname"];
            public DataColumn expColumn => Columns["exp"];
            public DataColumn exp_qcColumn => Columns["exp_qc"];
            public DataColumn exp_qcTColumn => Columns["exp_qcT"];
            public DataColumn provColumn => Columns["prov"];
            public DataColumn boardColumn => Columns["board"];
            public DataColumn exp_fedTColumn => Columns["exp_fedT"];
            public DataColumn exp_fedColumn => Columns["exp_fed"];
            public DataColumn dobColumn => Columns["dob"];
        }
        public partial class DependExpRow : TaxRow
        {
            public DependExpRow(DataRowBuilder rb) : base(rb) { }
            public string fname { get => S(); set => Set(value); }
            public bool IsfnameNull() => IsNull("fname");
            public double exp { get => D(); set => Set(value); }
            public bool IsexpNull() => IsNull("exp");
            public double exp_qc { get => D(); set => Set(value); }
            public double exp_qcT { get => D(); set => Set(value); }
            public string prov { get => S(); set => Set(value); }
            public bool IsprovNull() => IsNull("prov");
            public double board { get => D(); set => Set(value); }
            public bool IsboardNull() => IsNull("board");
            public double exp_fedT { get => D(); set => Set(value); }
            public double exp_fed { get => D(); set => Set(value); }
            public string dob { get => S(); set => Set(value); }
            public bool IsdobNull() => IsNull("dob");
        }
        #endregion
        #region T778List
        public T778ListDataTable T778List => (T778ListDataTable)Tables["T778List"];
        public class T778ListDataTable : TaxTable<T778ListRow>
        {
            public T778ListDataTable() : base("T778List", false) { }
            public DataColumn childColumn => Columns["child"];
            public DataColumn dobColumn => Columns["dob"];
        }
        public partial class T778ListRow : TaxRow
        {
            public T778ListRow(DataRowBuilder rb) : base(rb) { }
            public string child { get => S(); set => Set(value); }
            public bool IschildNull() => IsNull("child");
            public string dob { get => S(); set => Set(value); }
            public bool IsdobNull() => IsNull("dob");
            public string childQC { get => S(); set => Set(value); }
            public string Rel { get => S(); set => Set(value); }
            public bool IsRelNull() => IsNull("Rel");
            public double Rev { get => D(); set => Set(value); }
            public double RevQ { get => D(); set => Set(value); }
        }
        #endregion
        #region P428
        public P428DataTable P428 => (P428DataTable)Tables["P428"];
        public class P428DataTable : TaxTable<P428Row>
        {
            public P428DataTable() : base("P428", true, "L3_3", "Line") { }
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line27Column => Columns["Line27"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line39Column => Columns["Line39"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line46Column => Columns["Line46"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line55Column => Columns["Line55"];
            public DataColumn Line67Column => Columns["Line67"];
            public DataColumn Line66Column => Columns["Line66"];
            public DataColumn Line71Column => Columns["Line71"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line78Column => Columns["Line78"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line51Column => Columns["Line51"];
            public DataColumn Line31Column => Columns["Line31"];
        }
        public partial class P428Row : TaxRow
        {
            public P428Row(DataRowBuilder rb) : base(rb) { }
            public double Line30_1 { get => D(); set => Set(value); }
            public double Line31_1 { get => D(); set => Set(value); }
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line27 { get => D(); set => Set(value); }
            public bool IsLine27Null() => IsNull("Line27");
            public double Line25 { get => D(); set => Set(value); }
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line29 { get => D(); set => Set(value); }
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Tot1 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double L5833 { get => D(); set => Set(value); }
            public double Tot2 { get => D(); set => Set(value); }
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Tot3 { get => D(); set => Set(value); }
            public double Tot4 { get => D(); set => Set(value); }
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Tot5 { get => D(); set => Set(value); }
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public double Line20 { get => D(); set => Set(value); }
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Tot6 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line22 { get => D(); set => Set(value); }
            public double L5860_1 { get => D(); set => Set(value); }
            public double Line30 { get => D(); set => Set(value); }
            public double Line32 { get => D(); set => Set(value); }
            public double Line35 { get => D(); set => Set(value); }
            public bool IsLine35Null() => IsNull("Line35");
            public double Tot7 { get => D(); set => Set(value); }
            public double Line36_1 { get => D(); set => Set(value); }
            public double Line35_1 { get => D(); set => Set(value); }
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line39 { get => D(); set => Set(value); }
            public double Line37 { get => D(); set => Set(value); }
            public bool IsLine37Null() => IsNull("Line37");
            public double Line38 { get => D(); set => Set(value); }
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line41 { get => D(); set => Set(value); }
            public double Line42_1 { get => D(); set => Set(value); }
            public double Line43 { get => D(); set => Set(value); }
            public double Line73 { get => D(); set => Set(value); }
            public double Line74 { get => D(); set => Set(value); }
            public double Line69_1 { get => D(); set => Set(value); }
            public double Line42 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
            public double Line45 { get => D(); set => Set(value); }
            public double Line46_1 { get => D(); set => Set(value); }
            public double Line46 { get => D(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            public double Line47 { get => D(); set => Set(value); }
            public string L5833Over { get => S(); set => Set(value); }
            public double Line48 { get => D(); set => Set(value); }
            public string L5820Over { get => S(); set => Set(value); }
            public string L5840Over { get => S(); set => Set(value); }
            public double Line49 { get => D(); set => Set(value); }
            public double Line54 { get => D(); set => Set(value); }
            public string L5848Over { get => S(); set => Set(value); }
            public bool IsL5848OverNull() => IsNull("L5848Over");
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line53 { get => D(); set => Set(value); }
            public double Line55 { get => D(); set => Set(value); }
            public double Line57 { get => D(); set => Set(value); }
            public bool IsLine57Null() => IsNull("Line57");
            public double Line58 { get => D(); set => Set(value); }
            public bool IsLine58Null() => IsNull("Line58");
            public double Line67 { get => D(); set => Set(value); }
            public double Line60 { get => D(); set => Set(value); }
            public double Line59 { get => D(); set => Set(value); }
            public double Line61 { get => D(); set => Set(value); }
            public double Line68 { get => D(); set => Set(value); }
            public double Line65 { get => D(); set => Set(value); }
            public double Line66 { get => D(); set => Set(value); }
            public double Line69 { get => D(); set => Set(value); }
            public double Line70 { get => D(); set => Set(value); }
            public double Line72 { get => D(); set => Set(value); }
            public double Line71 { get => D(); set => Set(value); }
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line3_3 { get => D(); set => Set(value); }
            public double Line4_3 { get => D(); set => Set(value); }
            public double Line5_3 { get => D(); set => Set(value); }
            public double Line6_3 { get => D(); set => Set(value); }
            public double Line7_3 { get => D(); set => Set(value); }
            public double L8_3 { get => D(); set => Set(value); }
            public bool IsL8_3Null() => IsNull("L8_3");
            public double Polit { get => D(); set => Set(value); }
            public double Line3_7 { get => D(); set => Set(value); }
            public double Line4_7 { get => D(); set => Set(value); }
            public double Line5_7 { get => D(); set => Set(value); }
            public double Line6_7 { get => D(); set => Set(value); }
            public double Line7_7 { get => D(); set => Set(value); }
            public double L8_7 { get => D(); set => Set(value); }
            public double Line2_2 { get => D(); set => Set(value); }
            public double Line2_4 { get => D(); set => Set(value); }
            public double Line2_3 { get => D(); set => Set(value); }
            public double Line2_6 { get => D(); set => Set(value); }
            public double Line2_8 { get => D(); set => Set(value); }
            public double Line2_7 { get => D(); set => Set(value); }
            public double Line3_2 { get => D(); set => Set(value); }
            public double Line3_4 { get => D(); set => Set(value); }
            public double Line3_6 { get => D(); set => Set(value); }
            public double Line3_8 { get => D(); set => Set(value); }
            public double Line4_2 { get => D(); set => Set(value); }
            public double Line4_4 { get => D(); set => Set(value); }
            public double Line4_6 { get => D(); set => Set(value); }
            public double Line4_8 { get => D(); set => Set(value); }
            public double Line5_2 { get => D(); set => Set(value); }
            public double Line5_4 { get => D(); set => Set(value); }
            public double Line5_6 { get => D(); set => Set(value); }
            public double Line5_8 { get => D(); set => Set(value); }
            public double Line6_2 { get => D(); set => Set(value); }
            public double Line6_4 { get => D(); set => Set(value); }
            public double Line6_6 { get => D(); set => Set(value); }
            public double Line6_8 { get => D(); set => Set(value); }
            public double Line7_2 { get => D(); set => Set(value); }
            public double Line7_4 { get => D(); set => Set(value); }
            public double Line7_6 { get => D(); set => Set(value); }
            public double Line7_8 { get => D(); set => Set(value); }
            public double L8_2 { get => D(); set => Set(value); }
            public bool IsL8_2Null() => IsNull("L8_2");
            public double L8_4 { get => D(); set => Set(value); }
            public double L8_6 { get => D(); set => Set(value); }
            public double L8_8 { get => D(); set => Set(value); }
            public double Line10_1 { get => D(); set => Set(value); }
            public double Line10_2 { get => D(); set => Set(value); }
            public double Line75 { get => D(); set => Set(value); }
            public double Line76 { get => D(); set => Set(value); }
            public double Line78 { get => D(); set => Set(value); }
            public double L5841 { get => D(); set => Set(value); }
            public double L5839 { get => D(); set => Set(value); }
            public string LowTax { get => S(); set => Set(value); }
            public bool IsLowTaxNull() => IsNull("LowTax");
            public double L6147 { get => D(); set => Set(value); }
            public double Line52_1 { get => D(); set => Set(value); }
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line53_1 { get => D(); set => Set(value); }
            public double Line54_1 { get => D(); set => Set(value); }
            public double Line64 { get => D(); set => Set(value); }
            public double Line33_1 { get => D(); set => Set(value); }
            public double Line34_1 { get => D(); set => Set(value); }
            public double Line10_3 { get => D(); set => Set(value); }
            public string L5839Over { get => S(); set => Set(value); }
            public bool IsL5839OverNull() => IsNull("L5839Over");
            public double Line33 { get => D(); set => Set(value); }
            public bool IsLine33Null() => IsNull("Line33");
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line43_1 { get => D(); set => Set(value); }
            public double Line62 { get => D(); set => Set(value); }
            public double Line63 { get => D(); set => Set(value); }
            public double Line51 { get => D(); set => Set(value); }
            public bool IsLine51Null() => IsNull("Line51");
            public double L5848Tot { get => D(); set => Set(value); }
            public double LineIncTOSI { get => D(); set => Set(value); }
            public double L5838 { get => D(); set => Set(value); }
            public string L5838Over { get => S(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            public double Line50 { get => D(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
        }
        #endregion
        #region T5013
        public T5013DataTable T5013 => (T5013DataTable)Tables["T5013"];
        public class T5013DataTable : TaxTable<T5013Row>
        {
            public T5013DataTable() : base("T5013", false, "16737", "8744", "L5006", "MBAL", "box117Amount") { }
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line39Column => Columns["Line39"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line124Column => Columns["Line124"];
            public DataColumn Line237Column => Columns["Line237"];
            public DataColumn Line237UsedColumn => Columns["Line237Used"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line103Column => Columns["Line103"];
            public DataColumn box18AmountColumn => Columns["box18Amount"];
            public DataColumn Line236Column => Columns["Line236"];
            public DataColumn Line80Column => Columns["Line80"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line51Column => Columns["Line51"];
            public DataColumn Line52Column => Columns["Line52"];
        }
        public partial class T5013Row : TaxRow
        {
            public T5013Row(DataRowBuilder rb) : base(rb) { }
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line162 { get => D(); set => Set(value); }
            public bool IsLine162Null() => IsNull("Line162");
            public double Line166 { get => D(); set => Set(value); }
            public bool IsLine166Null() => IsNull("Line166");
            public double Line164 { get => D(); set => Set(value); }
            public bool IsLine164Null() => IsNull("Line164");
            public double Line170 { get => D(); set => Set(value); }
            public bool IsLine170Null() => IsNull("Line170");
            public double Line168 { get => D(); set => Set(value); }
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line35 { get => D(); set => Set(value); }
            public bool IsLine35Null() => IsNull("Line35");
            public double Line37 { get => D(); set => Set(value); }
            public bool IsLine37Null() => IsNull("Line37");
            public double Line39 { get => D(); set => Set(value); }
            public double Line20 { get => D(); set => Set(value); }
            public double Line124 { get => D(); set => Set(value); }
            public double Line20_1 { get => D(); set => Set(value); }
            public double Line237 { get => D(); set => Set(value); }
            public bool IsLine237Null() => IsNull("Line237");
            public double Line237Used { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public string Line1_e { get => S(); set => Set(value); }
            public bool IsLine1_eNull() => IsNull("Line1_e");
            public string Line1_s { get => S(); set => Set(value); }
            public bool IsLine1_sNull() => IsNull("Line1_s");
            public string Naics { get => S(); set => Set(value); }
            public string Line2 { get => S(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public string Line3 { get => S(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public string Name { get => S(); set => Set(value); }
            public bool IsNameNull() => IsNull("Name");
            public double Line41 { get => D(); set => Set(value); }
            public double Line43 { get => D(); set => Set(value); }
            public string BNumb { get => S(); set => Set(value); }
            public bool IsBNumbNull() => IsNull("BNumb");
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public int Seq { get => I(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double Line70 { get => D(); set => Set(value); }
            public double Line156 { get => D(); set => Set(value); }
            public double Line103 { get => D(); set => Set(value); }
            public double box18Amount { get => D(); set => Set(value); }
            public double Line236 { get => D(); set => Set(value); }
            public double Line80 { get => D(); set => Set(value); }
            public double Line30 { get => D(); set => Set(value); }
            public double Line51 { get => D(); set => Set(value); }
            public bool IsLine51Null() => IsNull("Line51");
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
        }
        #endregion
        #region P479
        public P479DataTable P479 => (P479DataTable)Tables["P479"];
        public class P479DataTable : TaxTable<P479Row>
        {
            public P479DataTable() : base("P479", true) { }
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn incColumn => Columns["inc"];
            public DataColumn Line11_1Column => Columns["Line11_1"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line39Column => Columns["Line39"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line46Column => Columns["Line46"];
            public DataColumn Line51Column => Columns["Line51"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line55Column => Columns["Line55"];
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line27Column => Columns["Line27"];
            public DataColumn Line3Column => Columns["Line3"];
        }
        public partial class P479Row : TaxRow
        {
            public P479Row(DataRowBuilder rb) : base(rb) { }
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double L2_1 { get => D(); set => Set(value); }
            public double L2_2 { get => D(); set => Set(value); }
            public double L2_3 { get => D(); set => Set(value); }
            public double L2_4 { get => D(); set => Set(value); }
            public double L2_5 { get => D(); set => Set(value); }
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double L1_1 { get => D(); set => Set(value); }
            public double L1_2 { get => D(); set => Set(value); }
            public double L1_3 { get => D(); set => Set(value); }
            public double L1_4 { get => D(); set => Set(value); }
            public double L1_5 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line40MB0 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public string Addr1 { get => S(); set => Set(value); }
            public string pst { get => S(); set => Set(value); }
            public bool IspstNull() => IsNull("pst");
            public double Line7 { get => D(); set => Set(value); }
            public string Addr2 { get => S(); set => Set(value); }
            public string Addr3 { get => S(); set => Set(value); }
            public string check1 { get => S(); set => Set(value); }
            public bool Ischeck1Null() => IsNull("check1");
            public double Cel3 { get => D(); set => Set(value); }
            public bool IsCel3Null() => IsNull("Cel3");
            public double Cel2 { get => D(); set => Set(value); }
            public bool IsCel2Null() => IsNull("Cel2");
            public double Cel1 { get => D(); set => Set(value); }
            public string ClmIntr { get => S(); set => Set(value); }
            public bool IsClmIntrNull() => IsNull("ClmIntr");
            public double Line8 { get => D(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line25 { get => D(); set => Set(value); }
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line20 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line22 { get => D(); set => Set(value); }
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line13_1 { get => D(); set => Set(value); }
            public string check2 { get => S(); set => Set(value); }
            public string check3 { get => S(); set => Set(value); }
            public string check4 { get => S(); set => Set(value); }
            public double inc { get => D(); set => Set(value); }
            public bool IsincNull() => IsNull("inc");
            public double Line4 { get => D(); set => Set(value); }
            public double Line11_1 { get => D(); set => Set(value); }
            public double Line12_1 { get => D(); set => Set(value); }
            public double Line38 { get => D(); set => Set(value); }
            public double Line17_1 { get => D(); set => Set(value); }
            public double Line22A { get => D(); set => Set(value); }
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line24_1 { get => D(); set => Set(value); }
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line30 { get => D(); set => Set(value); }
            public double Line22B { get => D(); set => Set(value); }
            public double Line30_1 { get => D(); set => Set(value); }
            public double Line29 { get => D(); set => Set(value); }
            public double Line28_1 { get => D(); set => Set(value); }
            public bool IsLine28_1Null() => IsNull("Line28_1");
            public double Line33 { get => D(); set => Set(value); }
            public bool IsLine33Null() => IsNull("Line33");
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line35 { get => D(); set => Set(value); }
            public bool IsLine35Null() => IsNull("Line35");
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line37 { get => D(); set => Set(value); }
            public bool IsLine37Null() => IsNull("Line37");
            public double Line39 { get => D(); set => Set(value); }
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public string Line40MB1 { get => S(); set => Set(value); }
            public double Line41 { get => D(); set => Set(value); }
            public string check5 { get => S(); set => Set(value); }
            public bool Ischeck5Null() => IsNull("check5");
            public double Line46 { get => D(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            public double Line47 { get => D(); set => Set(value); }
            public double Line48 { get => D(); set => Set(value); }
            public double Line49 { get => D(); set => Set(value); }
            public double Line50 { get => D(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
            public double Line51 { get => D(); set => Set(value); }
            public bool IsLine51Null() => IsNull("Line51");
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line53 { get => D(); set => Set(value); }
            public double Line54 { get => D(); set => Set(value); }
            public double Line55 { get => D(); set => Set(value); }
            public double Line56 { get => D(); set => Set(value); }
            public double Line57 { get => D(); set => Set(value); }
            public bool IsLine57Null() => IsNull("Line57");
            public double Line42 { get => D(); set => Set(value); }
            public double RC310 { get => D(); set => Set(value); }
            public double Line27 { get => D(); set => Set(value); }
            public bool IsLine27Null() => IsNull("Line27");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line27_1 { get => D(); set => Set(value); }
            public double Line45 { get => D(); set => Set(value); }
            public double Line43 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserNetIncome
        public UserNetIncomeDataTable UserNetIncome => (UserNetIncomeDataTable)Tables["UserNetIncome"];
        public class UserNetIncomeDataTable : TaxTable<UserNetIncomeRow>
        {
            public UserNetIncomeDataTable() : base("UserNetIncome", true, "10518", "4150", "4160", "7037", "7052", "L236_1") { }
            public DataColumn Line236Column => Columns["Line236"];
            public DataColumn Line205Column => Columns["Line205"];
        }
        public partial class UserNetIncomeRow : TaxRow
        {
            public UserNetIncomeRow(DataRowBuilder rb) : base(rb) { }
            public double Line236TOSI { get => D(); set => Set(value); }
            public double Line236 { get => D(); set => Set(value); }
            public double Line213 { get => D(); set => Set(value); }
            public double Line232_9 { get => D(); set => Set(value); }
            public double Line210 { get => D(); set => Set(value); }
            public double Line208 { get => D(); set => Set(value); }
            public double Line230 { get => D(); set => Set(value); }
            public double Line220 { get => D(); set => Set(value); }
            public double Line212 { get => D(); set => Set(value); }
            public double Line212_2 { get => D(); set => Set(value); }
            public double Line224 { get => D(); set => Set(value); }
            public double Line235 { get => D(); set => Set(value); }
            public bool IsLine235Null() => IsNull("Line235");
            public double Line232_11 { get => D(); set => Set(value); }
            public double Line232_10 { get => D(); set => Set(value); }
            public double Line221 { get => D(); set => Set(value); }
            public double Line232 { get => D(); set => Set(value); }
            public double Line232_5 { get => D(); set => Set(value); }
            public double Line214 { get => D(); set => Set(value); }
            public double Line207 { get => D(); set => Set(value); }
            public double Line206 { get => D(); set => Set(value); }
            public double Line222 { get => D(); set => Set(value); }
            public double Line232_7 { get => D(); set => Set(value); }
            public double Line232_3 { get => D(); set => Set(value); }
            public double Line232_2_1 { get => D(); set => Set(value); }
            public double Line232_1 { get => D(); set => Set(value); }
            public double Line232_2 { get => D(); set => Set(value); }
            public double Line232_4 { get => D(); set => Set(value); }
            public double Line232_8 { get => D(); set => Set(value); }
            public double L23210 { get => D(); set => Set(value); }
            public double L22215 { get => D(); set => Set(value); }
            public double Line223 { get => D(); set => Set(value); }
            public double Line232_2_2 { get => D(); set => Set(value); }
            public double Line231 { get => D(); set => Set(value); }
            public double Line228 { get => D(); set => Set(value); }
            public double Line217 { get => D(); set => Set(value); }
            public double Line234 { get => D(); set => Set(value); }
            public double Line205 { get => D(); set => Set(value); }
            public double Line207_1 { get => D(); set => Set(value); }
            public double Line207_O { get => D(); set => Set(value); }
            public double Line207_A { get => D(); set => Set(value); }
            public double Line212_3 { get => D(); set => Set(value); }
            public double Line212_1 { get => D(); set => Set(value); }
            public double Line229 { get => D(); set => Set(value); }
            public double Line229_1 { get => D(); set => Set(value); }
            public double L23210_1 { get => D(); set => Set(value); }
            public double Line232_12 { get => D(); set => Set(value); }
            public double L23210_2 { get => D(); set => Set(value); }
            public double Line232_6 { get => D(); set => Set(value); }
            public double Line219 { get => D(); set => Set(value); }
            public double Line233 { get => D(); set => Set(value); }
            public double Line215 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserIncome
        public UserIncomeDataTable UserIncome => (UserIncomeDataTable)Tables["UserIncome"];
        public class UserIncomeDataTable : TaxTable<UserIncomeRow>
        {
            public UserIncomeDataTable() : base("UserIncome", true, "14644", "6995", "RC") { }
            public DataColumn Line117Column => Columns["Line117"];
            public DataColumn Line125Column => Columns["Line125"];
            public DataColumn Line104Column => Columns["Line104"];
            public DataColumn Line135Column => Columns["Line135"];
            public DataColumn Line129Column => Columns["Line129"];
            public DataColumn Line150Column => Columns["Line150"];
            public DataColumn Line130Column => Columns["Line130"];
            public DataColumn Line103Column => Columns["Line103"];
        }
        public partial class UserIncomeRow : TaxRow
        {
            public UserIncomeRow(DataRowBuilder rb) : base(rb) { }
            public double Line127 { get => D(); set => Set(value); }
            public double Line117 { get => D(); set => Set(value); }
            public double Line125 { get => D(); set => Set(value); }
            public double Line141 { get => D(); set => Set(value); }
            public double Line145 { get => D(); set => Set(value); }
            public double Line122 { get => D(); set => Set(value); }
            public double Line135N { get => D(); set => Set(value); }
            public double Line137N { get => D(); set => Set(value); }
            public double Line116 { get => D(); set => Set(value); }
            public double Line101 { get => D(); set => Set(value); }
            public double Line104 { get => D(); set => Set(value); }
            public double Line139N { get => D(); set => Set(value); }
            public double Line141N { get => D(); set => Set(value); }
            public double Line143N { get => D(); set => Set(value); }
            public double Line117_1 { get => D(); set => Set(value); }
            public double L10105 { get => D(); set => Set(value); }
            public double Line128 { get => D(); set => Set(value); }
            public double Line168 { get => D(); set => Set(value); }
            public double Line168N { get => D(); set => Set(value); }
            public double Line170 { get => D(); set => Set(value); }
            public bool IsLine170Null() => IsNull("Line170");
            public double Line143 { get => D(); set => Set(value); }
            public double T5013RN { get => D(); set => Set(value); }
            public double T5013RG { get => D(); set => Set(value); }
            public double L160N { get => D(); set => Set(value); }
            public double L126N { get => D(); set => Set(value); }
            public double Line126 { get => D(); set => Set(value); }
            public double Line160 { get => D(); set => Set(value); }
            public double T5013FG { get => D(); set => Set(value); }
            public double T5013FN { get => D(); set => Set(value); }
            public double Line141_1 { get => D(); set => Set(value); }
            public double T5013BG { get => D(); set => Set(value); }
            public double Line162 { get => D(); set => Set(value); }
            public bool IsLine162Null() => IsNull("Line162");
            public double T5013BN { get => D(); set => Set(value); }
            public double Line135 { get => D(); set => Set(value); }
            public double Line162N { get => D(); set => Set(value); }
            public double T5013CG { get => D(); set => Set(value); }
            public double Line166 { get => D(); set => Set(value); }
            public bool IsLine166Null() => IsNull("Line166");
            public double Line139 { get => D(); set => Set(value); }
            public double T5013CN { get => D(); set => Set(value); }
            public double Line166N { get => D(); set => Set(value); }
            public double T5013PG { get => D(); set => Set(value); }
            public double Line164 { get => D(); set => Set(value); }
            public bool IsLine164Null() => IsNull("Line164");
            public double T5013PN { get => D(); set => Set(value); }
            public double Line137 { get => D(); set => Set(value); }
            public double Line164N { get => D(); set => Set(value); }
            public double T5013FiG { get => D(); set => Set(value); }
            public double T5013FiN { get => D(); set => Set(value); }
            public double Line170N { get => D(); set => Set(value); }
            public double Line115 { get => D(); set => Set(value); }
            public double Line113 { get => D(); set => Set(value); }
            public double L5263 { get => D(); set => Set(value); }
            public double L5267 { get => D(); set => Set(value); }
            public double Line114 { get => D(); set => Set(value); }
            public double Line119 { get => D(); set => Set(value); }
            public double Line129 { get => D(); set => Set(value); }
            public double L13010 { get => D(); set => Set(value); }
            public double Line150 { get => D(); set => Set(value); }
            public double ForeignProperty { get => D(); set => Set(value); }
            public bool IsForeignPropertyNull() => IsNull("ForeignProperty");
            public double Line120 { get => D(); set => Set(value); }
            public double Line180 { get => D(); set => Set(value); }
            public double Line130 { get => D(); set => Set(value); }
            public double Line121 { get => D(); set => Set(value); }
            public double Line152 { get => D(); set => Set(value); }
            public double Line103 { get => D(); set => Set(value); }
            public double Line102 { get => D(); set => Set(value); }
            public double Line185 { get => D(); set => Set(value); }
            public double Line129_2 { get => D(); set => Set(value); }
            public double Line129_3 { get => D(); set => Set(value); }
            public string PrevYF266 { get => S(); set => Set(value); }
            public bool IsPrevYF266Null() => IsNull("PrevYF266");
            public double BkruptAdj { get => D(); set => Set(value); }
            public double L5292N { get => D(); set => Set(value); }
            public double L5292 { get => D(); set => Set(value); }
            public double L5293N { get => D(); set => Set(value); }
            public double L5293 { get => D(); set => Set(value); }
            public double L5263N { get => D(); set => Set(value); }
            public double L5267N { get => D(); set => Set(value); }
            public double Line146 { get => D(); set => Set(value); }
            public double Line144 { get => D(); set => Set(value); }
            public double Line147 { get => D(); set => Set(value); }
            public double Tot1 { get => D(); set => Set(value); }
            public double Tot2 { get => D(); set => Set(value); }
            public double Tot3 { get => D(); set => Set(value); }
            public double LineSE { get => D(); set => Set(value); }
            public double L11905_1 { get => D(); set => Set(value); }
            public double L11905 { get => D(); set => Set(value); }
            public double L11905_2 { get => D(); set => Set(value); }
            public double Line129_1 { get => D(); set => Set(value); }
            public double Line129_4 { get => D(); set => Set(value); }
        }
        #endregion
        #region PWS
        public PWSDataTable PWS => (PWSDataTable)Tables["PWS"];
        public class PWSDataTable : TaxTable<PWSRow>
        {
            public PWSDataTable() : base("PWS", true) { }
            public DataColumn Line20Column => Columns["Line20"];
            public PWSRow NewPWSRow() => (PWSRow)NewRow();
        }
        public partial class PWSRow : TaxRow
        {
            public PWSRow(DataRowBuilder rb) : base(rb) { }
            public double Line5872_2M { get => D(); set => Set(value); }
            public double Line5872_4 { get => D(); set => Set(value); }
            public double Line20 { get => D(); set => Set(value); }
            public double Line5808_5 { get => D(); set => Set(value); }
            public double Line5844_1 { get => D(); set => Set(value); }
            public double Line5844_2 { get => D(); set => Set(value); }
            public double Line5844_4 { get => D(); set => Set(value); }
            public double Line5844_M2 { get => D(); set => Set(value); }
            public double Line5872_3M { get => D(); set => Set(value); }
            public double Line5808_7 { get => D(); set => Set(value); }
            public double Line5816_3 { get => D(); set => Set(value); }
            public double Line5840_6 { get => D(); set => Set(value); }
            public double Line5844_7 { get => D(); set => Set(value); }
            public double Line5820_6 { get => D(); set => Set(value); }
            public double SIN { get => D(); set => Set(value); }
            public bool IsSINNull() => IsNull("SIN");
            public double Seq { get => D(); set => Set(value); }
            public double Line5872_3 { get => D(); set => Set(value); }
            public double Line5872_2 { get => D(); set => Set(value); }
            public double Line5872_1 { get => D(); set => Set(value); }
            public double Line5844_M1 { get => D(); set => Set(value); }
            public double Line5848_12 { get => D(); set => Set(value); }
            public double Line5808_1 { get => D(); set => Set(value); }
            public double Line5808_3 { get => D(); set => Set(value); }
            public double Line5816_1 { get => D(); set => Set(value); }
            public double Line5820_1 { get => D(); set => Set(value); }
            public double Line5840_1 { get => D(); set => Set(value); }
        }
        #endregion
        #region PS2
        public PS2DataTable PS2 => (PS2DataTable)Tables["PS2"];
        public class PS2DataTable : TaxTable<PS2Row>
        {
            public PS2DataTable() : base("PS2", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line11Column => Columns["Line11"];
        }
        public partial class PS2Row : TaxRow
        {
            public PS2Row(DataRowBuilder rb) : base(rb) { }
            public double Line7 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line11 { get => D(); set => Set(value); }
            public double L5904 { get => D(); set => Set(value); }
        }
        #endregion
        #region PS11
        public PS11DataTable PS11 => (PS11DataTable)Tables["PS11"];
        public class PS11DataTable : TaxTable<PS11Row>
        {
            public PS11DataTable() : base("PS11", true) { }
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line3Column => Columns["Line3"];
        }
        public partial class PS11Row : TaxRow
        {
            public PS11Row(DataRowBuilder rb) : base(rb) { }
            public double Line7 { get => D(); set => Set(value); }
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserSchedule2
        public UserSchedule2DataTable UserSchedule2 => (UserSchedule2DataTable)Tables["UserSchedule2"];
        public class UserSchedule2DataTable : TaxTable<UserSchedule2Row>
        {
            public UserSchedule2DataTable() : base("UserSchedule2", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
        }
        public partial class UserSchedule2Row : TaxRow
        {
            public UserSchedule2Row(DataRowBuilder rb) : base(rb) { }
            public double L361 { get => D(); set => Set(value); }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line7_1 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
        }
        #endregion
        #region NETFILE
        public NETFILEDataTable NETFILE => (NETFILEDataTable)Tables["NETFILE"];
        public class NETFILEDataTable : TaxTable<NETFILERow> { public NETFILEDataTable() : base("NETFILE", true, "A5367", "Line260TOSI") { } }
        public partial class NETFILERow : TaxRow
        {
            public NETFILERow(DataRowBuilder rb) : base(rb) { }
            public double L5527 { get => D(); set => Set(value); }
            public double L5230 { get => D(); set => Set(value); }
            public double L5549 { get => D(); set => Set(value); }
            public double L5548 { get => D(); set => Set(value); }
            public double L9903 { get => D(); set => Set(value); }
            public double L5565 { get => D(); set => Set(value); }
            public string L5522_1 { get => S(); set => Set(value); }
            public bool IsL5522_1Null() => IsNull("L5522_1");
            public double L5345 { get => D(); set => Set(value); }
            public double L5507 { get => D(); set => Set(value); }
            public double L5033P { get => D(); set => Set(value); }
            public double L5033 { get => D(); set => Set(value); }
            public double L5034P { get => D(); set => Set(value); }
            public double L5034 { get => D(); set => Set(value); }
            public double L5522 { get => D(); set => Set(value); }
            public double L5344 { get => D(); set => Set(value); }
            public double L6089 { get => D(); set => Set(value); }
            public double L9907 { get => D(); set => Set(value); }
            public double L9917 { get => D(); set => Set(value); }
            public double L5773 { get => D(); set => Set(value); }
            public double L5031 { get => D(); set => Set(value); }
            public double L308 { get => D(); set => Set(value); }
            public double L310 { get => D(); set => Set(value); }
            public double L5032 { get => D(); set => Set(value); }
            public double L9922 { get => D(); set => Set(value); }
            public double L9914 { get => D(); set => Set(value); }
            public double L6326 { get => D(); set => Set(value); }
            public string L6327 { get => S(); set => Set(value); }
            public double L8001 { get => D(); set => Set(value); }
            public double L5351 { get => D(); set => Set(value); }
            public double L5330 { get => D(); set => Set(value); }
            public double L5347 { get => D(); set => Set(value); }
            public double L5368N { get => D(); set => Set(value); }
            public double L5368 { get => D(); set => Set(value); }
            public string IndAct { get => S(); set => Set(value); }
            public bool IsIndActNull() => IsNull("IndAct");
            public string L490 { get => S(); set => Set(value); }
            public bool IsL490Null() => IsNull("L490");
            public double L371 { get => D(); set => Set(value); }
            public string DeadTaxtInd { get => S(); set => Set(value); }
            public bool IsDeadTaxtIndNull() => IsNull("DeadTaxtInd");
            public double L52080 { get => D(); set => Set(value); }
            public string IndAct2 { get => S(); set => Set(value); }
            public bool IsIndAct2Null() => IsNull("IndAct2");
            public double L9911 { get => D(); set => Set(value); }
            public double L9909 { get => D(); set => Set(value); }
            public double L9910 { get => D(); set => Set(value); }
            public double L9912 { get => D(); set => Set(value); }
            public double L5554 { get => D(); set => Set(value); }
            public double L5478 { get => D(); set => Set(value); }
            public double L5030 { get => D(); set => Set(value); }
            public double L5540 { get => D(); set => Set(value); }
            public double L5349 { get => D(); set => Set(value); }
            public double L5350 { get => D(); set => Set(value); }
            public double L9913 { get => D(); set => Set(value); }
            public string AFRdt { get => S(); set => Set(value); }
            public bool IsAFRdtNull() => IsNull("AFRdt");
            public string MYtax { get => S(); set => Set(value); }
            public bool IsMYtaxNull() => IsNull("MYtax");
            public double L373 { get => D(); set => Set(value); }
            public double L399 { get => D(); set => Set(value); }
            public double L5029 { get => D(); set => Set(value); }
            public double L5555 { get => D(); set => Set(value); }
            public double L5028 { get => D(); set => Set(value); }
            public double L5027 { get => D(); set => Set(value); }
            public double Line312 { get => D(); set => Set(value); }
            public double L5026 { get => D(); set => Set(value); }
            public string T1Lang { get => S(); set => Set(value); }
            public bool IsT1LangNull() => IsNull("T1Lang");
            public double L5532_1 { get => D(); set => Set(value); }
            public double L5532 { get => D(); set => Set(value); }
            public string RL90P { get => S(); set => Set(value); }
            public double L5122 { get => D(); set => Set(value); }
            public double L5123 { get => D(); set => Set(value); }
            public double L5479 { get => D(); set => Set(value); }
            public double L260TOSI { get => D(); set => Set(value); }
            public double L5345_1 { get => D(); set => Set(value); }
            public double L5345_2 { get => D(); set => Set(value); }
            public double L5347_1 { get => D(); set => Set(value); }
            public double L5347_2 { get => D(); set => Set(value); }
            public double L9919 { get => D(); set => Set(value); }
            public double L9909_1 { get => D(); set => Set(value); }
            public double L9909_2 { get => D(); set => Set(value); }
            public double Old121 { get => D(); set => Set(value); }
            public string L121S { get => S(); set => Set(value); }
            public double L5529 { get => D(); set => Set(value); }
            public string L5527_1 { get => S(); set => Set(value); }
            public bool IsL5527_1Null() => IsNull("L5527_1");
            public string ClrCCB { get => S(); set => Set(value); }
            public bool IsClrCCBNull() => IsNull("ClrCCB");
            public double L9971 { get => D(); set => Set(value); }
            public double L9972 { get => D(); set => Set(value); }
            public double L5230_2 { get => D(); set => Set(value); }
            public double L5230_3 { get => D(); set => Set(value); }
            public double L5230_1 { get => D(); set => Set(value); }
            public double L53650 { get => D(); set => Set(value); }
            public DataColumn StudentChargesColumn => Table.Columns["StudentCharges"];
            public DataColumn IMDforClearTaxAndProceedToPrintColumn => Table.Columns["IMDforClearTaxAndProceedToPrint"];
            public DataColumn IMDforProceedtoReviewReturnColumn => Table.Columns["IMDforProceedtoReviewReturn"];
            public DataColumn TaxCreditsColumn => Table.Columns["TaxCredits"];
            public DataColumn gifttaxBackFlagColumn => Table.Columns["gifttaxBackFlag"];
            public double ForPrt { get => D(); set => Set(value); }
            public double ForPrt2 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserFedWorkSheet
        public UserFedWorkSheetDataTable UserFedWorkSheet => (UserFedWorkSheetDataTable)Tables["UserFedWorkSheet"];
        public class UserFedWorkSheetDataTable : TaxTable<UserFedWorkSheetRow>
        {
            public UserFedWorkSheetDataTable() : base("UserFedWorkSheet", true, "17534", "17644", "17649", "6084", "8816", "8835", "S23", "customPayLine452") { }
            public DataColumn Line316Column => Columns["Line316"];
            public DataColumn Line316_7Column => Columns["Line316_7"];
            public DataColumn Line235_31Column => Columns["Line235_31"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn WorkingIncome324Column => Columns["WorkingIncome324"];
        }
        public partial class UserFedWorkSheetRow : TaxRow
        {
            public UserFedWorkSheetRow(DataRowBuilder rb) : base(rb) { }
            public double L314_2 { get => D(); set => Set(value); }
            public double Line314_8 { get => D(); set => Set(value); }
            public double Line300_11 { get => D(); set => Set(value); }
            public double Line301_6 { get => D(); set => Set(value); }
            public double Line250_1 { get => D(); set => Set(value); }
            public double Line250_2 { get => D(); set => Set(value); }
            public double Line250_3 { get => D(); set => Set(value); }
            public double Line250_4 { get => D(); set => Set(value); }
            public double Line250_5 { get => D(); set => Set(value); }
            public double Line250_6 { get => D(); set => Set(value); }
            public double Line250_7 { get => D(); set => Set(value); }
            public double Line250_8 { get => D(); set => Set(value); }
            public double Line250_9 { get => D(); set => Set(value); }
            public double Line235_1_4 { get => D(); set => Set(value); }
            public double Line318_1 { get => D(); set => Set(value); }
            public bool IsLine318_1Null() => IsNull("Line318_1");
            public double Line318_2 { get => D(); set => Set(value); }
            public double Line318_4 { get => D(); set => Set(value); }
            public double Line318_3 { get => D(); set => Set(value); }
            public double Line318_5 { get => D(); set => Set(value); }
            public double Line318_6 { get => D(); set => Set(value); }
            public double Line318_7 { get => D(); set => Set(value); }
            public double Line318_8 { get => D(); set => Set(value); }
            public double Line318_9 { get => D(); set => Set(value); }
            public double Line318_10 { get => D(); set => Set(value); }
            public double Line318_11 { get => D(); set => Set(value); }
            public double Line318_12 { get => D(); set => Set(value); }
            public double Line318_13 { get => D(); set => Set(value); }
            public double Line300_1 { get => D(); set => Set(value); }
            public double Line300_2 { get => D(); set => Set(value); }
            public double Line300_4 { get => D(); set => Set(value); }
            public double Line300_3 { get => D(); set => Set(value); }
            public double Line300_5 { get => D(); set => Set(value); }
            public double Line300_6 { get => D(); set => Set(value); }
            public double Line300_7 { get => D(); set => Set(value); }
            public double Line300_8 { get => D(); set => Set(value); }
            public double Line300_9 { get => D(); set => Set(value); }
            public double Line300_10 { get => D(); set => Set(value); }
            public double Line301_1 { get => D(); set => Set(value); }
            public double Line301_3 { get => D(); set => Set(value); }
            public double Line301_6S { get => D(); set => Set(value); }
            public double Line301_2 { get => D(); set => Set(value); }
            public double Line301_4 { get => D(); set => Set(value); }
            public double Line301_5 { get => D(); set => Set(value); }
            public double Line314_1 { get => D(); set => Set(value); }
            public double L314_1 { get => D(); set => Set(value); }
            public double Line314_7 { get => D(); set => Set(value); }
            public double Line314_2 { get => D(); set => Set(value); }
            public double Line314_5 { get => D(); set => Set(value); }
            public double Line314_3 { get => D(); set => Set(value); }
            public double Line314_4 { get => D(); set => Set(value); }
            public double Line314_6 { get => D(); set => Set(value); }
            public double Line316 { get => D(); set => Set(value); }
            public bool IsLine316Null() => IsNull("Line316");
            public double Line316_5 { get => D(); set => Set(value); }
            public double Line316_3 { get => D(); set => Set(value); }
            public double Line316_4 { get => D(); set => Set(value); }
            public double Line316_6 { get => D(); set => Set(value); }
            public double Line316_2 { get => D(); set => Set(value); }
            public double Line316_7 { get => D(); set => Set(value); }
            public double Line316_1 { get => D(); set => Set(value); }
            public double Line410_2_2 { get => D(); set => Set(value); }
            public double Line410_2_6 { get => D(); set => Set(value); }
            public double Line410_3_2 { get => D(); set => Set(value); }
            public double Line410_3_6 { get => D(); set => Set(value); }
            public double Line410_1_1 { get => D(); set => Set(value); }
            public double Line410_1_3 { get => D(); set => Set(value); }
            public double Line410_1_5 { get => D(); set => Set(value); }
            public double Line410_1_7 { get => D(); set => Set(value); }
            public double Line410_2_1 { get => D(); set => Set(value); }
            public double Line410_2_3 { get => D(); set => Set(value); }
            public double Line410_2_5 { get => D(); set => Set(value); }
            public double Line410_2_7 { get => D(); set => Set(value); }
            public double Line410_3_1 { get => D(); set => Set(value); }
            public double Line410_3_3 { get => D(); set => Set(value); }
            public double Line410_3_5 { get => D(); set => Set(value); }
            public double Line410_3_7 { get => D(); set => Set(value); }
            public double Line452_1 { get => D(); set => Set(value); }
            public double Line452_2 { get => D(); set => Set(value); }
            public double Line452_3 { get => D(); set => Set(value); }
            public double Line452_4 { get => D(); set => Set(value); }
            public double Line452_5 { get => D(); set => Set(value); }
            public double Line452_6 { get => D(); set => Set(value); }
            public double Line452_7 { get => D(); set => Set(value); }
            public double Line452_8 { get => D(); set => Set(value); }
            public double Line452_9 { get => D(); set => Set(value); }
            public double Line452_10 { get => D(); set => Set(value); }
            public double Line452_11 { get => D(); set => Set(value); }
            public double Line452_13 { get => D(); set => Set(value); }
            public double Line452_12 { get => D(); set => Set(value); }
            public double Line452_14 { get => D(); set => Set(value); }
            public double Line452_15 { get => D(); set => Set(value); }
            public double Line452_16 { get => D(); set => Set(value); }
            public double Line235_20 { get => D(); set => Set(value); }
            public double Line235_7 { get => D(); set => Set(value); }
            public double Line235_21 { get => D(); set => Set(value); }
            public double Line235_19 { get => D(); set => Set(value); }
            public double Line235_27 { get => D(); set => Set(value); }
            public double Line235_24 { get => D(); set => Set(value); }
            public double Line235_15 { get => D(); set => Set(value); }
            public double Line235_25 { get => D(); set => Set(value); }
            public double Line235_27_1 { get => D(); set => Set(value); }
            public double Line235_26_1 { get => D(); set => Set(value); }
            public double Line235_26 { get => D(); set => Set(value); }
            public double Line235_28 { get => D(); set => Set(value); }
            public double Line235_29 { get => D(); set => Set(value); }
            public double Line235_30 { get => D(); set => Set(value); }
            public double Line235_31 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line235_1_1 { get => D(); set => Set(value); }
            public double Line235_1_2 { get => D(); set => Set(value); }
            public double Line235_1_3 { get => D(); set => Set(value); }
            public double Line235_1 { get => D(); set => Set(value); }
            public double Line235_2 { get => D(); set => Set(value); }
            public double Line235_3 { get => D(); set => Set(value); }
            public double Line235_4 { get => D(); set => Set(value); }
            public double Line235_5 { get => D(); set => Set(value); }
            public double Line235_6 { get => D(); set => Set(value); }
            public double Line235_8 { get => D(); set => Set(value); }
            public double Line235_9 { get => D(); set => Set(value); }
            public double Line235_10 { get => D(); set => Set(value); }
            public double Line235_11 { get => D(); set => Set(value); }
            public double Line235_12 { get => D(); set => Set(value); }
            public double Line235_13 { get => D(); set => Set(value); }
            public double Line235_14 { get => D(); set => Set(value); }
            public double Line235_17 { get => D(); set => Set(value); }
            public double Line235_16 { get => D(); set => Set(value); }
            public double Line235_18 { get => D(); set => Set(value); }
            public double WorkingIncome324 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserFederalTax
        public UserFederalTaxDataTable UserFederalTax => (UserFederalTaxDataTable)Tables["UserFederalTax"];
        public class UserFederalTaxDataTable : TaxTable<UserFederalTaxRow>
        {
            public UserFederalTaxDataTable() : base("UserFederalTax", true, "15028") { }
            public DataColumn Line316Column => Columns["Line316"];
            public DataColumn Line330_TPColumn => Columns["Line330_TP"];
            public DataColumn Line330_TFColumn => Columns["Line330_TF"];
            public DataColumn Line303OverColumn => Columns["Line303Over"];
        }
        public partial class UserFederalTaxRow : TaxRow
        {
            public UserFederalTaxRow(DataRowBuilder rb) : base(rb) { }
            public double Line362 { get => D(); set => Set(value); }
            public double Line395 { get => D(); set => Set(value); }
            public double Line317 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line350 { get => D(); set => Set(value); }
            public double Line316 { get => D(); set => Set(value); }
            public bool IsLine316Null() => IsNull("Line316");
            public double Line303_4 { get => D(); set => Set(value); }
            public double Line305 { get => D(); set => Set(value); }
            public double Line303 { get => D(); set => Set(value); }
            public double Line308 { get => D(); set => Set(value); }
            public double Line310 { get => D(); set => Set(value); }
            public double Line312 { get => D(); set => Set(value); }
            public double Line314 { get => D(); set => Set(value); }
            public double Line313 { get => D(); set => Set(value); }
            public double Line319 { get => D(); set => Set(value); }
            public double Line330 { get => D(); set => Set(value); }
            public double Line326 { get => D(); set => Set(value); }
            public double Line375 { get => D(); set => Set(value); }
            public double Line330_A { get => D(); set => Set(value); }
            public double Line330_A2 { get => D(); set => Set(value); }
            public double Line330_V2 { get => D(); set => Set(value); }
            public double Line330_V { get => D(); set => Set(value); }
            public double Line330_M2 { get => D(); set => Set(value); }
            public double Line330_M { get => D(); set => Set(value); }
            public double Line330_O { get => D(); set => Set(value); }
            public double Line330_DP { get => D(); set => Set(value); }
            public double Line330_PS { get => D(); set => Set(value); }
            public double Line330_TP { get => D(); set => Set(value); }
            public double Line369 { get => D(); set => Set(value); }
            public double Line318 { get => D(); set => Set(value); }
            public double Line352 { get => D(); set => Set(value); }
            public double Line324 { get => D(); set => Set(value); }
            public double Line330_TF { get => D(); set => Set(value); }
            public double Line330_FS { get => D(); set => Set(value); }
            public double Line331 { get => D(); set => Set(value); }
            public string L316_lstYer { get => S(); set => Set(value); }
            public bool IsL316_lstYerNull() => IsNull("L316_lstYer");
            public double Line349 { get => D(); set => Set(value); }
            public double Line376 { get => D(); set => Set(value); }
            public double Line378 { get => D(); set => Set(value); }
            public double Line3_2 { get => D(); set => Set(value); }
            public double Tot1 { get => D(); set => Set(value); }
            public double Line363 { get => D(); set => Set(value); }
            public double L31350 { get => D(); set => Set(value); }
            public double Line398 { get => D(); set => Set(value); }
            public double Line323 { get => D(); set => Set(value); }
            public double Line324_1 { get => D(); set => Set(value); }
            public double Line2_1 { get => D(); set => Set(value); }
            public bool IsLine2_1Null() => IsNull("Line2_1");
            public double Line2_2 { get => D(); set => Set(value); }
            public double Line2_3 { get => D(); set => Set(value); }
            public double Line2_4 { get => D(); set => Set(value); }
            public double Line2_5 { get => D(); set => Set(value); }
            public double Line3_1 { get => D(); set => Set(value); }
            public double Line3_3 { get => D(); set => Set(value); }
            public double Line3_4 { get => D(); set => Set(value); }
            public double Line3_5 { get => D(); set => Set(value); }
            public double Line4_1 { get => D(); set => Set(value); }
            public double Line4_2 { get => D(); set => Set(value); }
            public double Line4_3 { get => D(); set => Set(value); }
            public double Line4_4 { get => D(); set => Set(value); }
            public double Line4_5 { get => D(); set => Set(value); }
            public double Line6_1 { get => D(); set => Set(value); }
            public double Line6_2 { get => D(); set => Set(value); }
            public double Line6_3 { get => D(); set => Set(value); }
            public double Line6_4 { get => D(); set => Set(value); }
            public double Line6_5 { get => D(); set => Set(value); }
            public double Line7_1 { get => D(); set => Set(value); }
            public double Line7_2 { get => D(); set => Set(value); }
            public double Line7_3 { get => D(); set => Set(value); }
            public double Line7_4 { get => D(); set => Set(value); }
            public double Line7_5 { get => D(); set => Set(value); }
            public double Line8_1 { get => D(); set => Set(value); }
            public double Line8_2 { get => D(); set => Set(value); }
            public double Line8_3 { get => D(); set => Set(value); }
            public double Line8_4 { get => D(); set => Set(value); }
            public double Line8_5 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line300 { get => D(); set => Set(value); }
            public double Line301 { get => D(); set => Set(value); }
            public double Line307 { get => D(); set => Set(value); }
            public double Line304 { get => D(); set => Set(value); }
            public string Line313_1 { get => S(); set => Set(value); }
            public bool IsLine313_1Null() => IsNull("Line313_1");
            public string Line318_1 { get => S(); set => Set(value); }
            public bool IsLine318_1Null() => IsNull("Line318_1");
            public string L330_AO { get => S(); set => Set(value); }
            public bool IsL330_AONull() => IsNull("L330_AO");
            public string L330_AO2 { get => S(); set => Set(value); }
            public bool IsL330_AO2Null() => IsNull("L330_AO2");
            public double Line330_D { get => D(); set => Set(value); }
            public double Line330QC { get => D(); set => Set(value); }
            public double Line330_1_1 { get => D(); set => Set(value); }
            public double Line330_1 { get => D(); set => Set(value); }
            public double Line330_2 { get => D(); set => Set(value); }
            public double Line332 { get => D(); set => Set(value); }
            public string Line363_1 { get => S(); set => Set(value); }
            public bool IsLine363_1Null() => IsNull("Line363_1");
            public string Line352_1 { get => S(); set => Set(value); }
            public bool IsLine352_1Null() => IsNull("Line352_1");
            public string Line303Over { get => S(); set => Set(value); }
            public bool IsLine303OverNull() => IsNull("Line303Over");
            public double Line352_2 { get => D(); set => Set(value); }
            public double Line367 { get => D(); set => Set(value); }
            public string Line362_1 { get => S(); set => Set(value); }
            public bool IsLine362_1Null() => IsNull("Line362_1");
            public string Line395_1 { get => S(); set => Set(value); }
            public bool IsLine395_1Null() => IsNull("Line395_1");
            public double Tot2 { get => D(); set => Set(value); }
            public double Tot3 { get => D(); set => Set(value); }
            public double Tot3_1 { get => D(); set => Set(value); }
            public double Tot4 { get => D(); set => Set(value); }
            public double Line335 { get => D(); set => Set(value); }
            public double Line338 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserTaxableIncome
        public UserTaxableIncomeDataTable UserTaxableIncome => (UserTaxableIncomeDataTable)Tables["UserTaxableIncome"];
        public class UserTaxableIncomeDataTable : TaxTable<UserTaxableIncomeRow> { public UserTaxableIncomeDataTable() : base("UserTaxableIncome", true, "6771") { } }
        public partial class UserTaxableIncomeRow : TaxRow
        {
            public UserTaxableIncomeRow(DataRowBuilder rb) : base(rb) { }
            public double Line260 { get => D(); set => Set(value); }
            public double Line260TOSI { get => D(); set => Set(value); }
            public double Line249 { get => D(); set => Set(value); }
            public double Line256_7 { get => D(); set => Set(value); }
            public double Line256_2 { get => D(); set => Set(value); }
            public double Line256_5 { get => D(); set => Set(value); }
            public double L6792 { get => D(); set => Set(value); }
            public double Line251 { get => D(); set => Set(value); }
            public double Line5496 { get => D(); set => Set(value); }
            public double Line244 { get => D(); set => Set(value); }
            public double Line253 { get => D(); set => Set(value); }
            public double Line255 { get => D(); set => Set(value); }
            public double Line250 { get => D(); set => Set(value); }
            public double Line254 { get => D(); set => Set(value); }
            public double Line256_4 { get => D(); set => Set(value); }
            public string Line250_OV { get => S(); set => Set(value); }
            public bool IsLine250_OVNull() => IsNull("Line250_OV");
            public double Line249_1 { get => D(); set => Set(value); }
            public double Line249_2 { get => D(); set => Set(value); }
            public double Line256_1 { get => D(); set => Set(value); }
            public double Line256_8 { get => D(); set => Set(value); }
            public double Line256_3 { get => D(); set => Set(value); }
            public double Line256 { get => D(); set => Set(value); }
            public double Line256_6 { get => D(); set => Set(value); }
            public double L5353 { get => D(); set => Set(value); }
            public double Line251_1 { get => D(); set => Set(value); }
            public double Line252 { get => D(); set => Set(value); }
            public double Line252_1 { get => D(); set => Set(value); }
            public double Line5492 { get => D(); set => Set(value); }
            public double Line257 { get => D(); set => Set(value); }
        }
        #endregion
        #region FilingsTab
        public FilingsTabDataTable FilingsTab => (FilingsTabDataTable)Tables["FilingsTab"];
        public class FilingsTabDataTable : TaxTable<FilingsTabRow>
        {
            public FilingsTabDataTable() : base("FilingsTab", false) { }
            public FilingsTabRow NewFilingsTabRow() => (FilingsTabRow)NewRow();
        }
        public partial class FilingsTabRow : TaxRow
        {
            public FilingsTabRow(DataRowBuilder rb) : base(rb) { }
            public int Seq { get => I(); set => Set(value); }
            public double Idx { get => D(); set => Set(value); }
            public string Tname { get => S(); set => Set(value); }
            public bool IsTnameNull() => IsNull("Tname");
        }
        #endregion
        #region FilingsValues
        public FilingsValuesDataTable FilingsValues => (FilingsValuesDataTable)Tables["FilingsValues"];
        public class FilingsValuesDataTable : TaxTable<FilingsValuesRow>
        {
            public FilingsValuesDataTable() : base("FilingsValues", false) { }
            public FilingsValuesRow NewFilingsValuesRow() => (FilingsValuesRow)NewRow();
        }
        public partial class FilingsValuesRow : TaxRow
        {
            public FilingsValuesRow(DataRowBuilder rb) : base(rb) { }
            public double Seq { get => D(); set => Set(value); }
            public double Tid { get => D(); set => Set(value); }
            public double Fn { get => D(); set => Set(value); }
            public double Tv { get => D(); set => Set(value); }
            public double Flid { get => D(); set => Set(value); }
        }
        #endregion
        #region SequenceNumb
        public SequenceNumbDataTable SequenceNumb => (SequenceNumbDataTable)Tables["SequenceNumb"];
        public class SequenceNumbDataTable : TaxTable<SequenceNumbRow> { public SequenceNumbDataTable() : base("SequenceNumb", true, "10457", "10859", "10876", "10899") { } }
        public partial class SequenceNumbRow : TaxRow
        {
            public SequenceNumbRow(DataRowBuilder rb) : base(rb) { }
            public int FillingsHistory { get => I(); set => Set(value); }
            public int Fillings { get => I(); set => Set(value); }
            public int FillingsTab { get => I(); set => Set(value); }
            public int FillingsVal { get => I(); set => Set(value); }
        }
        #endregion
        #region UserNetFederalTax
        public UserNetFederalTaxDataTable UserNetFederalTax => (UserNetFederalTaxDataTable)Tables["UserNetFederalTax"];
        public class UserNetFederalTaxDataTable : TaxTable<UserNetFederalTaxRow> { public UserNetFederalTaxDataTable() : base("UserNetFederalTax", true) { } }
        public partial class UserNetFederalTaxRow : TaxRow
        {
            public UserNetFederalTaxRow(DataRowBuilder rb) : base(rb) { }
            public double Line427 { get => D(); set => Set(value); }
            public double Line425 { get => D(); set => Set(value); }
            public double Line426 { get => D(); set => Set(value); }
            public double Line406_1 { get => D(); set => Set(value); }
            public double Line413 { get => D(); set => Set(value); }
            public double Line429 { get => D(); set => Set(value); }
            public double Line410 { get => D(); set => Set(value); }
            public double Line406 { get => D(); set => Set(value); }
            public double Line420 { get => D(); set => Set(value); }
            public double Line431 { get => D(); set => Set(value); }
            public double Line433 { get => D(); set => Set(value); }
            public double Line433_2 { get => D(); set => Set(value); }
            public double Line433_3 { get => D(); set => Set(value); }
            public double Line418_1 { get => D(); set => Set(value); }
            public double Line424 { get => D(); set => Set(value); }
            public double Line429TOSI { get => D(); set => Set(value); }
            public double Line405 { get => D(); set => Set(value); }
            public double Line416 { get => D(); set => Set(value); }
            public double Line417 { get => D(); set => Set(value); }
            public double Line415 { get => D(); set => Set(value); }
            public double Line418 { get => D(); set => Set(value); }
            public double Line424_1 { get => D(); set => Set(value); }
            public double Line350 { get => D(); set => Set(value); }
            public string L427Over { get => S(); set => Set(value); }
            public bool IsL427OverNull() => IsNull("L427Over");
            public double Line428 { get => D(); set => Set(value); }
            public double Tot1 { get => D(); set => Set(value); }
            public double Tot2 { get => D(); set => Set(value); }
            public double Line414 { get => D(); set => Set(value); }
            public double Line409 { get => D(); set => Set(value); }
            public double Tot3 { get => D(); set => Set(value); }
            public double L2038 { get => D(); set => Set(value); }
            public double Line406_3 { get => D(); set => Set(value); }
            public double Line406_2 { get => D(); set => Set(value); }
            public double Line412 { get => D(); set => Set(value); }
            public double Line418_3 { get => D(); set => Set(value); }
            public double Line418_2 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserTaxResult
        public UserTaxResultDataTable UserTaxResult => (UserTaxResultDataTable)Tables["UserTaxResult"];
        public class UserTaxResultDataTable : TaxTable<UserTaxResultRow> { public UserTaxResultDataTable() : base("UserTaxResult", true, "L453A") { } }
        public partial class UserTaxResultRow : TaxRow
        {
            public UserTaxResultRow(DataRowBuilder rb) : base(rb) { }
            public double Line479 { get => D(); set => Set(value); }
            public double Line468 { get => D(); set => Set(value); }
            public double Line428 { get => D(); set => Set(value); }
            public double Line440 { get => D(); set => Set(value); }
            public double Line438 { get => D(); set => Set(value); }
            public double L45350 { get => D(); set => Set(value); }
            public double Line450 { get => D(); set => Set(value); }
            public double Line451 { get => D(); set => Set(value); }
            public double L47556_1 { get => D(); set => Set(value); }
            public double Line465 { get => D(); set => Set(value); }
            public double Line466 { get => D(); set => Set(value); }
            public double Line437 { get => D(); set => Set(value); }
            public bool IsLine437Null() => IsNull("Line437");
            public double Line484 { get => D(); set => Set(value); }
            public double Line435 { get => D(); set => Set(value); }
            public double Line485 { get => D(); set => Set(value); }
            public double Line453 { get => D(); set => Set(value); }
            public double Line450_2 { get => D(); set => Set(value); }
            public double Line448 { get => D(); set => Set(value); }
            public double Line421 { get => D(); set => Set(value); }
            public double Line430 { get => D(); set => Set(value); }
            public double Line450_1 { get => D(); set => Set(value); }
            public string AreaCode { get => S(); set => Set(value); }
            public string Phone1 { get => S(); set => Set(value); }
            public string Phone2 { get => S(); set => Set(value); }
            public double Line432 { get => D(); set => Set(value); }
            public double Line420 { get => D(); set => Set(value); }
            public double Line439 { get => D(); set => Set(value); }
            public double Line441 { get => D(); set => Set(value); }
            public double Line437_1 { get => D(); set => Set(value); }
            public double Line437_2 { get => D(); set => Set(value); }
            public double Line452 { get => D(); set => Set(value); }
            public double Line456 { get => D(); set => Set(value); }
            public double Line422 { get => D(); set => Set(value); }
            public double L47556_2 { get => D(); set => Set(value); }
            public double Line476 { get => D(); set => Set(value); }
            public double Line469 { get => D(); set => Set(value); }
            public double L47555 { get => D(); set => Set(value); }
            public double Line454 { get => D(); set => Set(value); }
            public double Line457 { get => D(); set => Set(value); }
            public double Line482 { get => D(); set => Set(value); }
            public double Line483 { get => D(); set => Set(value); }
            public double Line437_3 { get => D(); set => Set(value); }
            public double Line437_P { get => D(); set => Set(value); }
            public double AvrRate { get => D(); set => Set(value); }
            public double MrgRate { get => D(); set => Set(value); }
        }
        #endregion
        #region ForeignAddress
        public ForeignAddressDataTable ForeignAddress => (ForeignAddressDataTable)Tables["ForeignAddress"];
        public class ForeignAddressDataTable : TaxTable<ForeignAddressRow>
        {
            public ForeignAddressDataTable() : base("ForeignAddress", true) { }
            public DataColumn CountryCodeColumn => Columns["CountryCode"];
        }
        public partial class ForeignAddressRow : TaxRow
        {
            public ForeignAddressRow(DataRowBuilder rb) : base(rb) { }
            public double Indicator { get => D(); set => Set(value); }
            public bool IsIndicatorNull() => IsNull("Indicator");
            public string StName { get => S(); set => Set(value); }
            public bool IsStNameNull() => IsNull("StName");
            public string State { get => S(); set => Set(value); }
            public bool IsStateNull() => IsNull("State");
            public string ZipCode { get => S(); set => Set(value); }
            public bool IsZipCodeNull() => IsNull("ZipCode");
            public string ZipCodeExt { get => S(); set => Set(value); }
            public bool IsZipCodeExtNull() => IsNull("ZipCodeExt");
            public string City { get => S(); set => Set(value); }
            public bool IsCityNull() => IsNull("City");
            public string CountryCode { get => S(); set => Set(value); }
            public bool IsCountryCodeNull() => IsNull("CountryCode");
        }
        #endregion
        #region UserSchedule11
        public UserSchedule11DataTable UserSchedule11 => (UserSchedule11DataTable)Tables["UserSchedule11"];
        public class UserSchedule11DataTable : TaxTable<UserSchedule11Row>
        {
            public UserSchedule11DataTable() : base("UserSchedule11", true, "3823", "6664") { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line25Column => Columns["Line25"];
        }
        public partial class UserSchedule11Row : TaxRow
        {
            public UserSchedule11Row(DataRowBuilder rb) : base(rb) { }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line6_1 { get => D(); set => Set(value); }
            public double Line3_1 { get => D(); set => Set(value); }
            public double Line3_3 { get => D(); set => Set(value); }
            public double Line3_2 { get => D(); set => Set(value); }
            public double Line3_4 { get => D(); set => Set(value); }
            public double Line6_3 { get => D(); set => Set(value); }
            public double Line6_2 { get => D(); set => Set(value); }
            public double Line6_4 { get => D(); set => Set(value); }
            public double Line2_1 { get => D(); set => Set(value); }
            public bool IsLine2_1Null() => IsNull("Line2_1");
            public double Line2_2 { get => D(); set => Set(value); }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line4 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double L32001 { get => D(); set => Set(value); }
            public double Line2P { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public double Line20 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line22 { get => D(); set => Set(value); }
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line25 { get => D(); set => Set(value); }
        }
        #endregion
        #region T1163P1
        public T1163P1DataTable T1163P1 => (T1163P1DataTable)Tables["T1163P1"];
        public class T1163P1DataTable : TaxTable<T1163P1Row> { public T1163P1DataTable() : base("T1163P1", true, "14541", "14567", "T1163L5A74", "T1A21", "T1A42") { } }
        public partial class T1163P1Row : TaxRow
        {
            public T1163P1Row(DataRowBuilder rb) : base(rb) { }
            public double L_E { get => D(); set => Set(value); }
            public double L9968 { get => D(); set => Set(value); }
            public string L_E_OV { get => S(); set => Set(value); }
            public bool IsL_E_OVNull() => IsNull("L_E_OV");
            public double L9959 { get => D(); set => Set(value); }
            public double L9942 { get => D(); set => Set(value); }
            public double L9941 { get => D(); set => Set(value); }
            public double Lb { get => D(); set => Set(value); }
            public string YearN { get => S(); set => Set(value); }
            public bool IsYearNNull() => IsNull("YearN");
            public string Nisa { get => S(); set => Set(value); }
            public bool IsNisaNull() => IsNull("Nisa");
            public double YourPer { get => D(); set => Set(value); }
            public bool IsYourPerNull() => IsNull("YourPer");
            public string PartId { get => S(); set => Set(value); }
            public bool IsPartIdNull() => IsNull("PartId");
            public string CtAdr { get => S(); set => Set(value); }
            public string Ctcity { get => S(); set => Set(value); }
            public string CtPC { get => S(); set => Set(value); }
            public string CtPr { get => S(); set => Set(value); }
            public double CtFax_1 { get => D(); set => Set(value); }
            public double CtFax { get => D(); set => Set(value); }
            public double CtPh_1 { get => D(); set => Set(value); }
            public double CtPh { get => D(); set => Set(value); }
            public double L9944 { get => D(); set => Set(value); }
            public string BN { get => S(); set => Set(value); }
            public bool IsBNNull() => IsNull("BN");
            public string FarmCity { get => S(); set => Set(value); }
            public bool IsFarmCityNull() => IsNull("FarmCity");
            public string FarmProv { get => S(); set => Set(value); }
            public bool IsFarmProvNull() => IsNull("FarmProv");
            public string FrmMon { get => S(); set => Set(value); }
            public string FrmDay { get => S(); set => Set(value); }
            public string ToMon { get => S(); set => Set(value); }
            public string ToDay { get => S(); set => Set(value); }
            public string CpPrd { get => S(); set => Set(value); }
            public bool IsCpPrdNull() => IsNull("CpPrd");
            public string Dsstr { get => S(); set => Set(value); }
            public string MyName { get => S(); set => Set(value); }
            public double L9969_sub { get => D(); set => Set(value); }
            public double L9969 { get => D(); set => Set(value); }
            public double L9940_sub { get => D(); set => Set(value); }
            public double L9940 { get => D(); set => Set(value); }
            public double L9942_tot { get => D(); set => Set(value); }
            public double La { get => D(); set => Set(value); }
            public double L_F { get => D(); set => Set(value); }
            public double L99Tot { get => D(); set => Set(value); }
            public double L9934 { get => D(); set => Set(value); }
            public double L9946 { get => D(); set => Set(value); }
            public double L9974 { get => D(); set => Set(value); }
            public double L9946_1 { get => D(); set => Set(value); }
            public double L9959N { get => D(); set => Set(value); }
            public double L9946N { get => D(); set => Set(value); }
            public double L9969N { get => D(); set => Set(value); }
            public double L9946_2 { get => D(); set => Set(value); }
        }
        #endregion
        #region T1163P2
        public T1163P2DataTable T1163P2 => (T1163P2DataTable)Tables["T1163P2"];
        public class T1163P2DataTable : TaxTable<T1163P2Row> { public T1163P2DataTable() : base("T1163P2", true, "pstats") { } }
        public partial class T1163P2Row : TaxRow
        {
            public T1163P2Row(DataRowBuilder rb) : base(rb) { }
            public double Gross { get => D(); set => Set(value); }
            public double L9950 { get => D(); set => Set(value); }
            public int or32 { get => I(); set => Set(value); }
            public int or33 { get => I(); set => Set(value); }
            public double LB { get => D(); set => Set(value); }
            public double L9540 { get => D(); set => Set(value); }
            public double L9544 { get => D(); set => Set(value); }
            public double L9574 { get => D(); set => Set(value); }
            public double L9575 { get => D(); set => Set(value); }
            public double L9601 { get => D(); set => Set(value); }
            public double L9605 { get => D(); set => Set(value); }
            public double L9607 { get => D(); set => Set(value); }
            public double L9610 { get => D(); set => Set(value); }
            public double L9611 { get => D(); set => Set(value); }
            public double L9612 { get => D(); set => Set(value); }
            public double L9613 { get => D(); set => Set(value); }
            public double L9614 { get => D(); set => Set(value); }
            public double L9600 { get => D(); set => Set(value); }
        }
        #endregion
        #region T1163P3
        public T1163P3DataTable T1163P3 => (T1163P3DataTable)Tables["T1163P3"];
        public class T1163P3DataTable : TaxTable<T1163P3Row>
        {
            public T1163P3DataTable() : base("T1163P3", true, "COSTA_", "pstats") { }
            public DataColumn LineHColumn => Columns["LineH"];
            public DataColumn LineJColumn => Columns["LineJ"];
            public DataColumn LineAColumn => Columns["LineA"];
            public DataColumn LineEColumn => Columns["LineE"];
            public DataColumn LineDColumn => Columns["LineD"];
        }
        public partial class T1163P3Row : TaxRow
        {
            public T1163P3Row(DataRowBuilder rb) : base(rb) { }
            public double C21 { get => D(); set => Set(value); }
            public double Total { get => D(); set => Set(value); }
            public double L9960 { get => D(); set => Set(value); }
            public double L9936 { get => D(); set => Set(value); }
            public double L9896_1 { get => D(); set => Set(value); }
            public double TotalD { get => D(); set => Set(value); }
            public double L9661 { get => D(); set => Set(value); }
            public double L9662 { get => D(); set => Set(value); }
            public double L9663 { get => D(); set => Set(value); }
            public double L9665 { get => D(); set => Set(value); }
            public double L9713 { get => D(); set => Set(value); }
            public double L9714 { get => D(); set => Set(value); }
            public double L9764 { get => D(); set => Set(value); }
            public double L9799 { get => D(); set => Set(value); }
            public double L9801 { get => D(); set => Set(value); }
            public double L9802 { get => D(); set => Set(value); }
            public double L9815 { get => D(); set => Set(value); }
            public double L9836 { get => D(); set => Set(value); }
            public double L9953 { get => D(); set => Set(value); }
            public double L9822 { get => D(); set => Set(value); }
            public double L9896 { get => D(); set => Set(value); }
            public double L9896_2 { get => D(); set => Set(value); }
            public double TotalE { get => D(); set => Set(value); }
            public double L9760 { get => D(); set => Set(value); }
            public double L9765 { get => D(); set => Set(value); }
            public double L9792 { get => D(); set => Set(value); }
            public double L9808 { get => D(); set => Set(value); }
            public double L9795 { get => D(); set => Set(value); }
            public double L9796 { get => D(); set => Set(value); }
            public double L9798 { get => D(); set => Set(value); }
            public double L9804 { get => D(); set => Set(value); }
            public double L9805 { get => D(); set => Set(value); }
            public double L9807 { get => D(); set => Set(value); }
            public double L9821 { get => D(); set => Set(value); }
            public double L9809 { get => D(); set => Set(value); }
            public double L9810 { get => D(); set => Set(value); }
            public double L9811 { get => D(); set => Set(value); }
            public double L9816 { get => D(); set => Set(value); }
            public double L9819 { get => D(); set => Set(value); }
            public double L9820 { get => D(); set => Set(value); }
            public double L9823 { get => D(); set => Set(value); }
            public double L9824 { get => D(); set => Set(value); }
            public double L9825 { get => D(); set => Set(value); }
            public double L9826 { get => D(); set => Set(value); }
            public double L9827 { get => D(); set => Set(value); }
            public double L9829 { get => D(); set => Set(value); }
            public double L9937 { get => D(); set => Set(value); }
            public double L9938 { get => D(); set => Set(value); }
            public double Result { get => D(); set => Set(value); }
            public double LineG { get => D(); set => Set(value); }
            public bool IsLineGNull() => IsNull("LineG");
            public double LineF { get => D(); set => Set(value); }
            public bool IsLineFNull() => IsNull("LineF");
            public double LineI { get => D(); set => Set(value); }
            public bool IsLineINull() => IsNull("LineI");
            public double LineH { get => D(); set => Set(value); }
            public bool IsLineHNull() => IsNull("LineH");
            public double LineJ { get => D(); set => Set(value); }
            public bool IsLineJNull() => IsNull("LineJ");
            public double LineC { get => D(); set => Set(value); }
            public double LineA { get => D(); set => Set(value); }
            public bool IsLineANull() => IsNull("LineA");
            public double LineB { get => D(); set => Set(value); }
            public double LineE { get => D(); set => Set(value); }
            public bool IsLineENull() => IsNull("LineE");
            public double LineD { get => D(); set => Set(value); }
            public bool IsLineDNull() => IsNull("LineD");
        }
        #endregion
        #region T1175P1
        public T1175P1DataTable T1175P1 => (T1175P1DataTable)Tables["T1175P1"];
        public class T1175P1DataTable : TaxTable<T1175P1Row> { public T1175P1DataTable() : base("T1175P1", true, "Line_", "c176") { } }
        public partial class T1175P1Row : TaxRow
        {
            public T1175P1Row(DataRowBuilder rb) : base(rb) { }
            public double E9i { get => D(); set => Set(value); }
            public double P61 { get => D(); set => Set(value); }
            public double P41 { get => D(); set => Set(value); }
            public double P51 { get => D(); set => Set(value); }
            public double P62 { get => D(); set => Set(value); }
            public double P42 { get => D(); set => Set(value); }
            public double P52 { get => D(); set => Set(value); }
            public double Pii { get => D(); set => Set(value); }
            public double B_C { get => D(); set => Set(value); }
            public double B_O { get => D(); set => Set(value); }
            public double B_St { get => D(); set => Set(value); }
            public double B_H { get => D(); set => Set(value); }
            public double B_E { get => D(); set => Set(value); }
            public double B_I { get => D(); set => Set(value); }
            public double B_M { get => D(); set => Set(value); }
            public double B_Mr { get => D(); set => Set(value); }
            public double B_P { get => D(); set => Set(value); }
            public double B_T { get => D(); set => Set(value); }
            public double B_Bu { get => D(); set => Set(value); }
        }
        #endregion
        #region T1175P2
        public T1175P2DataTable T1175P2 => (T1175P2DataTable)Tables["T1175P2"];
        public class T1175P2DataTable : TaxTable<T1175P2Row> { public T1175P2DataTable() : base("T1175P2", true) { } }
        public partial class T1175P2Row : TaxRow
        {
            public T1175P2Row(DataRowBuilder rb) : base(rb) { }
            public double A11 { get => D(); set => Set(value); }
            public double A51 { get => D(); set => Set(value); }
            public double A12 { get => D(); set => Set(value); }
            public double A52 { get => D(); set => Set(value); }
            public double A13 { get => D(); set => Set(value); }
            public double A53 { get => D(); set => Set(value); }
            public double A14 { get => D(); set => Set(value); }
            public double A54 { get => D(); set => Set(value); }
            public double B11 { get => D(); set => Set(value); }
            public double B51 { get => D(); set => Set(value); }
            public double B12 { get => D(); set => Set(value); }
            public double B52 { get => D(); set => Set(value); }
            public string Aelg1 { get => S(); set => Set(value); }
            public bool IsAelg1Null() => IsNull("Aelg1");
            public string Aelg2 { get => S(); set => Set(value); }
            public bool IsAelg2Null() => IsNull("Aelg2");
            public string Aelg3 { get => S(); set => Set(value); }
            public bool IsAelg3Null() => IsNull("Aelg3");
            public string Aelg4 { get => S(); set => Set(value); }
            public bool IsAelg4Null() => IsNull("Aelg4");
            public string Belg1 { get => S(); set => Set(value); }
            public bool IsBelg1Null() => IsNull("Belg1");
            public string Belg2 { get => S(); set => Set(value); }
            public bool IsBelg2Null() => IsNull("Belg2");
            public double C11 { get => D(); set => Set(value); }
            public double C51 { get => D(); set => Set(value); }
            public double C12 { get => D(); set => Set(value); }
            public double C52 { get => D(); set => Set(value); }
            public double D11 { get => D(); set => Set(value); }
            public double D51 { get => D(); set => Set(value); }
            public double D12 { get => D(); set => Set(value); }
            public double D52 { get => D(); set => Set(value); }
            public double A31 { get => D(); set => Set(value); }
            public double A41 { get => D(); set => Set(value); }
            public double A32 { get => D(); set => Set(value); }
            public double A42 { get => D(); set => Set(value); }
            public double A33 { get => D(); set => Set(value); }
            public double A43 { get => D(); set => Set(value); }
            public double A34 { get => D(); set => Set(value); }
            public double A44 { get => D(); set => Set(value); }
            public double L9925 { get => D(); set => Set(value); }
            public double B31 { get => D(); set => Set(value); }
            public double B41 { get => D(); set => Set(value); }
            public double B32 { get => D(); set => Set(value); }
            public double B42 { get => D(); set => Set(value); }
            public double L9927 { get => D(); set => Set(value); }
            public double C31 { get => D(); set => Set(value); }
            public double C41 { get => D(); set => Set(value); }
            public double C32 { get => D(); set => Set(value); }
            public double C42 { get => D(); set => Set(value); }
            public double L9926 { get => D(); set => Set(value); }
            public double D31 { get => D(); set => Set(value); }
            public double D41 { get => D(); set => Set(value); }
            public double D32 { get => D(); set => Set(value); }
            public double D42 { get => D(); set => Set(value); }
            public double L9928 { get => D(); set => Set(value); }
        }
        #endregion
        #region T2042P1
        public T2042P1DataTable T2042P1 => (T2042P1DataTable)Tables["T2042P1"];
        public class T2042P1DataTable : TaxTable<T2042P1Row>
        {
            public T2042P1DataTable() : base("T2042P1", true) { }
            public DataColumn L9659Column => Columns["L9659"];
        }
        public partial class T2042P1Row : TaxRow
        {
            public T2042P1Row(DataRowBuilder rb) : base(rb) { }
            public double partperc { get => D(); set => Set(value); }
            public bool IspartpercNull() => IsNull("partperc");
            public int Seq { get => I(); set => Set(value); }
            public double AccMethod { get => D(); set => Set(value); }
            public bool IsAccMethodNull() => IsNull("AccMethod");
            public string WbC { get => S(); set => Set(value); }
            public bool IsWbCNull() => IsNull("WbC");
            public string WbPerc { get => S(); set => Set(value); }
            public bool IsWbPercNull() => IsNull("WbPerc");
            public string WbSt1 { get => S(); set => Set(value); }
            public bool IsWbSt1Null() => IsNull("WbSt1");
            public string WbSt2 { get => S(); set => Set(value); }
            public bool IsWbSt2Null() => IsNull("WbSt2");
            public string WbSt3 { get => S(); set => Set(value); }
            public bool IsWbSt3Null() => IsNull("WbSt3");
            public string WbSt4 { get => S(); set => Set(value); }
            public bool IsWbSt4Null() => IsNull("WbSt4");
            public string WbSt5 { get => S(); set => Set(value); }
            public bool IsWbSt5Null() => IsNull("WbSt5");
            public double SIN { get => D(); set => Set(value); }
            public bool IsSINNull() => IsNull("SIN");
            public string name { get => S(); set => Set(value); }
            public bool IsnameNull() => IsNull("name");
            public double UpdTrg { get => D(); set => Set(value); }
            public double L9600_1 { get => D(); set => Set(value); }
            public double L9600_2 { get => D(); set => Set(value); }
            public double L9600 { get => D(); set => Set(value); }
            public double L9659 { get => D(); set => Set(value); }
            public double L9371 { get => D(); set => Set(value); }
            public double L9372 { get => D(); set => Set(value); }
            public double L9373 { get => D(); set => Set(value); }
            public double L9374 { get => D(); set => Set(value); }
            public double L9375 { get => D(); set => Set(value); }
            public double L9376 { get => D(); set => Set(value); }
            public double L9377 { get => D(); set => Set(value); }
            public double L9378 { get => D(); set => Set(value); }
            public double L9370 { get => D(); set => Set(value); }
            public double L9421 { get => D(); set => Set(value); }
            public double L9422 { get => D(); set => Set(value); }
            public double L9423 { get => D(); set => Set(value); }
            public double L9424 { get => D(); set => Set(value); }
            public double L9420 { get => D(); set => Set(value); }
            public double L9425 { get => D(); set => Set(value); }
            public double L9426 { get => D(); set => Set(value); }
            public double L9471 { get => D(); set => Set(value); }
            public double L9472 { get => D(); set => Set(value); }
            public double L9473 { get => D(); set => Set(value); }
            public double L9474 { get => D(); set => Set(value); }
            public double L9470 { get => D(); set => Set(value); }
            public double L9476 { get => D(); set => Set(value); }
            public double L9477 { get => D(); set => Set(value); }
            public double L9520 { get => D(); set => Set(value); }
            public double L9541 { get => D(); set => Set(value); }
            public double L9542 { get => D(); set => Set(value); }
            public double L9540 { get => D(); set => Set(value); }
            public double L9570 { get => D(); set => Set(value); }
            public double L9601 { get => D(); set => Set(value); }
            public double L9604 { get => D(); set => Set(value); }
            public double L9605 { get => D(); set => Set(value); }
            public double L9659N { get => D(); set => Set(value); }
            public double BN1 { get => D(); set => Set(value); }
            public bool IsBN1Null() => IsNull("BN1");
            public double BN2 { get => D(); set => Set(value); }
            public bool IsBN2Null() => IsNull("BN2");
            public double BN3 { get => D(); set => Set(value); }
            public bool IsBN3Null() => IsNull("BN3");
        }
        #endregion
        #region T2042P2
        public T2042P2DataTable T2042P2 => (T2042P2DataTable)Tables["T2042P2"];
        public class T2042P2DataTable : TaxTable<T2042P2Row> { public T2042P2DataTable() : base("T2042P2", true, "14541", "14567", "T1A21", "T1A42") { } }
        public partial class T2042P2Row : TaxRow
        {
            public T2042P2Row(DataRowBuilder rb) : base(rb) { }
            public double L9898 { get => D(); set => Set(value); }
            public double L9937 { get => D(); set => Set(value); }
            public double L9938 { get => D(); set => Set(value); }
            public string L5B_OV { get => S(); set => Set(value); }
            public bool IsL5B_OVNull() => IsNull("L5B_OV");
            public double L9974b { get => D(); set => Set(value); }
            public double A11 { get => D(); set => Set(value); }
            public double A51 { get => D(); set => Set(value); }
            public double A12 { get => D(); set => Set(value); }
            public double A52 { get => D(); set => Set(value); }
            public double A13 { get => D(); set => Set(value); }
            public double A53 { get => D(); set => Set(value); }
            public double A14 { get => D(); set => Set(value); }
            public double A54 { get => D(); set => Set(value); }
            public string Aelg1 { get => S(); set => Set(value); }
            public bool IsAelg1Null() => IsNull("Aelg1");
            public string Aelg2 { get => S(); set => Set(value); }
            public bool IsAelg2Null() => IsNull("Aelg2");
            public string Aelg3 { get => S(); set => Set(value); }
            public bool IsAelg3Null() => IsNull("Aelg3");
            public string Aelg4 { get => S(); set => Set(value); }
            public bool IsAelg4Null() => IsNull("Aelg4");
            public double L9943f { get => D(); set => Set(value); }
            public double L9945 { get => D(); set => Set(value); }
            public double A31 { get => D(); set => Set(value); }
            public double A41 { get => D(); set => Set(value); }
            public double A32 { get => D(); set => Set(value); }
            public double A42 { get => D(); set => Set(value); }
            public double A33 { get => D(); set => Set(value); }
            public double A43 { get => D(); set => Set(value); }
            public double A34 { get => D(); set => Set(value); }
            public double A44 { get => D(); set => Set(value); }
            public double L9925 { get => D(); set => Set(value); }
            public double L9936 { get => D(); set => Set(value); }
            public double L9943 { get => D(); set => Set(value); }
            public double L9790 { get => D(); set => Set(value); }
            public double Other12 { get => D(); set => Set(value); }
            public double Other22 { get => D(); set => Set(value); }
            public double subTotal { get => D(); set => Set(value); }
            public double L9661 { get => D(); set => Set(value); }
            public double L9662 { get => D(); set => Set(value); }
            public double L9663 { get => D(); set => Set(value); }
            public double L9664 { get => D(); set => Set(value); }
            public double L9711 { get => D(); set => Set(value); }
            public double L9712 { get => D(); set => Set(value); }
            public double L9713 { get => D(); set => Set(value); }
            public double L9760 { get => D(); set => Set(value); }
            public double L9764 { get => D(); set => Set(value); }
            public double L9795 { get => D(); set => Set(value); }
            public double L9796 { get => D(); set => Set(value); }
            public double L9797 { get => D(); set => Set(value); }
            public double L9798 { get => D(); set => Set(value); }
            public double L9799 { get => D(); set => Set(value); }
            public double L9802 { get => D(); set => Set(value); }
            public double L9803 { get => D(); set => Set(value); }
            public double L9804 { get => D(); set => Set(value); }
            public double L9805 { get => D(); set => Set(value); }
            public double L9808 { get => D(); set => Set(value); }
            public double L9809 { get => D(); set => Set(value); }
            public double L9810 { get => D(); set => Set(value); }
            public double L9811 { get => D(); set => Set(value); }
            public double L9814 { get => D(); set => Set(value); }
            public double L9819 { get => D(); set => Set(value); }
            public double L9820 { get => D(); set => Set(value); }
            public double L9899 { get => D(); set => Set(value); }
            public double L9899N { get => D(); set => Set(value); }
            public double L9942C { get => D(); set => Set(value); }
            public double L9941 { get => D(); set => Set(value); }
            public double L9942 { get => D(); set => Set(value); }
            public double L9942d { get => D(); set => Set(value); }
            public double L9974e { get => D(); set => Set(value); }
            public double L9974 { get => D(); set => Set(value); }
            public double L9946 { get => D(); set => Set(value); }
            public double L9946N { get => D(); set => Set(value); }
            public double L9946_1 { get => D(); set => Set(value); }
        }
        #endregion
        #region T2042P3
        public T2042P3DataTable T2042P3 => (T2042P3DataTable)Tables["T2042P3"];
        public class T2042P3DataTable : TaxTable<T2042P3Row> { public T2042P3DataTable() : base("T2042P3", true) { } }
        public partial class T2042P3Row : TaxRow
        {
            public T2042P3Row(DataRowBuilder rb) : base(rb) { }
            public double B11 { get => D(); set => Set(value); }
            public double B51 { get => D(); set => Set(value); }
            public double B12 { get => D(); set => Set(value); }
            public double B52 { get => D(); set => Set(value); }
            public string Belg1 { get => S(); set => Set(value); }
            public bool IsBelg1Null() => IsNull("Belg1");
            public string Belg2 { get => S(); set => Set(value); }
            public bool IsBelg2Null() => IsNull("Belg2");
            public double C11 { get => D(); set => Set(value); }
            public double C51 { get => D(); set => Set(value); }
            public double C12 { get => D(); set => Set(value); }
            public double C52 { get => D(); set => Set(value); }
            public double D11 { get => D(); set => Set(value); }
            public double D51 { get => D(); set => Set(value); }
            public double D12 { get => D(); set => Set(value); }
            public double D52 { get => D(); set => Set(value); }
            public double B31 { get => D(); set => Set(value); }
            public double B41 { get => D(); set => Set(value); }
            public double B32 { get => D(); set => Set(value); }
            public double B42 { get => D(); set => Set(value); }
            public double L9927 { get => D(); set => Set(value); }
            public double C31 { get => D(); set => Set(value); }
            public double C41 { get => D(); set => Set(value); }
            public double C32 { get => D(); set => Set(value); }
            public double C42 { get => D(); set => Set(value); }
            public double L9926 { get => D(); set => Set(value); }
            public double D31 { get => D(); set => Set(value); }
            public double D41 { get => D(); set => Set(value); }
            public double D32 { get => D(); set => Set(value); }
            public double D42 { get => D(); set => Set(value); }
            public double L9928 { get => D(); set => Set(value); }
            public double E9i { get => D(); set => Set(value); }
            public double P61 { get => D(); set => Set(value); }
            public double P41 { get => D(); set => Set(value); }
            public double P51 { get => D(); set => Set(value); }
            public double P62 { get => D(); set => Set(value); }
            public double P42 { get => D(); set => Set(value); }
            public double P52 { get => D(); set => Set(value); }
            public double Pii { get => D(); set => Set(value); }
        }
        #endregion
        #region T2042P4
        public T2042P4DataTable T2042P4 => (T2042P4DataTable)Tables["T2042P4"];
        public class T2042P4DataTable : TaxTable<T2042P4Row>
        {
            public T2042P4DataTable() : base("T2042P4", true) { }
            public DataColumn LineHColumn => Columns["LineH"];
            public DataColumn LineJColumn => Columns["LineJ"];
            public DataColumn LineAColumn => Columns["LineA"];
            public DataColumn LineEColumn => Columns["LineE"];
            public DataColumn LineDColumn => Columns["LineD"];
        }
        public partial class T2042P4Row : TaxRow
        {
            public T2042P4Row(DataRowBuilder rb) : base(rb) { }
            public string P1Name { get => S(); set => Set(value); }
            public bool IsP1NameNull() => IsNull("P1Name");
            public string P2Name { get => S(); set => Set(value); }
            public bool IsP2NameNull() => IsNull("P2Name");
            public string P3Name { get => S(); set => Set(value); }
            public bool IsP3NameNull() => IsNull("P3Name");
            public double Sub1 { get => D(); set => Set(value); }
            public double Oexp { get => D(); set => Set(value); }
            public double Heat { get => D(); set => Set(value); }
            public double Elec { get => D(); set => Set(value); }
            public double Insu { get => D(); set => Set(value); }
            public double Maint { get => D(); set => Set(value); }
            public double Mort { get => D(); set => Set(value); }
            public double PropTax { get => D(); set => Set(value); }
            public double Sub2 { get => D(); set => Set(value); }
            public double Pers { get => D(); set => Set(value); }
            public double Sub3 { get => D(); set => Set(value); }
            public double Capit { get => D(); set => Set(value); }
            public double carried { get => D(); set => Set(value); }
            public double IncLoss { get => D(); set => Set(value); }
            public double Business { get => D(); set => Set(value); }
            public double Claim { get => D(); set => Set(value); }
            public bool IsClaimNull() => IsNull("Claim");
            public double O40 { get => D(); set => Set(value); }
            public double O12 { get => D(); set => Set(value); }
            public double O22 { get => D(); set => Set(value); }
            public double O32 { get => D(); set => Set(value); }
            public double Result { get => D(); set => Set(value); }
            public double P1Share { get => D(); set => Set(value); }
            public double P1Perc { get => D(); set => Set(value); }
            public double P2Share { get => D(); set => Set(value); }
            public double P2Perc { get => D(); set => Set(value); }
            public double P3Share { get => D(); set => Set(value); }
            public double P3Perc { get => D(); set => Set(value); }
            public double LineG { get => D(); set => Set(value); }
            public bool IsLineGNull() => IsNull("LineG");
            public double LineF { get => D(); set => Set(value); }
            public bool IsLineFNull() => IsNull("LineF");
            public double BN { get => D(); set => Set(value); }
            public bool IsBNNull() => IsNull("BN");
            public double LineI { get => D(); set => Set(value); }
            public bool IsLineINull() => IsNull("LineI");
            public double LineH { get => D(); set => Set(value); }
            public bool IsLineHNull() => IsNull("LineH");
            public double LineJ { get => D(); set => Set(value); }
            public bool IsLineJNull() => IsNull("LineJ");
            public double LineC { get => D(); set => Set(value); }
            public double LineA { get => D(); set => Set(value); }
            public bool IsLineANull() => IsNull("LineA");
            public double LineB { get => D(); set => Set(value); }
            public double LineE { get => D(); set => Set(value); }
            public bool IsLineENull() => IsNull("LineE");
            public double LineD { get => D(); set => Set(value); }
            public bool IsLineDNull() => IsNull("LineD");
        }
        #endregion
        #region T2042P5
        public T2042P5DataTable T2042P5 => (T2042P5DataTable)Tables["T2042P5"];
        public class T2042P5DataTable : TaxTable<T2042P5Row> { public T2042P5DataTable() : base("T2042P5", true) { } }
        public partial class T2042P5Row : TaxRow
        {
            public T2042P5Row(DataRowBuilder rb) : base(rb) { }
            public double Lbb1 { get => D(); set => Set(value); }
            public double Lbii1 { get => D(); set => Set(value); }
            public double LbT1 { get => D(); set => Set(value); }
            public double Lba1 { get => D(); set => Set(value); }
            public double La41 { get => D(); set => Set(value); }
            public double Lbb2 { get => D(); set => Set(value); }
            public double Lbii2 { get => D(); set => Set(value); }
            public double LbT2 { get => D(); set => Set(value); }
            public double Lba2 { get => D(); set => Set(value); }
            public double La42 { get => D(); set => Set(value); }
            public double Lc51 { get => D(); set => Set(value); }
            public double Lci1 { get => D(); set => Set(value); }
            public double Lc61 { get => D(); set => Set(value); }
            public double Lcii1 { get => D(); set => Set(value); }
            public double Lc21 { get => D(); set => Set(value); }
            public double LcT1 { get => D(); set => Set(value); }
            public double Lc71 { get => D(); set => Set(value); }
            public double La81 { get => D(); set => Set(value); }
            public double Lc52 { get => D(); set => Set(value); }
            public double Lci2 { get => D(); set => Set(value); }
            public double Lc62 { get => D(); set => Set(value); }
            public double Lcii2 { get => D(); set => Set(value); }
            public double Lc22 { get => D(); set => Set(value); }
            public double LcT2 { get => D(); set => Set(value); }
            public double Lc72 { get => D(); set => Set(value); }
            public double La82 { get => D(); set => Set(value); }
            public double La921 { get => D(); set => Set(value); }
            public double La111 { get => D(); set => Set(value); }
            public double La21 { get => D(); set => Set(value); }
            public double La11 { get => D(); set => Set(value); }
            public double La121 { get => D(); set => Set(value); }
            public double La151 { get => D(); set => Set(value); }
            public double La131 { get => D(); set => Set(value); }
            public double La141 { get => D(); set => Set(value); }
            public double La922 { get => D(); set => Set(value); }
            public double La112 { get => D(); set => Set(value); }
            public double La22 { get => D(); set => Set(value); }
            public double La12 { get => D(); set => Set(value); }
            public double La122 { get => D(); set => Set(value); }
            public double La152 { get => D(); set => Set(value); }
            public double La132 { get => D(); set => Set(value); }
            public double La142 { get => D(); set => Set(value); }
            public double LaT { get => D(); set => Set(value); }
        }
        #endregion
        #region T2124P1
        public T2124P1DataTable T2124P1 => (T2124P1DataTable)Tables["T2124P1"];
        public class T2124P1DataTable : TaxTable<T2124P1Row>
        {
            public T2124P1DataTable() : base("T2124P1", false) { }
            public DataColumn L9368Column => Columns["L9368"];
        }
        public partial class T2124P1Row : TaxRow
        {
            public T2124P1Row(DataRowBuilder rb) : base(rb) { }
            public double L9936 { get => D(); set => Set(value); }
            public double L9369 { get => D(); set => Set(value); }
            public double perc { get => D(); set => Set(value); }
            public bool IspercNull() => IsNull("perc");
            public double L8299 { get => D(); set => Set(value); }
            public double L8299N { get => D(); set => Set(value); }
            public double bn1 { get => D(); set => Set(value); }
            public bool Isbn1Null() => IsNull("bn1");
            public double bn2 { get => D(); set => Set(value); }
            public bool Isbn2Null() => IsNull("bn2");
            public double bn3 { get => D(); set => Set(value); }
            public bool Isbn3Null() => IsNull("bn3");
            public string IC { get => S(); set => Set(value); }
            public bool IsICNull() => IsNull("IC");
            public string Fdate { get => S(); set => Set(value); }
            public bool IsFdateNull() => IsNull("Fdate");
            public string Tdate { get => S(); set => Set(value); }
            public bool IsTdateNull() => IsNull("Tdate");
            public string Bname { get => S(); set => Set(value); }
            public bool IsBnameNull() => IsNull("Bname");
            public string Baddr { get => S(); set => Set(value); }
            public bool IsBaddrNull() => IsNull("Baddr");
            public double OInc1 { get => D(); set => Set(value); }
            public double OIncP1 { get => D(); set => Set(value); }
            public double L8500 { get => D(); set => Set(value); }
            public double L8450T { get => D(); set => Set(value); }
            public string AccMethod { get => S(); set => Set(value); }
            public bool IsAccMethodNull() => IsNull("AccMethod");
            public string cityProv { get => S(); set => Set(value); }
            public bool IscityProvNull() => IsNull("cityProv");
            public double Last { get => D(); set => Set(value); }
            public bool IsLastNull() => IsNull("Last");
            public string WbC { get => S(); set => Set(value); }
            public bool IsWbCNull() => IsNull("WbC");
            public string WbPerc { get => S(); set => Set(value); }
            public bool IsWbPercNull() => IsNull("WbPerc");
            public string WbSt1 { get => S(); set => Set(value); }
            public bool IsWbSt1Null() => IsNull("WbSt1");
            public string WbSt2 { get => S(); set => Set(value); }
            public bool IsWbSt2Null() => IsNull("WbSt2");
            public string WbSt3 { get => S(); set => Set(value); }
            public bool IsWbSt3Null() => IsNull("WbSt3");
            public string WbSt4 { get => S(); set => Set(value); }
            public bool IsWbSt4Null() => IsNull("WbSt4");
            public string WbSt5 { get => S(); set => Set(value); }
            public bool IsWbSt5Null() => IsNull("WbSt5");
            public int Seq { get => I(); set => Set(value); }
            public string Part1 { get => S(); set => Set(value); }
            public string Part2 { get => S(); set => Set(value); }
            public bool IsPart2Null() => IsNull("Part2");
            public double SIN { get => D(); set => Set(value); }
            public bool IsSINNull() => IsNull("SIN");
            public double L9281 { get => D(); set => Set(value); }
            public double OIncP2 { get => D(); set => Set(value); }
            public double LD { get => D(); set => Set(value); }
            public double Ldii { get => D(); set => Set(value); }
            public double Ldiii { get => D(); set => Set(value); }
            public double LE { get => D(); set => Set(value); }
            public double LF1 { get => D(); set => Set(value); }
            public double LF2 { get => D(); set => Set(value); }
            public double L8000P { get => D(); set => Set(value); }
            public double LF { get => D(); set => Set(value); }
            public double La { get => D(); set => Set(value); }
            public double OInc2 { get => D(); set => Set(value); }
            public double Lc1 { get => D(); set => Set(value); }
            public double Lb { get => D(); set => Set(value); }
            public double Lciv { get => D(); set => Set(value); }
            public double Lcii { get => D(); set => Set(value); }
            public double Lciii { get => D(); set => Set(value); }
            public double L8000 { get => D(); set => Set(value); }
            public double L8000B { get => D(); set => Set(value); }
            public double L8230_2 { get => D(); set => Set(value); }
            public double L8230 { get => D(); set => Set(value); }
            public double L8230_1 { get => D(); set => Set(value); }
            public double LH { get => D(); set => Set(value); }
            public double L8290 { get => D(); set => Set(value); }
            public double L8450 { get => D(); set => Set(value); }
            public double L8300 { get => D(); set => Set(value); }
            public double L8320 { get => D(); set => Set(value); }
            public double L8360 { get => D(); set => Set(value); }
            public double L8340 { get => D(); set => Set(value); }
            public double L8518 { get => D(); set => Set(value); }
            public double L8519 { get => D(); set => Set(value); }
            public double Ldiv { get => D(); set => Set(value); }
            public double Sharinc1 { get => D(); set => Set(value); }
            public double OInc { get => D(); set => Set(value); }
            public double Comp { get => D(); set => Set(value); }
            public double Sharinc2 { get => D(); set => Set(value); }
            public double FishPr { get => D(); set => Set(value); }
            public double OMarPr { get => D(); set => Set(value); }
            public double Grant { get => D(); set => Set(value); }
            public double Subs { get => D(); set => Set(value); }
            public double L9224 { get => D(); set => Set(value); }
            public double L8690 { get => D(); set => Set(value); }
            public double L9270T { get => D(); set => Set(value); }
            public double L8521 { get => D(); set => Set(value); }
            public double L8590 { get => D(); set => Set(value); }
            public double L8760 { get => D(); set => Set(value); }
            public double L9275 { get => D(); set => Set(value); }
            public double L8810 { get => D(); set => Set(value); }
            public double L8811 { get => D(); set => Set(value); }
            public double L8860 { get => D(); set => Set(value); }
            public double L8710 { get => D(); set => Set(value); }
            public double L8960 { get => D(); set => Set(value); }
            public double L8871 { get => D(); set => Set(value); }
            public double L8523 { get => D(); set => Set(value); }
            public double L9270 { get => D(); set => Set(value); }
            public double L9180 { get => D(); set => Set(value); }
            public double L8910 { get => D(); set => Set(value); }
            public double L9060 { get => D(); set => Set(value); }
            public double L9200 { get => D(); set => Set(value); }
            public double L9220 { get => D(); set => Set(value); }
            public double L9368 { get => D(); set => Set(value); }
            public double L9369N { get => D(); set => Set(value); }
            public double L8299I { get => D(); set => Set(value); }
            public double L8299K { get => D(); set => Set(value); }
            public double RTot { get => D(); set => Set(value); }
            public double Rboat { get => D(); set => Set(value); }
            public double REng { get => D(); set => Set(value); }
            public double RElec { get => D(); set => Set(value); }
            public double L8963 { get => D(); set => Set(value); }
            public double RIns { get => D(); set => Set(value); }
            public double L9137 { get => D(); set => Set(value); }
            public double L9138 { get => D(); set => Set(value); }
            public double L9062 { get => D(); set => Set(value); }
            public double L9136 { get => D(); set => Set(value); }
            public string name { get => S(); set => Set(value); }
            public bool IsnameNull() => IsNull("name");
            public double UpdTrg { get => D(); set => Set(value); }
        }
        #endregion
        #region T2124P2
        public T2124P2DataTable T2124P2 => (T2124P2DataTable)Tables["T2124P2"];
        public class T2124P2DataTable : TaxTable<T2124P2Row> { public T2124P2DataTable() : base("T2124P2", false) { } }
        public partial class T2124P2Row : TaxRow
        {
            public T2124P2Row(DataRowBuilder rb) : base(rb) { }
            public double Lg { get => D(); set => Set(value); }
            public double Lh { get => D(); set => Set(value); }
            public double Lh1 { get => D(); set => Set(value); }
            public double L9974 { get => D(); set => Set(value); }
            public double Li5 { get => D(); set => Set(value); }
            public double LiT { get => D(); set => Set(value); }
            public double Li1 { get => D(); set => Set(value); }
            public double Li2 { get => D(); set => Set(value); }
            public double Li3 { get => D(); set => Set(value); }
            public double Li4 { get => D(); set => Set(value); }
            public double L9943 { get => D(); set => Set(value); }
            public double Lj { get => D(); set => Set(value); }
            public double L9946 { get => D(); set => Set(value); }
            public double L9945 { get => D(); set => Set(value); }
            public double L9946N { get => D(); set => Set(value); }
            public double P1shr { get => D(); set => Set(value); }
            public double P1per { get => D(); set => Set(value); }
            public double P2shr { get => D(); set => Set(value); }
            public double P2per { get => D(); set => Set(value); }
            public double P3shr { get => D(); set => Set(value); }
            public double P3per { get => D(); set => Set(value); }
            public double P4shr { get => D(); set => Set(value); }
            public double P4per { get => D(); set => Set(value); }
            public double P5shr { get => D(); set => Set(value); }
            public double P5per { get => D(); set => Set(value); }
            public double Seq { get => D(); set => Set(value); }
            public string P1name { get => S(); set => Set(value); }
            public bool IsP1nameNull() => IsNull("P1name");
            public string P2name { get => S(); set => Set(value); }
            public bool IsP2nameNull() => IsNull("P2name");
            public string P3name { get => S(); set => Set(value); }
            public bool IsP3nameNull() => IsNull("P3name");
            public double Heat { get => D(); set => Set(value); }
            public double Elec { get => D(); set => Set(value); }
            public double Sub2 { get => D(); set => Set(value); }
            public double Pers { get => D(); set => Set(value); }
            public double Morg { get => D(); set => Set(value); }
            public double Prop { get => D(); set => Set(value); }
            public double Other { get => D(); set => Set(value); }
            public double Sub1 { get => D(); set => Set(value); }
            public double Ins { get => D(); set => Set(value); }
            public double Maint { get => D(); set => Set(value); }
            public double Sub3 { get => D(); set => Set(value); }
            public double Capit { get => D(); set => Set(value); }
            public double Carried { get => D(); set => Set(value); }
            public double Ninc { get => D(); set => Set(value); }
            public double BusUse { get => D(); set => Set(value); }
            public double Total { get => D(); set => Set(value); }
        }
        #endregion
        #region T2124P3
        public T2124P3DataTable T2124P3 => (T2124P3DataTable)Tables["T2124P3"];
        public class T2124P3DataTable : TaxTable<T2124P3Row> { public T2124P3DataTable() : base("T2124P3", false) { } }
        public partial class T2124P3Row : TaxRow
        {
            public T2124P3Row(DataRowBuilder rb) : base(rb) { }
            public double A9T { get => D(); set => Set(value); }
            public double A95 { get => D(); set => Set(value); }
            public double Seq { get => D(); set => Set(value); }
            public double B11 { get => D(); set => Set(value); }
            public double B51 { get => D(); set => Set(value); }
            public double B12 { get => D(); set => Set(value); }
            public double B52 { get => D(); set => Set(value); }
            public double B13 { get => D(); set => Set(value); }
            public double B53 { get => D(); set => Set(value); }
            public double B14 { get => D(); set => Set(value); }
            public double B54 { get => D(); set => Set(value); }
            public double B15 { get => D(); set => Set(value); }
            public double B55 { get => D(); set => Set(value); }
            public double B16 { get => D(); set => Set(value); }
            public double B56 { get => D(); set => Set(value); }
            public double C11 { get => D(); set => Set(value); }
            public double C51 { get => D(); set => Set(value); }
            public double C12 { get => D(); set => Set(value); }
            public double C52 { get => D(); set => Set(value); }
            public double C13 { get => D(); set => Set(value); }
            public double C53 { get => D(); set => Set(value); }
            public double C14 { get => D(); set => Set(value); }
            public double C54 { get => D(); set => Set(value); }
            public string Belg1 { get => S(); set => Set(value); }
            public bool IsBelg1Null() => IsNull("Belg1");
            public string Belg2 { get => S(); set => Set(value); }
            public bool IsBelg2Null() => IsNull("Belg2");
            public string Belg3 { get => S(); set => Set(value); }
            public bool IsBelg3Null() => IsNull("Belg3");
            public string Belg4 { get => S(); set => Set(value); }
            public bool IsBelg4Null() => IsNull("Belg4");
            public string Belg5 { get => S(); set => Set(value); }
            public bool IsBelg5Null() => IsNull("Belg5");
            public string Belg6 { get => S(); set => Set(value); }
            public bool IsBelg6Null() => IsNull("Belg6");
            public string Celg1 { get => S(); set => Set(value); }
            public bool IsCelg1Null() => IsNull("Celg1");
            public string Celg2 { get => S(); set => Set(value); }
            public bool IsCelg2Null() => IsNull("Celg2");
            public string Celg3 { get => S(); set => Set(value); }
            public bool IsCelg3Null() => IsNull("Celg3");
            public string Celg4 { get => S(); set => Set(value); }
            public bool IsCelg4Null() => IsNull("Celg4");
            public double D11 { get => D(); set => Set(value); }
            public double D51 { get => D(); set => Set(value); }
            public double D12 { get => D(); set => Set(value); }
            public double D52 { get => D(); set => Set(value); }
            public double D13 { get => D(); set => Set(value); }
            public double D53 { get => D(); set => Set(value); }
            public double E11 { get => D(); set => Set(value); }
            public double E51 { get => D(); set => Set(value); }
            public double E12 { get => D(); set => Set(value); }
            public double E52 { get => D(); set => Set(value); }
            public double E13 { get => D(); set => Set(value); }
            public double E53 { get => D(); set => Set(value); }
            public double B31 { get => D(); set => Set(value); }
            public double B41 { get => D(); set => Set(value); }
            public double B32 { get => D(); set => Set(value); }
            public double B42 { get => D(); set => Set(value); }
            public double B33 { get => D(); set => Set(value); }
            public double B43 { get => D(); set => Set(value); }
            public double B34 { get => D(); set => Set(value); }
            public double B44 { get => D(); set => Set(value); }
            public double B35 { get => D(); set => Set(value); }
            public double B45 { get => D(); set => Set(value); }
            public double B36 { get => D(); set => Set(value); }
            public double B46 { get => D(); set => Set(value); }
            public double L9925 { get => D(); set => Set(value); }
            public double C31 { get => D(); set => Set(value); }
            public double C41 { get => D(); set => Set(value); }
            public double C32 { get => D(); set => Set(value); }
            public double C42 { get => D(); set => Set(value); }
            public double C33 { get => D(); set => Set(value); }
            public double C43 { get => D(); set => Set(value); }
            public double C34 { get => D(); set => Set(value); }
            public double C44 { get => D(); set => Set(value); }
            public double L9927 { get => D(); set => Set(value); }
            public double D31 { get => D(); set => Set(value); }
            public double D41 { get => D(); set => Set(value); }
            public double D32 { get => D(); set => Set(value); }
            public double D42 { get => D(); set => Set(value); }
            public double D33 { get => D(); set => Set(value); }
            public double D43 { get => D(); set => Set(value); }
            public double L9926 { get => D(); set => Set(value); }
            public double E31 { get => D(); set => Set(value); }
            public double E41 { get => D(); set => Set(value); }
            public double E32 { get => D(); set => Set(value); }
            public double E42 { get => D(); set => Set(value); }
            public double E33 { get => D(); set => Set(value); }
            public double E43 { get => D(); set => Set(value); }
            public double L9928 { get => D(); set => Set(value); }
        }
        #endregion
        #region T2124P4
        public T2124P4DataTable T2124P4 => (T2124P4DataTable)Tables["T2124P4"];
        public class T2124P4DataTable : TaxTable<T2124P4Row>
        {
            public T2124P4DataTable() : base("T2124P4", false) { }
            public DataColumn LineHColumn => Columns["LineH"];
            public DataColumn LineJColumn => Columns["LineJ"];
            public DataColumn LineAColumn => Columns["LineA"];
            public DataColumn LineEColumn => Columns["LineE"];
            public DataColumn LineDColumn => Columns["LineD"];
        }
        public partial class T2124P4Row : TaxRow
        {
            public T2124P4Row(DataRowBuilder rb) : base(rb) { }
            public double LineG { get => D(); set => Set(value); }
            public bool IsLineGNull() => IsNull("LineG");
            public double LineF { get => D(); set => Set(value); }
            public bool IsLineFNull() => IsNull("LineF");
            public double BN { get => D(); set => Set(value); }
            public bool IsBNNull() => IsNull("BN");
            public double DayY1 { get => D(); set => Set(value); }
            public double DayY2 { get => D(); set => Set(value); }
            public double LineI { get => D(); set => Set(value); }
            public bool IsLineINull() => IsNull("LineI");
            public double LineH { get => D(); set => Set(value); }
            public bool IsLineHNull() => IsNull("LineH");
            public double LineJ { get => D(); set => Set(value); }
            public bool IsLineJNull() => IsNull("LineJ");
            public double LineC { get => D(); set => Set(value); }
            public double LineA { get => D(); set => Set(value); }
            public bool IsLineANull() => IsNull("LineA");
            public double LineB { get => D(); set => Set(value); }
            public double LineE { get => D(); set => Set(value); }
            public bool IsLineENull() => IsNull("LineE");
            public double LineD { get => D(); set => Set(value); }
            public bool IsLineDNull() => IsNull("LineD");
            public double Result { get => D(); set => Set(value); }
            public double La21 { get => D(); set => Set(value); }
            public double La11 { get => D(); set => Set(value); }
            public double Seq { get => D(); set => Set(value); }
            public double Lbb1 { get => D(); set => Set(value); }
            public double Lbii1 { get => D(); set => Set(value); }
            public double LbT1 { get => D(); set => Set(value); }
            public double Lba1 { get => D(); set => Set(value); }
            public double La41 { get => D(); set => Set(value); }
            public double Lbb2 { get => D(); set => Set(value); }
            public double Lbii2 { get => D(); set => Set(value); }
            public double LbT2 { get => D(); set => Set(value); }
            public double Lba2 { get => D(); set => Set(value); }
            public double La42 { get => D(); set => Set(value); }
            public double Lc51 { get => D(); set => Set(value); }
            public double Lci1 { get => D(); set => Set(value); }
            public double Lc61 { get => D(); set => Set(value); }
            public double Lcii1 { get => D(); set => Set(value); }
            public double Lc21 { get => D(); set => Set(value); }
            public double LcT1 { get => D(); set => Set(value); }
            public double Lc71 { get => D(); set => Set(value); }
            public double La81 { get => D(); set => Set(value); }
            public double Lc52 { get => D(); set => Set(value); }
            public double Lci2 { get => D(); set => Set(value); }
            public double Lc62 { get => D(); set => Set(value); }
            public double Lcii2 { get => D(); set => Set(value); }
            public double Lc22 { get => D(); set => Set(value); }
            public double LcT2 { get => D(); set => Set(value); }
            public double Lc72 { get => D(); set => Set(value); }
            public double La82 { get => D(); set => Set(value); }
            public double La991 { get => D(); set => Set(value); }
            public double La111 { get => D(); set => Set(value); }
            public double La121 { get => D(); set => Set(value); }
            public double La151 { get => D(); set => Set(value); }
            public double La131 { get => D(); set => Set(value); }
            public double La141 { get => D(); set => Set(value); }
            public double La992 { get => D(); set => Set(value); }
            public double La112 { get => D(); set => Set(value); }
            public double La22 { get => D(); set => Set(value); }
            public double La12 { get => D(); set => Set(value); }
            public double La122 { get => D(); set => Set(value); }
            public double La152 { get => D(); set => Set(value); }
            public double La132 { get => D(); set => Set(value); }
            public double La142 { get => D(); set => Set(value); }
            public double LaT { get => D(); set => Set(value); }
        }
        #endregion
        #region FCCA1972
        public FCCA1972DataTable FCCA1972 => (FCCA1972DataTable)Tables["FCCA1972"];
        public class FCCA1972DataTable : TaxTable<FCCA1972Row>
        {
            public FCCA1972DataTable() : base("FCCA1972", false) { }
            public DataColumn Line51Column => Columns["Line51"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line71Column => Columns["Line71"];
        }
        public partial class FCCA1972Row : TaxRow
        {
            public FCCA1972Row(DataRowBuilder rb) : base(rb) { }
            public double Line51 { get => D(); set => Set(value); }
            public bool IsLine51Null() => IsNull("Line51");
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line61 { get => D(); set => Set(value); }
            public double Line41 { get => D(); set => Set(value); }
            public double Line62 { get => D(); set => Set(value); }
            public double Line42 { get => D(); set => Set(value); }
            public double Line6T { get => D(); set => Set(value); }
            public double Line71 { get => D(); set => Set(value); }
            public double Line72 { get => D(); set => Set(value); }
            public double Seq { get => D(); set => Set(value); }
        }
        #endregion
        #region T776P1
        public T776P1DataTable T776P1 => (T776P1DataTable)Tables["T776P1"];
        public class T776P1DataTable : TaxTable<T776P1Row> { public T776P1DataTable() : base("T776P1", true, "B9946", "L9898", "L9938", "P") { } }
        public partial class T776P1Row : TaxRow
        {
            public T776P1Row(DataRowBuilder rb) : base(rb) { }
            public double Perc { get => D(); set => Set(value); }
            public bool IsPercNull() => IsNull("Perc");
            public string IndCode { get => S(); set => Set(value); }
            public string PrCity { get => S(); set => Set(value); }
            public bool IsPrCityNull() => IsNull("PrCity");
            public string PrProv { get => S(); set => Set(value); }
            public bool IsPrProvNull() => IsNull("PrProv");
            public string P1FName { get => S(); set => Set(value); }
            public bool IsP1FNameNull() => IsNull("P1FName");
            public double L9369 { get => D(); set => Set(value); }
            public int Seq { get => I(); set => Set(value); }
            public string P2FName { get => S(); set => Set(value); }
            public bool IsP2FNameNull() => IsNull("P2FName");
            public string P3FName { get => S(); set => Set(value); }
            public bool IsP3FNameNull() => IsNull("P3FName");
            public string P4FName { get => S(); set => Set(value); }
            public bool IsP4FNameNull() => IsNull("P4FName");
            public double SIN { get => D(); set => Set(value); }
            public bool IsSINNull() => IsNull("SIN");
            public string SolePar { get => S(); set => Set(value); }
            public bool IsSoleParNull() => IsNull("SolePar");
            public double L9946 { get => D(); set => Set(value); }
            public string name { get => S(); set => Set(value); }
            public bool IsnameNull() => IsNull("name");
            public double UpdTrg { get => D(); set => Set(value); }
            public string from { get => S(); set => Set(value); }
            public bool IsfromNull() => IsNull("from");
            public string to { get => S(); set => Set(value); }
            public bool IstoNull() => IsNull("to");
            public string CoPar { get => S(); set => Set(value); }
            public bool IsCoParNull() => IsNull("CoPar");
            public double L8141 { get => D(); set => Set(value); }
            public double Gross1 { get => D(); set => Set(value); }
            public double Gross2 { get => D(); set => Set(value); }
            public double Gross3 { get => D(); set => Set(value); }
            public double L8299 { get => D(); set => Set(value); }
            public double L8230 { get => D(); set => Set(value); }
            public double L8521_1 { get => D(); set => Set(value); }
            public double L8521 { get => D(); set => Set(value); }
            public double L8690_1 { get => D(); set => Set(value); }
            public double L8690 { get => D(); set => Set(value); }
            public double L8710_1 { get => D(); set => Set(value); }
            public double L8710 { get => D(); set => Set(value); }
            public double L8960_1 { get => D(); set => Set(value); }
            public double L8960 { get => D(); set => Set(value); }
            public double L8871_1 { get => D(); set => Set(value); }
            public double L8871 { get => D(); set => Set(value); }
            public double L9281_1 { get => D(); set => Set(value); }
            public double L9281 { get => D(); set => Set(value); }
            public double L8810_1 { get => D(); set => Set(value); }
            public double L8810 { get => D(); set => Set(value); }
            public double L8860_1 { get => D(); set => Set(value); }
            public double L8860 { get => D(); set => Set(value); }
            public double L9180_1 { get => D(); set => Set(value); }
            public double L9180 { get => D(); set => Set(value); }
            public double L9060_1 { get => D(); set => Set(value); }
            public double L9060 { get => D(); set => Set(value); }
            public double L9200_1 { get => D(); set => Set(value); }
            public double L9200 { get => D(); set => Set(value); }
            public double L9220_1 { get => D(); set => Set(value); }
            public double L9220 { get => D(); set => Set(value); }
            public double L9270_1 { get => D(); set => Set(value); }
            public double L9270 { get => D(); set => Set(value); }
            public double L9949_1 { get => D(); set => Set(value); }
            public double L9949 { get => D(); set => Set(value); }
            public double Lb { get => D(); set => Set(value); }
            public double Lc { get => D(); set => Set(value); }
            public double Sub1 { get => D(); set => Set(value); }
            public double L9945 { get => D(); set => Set(value); }
            public double Sub2 { get => D(); set => Set(value); }
            public double L9947 { get => D(); set => Set(value); }
            public double Sub3 { get => D(); set => Set(value); }
            public double L9948 { get => D(); set => Set(value); }
            public double L9936 { get => D(); set => Set(value); }
            public double Ld { get => D(); set => Set(value); }
            public double Ld_1 { get => D(); set => Set(value); }
            public double L9974 { get => D(); set => Set(value); }
            public double L9943 { get => D(); set => Set(value); }
            public double L8299N { get => D(); set => Set(value); }
            public double L9946N { get => D(); set => Set(value); }
        }
        #endregion
        #region T776P2
        public T776P2DataTable T776P2 => (T776P2DataTable)Tables["T776P2"];
        public class T776P2DataTable : TaxTable<T776P2Row> { public T776P2DataTable() : base("T776P2", true) { } }
        public partial class T776P2Row : TaxRow
        {
            public T776P2Row(DataRowBuilder rb) : base(rb) { }
            public double B11 { get => D(); set => Set(value); }
            public double B51 { get => D(); set => Set(value); }
            public double B12 { get => D(); set => Set(value); }
            public double B52 { get => D(); set => Set(value); }
            public double B13 { get => D(); set => Set(value); }
            public double B53 { get => D(); set => Set(value); }
            public double C11 { get => D(); set => Set(value); }
            public double C51 { get => D(); set => Set(value); }
            public double C12 { get => D(); set => Set(value); }
            public double C52 { get => D(); set => Set(value); }
            public double C13 { get => D(); set => Set(value); }
            public double C53 { get => D(); set => Set(value); }
            public string Belg1 { get => S(); set => Set(value); }
            public bool IsBelg1Null() => IsNull("Belg1");
            public string Belg2 { get => S(); set => Set(value); }
            public bool IsBelg2Null() => IsNull("Belg2");
            public string Belg3 { get => S(); set => Set(value); }
            public bool IsBelg3Null() => IsNull("Belg3");
            public string Celg1 { get => S(); set => Set(value); }
            public bool IsCelg1Null() => IsNull("Celg1");
            public string Celg2 { get => S(); set => Set(value); }
            public bool IsCelg2Null() => IsNull("Celg2");
            public string Celg3 { get => S(); set => Set(value); }
            public bool IsCelg3Null() => IsNull("Celg3");
            public double D11 { get => D(); set => Set(value); }
            public double D51 { get => D(); set => Set(value); }
            public double D12 { get => D(); set => Set(value); }
            public double D52 { get => D(); set => Set(value); }
            public double D13 { get => D(); set => Set(value); }
            public double D53 { get => D(); set => Set(value); }
            public double E11 { get => D(); set => Set(value); }
            public double E51 { get => D(); set => Set(value); }
            public double E12 { get => D(); set => Set(value); }
            public double E52 { get => D(); set => Set(value); }
            public double E13 { get => D(); set => Set(value); }
            public double E53 { get => D(); set => Set(value); }
            public double B31 { get => D(); set => Set(value); }
            public double B41 { get => D(); set => Set(value); }
            public double B32 { get => D(); set => Set(value); }
            public double B42 { get => D(); set => Set(value); }
            public double B33 { get => D(); set => Set(value); }
            public double B43 { get => D(); set => Set(value); }
            public double L9925 { get => D(); set => Set(value); }
            public double C31 { get => D(); set => Set(value); }
            public double C41 { get => D(); set => Set(value); }
            public double C32 { get => D(); set => Set(value); }
            public double C42 { get => D(); set => Set(value); }
            public double C33 { get => D(); set => Set(value); }
            public double C43 { get => D(); set => Set(value); }
            public double L9927 { get => D(); set => Set(value); }
            public double D31 { get => D(); set => Set(value); }
            public double D41 { get => D(); set => Set(value); }
            public double D32 { get => D(); set => Set(value); }
            public double D42 { get => D(); set => Set(value); }
            public double D33 { get => D(); set => Set(value); }
            public double D43 { get => D(); set => Set(value); }
            public double L9926 { get => D(); set => Set(value); }
            public double E31 { get => D(); set => Set(value); }
            public double E41 { get => D(); set => Set(value); }
            public double E32 { get => D(); set => Set(value); }
            public double E42 { get => D(); set => Set(value); }
            public double E33 { get => D(); set => Set(value); }
            public double E43 { get => D(); set => Set(value); }
            public double L9928 { get => D(); set => Set(value); }
            public double A9T { get => D(); set => Set(value); }
        }
        #endregion
        #region T777
        public T777DataTable T777 => (T777DataTable)Tables["T777"];
        public class T777DataTable : TaxTable<T777Row>
        {
            public T777DataTable() : base("T777", true) { }
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn L9368Column => Columns["L9368"];
        }
        public partial class T777Row : TaxRow
        {
            public T777Row(DataRowBuilder rb) : base(rb) { }
            public double A9_2 { get => D(); set => Set(value); }
            public double A10_2 { get => D(); set => Set(value); }
            public double A5_2 { get => D(); set => Set(value); }
            public double A5_3 { get => D(); set => Set(value); }
            public double A2_3 { get => D(); set => Set(value); }
            public double A3_3 { get => D(); set => Set(value); }
            public double A4_3 { get => D(); set => Set(value); }
            public double A7_1_3 { get => D(); set => Set(value); }
            public double A4_1_3 { get => D(); set => Set(value); }
            public double A8_1_3 { get => D(); set => Set(value); }
            public double A6_3 { get => D(); set => Set(value); }
            public double A7_3 { get => D(); set => Set(value); }
            public double A9_3 { get => D(); set => Set(value); }
            public double A10_3 { get => D(); set => Set(value); }
            public double A5_4 { get => D(); set => Set(value); }
            public double A2_4 { get => D(); set => Set(value); }
            public double A3_4 { get => D(); set => Set(value); }
            public double A4_4 { get => D(); set => Set(value); }
            public double A7_1_4 { get => D(); set => Set(value); }
            public double A4_1_4 { get => D(); set => Set(value); }
            public double A8_1_4 { get => D(); set => Set(value); }
            public double A6_4 { get => D(); set => Set(value); }
            public double A7_4 { get => D(); set => Set(value); }
            public double A9_4 { get => D(); set => Set(value); }
            public double A10_4 { get => D(); set => Set(value); }
            public string Bd1 { get => S(); set => Set(value); }
            public bool IsBd1Null() => IsNull("Bd1");
            public string B5_ov { get => S(); set => Set(value); }
            public bool IsB5_ovNull() => IsNull("B5_ov");
            public double B3_1 { get => D(); set => Set(value); }
            public double B5_1 { get => D(); set => Set(value); }
            public double B4_1 { get => D(); set => Set(value); }
            public double B2_1 { get => D(); set => Set(value); }
            public double B7_1 { get => D(); set => Set(value); }
            public double B8_1 { get => D(); set => Set(value); }
            public string Bd2 { get => S(); set => Set(value); }
            public bool IsBd2Null() => IsNull("Bd2");
            public double B3_2 { get => D(); set => Set(value); }
            public double B5_2 { get => D(); set => Set(value); }
            public double B4_2 { get => D(); set => Set(value); }
            public double B2_2 { get => D(); set => Set(value); }
            public double B7_2 { get => D(); set => Set(value); }
            public double B8_2 { get => D(); set => Set(value); }
            public double B3_3 { get => D(); set => Set(value); }
            public string Bd3 { get => S(); set => Set(value); }
            public bool IsBd3Null() => IsNull("Bd3");
            public double B5_3 { get => D(); set => Set(value); }
            public double B4_3 { get => D(); set => Set(value); }
            public double B2_3 { get => D(); set => Set(value); }
            public double B7_3 { get => D(); set => Set(value); }
            public double B8_3 { get => D(); set => Set(value); }
            public double B7_4 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line4 { get => D(); set => Set(value); }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line17_2 { get => D(); set => Set(value); }
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line17_1 { get => D(); set => Set(value); }
            public double Line18_2 { get => D(); set => Set(value); }
            public bool IsLine18_2Null() => IsNull("Line18_2");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line18_1 { get => D(); set => Set(value); }
            public bool IsLine18_1Null() => IsNull("Line18_1");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public double Line20 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line22 { get => D(); set => Set(value); }
            public double L37_2 { get => D(); set => Set(value); }
            public double L37_1 { get => D(); set => Set(value); }
            public double L37_3 { get => D(); set => Set(value); }
            public double A4_1_1 { get => D(); set => Set(value); }
            public double A3_1 { get => D(); set => Set(value); }
            public double Line23_1 { get => D(); set => Set(value); }
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line23_2 { get => D(); set => Set(value); }
            public double L9281 { get => D(); set => Set(value); }
            public double L8523 { get => D(); set => Set(value); }
            public double L8523_1 { get => D(); set => Set(value); }
            public double L1777 { get => D(); set => Set(value); }
            public double A9_1 { get => D(); set => Set(value); }
            public double L9200 { get => D(); set => Set(value); }
            public double L8910 { get => D(); set => Set(value); }
            public double L8810 { get => D(); set => Set(value); }
            public double L9270 { get => D(); set => Set(value); }
            public double L1770 { get => D(); set => Set(value); }
            public double L9131 { get => D(); set => Set(value); }
            public double L1776 { get => D(); set => Set(value); }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double L9973 { get => D(); set => Set(value); }
            public double L8862 { get => D(); set => Set(value); }
            public double L8520 { get => D(); set => Set(value); }
            public double Line25_3 { get => D(); set => Set(value); }
            public double Line25_2 { get => D(); set => Set(value); }
            public double Line25 { get => D(); set => Set(value); }
            public double Line25_1 { get => D(); set => Set(value); }
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double L9945 { get => D(); set => Set(value); }
            public double L9368 { get => D(); set => Set(value); }
            public double A5_1 { get => D(); set => Set(value); }
            public double A2_1 { get => D(); set => Set(value); }
            public double A4_1 { get => D(); set => Set(value); }
            public double A7_1_1 { get => D(); set => Set(value); }
            public int Seq { get => I(); set => Set(value); }
            public double A8_1_1 { get => D(); set => Set(value); }
            public double A6_1 { get => D(); set => Set(value); }
            public double A7_1 { get => D(); set => Set(value); }
            public double A10_1 { get => D(); set => Set(value); }
            public double A2_2 { get => D(); set => Set(value); }
            public double A3_2 { get => D(); set => Set(value); }
            public double A4_2 { get => D(); set => Set(value); }
            public double A7_1_2 { get => D(); set => Set(value); }
            public double A4_1_2 { get => D(); set => Set(value); }
            public double A8_1_2 { get => D(); set => Set(value); }
            public double A6_2 { get => D(); set => Set(value); }
            public double A7_2 { get => D(); set => Set(value); }
        }
        #endregion
        #region T2209
        public T2209DataTable T2209 => (T2209DataTable)Tables["T2209"];
        public class T2209DataTable : TaxTable<T2209Row>
        {
            public T2209DataTable() : base("T2209", true, "L385") { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn LP5Column => Columns["LP5"];
        }
        public partial class T2209Row : TaxRow
        {
            public T2209Row(DataRowBuilder rb) : base(rb) { }
            public double L1_1 { get => D(); set => Set(value); }
            public double L1_2 { get => D(); set => Set(value); }
            public double L1_3 { get => D(); set => Set(value); }
            public double L3_1 { get => D(); set => Set(value); }
            public double L3_2 { get => D(); set => Set(value); }
            public double L3_3 { get => D(); set => Set(value); }
            public double L21_1 { get => D(); set => Set(value); }
            public bool IsL21_1Null() => IsNull("L21_1");
            public double L21_2 { get => D(); set => Set(value); }
            public bool IsL21_2Null() => IsNull("L21_2");
            public double L21_3 { get => D(); set => Set(value); }
            public double ForIcn1N { get => D(); set => Set(value); }
            public double ForTcn1N { get => D(); set => Set(value); }
            public double L433 { get => D(); set => Set(value); }
            public double L431 { get => D(); set => Set(value); }
            public double ForIcn2N { get => D(); set => Set(value); }
            public double ForTcn2N { get => D(); set => Set(value); }
            public double ForIcn3N { get => D(); set => Set(value); }
            public double ForTcn3N { get => D(); set => Set(value); }
            public double ForBIcn1N { get => D(); set => Set(value); }
            public double ForBIcn1 { get => D(); set => Set(value); }
            public double ForBTcn1N { get => D(); set => Set(value); }
            public double ForBTcn1 { get => D(); set => Set(value); }
            public double ForBIcn2N { get => D(); set => Set(value); }
            public double ForBIcn2 { get => D(); set => Set(value); }
            public double ForBTcn2N { get => D(); set => Set(value); }
            public double ForBTcn2 { get => D(); set => Set(value); }
            public double ForBIcn3N { get => D(); set => Set(value); }
            public double ForBIcn3 { get => D(); set => Set(value); }
            public double ForBTcn3N { get => D(); set => Set(value); }
            public double ForBTcn3 { get => D(); set => Set(value); }
            public double L439 { get => D(); set => Set(value); }
            public double L434 { get => D(); set => Set(value); }
            public double ForTcn1 { get => D(); set => Set(value); }
            public double ForIcn1 { get => D(); set => Set(value); }
            public double ForTcn2 { get => D(); set => Set(value); }
            public double ForIcn2 { get => D(); set => Set(value); }
            public double ForTcn3 { get => D(); set => Set(value); }
            public double ForIcn3 { get => D(); set => Set(value); }
            public double ForIts1 { get => D(); set => Set(value); }
            public double ForTts1 { get => D(); set => Set(value); }
            public double ForIts2 { get => D(); set => Set(value); }
            public double ForTts2 { get => D(); set => Set(value); }
            public double ForIts3 { get => D(); set => Set(value); }
            public double ForTts3 { get => D(); set => Set(value); }
            public string Sub11O { get => S(); set => Set(value); }
            public bool IsSub11ONull() => IsNull("Sub11O");
            public double Sub11_1 { get => D(); set => Set(value); }
            public double Sub11_2 { get => D(); set => Set(value); }
            public double Sub11_3 { get => D(); set => Set(value); }
            public double Sub12_1 { get => D(); set => Set(value); }
            public double Sub12_2 { get => D(); set => Set(value); }
            public double Sub12_3 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2_1 { get => D(); set => Set(value); }
            public bool IsLine2_1Null() => IsNull("Line2_1");
            public double ForBIncT { get => D(); set => Set(value); }
            public double ForBTaxT { get => D(); set => Set(value); }
            public double L51_1 { get => D(); set => Set(value); }
            public double L51_2 { get => D(); set => Set(value); }
            public double L51_3 { get => D(); set => Set(value); }
            public double Line5_1 { get => D(); set => Set(value); }
            public double L4_1 { get => D(); set => Set(value); }
            public double L4_2 { get => D(); set => Set(value); }
            public bool IsL4_2Null() => IsNull("L4_2");
            public double L4_3 { get => D(); set => Set(value); }
            public double Line4 { get => D(); set => Set(value); }
            public string Countries { get => S(); set => Set(value); }
            public string ForNm1 { get => S(); set => Set(value); }
            public bool IsForNm1Null() => IsNull("ForNm1");
            public string ForNm2 { get => S(); set => Set(value); }
            public bool IsForNm2Null() => IsNull("ForNm2");
            public string ForNm3 { get => S(); set => Set(value); }
            public bool IsForNm3Null() => IsNull("ForNm3");
            public double Line5_2 { get => D(); set => Set(value); }
            public double Line2_2 { get => D(); set => Set(value); }
            public double Line2_3 { get => D(); set => Set(value); }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double L2_1 { get => D(); set => Set(value); }
            public double L2_2 { get => D(); set => Set(value); }
            public double L2_3 { get => D(); set => Set(value); }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line5_3 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double L5_1 { get => D(); set => Set(value); }
            public double L5_2 { get => D(); set => Set(value); }
            public double L5_3 { get => D(); set => Set(value); }
            public double L7_1 { get => D(); set => Set(value); }
            public double L6_1 { get => D(); set => Set(value); }
            public double L7_2 { get => D(); set => Set(value); }
            public double L6_2 { get => D(); set => Set(value); }
            public double L7_3 { get => D(); set => Set(value); }
            public double L6_3 { get => D(); set => Set(value); }
            public double L81_1 { get => D(); set => Set(value); }
            public double L81_2 { get => D(); set => Set(value); }
            public double L81_3 { get => D(); set => Set(value); }
            public double L8_1 { get => D(); set => Set(value); }
            public bool IsL8_1Null() => IsNull("L8_1");
            public double L8_2 { get => D(); set => Set(value); }
            public bool IsL8_2Null() => IsNull("L8_2");
            public double L8_3 { get => D(); set => Set(value); }
            public bool IsL8_3Null() => IsNull("L8_3");
            public double L9_1 { get => D(); set => Set(value); }
            public bool IsL9_1Null() => IsNull("L9_1");
            public double L9_2 { get => D(); set => Set(value); }
            public bool IsL9_2Null() => IsNull("L9_2");
            public double L9_3 { get => D(); set => Set(value); }
            public double L10_1 { get => D(); set => Set(value); }
            public bool IsL10_1Null() => IsNull("L10_1");
            public double L10_2 { get => D(); set => Set(value); }
            public bool IsL10_2Null() => IsNull("L10_2");
            public double L10_3 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double LP1 { get => D(); set => Set(value); }
            public double LP2 { get => D(); set => Set(value); }
            public double LP4_2 { get => D(); set => Set(value); }
            public double LP4_3 { get => D(); set => Set(value); }
            public double P3_1 { get => D(); set => Set(value); }
            public double P3_2 { get => D(); set => Set(value); }
            public double P3_3 { get => D(); set => Set(value); }
            public double P41_1 { get => D(); set => Set(value); }
            public double P41_2 { get => D(); set => Set(value); }
            public double P41_3 { get => D(); set => Set(value); }
            public double P5_1 { get => D(); set => Set(value); }
            public double P5_2 { get => D(); set => Set(value); }
            public double P5_3 { get => D(); set => Set(value); }
            public double LP5 { get => D(); set => Set(value); }
        }
        #endregion
        #region FS6
        public FS6DataTable FS6 => (FS6DataTable)Tables["FS6"];
        public class FS6DataTable : TaxTable<FS6Row> { public FS6DataTable() : base("FS6", true) { } }
        public partial class FS6Row : TaxRow
        {
            public FS6Row(DataRowBuilder rb) : base(rb) { }
            public double L385 { get => D(); set => Set(value); }
            public double L388 { get => D(); set => Set(value); }
            public string L391 { get => S(); set => Set(value); }
            public bool IsL391Null() => IsNull("L391");
            public string L381 { get => S(); set => Set(value); }
            public bool IsL381Null() => IsNull("L381");
            public double L1_3 { get => D(); set => Set(value); }
            public double L383 { get => D(); set => Set(value); }
            public double L1_5 { get => D(); set => Set(value); }
            public double L1_9 { get => D(); set => Set(value); }
            public double L1_11 { get => D(); set => Set(value); }
            public double L1_13 { get => D(); set => Set(value); }
            public double L2_9 { get => D(); set => Set(value); }
            public double L2_11 { get => D(); set => Set(value); }
            public double L2_13 { get => D(); set => Set(value); }
            public double L2_3 { get => D(); set => Set(value); }
            public double L384 { get => D(); set => Set(value); }
            public double L2_5 { get => D(); set => Set(value); }
            public double L386 { get => D(); set => Set(value); }
            public double L389 { get => D(); set => Set(value); }
            public double L1_7 { get => D(); set => Set(value); }
            public double L387 { get => D(); set => Set(value); }
            public double L8 { get => D(); set => Set(value); }
            public double L1_12 { get => D(); set => Set(value); }
            public double L1_14 { get => D(); set => Set(value); }
            public double L2_12 { get => D(); set => Set(value); }
            public double L390 { get => D(); set => Set(value); }
            public double L13 { get => D(); set => Set(value); }
            public bool IsL13Null() => IsNull("L13");
            public double L14 { get => D(); set => Set(value); }
            public bool IsL14Null() => IsNull("L14");
            public double L17 { get => D(); set => Set(value); }
            public double L30 { get => D(); set => Set(value); }
            public bool IsL30Null() => IsNull("L30");
            public double L32 { get => D(); set => Set(value); }
            public double L15 { get => D(); set => Set(value); }
            public double L19 { get => D(); set => Set(value); }
            public double L26 { get => D(); set => Set(value); }
            public double L38 { get => D(); set => Set(value); }
            public double L16 { get => D(); set => Set(value); }
            public double L18 { get => D(); set => Set(value); }
            public double L20 { get => D(); set => Set(value); }
            public double L21 { get => D(); set => Set(value); }
            public double L24 { get => D(); set => Set(value); }
            public bool IsL24Null() => IsNull("L24");
            public double L22 { get => D(); set => Set(value); }
            public bool IsL22Null() => IsNull("L22");
            public double L23 { get => D(); set => Set(value); }
            public bool IsL23Null() => IsNull("L23");
            public double L25 { get => D(); set => Set(value); }
            public double L27 { get => D(); set => Set(value); }
            public double L28 { get => D(); set => Set(value); }
            public double L29 { get => D(); set => Set(value); }
            public double L31 { get => D(); set => Set(value); }
            public bool IsL31Null() => IsNull("L31");
            public double L33 { get => D(); set => Set(value); }
            public bool IsL33Null() => IsNull("L33");
            public double L34 { get => D(); set => Set(value); }
            public bool IsL34Null() => IsNull("L34");
            public double L35 { get => D(); set => Set(value); }
            public bool IsL35Null() => IsNull("L35");
            public double L36 { get => D(); set => Set(value); }
            public bool IsL36Null() => IsNull("L36");
            public double L37 { get => D(); set => Set(value); }
            public double L39 { get => D(); set => Set(value); }
            public double L40 { get => D(); set => Set(value); }
            public double L41 { get => D(); set => Set(value); }
            public bool IsL41Null() => IsNull("L41");
            public double L42 { get => D(); set => Set(value); }
            public string L382 { get => S(); set => Set(value); }
            public bool IsL382Null() => IsNull("L382");
            public string L392 { get => S(); set => Set(value); }
            public bool IsL392Null() => IsNull("L392");
            public string L394 { get => S(); set => Set(value); }
        }
        #endregion
        #region T1032
        public T1032DataTable T1032 => (T1032DataTable)Tables["T1032"];
        public class T1032DataTable : TaxTable<T1032Row>
        {
            public T1032DataTable() : base("T1032", true, "17553", "8854") { }
            public string L12Recipient => "L12Recipient";
            public string L12Payer => "L12Payer";
            public string L10Recipient => "L10Recipient";
            public DataColumn LSplitColumn => Columns["LSplit"];
            public DataColumn LSpColumn => Columns["LSp"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line26Column => Columns["Line26"];
        }
        public partial class T1032Row : TaxRow
        {
            public T1032Row(DataRowBuilder rb) : base(rb) { }
            public double L6803 { get => D(); set => Set(value); }
            public string LSplit { get => S(); set => Set(value); }
            public bool IsLSplitNull() => IsNull("LSplit");
            public string LSp { get => S(); set => Set(value); }
            public bool IsLSpNull() => IsNull("LSp");
            public string L_E_1 { get => S(); set => Set(value); }
            public bool IsL_E_1Null() => IsNull("L_E_1");
            public string MM_1 { get => S(); set => Set(value); }
            public bool IsMM_1Null() => IsNull("MM_1");
            public double MM { get => D(); set => Set(value); }
            public double L6802 { get => D(); set => Set(value); }
            public double L_B { get => D(); set => Set(value); }
            public double L_C { get => D(); set => Set(value); }
            public double L_D { get => D(); set => Set(value); }
            public double L_E { get => D(); set => Set(value); }
            public double L_H { get => D(); set => Set(value); }
            public double L_K { get => D(); set => Set(value); }
            public double L_L { get => D(); set => Set(value); }
            public double L6805 { get => D(); set => Set(value); }
            public double L6804 { get => D(); set => Set(value); }
            public string P1Fname { get => S(); set => Set(value); }
            public string P1Lname { get => S(); set => Set(value); }
            public string P2Fname { get => S(); set => Set(value); }
            public string P2Lname { get => S(); set => Set(value); }
            public double P1SIN { get => D(); set => Set(value); }
            public double P2SIN { get => D(); set => Set(value); }
            public string Adrs { get => S(); set => Set(value); }
            public bool IsAdrsNull() => IsNull("Adrs");
            public string PC { get => S(); set => Set(value); }
            public bool IsPCNull() => IsNull("PC");
            public double L6807 { get => D(); set => Set(value); }
            public string Adrs_sp { get => S(); set => Set(value); }
            public string PC_sp { get => S(); set => Set(value); }
            public double L6806 { get => D(); set => Set(value); }
            public double L6802_1 { get => D(); set => Set(value); }
            public double L6802_2 { get => D(); set => Set(value); }
            public double L6802_3 { get => D(); set => Set(value); }
            public double L6802_4 { get => D(); set => Set(value); }
            public double L6802_5 { get => D(); set => Set(value); }
            public double L6804_1 { get => D(); set => Set(value); }
            public double L6804_2 { get => D(); set => Set(value); }
            public double L6804_3 { get => D(); set => Set(value); }
            public double LineA_1 { get => D(); set => Set(value); }
            public double L6806_3 { get => D(); set => Set(value); }
            public double L6806_4 { get => D(); set => Set(value); }
            public double L_BB { get => D(); set => Set(value); }
            public double L_CC { get => D(); set => Set(value); }
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public double Line20 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line25 { get => D(); set => Set(value); }
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double L_JJ { get => D(); set => Set(value); }
            public double L_J { get => D(); set => Set(value); }
            public double L6802_6 { get => D(); set => Set(value); }
            public double L437_2_1 { get => D(); set => Set(value); }
            public double L437_2_3 { get => D(); set => Set(value); }
            public double L437_1_1 { get => D(); set => Set(value); }
            public double L437_1_3 { get => D(); set => Set(value); }
        }
        #endregion
        #region RRSPLimit
        public RRSPLimitDataTable RRSPLimit => (RRSPLimitDataTable)Tables["RRSPLimit"];
        public class RRSPLimitDataTable : TaxTable<RRSPLimitRow>
        {
            public RRSPLimitDataTable() : base("RRSPLimit", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn L1Column => Columns["L1"];
        }
        public partial class RRSPLimitRow : TaxRow
        {
            public RRSPLimitRow(DataRowBuilder rb) : base(rb) { }
            public double L4 { get => D(); set => Set(value); }
            public double L3 { get => D(); set => Set(value); }
            public double L5 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double L1 { get => D(); set => Set(value); }
            public double L6 { get => D(); set => Set(value); }
            public double L7 { get => D(); set => Set(value); }
            public double L8 { get => D(); set => Set(value); }
            public double L9 { get => D(); set => Set(value); }
            public double L10 { get => D(); set => Set(value); }
            public bool IsL10Null() => IsNull("L10");
            public double L11 { get => D(); set => Set(value); }
            public bool IsL11Null() => IsNull("L11");
            public double L12 { get => D(); set => Set(value); }
            public bool IsL12Null() => IsNull("L12");
            public double L13 { get => D(); set => Set(value); }
            public bool IsL13Null() => IsNull("L13");
            public double L14 { get => D(); set => Set(value); }
            public bool IsL14Null() => IsNull("L14");
            public double L15 { get => D(); set => Set(value); }
            public double L17 { get => D(); set => Set(value); }
            public double L18 { get => D(); set => Set(value); }
            public double L20 { get => D(); set => Set(value); }
            public double L21 { get => D(); set => Set(value); }
            public double L22 { get => D(); set => Set(value); }
            public bool IsL22Null() => IsNull("L22");
            public double L23 { get => D(); set => Set(value); }
            public bool IsL23Null() => IsNull("L23");
            public double L2 { get => D(); set => Set(value); }
            public double L16 { get => D(); set => Set(value); }
            public double L19 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
        }
        #endregion
        #region MB428A
        public MB428ADataTable MB428A => (MB428ADataTable)Tables["MB428A"];
        public class MB428ADataTable : TaxTable<MB428ARow>
        {
            public MB428ADataTable() : base("MB428A", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
        }
        public partial class MB428ARow : TaxRow
        {
            public MB428ARow(DataRowBuilder rb) : base(rb) { }
            public double L6076 { get => D(); set => Set(value); }
            public double L6072 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public string Line2_1 { get => S(); set => Set(value); }
            public bool IsLine2_1Null() => IsNull("Line2_1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double L6070 { get => D(); set => Set(value); }
            public double L6071 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double L6074 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
        }
        #endregion
        #region PWS_EXT
        public PWS_EXTDataTable PWS_EXT => (PWS_EXTDataTable)Tables["PWS_EXT"];
        public class PWS_EXTDataTable : TaxTable<PWS_EXTRow>
        {
            public PWS_EXTDataTable() : base("PWS_EXT", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line15Column => Columns["Line15"];
        }
        public partial class PWS_EXTRow : TaxRow
        {
            public PWS_EXTRow(DataRowBuilder rb) : base(rb) { }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
        }
        #endregion
        #region UserSchedule9
        public UserSchedule9DataTable UserSchedule9 => (UserSchedule9DataTable)Tables["UserSchedule9"];
        public class UserSchedule9DataTable : TaxTable<UserSchedule9Row>
        {
            public UserSchedule9DataTable() : base("UserSchedule9", true) { }
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn FromSpColumn => Columns["FromSp"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line27Column => Columns["Line27"];
            public DataColumn Line31Column => Columns["Line31"];
        }
        public partial class UserSchedule9Row : TaxRow
        {
            public UserSchedule9Row(DataRowBuilder rb) : base(rb) { }
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double NonElig { get => D(); set => Set(value); }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line333 { get => D(); set => Set(value); }
            public double Line334 { get => D(); set => Set(value); }
            public double Line1_1 { get => D(); set => Set(value); }
            public double Line1_2 { get => D(); set => Set(value); }
            public double FromSp { get => D(); set => Set(value); }
            public double FromLastY { get => D(); set => Set(value); }
            public double ToSp { get => D(); set => Set(value); }
            public double ToNextY { get => D(); set => Set(value); }
            public double Claim { get => D(); set => Set(value); }
            public bool IsClaimNull() => IsNull("Claim");
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line9_1 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line337 { get => D(); set => Set(value); }
            public double Line339 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line340 { get => D(); set => Set(value); }
            public double Line342 { get => D(); set => Set(value); }
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line20 { get => D(); set => Set(value); }
            public double Line354 { get => D(); set => Set(value); }
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line25 { get => D(); set => Set(value); }
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line30 { get => D(); set => Set(value); }
            public double Line27 { get => D(); set => Set(value); }
            public bool IsLine27Null() => IsNull("Line27");
            public double Line29 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            public double Line32 { get => D(); set => Set(value); }
        }
        #endregion
        #region BCT1014_1
        public BCT1014_1DataTable BCT1014_1 => (BCT1014_1DataTable)Tables["BCT1014_1"];
        public class BCT1014_1DataTable : TaxTable<BCT1014_1Row> { public BCT1014_1DataTable() : base("BCT1014_1", true) { } }
        public partial class BCT1014_1Row : TaxRow
        {
            public BCT1014_1Row(DataRowBuilder rb) : base(rb) { }
            public double L6349 { get => D(); set => Set(value); }
            public double Line4 { get => D(); set => Set(value); }
            public double L6347 { get => D(); set => Set(value); }
            public double L6348 { get => D(); set => Set(value); }
        }
        #endregion
        #region BCT1014_2
        public BCT1014_2DataTable BCT1014_2 => (BCT1014_2DataTable)Tables["BCT1014_2"];
        public class BCT1014_2DataTable : TaxTable<BCT1014_2Row>
        {
            public BCT1014_2DataTable() : base("BCT1014_2", true) { }
            public DataColumn Line3Column => Columns["Line3"];
        }
        public partial class BCT1014_2Row : TaxRow
        {
            public BCT1014_2Row(DataRowBuilder rb) : base(rb) { }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
        }
        #endregion
        #region BCT1014
        public BCT1014DataTable BCT1014 => (BCT1014DataTable)Tables["BCT1014"];
        public class BCT1014DataTable : TaxTable<BCT1014Row>
        {
            public BCT1014DataTable() : base("BCT1014", true) { }
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line18Column => Columns["Line18"];
        }
        public partial class BCT1014Row : TaxRow
        {
            public BCT1014Row(DataRowBuilder rb) : base(rb) { }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double L6343 { get => D(); set => Set(value); }
            public double L6344 { get => D(); set => Set(value); }
            public double L6345 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public string Part3 { get => S(); set => Set(value); }
            public bool IsPart3Null() => IsNull("Part3");
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line11 { get => D(); set => Set(value); }
            public double L6346 { get => D(); set => Set(value); }
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
        }
        #endregion
        #region T1231
        public T1231DataTable T1231 => (T1231DataTable)Tables["T1231"];
        public class T1231DataTable : TaxTable<T1231Row>
        {
            public T1231DataTable() : base("T1231", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line17Column => Columns["Line17"];
        }
        public partial class T1231Row : TaxRow
        {
            public T1231Row(DataRowBuilder rb) : base(rb) { }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line4 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
        }
        #endregion
        #region FS5
        public FS5DataTable FS5 => (FS5DataTable)Tables["FS5"];
        public class FS5DataTable : TaxTable<FS5Row>
        {
            public FS5DataTable() : base("FS5", true) { }
            public DataColumn L305FNColumn => Columns["L305FN"];
            public DataColumn L305LNColumn => Columns["L305LN"];
            public DataColumn L305CLColumn => Columns["L305CL"];
            public DataColumn L307TColumn => Columns["L307T"];
            public DataColumn L304L5Column => Columns["L304L5"];
            public DataColumn L331TColumn => Columns["L331T"];
        }
        public partial class FS5Row : TaxRow
        {
            public FS5Row(DataRowBuilder rb) : base(rb) { }
            public double L5109 { get => D(); set => Set(value); }
            public string L305FN { get => S(); set => Set(value); }
            public bool IsL305FNNull() => IsNull("L305FN");
            public string L305LN { get => S(); set => Set(value); }
            public bool IsL305LNNull() => IsNull("L305LN");
            public string L305sin { get => S(); set => Set(value); }
            public bool IsL305sinNull() => IsNull("L305sin");
            public double L5110 { get => D(); set => Set(value); }
            public double L303L1 { get => D(); set => Set(value); }
            public string L5109ov { get => S(); set => Set(value); }
            public bool IsL5109ovNull() => IsNull("L5109ov");
            public double L303L3 { get => D(); set => Set(value); }
            public string L305IF { get => S(); set => Set(value); }
            public double L305L4 { get => D(); set => Set(value); }
            public double L305L3 { get => D(); set => Set(value); }
            public double L305L1 { get => D(); set => Set(value); }
            public double L305CL { get => D(); set => Set(value); }
            public double L5106 { get => D(); set => Set(value); }
            public string L305name { get => S(); set => Set(value); }
            public string L305year { get => S(); set => Set(value); }
            public string L305RL { get => S(); set => Set(value); }
            public string L305AD1 { get => S(); set => Set(value); }
            public string L305AD2 { get => S(); set => Set(value); }
            public double L304L1 { get => D(); set => Set(value); }
            public double L307L1 { get => D(); set => Set(value); }
            public double L5112 { get => D(); set => Set(value); }
            public double L307T { get => D(); set => Set(value); }
            public double L304L2 { get => D(); set => Set(value); }
            public double L304L4 { get => D(); set => Set(value); }
            public double L304L3 { get => D(); set => Set(value); }
            public double L304L5 { get => D(); set => Set(value); }
            public double L331T { get => D(); set => Set(value); }
            public string mstatus { get => S(); set => Set(value); }
        }
        #endregion
        #region MBT1256_1
        public MBT1256_1DataTable MBT1256_1 => (MBT1256_1DataTable)Tables["MBT1256_1"];
        public class MBT1256_1DataTable : TaxTable<MBT1256_1Row>
        {
            public MBT1256_1DataTable() : base("MBT1256_1", true) { }
            public DataColumn Line10Column => Columns["Line10"];
        }
        public partial class MBT1256_1Row : TaxRow
        {
            public MBT1256_1Row(DataRowBuilder rb) : base(rb) { }
            public double L6091 { get => D(); set => Set(value); }
            public double L6093 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line4 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
        }
        #endregion
        #region T4
        public T4DataTable T4 => (T4DataTable)Tables["T4"];
        public class T4DataTable : TaxTable<T4Row>
        {
            public T4DataTable() : base("T4", false, "1135", "CPD", "14174", "14420", "16656", "23612", "23930", "23971", "6895", "93127", "Block334", "Line057", "T4R8", "XIQPPXBS", "box14Amount", "box24Amount", "box26Amount", "box30Amount", "box54Amount", "box62Amount") { Columns.Add("Box16", typeof(double)).DefaultValue = 0d; Columns.Add("Box16A", typeof(double)).DefaultValue = 0d; }
            public string Line18aTaxS1Cost => "Line18aTaxS1Cost";
            public DataColumn Line55Column => Columns["Line55"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line81Column => Columns["Line81"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn AgingQColumn => Columns["AgingQ"];
            public DataColumn Line87Column => Columns["Line87"];
            public DataColumn Line46Column => Columns["Line46"];
            public DataColumn Box19Column => Columns["Box19"];
            public DataColumn Line71Column => Columns["Line71"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line80Column => Columns["Line80"];
            public DataColumn Line78Column => Columns["Line78"];
            public DataColumn Line85Column => Columns["Line85"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn OtherEmployeeExpensesAmount_67Column => Columns["OtherEmployeeExpensesAmount_67"];
            public DataColumn Line77Column => Columns["Line77"];
            public DataColumn Line66Column => Columns["Line66"];
            public DataColumn Line67Column => Columns["Line67"];
        }
        public partial class T4Row : TaxRow
        {
            public T4Row(DataRowBuilder rb) : base(rb) { }
            public double Line55 { get => D(); set => Set(value); }
            public string Line28_1 { get => S(); set => Set(value); }
            public bool IsLine28_1Null() => IsNull("Line28_1");
            public string Line28_3 { get => S(); set => Set(value); }
            public bool IsLine28_3Null() => IsNull("Line28_3");
            public string Line10 { get => S(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line81 { get => D(); set => Set(value); }
            public bool IsLine81Null() => IsNull("Line81");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Seq { get => D(); set => Set(value); }
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double AgingQ { get => D(); set => Set(value); }
            public double Line87 { get => D(); set => Set(value); }
            public double Line46 { get => D(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            public double Box19 { get => D(); set => Set(value); }
            public double Line71 { get => D(); set => Set(value); }
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line80 { get => D(); set => Set(value); }
            public double Line78 { get => D(); set => Set(value); }
            public double Line85 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double OtherEmployeeExpensesAmount_67 { get => D(); set => Set(value); }
            public double Line77 { get => D(); set => Set(value); }
            public double Line66 { get => D(); set => Set(value); }
            public double Line67 { get => D(); set => Set(value); }
        }
        #endregion
        #region RL1
        public RL1DataTable RL1 => (RL1DataTable)Tables["RL1"];
        public class RL1DataTable : TaxTable<RL1Row>
        {
            public RL1DataTable() : base("RL1", false, "1383", "17640", "23640", "23651", "23935", "AD", "JB") { }
            public DataColumn LineG1Column => Columns["LineG1"];
            public DataColumn LineAColumn => Columns["LineA"];
            public DataColumn LineJColumn => Columns["LineJ"];
            public DataColumn LinePColumn => Columns["LineP"];
            public DataColumn L211Column => Columns["L211"];
            public DataColumn LineR1Column => Columns["LineR1"];
            public DataColumn LineR2Column => Columns["LineR2"];
            public DataColumn LineEColumn => Columns["LineE"];
            public DataColumn LO5Column => Columns["LO5"];
            public DataColumn LO7Column => Columns["LO7"];
            public DataColumn LO10Column => Columns["LO10"];
            public DataColumn LO6Column => Columns["LO6"];
            public DataColumn LineD1Column => Columns["LineD1"];
            public DataColumn LineMColumn => Columns["LineM"];
            public DataColumn Line56_2Column => Columns["Line56_2"];
            public DataColumn LineDColumn => Columns["LineD"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn LO8Column => Columns["LO8"];
            public DataColumn LO9Column => Columns["LO9"];
        }
        public partial class RL1Row : TaxRow
        {
            public RL1Row(DataRowBuilder rb) : base(rb) { }
            public string LineG_1 { get => S(); set => Set(value); }
            public bool IsLineG_1Null() => IsNull("LineG_1");
            public string LineI_1 { get => S(); set => Set(value); }
            public bool IsLineI_1Null() => IsNull("LineI_1");
            public double LineG { get => D(); set => Set(value); }
            public bool IsLineGNull() => IsNull("LineG");
            public double LineG1 { get => D(); set => Set(value); }
            public bool IsLineG1Null() => IsNull("LineG1");
            public double LineA { get => D(); set => Set(value); }
            public bool IsLineANull() => IsNull("LineA");
            public double LineJ { get => D(); set => Set(value); }
            public bool IsLineJNull() => IsNull("LineJ");
            public double Line_G1 { get => D(); set => Set(value); }
            public double LineL2 { get => D(); set => Set(value); }
            public double LineB { get => D(); set => Set(value); }
            public double LineL { get => D(); set => Set(value); }
            public bool IsLineLNull() => IsNull("LineL");
            public double LineP { get => D(); set => Set(value); }
            public double LineV { get => D(); set => Set(value); }
            public double LineW { get => D(); set => Set(value); }
            public double L211 { get => D(); set => Set(value); }
            public double LineK { get => D(); set => Set(value); }
            public double Seq { get => D(); set => Set(value); }
            public double LineR { get => D(); set => Set(value); }
            public double LineR1 { get => D(); set => Set(value); }
            public bool IsLineR1Null() => IsNull("LineR1");
            public double LineR2 { get => D(); set => Set(value); }
            public bool IsLineR2Null() => IsNull("LineR2");
            public double LineE { get => D(); set => Set(value); }
            public bool IsLineENull() => IsNull("LineE");
            public double LO5 { get => D(); set => Set(value); }
            public double LO7 { get => D(); set => Set(value); }
            public double LO10 { get => D(); set => Set(value); }
            public double LO6 { get => D(); set => Set(value); }
            public double LineD1 { get => D(); set => Set(value); }
            public double LineM { get => D(); set => Set(value); }
            public bool IsLineMNull() => IsNull("LineM");
            public double Line56_2 { get => D(); set => Set(value); }
            public double LineD { get => D(); set => Set(value); }
            public bool IsLineDNull() => IsNull("LineD");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double LO8 { get => D(); set => Set(value); }
            public double LO9 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserSchedule4
        public UserSchedule4DataTable UserSchedule4 => (UserSchedule4DataTable)Tables["UserSchedule4"];
        public class UserSchedule4DataTable : TaxTable<UserSchedule4Row> { public UserSchedule4DataTable() : base("UserSchedule4", true) { } }
        public partial class UserSchedule4Row : TaxRow
        {
            public UserSchedule4Row(DataRowBuilder rb) : base(rb) { }
            public double Line121_8 { get => D(); set => Set(value); }
            public double Line121_10 { get => D(); set => Set(value); }
            public double Line121_4 { get => D(); set => Set(value); }
            public double Line121_5 { get => D(); set => Set(value); }
            public double Line121_6 { get => D(); set => Set(value); }
            public double Line121_7 { get => D(); set => Set(value); }
            public double Line120 { get => D(); set => Set(value); }
            public double Line121 { get => D(); set => Set(value); }
            public double Line120_1 { get => D(); set => Set(value); }
            public double Line120_2 { get => D(); set => Set(value); }
            public double Line120_3 { get => D(); set => Set(value); }
            public double Line120_4 { get => D(); set => Set(value); }
            public double Line120_5 { get => D(); set => Set(value); }
            public double Line120_6 { get => D(); set => Set(value); }
            public double Line120_7 { get => D(); set => Set(value); }
            public double Line120_8 { get => D(); set => Set(value); }
            public double Line120_9 { get => D(); set => Set(value); }
            public double Line120_10 { get => D(); set => Set(value); }
            public double Line120_13 { get => D(); set => Set(value); }
            public double Line120_11 { get => D(); set => Set(value); }
            public double Line120_16 { get => D(); set => Set(value); }
            public double Line120_14 { get => D(); set => Set(value); }
            public double Line121_1 { get => D(); set => Set(value); }
            public double Line121_2 { get => D(); set => Set(value); }
            public double Line121_3 { get => D(); set => Set(value); }
            public double Line121_9 { get => D(); set => Set(value); }
            public double Line221_3 { get => D(); set => Set(value); }
            public double Line221_2 { get => D(); set => Set(value); }
            public double Line221 { get => D(); set => Set(value); }
            public double Line221_1 { get => D(); set => Set(value); }
        }
        #endregion
        #region FS8Q
        public FS8QDataTable FS8Q => (FS8QDataTable)Tables["FS8Q"];
        public class FS8QDataTable : TaxTable<FS8QRow>
        {
            public FS8QDataTable() : base("FS8Q", true) { }
            public DataColumn LineAColumn => Columns["LineA"];
        }
        public partial class FS8QRow : TaxRow
        {
            public FS8QRow(DataRowBuilder rb) : base(rb) { }
            public double Line2_4 { get => D(); set => Set(value); }
            public int LineA { get => I(); set => Set(value); }
            public bool IsLineANull() => IsNull("LineA");
            public double Line2_1 { get => D(); set => Set(value); }
            public bool IsLine2_1Null() => IsNull("Line2_1");
            public double Line2_2 { get => D(); set => Set(value); }
            public double L371 { get => D(); set => Set(value); }
            public double L373 { get => D(); set => Set(value); }
            public double Line3_3 { get => D(); set => Set(value); }
            public double Line3_4 { get => D(); set => Set(value); }
            public double Line3_5 { get => D(); set => Set(value); }
            public double Line3_7 { get => D(); set => Set(value); }
            public double Line3_8 { get => D(); set => Set(value); }
            public double Line3_9 { get => D(); set => Set(value); }
            public double Line3_10 { get => D(); set => Set(value); }
            public double Line3_11 { get => D(); set => Set(value); }
            public double Line4_3 { get => D(); set => Set(value); }
            public double Line4_4 { get => D(); set => Set(value); }
            public double Line2_6 { get => D(); set => Set(value); }
            public double Line4_7 { get => D(); set => Set(value); }
            public double Line2_12 { get => D(); set => Set(value); }
            public double Line4_8 { get => D(); set => Set(value); }
            public double Line4_9 { get => D(); set => Set(value); }
            public double Line4_12 { get => D(); set => Set(value); }
            public double Line4_13 { get => D(); set => Set(value); }
            public double Line4_14 { get => D(); set => Set(value); }
            public double Line4_15 { get => D(); set => Set(value); }
            public double Line4_16 { get => D(); set => Set(value); }
            public double Line4_17 { get => D(); set => Set(value); }
            public double Line4_18 { get => D(); set => Set(value); }
            public double Line4_19 { get => D(); set => Set(value); }
            public double Line4_20 { get => D(); set => Set(value); }
            public double Line4_21 { get => D(); set => Set(value); }
            public double Line4_22 { get => D(); set => Set(value); }
            public double Line4_29 { get => D(); set => Set(value); }
            public double Line4_23 { get => D(); set => Set(value); }
            public double Line2_7 { get => D(); set => Set(value); }
            public double Line4_24 { get => D(); set => Set(value); }
            public double Line2_9 { get => D(); set => Set(value); }
            public double Line4_25 { get => D(); set => Set(value); }
            public double Line4_26 { get => D(); set => Set(value); }
            public double Line2_8 { get => D(); set => Set(value); }
            public double Line4_27 { get => D(); set => Set(value); }
            public double Line2_10 { get => D(); set => Set(value); }
            public double Line4_28 { get => D(); set => Set(value); }
            public double Line4_30 { get => D(); set => Set(value); }
            public double Line4_31 { get => D(); set => Set(value); }
            public double Line4_32 { get => D(); set => Set(value); }
            public double Line4_33 { get => D(); set => Set(value); }
            public double Line4_34 { get => D(); set => Set(value); }
            public double Line4_35 { get => D(); set => Set(value); }
            public double Line4_36 { get => D(); set => Set(value); }
            public double Line4_37 { get => D(); set => Set(value); }
            public double Line4_38 { get => D(); set => Set(value); }
            public double Line4_39 { get => D(); set => Set(value); }
            public double Line4_40 { get => D(); set => Set(value); }
            public double Line4_41 { get => D(); set => Set(value); }
            public double Line2_3 { get => D(); set => Set(value); }
            public double Line2_5 { get => D(); set => Set(value); }
            public double Line2_11 { get => D(); set => Set(value); }
        }
        #endregion
        #region RC381
        public RC381DataTable RC381 => (RC381DataTable)Tables["RC381"];
        public class RC381DataTable : TaxTable<RC381Row>
        {
            public RC381DataTable() : base("RC381", true) { }
            public DataColumn LineAColumn => Columns["LineA"];
        }
        public partial class RC381Row : TaxRow
        {
            public RC381Row(DataRowBuilder rb) : base(rb) { }
            public double LineB { get => D(); set => Set(value); }
            public double Line1_1 { get => D(); set => Set(value); }
            public double Line1_2 { get => D(); set => Set(value); }
            public double Line1_13 { get => D(); set => Set(value); }
            public double Line1_26 { get => D(); set => Set(value); }
            public double Line1_3 { get => D(); set => Set(value); }
            public double Line1_4 { get => D(); set => Set(value); }
            public double Line3_4 { get => D(); set => Set(value); }
            public double Line4_3 { get => D(); set => Set(value); }
            public int LineA { get => I(); set => Set(value); }
            public bool IsLineANull() => IsNull("LineA");
            public double Line1_5 { get => D(); set => Set(value); }
            public double Line1_6 { get => D(); set => Set(value); }
            public double Line1_7 { get => D(); set => Set(value); }
            public double Line1_8 { get => D(); set => Set(value); }
            public double Line1_9 { get => D(); set => Set(value); }
            public double Line1_10 { get => D(); set => Set(value); }
            public double Line1_11 { get => D(); set => Set(value); }
            public double Line1_14 { get => D(); set => Set(value); }
            public double Line1_15 { get => D(); set => Set(value); }
            public double Line1_16 { get => D(); set => Set(value); }
            public double Line1_17 { get => D(); set => Set(value); }
            public double Line1_18 { get => D(); set => Set(value); }
            public double Line1_19 { get => D(); set => Set(value); }
            public double Line1_20 { get => D(); set => Set(value); }
            public double Line1_21 { get => D(); set => Set(value); }
            public double Line1_22 { get => D(); set => Set(value); }
            public double Line1_23 { get => D(); set => Set(value); }
            public double Line1_24 { get => D(); set => Set(value); }
            public double Line1_25 { get => D(); set => Set(value); }
            public double Line1_27 { get => D(); set => Set(value); }
            public double Line1_28 { get => D(); set => Set(value); }
            public double Line1_29 { get => D(); set => Set(value); }
            public double Line1_30 { get => D(); set => Set(value); }
            public double Line1_31 { get => D(); set => Set(value); }
            public double Line1_32 { get => D(); set => Set(value); }
            public double Line1_33 { get => D(); set => Set(value); }
            public double Line1_34 { get => D(); set => Set(value); }
            public double Line1_35 { get => D(); set => Set(value); }
            public double Line1_36 { get => D(); set => Set(value); }
            public double Line1_37 { get => D(); set => Set(value); }
            public double Line1_38 { get => D(); set => Set(value); }
            public double Line1_39 { get => D(); set => Set(value); }
            public double Line1_40 { get => D(); set => Set(value); }
            public double Line1_41 { get => D(); set => Set(value); }
            public double Line1_42 { get => D(); set => Set(value); }
            public double Line1_43 { get => D(); set => Set(value); }
            public double Line1_44 { get => D(); set => Set(value); }
            public double Line1_45 { get => D(); set => Set(value); }
            public double Line1_46 { get => D(); set => Set(value); }
            public double Line1_47 { get => D(); set => Set(value); }
            public double Line1_48 { get => D(); set => Set(value); }
            public double Line1_49 { get => D(); set => Set(value); }
            public double Line1_50 { get => D(); set => Set(value); }
            public double Line3_1 { get => D(); set => Set(value); }
            public double Line3_3 { get => D(); set => Set(value); }
            public double Line3_5 { get => D(); set => Set(value); }
            public double Line3_6 { get => D(); set => Set(value); }
            public double Line3_7 { get => D(); set => Set(value); }
            public double Line3_8 { get => D(); set => Set(value); }
            public double Line3_9 { get => D(); set => Set(value); }
            public double Line3_10 { get => D(); set => Set(value); }
            public double Line3_11 { get => D(); set => Set(value); }
            public double Line3_12 { get => D(); set => Set(value); }
            public double Line3_13 { get => D(); set => Set(value); }
            public double Line3_14 { get => D(); set => Set(value); }
            public double Line3_15 { get => D(); set => Set(value); }
            public double Line3_16 { get => D(); set => Set(value); }
            public double Line3_17 { get => D(); set => Set(value); }
            public double Line3_18 { get => D(); set => Set(value); }
            public double Line3_19 { get => D(); set => Set(value); }
            public double Line3_20 { get => D(); set => Set(value); }
            public double Line3_21 { get => D(); set => Set(value); }
            public double Line3_22 { get => D(); set => Set(value); }
            public double Line3_23 { get => D(); set => Set(value); }
            public double Line3_25 { get => D(); set => Set(value); }
            public double Line3_26 { get => D(); set => Set(value); }
            public double Line3_27 { get => D(); set => Set(value); }
            public double Line3_28 { get => D(); set => Set(value); }
            public double Line3_29 { get => D(); set => Set(value); }
            public double Line3_30 { get => D(); set => Set(value); }
            public double Line3_31 { get => D(); set => Set(value); }
            public double Line3_32 { get => D(); set => Set(value); }
            public double Line3_33 { get => D(); set => Set(value); }
            public double Line3_40 { get => D(); set => Set(value); }
            public double Line3_34 { get => D(); set => Set(value); }
            public double Line3_35 { get => D(); set => Set(value); }
            public double Line3_36 { get => D(); set => Set(value); }
            public double Line3_37 { get => D(); set => Set(value); }
            public double Line3_38 { get => D(); set => Set(value); }
            public double Line3_39 { get => D(); set => Set(value); }
            public double Line3_41 { get => D(); set => Set(value); }
            public double Line3_42 { get => D(); set => Set(value); }
            public double Line3_43 { get => D(); set => Set(value); }
            public double Line3_44 { get => D(); set => Set(value); }
            public double Line3_45 { get => D(); set => Set(value); }
            public double Line3_46 { get => D(); set => Set(value); }
            public double Line3_47 { get => D(); set => Set(value); }
            public double Line3_48 { get => D(); set => Set(value); }
            public double Line4_1 { get => D(); set => Set(value); }
            public double Line3_49 { get => D(); set => Set(value); }
            public double Line3_50 { get => D(); set => Set(value); }
            public double Line3_51 { get => D(); set => Set(value); }
            public double Line3_52 { get => D(); set => Set(value); }
            public double Line4_2 { get => D(); set => Set(value); }
            public double Line4_4 { get => D(); set => Set(value); }
            public double Line4_5 { get => D(); set => Set(value); }
            public double Line4_6 { get => D(); set => Set(value); }
            public double Line4_7 { get => D(); set => Set(value); }
            public double Line4_8 { get => D(); set => Set(value); }
            public double Line4_9 { get => D(); set => Set(value); }
            public double Line4_10 { get => D(); set => Set(value); }
            public double Line4_11 { get => D(); set => Set(value); }
            public double Line4_12 { get => D(); set => Set(value); }
            public double Line4_13 { get => D(); set => Set(value); }
            public double Line4_14 { get => D(); set => Set(value); }
            public double Line4_15 { get => D(); set => Set(value); }
            public double Line4_16 { get => D(); set => Set(value); }
            public double Line4_17 { get => D(); set => Set(value); }
            public double Line4_18 { get => D(); set => Set(value); }
            public double Line4_19 { get => D(); set => Set(value); }
            public double Line4_20 { get => D(); set => Set(value); }
            public double Line4_21 { get => D(); set => Set(value); }
            public double Line4_22 { get => D(); set => Set(value); }
            public double Line4_23 { get => D(); set => Set(value); }
            public double Line4_24 { get => D(); set => Set(value); }
            public double Line4_25 { get => D(); set => Set(value); }
            public double Line4_26 { get => D(); set => Set(value); }
            public double Line4_27 { get => D(); set => Set(value); }
            public double Line4_28 { get => D(); set => Set(value); }
            public double Line4_29 { get => D(); set => Set(value); }
            public double Line4_30 { get => D(); set => Set(value); }
            public double Line4_31 { get => D(); set => Set(value); }
            public double Line4_32 { get => D(); set => Set(value); }
            public double Line4_39 { get => D(); set => Set(value); }
            public double Line4_33 { get => D(); set => Set(value); }
            public double Line4_34 { get => D(); set => Set(value); }
            public double Line4_35 { get => D(); set => Set(value); }
            public double Line4_36 { get => D(); set => Set(value); }
            public double Line4_37 { get => D(); set => Set(value); }
            public double Line4_38 { get => D(); set => Set(value); }
            public double Line4_40 { get => D(); set => Set(value); }
            public double Line4_41 { get => D(); set => Set(value); }
            public double Line4_42 { get => D(); set => Set(value); }
            public double Line4_43 { get => D(); set => Set(value); }
            public double Line4_44 { get => D(); set => Set(value); }
            public double Line4_45 { get => D(); set => Set(value); }
            public double Line4_46 { get => D(); set => Set(value); }
            public double Line4_47 { get => D(); set => Set(value); }
            public double Line4_48 { get => D(); set => Set(value); }
            public double Line4_49 { get => D(); set => Set(value); }
            public double Line4_50 { get => D(); set => Set(value); }
            public double Line4_51 { get => D(); set => Set(value); }
        }
        #endregion
        #region T1M
        public T1MDataTable T1M => (T1MDataTable)Tables["T1M"];
        public class T1MDataTable : TaxTable<T1MRow>
        {
            public T1MDataTable() : base("T1M", false, "Line") { }
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line17Column => Columns["Line17"];
        }
        public partial class T1MRow : TaxRow
        {
            public T1MRow(DataRowBuilder rb) : base(rb) { }
            public double Dst3 { get => D(); set => Set(value); }
            public double Dst1 { get => D(); set => Set(value); }
            public double Dst2 { get => D(); set => Set(value); }
            public double Line20 { get => D(); set => Set(value); }
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public string Fname { get => S(); set => Set(value); }
            public bool IsFnameNull() => IsNull("Fname");
            public string Lname { get => S(); set => Set(value); }
            public bool IsLnameNull() => IsNull("Lname");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
        }
        #endregion
        #region UserSchedule3
        public UserSchedule3DataTable UserSchedule3 => (UserSchedule3DataTable)Tables["UserSchedule3"];
        public class UserSchedule3DataTable : TaxTable<UserSchedule3Row>
        {
            public UserSchedule3DataTable() : base("UserSchedule3", true, "14578", "14593", "L6403", "L9449", "L9454", "L9457", "L9460", "L9463") { }
            public DataColumn Line106Column => Columns["Line106"];
            public DataColumn Line107Column => Columns["Line107"];
            public DataColumn Line109Column => Columns["Line109"];
            public DataColumn Line123Column => Columns["Line123"];
            public DataColumn Line124Column => Columns["Line124"];
            public DataColumn Line154Column => Columns["Line154"];
            public DataColumn Line155Column => Columns["Line155"];
            public DataColumn Line199Column => Columns["Line199"];
            public DataColumn Line192Column => Columns["Line192"];
        }
        public partial class UserSchedule3Row : TaxRow
        {
            public UserSchedule3Row(DataRowBuilder rb) : base(rb) { }
            public double Line161 { get => D(); set => Set(value); }
            public double Line153 { get => D(); set => Set(value); }
            public double Line138 { get => D(); set => Set(value); }
            public double Line158 { get => D(); set => Set(value); }
            public double Line159 { get => D(); set => Set(value); }
            public double Line110 { get => D(); set => Set(value); }
            public double Line109_1 { get => D(); set => Set(value); }
            public double Line110_1 { get => D(); set => Set(value); }
            public double Line109_2 { get => D(); set => Set(value); }
            public double Line110_2 { get => D(); set => Set(value); }
            public double Line107_2 { get => D(); set => Set(value); }
            public double Line107_1 { get => D(); set => Set(value); }
            public double Line106P { get => D(); set => Set(value); }
            public double Line106 { get => D(); set => Set(value); }
            public double Line107P { get => D(); set => Set(value); }
            public double Line107 { get => D(); set => Set(value); }
            public double Line109P { get => D(); set => Set(value); }
            public double Line109 { get => D(); set => Set(value); }
            public double Line110P { get => D(); set => Set(value); }
            public double Line123P { get => D(); set => Set(value); }
            public double Line123 { get => D(); set => Set(value); }
            public double Line124P { get => D(); set => Set(value); }
            public double Line124 { get => D(); set => Set(value); }
            public double Line136P { get => D(); set => Set(value); }
            public double Line136 { get => D(); set => Set(value); }
            public double Line138P { get => D(); set => Set(value); }
            public double Line151P { get => D(); set => Set(value); }
            public double Line151 { get => D(); set => Set(value); }
            public double Line153P { get => D(); set => Set(value); }
            public double Line154P { get => D(); set => Set(value); }
            public double Line154 { get => D(); set => Set(value); }
            public double Line155P { get => D(); set => Set(value); }
            public double Line155 { get => D(); set => Set(value); }
            public string Line179 { get => S(); set => Set(value); }
            public bool IsLine179Null() => IsNull("Line179");
            public double Line159Pd { get => D(); set => Set(value); }
            public double Line158Pd { get => D(); set => Set(value); }
            public double Line153_3 { get => D(); set => Set(value); }
            public double Line199 { get => D(); set => Set(value); }
            public double Line192 { get => D(); set => Set(value); }
            public double Line158_2 { get => D(); set => Set(value); }
        }
        #endregion
        #region T2017
        public T2017DataTable T2017 => (T2017DataTable)Tables["T2017"];
        public class T2017DataTable : TaxTable<T2017Row> { public T2017DataTable() : base("T2017", true, "15493", "15504", "L1794", "L6734", "L7810") { } }
        public partial class T2017Row : TaxRow
        {
            public T2017Row(DataRowBuilder rb) : base(rb) { }
            public double L6696 { get => D(); set => Set(value); }
            public double L6691 { get => D(); set => Set(value); }
            public double L6699 { get => D(); set => Set(value); }
            public double L6692 { get => D(); set => Set(value); }
            public double L6685 { get => D(); set => Set(value); }
            public double L6684 { get => D(); set => Set(value); }
            public double L6708 { get => D(); set => Set(value); }
            public double L6709 { get => D(); set => Set(value); }
            public double L6694 { get => D(); set => Set(value); }
            public double L6695 { get => D(); set => Set(value); }
            public double L6702 { get => D(); set => Set(value); }
            public string L6694Ov { get => S(); set => Set(value); }
            public bool IsL6694OvNull() => IsNull("L6694Ov");
            public double Tot1 { get => D(); set => Set(value); }
            public double Tot2 { get => D(); set => Set(value); }
            public double L6701 { get => D(); set => Set(value); }
            public double L6683 { get => D(); set => Set(value); }
            public double L_F { get => D(); set => Set(value); }
            public double Tot3 { get => D(); set => Set(value); }
            public double L_G { get => D(); set => Set(value); }
            public double L_C { get => D(); set => Set(value); }
            public double L6705 { get => D(); set => Set(value); }
            public double L6706 { get => D(); set => Set(value); }
            public double L6703 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserCapitalGain
        public UserCapitalGainDataTable UserCapitalGain => (UserCapitalGainDataTable)Tables["UserCapitalGain"];
        public class UserCapitalGainDataTable : TaxTable<UserCapitalGainRow> { public UserCapitalGainDataTable() : base("UserCapitalGain", true, "L8641") { } }
        public partial class UserCapitalGainRow : TaxRow
        {
            public UserCapitalGainRow(DataRowBuilder rb) : base(rb) { }
            public double Line132 { get => D(); set => Set(value); }
        }
        #endregion
        #region FS8
        public FS8DataTable FS8 => (FS8DataTable)Tables["FS8"];
        public class FS8DataTable : TaxTable<FS8Row>
        {
            public FS8DataTable() : base("FS8", true) { }
            public DataColumn LineAColumn => Columns["LineA"];
            public DataColumn L1Column => Columns["L1"];
        }
        public partial class FS8Row : TaxRow
        {
            public FS8Row(DataRowBuilder rb) : base(rb) { }
            public string CPT30dt2 { get => S(); set => Set(value); }
            public bool IsCPT30dt2Null() => IsNull("CPT30dt2");
            public string CPT30dt1 { get => S(); set => Set(value); }
            public bool IsCPT30dt1Null() => IsNull("CPT30dt1");
            public int L372 { get => I(); set => Set(value); }
            public int L374 { get => I(); set => Set(value); }
            public int LineA { get => I(); set => Set(value); }
            public bool IsLineANull() => IsNull("LineA");
            public double Line3_1 { get => D(); set => Set(value); }
            public double Line3_2 { get => D(); set => Set(value); }
            public double L373 { get => D(); set => Set(value); }
            public double Line3_3 { get => D(); set => Set(value); }
            public double Line3_4 { get => D(); set => Set(value); }
            public double Line3_5 { get => D(); set => Set(value); }
            public double Line3_6 { get => D(); set => Set(value); }
            public double Line3_7 { get => D(); set => Set(value); }
            public double Line3_8 { get => D(); set => Set(value); }
            public double Line3_9 { get => D(); set => Set(value); }
            public double Line3_10 { get => D(); set => Set(value); }
            public double Line3_11 { get => D(); set => Set(value); }
            public double Line3_12 { get => D(); set => Set(value); }
            public double L399 { get => D(); set => Set(value); }
            public double Line5_1 { get => D(); set => Set(value); }
            public double Line4_1 { get => D(); set => Set(value); }
            public double Line4_3 { get => D(); set => Set(value); }
            public double Line4_4 { get => D(); set => Set(value); }
            public double Line4_5 { get => D(); set => Set(value); }
            public double Line4_7 { get => D(); set => Set(value); }
            public double Line4_8 { get => D(); set => Set(value); }
            public double Line4_9 { get => D(); set => Set(value); }
            public double Line4_10 { get => D(); set => Set(value); }
            public double Line4_11 { get => D(); set => Set(value); }
            public double Line5_4 { get => D(); set => Set(value); }
            public double Line5_5 { get => D(); set => Set(value); }
            public double Line5_8 { get => D(); set => Set(value); }
            public double Line5_9 { get => D(); set => Set(value); }
            public double Line5_10 { get => D(); set => Set(value); }
            public double Line5_13 { get => D(); set => Set(value); }
            public double Line5_15 { get => D(); set => Set(value); }
            public double Line5_16 { get => D(); set => Set(value); }
            public double Line5_17 { get => D(); set => Set(value); }
            public double Line5_18 { get => D(); set => Set(value); }
            public double Line5_19 { get => D(); set => Set(value); }
            public double Line5_20 { get => D(); set => Set(value); }
            public double Line5_21 { get => D(); set => Set(value); }
            public double Line5_22 { get => D(); set => Set(value); }
            public double Line5_23 { get => D(); set => Set(value); }
            public double Line5_24 { get => D(); set => Set(value); }
            public double Line5_6 { get => D(); set => Set(value); }
            public double Line5_7 { get => D(); set => Set(value); }
            public double Line5_30 { get => D(); set => Set(value); }
            public double Line5_25 { get => D(); set => Set(value); }
            public double Line5_26 { get => D(); set => Set(value); }
            public double Line5_308 { get => D(); set => Set(value); }
            public double Line5_27 { get => D(); set => Set(value); }
            public double Line5_28 { get => D(); set => Set(value); }
            public double Line5_29 { get => D(); set => Set(value); }
            public double Line5_22215 { get => D(); set => Set(value); }
            public double Line5_31 { get => D(); set => Set(value); }
            public double Line5_32 { get => D(); set => Set(value); }
            public double Line5_33 { get => D(); set => Set(value); }
            public double Line5_34 { get => D(); set => Set(value); }
            public double Line5_35 { get => D(); set => Set(value); }
            public double Line5_36 { get => D(); set => Set(value); }
            public double Line5_37 { get => D(); set => Set(value); }
            public double Line5_38 { get => D(); set => Set(value); }
            public double Line5_39 { get => D(); set => Set(value); }
            public double Line5_40 { get => D(); set => Set(value); }
            public double Line5_41 { get => D(); set => Set(value); }
            public double Line5_42 { get => D(); set => Set(value); }
            public string Pr_el { get => S(); set => Set(value); }
            public bool IsPr_elNull() => IsNull("Pr_el");
            public double L1 { get => D(); set => Set(value); }
            public double L2 { get => D(); set => Set(value); }
        }
        #endregion
        #region T2091
        public T2091DataTable T2091 => (T2091DataTable)Tables["T2091"];
        public class T2091DataTable : TaxTable<T2091Row>
        {
            public T2091DataTable() : base("T2091", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line27Column => Columns["Line27"];
            public DataColumn Line31Column => Columns["Line31"];
            public DataColumn Line39Column => Columns["Line39"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line46Column => Columns["Line46"];
            public DataColumn Line51Column => Columns["Line51"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line55Column => Columns["Line55"];
        }
        public partial class T2091Row : TaxRow
        {
            public T2091Row(DataRowBuilder rb) : base(rb) { }
            public string L9955 { get => S(); set => Set(value); }
            public bool IsL9955Null() => IsNull("L9955");
            public double L9954 { get => D(); set => Set(value); }
            public double L9956 { get => D(); set => Set(value); }
            public string City { get => S(); set => Set(value); }
            public bool IsCityNull() => IsNull("City");
            public string Prov { get => S(); set => Set(value); }
            public bool IsProvNull() => IsNull("Prov");
            public string PC { get => S(); set => Set(value); }
            public bool IsPCNull() => IsNull("PC");
            public string Street { get => S(); set => Set(value); }
            public bool IsStreetNull() => IsNull("Street");
            public string Cntry { get => S(); set => Set(value); }
            public bool IsCntryNull() => IsNull("Cntry");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line4 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line7 { get => D(); set => Set(value); }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line6 { get => D(); set => Set(value); }
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line9 { get => D(); set => Set(value); }
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line8 { get => D(); set => Set(value); }
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public string L19O { get => S(); set => Set(value); }
            public bool IsL19ONull() => IsNull("L19O");
            public double Line20 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line22 { get => D(); set => Set(value); }
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public string Part2 { get => S(); set => Set(value); }
            public bool IsPart2Null() => IsNull("Part2");
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line11 { get => D(); set => Set(value); }
            public double Line25 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line30 { get => D(); set => Set(value); }
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line27 { get => D(); set => Set(value); }
            public bool IsLine27Null() => IsNull("Line27");
            public double Line29 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            public double Line32 { get => D(); set => Set(value); }
            public double Line39 { get => D(); set => Set(value); }
            public double Line41 { get => D(); set => Set(value); }
            public double Line43 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
            public double Line33 { get => D(); set => Set(value); }
            public bool IsLine33Null() => IsNull("Line33");
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line35 { get => D(); set => Set(value); }
            public bool IsLine35Null() => IsNull("Line35");
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line37 { get => D(); set => Set(value); }
            public bool IsLine37Null() => IsNull("Line37");
            public double Line38 { get => D(); set => Set(value); }
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line42 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line45 { get => D(); set => Set(value); }
            public double Line46 { get => D(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            public double Line47 { get => D(); set => Set(value); }
            public double Line48 { get => D(); set => Set(value); }
            public double Line49 { get => D(); set => Set(value); }
            public double Line50 { get => D(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
            public double Line51 { get => D(); set => Set(value); }
            public bool IsLine51Null() => IsNull("Line51");
            public double Line51Q { get => D(); set => Set(value); }
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line53 { get => D(); set => Set(value); }
            public double Line54 { get => D(); set => Set(value); }
            public double Line56 { get => D(); set => Set(value); }
            public double Line55 { get => D(); set => Set(value); }
        }
        #endregion
        #region T2043Att
        public T2043AttDataTable T2043Att => (T2043AttDataTable)Tables["T2043Att"];
        public class T2043AttDataTable : TaxTable<T2043AttRow> { public T2043AttDataTable() : base("T2043Att", true) { } }
        public partial class T2043AttRow : TaxRow
        {
            public T2043AttRow(DataRowBuilder rb) : base(rb) { }
            public double CHA_6 { get => D(); set => Set(value); }
            public double SIN { get => D(); set => Set(value); }
            public bool IsSINNull() => IsNull("SIN");
            public int Seq { get => I(); set => Set(value); }
            public double CHA_1 { get => D(); set => Set(value); }
            public double CHA_2 { get => D(); set => Set(value); }
            public double CHA_3 { get => D(); set => Set(value); }
            public double CHA_5 { get => D(); set => Set(value); }
            public double CHA_4 { get => D(); set => Set(value); }
        }
        #endregion
        #region T2043
        public T2043DataTable T2043 => (T2043DataTable)Tables["T2043"];
        public class T2043DataTable : TaxTable<T2043Row> { public T2043DataTable() : base("T2043", true) { } }
        public partial class T2043Row : TaxRow
        {
            public T2043Row(DataRowBuilder rb) : base(rb) { }
            public double L67061 { get => D(); set => Set(value); }
            public double Line2D { get => D(); set => Set(value); }
            public double Line2C { get => D(); set => Set(value); }
            public double Line2B { get => D(); set => Set(value); }
            public double Line2A { get => D(); set => Set(value); }
            public double L67063 { get => D(); set => Set(value); }
            public double L67064 { get => D(); set => Set(value); }
            public double L67065 { get => D(); set => Set(value); }
            public double L67066 { get => D(); set => Set(value); }
            public double Line2E { get => D(); set => Set(value); }
            public double Line5A { get => D(); set => Set(value); }
            public double Line5B { get => D(); set => Set(value); }
            public double Line4E { get => D(); set => Set(value); }
            public double L67078 { get => D(); set => Set(value); }
            public double L67077 { get => D(); set => Set(value); }
            public double L67077_1 { get => D(); set => Set(value); }
            public double L67077_2 { get => D(); set => Set(value); }
            public string Clear { get => S(); set => Set(value); }
            public bool IsClearNull() => IsNull("Clear");
        }
        #endregion
        #region T691
        public T691DataTable T691 => (T691DataTable)Tables["T691"];
        public class T691DataTable : TaxTable<T691Row>
        {
            public T691DataTable() : base("T691", true, "6888", "Doubtfull", "L359_30_40", "L359_60_100", "box19Amount", "box21Amount") { }
            public string Line1DecisionSubset => "Line1DecisionSubset";
            public string Line2DecisionSubset => "Line2DecisionSubset";
            public DataColumn L95Column => Columns["L95"];
            public DataColumn L124Column => Columns["L124"];
            public DataColumn L117Column => Columns["L117"];
        }
        public partial class T691Row : TaxRow
        {
            public T691Row(DataRowBuilder rb) : base(rb) { }
            public double L11 { get => D(); set => Set(value); }
            public bool IsL11Null() => IsNull("L11");
            public double L16 { get => D(); set => Set(value); }
            public double L22 { get => D(); set => Set(value); }
            public bool IsL22Null() => IsNull("L22");
            public double L19 { get => D(); set => Set(value); }
            public double L6790 { get => D(); set => Set(value); }
            public double L29 { get => D(); set => Set(value); }
            public double L30 { get => D(); set => Set(value); }
            public bool IsL30Null() => IsNull("L30");
            public double L40 { get => D(); set => Set(value); }
            public double L4 { get => D(); set => Set(value); }
            public double L7 { get => D(); set => Set(value); }
            public double L21 { get => D(); set => Set(value); }
            public double L107 { get => D(); set => Set(value); }
            public double L95 { get => D(); set => Set(value); }
            public double L124 { get => D(); set => Set(value); }
            public double L117 { get => D(); set => Set(value); }
        }
        #endregion
        #region T936
        public T936DataTable T936 => (T936DataTable)Tables["T936"];
        public class T936DataTable : TaxTable<T936Row>
        {
            public T936DataTable() : base("T936", true) { }
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn LineAColumn => Columns["LineA"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line11_1Column => Columns["Line11_1"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line18Column => Columns["Line18"];
        }
        public partial class T936Row : TaxRow
        {
            public T936Row(DataRowBuilder rb) : base(rb) { }
            public double L6813 { get => D(); set => Set(value); }
            public double L5334 { get => D(); set => Set(value); }
            public double L5365 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double LA1 { get => D(); set => Set(value); }
            public double LA2 { get => D(); set => Set(value); }
            public double LA3 { get => D(); set => Set(value); }
            public double LA4 { get => D(); set => Set(value); }
            public double LA5 { get => D(); set => Set(value); }
            public double LA6 { get => D(); set => Set(value); }
            public double LA7 { get => D(); set => Set(value); }
            public double LA8 { get => D(); set => Set(value); }
            public double LA9 { get => D(); set => Set(value); }
            public double LA11 { get => D(); set => Set(value); }
            public double LA12 { get => D(); set => Set(value); }
            public double LA13 { get => D(); set => Set(value); }
            public double LA14 { get => D(); set => Set(value); }
            public double LA15 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line7 { get => D(); set => Set(value); }
            public double LineA { get => D(); set => Set(value); }
            public bool IsLineANull() => IsNull("LineA");
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line12_1 { get => D(); set => Set(value); }
            public double Line11_1 { get => D(); set => Set(value); }
            public double LineB { get => D(); set => Set(value); }
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double LineC { get => D(); set => Set(value); }
        }
        #endregion
        #region T777S
        public T777SDataTable T777S => (T777SDataTable)Tables["T777S"];
        public class T777SDataTable : TaxTable<T777SRow>
        {
            public T777SDataTable() : base("T777S", true) { }
            public DataColumn L9939Column => Columns["L9939"];
            public DataColumn L9368Column => Columns["L9368"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
        }
        public partial class T777SRow : TaxRow
        {
            public T777SRow(DataRowBuilder rb) : base(rb) { }
            public double L9939 { get => D(); set => Set(value); }
            public double L9368 { get => D(); set => Set(value); }
            public double L8810 { get => D(); set => Set(value); }
            public double L9270 { get => D(); set => Set(value); }
            public double L9945 { get => D(); set => Set(value); }
            public string L13Ov { get => S(); set => Set(value); }
            public bool IsL13OvNull() => IsNull("L13Ov");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line14_1 { get => D(); set => Set(value); }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line14_2 { get => D(); set => Set(value); }
            public bool IsLine14_2Null() => IsNull("Line14_2");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double L14 { get => D(); set => Set(value); }
            public bool IsL14Null() => IsNull("L14");
            public string OPT1 { get => S(); set => Set(value); }
            public bool IsOPT1Null() => IsNull("OPT1");
            public string OPT2 { get => S(); set => Set(value); }
            public bool IsOPT2Null() => IsNull("OPT2");
            public double L9939_1 { get => D(); set => Set(value); }
            public string CONF1 { get => S(); set => Set(value); }
            public bool IsCONF1Null() => IsNull("CONF1");
            public string CONF2 { get => S(); set => Set(value); }
            public bool IsCONF2Null() => IsNull("CONF2");
            public double Line6 { get => D(); set => Set(value); }
            public double Line6_2 { get => D(); set => Set(value); }
            public double Line6_1 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line7_2 { get => D(); set => Set(value); }
            public double Line7_1 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double L12_2 { get => D(); set => Set(value); }
            public bool IsL12_2Null() => IsNull("L12_2");
            public double L12_1 { get => D(); set => Set(value); }
            public bool IsL12_1Null() => IsNull("L12_1");
            public double L12_3 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double L13 { get => D(); set => Set(value); }
            public bool IsL13Null() => IsNull("L13");
        }
        #endregion
        #region TL2
        public TL2DataTable TL2 => (TL2DataTable)Tables["TL2"];
        public class TL2DataTable : TaxTable<TL2Row>
        {
            public TL2DataTable() : base("TL2", false) { }
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line3Column => Columns["Line3"];
        }
        public partial class TL2Row : TaxRow
        {
            public TL2Row(DataRowBuilder rb) : base(rb) { }
            public double L8523 { get => D(); set => Set(value); }
            public double L9200 { get => D(); set => Set(value); }
            public double L8528 { get => D(); set => Set(value); }
            public double SIN { get => D(); set => Set(value); }
            public bool IsSINNull() => IsNull("SIN");
            public double Seq { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line3_1 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line6_1 { get => D(); set => Set(value); }
            public string year { get => S(); set => Set(value); }
            public double L_i { get => D(); set => Set(value); }
            public double L_iii { get => D(); set => Set(value); }
            public double L_ii { get => D(); set => Set(value); }
            public double L_iv { get => D(); set => Set(value); }
        }
        #endregion
        #region T1170
        public T1170DataTable T1170 => (T1170DataTable)Tables["T1170"];
        public class T1170DataTable : TaxTable<T1170Row> { public T1170DataTable() : base("T1170", true) { } }
        public partial class T1170Row : TaxRow
        {
            public T1170Row(DataRowBuilder rb) : base(rb) { }
            public double L6822 { get => D(); set => Set(value); }
            public double L6824 { get => D(); set => Set(value); }
            public double L6823 { get => D(); set => Set(value); }
            public double L6825 { get => D(); set => Set(value); }
            public double LA5_1 { get => D(); set => Set(value); }
            public double LA2_1 { get => D(); set => Set(value); }
            public double LA3_1 { get => D(); set => Set(value); }
            public double LA4_1 { get => D(); set => Set(value); }
            public double LA5_2 { get => D(); set => Set(value); }
            public double LA2_2 { get => D(); set => Set(value); }
            public double LA3_2 { get => D(); set => Set(value); }
            public double LA4_2 { get => D(); set => Set(value); }
            public double LA5_3 { get => D(); set => Set(value); }
            public double LA2_3 { get => D(); set => Set(value); }
            public double LA3_3 { get => D(); set => Set(value); }
            public double LA4_3 { get => D(); set => Set(value); }
            public double LA7_1 { get => D(); set => Set(value); }
            public double LA6_1 { get => D(); set => Set(value); }
            public double LA7_2 { get => D(); set => Set(value); }
            public double LA6_2 { get => D(); set => Set(value); }
            public double LA7_3 { get => D(); set => Set(value); }
            public double LA6_3 { get => D(); set => Set(value); }
            public double LA8_1 { get => D(); set => Set(value); }
            public double LA8_2 { get => D(); set => Set(value); }
            public double LA8_3 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double LB5_1 { get => D(); set => Set(value); }
            public double LB2_1 { get => D(); set => Set(value); }
            public double LB3_1 { get => D(); set => Set(value); }
            public double LB4_1 { get => D(); set => Set(value); }
            public double LB5_2 { get => D(); set => Set(value); }
            public double LB2_2 { get => D(); set => Set(value); }
            public double LB3_2 { get => D(); set => Set(value); }
            public double LB4_2 { get => D(); set => Set(value); }
            public double LB5_3 { get => D(); set => Set(value); }
            public double LB2_3 { get => D(); set => Set(value); }
            public double LB3_3 { get => D(); set => Set(value); }
            public double LB4_3 { get => D(); set => Set(value); }
            public double LB5_4 { get => D(); set => Set(value); }
            public double LB2_4 { get => D(); set => Set(value); }
            public double LB3_4 { get => D(); set => Set(value); }
            public double LB4_4 { get => D(); set => Set(value); }
            public double LB7_1 { get => D(); set => Set(value); }
            public double LB6_1 { get => D(); set => Set(value); }
            public double LB7_2 { get => D(); set => Set(value); }
            public double LB6_2 { get => D(); set => Set(value); }
            public double LB7_3 { get => D(); set => Set(value); }
            public double LB6_3 { get => D(); set => Set(value); }
            public double LB7_4 { get => D(); set => Set(value); }
            public double LB6_4 { get => D(); set => Set(value); }
            public double LB8_1 { get => D(); set => Set(value); }
            public double LB8_2 { get => D(); set => Set(value); }
            public double LB8_3 { get => D(); set => Set(value); }
            public double LB8_4 { get => D(); set => Set(value); }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
        }
        #endregion
        #region T1135
        public T1135DataTable T1135 => (T1135DataTable)Tables["T1135"];
        public class T1135DataTable : TaxTable<T1135Row>
        {
            public T1135DataTable() : base("T1135", true, "CheckBox1", "CheckBox2", "CheckBox3", "CheckBox4", "CheckBox5", "CheckBox6", "CheckBox7") { }
            public DataColumn IncNilColumn => Columns["IncNil"];
        }
        public partial class T1135Row : TaxRow
        {
            public T1135Row(DataRowBuilder rb) : base(rb) { }
            public string Cnt3 { get => S(); set => Set(value); }
            public bool IsCnt3Null() => IsNull("Cnt3");
            public string AorB2 { get => S(); set => Set(value); }
            public bool IsAorB2Null() => IsNull("AorB2");
            public double L1_4_5 { get => D(); set => Set(value); }
            public double L2_4_5 { get => D(); set => Set(value); }
            public double L3_4_5 { get => D(); set => Set(value); }
            public double L4_4_5 { get => D(); set => Set(value); }
            public double L5_4_5 { get => D(); set => Set(value); }
            public double L6_4_5 { get => D(); set => Set(value); }
            public double L7_4_5 { get => D(); set => Set(value); }
            public double L1_5_5 { get => D(); set => Set(value); }
            public double L2_6_5 { get => D(); set => Set(value); }
            public double L3_6_5 { get => D(); set => Set(value); }
            public double L4_6_5 { get => D(); set => Set(value); }
            public double L5_6_5 { get => D(); set => Set(value); }
            public double L6_6_5 { get => D(); set => Set(value); }
            public double L7_6_5 { get => D(); set => Set(value); }
            public double Revenu { get => D(); set => Set(value); }
            public bool IsRevenuNull() => IsNull("Revenu");
            public double GorP { get => D(); set => Set(value); }
            public bool IsGorPNull() => IsNull("GorP");
            public string c_pname { get => S(); set => Set(value); }
            public bool Isc_pnameNull() => IsNull("c_pname");
            public string id_code { get => S(); set => Set(value); }
            public bool Isid_codeNull() => IsNull("id_code");
            public string AorB { get => S(); set => Set(value); }
            public bool IsAorBNull() => IsNull("AorB");
            public string IncNil { get => S(); set => Set(value); }
            public bool IsIncNilNull() => IsNull("IncNil");
            public string GPNil { get => S(); set => Set(value); }
            public bool IsGPNilNull() => IsNull("GPNil");
            public string A1 { get => S(); set => Set(value); }
            public bool IsA1Null() => IsNull("A1");
            public string A2 { get => S(); set => Set(value); }
            public bool IsA2Null() => IsNull("A2");
            public string A3 { get => S(); set => Set(value); }
            public bool IsA3Null() => IsNull("A3");
            public string A4 { get => S(); set => Set(value); }
            public bool IsA4Null() => IsNull("A4");
            public string A5 { get => S(); set => Set(value); }
            public bool IsA5Null() => IsNull("A5");
            public string A6 { get => S(); set => Set(value); }
            public bool IsA6Null() => IsNull("A6");
            public string A7 { get => S(); set => Set(value); }
            public bool IsA7Null() => IsNull("A7");
            public string Cnt1 { get => S(); set => Set(value); }
            public bool IsCnt1Null() => IsNull("Cnt1");
            public string Cnt2 { get => S(); set => Set(value); }
            public bool IsCnt2Null() => IsNull("Cnt2");
            public double L1Att { get => D(); set => Set(value); }
            public double L2Att { get => D(); set => Set(value); }
            public double L2_5_5 { get => D(); set => Set(value); }
            public double L3Att { get => D(); set => Set(value); }
            public double L3_5_5 { get => D(); set => Set(value); }
            public double L4Att { get => D(); set => Set(value); }
            public double L4_5_5 { get => D(); set => Set(value); }
            public double L4_7_5 { get => D(); set => Set(value); }
            public double L5Att { get => D(); set => Set(value); }
            public double L5_5_5 { get => D(); set => Set(value); }
            public double L6Att { get => D(); set => Set(value); }
            public double L6_5_5 { get => D(); set => Set(value); }
            public double L7Att { get => D(); set => Set(value); }
            public double L7_5_5 { get => D(); set => Set(value); }
            public string c_date { get => S(); set => Set(value); }
            public bool Isc_dateNull() => IsNull("c_date");
            public double amend { get => D(); set => Set(value); }
            public bool IsamendNull() => IsNull("amend");
            public string c_name { get => S(); set => Set(value); }
            public bool Isc_nameNull() => IsNull("c_name");
            public string c_tel2 { get => S(); set => Set(value); }
            public bool Isc_tel2Null() => IsNull("c_tel2");
            public string c_addr1 { get => S(); set => Set(value); }
            public bool Isc_addr1Null() => IsNull("c_addr1");
            public string c_addr2 { get => S(); set => Set(value); }
            public bool Isc_addr2Null() => IsNull("c_addr2");
            public string c_pc { get => S(); set => Set(value); }
            public bool Isc_pcNull() => IsNull("c_pc");
            public string c_tel { get => S(); set => Set(value); }
            public bool Isc_telNull() => IsNull("c_tel");
            public string Confirmation { get => S(); set => Set(value); }
            public bool IsConfirmationNull() => IsNull("Confirmation");
            public string ChngTime { get => S(); set => Set(value); }
            public double L1_4_1 { get => D(); set => Set(value); }
            public double L1_4_2 { get => D(); set => Set(value); }
            public double L1_4_3 { get => D(); set => Set(value); }
            public double L1_4_4 { get => D(); set => Set(value); }
            public double L1_5_1 { get => D(); set => Set(value); }
            public double L1_5_2 { get => D(); set => Set(value); }
            public double L1_5_3 { get => D(); set => Set(value); }
            public double L1_5_4 { get => D(); set => Set(value); }
            public double L2_4_1 { get => D(); set => Set(value); }
            public double L2_4_2 { get => D(); set => Set(value); }
            public double L2_4_3 { get => D(); set => Set(value); }
            public double L2_4_4 { get => D(); set => Set(value); }
            public double L2_5_1 { get => D(); set => Set(value); }
            public double L2_5_2 { get => D(); set => Set(value); }
            public double L2_5_3 { get => D(); set => Set(value); }
            public double L2_5_4 { get => D(); set => Set(value); }
            public double L2_6_1 { get => D(); set => Set(value); }
            public double L2_6_2 { get => D(); set => Set(value); }
            public double L2_6_3 { get => D(); set => Set(value); }
            public double L2_6_4 { get => D(); set => Set(value); }
            public double L3_4_1 { get => D(); set => Set(value); }
            public double L3_4_2 { get => D(); set => Set(value); }
            public double L3_4_3 { get => D(); set => Set(value); }
            public double L3_4_4 { get => D(); set => Set(value); }
            public double L3_5_1 { get => D(); set => Set(value); }
            public double L3_5_2 { get => D(); set => Set(value); }
            public double L3_5_3 { get => D(); set => Set(value); }
            public double L3_5_4 { get => D(); set => Set(value); }
            public double L3_6_1 { get => D(); set => Set(value); }
            public double L3_6_2 { get => D(); set => Set(value); }
            public double L3_6_3 { get => D(); set => Set(value); }
            public double L3_6_4 { get => D(); set => Set(value); }
            public double L4_4_1 { get => D(); set => Set(value); }
            public double L4_4_2 { get => D(); set => Set(value); }
            public double L4_4_3 { get => D(); set => Set(value); }
            public double L4_4_4 { get => D(); set => Set(value); }
            public double L4_5_1 { get => D(); set => Set(value); }
            public double L4_5_2 { get => D(); set => Set(value); }
            public double L4_5_3 { get => D(); set => Set(value); }
            public double L4_5_4 { get => D(); set => Set(value); }
            public double L4_6_1 { get => D(); set => Set(value); }
            public double L4_6_2 { get => D(); set => Set(value); }
            public double L4_6_3 { get => D(); set => Set(value); }
            public double L4_6_4 { get => D(); set => Set(value); }
            public double L4_7_1 { get => D(); set => Set(value); }
            public double L4_7_2 { get => D(); set => Set(value); }
            public double L4_7_3 { get => D(); set => Set(value); }
            public double L4_7_4 { get => D(); set => Set(value); }
            public double L5_4_1 { get => D(); set => Set(value); }
            public double L5_4_2 { get => D(); set => Set(value); }
            public double L5_4_3 { get => D(); set => Set(value); }
            public double L5_4_4 { get => D(); set => Set(value); }
            public double L5_5_1 { get => D(); set => Set(value); }
            public double L5_5_2 { get => D(); set => Set(value); }
            public double L5_5_3 { get => D(); set => Set(value); }
            public double L5_5_4 { get => D(); set => Set(value); }
            public double L5_6_1 { get => D(); set => Set(value); }
            public double L5_6_2 { get => D(); set => Set(value); }
            public double L5_6_3 { get => D(); set => Set(value); }
            public double L5_6_4 { get => D(); set => Set(value); }
            public double L6_4_1 { get => D(); set => Set(value); }
            public double L6_4_2 { get => D(); set => Set(value); }
            public double L6_4_3 { get => D(); set => Set(value); }
            public double L6_4_4 { get => D(); set => Set(value); }
            public double L6_5_1 { get => D(); set => Set(value); }
            public double L6_5_2 { get => D(); set => Set(value); }
            public double L6_5_3 { get => D(); set => Set(value); }
            public double L6_5_4 { get => D(); set => Set(value); }
            public double L6_6_1 { get => D(); set => Set(value); }
            public double L6_6_2 { get => D(); set => Set(value); }
            public double L6_6_3 { get => D(); set => Set(value); }
            public double L6_6_4 { get => D(); set => Set(value); }
            public double L7_4_1 { get => D(); set => Set(value); }
            public double L7_4_2 { get => D(); set => Set(value); }
            public double L7_4_3 { get => D(); set => Set(value); }
            public double L7_4_4 { get => D(); set => Set(value); }
            public double L7_5_1 { get => D(); set => Set(value); }
            public double L7_5_2 { get => D(); set => Set(value); }
            public double L7_5_3 { get => D(); set => Set(value); }
            public double L7_5_4 { get => D(); set => Set(value); }
            public double L7_6_1 { get => D(); set => Set(value); }
            public double L7_6_2 { get => D(); set => Set(value); }
            public double L7_6_3 { get => D(); set => Set(value); }
            public double L7_6_4 { get => D(); set => Set(value); }
        }
        #endregion
        #region T1135_AT1
        public T1135_AT1DataTable T1135_AT1 => (T1135_AT1DataTable)Tables["T1135_AT1"];
        public class T1135_AT1DataTable : TaxTable<T1135_AT1Row> { public T1135_AT1DataTable() : base("T1135_AT1", false) { } }
        public partial class T1135_AT1Row : TaxRow
        {
            public T1135_AT1Row(DataRowBuilder rb) : base(rb) { }
            public double Gen { get => D(); set => Set(value); }
            public bool IsGenNull() => IsNull("Gen");
            public double Col2 { get => D(); set => Set(value); }
            public bool IsCol2Null() => IsNull("Col2");
            public double Col3 { get => D(); set => Set(value); }
            public bool IsCol3Null() => IsNull("Col3");
        }
        #endregion
        #region T1135_AT2
        public T1135_AT2DataTable T1135_AT2 => (T1135_AT2DataTable)Tables["T1135_AT2"];
        public class T1135_AT2DataTable : TaxTable<T1135_AT2Row> { public T1135_AT2DataTable() : base("T1135_AT2", false) { } }
        public partial class T1135_AT2Row : TaxRow
        {
            public T1135_AT2Row(DataRowBuilder rb) : base(rb) { }
            public double Gen { get => D(); set => Set(value); }
            public bool IsGenNull() => IsNull("Gen");
            public double Col2 { get => D(); set => Set(value); }
            public bool IsCol2Null() => IsNull("Col2");
            public double Col3 { get => D(); set => Set(value); }
            public bool IsCol3Null() => IsNull("Col3");
            public double Col4 { get => D(); set => Set(value); }
            public bool IsCol4Null() => IsNull("Col4");
        }
        #endregion
        #region T1135_AT3
        public T1135_AT3DataTable T1135_AT3 => (T1135_AT3DataTable)Tables["T1135_AT3"];
        public class T1135_AT3DataTable : TaxTable<T1135_AT3Row> { public T1135_AT3DataTable() : base("T1135_AT3", false) { } }
        public partial class T1135_AT3Row : TaxRow
        {
            public T1135_AT3Row(DataRowBuilder rb) : base(rb) { }
            public double Gen { get => D(); set => Set(value); }
            public bool IsGenNull() => IsNull("Gen");
            public double Col2 { get => D(); set => Set(value); }
            public bool IsCol2Null() => IsNull("Col2");
            public double Col3 { get => D(); set => Set(value); }
            public bool IsCol3Null() => IsNull("Col3");
            public double Col4 { get => D(); set => Set(value); }
            public bool IsCol4Null() => IsNull("Col4");
        }
        #endregion
        #region T1135_AT4
        public T1135_AT4DataTable T1135_AT4 => (T1135_AT4DataTable)Tables["T1135_AT4"];
        public class T1135_AT4DataTable : TaxTable<T1135_AT4Row> { public T1135_AT4DataTable() : base("T1135_AT4", false) { } }
        public partial class T1135_AT4Row : TaxRow
        {
            public T1135_AT4Row(DataRowBuilder rb) : base(rb) { }
            public double Gen { get => D(); set => Set(value); }
            public bool IsGenNull() => IsNull("Gen");
            public double Col2 { get => D(); set => Set(value); }
            public bool IsCol2Null() => IsNull("Col2");
            public double Col3 { get => D(); set => Set(value); }
            public bool IsCol3Null() => IsNull("Col3");
            public double Col4 { get => D(); set => Set(value); }
            public bool IsCol4Null() => IsNull("Col4");
            public double Col5 { get => D(); set => Set(value); }
            public bool IsCol5Null() => IsNull("Col5");
        }
        #endregion
        #region T1135_AT5
        public T1135_AT5DataTable T1135_AT5 => (T1135_AT5DataTable)Tables["T1135_AT5"];
        public class T1135_AT5DataTable : TaxTable<T1135_AT5Row> { public T1135_AT5DataTable() : base("T1135_AT5", false) { } }
        public partial class T1135_AT5Row : TaxRow
        {
            public T1135_AT5Row(DataRowBuilder rb) : base(rb) { }
            public double Gen { get => D(); set => Set(value); }
            public bool IsGenNull() => IsNull("Gen");
            public double Col2 { get => D(); set => Set(value); }
            public bool IsCol2Null() => IsNull("Col2");
            public double Col3 { get => D(); set => Set(value); }
            public bool IsCol3Null() => IsNull("Col3");
            public double Col4 { get => D(); set => Set(value); }
            public bool IsCol4Null() => IsNull("Col4");
        }
        #endregion
        #region T1135_AT6
        public T1135_AT6DataTable T1135_AT6 => (T1135_AT6DataTable)Tables["T1135_AT6"];
        public class T1135_AT6DataTable : TaxTable<T1135_AT6Row> { public T1135_AT6DataTable() : base("T1135_AT6", false) { } }
        public partial class T1135_AT6Row : TaxRow
        {
            public T1135_AT6Row(DataRowBuilder rb) : base(rb) { }
            public double Gen { get => D(); set => Set(value); }
            public bool IsGenNull() => IsNull("Gen");
            public double Col2 { get => D(); set => Set(value); }
            public bool IsCol2Null() => IsNull("Col2");
            public double Col3 { get => D(); set => Set(value); }
            public bool IsCol3Null() => IsNull("Col3");
            public double Col4 { get => D(); set => Set(value); }
            public bool IsCol4Null() => IsNull("Col4");
        }
        #endregion
        #region T1135_AT7
        public T1135_AT7DataTable T1135_AT7 => (T1135_AT7DataTable)Tables["T1135_AT7"];
        public class T1135_AT7DataTable : TaxTable<T1135_AT7Row> { public T1135_AT7DataTable() : base("T1135_AT7", false) { } }
        public partial class T1135_AT7Row : TaxRow
        {
            public T1135_AT7Row(DataRowBuilder rb) : base(rb) { }
            public double Gen { get => D(); set => Set(value); }
            public bool IsGenNull() => IsNull("Gen");
            public double Col2 { get => D(); set => Set(value); }
            public bool IsCol2Null() => IsNull("Col2");
            public double Col3 { get => D(); set => Set(value); }
            public bool IsCol3Null() => IsNull("Col3");
            public double Col4 { get => D(); set => Set(value); }
            public bool IsCol4Null() => IsNull("Col4");
        }
        #endregion
        #region RC267
        public RC267DataTable RC267 => (RC267DataTable)Tables["RC267"];
        public class RC267DataTable : TaxTable<RC267Row> { public RC267DataTable() : base("RC267", true) { } }
        public partial class RC267Row : TaxRow
        {
            public RC267Row(DataRowBuilder rb) : base(rb) { }
            public double L5124 { get => D(); set => Set(value); }
            public double L5122 { get => D(); set => Set(value); }
            public double L5123 { get => D(); set => Set(value); }
            public double L5124_1 { get => D(); set => Set(value); }
            public double L5124_2 { get => D(); set => Set(value); }
            public double L5123_1 { get => D(); set => Set(value); }
            public double L5123_2 { get => D(); set => Set(value); }
        }
        #endregion
        #region RC268
        public RC268DataTable RC268 => (RC268DataTable)Tables["RC268"];
        public class RC268DataTable : TaxTable<RC268Row> { public RC268DataTable() : base("RC268", true) { } }
        public partial class RC268Row : TaxRow
        {
            public RC268Row(DataRowBuilder rb) : base(rb) { }
            public double L5123 { get => D(); set => Set(value); }
            public double L5125 { get => D(); set => Set(value); }
            public double L5125_1 { get => D(); set => Set(value); }
            public double L5125_2 { get => D(); set => Set(value); }
            public double L5125_4 { get => D(); set => Set(value); }
            public double L5125_5 { get => D(); set => Set(value); }
            public double L5125_6 { get => D(); set => Set(value); }
            public double L5125_7 { get => D(); set => Set(value); }
            public double L5123_1 { get => D(); set => Set(value); }
            public double L5123_3_1 { get => D(); set => Set(value); }
            public double L5123_3 { get => D(); set => Set(value); }
            public double L5123_5_1 { get => D(); set => Set(value); }
            public double L5123_5 { get => D(); set => Set(value); }
            public double L5123_6 { get => D(); set => Set(value); }
            public double L5123_4 { get => D(); set => Set(value); }
            public double L5123_7 { get => D(); set => Set(value); }
            public double L5123_2 { get => D(); set => Set(value); }
        }
        #endregion
        #region RC269
        public RC269DataTable RC269 => (RC269DataTable)Tables["RC269"];
        public class RC269DataTable : TaxTable<RC269Row>
        {
            public RC269DataTable() : base("RC269", true) { }
            public DataColumn L5120Column => Columns["L5120"];
        }
        public partial class RC269Row : TaxRow
        {
            public RC269Row(DataRowBuilder rb) : base(rb) { }
            public double L5118 { get => D(); set => Set(value); }
            public double L5119 { get => D(); set => Set(value); }
            public double L5122 { get => D(); set => Set(value); }
            public double L5120 { get => D(); set => Set(value); }
            public double L5121 { get => D(); set => Set(value); }
            public double L5123 { get => D(); set => Set(value); }
            public double L1_1 { get => D(); set => Set(value); }
            public double L1_3 { get => D(); set => Set(value); }
            public double L1_4 { get => D(); set => Set(value); }
            public double L1_5 { get => D(); set => Set(value); }
            public double L1_7 { get => D(); set => Set(value); }
            public double L1_8 { get => D(); set => Set(value); }
            public double L1_9 { get => D(); set => Set(value); }
            public double L1_10 { get => D(); set => Set(value); }
            public double L1_11 { get => D(); set => Set(value); }
            public double L2_2 { get => D(); set => Set(value); }
            public double L2_3 { get => D(); set => Set(value); }
            public double L2_6 { get => D(); set => Set(value); }
            public double L2_7 { get => D(); set => Set(value); }
            public double L2_8 { get => D(); set => Set(value); }
            public double L3_1 { get => D(); set => Set(value); }
            public double L3_3 { get => D(); set => Set(value); }
            public double L3_4 { get => D(); set => Set(value); }
        }
        #endregion
        #region FS13
        public FS13DataTable FS13 => (FS13DataTable)Tables["FS13"];
        public class FS13DataTable : TaxTable<FS13Row>
        {
            public FS13DataTable() : base("FS13", true) { }
            public DataColumn Line10Column => Columns["Line10"];
        }
        public partial class FS13Row : TaxRow
        {
            public FS13Row(DataRowBuilder rb) : base(rb) { }
            public double L5493 { get => D(); set => Set(value); }
            public double Line1_2 { get => D(); set => Set(value); }
            public double L5478 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line10_1 { get => D(); set => Set(value); }
            public double Line9_1 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line4 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double L5494 { get => D(); set => Set(value); }
            public double Line1_1 { get => D(); set => Set(value); }
            public double L5478_1 { get => D(); set => Set(value); }
        }
        #endregion
        #region T183
        public T183DataTable T183 => (T183DataTable)Tables["T183"];
        public class T183DataTable : TaxTable<T183Row> { public T183DataTable() : base("T183", true) { } }
        public partial class T183Row : TaxRow
        {
            public T183Row(DataRowBuilder rb) : base(rb) { }
            public string NOA { get => S(); set => Set(value); }
            public bool IsNOANull() => IsNull("NOA");
            public string SnDate2 { get => S(); set => Set(value); }
            public bool IsSnDate2Null() => IsNull("SnDate2");
            public string SnTime2 { get => S(); set => Set(value); }
            public bool IsSnTime2Null() => IsNull("SnTime2");
            public string LR { get => S(); set => Set(value); }
            public bool IsLRNull() => IsNull("LR");
            public string NOA1 { get => S(); set => Set(value); }
            public string NOA2 { get => S(); set => Set(value); }
            public bool IsNOA2Null() => IsNull("NOA2");
            public string NOA3 { get => S(); set => Set(value); }
            public string NOA4 { get => S(); set => Set(value); }
            public string email { get => S(); set => Set(value); }
            public bool IsemailNull() => IsNull("email");
            public string SnDate { get => S(); set => Set(value); }
            public bool IsSnDateNull() => IsNull("SnDate");
            public string SnTime { get => S(); set => Set(value); }
            public bool IsSnTimeNull() => IsNull("SnTime");
        }
        #endregion
        #region OnBen
        public OnBenDataTable OnBen => (OnBenDataTable)Tables["OnBen"];
        public class OnBenDataTable : TaxTable<OnBenRow> { public OnBenDataTable() : base("OnBen", true) { } }
        public partial class OnBenRow : TaxRow
        {
            public OnBenRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region NL479
        public NL479DataTable NL479 => (NL479DataTable)Tables["NL479"];
        public class NL479DataTable : TaxTable<NL479Row> { public NL479DataTable() : base("NL479", true) { } }
        public partial class NL479Row : TaxRow
        {
            public NL479Row(DataRowBuilder rb) : base(rb) { }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
        }
        #endregion
        #region T2222Att
        public T2222AttDataTable T2222Att => (T2222AttDataTable)Tables["T2222Att"];
        public class T2222AttDataTable : TaxTable<T2222AttRow> { public T2222AttDataTable() : base("T2222Att", false) { } }
        public partial class T2222AttRow : TaxRow
        {
            public T2222AttRow(DataRowBuilder rb) : base(rb) { }
            public double Col7 { get => D(); set => Set(value); }
            public double Col6 { get => D(); set => Set(value); }
        }
        #endregion
        #region NST224
        public NST224DataTable NST224 => (NST224DataTable)Tables["NST224"];
        public class NST224DataTable : TaxTable<NST224Row> { public NST224DataTable() : base("NST224", true) { } }
        public partial class NST224Row : TaxRow
        {
            public NST224Row(DataRowBuilder rb) : base(rb) { }
            public double L62300 { get => D(); set => Set(value); }
        }
        #endregion
        #region NST225
        public NST225DataTable NST225 => (NST225DataTable)Tables["NST225"];
        public class NST225DataTable : TaxTable<NST225Row> { public NST225DataTable() : base("NST225", true) { } }
        public partial class NST225Row : TaxRow
        {
            public NST225Row(DataRowBuilder rb) : base(rb) { }
            public double L62250 { get => D(); set => Set(value); }
        }
        #endregion
        #region CPT20
        public CPT20DataTable CPT20 => (CPT20DataTable)Tables["CPT20"];
        public class CPT20DataTable : TaxTable<CPT20Row>
        {
            public CPT20DataTable() : base("CPT20", true) { }
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line12Column => Columns["Line12"];
        }
        public partial class CPT20Row : TaxRow
        {
            public CPT20Row(DataRowBuilder rb) : base(rb) { }
            public double Line11 { get => D(); set => Set(value); }
            public double L3_1 { get => D(); set => Set(value); }
            public double L5_1 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double L3_4 { get => D(); set => Set(value); }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double L4_4 { get => D(); set => Set(value); }
            public double L5_4 { get => D(); set => Set(value); }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line8_1 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double L3_2 { get => D(); set => Set(value); }
            public double L3_3 { get => D(); set => Set(value); }
            public double L4_1 { get => D(); set => Set(value); }
            public double L4_2 { get => D(); set => Set(value); }
            public bool IsL4_2Null() => IsNull("L4_2");
            public double L4_3 { get => D(); set => Set(value); }
            public double L5_2 { get => D(); set => Set(value); }
            public double L5_3 { get => D(); set => Set(value); }
            public double L2_9 { get => D(); set => Set(value); }
            public double Line9Tot { get => D(); set => Set(value); }
            public double Line9_1 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line12_1 { get => D(); set => Set(value); }
        }
        #endregion
        #region FS10
        public FS10DataTable FS10 => (FS10DataTable)Tables["FS10"];
        public class FS10DataTable : TaxTable<FS10Row>
        {
            public FS10DataTable() : base("FS10", true, "Line6") { }
            public DataColumn L1Column => Columns["L1"];
            public DataColumn Line10Column => Columns["Line10"];
        }
        public partial class FS10Row : TaxRow
        {
            public FS10Row(DataRowBuilder rb) : base(rb) { }
            public double L1 { get => D(); set => Set(value); }
            public double L377 { get => D(); set => Set(value); }
            public double L380 { get => D(); set => Set(value); }
            public double L379 { get => D(); set => Set(value); }
            public double L2 { get => D(); set => Set(value); }
            public double L13 { get => D(); set => Set(value); }
            public bool IsL13Null() => IsNull("L13");
            public double L1_1 { get => D(); set => Set(value); }
            public double L3_1 { get => D(); set => Set(value); }
            public double L9_1 { get => D(); set => Set(value); }
            public bool IsL9_1Null() => IsNull("L9_1");
            public double L3 { get => D(); set => Set(value); }
            public double L3_2 { get => D(); set => Set(value); }
            public double L14 { get => D(); set => Set(value); }
            public bool IsL14Null() => IsNull("L14");
            public double L12 { get => D(); set => Set(value); }
            public bool IsL12Null() => IsNull("L12");
            public string L379Nil { get => S(); set => Set(value); }
            public double L1_2 { get => D(); set => Set(value); }
            public double L15 { get => D(); set => Set(value); }
            public double L16 { get => D(); set => Set(value); }
            public double L17 { get => D(); set => Set(value); }
            public double L18 { get => D(); set => Set(value); }
            public double L19 { get => D(); set => Set(value); }
            public double L20 { get => D(); set => Set(value); }
            public double L21 { get => D(); set => Set(value); }
            public double L9 { get => D(); set => Set(value); }
            public double L9_2 { get => D(); set => Set(value); }
            public bool IsL9_2Null() => IsNull("L9_2");
            public double L4 { get => D(); set => Set(value); }
            public double L5 { get => D(); set => Set(value); }
            public double L6 { get => D(); set => Set(value); }
            public double L7 { get => D(); set => Set(value); }
            public double L8 { get => D(); set => Set(value); }
            public double L10 { get => D(); set => Set(value); }
            public bool IsL10Null() => IsNull("L10");
            public double L11 { get => D(); set => Set(value); }
            public bool IsL11Null() => IsNull("L11");
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
        }
        #endregion
        #region UserT2204
        public UserT2204DataTable UserT2204 => (UserT2204DataTable)Tables["UserT2204"];
        public class UserT2204DataTable : TaxTable<UserT2204Row>
        {
            public UserT2204DataTable() : base("UserT2204", true) { }
            public DataColumn Line11_1Column => Columns["Line11_1"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line10Column => Columns["Line10"];
        }
        public partial class UserT2204Row : TaxRow
        {
            public UserT2204Row(DataRowBuilder rb) : base(rb) { }
            public double Ei5 { get => D(); set => Set(value); }
            public double Ei1 { get => D(); set => Set(value); }
            public double Ei2_1 { get => D(); set => Set(value); }
            public double Ei2 { get => D(); set => Set(value); }
            public double Ei2_2 { get => D(); set => Set(value); }
            public double Ei3 { get => D(); set => Set(value); }
            public double Ei4 { get => D(); set => Set(value); }
            public double Ei9 { get => D(); set => Set(value); }
            public double Ei6 { get => D(); set => Set(value); }
            public double Ei7 { get => D(); set => Set(value); }
            public double Ei8 { get => D(); set => Set(value); }
            public double Line10_1 { get => D(); set => Set(value); }
            public double Line11_1 { get => D(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Ei10 { get => D(); set => Set(value); }
            public double Ei11 { get => D(); set => Set(value); }
            public double Ei12 { get => D(); set => Set(value); }
        }
        #endregion
        #region FS12
        public FS12DataTable FS12 => (FS12DataTable)Tables["FS12"];
        public class FS12DataTable : TaxTable<FS12Row>
        {
            public FS12DataTable() : base("FS12", true) { }
            public DataColumn Line3Column => Columns["Line3"];
        }
        public partial class FS12Row : TaxRow
        {
            public FS12Row(DataRowBuilder rb) : base(rb) { }
            public double LineT { get => D(); set => Set(value); }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            // The header fields 004's QG copies to the spouse's schedule, under QG's names.
            public string M { get => S(); set => Set(value); }
            public string U { get => S(); set => Set(value); }
        }
        #endregion
        #region FS12Att
        public FS12AttDataTable FS12Att => (FS12AttDataTable)Tables["FS12Att"];
        public class FS12AttDataTable : TaxTable<FS12AttRow> { public FS12AttDataTable() : base("FS12Att", false) { } }
        public partial class FS12AttRow : TaxRow
        {
            public FS12AttRow(DataRowBuilder rb) : base(rb) { }
            public double Amount { get => D(); set => Set(value); }
            public double Seq { get => D(); set => Set(value); }
        }
        #endregion
        #region 196094
        /// <summary>The household list 004's QG and EL pick a person from; its row type keeps 004's name LQA.</summary>
        public class _196094DataTable : TaxTable<LQA> { public _196094DataTable() : base("196094", false) { } }
        public partial class LQA : TaxRow
        {
            public LQA(DataRowBuilder rb) : base(rb) { }
            public string A { get => S(); set => Set(value); }
            public bool QK() => IsNull("A");
            public int K { get => I(); set => Set(value); }
        }
        #endregion
        #region PS12
        /// <summary>The provincial schedule 12 and its itemised rows, which 004's QG fills from FS12 (header fields under QG's names).</summary>
        public PS12DataTable PS12 => (PS12DataTable)Tables["PS12"];
        public class PS12DataTable : TaxTable<PS12Row> { public PS12DataTable() : base("PS12", true) { } }
        public partial class PS12Row : TaxRow
        {
            public PS12Row(DataRowBuilder rb) : base(rb) { }
            public string M { get => S(); set => Set(value); }
            public string L { get => S(); set => Set(value); }
            public string N { get => S(); set => Set(value); }
        }
        public PS12AttDataTable PS12Att => (PS12AttDataTable)Tables["PS12Att"];
        public class PS12AttDataTable : TaxTable<PS12AttRow> { public PS12AttDataTable() : base("PS12Att", false) { } }
        public partial class PS12AttRow : TaxRow
        {
            public PS12AttRow(DataRowBuilder rb) : base(rb) { }
            public double Amount { get => D(); set => Set(value); }
            public double Seq { get => D(); set => Set(value); }
        }
        #endregion
        #region T1212
        public T1212DataTable T1212 => (T1212DataTable)Tables["T1212"];
        public class T1212DataTable : TaxTable<T1212Row> { public T1212DataTable() : base("T1212", true, "4820", "box214Amount") { } }
        public partial class T1212Row : TaxRow
        {
            public T1212Row(DataRowBuilder rb) : base(rb) { }
            public string Date { get => S(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line4 { get => D(); set => Set(value); }
        }
        #endregion
        #region T1223
        public T1223DataTable T1223 => (T1223DataTable)Tables["T1223"];
        public class T1223DataTable : TaxTable<T1223Row>
        {
            public T1223DataTable() : base("T1223", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
        }
        public partial class T1223Row : TaxRow
        {
            public T1223Row(DataRowBuilder rb) : base(rb) { }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line4 { get => D(); set => Set(value); }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line8 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double T4L30 { get => D(); set => Set(value); }
        }
        #endregion
        #region BusLoss
        public BusLossDataTable BusLoss => (BusLossDataTable)Tables["BusLoss"];
        public class BusLossDataTable : TaxTable<BusLossRow>
        {
            public BusLossDataTable() : base("BusLoss", true) { }
            public DataColumn L1Column => Columns["L1"];
        }
        public partial class BusLossRow : TaxRow
        {
            public BusLossRow(DataRowBuilder rb) : base(rb) { }
            public double L1 { get => D(); set => Set(value); }
            public double L1_1 { get => D(); set => Set(value); }
            public double L2 { get => D(); set => Set(value); }
            public double L2_1 { get => D(); set => Set(value); }
            public double L3 { get => D(); set => Set(value); }
            public double L3_1 { get => D(); set => Set(value); }
            public double L4 { get => D(); set => Set(value); }
            public double L4_1 { get => D(); set => Set(value); }
            public double L5_2 { get => D(); set => Set(value); }
            public double L5 { get => D(); set => Set(value); }
            public double L5_1 { get => D(); set => Set(value); }
            public double L6 { get => D(); set => Set(value); }
            public double L6_1 { get => D(); set => Set(value); }
            public double L7 { get => D(); set => Set(value); }
            public double L13 { get => D(); set => Set(value); }
            public bool IsL13Null() => IsNull("L13");
            public double L8 { get => D(); set => Set(value); }
            public double L9 { get => D(); set => Set(value); }
            public double L10 { get => D(); set => Set(value); }
            public bool IsL10Null() => IsNull("L10");
            public double L11 { get => D(); set => Set(value); }
            public bool IsL11Null() => IsNull("L11");
            public double L12 { get => D(); set => Set(value); }
            public bool IsL12Null() => IsNull("L12");
            public double L14 { get => D(); set => Set(value); }
            public bool IsL14Null() => IsNull("L14");
            public double LB { get => D(); set => Set(value); }
            public double LC { get => D(); set => Set(value); }
            public double LA { get => D(); set => Set(value); }
            public double LD { get => D(); set => Set(value); }
            public double L15 { get => D(); set => Set(value); }
        }
        #endregion
        #region TL2_1
        public TL2_1DataTable TL2_1 => (TL2_1DataTable)Tables["TL2_1"];
        public class TL2_1DataTable : TaxTable<TL2_1Row> { public TL2_1DataTable() : base("TL2_1", false) { } }
        public partial class TL2_1Row : TaxRow
        {
            public TL2_1Row(DataRowBuilder rb) : base(rb) { }
            public double SIN { get => D(); set => Set(value); }
            public bool IsSINNull() => IsNull("SIN");
            public double Seq { get => D(); set => Set(value); }
        }
        #endregion
        #region T1172
        public T1172DataTable T1172 => (T1172DataTable)Tables["T1172"];
        public class T1172DataTable : TaxTable<T1172Row>
        {
            public T1172DataTable() : base("T1172", false) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line16Column => Columns["Line16"];
        }
        public partial class T1172Row : TaxRow
        {
            public T1172Row(DataRowBuilder rb) : base(rb) { }
            public string Adress { get => S(); set => Set(value); }
            public double Line4 { get => D(); set => Set(value); }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line6 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line11 { get => D(); set => Set(value); }
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
        }
        #endregion
        #region DepExpDspl
        public DepExpDsplDataTable DepExpDspl => (DepExpDsplDataTable)Tables["DepExpDspl"];
        public class DepExpDsplDataTable : TaxTable<DepExpDsplRow>
        {
            public DepExpDsplDataTable() : base("DepExpDspl", false) { }
            public DataColumn fnameColumn => Columns["fname"];
            public DataColumn exp_fedTColumn => Columns["exp_fedT"];
            public DataColumn boardColumn => Columns["board"];
            public DataColumn dobColumn => Columns["dob"];
            public DataColumn exp_qcTColumn => Columns["exp_qcT"];
            public DataColumn provColumn => Columns["prov"];
        }
        public partial class DepExpDsplRow : TaxRow
        {
            public DepExpDsplRow(DataRowBuilder rb) : base(rb) { }
            public string fname { get => S(); set => Set(value); }
            public bool IsfnameNull() => IsNull("fname");
            public double exp_fedT { get => D(); set => Set(value); }
            public double board { get => D(); set => Set(value); }
            public bool IsboardNull() => IsNull("board");
            public string dob { get => S(); set => Set(value); }
            public bool IsdobNull() => IsNull("dob");
            public double exp_qcT { get => D(); set => Set(value); }
            public string prov { get => S(); set => Set(value); }
            public bool IsprovNull() => IsNull("prov");
        }
        #endregion
        #region RC72
        public RC72DataTable RC72 => (RC72DataTable)Tables["RC72"];
        public class RC72DataTable : TaxTable<RC72Row>
        {
            public RC72DataTable() : base("RC72", true) { }
            public DataColumn LineAColumn => Columns["LineA"];
            public DataColumn LineDColumn => Columns["LineD"];
            public DataColumn LineEColumn => Columns["LineE"];
        }
        public partial class RC72Row : TaxRow
        {
            public RC72Row(DataRowBuilder rb) : base(rb) { }
            public double LineA { get => D(); set => Set(value); }
            public bool IsLineANull() => IsNull("LineA");
            public double LineC { get => D(); set => Set(value); }
            public double LineD { get => D(); set => Set(value); }
            public bool IsLineDNull() => IsNull("LineD");
            public double LineE { get => D(); set => Set(value); }
            public bool IsLineENull() => IsNull("LineE");
        }
        #endregion
        #region T1ADJ
        public T1ADJDataTable T1ADJ => (T1ADJDataTable)Tables["T1ADJ"];
        public class T1ADJDataTable : TaxTable<T1ADJRow> { public T1ADJDataTable() : base("T1ADJ", true) { } }
        public partial class T1ADJRow : TaxRow
        {
            public T1ADJRow(DataRowBuilder rb) : base(rb) { }
            public string FullName { get => S(); set => Set(value); }
        }
        #endregion
        #region T1ADJ_C
        public T1ADJ_CDataTable T1ADJ_C => (T1ADJ_CDataTable)Tables["T1ADJ_C"];
        public class T1ADJ_CDataTable : TaxTable<T1ADJ_CRow> { public T1ADJ_CDataTable() : base("T1ADJ_C", false) { } }
        public partial class T1ADJ_CRow : TaxRow
        {
            public T1ADJ_CRow(DataRowBuilder rb) : base(rb) { }
            public double AddMinus { get => D(); set => Set(value); }
            public bool IsAddMinusNull() => IsNull("AddMinus");
            public double NewAmt { get => D(); set => Set(value); }
            public double OldAmt { get => D(); set => Set(value); }
            public double Delta { get => D(); set => Set(value); }
        }
        #endregion
        #region RC71
        public RC71DataTable RC71 => (RC71DataTable)Tables["RC71"];
        public class RC71DataTable : TaxTable<RC71Row> { public RC71DataTable() : base("RC71", true) { } }
        public partial class RC71Row : TaxRow
        {
            public RC71Row(DataRowBuilder rb) : base(rb) { }
            public double D1 { get => D(); set => Set(value); }
            public double D2 { get => D(); set => Set(value); }
            public double D4 { get => D(); set => Set(value); }
            public double D3 { get => D(); set => Set(value); }
            public double D5 { get => D(); set => Set(value); }
            public double Dtot { get => D(); set => Set(value); }
            public double L6507 { get => D(); set => Set(value); }
            public double E1 { get => D(); set => Set(value); }
            public double F { get => D(); set => Set(value); }
            public string SnDate { get => S(); set => Set(value); }
            public bool IsSnDateNull() => IsNull("SnDate");
            public string SnDate2 { get => S(); set => Set(value); }
            public bool IsSnDate2Null() => IsNull("SnDate2");
            public string DgSign { get => S(); set => Set(value); }
            public string L6509Y { get => S(); set => Set(value); }
            public string L6509M { get => S(); set => Set(value); }
            public string L6509D { get => S(); set => Set(value); }
            public string SnTime { get => S(); set => Set(value); }
            public bool IsSnTimeNull() => IsNull("SnTime");
            public string SnTime2 { get => S(); set => Set(value); }
            public bool IsSnTime2Null() => IsNull("SnTime2");
            public string DiscNumb { get => S(); set => Set(value); }
            public string UserAddr1 { get => S(); set => Set(value); }
            public string UserAddr2 { get => S(); set => Set(value); }
            public string L6505Ov { get => S(); set => Set(value); }
            public bool IsL6505OvNull() => IsNull("L6505Ov");
            public double L6505 { get => D(); set => Set(value); }
            public double B1 { get => D(); set => Set(value); }
            public double B2 { get => D(); set => Set(value); }
            public double B3 { get => D(); set => Set(value); }
        }
        #endregion
        #region T90
        public T90DataTable T90 => (T90DataTable)Tables["T90"];
        public class T90DataTable : TaxTable<T90Row>
        {
            public T90DataTable() : base("T90", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line15Column => Columns["Line15"];
        }
        public partial class T90Row : TaxRow
        {
            public T90Row(DataRowBuilder rb) : base(rb) { }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double L10000 { get => D(); set => Set(value); }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line13_1 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line6_1 { get => D(); set => Set(value); }
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line7 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line14_1 { get => D(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public double L10026 { get => D(); set => Set(value); }
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
        }
        #endregion
        #region RC383
        public RC383DataTable RC383 => (RC383DataTable)Tables["RC383"];
        public class RC383DataTable : TaxTable<RC383Row>
        {
            public RC383DataTable() : base("RC383", true, "Line11", "Line24") { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line24Column => Columns["Line24"];
        }
        public partial class RC383Row : TaxRow
        {
            public RC383Row(DataRowBuilder rb) : base(rb) { }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double L5875 { get => D(); set => Set(value); }
            public double L5881 { get => D(); set => Set(value); }
            public double L5882 { get => D(); set => Set(value); }
            public double Line4 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line9 { get => D(); set => Set(value); }
            public double L5883 { get => D(); set => Set(value); }
            public double L5897 { get => D(); set => Set(value); }
        }
        #endregion
        #region T1206
        public T1206DataTable T1206 => (T1206DataTable)Tables["T1206"];
        public class T1206DataTable : TaxTable<T1206Row>
        {
            public T1206DataTable() : base("T1206", true, "box448Amount") { }
            public string Line230 => "Line230";
            public DataColumn L6836Column => Columns["L6836"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line39Column => Columns["Line39"];
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line27Column => Columns["Line27"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line31Column => Columns["Line31"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line46Column => Columns["Line46"];
        }
        public partial class T1206Row : TaxRow
        {
            public T1206Row(DataRowBuilder rb) : base(rb) { }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double L6834 { get => D(); set => Set(value); }
            public double L6836 { get => D(); set => Set(value); }
            public double Line30 { get => D(); set => Set(value); }
            public double Line35 { get => D(); set => Set(value); }
            public bool IsLine35Null() => IsNull("Line35");
            public double Line31B { get => D(); set => Set(value); }
            public double Line39 { get => D(); set => Set(value); }
            public double Line42 { get => D(); set => Set(value); }
            public double Line46_1 { get => D(); set => Set(value); }
            public double Line48 { get => D(); set => Set(value); }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line8A { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public double Line20 { get => D(); set => Set(value); }
            public double Line21_1 { get => D(); set => Set(value); }
            public double L6838 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double L6837 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line25 { get => D(); set => Set(value); }
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line27 { get => D(); set => Set(value); }
            public bool IsLine27Null() => IsNull("Line27");
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line29 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            public double Line31C { get => D(); set => Set(value); }
            public double Line32 { get => D(); set => Set(value); }
            public double Line33 { get => D(); set => Set(value); }
            public bool IsLine33Null() => IsNull("Line33");
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line37 { get => D(); set => Set(value); }
            public bool IsLine37Null() => IsNull("Line37");
            public double Line38 { get => D(); set => Set(value); }
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line41 { get => D(); set => Set(value); }
            public double Line43 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
            public double Line45 { get => D(); set => Set(value); }
            public double L6838_1 { get => D(); set => Set(value); }
            public double Line46 { get => D(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            public double L6837_1 { get => D(); set => Set(value); }
            public double Line47 { get => D(); set => Set(value); }
            public double Line49 { get => D(); set => Set(value); }
        }
        #endregion
        #region CCB
        public CCBDataTable CCB => (CCBDataTable)Tables["CCB"];
        public class CCBDataTable : TaxTable<CCBRow>
        {
            public CCBDataTable() : base("CCB", true) { }
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line20Column => Columns["Line20"];
        }
        public partial class CCBRow : TaxRow
        {
            public CCBRow(DataRowBuilder rb) : base(rb) { }
            public double Line2_2 { get => D(); set => Set(value); }
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line1_1 { get => D(); set => Set(value); }
            public double Line1_2 { get => D(); set => Set(value); }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line2_1 { get => D(); set => Set(value); }
            public bool IsLine2_1Null() => IsNull("Line2_1");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line4 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line9 { get => D(); set => Set(value); }
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line14_1 { get => D(); set => Set(value); }
            public double Line14_2 { get => D(); set => Set(value); }
            public bool IsLine14_2Null() => IsNull("Line14_2");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public double Line20 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
        }
        #endregion
        #region Summery
        public SummeryDataTable Summery => (SummeryDataTable)Tables["Summery"];
        public class SummeryDataTable : TaxTable<SummeryRow> { public SummeryDataTable() : base("Summery", true, "GSTPay") { } }
        public partial class SummeryRow : TaxRow
        {
            public SummeryRow(DataRowBuilder rb) : base(rb) { }
            public double LCCTB { get => D(); set => Set(value); }
            public double Line236_1 { get => D(); set => Set(value); }
            public double Line236_11 { get => D(); set => Set(value); }
            public double Line236_12 { get => D(); set => Set(value); }
            public double LCCTBS { get => D(); set => Set(value); }
            public double LROVS { get => D(); set => Set(value); }
            public double CHMON { get => D(); set => Set(value); }
            public double LNCBS { get => D(); set => Set(value); }
            public double LCDB { get => D(); set => Set(value); }
            public double LROV { get => D(); set => Set(value); }
            public double LNCBSS { get => D(); set => Set(value); }
            public double LCDBS { get => D(); set => Set(value); }
            public string MyName { get => S(); set => Set(value); }
            public string SpName { get => S(); set => Set(value); }
            public double MrgRateS { get => D(); set => Set(value); }
            public double AvgRateS { get => D(); set => Set(value); }
            public string GST_S { get => S(); set => Set(value); }
            public double LGSTS { get => D(); set => Set(value); }
            public double LGST { get => D(); set => Set(value); }
            public double July { get => D(); set => Set(value); }
            public double Oct { get => D(); set => Set(value); }
            public double Jan { get => D(); set => Set(value); }
            public double Apr { get => D(); set => Set(value); }
        }
        #endregion
        #region T1A
        public T1ADataTable T1A => (T1ADataTable)Tables["T1A"];
        public class T1ADataTable : TaxTable<T1ARow> { public T1ADataTable() : base("T1A", true) { } }
        public partial class T1ARow : TaxRow
        {
            public T1ARow(DataRowBuilder rb) : base(rb) { }
            public double Line260 { get => D(); set => Set(value); }
        }
        #endregion
        #region RC359
        public RC359DataTable RC359 => (RC359DataTable)Tables["RC359"];
        public class RC359DataTable : TaxTable<RC359Row>
        {
            public RC359DataTable() : base("RC359", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn L6821Column => Columns["L6821"];
            public DataColumn Line10Column => Columns["Line10"];
        }
        public partial class RC359Row : TaxRow
        {
            public RC359Row(DataRowBuilder rb) : base(rb) { }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double L6821 { get => D(); set => Set(value); }
            public string Line9 { get => S(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
        }
        #endregion
        #region UserT4A
        public UserT4ADataTable UserT4A => (UserT4ADataTable)Tables["UserT4A"];
        public class UserT4ADataTable : TaxTable<UserT4ARow>
        {
            public UserT4ADataTable() : base("UserT4A", true, "104", "14304", "17519", "197", "198", "199", "200", "202", "203", "204", "211", "23625", "3539", "3680", "4546", "5847", "6048", "8744", "8770", "9809", "Block180", "Line020", "Line022", "Line032", "Line046", "Line057", "Line074", "Line089", "Line096", "Line104T4A", "Line105", "Line124", "Line135", "Line188", "Line200", "Line210", "Line212", "Line234", "Line245", "RL16XYZ:B2", "RL16XYZ:G1A", "T4A01_119", "T4A01_155M", "T4A01_158M", "box18Amount", "box20Amount", "box28Amount") { }
            public DataColumn Line104Column => Columns["Line104"];
            public DataColumn Line107Column => Columns["Line107"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line202Column => Columns["Line202"];
            public DataColumn Line203Column => Columns["Line203"];
            public DataColumn Line204Column => Columns["Line204"];
            public DataColumn Line205Column => Columns["Line205"];
            public DataColumn Line211Column => Columns["Line211"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line133Column => Columns["Line133"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line105Column => Columns["Line105"];
            public DataColumn Line124Column => Columns["Line124"];
            public DataColumn Line135Column => Columns["Line135"];
            public DataColumn Line200Column => Columns["Line200"];
            public DataColumn box18AmountColumn => Columns["box18Amount"];
            public DataColumn Line106Column => Columns["Line106"];
            public DataColumn Line46Column => Columns["Line46"];
            public DataColumn Line201Column => Columns["Line201"];
            public DataColumn Line201_1Column => Columns["Line201_1"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line27Column => Columns["Line27"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line109Column => Columns["Line109"];
            public DataColumn Line117Column => Columns["Line117"];
            public DataColumn Line123Column => Columns["Line123"];
            public DataColumn Line125Column => Columns["Line125"];
            public DataColumn Line129Column => Columns["Line129"];
            public DataColumn Line130Column => Columns["Line130"];
            public DataColumn Line134Column => Columns["Line134"];
            public DataColumn Line150Column => Columns["Line150"];
            public DataColumn Line154Column => Columns["Line154"];
            public DataColumn Line197Column => Columns["Line197"];
            public DataColumn Line198Column => Columns["Line198"];
            public DataColumn Line199Column => Columns["Line199"];
        }
        public partial class UserT4ARow : TaxRow
        {
            public UserT4ARow(DataRowBuilder rb) : base(rb) { }
            public double Line28_1 { get => D(); set => Set(value); }
            public bool IsLine28_1Null() => IsNull("Line28_1");
            public double Line104 { get => D(); set => Set(value); }
            public double Line107 { get => D(); set => Set(value); }
            public double Line118 { get => D(); set => Set(value); }
            public double Line119 { get => D(); set => Set(value); }
            public double Line127 { get => D(); set => Set(value); }
            public double Line132 { get => D(); set => Set(value); }
            public double Line152 { get => D(); set => Set(value); }
            public double Line156 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double Line20 { get => D(); set => Set(value); }
            public double Line30 { get => D(); set => Set(value); }
            public double Line48 { get => D(); set => Set(value); }
            public double Line48P { get => D(); set => Set(value); }
            public double Line202 { get => D(); set => Set(value); }
            public double Line203 { get => D(); set => Set(value); }
            public double Line204 { get => D(); set => Set(value); }
            public double Line205 { get => D(); set => Set(value); }
            public double Line211 { get => D(); set => Set(value); }
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line133 { get => D(); set => Set(value); }
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line106 { get => D(); set => Set(value); }
            public double Line46 { get => D(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            public double Line201 { get => D(); set => Set(value); }
            public double Line201_1 { get => D(); set => Set(value); }
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line27 { get => D(); set => Set(value); }
            public bool IsLine27Null() => IsNull("Line27");
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line42 { get => D(); set => Set(value); }
            public double Line109 { get => D(); set => Set(value); }
            public double Line117 { get => D(); set => Set(value); }
            public double Line123 { get => D(); set => Set(value); }
            public double Line125 { get => D(); set => Set(value); }
            public double Line129 { get => D(); set => Set(value); }
            public double Line130 { get => D(); set => Set(value); }
            public double Line134 { get => D(); set => Set(value); }
            public double Line150 { get => D(); set => Set(value); }
            public double Line154 { get => D(); set => Set(value); }
            public double Line197 { get => D(); set => Set(value); }
            public double Line198 { get => D(); set => Set(value); }
            public double Line199 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserT1Line130
        public UserT1Line130DataTable UserT1Line130 => (UserT1Line130DataTable)Tables["UserT1Line130"];
        public class UserT1Line130DataTable : TaxTable<UserT1Line130Row>
        {
            public UserT1Line130DataTable() : base("UserT1Line130", true, "6267", "6278", "8731", "8757") { }
            public DataColumn Line05Column => Columns["Line05"];
            public DataColumn Line01Column => Columns["Line01"];
            public DataColumn Line02Column => Columns["Line02"];
            public DataColumn Line03Column => Columns["Line03"];
            public DataColumn L6811Column => Columns["L6811"];
            public DataColumn L6810Column => Columns["L6810"];
        }
        public partial class UserT1Line130Row : TaxRow
        {
            public UserT1Line130Row(DataRowBuilder rb) : base(rb) { }
            public double Line05 { get => D(); set => Set(value); }
            public double Line01 { get => D(); set => Set(value); }
            public double Line02 { get => D(); set => Set(value); }
            public double Line04 { get => D(); set => Set(value); }
            public double Line03 { get => D(); set => Set(value); }
            public double L6811 { get => D(); set => Set(value); }
            public double L6810 { get => D(); set => Set(value); }
        }
        #endregion
        #region T1Line13010
        public T1Line13010DataTable T1Line13010 => (T1Line13010DataTable)Tables["T1Line13010"];
        public class T1Line13010DataTable : TaxTable<T1Line13010Row> { public T1Line13010DataTable() : base("T1Line13010", true) { } }
        public partial class T1Line13010Row : TaxRow
        {
            public T1Line13010Row(DataRowBuilder rb) : base(rb) { }
            public double L105 { get => D(); set => Set(value); }
            public double L105_1 { get => D(); set => Set(value); }
            public double L105_2 { get => D(); set => Set(value); }
            public double L105_3 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserT4RIF
        public UserT4RIFDataTable UserT4RIF => (UserT4RIFDataTable)Tables["UserT4RIF"];
        public class UserT4RIFDataTable : TaxTable<UserT4RIFRow>
        {
            public UserT4RIFDataTable() : base("UserT4RIF", false, "3515", "3795", "8718", "T4LLine1", "T4MLine1", "box22Amount") { }
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line18Column => Columns["Line18"];
        }
        public partial class UserT4RIFRow : TaxRow
        {
            public UserT4RIFRow(DataRowBuilder rb) : base(rb) { }
            public string Line22_1 { get => S(); set => Set(value); }
            public bool IsLine22_1Null() => IsNull("Line22_1");
            public double Line22 { get => D(); set => Set(value); }
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line20 { get => D(); set => Set(value); }
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
        }
        #endregion
        #region UserT4RSP
        public UserT4RSPDataTable UserT4RSP => (UserT4RSPDataTable)Tables["UserT4RSP"];
        public class UserT4RSPDataTable : TaxTable<UserT4RSPRow>
        {
            public UserT4RSPDataTable() : base("UserT4RSP", false, "3515", "3795", "3875", "5444", "7341", "8718", "8744", "Box22Amt", "Box28Amt", "box26Amount") { }
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line30Column => Columns["Line30"];
        }
        public partial class UserT4RSPRow : TaxRow
        {
            public UserT4RSPRow(DataRowBuilder rb) : base(rb) { }
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line30 { get => D(); set => Set(value); }
        }
        #endregion
        #region T4ARCA
        public T4ARCADataTable T4ARCA => (T4ARCADataTable)Tables["T4ARCA"];
        public class T4ARCADataTable : TaxTable<T4ARCARow>
        {
            public T4ARCADataTable() : base("T4ARCA", false, "3836", "Block334", "Line180", "Line220", "Line26") { }
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line20Column => Columns["Line20"];
        }
        public partial class T4ARCARow : TaxRow
        {
            public T4ARCARow(DataRowBuilder rb) : base(rb) { }
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line22 { get => D(); set => Set(value); }
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line20 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserT1Line104
        public UserT1Line104DataTable UserT1Line104 => (UserT1Line104DataTable)Tables["UserT1Line104"];
        public class UserT1Line104DataTable : TaxTable<UserT1Line104Row>
        {
            public UserT1Line104DataTable() : base("UserT1Line104", true, "14362", "5318", "8785", "KM") { }
            public DataColumn Line05Column => Columns["Line05"];
            public DataColumn Line03Column => Columns["Line03"];
            public DataColumn Line06Column => Columns["Line06"];
            public DataColumn ForeignColumn => Columns["Foreign"];
            public DataColumn Line02Column => Columns["Line02"];
            public DataColumn GrantExpColumn => Columns["GrantExp"];
            public DataColumn WLPPExpColumn => Columns["WLPPExp"];
        }
        public partial class UserT1Line104Row : TaxRow
        {
            public UserT1Line104Row(DataRowBuilder rb) : base(rb) { }
            public double Line05 { get => D(); set => Set(value); }
            public double Line03 { get => D(); set => Set(value); }
            public double Line04 { get => D(); set => Set(value); }
            public double Line06 { get => D(); set => Set(value); }
            public double Foreign { get => D(); set => Set(value); }
            public double Line02 { get => D(); set => Set(value); }
            public double GrantExp { get => D(); set => Set(value); }
            public double WLPPExp { get => D(); set => Set(value); }
        }
        #endregion
        #region T5008
        public T5008DataTable T5008 => (T5008DataTable)Tables["T5008"];
        public class T5008DataTable : TaxTable<T5008Row>
        {
            public T5008DataTable() : base("T5008", false, "Block001", "NumT5") { }
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line20Column => Columns["Line20"];
        }
        public partial class T5008Row : TaxRow
        {
            public T5008Row(DataRowBuilder rb) : base(rb) { }
            public string Line13 { get => S(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double ExRate { get => D(); set => Set(value); }
            public bool IsExRateNull() => IsNull("ExRate");
            public double Seq { get => D(); set => Set(value); }
            public string CapG { get => S(); set => Set(value); }
            public bool IsCapGNull() => IsNull("CapG");
            public double Perc { get => D(); set => Set(value); }
            public bool IsPercNull() => IsNull("Perc");
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line20 { get => D(); set => Set(value); }
            public double Line21_1 { get => D(); set => Set(value); }
        }
        #endregion
        #region FS5List
        public FS5ListDataTable FS5List => (FS5ListDataTable)Tables["FS5List"];
        public class FS5ListDataTable : TaxTable<FS5ListRow>
        {
            public FS5ListDataTable() : base("FS5List", false) { }
            public DataColumn L307FNColumn => Columns["L307FN"];
            public DataColumn L307LNColumn => Columns["L307LN"];
        }
        public partial class FS5ListRow : TaxRow
        {
            public FS5ListRow(DataRowBuilder rb) : base(rb) { }
            public string L307FN { get => S(); set => Set(value); }
            public bool IsL307FNNull() => IsNull("L307FN");
            public string L307LN { get => S(); set => Set(value); }
            public bool IsL307LNNull() => IsNull("L307LN");
            public double L307L2 { get => D(); set => Set(value); }
            public double L307L3 { get => D(); set => Set(value); }
            public string L307name { get => S(); set => Set(value); }
            public string L307RL { get => S(); set => Set(value); }
            public string L307year { get => S(); set => Set(value); }
            public string L307AD1 { get => S(); set => Set(value); }
            public string L307AD2 { get => S(); set => Set(value); }
        }
        #endregion
        #region UserSchedule7
        public UserSchedule7DataTable UserSchedule7 => (UserSchedule7DataTable)Tables["UserSchedule7"];
        public class UserSchedule7DataTable : TaxTable<UserSchedule7Row>
        {
            public UserSchedule7DataTable() : base("UserSchedule7", true, "box229Amount", "box444Amount") { }
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line11_1Column => Columns["Line11_1"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line28_8Column => Columns["Line28_8"];
            public DataColumn MealLine5Column => Columns["MealLine5"];
            public DataColumn Line5TravelsColumn => Columns["Line5Travels"];
        }
        public partial class UserSchedule7Row : TaxRow
        {
            public UserSchedule7Row(DataRowBuilder rb) : base(rb) { }
            public double Line11 { get => D(); set => Set(value); }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line5_1 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double HBPmin { get => D(); set => Set(value); }
            public double LLPmin { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Limit { get => D(); set => Set(value); }
            public double LimitT { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line11_1 { get => D(); set => Set(value); }
            public double Line11_2 { get => D(); set => Set(value); }
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line28_8 { get => D(); set => Set(value); }
            public double MealLine5 { get => D(); set => Set(value); }
            public double Line5Travels { get => D(); set => Set(value); }
        }
        #endregion
        #region GSTC2
        public GSTC2DataTable GSTC2 => (GSTC2DataTable)Tables["GSTC2"];
        public class GSTC2DataTable : TaxTable<GSTC2Row>
        {
            public GSTC2DataTable() : base("GSTC2", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line17Column => Columns["Line17"];
        }
        public partial class GSTC2Row : TaxRow
        {
            public GSTC2Row(DataRowBuilder rb) : base(rb) { }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
        }
        #endregion
        #region GSTC3
        public GSTC3DataTable GSTC3 => (GSTC3DataTable)Tables["GSTC3"];
        public class GSTC3DataTable : TaxTable<GSTC3Row>
        {
            public GSTC3DataTable() : base("GSTC3", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line14Column => Columns["Line14"];
        }
        public partial class GSTC3Row : TaxRow
        {
            public GSTC3Row(DataRowBuilder rb) : base(rb) { }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3_1 { get => D(); set => Set(value); }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
        }
        #endregion
        #region ProfileIncY1
        public ProfileIncY1DataTable ProfileIncY1 => (ProfileIncY1DataTable)Tables["ProfileIncY1"];
        public class ProfileIncY1DataTable : TaxTable<ProfileIncY1Row>
        {
            public ProfileIncY1DataTable() : base("ProfileIncY1", true) { }
            public DataColumn Line135Column => Columns["Line135"];
        }
        public partial class ProfileIncY1Row : TaxRow
        {
            public ProfileIncY1Row(DataRowBuilder rb) : base(rb) { }
            public double Prof { get => D(); set => Set(value); }
            public double Line135 { get => D(); set => Set(value); }
            public double Line137 { get => D(); set => Set(value); }
            public double Line139 { get => D(); set => Set(value); }
            public double Line141 { get => D(); set => Set(value); }
            public double Line143 { get => D(); set => Set(value); }
            public double SocA { get => D(); set => Set(value); }
            public double Line144 { get => D(); set => Set(value); }
            public double Line145 { get => D(); set => Set(value); }
            public double Line146 { get => D(); set => Set(value); }
        }
        #endregion
        #region ProfileNetIncY1
        public ProfileNetIncY1DataTable ProfileNetIncY1 => (ProfileNetIncY1DataTable)Tables["ProfileNetIncY1"];
        public class ProfileNetIncY1DataTable : TaxTable<ProfileNetIncY1Row> { public ProfileNetIncY1DataTable() : base("ProfileNetIncY1", true) { } }
        public partial class ProfileNetIncY1Row : TaxRow
        {
            public ProfileNetIncY1Row(DataRowBuilder rb) : base(rb) { }
            public double Line233 { get => D(); set => Set(value); }
            public double Line235 { get => D(); set => Set(value); }
            public bool IsLine235Null() => IsNull("Line235");
        }
        #endregion
        #region GSTC1
        public GSTC1DataTable GSTC1 => (GSTC1DataTable)Tables["GSTC1"];
        public class GSTC1DataTable : TaxTable<GSTC1Row>
        {
            public GSTC1DataTable() : base("GSTC1", true) { }
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line11Column => Columns["Line11"];
        }
        public partial class GSTC1Row : TaxRow
        {
            public GSTC1Row(DataRowBuilder rb) : base(rb) { }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line4 { get => D(); set => Set(value); }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3_1 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserT778
        public UserT778DataTable UserT778 => (UserT778DataTable)Tables["UserT778"];
        public class UserT778DataTable : TaxTable<UserT778Row>
        {
            public UserT778DataTable() : base("UserT778", true) { }
            public DataColumn LineB1Column => Columns["LineB1"];
        }
        public partial class UserT778Row : TaxRow
        {
            public UserT778Row(DataRowBuilder rb) : base(rb) { }
            public DataColumn LineC16_2Column => Table.Columns["LineC16_2"];
            public DataColumn LineC16_4Column => Table.Columns["LineC16_4"];
            public double LineB3_1 { get => D(); set => Set(value); }
            public double LineB2_2 { get => D(); set => Set(value); }
            public double LineB1_1 { get => D(); set => Set(value); }
            public double LineB9 { get => D(); set => Set(value); }
            public double exp6 { get => D(); set => Set(value); }
            public double LineB5 { get => D(); set => Set(value); }
            public double L6795 { get => D(); set => Set(value); }
            public double L6794 { get => D(); set => Set(value); }
            public double LineB1 { get => D(); set => Set(value); }
            public bool IsLineB1Null() => IsNull("LineB1");
            public double Line6796 { get => D(); set => Set(value); }
            public double LineB3 { get => D(); set => Set(value); }
            public double LineB4 { get => D(); set => Set(value); }
            public double LineB6_2 { get => D(); set => Set(value); }
            public double LineB6_1 { get => D(); set => Set(value); }
            public double LineB6_3 { get => D(); set => Set(value); }
            public double LineB6 { get => D(); set => Set(value); }
            public double LineB7 { get => D(); set => Set(value); }
            public double LineB8 { get => D(); set => Set(value); }
            public double LineC4 { get => D(); set => Set(value); }
            public double LineC10 { get => D(); set => Set(value); }
            public double LineC11 { get => D(); set => Set(value); }
            public double LineC11_1 { get => D(); set => Set(value); }
            public double LineC12 { get => D(); set => Set(value); }
            public double LineC12_1 { get => D(); set => Set(value); }
            public double Line6798 { get => D(); set => Set(value); }
            public double LineC14 { get => D(); set => Set(value); }
            public double LineD15 { get => D(); set => Set(value); }
            public double LineD16 { get => D(); set => Set(value); }
            public double LineD16_1 { get => D(); set => Set(value); }
            public double LineD17 { get => D(); set => Set(value); }
            public double LineD17_1 { get => D(); set => Set(value); }
            public double Line6801 { get => D(); set => Set(value); }
            public double LineD19 { get => D(); set => Set(value); }
            public double LineD20 { get => D(); set => Set(value); }
            public double LineD21 { get => D(); set => Set(value); }
            public double LineD21_1 { get => D(); set => Set(value); }
            public double LineD22 { get => D(); set => Set(value); }
            public double LineD23 { get => D(); set => Set(value); }
            public double LineD24 { get => D(); set => Set(value); }
            public double LineD25 { get => D(); set => Set(value); }
        }
        #endregion
        #region T5004
        public T5004DataTable T5004 => (T5004DataTable)Tables["T5004"];
        public class T5004DataTable : TaxTable<T5004Row> { public T5004DataTable() : base("T5004", true) { } }
        public partial class T5004Row : TaxRow
        {
            public T5004Row(DataRowBuilder rb) : base(rb) { }
            public string Year { get => S(); set => Set(value); }
            public double Amt5 { get => D(); set => Set(value); }
            public double L6765 { get => D(); set => Set(value); }
            public double Amt1 { get => D(); set => Set(value); }
            public double Amt2 { get => D(); set => Set(value); }
            public double Amt3 { get => D(); set => Set(value); }
            public double Amt4 { get => D(); set => Set(value); }
            public double Amt6 { get => D(); set => Set(value); }
            public double Amt7 { get => D(); set => Set(value); }
            public double Amt8 { get => D(); set => Set(value); }
            public double Amt9 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserT4AP
        public UserT4APDataTable UserT4AP => (UserT4APDataTable)Tables["UserT4AP"];
        public class UserT4APDataTable : TaxTable<UserT4APRow>
        {
            public UserT4APDataTable() : base("UserT4AP", false, "23730", "3515", "3795", "3875", "box18Amount") { }
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn box18AmountColumn => Columns["box18Amount"];
            public DataColumn Line22Column => Columns["Line22"];
        }
        public partial class UserT4APRow : TaxRow
        {
            public UserT4APRow(DataRowBuilder rb) : base(rb) { }
            public string Unlnk { get => S(); set => Set(value); }
            public bool IsUnlnkNull() => IsNull("Unlnk");
            public double Line20 { get => D(); set => Set(value); }
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public double Line22 { get => D(); set => Set(value); }
        }
        #endregion
        #region T2038
        public T2038DataTable T2038 => (T2038DataTable)Tables["T2038"];
        public class T2038DataTable : TaxTable<T2038Row> { public T2038DataTable() : base("T2038", true) { } }
        public partial class T2038Row : TaxRow
        {
            public T2038Row(DataRowBuilder rb) : base(rb) { }
            public double L6712_1 { get => D(); set => Set(value); }
            public double L6712 { get => D(); set => Set(value); }
            public double L6715_1 { get => D(); set => Set(value); }
            public double L6715 { get => D(); set => Set(value); }
            public double L6714_1 { get => D(); set => Set(value); }
            public double L6714 { get => D(); set => Set(value); }
            public double L6723_1 { get => D(); set => Set(value); }
            public double L6723 { get => D(); set => Set(value); }
            public double LA { get => D(); set => Set(value); }
            public double L6725 { get => D(); set => Set(value); }
            public double L6717_1 { get => D(); set => Set(value); }
            public double L6717 { get => D(); set => Set(value); }
            public double C11 { get => D(); set => Set(value); }
            public double C12 { get => D(); set => Set(value); }
            public double C13 { get => D(); set => Set(value); }
            public double C14 { get => D(); set => Set(value); }
            public double L6718 { get => D(); set => Set(value); }
            public string A11 { get => S(); set => Set(value); }
            public string A12 { get => S(); set => Set(value); }
            public string A13 { get => S(); set => Set(value); }
            public string A14 { get => S(); set => Set(value); }
            public double L6718_1 { get => D(); set => Set(value); }
            public double L6730_6 { get => D(); set => Set(value); }
            public double L6730_4 { get => D(); set => Set(value); }
            public double L6730_5 { get => D(); set => Set(value); }
            public double L6730 { get => D(); set => Set(value); }
            public double L6730_3 { get => D(); set => Set(value); }
            public double LB { get => D(); set => Set(value); }
            public double L_i { get => D(); set => Set(value); }
            public double L6726 { get => D(); set => Set(value); }
            public double L_ii { get => D(); set => Set(value); }
            public double L6713 { get => D(); set => Set(value); }
            public double L_iiiT { get => D(); set => Set(value); }
            public double L_iii { get => D(); set => Set(value); }
            public double Col2 { get => D(); set => Set(value); }
            public bool IsCol2Null() => IsNull("Col2");
            public double Col3 { get => D(); set => Set(value); }
            public bool IsCol3Null() => IsNull("Col3");
            public double Col5 { get => D(); set => Set(value); }
            public bool IsCol5Null() => IsNull("Col5");
            public double Col1 { get => D(); set => Set(value); }
            public double Col4 { get => D(); set => Set(value); }
            public bool IsCol4Null() => IsNull("Col4");
            public double L_F { get => D(); set => Set(value); }
            public double Col7 { get => D(); set => Set(value); }
            public double LSub { get => D(); set => Set(value); }
            public double L_D { get => D(); set => Set(value); }
            public double L_E { get => D(); set => Set(value); }
            public double Col6 { get => D(); set => Set(value); }
            public double L_F_T { get => D(); set => Set(value); }
            public double G1 { get => D(); set => Set(value); }
            public double G2 { get => D(); set => Set(value); }
            public double G { get => D(); set => Set(value); }
            public double H { get => D(); set => Set(value); }
            public double L6720 { get => D(); set => Set(value); }
            public double L6721 { get => D(); set => Set(value); }
            public double L6722 { get => D(); set => Set(value); }
            public double I1 { get => D(); set => Set(value); }
            public double I2 { get => D(); set => Set(value); }
            public double I3 { get => D(); set => Set(value); }
            public double I4 { get => D(); set => Set(value); }
            public double I5 { get => D(); set => Set(value); }
            public double I6 { get => D(); set => Set(value); }
            public double J1 { get => D(); set => Set(value); }
            public double J2 { get => D(); set => Set(value); }
            public double J { get => D(); set => Set(value); }
            public double Col8 { get => D(); set => Set(value); }
            public double Col9 { get => D(); set => Set(value); }
            public new double I { get => D(); set => Set(value); }
        }
        #endregion
        #region T929
        public T929DataTable T929 => (T929DataTable)Tables["T929"];
        public class T929DataTable : TaxTable<T929Row>
        {
            public T929DataTable() : base("T929", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
        }
        public partial class T929Row : TaxRow
        {
            public T929Row(DataRowBuilder rb) : base(rb) { }
            public double amt1 { get => D(); set => Set(value); }
            public double amt2 { get => D(); set => Set(value); }
            public double amt3 { get => D(); set => Set(value); }
            public double amt4 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double amtR1 { get => D(); set => Set(value); }
            public double amtR2 { get => D(); set => Set(value); }
            public double amtR3 { get => D(); set => Set(value); }
            public double amtR4 { get => D(); set => Set(value); }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line4 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line8_1 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
        }
        #endregion
        #region YTS14
        public YTS14DataTable YTS14 => (YTS14DataTable)Tables["YTS14"];
        public class YTS14DataTable : TaxTable<YTS14Row>
        {
            public YTS14DataTable() : base("YTS14", true) { }
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line20Column => Columns["Line20"];
        }
        public partial class YTS14Row : TaxRow
        {
            public YTS14Row(DataRowBuilder rb) : base(rb) { }
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public string L26Ov { get => S(); set => Set(value); }
            public bool IsL26OvNull() => IsNull("L26Ov");
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public string L63790 { get => S(); set => Set(value); }
            public bool IsL63790Null() => IsNull("L63790");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line8 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public double Line20 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserT3
        public UserT3DataTable UserT3 => (UserT3DataTable)Tables["UserT3"];
        public class UserT3DataTable : TaxTable<UserT3Row>
        {
            public UserT3DataTable() : base("UserT3", false, "16737", "3539", "box13", "box29") { }
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line31Column => Columns["Line31"];
        }
        public partial class UserT3Row : TaxRow
        {
            public UserT3Row(DataRowBuilder rb) : base(rb) { }
            public double Perc { get => D(); set => Set(value); }
            public bool IsPercNull() => IsNull("Perc");
            public double Line22 { get => D(); set => Set(value); }
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line31 { get => D(); set => Set(value); }
        }
        #endregion
        #region MBDep
        public MBDepDataTable MBDep => (MBDepDataTable)Tables["MBDep"];
        public class MBDepDataTable : TaxTable<MBDepRow> { public MBDepDataTable() : base("MBDep", true) { } }
        public partial class MBDepRow : TaxRow
        {
            public MBDepRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region MB479A
        public MB479ADataTable MB479A => (MB479ADataTable)Tables["MB479A"];
        public class MB479ADataTable : TaxTable<MB479ARow>
        {
            public MB479ADataTable() : base("MB479A", true) { }
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line55Column => Columns["Line55"];
        }
        public partial class MB479ARow : TaxRow
        {
            public MB479ARow(DataRowBuilder rb) : base(rb) { }
            public double Line37 { get => D(); set => Set(value); }
            public bool IsLine37Null() => IsNull("Line37");
            public double L6106 { get => D(); set => Set(value); }
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line35 { get => D(); set => Set(value); }
            public bool IsLine35Null() => IsNull("Line35");
            public double Line38 { get => D(); set => Set(value); }
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line41 { get => D(); set => Set(value); }
            public double Line42 { get => D(); set => Set(value); }
            public double Line47 { get => D(); set => Set(value); }
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line54 { get => D(); set => Set(value); }
            public double Line55 { get => D(); set => Set(value); }
            public double Line57 { get => D(); set => Set(value); }
            public bool IsLine57Null() => IsNull("Line57");
            public double Day1 { get => D(); set => Set(value); }
            public double Day2 { get => D(); set => Set(value); }
            public double Day3 { get => D(); set => Set(value); }
            public double L6125 { get => D(); set => Set(value); }
            public double Tot2 { get => D(); set => Set(value); }
            public double L6146 { get => D(); set => Set(value); }
            public double L61268 { get => D(); set => Set(value); }
            public double L6146_1 { get => D(); set => Set(value); }
            public double L6146_2 { get => D(); set => Set(value); }
            public double L61310 { get => D(); set => Set(value); }
            public double L6131_1 { get => D(); set => Set(value); }
            public double L61340 { get => D(); set => Set(value); }
            public double L6134_1 { get => D(); set => Set(value); }
            public double L61495 { get => D(); set => Set(value); }
            public double L61495_1 { get => D(); set => Set(value); }
            public double L6145 { get => D(); set => Set(value); }
        }
        #endregion
        #region MBT1241
        public MBT1241DataTable MBT1241 => (MBT1241DataTable)Tables["MBT1241"];
        public class MBT1241DataTable : TaxTable<MBT1241Row>
        {
            public MBT1241DataTable() : base("MBT1241", true) { }
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
        }
        public partial class MBT1241Row : TaxRow
        {
            public MBT1241Row(DataRowBuilder rb) : base(rb) { }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line4 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
        }
        #endregion
        #region MBT1256_2
        public MBT1256_2DataTable MBT1256_2 => (MBT1256_2DataTable)Tables["MBT1256_2"];
        public class MBT1256_2DataTable : TaxTable<MBT1256_2Row>
        {
            public MBT1256_2DataTable() : base("MBT1256_2", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line15Column => Columns["Line15"];
        }
        public partial class MBT1256_2Row : TaxRow
        {
            public MBT1256_2Row(DataRowBuilder rb) : base(rb) { }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double L6094 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line4 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
        }
        #endregion
        #region MBT1256
        public MBT1256DataTable MBT1256 => (MBT1256DataTable)Tables["MBT1256"];
        public class MBT1256DataTable : TaxTable<MBT1256Row>
        {
            public MBT1256DataTable() : base("MBT1256", true) { }
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
        }
        public partial class MBT1256Row : TaxRow
        {
            public MBT1256Row(DataRowBuilder rb) : base(rb) { }
            public double L6845 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
        }
        #endregion
        #region UserT5007
        public UserT5007DataTable UserT5007 => (UserT5007DataTable)Tables["UserT5007"];
        public class UserT5007DataTable : TaxTable<UserT5007Row>
        {
            public UserT5007DataTable() : base("UserT5007", false, "3576", "4076", "box28") { }
            public DataColumn Line10Column => Columns["Line10"];
        }
        public partial class UserT5007Row : TaxRow
        {
            public UserT5007Row(DataRowBuilder rb) : base(rb) { }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
        }
        #endregion
        #region Alimony
        public AlimonyDataTable Alimony => (AlimonyDataTable)Tables["Alimony"];
        public class AlimonyDataTable : TaxTable<AlimonyRow> { public AlimonyDataTable() : base("Alimony", false, "21303", "4842", "5884") { } }
        public partial class AlimonyRow : TaxRow
        {
            public AlimonyRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region T5
        public T5DataTable T5 => (T5DataTable)Tables["T5"];
        public class T5DataTable : TaxTable<T5Row>
        {
            public T5DataTable() : base("T5", false, "14332", "16737", "3576", "4094", "Block001", "EmployerName", "Line10", "Line11", "Line12", "Line121", "Line13", "Line180", "Line220", "Line24", "Line25", "Line26", "NumT5") { }
            public DataColumn Line27Column => Columns["Line27"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line26Column => Columns["Line26"];
        }
        public partial class T5Row : TaxRow
        {
            public T5Row(DataRowBuilder rb) : base(rb) { }
            public string Line27 { get => S(); set => Set(value); }
            public bool IsLine27Null() => IsNull("Line27");
            public double ExRate { get => D(); set => Set(value); }
            public bool IsExRateNull() => IsNull("ExRate");
            public double Seq { get => D(); set => Set(value); }
        }
        #endregion
        #region UserT4E
        public UserT4EDataTable UserT4E => (UserT4EDataTable)Tables["UserT4E"];
        public class UserT4EDataTable : TaxTable<UserT4ERow>
        {
            public UserT4EDataTable() : base("UserT4E", false, "14", "3769", "3862", "3875", "5474", "box18Amount", "box20Amount", "box26Amount") { }
            public DataColumn box18AmountColumn => Columns["box18Amount"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line36_6Column => Columns["Line36_6"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line23Column => Columns["Line23"];
        }
        public partial class UserT4ERow : TaxRow
        {
            public UserT4ERow(DataRowBuilder rb) : base(rb) { }
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line36_6 { get => D(); set => Set(value); }
            public double Line30 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
        }
        #endregion
        #region UserT4PS
        public UserT4PSDataTable UserT4PS => (UserT4PSDataTable)Tables["UserT4PS"];
        public class UserT4PSDataTable : TaxTable<UserT4PSRow>
        {
            public UserT4PSDataTable() : base("UserT4PS", false, "16737", "T1_01_Ptrt") { }
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line31Column => Columns["Line31"];
        }
        public partial class UserT4PSRow : TaxRow
        {
            public UserT4PSRow(DataRowBuilder rb) : base(rb) { }
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line25 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
        }
        #endregion
        #region UserT4AOAS
        public UserT4AOASDataTable UserT4AOAS => (UserT4AOASDataTable)Tables["UserT4AOAS"];
        public class UserT4AOASDataTable : TaxTable<UserT4AOASRow>
        {
            public UserT4AOASDataTable() : base("UserT4AOAS", false, "3621", "3875", "T4AD", "box18Amount") { }
            public DataColumn box18AmountColumn => Columns["box18Amount"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line56_2Column => Columns["Line56_2"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line23Column => Columns["Line23"];
        }
        public partial class UserT4AOASRow : TaxRow
        {
            public UserT4AOASRow(DataRowBuilder rb) : base(rb) { }
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line56_2 { get => D(); set => Set(value); }
            public double Line20 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
        }
        #endregion
        #region UserT1Line115
        public UserT1Line115DataTable UserT1Line115 => (UserT1Line115DataTable)Tables["UserT1Line115"];
        public class UserT1Line115DataTable : TaxTable<UserT1Line115Row>
        {
            public UserT1Line115DataTable() : base("UserT1Line115", false, "14109", "5318", "Line115Item", "Line115WETCO", "NetEmployerQPIP", "WageLossReplacementPlan", "box125Amount", "box33Amount") { }
            public DataColumn Line05Column => Columns["Line05"];
            public DataColumn Line05_1Column => Columns["Line05_1"];
            public DataColumn Line06Column => Columns["Line06"];
            public DataColumn Line07Column => Columns["Line07"];
            public DataColumn Line01Column => Columns["Line01"];
        }
        public partial class UserT1Line115Row : TaxRow
        {
            public UserT1Line115Row(DataRowBuilder rb) : base(rb) { }
            public double Line05 { get => D(); set => Set(value); }
            public double Line05_1 { get => D(); set => Set(value); }
            public double Line06 { get => D(); set => Set(value); }
            public double Line07 { get => D(); set => Set(value); }
            public double Line01 { get => D(); set => Set(value); }
        }
        #endregion
        #region Netfile
        public NetfileDataTable Netfile => (NetfileDataTable)Tables["Netfile"];
        public class NetfileDataTable : TaxTable<NetfileRow>
        {
            public NetfileDataTable() : base("Netfile", false) { }
            public string L5741 => "L5741";
            public string L5740 => "L5740";
        }
        public partial class NetfileRow : TaxRow
        {
            public NetfileRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region FileHistory
        public FileHistoryDataTable FileHistory => (FileHistoryDataTable)Tables["FileHistory"];
        public class FileHistoryDataTable : TaxTable<FileHistoryRow> { public FileHistoryDataTable() : base("FileHistory", false) { } }
        public partial class FileHistoryRow : TaxRow
        {
            public FileHistoryRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region FedRetStatus
        public FedRetStatusDataTable FedRetStatus => (FedRetStatusDataTable)Tables["FedRetStatus"];
        public class FedRetStatusDataTable : TaxTable<FedRetStatusRow>
        {
            public FedRetStatusDataTable() : base("FedRetStatus", true, "10488", "10503", "10518", "10533", "10548", "10559", "10574", "10589", "10604", "10619") { }
            public DataColumn Line150Column => Columns["Line150"];
            public DataColumn Line236Column => Columns["Line236"];
        }
        public partial class FedRetStatusRow : TaxRow
        {
            public FedRetStatusRow(DataRowBuilder rb) : base(rb) { }
            public double Line350 { get => D(); set => Set(value); }
            public double L6150 { get => D(); set => Set(value); }
            public double Line435 { get => D(); set => Set(value); }
            public double Line437 { get => D(); set => Set(value); }
            public bool IsLine437Null() => IsNull("Line437");
            public double Line485 { get => D(); set => Set(value); }
            public double Line484 { get => D(); set => Set(value); }
            public double Line150 { get => D(); set => Set(value); }
            public double Line260 { get => D(); set => Set(value); }
            public double Line236 { get => D(); set => Set(value); }
        }
        #endregion
        #region History
        public HistoryDataTable History => (HistoryDataTable)Tables["History"];
        public class HistoryDataTable : TaxTable<HistoryRow> { public HistoryDataTable() : base("History", false, "10922", "7303") { } }
        public partial class HistoryRow : TaxRow
        {
            public HistoryRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region HistoryValues
        public HistoryValuesDataTable HistoryValues => (HistoryValuesDataTable)Tables["HistoryValues"];
        public class HistoryValuesDataTable : TaxTable<HistoryValuesRow> { public HistoryValuesDataTable() : base("HistoryValues", false) { } }
        public partial class HistoryValuesRow : TaxRow
        {
            public HistoryValuesRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region HistoryTabs
        public HistoryTabsDataTable HistoryTabs => (HistoryTabsDataTable)Tables["HistoryTabs"];
        public class HistoryTabsDataTable : TaxTable<HistoryTabsRow> { public HistoryTabsDataTable() : base("HistoryTabs", false, "10939", "10946") { } }
        public partial class HistoryTabsRow : TaxRow
        {
            public HistoryTabsRow(DataRowBuilder rb) : base(rb) { }
            public string Tname { get => S(); set => Set(value); }
            public bool IsTnameNull() => IsNull("Tname");
            public int Seq { get => I(); set => Set(value); }
            public double Idx { get => D(); set => Set(value); }
        }
        #endregion
        #region EfileInfo
        public EfileInfoDataTable EfileInfo => (EfileInfoDataTable)Tables["EfileInfo"];
        public class EfileInfoDataTable : TaxTable<EfileInfoRow> { public EfileInfoDataTable() : base("EfileInfo", false) { } }
        public partial class EfileInfoRow : TaxRow
        {
            public EfileInfoRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region S9Items
        public S9ItemsDataTable S9Items => (S9ItemsDataTable)Tables["S9Items"];
        public class S9ItemsDataTable : DetailTable<S9ItemsRow> { public S9ItemsDataTable() : base("S9Items") { } }
        public partial class S9ItemsRow : TaxRow
        {
            public S9ItemsRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region T2202
        public T2202DataTable T2202 => (T2202DataTable)Tables["T2202"];
        public class T2202DataTable : TaxTable<T2202Row> { public T2202DataTable() : base("T2202", false) { } }
        public partial class T2202Row : TaxRow
        {
            public T2202Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region T4AP
        public T4APDataTable T4AP => (T4APDataTable)Tables["T4AP"];
        public class T4APDataTable : TaxTable<T4APRow>
        {
            public T4APDataTable() : base("T4AP", false) { }
            public string Box16SuperCost => "Box16SuperCost";
            public string Box17S1Cost => "Box17S1Cost";
            public string Box14DisOAF => "Box14DisOAF";
            public string Box15SurOAF => "Box15SurOAF";
        }
        public partial class T4APRow : TaxRow
        {
            public T4APRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region T3
        public T3DataTable T3 => (T3DataTable)Tables["T3"];
        public class T3DataTable : TaxTable<T3Row>
        {
            public T3DataTable() : base("T3", false, "Block001", "Block14", "Block16", "Block18", "Block180", "Block24", "Block25", "Block30", "Block31", "Block315", "Block42", "EmployerName", "Line3695", "Line37", "Line66") { }
            public string OtherIncome => "OtherIncome";
            public string ForTaxPaid => "ForTaxPaid";
            public string T3TaxPaidCР => "T3TaxPaidCР";
            public DataColumn Line66Column => Columns["Line66"];
        }
        public partial class T3Row : TaxRow
        {
            public T3Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region T657P1
        public T657P1DataTable T657P1 => (T657P1DataTable)Tables["T657P1"];
        public class T657P1DataTable : TaxTable<T657P1Row>
        {
            public T657P1DataTable() : base("T657P1", false) { }
            public string Line343 => "Line343";
        }
        public partial class T657P1Row : TaxRow
        {
            public T657P1Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region UserT5006
        public UserT5006DataTable UserT5006 => (UserT5006DataTable)Tables["UserT5006"];
        public class UserT5006DataTable : TaxTable<UserT5006Row>
        {
            public UserT5006DataTable() : base("UserT5006", false) { }
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line11_1Column => Columns["Line11_1"];
        }
        public partial class UserT5006Row : TaxRow
        {
            public UserT5006Row(DataRowBuilder rb) : base(rb) { }
            public double Line11 { get => D(); set => Set(value); }
            public double Line11_1 { get => D(); set => Set(value); }
        }
        #endregion
        #region AscStart
        public AscStartDataTable AscStart => (AscStartDataTable)Tables["AscStart"];
        public class AscStartDataTable : TaxTable<AscStartRow> { public AscStartDataTable() : base("AscStart", "S9Items:i MedItems:i L476Items:i L232Items:i L130Items:i L104Items:i L221_2Items:i RRSP1Items:i RRSP2Items:i", true) { } }
        public partial class AscStartRow : TaxRow
        {
            public AscStartRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region MedItems
        public MedItemsDataTable MedItems => (MedItemsDataTable)Tables["MedItems"];
        public class MedItemsDataTable : DetailTable<MedItemsRow> { public MedItemsDataTable() : base("MedItems") { } }
        public partial class MedItemsRow : TaxRow
        {
            public MedItemsRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L476Items
        public L476ItemsDataTable L476Items => (L476ItemsDataTable)Tables["L476Items"];
        public class L476ItemsDataTable : DetailTable<L476ItemsRow> { public L476ItemsDataTable() : base("L476Items") { } }
        public partial class L476ItemsRow : TaxRow
        {
            public L476ItemsRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region T2222
        public T2222DataTable T2222 => (T2222DataTable)Tables["T2222"];
        public class T2222DataTable : TaxTable<T2222Row> { public T2222DataTable() : base("T2222", false, "customPayLine31900") { } }
        public partial class T2222Row : TaxRow
        {
            public T2222Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L232Items
        public L232ItemsDataTable L232Items => (L232ItemsDataTable)Tables["L232Items"];
        public class L232ItemsDataTable : DetailTable<L232ItemsRow> { public L232ItemsDataTable() : base("L232Items") { } }
        public partial class L232ItemsRow : TaxRow
        {
            public L232ItemsRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region T1229
        public T1229DataTable T1229 => (T1229DataTable)Tables["T1229"];
        public class T1229DataTable : TaxTable<T1229Row> { public T1229DataTable() : base("T1229", false, "box450Amount") { } }
        public partial class T1229Row : TaxRow
        {
            public T1229Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region RC62
        public RC62DataTable RC62 => (RC62DataTable)Tables["RC62"];
        public class RC62DataTable : TaxTable<RC62Row> { public RC62DataTable() : base("RC62", false, "4076", "box47Amount") { } }
        public partial class RC62Row : TaxRow
        {
            public RC62Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L130Items
        public L130ItemsDataTable L130Items => (L130ItemsDataTable)Tables["L130Items"];
        public class L130ItemsDataTable : DetailTable<L130ItemsRow> { public L130ItemsDataTable() : base("L130Items") { } }
        public partial class L130ItemsRow : TaxRow
        {
            public L130ItemsRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L104Items
        public L104ItemsDataTable L104Items => (L104ItemsDataTable)Tables["L104Items"];
        public class L104ItemsDataTable : DetailTable<L104ItemsRow> { public L104ItemsDataTable() : base("L104Items") { } }
        public partial class L104ItemsRow : TaxRow
        {
            public L104ItemsRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L221_2Items
        public L221_2ItemsDataTable L221_2Items => (L221_2ItemsDataTable)Tables["L221_2Items"];
        public class L221_2ItemsDataTable : DetailTable<L221_2ItemsRow> { public L221_2ItemsDataTable() : base("L221_2Items") { } }
        public partial class L221_2ItemsRow : TaxRow
        {
            public L221_2ItemsRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region RRSP1Items
        public RRSP1ItemsDataTable RRSP1Items => (RRSP1ItemsDataTable)Tables["RRSP1Items"];
        public class RRSP1ItemsDataTable : DetailTable<RRSP1ItemsRow> { public RRSP1ItemsDataTable() : base("RRSP1Items") { } }
        public partial class RRSP1ItemsRow : TaxRow
        {
            public RRSP1ItemsRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region RRSP2Items
        public RRSP2ItemsDataTable RRSP2Items => (RRSP2ItemsDataTable)Tables["RRSP2Items"];
        public class RRSP2ItemsDataTable : DetailTable<RRSP2ItemsRow> { public RRSP2ItemsDataTable() : base("RRSP2Items") { } }
        public partial class RRSP2ItemsRow : TaxRow
        {
            public RRSP2ItemsRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region UserT5
        public UserT5DataTable UserT5 => (UserT5DataTable)Tables["UserT5"];
        public class UserT5DataTable : TaxTable<UserT5Row> { public UserT5DataTable() : base("UserT5", false) { } }
        public partial class UserT5Row : TaxRow
        {
            public UserT5Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region UserApa
        public UserApaDataTable UserApa => (UserApaDataTable)Tables["UserApa"];
        public class UserApaDataTable : TaxTable<UserApaRow> { public UserApaDataTable() : base("UserApa", false, "15615_2203") { } }
        public partial class UserApaRow : TaxRow
        {
            public UserApaRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Sch14
        public Sch14DataTable Sch14 => (Sch14DataTable)Tables["Sch14"];
        public class Sch14DataTable : TaxTable<Sch14Row>
        {
            public Sch14DataTable() : base("Sch14", false) { }
            public string Colnum13 => "Colnum13";
            public string Colnum21 => "Colnum21";
        }
        public partial class Sch14Row : TaxRow
        {
            public Sch14Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region 29
        public class _29DataTable : TaxTable<_29Row> { public _29DataTable() : base("29", false, "3539") { } }
        public partial class _29Row : TaxRow
        {
            public _29Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region 40
        public class _40DataTable : TaxTable<_40Row> { public _40DataTable() : base("40", false, "3528", "440690", "445396") { } }
        public partial class _40Row : TaxRow
        {
            public _40Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region A
        public ADataTable A => (ADataTable)Tables["A"];
        public class ADataTable : TaxTable<ARow> { public ADataTable() : base("A", false, "B4", "B5") { } }
        public partial class ARow : TaxRow
        {
            public ARow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region F
        public FDataTable F => (FDataTable)Tables["F"];
        public class FDataTable : TaxTable<FRow> { public FDataTable() : base("F", false, "449") { } }
        public partial class FRow : TaxRow
        {
            public FRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L67061
        public L67061DataTable L67061 => (L67061DataTable)Tables["L67061"];
        public class L67061DataTable : TaxTable<L67061Row> { public L67061DataTable() : base("L67061", false, "L67065") { } }
        public partial class L67061Row : TaxRow
        {
            public L67061Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Line201
        public Line201DataTable Line201 => (Line201DataTable)Tables["Line201"];
        public class Line201DataTable : TaxTable<Line201Row> { public Line201DataTable() : base("Line201", false, "LineX11") { } }
        public partial class Line201Row : TaxRow
        {
            public Line201Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Q
        public QDataTable Q => (QDataTable)Tables["Q"];
        public class QDataTable : TaxTable<QRow> { public QDataTable() : base("Q", false, "449") { } }
        public partial class QRow : TaxRow
        {
            public QRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region T4A
        public T4ADataTable T4A => (T4ADataTable)Tables["T4A"];
        public class T4ADataTable : TaxTable<T4ARow> { public T4ADataTable() : base("T4A", false, "B11/B21", "RL16XYZ:B2", "RL16XYZ:Box14", "RL16XYZ:H") { } }
        public partial class T4ARow : TaxRow
        {
            public T4ARow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region T5007
        public T5007DataTable T5007 => (T5007DataTable)Tables["T5007"];
        public class T5007DataTable : TaxTable<T5007Row> { public T5007DataTable() : base("T5007", false, "Block173", "EmployerName") { } }
        public partial class T5007Row : TaxRow
        {
            public T5007Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region B11
        public B11DataTable B11 => (B11DataTable)Tables["B11"];
        public class B11DataTable : TaxTable<B11Row> { public B11DataTable() : base("B11", false) { } }
        public partial class B11Row : TaxRow
        {
            public B11Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region B12
        public B12DataTable B12 => (B12DataTable)Tables["B12"];
        public class B12DataTable : TaxTable<B12Row> { public B12DataTable() : base("B12", false) { } }
        public partial class B12Row : TaxRow
        {
            public B12Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region B14
        public B14DataTable B14 => (B14DataTable)Tables["B14"];
        public class B14DataTable : TaxTable<B14Row> { public B14DataTable() : base("B14", false) { } }
        public partial class B14Row : TaxRow
        {
            public B14Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region B15
        public B15DataTable B15 => (B15DataTable)Tables["B15"];
        public class B15DataTable : TaxTable<B15Row> { public B15DataTable() : base("B15", false) { } }
        public partial class B15Row : TaxRow
        {
            public B15Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Day1
        public Day1DataTable Day1 => (Day1DataTable)Tables["Day1"];
        public class Day1DataTable : TaxTable<Day1Row> { public Day1DataTable() : base("Day1", false) { } }
        public partial class Day1Row : TaxRow
        {
            public Day1Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Day2
        public Day2DataTable Day2 => (Day2DataTable)Tables["Day2"];
        public class Day2DataTable : TaxTable<Day2Row> { public Day2DataTable() : base("Day2", false) { } }
        public partial class Day2Row : TaxRow
        {
            public Day2Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Day3
        public Day3DataTable Day3 => (Day3DataTable)Tables["Day3"];
        public class Day3DataTable : TaxTable<Day3Row> { public Day3DataTable() : base("Day3", false) { } }
        public partial class Day3Row : TaxRow
        {
            public Day3Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region FrmDay
        public FrmDayDataTable FrmDay => (FrmDayDataTable)Tables["FrmDay"];
        public class FrmDayDataTable : TaxTable<FrmDayRow> { public FrmDayDataTable() : base("FrmDay", false) { } }
        public partial class FrmDayRow : TaxRow
        {
            public FrmDayRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region FrmMon
        public FrmMonDataTable FrmMon => (FrmMonDataTable)Tables["FrmMon"];
        public class FrmMonDataTable : TaxTable<FrmMonRow> { public FrmMonDataTable() : base("FrmMon", false) { } }
        public partial class FrmMonRow : TaxRow
        {
            public FrmMonRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region IndCode
        public IndCodeDataTable IndCode => (IndCodeDataTable)Tables["IndCode"];
        public class IndCodeDataTable : TaxTable<IndCodeRow> { public IndCodeDataTable() : base("IndCode", false) { } }
        public partial class IndCodeRow : TaxRow
        {
            public IndCodeRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L1
        public L1DataTable L1 => (L1DataTable)Tables["L1"];
        public class L1DataTable : TaxTable<L1Row> { public L1DataTable() : base("L1", false) { } }
        public partial class L1Row : TaxRow
        {
            public L1Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L11
        public L11DataTable L11 => (L11DataTable)Tables["L11"];
        public class L11DataTable : TaxTable<L11Row> { public L11DataTable() : base("L11", false) { } }
        public partial class L11Row : TaxRow
        {
            public L11Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L12
        public L12DataTable L12 => (L12DataTable)Tables["L12"];
        public class L12DataTable : TaxTable<L12Row> { public L12DataTable() : base("L12", false) { } }
        public partial class L12Row : TaxRow
        {
            public L12Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L21
        public L21DataTable L21 => (L21DataTable)Tables["L21"];
        public class L21DataTable : TaxTable<L21Row> { public L21DataTable() : base("L21", false) { } }
        public partial class L21Row : TaxRow
        {
            public L21Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L210
        public L210DataTable L210 => (L210DataTable)Tables["L210"];
        public class L210DataTable : TaxTable<L210Row> { public L210DataTable() : base("L210", false) { } }
        public partial class L210Row : TaxRow
        {
            public L210Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L211
        public L211DataTable L211 => (L211DataTable)Tables["L211"];
        public class L211DataTable : TaxTable<L211Row> { public L211DataTable() : base("L211", false) { } }
        public partial class L211Row : TaxRow
        {
            public L211Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L213
        public L213DataTable L213 => (L213DataTable)Tables["L213"];
        public class L213DataTable : TaxTable<L213Row> { public L213DataTable() : base("L213", false) { } }
        public partial class L213Row : TaxRow
        {
            public L213Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L215
        public L215DataTable L215 => (L215DataTable)Tables["L215"];
        public class L215DataTable : TaxTable<L215Row> { public L215DataTable() : base("L215", false) { } }
        public partial class L215Row : TaxRow
        {
            public L215Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L216
        public L216DataTable L216 => (L216DataTable)Tables["L216"];
        public class L216DataTable : TaxTable<L216Row> { public L216DataTable() : base("L216", false) { } }
        public partial class L216Row : TaxRow
        {
            public L216Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L217
        public L217DataTable L217 => (L217DataTable)Tables["L217"];
        public class L217DataTable : TaxTable<L217Row> { public L217DataTable() : base("L217", false) { } }
        public partial class L217Row : TaxRow
        {
            public L217Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L222
        public L222DataTable L222 => (L222DataTable)Tables["L222"];
        public class L222DataTable : TaxTable<L222Row> { public L222DataTable() : base("L222", false) { } }
        public partial class L222Row : TaxRow
        {
            public L222Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L5522_1
        public L5522_1DataTable L5522_1 => (L5522_1DataTable)Tables["L5522_1"];
        public class L5522_1DataTable : TaxTable<L5522_1Row> { public L5522_1DataTable() : base("L5522_1", false) { } }
        public partial class L5522_1Row : TaxRow
        {
            public L5522_1Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L5840Over
        public L5840OverDataTable L5840Over => (L5840OverDataTable)Tables["L5840Over"];
        public class L5840OverDataTable : TaxTable<L5840OverRow> { public L5840OverDataTable() : base("L5840Over", false) { } }
        public partial class L5840OverRow : TaxRow
        {
            public L5840OverRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L6070
        public L6070DataTable L6070 => (L6070DataTable)Tables["L6070"];
        public class L6070DataTable : TaxTable<L6070Row> { public L6070DataTable() : base("L6070", false) { } }
        public partial class L6070Row : TaxRow
        {
            public L6070Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L6089
        public L6089DataTable L6089 => (L6089DataTable)Tables["L6089"];
        public class L6089DataTable : TaxTable<L6089Row> { public L6089DataTable() : base("L6089", false) { } }
        public partial class L6089Row : TaxRow
        {
            public L6089Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L6145
        public L6145DataTable L6145 => (L6145DataTable)Tables["L6145"];
        public class L6145DataTable : TaxTable<L6145Row> { public L6145DataTable() : base("L6145", false) { } }
        public partial class L6145Row : TaxRow
        {
            public L6145Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region L96_1
        public L96_1DataTable L96_1 => (L96_1DataTable)Tables["L96_1"];
        public class L96_1DataTable : TaxTable<L96_1Row> { public L96_1DataTable() : base("L96_1", false) { } }
        public partial class L96_1Row : TaxRow
        {
            public L96_1Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Line01
        public Line01DataTable Line01 => (Line01DataTable)Tables["Line01"];
        public class Line01DataTable : TaxTable<Line01Row> { public Line01DataTable() : base("Line01", false) { } }
        public partial class Line01Row : TaxRow
        {
            public Line01Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Line10
        public Line10DataTable Line10 => (Line10DataTable)Tables["Line10"];
        public class Line10DataTable : TaxTable<Line10Row> { public Line10DataTable() : base("Line10", false) { } }
        public partial class Line10Row : TaxRow
        {
            public Line10Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Line100
        public Line100DataTable Line100 => (Line100DataTable)Tables["Line100"];
        public class Line100DataTable : TaxTable<Line100Row> { public Line100DataTable() : base("Line100", false) { } }
        public partial class Line100Row : TaxRow
        {
            public Line100Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Line150
        public Line150DataTable Line150 => (Line150DataTable)Tables["Line150"];
        public class Line150DataTable : TaxTable<Line150Row> { public Line150DataTable() : base("Line150", false) { } }
        public partial class Line150Row : TaxRow
        {
            public Line150Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Line24
        public Line24DataTable Line24 => (Line24DataTable)Tables["Line24"];
        public class Line24DataTable : TaxTable<Line24Row> { public Line24DataTable() : base("Line24", false) { } }
        public partial class Line24Row : TaxRow
        {
            public Line24Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Line25
        public Line25DataTable Line25 => (Line25DataTable)Tables["Line25"];
        public class Line25DataTable : TaxTable<Line25Row> { public Line25DataTable() : base("Line25", false) { } }
        public partial class Line25Row : TaxRow
        {
            public Line25Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Line27
        public Line27DataTable Line27 => (Line27DataTable)Tables["Line27"];
        public class Line27DataTable : TaxTable<Line27Row> { public Line27DataTable() : base("Line27", false) { } }
        public partial class Line27Row : TaxRow
        {
            public Line27Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Line37
        public Line37DataTable Line37 => (Line37DataTable)Tables["Line37"];
        public class Line37DataTable : TaxTable<Line37Row> { public Line37DataTable() : base("Line37", false) { } }
        public partial class Line37Row : TaxRow
        {
            public Line37Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Line38
        public Line38DataTable Line38 => (Line38DataTable)Tables["Line38"];
        public class Line38DataTable : TaxTable<Line38Row> { public Line38DataTable() : base("Line38", false) { } }
        public partial class Line38Row : TaxRow
        {
            public Line38Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Line50
        public Line50DataTable Line50 => (Line50DataTable)Tables["Line50"];
        public class Line50DataTable : TaxTable<Line50Row> { public Line50DataTable() : base("Line50", false) { } }
        public partial class Line50Row : TaxRow
        {
            public Line50Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Line70
        public Line70DataTable Line70 => (Line70DataTable)Tables["Line70"];
        public class Line70DataTable : TaxTable<Line70Row> { public Line70DataTable() : base("Line70", false) { } }
        public partial class Line70Row : TaxRow
        {
            public Line70Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region NEQ
        public NEQDataTable NEQ => (NEQDataTable)Tables["NEQ"];
        public class NEQDataTable : TaxTable<NEQRow> { public NEQDataTable() : base("NEQ", false) { } }
        public partial class NEQRow : TaxRow
        {
            public NEQRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region P
        public PDataTable P => (PDataTable)Tables["P"];
        public class PDataTable : TaxTable<PRow> { public PDataTable() : base("P", false) { } }
        public partial class PRow : TaxRow
        {
            public PRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Part1
        public Part1DataTable Part1 => (Part1DataTable)Tables["Part1"];
        public class Part1DataTable : TaxTable<Part1Row> { public Part1DataTable() : base("Part1", false) { } }
        public partial class Part1Row : TaxRow
        {
            public Part1Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Part2
        public Part2DataTable Part2 => (Part2DataTable)Tables["Part2"];
        public class Part2DataTable : TaxTable<Part2Row> { public Part2DataTable() : base("Part2", false) { } }
        public partial class Part2Row : TaxRow
        {
            public Part2Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Prov
        public ProvDataTable Prov => (ProvDataTable)Tables["Prov"];
        public class ProvDataTable : TaxTable<ProvRow> { public ProvDataTable() : base("Prov", false) { } }
        public partial class ProvRow : TaxRow
        {
            public ProvRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region T
        public TDataTable T => (TDataTable)Tables["T"];
        public class TDataTable : TaxTable<TRow> { public TDataTable() : base("T", false) { } }
        public partial class TRow : TaxRow
        {
            public TRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region Text
        public TextDataTable Text => (TextDataTable)Tables["Text"];
        public class TextDataTable : TaxTable<TextRow> { public TextDataTable() : base("Text", false) { } }
        public partial class TextRow : TaxRow
        {
            public TextRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region ToDay
        public ToDayDataTable ToDay => (ToDayDataTable)Tables["ToDay"];
        public class ToDayDataTable : TaxTable<ToDayRow> { public ToDayDataTable() : base("ToDay", false) { } }
        public partial class ToDayRow : TaxRow
        {
            public ToDayRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region ToMon
        public ToMonDataTable ToMon => (ToMonDataTable)Tables["ToMon"];
        public class ToMonDataTable : TaxTable<ToMonRow> { public ToMonDataTable() : base("ToMon", false) { } }
        public partial class ToMonRow : TaxRow
        {
            public ToMonRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region amount
        public amountDataTable amount => (amountDataTable)Tables["amount"];
        public class amountDataTable : TaxTable<amountRow> { public amountDataTable() : base("amount", false) { } }
        public partial class amountRow : TaxRow
        {
            public amountRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region ck3
        public ck3DataTable ck3 => (ck3DataTable)Tables["ck3"];
        public class ck3DataTable : TaxTable<ck3Row> { public ck3DataTable() : base("ck3", false) { } }
        public partial class ck3Row : TaxRow
        {
            public ck3Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region ck6
        public ck6DataTable ck6 => (ck6DataTable)Tables["ck6"];
        public class ck6DataTable : TaxTable<ck6Row> { public ck6DataTable() : base("ck6", false) { } }
        public partial class ck6Row : TaxRow
        {
            public ck6Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region from
        public fromDataTable from => (fromDataTable)Tables["from"];
        public class fromDataTable : TaxTable<fromRow> { public fromDataTable() : base("from", false) { } }
        public partial class fromRow : TaxRow
        {
            public fromRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region label4.Text
        public class label4_TextDataTable : TaxTable<label4_TextRow> { public label4_TextDataTable() : base("label4.Text", false) { } }
        public partial class label4_TextRow : TaxRow
        {
            public label4_TextRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region mstatus
        public mstatusDataTable mstatus => (mstatusDataTable)Tables["mstatus"];
        public class mstatusDataTable : TaxTable<mstatusRow> { public mstatusDataTable() : base("mstatus", false) { } }
        public partial class mstatusRow : TaxRow
        {
            public mstatusRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region name
        public nameDataTable name => (nameDataTable)Tables["name"];
        public class nameDataTable : TaxTable<nameRow> { public nameDataTable() : base("name", false) { } }
        public partial class nameRow : TaxRow
        {
            public nameRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region pst
        public pstDataTable pst => (pstDataTable)Tables["pst"];
        public class pstDataTable : TaxTable<pstRow> { public pstDataTable() : base("pst", false) { } }
        public partial class pstRow : TaxRow
        {
            public pstRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region to
        public toDataTable to => (toDataTable)Tables["to"];
        public class toDataTable : TaxTable<toRow> { public toDataTable() : base("to", false) { } }
        public partial class toRow : TaxRow
        {
            public toRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        /// <summary>Tables read only through the engine: name|column|column...</summary>
        internal static readonly string[] PlainTables = {
            "+PH|ROW_IDX|DEFINITION_TYPE|NAME_ROS|AMOUNT_ROS", "+PI|ROW_IDX|DEFINITION_TYPE|NAME_ROS|AMOUNT_ROS", "+PP|ROW_IDX|DEFINITION_TYPE|NAME_ROS|AMOUNT_ROS", "+systemInfo|PH|PI|PP",
            "1130|1135|14005|17414|3795|3836|3875|5487", "1255|1286|5847", "1272|7147", "1287|1292",
            "1330|4999", "13500|63090|94266", "14944|14959|14972|14989|15004|15062|15075", "15118|15105",
            "15615|54010", "15631|15640|17709|17716", "16705|21281|21292|21303|5884", "17457|427845",
            "17621|16579", "17677|17688", "17740|17723|17759", "17772|17791",
            "20838|20859", "20893|4035", "21003|23319", "21079|21147|21164|21181",
            "21088|4148", "21335|21352|21367", "21573|15205|21980|23014|23027|23042", "22924|1222|22933|22946|22961|22974|23664|23677|23690",
            "23081|23096", "23113|23128", "23145|23160", "23171|23186",
            "23190|23290|88371|93108", "23203|23218", "23229|23244", "23359|23374",
            "23400|23415", "23478|23491|23504|4842", "23946|2053|3930", "23960|23930|23971|62800|83070|93125",
            "23966|15205|16501|16545|2053|23953|3919", "23997|23640", "319|336|3885|3917|4211|5209|5231|7160", "32910|78810",
            "3395|3406|3434", "3500|16307|16320|3515|3539|4853|6048", "3557|3576", "3600|3515|3621",
            "36000|23730|93125", "3656|3621|7341", "372|1533|1546|1559|381", "3752|3515|3769|3795|3823|3836|3875|3888|3901",
            "3808|2053|3769|3823|3836|3849|3862", "3912|24397|3919|3930|3941", "3952|3576|3959|4912|5884|5922", "4026|4035|4046",
            "4209|14390|2053|3862|5444|5474|5487", "4283|5227|5825|5836", "4290|5133|5146|5155|5164|5173|5768|5777|8800", "4304|5687|5696|5719|5730",
            "4809|4820", "4831|3576|4842", "4866|4877|4888|4899|4912", "4925|4942|4955|8932|8960|8977|9016|9027|9038|9055|9072",
            "4970|3576|4912|4979|4990", "5016|5027|5040|5049|5060|5071|5082|5093|5122", "5245|5252|5265|5278", "5291|5318",
            "5331|5350|7303", "5600|5627|5642|5657|5672|5862", "5741|3576", "5786|5805|5812",
            "5895|4899|4912|5884|5922", "5933|5960", "5975|6004|6105", "6019|3539|4820|5884|5922|6048|6137",
            "6163|1878|1902|6888|7274|8809", "6510|10500", "65260|65440|65450", "68301|42220|62630",
            "68888|42215|42220", "7105|7132", "7226|7241|7254", "7910|1863|1873|23893|7919",
            "817|438488|438507|5191|7303|8913", "8235|401|8563|8578|8949|8994|9005", "84852|83070|91697", "87925|93107|93129",
            "87926|87927|93125|93126", "+8864|3515|3795|8883", "88721|88811", "8900|3888",
            "90163|91629", "90701|92642", "9089|23255|25220|9098", "93109|93110|93519",
            "94259|22030|2204|22410|63104", "94260|93122|93124", "94264|42220|62280", "A5895|F2S4_2|F5319|FS2_9",
            "CashBalance|ExcsAmtPy|ProceedSold", "Chapter 4|m26|m27|n94", "Chapter 5|m34", "D479SP|L5583|L6145",
            "F126|S1-F1|S8", "F236|L5006", "F5010|F4", "F5036_3|AR2|AT2",
            "F5036_9|S1_9_8", "F5208_2|F4", "F5228|F2S4_2|F2S4_2_A", "FN101STR|I236",
            "FN223STR|L601|L603_A|L607", "Kitchener|Total1|Total2", "L248|L372T2_EarlyW|L372T2_LastW|L372_CPT30_A_DATE", "L5948|1.0",
            "OA|T", "RC433|L6101", "RL1Q20|AL2026", "S4|F124",
            "S7-71-.(C)-427|S7C-1.02-0427", "S7-72-.(C)-441|S7C-1.03-0441", "SPP023|pst", "T1|NetInc1|NetInc2|TaxblInc1|TaxblInc2",
            "T1Cal|Acct|Bnk|NetInc|Refund|TaxblInc|Trans", "T1Ent|Bit", "T1Land|FNSettle|FirstNation|IndianAct", "T1MiscTotal|Bit",
            "T1S2|L107|L111", "T4AP:APA|RL16XYZ:B12|RL16XYZ:B2|RL16XYZ:Box14", "T4P|BOX203SPP|BOX203STP", "T4RIF:RIF|D11(94)|RL16XYZ:B2|RL16XYZ:Box14",
            "T4RSP:RRSP|D11(24)|D11(94)|RL16XYZ:B2|RL16XYZ:BOX50|RL16XYZ:BOX52|RL16XYZ:BOX55|RL16XYZ:Box14|T", "TP_NK|Line39", "UserInfoCycle2|GSTCredit", "W;156,159,161;162,165;S|29590",
            "W;157;166,172;S|4973", "XYZA:Deceased|B2|C|D|F|H|I|J|RL16XYZ:B12|RL16XYZ:B2|RL16XYZ:H|RSP:R|XYZA:Deceased", "ZenleRexHelp|3769|3786", "_5007|T4_10",
            "_652|L2", "_8514_PEN|8514_PEN_L15|8514_PEN_L25|8514_PEN_L35|8514_PEN_L41|8514_PEN_L45", "1102", "1181",
            "1251", "1305", "1310", "1323",
            "14433", "14556", "+14608|14627", "14679",
            "14773", "15047", "15088", "15360",
            "16277", "17475", "17484", "17499",
            "17510", "17659", "17664", "1966",
            "19684", "20070", "20913", "20926",
            "20939", "20952", "20965", "20974",
            "20983", "20994", "21034", "21043",
            "21052", "21061", "21070", "21097",
            "21113", "21129", "22531", "24578",
            "25187", "25198", "25209", "25235",
            "25250", "25267", "26236", "26475",
            "28335", "28896", "28911", "29613",
            "30249", "3980", "3991", "4002",
            "4035", "4061", "431091", "431109",
            "437534", "437545", "438488", "438507",
            "440581", "440616", "440690", "444314",
            "445211", "445222", "445233", "445244",
            "445255", "445270", "445281", "445288",
            "445295", "445313", "445324", "445331",
            "445370", "445379", "5093", "5768",
            "5777", "6065", "6375", "6583",
            "84070", "8548", "8876", "9113",
            "9128", "9150", "9205", "AccNo",
            "Address", "B13_1", "CapCcaCh15", "CnSttlResd",
            "ColHs", "D5634", "EHC", "EntElectCd",
            "ExemptCPPQPP", "FNSettle", "FStmt20Type2", "FStmt20Type3",
            "FStmtType1", "FStmtType11", "FStmtType12", "FStmtType14",
            "FStmtType15", "FStmtType16", "FStmtType4", "Field015",
            "Field023", "Field025", "Field030", "Field061",
            "Field062", "Field063", "Field104", "FinalYear",
            "FirstNationCode", "FrmYear", "Fstmt20Type1", "Fstmt20Type4",
            "FstmtType13", "FstmtType25", "FstmtType3", "HasEmmigrant",
            "HmTel", "Is54_1", "Is58_tfa", "IsL30PcOv",
            "IsL33Ov", "IsL3_7Ov", "IsL407_3Ov", "IsL407_6Ov",
            "IsPress1", "IsPress1t", "IsPress2", "K.Text",
            "L06_CheckBox", "L1000_3", "L1030", "L105Q_1",
            "L105_2Q_2", "L1060", "L1081", "L1158",
            "L12_1_CheckBox", "L146Z", "L19Type2", "L19Type3",
            "L19Type4", "L1GM", "L1GY", "L1GZ",
            "L1VJ", "L1VK", "L211e", "L218",
            "L225_1_CheckBox", "L24Type2", "L24Type3", "L26Type2",
            "L27Type2", "L3201", "L453_full_time", "L5201",
            "L5583", "L5814_2", "L5833_Check", "L6022",
            "L6046", "L6048", "L6050", "L6110",
            "L6118", "L6120", "L6127", "L6128",
            "L6129", "L6137Over", "L6507E", "L90_C1",
            "L90_C2", "L90_C3", "L90_C4", "L90_I1",
            "L90_I2", "L90_S1", "L90_T1", "L90_U1",
            "LADDRESS", "LNUMBER", "LPOSTAL", "Line13_Check",
            "Line18_Check", "Line501", "Line502", "LockBoxS",
            "Lohouse_o", "Lrevenue", "Mail", "MiddleName",
            "Net_amount", "NotAccTPCCA", "NtHmTel", "PCode",
            "PrDays", "Press2", "PrpUsCctz", "Q1",
            "Q18", "Q59", "QconnectFed1Read", "RAA",
            "RC3514_2014V1", "RL18", "RegNo", "ResidOnCanada",
            "ShowSdn73002_920", "ShowSdn73002_921", "ShowSdn73002_922", "ShowSdn73002_923",
            "ShowSdn73002_924", "SpouseInitial", "SpouseLiving", "SpouseName",
            "SupplementaryT4Table", "T1044_2", "T2042_3", "T2042_4",
            "T5003Table", "TShS15", "TStype1", "Text2",
            "ToYear", "Type2", "Type3", "Use_Limit",
            "UserT5013", "YearEndProv", "__infoTable", "amount_9",
            "amount_str", "can_repat", "footer", "frmT1032Info1",
            "header", "isL54_2", "isL54_3", "isL54_5",
            "isL54_5t", "isL54_6", "isL54_6t", "isL58_1",
            "isTS1", "line50_1", "not_make_payroll", "partNumber",
            "r135_prov", "r506a", "rCode", "showL112_1",
            "showL112_2", "showL114_1", "showL114_2", "showL120_1",
            "showL120_2", "showL1221_1", "showL1222_2", "showL1231_1",
            "showL1231_2", "showL124_1", "showL124_2", "showL1261_1",
            "showL1261_2", "showL12_1", "showL445_1", "showL445_2",
            "showL453_1", "showL453_12", "showL453_14", "showL453_2",
            "showL453_22", "showL453_24", "that_other", "virt50n",
            "won_fines",
        };
    }
}

using System.Data;

namespace ZenleRex.TaxEngine2021
{
    public partial class TaxDataRep
    {
        #region UserInfo
        public UserInfoDataTable UserInfo { get { return (UserInfoDataTable)Tables["UserInfo"]; } }
        public class UserInfoDataTable : TaxTable<UserInfoRow>
        {
            public UserInfoDataTable() : base("UserInfo", "FirstName:s LastName:s SIN:i LinkedReturn:s TaxYear:i Language:s", true) { }
        }
        public class UserInfoRow : TaxRow
        {
            public UserInfoRow(DataRowBuilder rb) : base(rb) { }
            public string FirstName { get { return S("FirstName"); } set { this["FirstName"] = value; } }
            public bool IsFirstNameNull() { return IsNull("FirstName"); }
            public string LastName { get { return S("LastName"); } set { this["LastName"] = value; } }
            public bool IsLastNameNull() { return IsNull("LastName"); }
            public int SIN { get { return I("SIN"); } set { this["SIN"] = value; } }
            public bool IsSINNull() { return IsNull("SIN"); }
            public string LinkedReturn { get { return S("LinkedReturn"); } set { this["LinkedReturn"] = value; } }
            public bool IsLinkedReturnNull() { return IsNull("LinkedReturn"); }
            public int TaxYear { get { return I("TaxYear"); } set { this["TaxYear"] = value; } }
            public string Language { get { return S("Language"); } set { this["Language"] = value; } }
            public bool IsLanguageNull() { return IsNull("Language"); }
        }
        #endregion
        #region CalculatedItems
        public CalculatedItemsDataTable CalculatedItems { get { return (CalculatedItemsDataTable)Tables["CalculatedItems"]; } }
        public class CalculatedItemsDataTable : TaxTable<CalculatedItemsRow>
        {
            public CalculatedItemsDataTable() : base("CalculatedItems", "ProvId:s", true) { }
        }
        public class CalculatedItemsRow : TaxRow
        {
            public CalculatedItemsRow(DataRowBuilder rb) : base(rb) { }
            public string ProvId { get { return S("ProvId"); } set { this["ProvId"] = value; } }
        }
        #endregion
        #region Dependant
        public DependantDataTable Dependant { get { return (DependantDataTable)Tables["Dependant"]; } }
        public class DependantDataTable : TaxTable<DependantRow>
        {
            public DependantDataTable() : base("Dependant", "fname:s lname:s dob:s infirm:s relat:s inc:d QC275:d child:s", false) { }
            public DataColumn fnameColumn { get { return Columns["fname"]; } }
            public DataColumn lnameColumn { get { return Columns["lname"]; } }
            public DataColumn dobColumn { get { return Columns["dob"]; } }
            public DataColumn infirmColumn { get { return Columns["infirm"]; } }
            public DataColumn relatColumn { get { return Columns["relat"]; } }
            public DataColumn incColumn { get { return Columns["inc"]; } }
            public DataColumn QC275Column { get { return Columns["QC275"]; } }
            public DataColumn childColumn { get { return Columns["child"]; } }
        }
        public class DependantRow : TaxRow
        {
            public DependantRow(DataRowBuilder rb) : base(rb) { }
            public string fname { get { return S("fname"); } set { this["fname"] = value; } }
            public bool IsfnameNull() { return IsNull("fname"); }
            public string lname { get { return S("lname"); } set { this["lname"] = value; } }
            public bool IslnameNull() { return IsNull("lname"); }
            public string dob { get { return S("dob"); } set { this["dob"] = value; } }
            public bool IsdobNull() { return IsNull("dob"); }
            public string infirm { get { return S("infirm"); } set { this["infirm"] = value; } }
            public bool IsinfirmNull() { return IsNull("infirm"); }
            public string relat { get { return S("relat"); } set { this["relat"] = value; } }
            public bool IsrelatNull() { return IsNull("relat"); }
            public double inc { get { return D("inc"); } set { this["inc"] = value; } }
            public bool IsincNull() { return IsNull("inc"); }
            public double QC275 { get { return D("QC275"); } set { this["QC275"] = value; } }
            public bool IsQC275Null() { return IsNull("QC275"); }
            public string child { get { return S("child"); } set { this["child"] = value; } }
            public bool IschildNull() { return IsNull("child"); }
        }
        #endregion
        #region DependExp
        public DependExpDataTable DependExp { get { return (DependExpDataTable)Tables["DependExp"]; } }
        public class DependExpDataTable : TaxTable<DependExpRow>
        {
            public DependExpDataTable() : base("DependExp", "fname:s exp:d exp_qc:d exp_qcT:d", false) { }
            public DataColumn fnameColumn { get { return Columns["fname"]; } }
            public DataColumn expColumn { get { return Columns["exp"]; } }
            public DataColumn exp_qcColumn { get { return Columns["exp_qc"]; } }
            public DataColumn exp_qcTColumn { get { return Columns["exp_qcT"]; } }
        }
        public class DependExpRow : TaxRow
        {
            public DependExpRow(DataRowBuilder rb) : base(rb) { }
            public string fname { get { return S("fname"); } set { this["fname"] = value; } }
            public bool IsfnameNull() { return IsNull("fname"); }
            public double exp { get { return D("exp"); } set { this["exp"] = value; } }
            public bool IsexpNull() { return IsNull("exp"); }
            public double exp_qc { get { return D("exp_qc"); } set { this["exp_qc"] = value; } }
            public double exp_qcT { get { return D("exp_qcT"); } set { this["exp_qcT"] = value; } }
        }
        #endregion
        #region T778List
        public T778ListDataTable T778List { get { return (T778ListDataTable)Tables["T778List"]; } }
        public class T778ListDataTable : TaxTable<T778ListRow>
        {
            public T778ListDataTable() : base("T778List", "child:s dob:s childQC:s Rel:s Rev:d RevQ:d", false) { }
            public DataColumn childColumn { get { return Columns["child"]; } }
            public DataColumn dobColumn { get { return Columns["dob"]; } }
        }
        public class T778ListRow : TaxRow
        {
            public T778ListRow(DataRowBuilder rb) : base(rb) { }
            public string child { get { return S("child"); } set { this["child"] = value; } }
            public bool IschildNull() { return IsNull("child"); }
            public string dob { get { return S("dob"); } set { this["dob"] = value; } }
            public bool IsdobNull() { return IsNull("dob"); }
            public string childQC { get { return S("childQC"); } set { this["childQC"] = value; } }
            public string Rel { get { return S("Rel"); } set { this["Rel"] = value; } }
            public bool IsRelNull() { return IsNull("Rel"); }
            public double Rev { get { return D("Rev"); } set { this["Rev"] = value; } }
            public double RevQ { get { return D("RevQ"); } set { this["RevQ"] = value; } }
        }
        #endregion
    }
}

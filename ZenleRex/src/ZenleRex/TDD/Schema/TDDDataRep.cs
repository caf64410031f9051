using System;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ZenleRex.TDD.Schema
{
    /// <summary>
    /// One taxpayer's downloaded tax data: a table per slip kind, named as the slip in the reply
    /// without its "Slip" ending, a row per slip, an IssuerName column and a column per box; the carry-over
    /// amounts, the client's data and the load log. Each table's rows are typed (CO and TaxDataImporter read them):
    /// a column per row member, the X() methods the members' null tests; a loaded slip's marker A is 1.
    /// </summary>
    public class TDDDataRep : DataSet
    {
        public TDDDataRep()
        {
            DataSetName = "TDDDataRep";
            Tables.Add(new Table<ZS>("T4"));
            Tables.Add(new Table<KS>("T4A"));
            Tables.Add(new Table<XS>("T4E"));
            Tables.Add(new Table<AS>("T4AOAS"));
            Tables.Add(new Table<MS>("T4AP"));
            Tables.Add(new Table<LS>("T4RSP"));
            Tables.Add(new Table<QS>("T4RIF"));
            Tables.Add(new Table<BS>("T5007"));
            Tables.Add(new Table<VS>("T3"));
            Tables.Add(new Table<JS>("T5"));
            Tables.Add(new Table<WS>("T5008"));
            Tables.Add(new Table<TS>("T5013"));
            Tables.Add(new Table<HC>("T1204"));
            Tables.Add(new Table<RC>("T2202"));
            Tables.Add(new Table<DC>("PRPP"));
            Tables.Add(new Table<CC>("RRSPContributionReceipt"));
            Tables.Add(new Table<OC>("ManitobaRentAssist"));
            Tables.Add(new Table<TC>("RC210"));
            Tables.Add(new Table<YC>("RC62"));
            Tables.Add(new Table<GC>("CarryOvers"));
            Tables.Add(new Table<UC>("BusinessInvestmentLossAmounts"));
            Tables.Add(new Table<IS>("TuitionEducationTextBook"));
            Tables.Add(new Table<FC>("CapitalGainDeduction"));
            Tables.Add(new Table<XC>("CapitalGainLoss"));
            Tables.Add(new Table<WC>("NonCapitalLoss"));
            Tables.Add(new Table<NC>("Client"));
            Tables.Add(new Table<SC>("RRSPInfo"));
            Tables.Add(new Table<JC>("LoadLogs"));
            foreach (string name in new string[] { "T4", "T4AOAS", "T4AP", "T4A", "T4E", "RC210", "RC62", "T5", "T4RSP", "T4RIF",
                "T5007", "T3", "T5008", "RRSPContributionReceipt", "ManitobaRentAssist", "PRPP", "T1204", "T2202", "T5013" })
                Tables[name].Columns.Add("IssuerName", typeof(string));
            LoadLogs.Columns.Add(A.GS.R(246023), typeof(string));
        }

        public DataTable T4 => Tables["T4"];
        public DataTable T4A => Tables["T4A"];
        public DataTable T4E => Tables["T4E"];
        public DataTable T4AOAS => Tables["T4AOAS"];
        public DataTable T4AP => Tables["T4AP"];
        public DataTable T4RSP => Tables["T4RSP"];
        public DataTable T4RIF => Tables["T4RIF"];
        public DataTable T5007 => Tables["T5007"];
        public DataTable T3 => Tables["T3"];
        public DataTable T5 => Tables["T5"];
        public DataTable T5008 => Tables["T5008"];
        public DataTable T5013 => Tables["T5013"];
        public DataTable T1204 => Tables["T1204"];
        public DataTable T2202 => Tables["T2202"];
        public DataTable PRPP => Tables["PRPP"];
        public DataTable RRSP => Tables["RRSPContributionReceipt"];
        public DataTable RentAssist => Tables["ManitobaRentAssist"];
        public DataTable RC210 => Tables["RC210"];
        public DataTable RC62 => Tables["RC62"];
        public DataTable CarryOvers => Tables["CarryOvers"];
        public DataTable BusinessInvestmentLossAmounts => Tables["BusinessInvestmentLossAmounts"];
        public DataTable TuitionEducationTextBook => Tables["TuitionEducationTextBook"];
        public DataTable CapitalGainDeduction => Tables["CapitalGainDeduction"];
        public DataTable CapitalGainLoss => Tables["CapitalGainLoss"];
        public DataTable NonCapitalLoss => Tables["NonCapitalLoss"];
        public DataTable Client => Tables["Client"];
        public DataTable RRSPInfo => Tables["RRSPInfo"];
        public DataTable LoadLogs => Tables["LoadLogs"];

        /// <summary>A table of rows R: a column for each member R declares.</summary>
        public class Table<R> : DataTable where R : DataRow
        {
            public Table(string name) : base(name) { foreach (PropertyInfo p in typeof(R).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) Columns.Add(p.Name, p.PropertyType); }
            protected override Type GetRowType() { return typeof(R); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return (DataRow)Activator.CreateInstance(typeof(R), builder); }
        }

        public abstract class Row : DataRow
        {
            protected Row(DataRowBuilder builder) : base(builder) { }
            protected T G<T>([CallerMemberName] string column = null) { return (T)this[column]; }
            protected void S(object value, [CallerMemberName] string column = null) { this[column] = value; }
        }

        public class AS : Row {
            public AS(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } }
            public bool S() { return IsNull("A"); } public bool R() { return IsNull("M"); }
        }
        public class BS : Row {
            public BS(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } }
            public bool O() { return IsNull("A"); } public bool C() { return IsNull("M"); }
        }
        public class CC : Row {
            public CC(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public string Q { get { return G<string>(); } set { S(value); } }
            public string L { get { return G<string>(); } set { S(value); } }
            public string N { get { return G<string>(); } set { S(value); } }
            public string B { get { return G<string>(); } set { S(value); } }
            public double W { get { return G<double>(); } set { S(value); } }
            public double D { get { return G<double>(); } set { S(value); } }
            public bool S() { return IsNull("A"); } public bool MZ() { return IsNull("Q"); } public bool FZ() { return IsNull("L"); } public bool GZ() { return IsNull("N"); } public bool LZ() { return IsNull("B"); }
        }
        public class DC : Row {
            public DC(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } }
            public double Q { get { return G<double>(); } set { S(value); } }
            public double L { get { return G<double>(); } set { S(value); } }
            public double W { get { return G<double>(); } set { S(value); } }
            public double N { get { return G<double>(); } set { S(value); } }
            public double B { get { return G<double>(); } set { S(value); } }
            public bool S() { return IsNull("A"); } public bool R() { return IsNull("M"); }
        }
        public class FC : Row {
            public FC(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public double M { get { return G<double>(); } set { S(value); } }
            public double U { get { return G<double>(); } set { S(value); } }
            public double Q { get { return G<double>(); } set { S(value); } }
            public double L { get { return G<double>(); } set { S(value); } }
            public double N { get { return G<double>(); } set { S(value); } }
            public bool O() { return IsNull("A"); }
        }
        public class GC : Row {
            public GC(DataRowBuilder builder) : base(builder) { }
            public double T { get { return G<double>(); } set { S(value); } }
            public double O { get { return G<double>(); } set { S(value); } }
            public double A { get { return G<double>(); } set { S(value); } }
            public double M { get { return G<double>(); } set { S(value); } }
            public double U { get { return G<double>(); } set { S(value); } }
            public double L { get { return G<double>(); } set { S(value); } }
            public double N { get { return G<double>(); } set { S(value); } }
            public double B { get { return G<double>(); } set { S(value); } }
            public double D { get { return G<double>(); } set { S(value); } }
            public string VZ { get { return G<string>(); } set { S(value); } }
            public string MZ { get { return G<string>(); } set { S(value); } }
            public string C { get { return G<string>(); } set { S(value); } }
            public string KZ { get { return G<string>(); } set { S(value); } }
            public string S { get { return G<string>(); } set { S(value); } }
            public string E { get { return G<string>(); } set { S(value); } }
            public string R { get { return G<string>(); } set { S(value); } }
            public string AZ { get { return G<string>(); } set { S(value); } }
            public string Q { get { return G<string>(); } set { S(value); } }
            public string W { get { return G<string>(); } set { S(value); } }
            public double FZ { get { return G<double>(); } set { S(value); } }
            public string XZ { get { return G<string>(); } set { S(value); } }
            public string GZ { get { return G<string>(); } set { S(value); } }
            public bool FK() { return IsNull("T"); } public bool GK() { return IsNull("O"); } public bool WZ() { return IsNull("A"); } public bool TZ() { return IsNull("M"); } public bool YZ() { return IsNull("U"); } public bool SZ() { return IsNull("L"); } public bool EZ() { return IsNull("N"); } public bool VK() { return IsNull("B"); } public bool MK() { return IsNull("D"); } public bool HK() { return IsNull("VZ"); } public bool AA() { return IsNull("MZ"); } public bool BK() { return IsNull("C"); } public bool RK() { return IsNull("KZ"); } public bool DK() { return IsNull("S"); } public bool IK() { return IsNull("E"); } public bool PK() { return IsNull("R"); } public bool ZA() { return IsNull("AZ"); } public bool PZ() { return IsNull("Q"); } public bool KK() { return IsNull("W"); } public bool WA() { return IsNull("GZ"); }
            public string UZ { get { return G<string>(); } set { S(value); } }
            public bool QA() { return IsNull("FZ"); } public bool XA() { return IsNull("UZ"); } public bool JA() { return IsNull("XZ"); }
        }
        public class HC : Row {
            public HC(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public bool O() { return IsNull("A"); }
        }
        public class IS : Row {
            public IS(DataRowBuilder builder) : base(builder) { }
            public string M { get { return G<string>(); } set { S(value); } }
            public double U { get { return G<double>(); } set { S(value); } }
            public double Q { get { return G<double>(); } set { S(value); } }
            public bool O() { return IsNull("M"); } public bool C() { return IsNull("U"); } public bool E() { return IsNull("Q"); }
        }
        public class JC : Row {
            public JC(DataRowBuilder builder) : base(builder) { }
            public string L { get { return G<string>(); } set { S(value); } }
            public double Q { get { return G<double>(); } set { S(value); } }
            public double K { get { return G<double>(); } set { S(value); } }
            public double A { get { return G<double>(); } set { S(value); } }
            public double M { get { return G<double>(); } set { S(value); } }
            public double U { get { return G<double>(); } set { S(value); } }
            public bool AZ() { return IsNull("L"); }
        }
        public class JS : Row {
            public JS(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } }
            public bool TZ() { return IsNull("A"); } public bool YZ() { return IsNull("M"); }
        }
        public class KS : Row {
            public KS(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } }
            public bool ZA() { return IsNull("A"); } public bool AA() { return IsNull("M"); }
        }
        public class LS : Row {
            public LS(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } }
            public bool XZ() { return IsNull("A"); } public bool QZ() { return IsNull("M"); }
        }
        public class MS : Row {
            public MS(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public bool AZ() { return IsNull("A"); }
        }
        public class NC : Row {
            public NC(DataRowBuilder builder) : base(builder) { }
            public int K { get { return G<int>(); } set { S(value); } }
            public double S { get { return G<double>(); } set { S(value); } }
            public string Q { get { return G<string>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } }
            public double U { get { return G<double>(); } set { S(value); } }
            public string N { get { return G<string>(); } set { S(value); } }
            public string B { get { return G<string>(); } set { S(value); } }
            public string O { get { return G<string>(); } set { S(value); } }
            public string P { get { return G<string>(); } set { S(value); } }
            public string C { get { return G<string>(); } set { S(value); } }
            public string T { get { return G<string>(); } set { S(value); } }
            public string D { get { return G<string>(); } set { S(value); } }
            public string W { get { return G<string>(); } set { S(value); } }
            public string E { get { return G<string>(); } set { S(value); } }
            public string R { get { return G<string>(); } set { S(value); } }
            public string VZ { get { return G<string>(); } set { S(value); } }
            public string KZ { get { return G<string>(); } set { S(value); } }
            public string AZ { get { return G<string>(); } set { S(value); } }
            public string MZ { get { return G<string>(); } set { S(value); } }
            public bool DZ() { return IsNull("K"); } public bool YK() { return IsNull("S"); } public bool HZ() { return IsNull("Q"); } public bool OZ() { return IsNull("M"); } public bool ZK() { return IsNull("N"); } public bool AK() { return IsNull("B"); } public bool JK() { return IsNull("O"); } public bool WK() { return IsNull("P"); } public bool TK() { return IsNull("C"); } public bool QK() { return IsNull("T"); } public bool XK() { return IsNull("D"); } public bool UK() { return IsNull("W"); } public bool CK() { return IsNull("E"); } public bool EK() { return IsNull("R"); } public bool VA() { return IsNull("VZ"); } public bool KA() { return IsNull("KZ"); } public bool FA() { return IsNull("AZ"); } public bool GA() { return IsNull("MZ"); }
            public string UZ { get { return G<string>(); } set { S(value); } }
            public string LZ { get { return G<string>(); } set { S(value); } }
            public string JZ { get { return G<string>(); } set { S(value); } }
            public bool NA() { return IsNull("UZ"); } public bool CA() { return IsNull("LZ"); } public bool EA() { return IsNull("JZ"); }
        }
        public class OC : Row {
            public OC(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public bool T() { return IsNull("A"); }
        }
        public class QS : Row {
            public QS(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } }
            public bool R() { return IsNull("A"); } public bool KZ() { return IsNull("M"); }
        }
        public class RC : Row {
            public RC(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public double U { get { return G<double>(); } set { S(value); } }
            public int W { get { return G<int>(); } set { S(value); } }
            public int D { get { return G<int>(); } set { S(value); } }
            public double T { get { return G<double>(); } set { S(value); } }
            public double O { get { return G<double>(); } set { S(value); } }
            public double N { get { return G<double>(); } set { S(value); } }
            public double B { get { return G<double>(); } set { S(value); } }
            public double L { get { return G<double>(); } set { S(value); } }
            public bool CZ() { return IsNull("A"); } public bool RZ() { return IsNull("U"); } public bool QK() { return IsNull("W"); } public bool JK() { return IsNull("D"); } public bool WK() { return IsNull("T"); } public bool TK() { return IsNull("O"); } public bool UK() { return IsNull("N"); } public bool XK() { return IsNull("B"); } public bool AK() { return IsNull("L"); }
        }
        public class SC : Row {
            public SC(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public double U { get { return G<double>(); } set { S(value); } }
            public double Q { get { return G<double>(); } set { S(value); } }
            public double L { get { return G<double>(); } set { S(value); } }
            public double N { get { return G<double>(); } set { S(value); } }
            public double B { get { return G<double>(); } set { S(value); } }
            public double W { get { return G<double>(); } set { S(value); } }
            public double D { get { return G<double>(); } set { S(value); } }
            public bool S() { return IsNull("A"); } public bool MZ() { return IsNull("Q"); } public bool FZ() { return IsNull("L"); } public bool GZ() { return IsNull("N"); } public bool LZ() { return IsNull("B"); } public bool BZ() { return IsNull("W"); } public bool DZ() { return IsNull("D"); }
        }
        public class TC : Row {
            public TC(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } }
            public double Q { get { return G<double>(); } set { S(value); } }
            public bool D() { return IsNull("A"); } public bool O() { return IsNull("M"); }
        }
        public class TS : Row {
            public TS(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } }
            public bool R() { return IsNull("M"); }
        }
        public class UC : Row {
            public UC(DataRowBuilder builder) : base(builder) { }
            public string M { get { return G<string>(); } set { S(value); } }
            public int A { get { return G<int>(); } set { S(value); } }
            public double U { get { return G<double>(); } set { S(value); } }
            public bool T() { return IsNull("M"); } public bool W() { return IsNull("A"); } public bool P() { return IsNull("U"); }
        }
        public class VS : Row {
            public VS(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } }
            public bool IZ() { return IsNull("A"); } public bool OZ() { return IsNull("M"); }
        }
        public class WC : Row {
            public WC(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public double M { get { return G<double>(); } set { S(value); } }
            public double U { get { return G<double>(); } set { S(value); } }
            public double Q { get { return G<double>(); } set { S(value); } }
            public double L { get { return G<double>(); } set { S(value); } }
            public bool T() { return IsNull("A"); }
        }
        public class WS : Row {
            public WS(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } }
            public bool AZ() { return IsNull("A"); } public bool UZ() { return IsNull("M"); }
        }
        public class XC : Row {
            public XC(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public double M { get { return G<double>(); } set { S(value); } }
            public double U { get { return G<double>(); } set { S(value); } }
            public double Q { get { return G<double>(); } set { S(value); } }
            public double L { get { return G<double>(); } set { S(value); } }
            public double N { get { return G<double>(); } set { S(value); } }
            public double B { get { return G<double>(); } set { S(value); } }
            public bool P() { return IsNull("A"); }
        }
        public class XS : Row {
            public XS(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } }
            public bool GZ() { return IsNull("A"); } public bool LZ() { return IsNull("M"); }
        }
        public class YC : Row {
            public YC(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } }
            public bool T() { return IsNull("A"); } public bool P() { return IsNull("M"); }
        }
        public class ZS : Row {
            public ZS(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } }
            public string Q { get { return G<string>(); } set { S(value); } }
            public bool TK() { return IsNull("A"); } public bool EK() { return IsNull("Q"); }
        }

    }
}

namespace ZenleRex.TDF {
    using System.Data; using ZenleRex.TDD.Schema; using Row = ZenleRex.TDD.Schema.TDDDataRep.Row;
    /// <summary>
    /// The Québec tax file downloaded from Revenu Québec: DossierFiscalConverter fills it from the DossierFiscal reply, FO
    /// lists its slips and ZO/FO enter them in the return. A table per slip kind, a row per slip (rows numbered by the key
    /// column), the load marker M (A in RL1, T4A, T4E and RC62) set to 1 on a loaded row, and LoadLogs for the boxes
    /// without a column. A column is named after its row member; the X() methods are the members' null tests.
    /// </summary>
    public class TDFDataRep : DataSet {
        /// <summary>
        /// Tables keep the order they are added in here, and the loop below walks them in that
        /// order. Each name must be unique, or Tables.Add throws.
        /// </summary>
        public TDFDataRep() {
            // DataSetName becomes the root element name when the set is written as XML.
            DataSetName = "TDFDataRep";
            Tables.Add(new TDDDataRep.Table<UI>("OtherInfo"));
            Tables.Add(new TDDDataRep.Table<KI>("Installments"));
            Tables.Add(new TDDDataRep.Table<AI>("InteretVerseQc"));
            Tables.Add(new TDDDataRep.Table<XI>("RL1"));
            Tables.Add(new TDDDataRep.Table<WI>("RL2"));
            Tables.Add(new TDDDataRep.Table<OI>("RL3"));
            Tables.Add(new TDDDataRep.Table<CI>("RL5"));
            Tables.Add(new TDDDataRep.Table<HI>("RL6"));
            Tables.Add(new TDDDataRep.Table<EI>("RL7"));
            Tables.Add(new TDDDataRep.Table<RI>("RL8"));
            Tables.Add(new TDDDataRep.Table<GI>("RL10"));
            Tables.Add(new TDDDataRep.Table<QI>("RL16"));
            Tables.Add(new TDDDataRep.Table<JI>("RL19"));
            Tables.Add(new TDDDataRep.Table<DI>("RL22"));
            Tables.Add(new TDDDataRep.Table<TI>("RL24"));
            Tables.Add(new TDDDataRep.Table<II>("RL25"));
            Tables.Add(new TDDDataRep.Table<YI>("RL26"));
            Tables.Add(new TDDDataRep.Table<VY>("T4AOAS"));
            Tables.Add(new TDDDataRep.Table<ZY>("T4E"));
            Tables.Add(new TDDDataRep.Table<FI>("RC62"));
            Tables.Add(new TDDDataRep.Table<MI>("LoadLogs"));
            // Runs once over the tables added above, so every table, LoadLogs included, ends with
            // one extra int column, and LoadLogs gets a different name from the rest. A table
            // added after this loop lacks that column. If a table already has a column of that
            // name, Columns.Add throws a DuplicateNameException.
            foreach (DataTable table in Tables) { table.Columns.Add(table == LoadLogs ? A.KE.K(246023) : A.KE.K(143386), typeof(int)); }
        }
        /// <summary>
        /// Each property looks its table up by the name given in the constructor, and the indexer
        /// returns null for a name not in the set. A table name and its property must therefore
        /// change together.
        /// </summary>
        public DataTable OtherInfo { get { return Tables["OtherInfo"]; } }
        public DataTable Installments { get { return Tables["Installments"]; } }
        public DataTable InteretVerseQc { get { return Tables["InteretVerseQc"]; } }
        public DataTable RL1 { get { return Tables["RL1"]; } }
        public DataTable RL2 { get { return Tables["RL2"]; } }
        public DataTable RL3 { get { return Tables["RL3"]; } }
        public DataTable RL5 { get { return Tables["RL5"]; } }
        public DataTable RL6 { get { return Tables["RL6"]; } }
        public DataTable RL7 { get { return Tables["RL7"]; } }
        public DataTable RL8 { get { return Tables["RL8"]; } }
        public DataTable RL10 { get { return Tables["RL10"]; } }
        public DataTable RL16 { get { return Tables["RL16"]; } }
        public DataTable RL19 { get { return Tables["RL19"]; } }
        public DataTable RL22 { get { return Tables["RL22"]; } }
        public DataTable RL24 { get { return Tables["RL24"]; } }
        public DataTable RL25 { get { return Tables["RL25"]; } }
        public DataTable RL26 { get { return Tables["RL26"]; } }
        public DataTable T4AOAS { get { return Tables["T4AOAS"]; } }
        public DataTable T4E { get { return Tables["T4E"]; } }
        public DataTable RC62 { get { return Tables["RC62"]; } }
        public DataTable LoadLogs { get { return Tables["LoadLogs"]; } }
        /// <summary>
        /// OtherInfo row: an int M and thirteen string members.
        /// </summary>
        public class UI : Row {
            public UI(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public string U { get { return G<string>(); } set { S(value); } } public string Q { get { return G<string>(); } set { S(value); } }
            public string L { get { return G<string>(); } set { S(value); } } public string N { get { return G<string>(); } set { S(value); } } public string B { get { return G<string>(); } set { S(value); } }
            public string W { get { return G<string>(); } set { S(value); } } public string D { get { return G<string>(); } set { S(value); } } public string T { get { return G<string>(); } set { S(value); } }
            public string O { get { return G<string>(); } set { S(value); } } public string P { get { return G<string>(); } set { S(value); } } public string C { get { return G<string>(); } set { S(value); } }
            public string S { get { return G<string>(); } set { S(value); } } public string A { get { return G<string>(); } set { S(value); } }
            /// <summary>
            /// The test names don't follow the members: XZ() tests U and SZ() tests T, for example.
            /// C and S have no null test.
            /// </summary>
            public bool UZ() { return IsNull("M"); } public bool AZ() { return IsNull("A"); } public bool XZ() { return IsNull("U"); } public bool QZ() { return IsNull("Q"); } public bool JZ() { return IsNull("L"); } public bool WZ() { return IsNull("N"); } public bool TZ() { return IsNull("B"); } public bool YZ() { return IsNull("W"); } public bool PZ() { return IsNull("D"); } public bool SZ() { return IsNull("T"); } public bool EZ() { return IsNull("O"); } public bool VK() { return IsNull("P"); }
        }
        /// <summary>
        /// Installments row. AI has the same layout of int M, double Q and string A, but its null
        /// tests are named O, D and E where these are P, T and R. A change to one class is not
        /// carried to the other.
        /// </summary>
        public class KI : Row {
            public KI(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public double Q { get { return G<double>(); } set { S(value); } } public string A { get { return G<string>(); } set { S(value); } }
            /// <summary>
            /// P() tests M, T() tests A and R() tests Q.
            /// </summary>
            public bool P() { return IsNull("M"); } public bool T() { return IsNull("A"); } public bool R() { return IsNull("Q"); }
        }
        /// <summary>
        /// InteretVerseQc row, laid out like Installments.
        /// </summary>
        public class AI : Row {
            public AI(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public double Q { get { return G<double>(); } set { S(value); } } public string A { get { return G<string>(); } set { S(value); } }
            public bool O() { return IsNull("M"); } public bool D() { return IsNull("A"); } public bool E() { return IsNull("Q"); }
        }
        /// <summary>
        /// RL1 row. Here A is the int and M the string, the reverse of most other slips, so code
        /// that treats every slip table alike must not assume M is an int. All the amounts are
        /// doubles and have no null test.
        /// </summary>
        public class XI : Row {
            public XI(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } } public string Q { get { return G<string>(); } set { S(value); } } public string L { get { return G<string>(); } set { S(value); } }
            public string U { get { return G<string>(); } set { S(value); } } public string N { get { return G<string>(); } set { S(value); } } public double W { get { return G<double>(); } set { S(value); } }
            public double D { get { return G<double>(); } set { S(value); } } public double T { get { return G<double>(); } set { S(value); } } public double P { get { return G<double>(); } set { S(value); } }
            public double C { get { return G<double>(); } set { S(value); } } public double E { get { return G<double>(); } set { S(value); } } public double R { get { return G<double>(); } set { S(value); } }
            public double VZ { get { return G<double>(); } set { S(value); } } public double FZ { get { return G<double>(); } set { S(value); } } public double XZ { get { return G<double>(); } set { S(value); } }
            public double QZ { get { return G<double>(); } set { S(value); } } public double LZ { get { return G<double>(); } set { S(value); } } public double BZ { get { return G<double>(); } set { S(value); } }
            public double DZ { get { return G<double>(); } set { S(value); } } public double TZ { get { return G<double>(); } set { S(value); } } public double IZ { get { return G<double>(); } set { S(value); } }
            public double UK { get { return G<double>(); } set { S(value); } } public double FK { get { return G<double>(); } set { S(value); } } public double XK { get { return G<double>(); } set { S(value); } }
            public double YZ { get { return G<double>(); } set { S(value); } } public double OZ { get { return G<double>(); } set { S(value); } } public double PZ { get { return G<double>(); } set { S(value); } }
            public double HZ { get { return G<double>(); } set { S(value); } } public double EZ { get { return G<double>(); } set { S(value); } } public double RZ { get { return G<double>(); } set { S(value); } }
            public double VK { get { return G<double>(); } set { S(value); } } public double ZK { get { return G<double>(); } set { S(value); } } public double KK { get { return G<double>(); } set { S(value); } }
            public double AK { get { return G<double>(); } set { S(value); } } public double MK { get { return G<double>(); } set { S(value); } } public string M { get { return G<string>(); } set { S(value); } }
            /// <summary>
            /// TK() tests A and YK() tests M. The members named XZ, QZ and the like here are
            /// amounts, not tests.
            /// </summary>
            public bool TK() { return IsNull("A"); } public bool YK() { return IsNull("M"); }
        }
        /// <summary>
        /// RL2 row: int M, strings L and U, doubles N through GZ, and string A.
        /// </summary>
        public class WI : Row {
            public WI(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public string L { get { return G<string>(); } set { S(value); } } public string U { get { return G<string>(); } set { S(value); } }
            public double N { get { return G<double>(); } set { S(value); } } public double B { get { return G<double>(); } set { S(value); } } public double T { get { return G<double>(); } set { S(value); } }
            public double D { get { return G<double>(); } set { S(value); } } public double O { get { return G<double>(); } set { S(value); } } public double P { get { return G<double>(); } set { S(value); } }
            public double C { get { return G<double>(); } set { S(value); } } public double S { get { return G<double>(); } set { S(value); } } public double E { get { return G<double>(); } set { S(value); } }
            public double R { get { return G<double>(); } set { S(value); } } public double VZ { get { return G<double>(); } set { S(value); } } public double KZ { get { return G<double>(); } set { S(value); } }
            public double MZ { get { return G<double>(); } set { S(value); } } public double XZ { get { return G<double>(); } set { S(value); } } public double UZ { get { return G<double>(); } set { S(value); } }
            public double GZ { get { return G<double>(); } set { S(value); } } public string A { get { return G<string>(); } set { S(value); } }
            public bool TZ() { return IsNull("M"); } public bool WZ() { return IsNull("A"); }
        }
        /// <summary>
        /// RL3 row. GI (RL10) uses the same test names, QZ() for M and XZ() for A, but has the
        /// extra members Q, W and D, so the two layouts differ.
        /// </summary>
        public class OI : Row {
            public OI(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public string U { get { return G<string>(); } set { S(value); } } public string L { get { return G<string>(); } set { S(value); } }
            public double N { get { return G<double>(); } set { S(value); } } public double B { get { return G<double>(); } set { S(value); } } public double T { get { return G<double>(); } set { S(value); } }
            public double O { get { return G<double>(); } set { S(value); } } public double P { get { return G<double>(); } set { S(value); } } public double C { get { return G<double>(); } set { S(value); } }
            public double S { get { return G<double>(); } set { S(value); } } public double E { get { return G<double>(); } set { S(value); } } public double R { get { return G<double>(); } set { S(value); } }
            public double VZ { get { return G<double>(); } set { S(value); } } public double KZ { get { return G<double>(); } set { S(value); } } public string A { get { return G<string>(); } set { S(value); } }
            public bool QZ() { return IsNull("M"); } public bool XZ() { return IsNull("A"); }
        }
        /// <summary>
        /// RL5 row. MZ is the one string among the amounts, and KZ after it is a double again.
        /// </summary>
        public class CI : Row {
            public CI(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public string U { get { return G<string>(); } set { S(value); } } public string Q { get { return G<string>(); } set { S(value); } }
            public double L { get { return G<double>(); } set { S(value); } } public double B { get { return G<double>(); } set { S(value); } } public double W { get { return G<double>(); } set { S(value); } }
            public double D { get { return G<double>(); } set { S(value); } } public double T { get { return G<double>(); } set { S(value); } } public double O { get { return G<double>(); } set { S(value); } }
            public double C { get { return G<double>(); } set { S(value); } } public double S { get { return G<double>(); } set { S(value); } } public double E { get { return G<double>(); } set { S(value); } }
            public double R { get { return G<double>(); } set { S(value); } } public double VZ { get { return G<double>(); } set { S(value); } } public double AZ { get { return G<double>(); } set { S(value); } }
            public string MZ { get { return G<string>(); } set { S(value); } } public double KZ { get { return G<double>(); } set { S(value); } } public string A { get { return G<string>(); } set { S(value); } }
            public bool IZ() { return IsNull("M"); } public bool DZ() { return IsNull("A"); }
        }
        /// <summary>
        /// RL6 row. RI (RL8) differs only in its third amount, W where this has B, and in its test
        /// names.
        /// </summary>
        public class HI : Row {
            public HI(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public string U { get { return G<string>(); } set { S(value); } } public string Q { get { return G<string>(); } set { S(value); } }
            public double L { get { return G<double>(); } set { S(value); } } public double N { get { return G<double>(); } set { S(value); } } public double B { get { return G<double>(); } set { S(value); } }
            public string A { get { return G<string>(); } set { S(value); } }
            public bool S() { return IsNull("M"); } public bool P() { return IsNull("A"); }
        }
        /// <summary>
        /// RL7 row. DI (RL22) has the same members and the same test names, C() for M and O() for
        /// A.
        /// </summary>
        public class EI : Row {
            public EI(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public string U { get { return G<string>(); } set { S(value); } } public string Q { get { return G<string>(); } set { S(value); } }
            public double L { get { return G<double>(); } set { S(value); } } public double N { get { return G<double>(); } set { S(value); } } public string A { get { return G<string>(); } set { S(value); } }
            public bool C() { return IsNull("M"); } public bool O() { return IsNull("A"); }
        }
        public class RI : Row {
            public RI(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public string U { get { return G<string>(); } set { S(value); } } public string Q { get { return G<string>(); } set { S(value); } }
            public double L { get { return G<double>(); } set { S(value); } } public double N { get { return G<double>(); } set { S(value); } } public double W { get { return G<double>(); } set { S(value); } }
            public string A { get { return G<string>(); } set { S(value); } }
            public bool E() { return IsNull("M"); } public bool C() { return IsNull("A"); }
        }
        public class GI : Row {
            public GI(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public string U { get { return G<string>(); } set { S(value); } } public string Q { get { return G<string>(); } set { S(value); } }
            public double L { get { return G<double>(); } set { S(value); } } public double N { get { return G<double>(); } set { S(value); } } public double B { get { return G<double>(); } set { S(value); } }
            public double W { get { return G<double>(); } set { S(value); } } public double D { get { return G<double>(); } set { S(value); } } public double T { get { return G<double>(); } set { S(value); } }
            public double O { get { return G<double>(); } set { S(value); } } public double P { get { return G<double>(); } set { S(value); } } public double C { get { return G<double>(); } set { S(value); } }
            public double S { get { return G<double>(); } set { S(value); } } public double E { get { return G<double>(); } set { S(value); } } public double R { get { return G<double>(); } set { S(value); } }
            public double VZ { get { return G<double>(); } set { S(value); } } public double KZ { get { return G<double>(); } set { S(value); } } public string A { get { return G<string>(); } set { S(value); } }
            public bool QZ() { return IsNull("M"); } public bool XZ() { return IsNull("A"); }
        }
        /// <summary>
        /// RL16 row: int M, strings U and Q, fifteen amounts, and string A.
        /// </summary>
        public class QI : Row {
            public QI(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public string U { get { return G<string>(); } set { S(value); } } public string Q { get { return G<string>(); } set { S(value); } }
            public double N { get { return G<double>(); } set { S(value); } } public double B { get { return G<double>(); } set { S(value); } } public double W { get { return G<double>(); } set { S(value); } }
            public double D { get { return G<double>(); } set { S(value); } } public double P { get { return G<double>(); } set { S(value); } } public double C { get { return G<double>(); } set { S(value); } }
            public double S { get { return G<double>(); } set { S(value); } } public double E { get { return G<double>(); } set { S(value); } } public double R { get { return G<double>(); } set { S(value); } }
            public double KZ { get { return G<double>(); } set { S(value); } } public double AZ { get { return G<double>(); } set { S(value); } } public double MZ { get { return G<double>(); } set { S(value); } }
            public double UZ { get { return G<double>(); } set { S(value); } } public double FZ { get { return G<double>(); } set { S(value); } } public double XZ { get { return G<double>(); } set { S(value); } }
            public string A { get { return G<string>(); } set { S(value); } }
            public bool DZ() { return IsNull("M"); } public bool BZ() { return IsNull("A"); }
        }
        /// <summary>
        /// RL19 row. T is a string between the amounts D and O.
        /// </summary>
        public class JI : Row {
            public JI(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public string U { get { return G<string>(); } set { S(value); } } public string Q { get { return G<string>(); } set { S(value); } }
            public double L { get { return G<double>(); } set { S(value); } } public double N { get { return G<double>(); } set { S(value); } } public double B { get { return G<double>(); } set { S(value); } }
            public double W { get { return G<double>(); } set { S(value); } } public double D { get { return G<double>(); } set { S(value); } } public string T { get { return G<string>(); } set { S(value); } }
            public double O { get { return G<double>(); } set { S(value); } } public double P { get { return G<double>(); } set { S(value); } } public string A { get { return G<string>(); } set { S(value); } }
            public bool AZ() { return IsNull("M"); } public bool VZ() { return IsNull("A"); }
        }
        public class DI : Row {
            public DI(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public string U { get { return G<string>(); } set { S(value); } } public string Q { get { return G<string>(); } set { S(value); } }
            public double L { get { return G<double>(); } set { S(value); } } public double N { get { return G<double>(); } set { S(value); } } public string A { get { return G<string>(); } set { S(value); } }
            public bool C() { return IsNull("M"); } public bool O() { return IsNull("A"); }
        }
        /// <summary>
        /// RL24 row. Strings and amounts are mixed here: Q to W, S to R and FZ to GZ are strings,
        /// and every other member but M and A is a double.
        /// </summary>
        public class TI : Row {
            public TI(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public string Q { get { return G<string>(); } set { S(value); } } public string L { get { return G<string>(); } set { S(value); } }
            public string N { get { return G<string>(); } set { S(value); } } public string B { get { return G<string>(); } set { S(value); } } public string W { get { return G<string>(); } set { S(value); } }
            public double D { get { return G<double>(); } set { S(value); } } public double T { get { return G<double>(); } set { S(value); } } public double O { get { return G<double>(); } set { S(value); } }
            public double P { get { return G<double>(); } set { S(value); } } public double C { get { return G<double>(); } set { S(value); } } public string S { get { return G<string>(); } set { S(value); } }
            public string E { get { return G<string>(); } set { S(value); } } public string R { get { return G<string>(); } set { S(value); } } public double VZ { get { return G<double>(); } set { S(value); } }
            public double KZ { get { return G<double>(); } set { S(value); } } public double AZ { get { return G<double>(); } set { S(value); } } public double MZ { get { return G<double>(); } set { S(value); } }
            public double UZ { get { return G<double>(); } set { S(value); } } public string FZ { get { return G<string>(); } set { S(value); } } public string XZ { get { return G<string>(); } set { S(value); } }
            public string GZ { get { return G<string>(); } set { S(value); } } public double QZ { get { return G<double>(); } set { S(value); } } public double LZ { get { return G<double>(); } set { S(value); } }
            public double JZ { get { return G<double>(); } set { S(value); } } public double BZ { get { return G<double>(); } set { S(value); } } public double WZ { get { return G<double>(); } set { S(value); } }
            public string A { get { return G<string>(); } set { S(value); } }
            /// <summary>
            /// Besides M and A, RL24 has a null test on Q, named RZ().
            /// </summary>
            public bool CZ() { return IsNull("M"); } public bool OZ() { return IsNull("A"); } public bool RZ() { return IsNull("Q"); }
        }
        /// <summary>
        /// RL25 row: int M, strings Q and L, ten amounts, and string A.
        /// </summary>
        public class II : Row {
            public II(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public string Q { get { return G<string>(); } set { S(value); } } public string L { get { return G<string>(); } set { S(value); } }
            public double N { get { return G<double>(); } set { S(value); } } public double B { get { return G<double>(); } set { S(value); } } public double T { get { return G<double>(); } set { S(value); } }
            public double O { get { return G<double>(); } set { S(value); } } public double P { get { return G<double>(); } set { S(value); } } public double R { get { return G<double>(); } set { S(value); } }
            public double VZ { get { return G<double>(); } set { S(value); } } public double KZ { get { return G<double>(); } set { S(value); } } public double AZ { get { return G<double>(); } set { S(value); } }
            public double MZ { get { return G<double>(); } set { S(value); } } public string A { get { return G<string>(); } set { S(value); } }
            public bool JZ() { return IsNull("M"); } public bool QZ() { return IsNull("A"); }
        }
        /// <summary>
        /// RL26 row: int M, strings U and Q, amounts L, N, B and W, and string A.
        /// </summary>
        public class YI : Row {
            public YI(DataRowBuilder builder) : base(builder) { }
            public int M { get { return G<int>(); } set { S(value); } } public string U { get { return G<string>(); } set { S(value); } } public string Q { get { return G<string>(); } set { S(value); } }
            public double L { get { return G<double>(); } set { S(value); } } public double N { get { return G<double>(); } set { S(value); } } public double B { get { return G<double>(); } set { S(value); } }
            public double W { get { return G<double>(); } set { S(value); } } public string A { get { return G<string>(); } set { S(value); } }
            public bool E() { return IsNull("M"); } public bool C() { return IsNull("A"); }
        }
        /// <summary>
        /// T4AOAS row. As in RL1, T4E and RC62, A is the int and M the string. C() tests A and E()
        /// tests M.
        /// </summary>
        public class VY : Row {
            public VY(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } } public double L { get { return G<double>(); } set { S(value); } } public double N { get { return G<double>(); } set { S(value); } }
            public double B { get { return G<double>(); } set { S(value); } } public double W { get { return G<double>(); } set { S(value); } } public string M { get { return G<string>(); } set { S(value); } }
            public bool C() { return IsNull("A"); } public bool E() { return IsNull("M"); }
        }
        /// <summary>
        /// T4E row: int A, fourteen amounts and string M. QZ() tests A and JZ() tests M.
        /// </summary>
        public class ZY : Row {
            public ZY(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } } public double L { get { return G<double>(); } set { S(value); } } public double N { get { return G<double>(); } set { S(value); } }
            public double B { get { return G<double>(); } set { S(value); } } public double W { get { return G<double>(); } set { S(value); } } public double D { get { return G<double>(); } set { S(value); } }
            public double T { get { return G<double>(); } set { S(value); } } public double O { get { return G<double>(); } set { S(value); } } public double P { get { return G<double>(); } set { S(value); } }
            public double C { get { return G<double>(); } set { S(value); } } public double S { get { return G<double>(); } set { S(value); } } public double E { get { return G<double>(); } set { S(value); } }
            public double R { get { return G<double>(); } set { S(value); } } public double VZ { get { return G<double>(); } set { S(value); } } public double KZ { get { return G<double>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } }
            public bool QZ() { return IsNull("A"); } public bool JZ() { return IsNull("M"); }
        }
        /// <summary>
        /// RC62 row: int A, amounts Q and L, and string M. T() tests A and P() tests M.
        /// </summary>
        public class FI : Row {
            public FI(DataRowBuilder builder) : base(builder) { }
            public int A { get { return G<int>(); } set { S(value); } } public double Q { get { return G<double>(); } set { S(value); } } public double L { get { return G<double>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } }
            public bool T() { return IsNull("A"); } public bool P() { return IsNull("M"); }
        }
        /// <summary>
        /// LoadLogs row. It has no int member, and Q is its one amount. AZ() tests L and VZ() tests
        /// Q.
        /// </summary>
        public class MI : Row {
            public MI(DataRowBuilder builder) : base(builder) { }
            public string K { get { return G<string>(); } set { S(value); } } public string A { get { return G<string>(); } set { S(value); } } public double Q { get { return G<double>(); } set { S(value); } }
            public string M { get { return G<string>(); } set { S(value); } } public string U { get { return G<string>(); } set { S(value); } } public string N { get { return G<string>(); } set { S(value); } }
            public string L { get { return G<string>(); } set { S(value); } }
            public bool AZ() { return IsNull("L"); } public bool VZ() { return IsNull("Q"); }
        }
    }
}

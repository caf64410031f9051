using System.Data;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>
    /// The Quebec NETFILE mapping tables: each row names a TP1D line (ID, or TIA01 for the slips)
    /// and the return's table, column and row it is read from. Filled from the embedded
    /// QCNetfileDS.xsd (QuebecTaxProcessor.DS).
    /// </summary>
    public partial class QCNetfileDS : DataSet
    {
        /// <summary>
        /// Table names must be unique, because DataTableCollection.Add throws
        /// DuplicateNameException for a second table with the same name.
        /// </summary>
        public QCNetfileDS()
        {
            DataSetName = "QCNetfileDS";
            // These five typed tables carry extra columns or their own row types; every other
            // table uses only the plain map columns.
            Tables.Add(new RelevesDataTable());
            Tables.Add(new AnnexeEDataTable());
            Tables.Add(new AnnexeFDataTable());
            Tables.Add(new AnnexeRDataTable());
            Tables.Add(new AnnexeTDataTable());
            // The names are separated by single spaces, and Split(' ') turns every extra space
            // into an entry of its own. Each name here needs a matching accessor below.
            foreach (string name in ("Imponet LM3M AnnexeA AnnexeB AnnexeC AnnexeD AnnexeG AnnexeH AnnexeJ AnnexeK AnnexeL AnnexeM AnnexeN AnnexeP AnnexeQ AnnexeS AnnexeV LM53 TPZ1029MD5 " +
                "TP232_1 TP59 TP59_2 TP59S TP59S_1 TP64_3 TP64_3_2 TP75_2 TP752_HA TP752_PC TP776_1_ND TP776_42 TP78 TP78_4 TP274 TP1029_9 TP1029_8_66_2 TP1029_AN_A " +
                "TP1029_AE TP1029_AE2 TP1029_TM TP1029_BF VD358 TP965_32 Spouse SpouseLnk").Split(' '))
                Tables.Add(new MapDataTable(name));
        }

        /// <summary>
        /// The accessors look tables up by name. A name that was not added in the constructor makes
        /// Tables[...] return null.
        /// </summary>
        public RelevesDataTable Releves { get { return (RelevesDataTable)Tables["Releves"]; } }
        public AnnexeEDataTable AnnexeE { get { return (AnnexeEDataTable)Tables["AnnexeE"]; } }
        public AnnexeFDataTable AnnexeF { get { return (AnnexeFDataTable)Tables["AnnexeF"]; } }
        public AnnexeRDataTable AnnexeR { get { return (AnnexeRDataTable)Tables["AnnexeR"]; } }
        public AnnexeTDataTable AnnexeT { get { return (AnnexeTDataTable)Tables["AnnexeT"]; } }
        public DataTable Imponet { get { return Tables["Imponet"]; } }
        public DataTable LM3M { get { return Tables["LM3M"]; } }
        public DataTable AnnexeA { get { return Tables["AnnexeA"]; } }
        public DataTable AnnexeB { get { return Tables["AnnexeB"]; } }
        public DataTable AnnexeC { get { return Tables["AnnexeC"]; } }
        public DataTable AnnexeD { get { return Tables["AnnexeD"]; } }
        public DataTable AnnexeG { get { return Tables["AnnexeG"]; } }
        public DataTable AnnexeH { get { return Tables["AnnexeH"]; } }
        public DataTable AnnexeJ { get { return Tables["AnnexeJ"]; } }
        public DataTable AnnexeK { get { return Tables["AnnexeK"]; } }
        public DataTable AnnexeL { get { return Tables["AnnexeL"]; } }
        public DataTable AnnexeM { get { return Tables["AnnexeM"]; } }
        public DataTable AnnexeN { get { return Tables["AnnexeN"]; } }
        public DataTable AnnexeP { get { return Tables["AnnexeP"]; } }
        public DataTable AnnexeQ { get { return Tables["AnnexeQ"]; } }
        public DataTable AnnexeS { get { return Tables["AnnexeS"]; } }
        public DataTable AnnexeV { get { return Tables["AnnexeV"]; } }
        public DataTable LM53 { get { return Tables["LM53"]; } }
        public DataTable TPZ1029MD5 { get { return Tables["TPZ1029MD5"]; } }
        public DataTable TP232_1 { get { return Tables["TP232_1"]; } }
        public DataTable TP59 { get { return Tables["TP59"]; } }
        public DataTable TP59_2 { get { return Tables["TP59_2"]; } }
        public DataTable TP59S { get { return Tables["TP59S"]; } }
        public DataTable TP59S_1 { get { return Tables["TP59S_1"]; } }
        public DataTable TP64_3 { get { return Tables["TP64_3"]; } }
        public DataTable TP64_3_2 { get { return Tables["TP64_3_2"]; } }
        public DataTable TP75_2 { get { return Tables["TP75_2"]; } }
        public DataTable TP752_HA { get { return Tables["TP752_HA"]; } }
        public DataTable TP752_PC { get { return Tables["TP752_PC"]; } }
        public DataTable TP776_1_ND { get { return Tables["TP776_1_ND"]; } }
        public DataTable TP776_42 { get { return Tables["TP776_42"]; } }
        public DataTable TP78 { get { return Tables["TP78"]; } }
        public DataTable TP78_4 { get { return Tables["TP78_4"]; } }
        public DataTable TP274 { get { return Tables["TP274"]; } }
        public DataTable TP1029_9 { get { return Tables["TP1029_9"]; } }
        public DataTable TP1029_8_66_2 { get { return Tables["TP1029_8_66_2"]; } }
        public DataTable TP1029_AN_A { get { return Tables["TP1029_AN_A"]; } }
        public DataTable TP1029_AE { get { return Tables["TP1029_AE"]; } }
        public DataTable TP1029_AE2 { get { return Tables["TP1029_AE2"]; } }
        public DataTable TP1029_TM { get { return Tables["TP1029_TM"]; } }
        public DataTable TP1029_BF { get { return Tables["TP1029_BF"]; } }
        public DataTable VD358 { get { return Tables["VD358"]; } }
        public DataTable TP965_32 { get { return Tables["TP965_32"]; } }
        public DataTable Spouse { get { return Tables["Spouse"]; } }
        public DataTable SpouseLnk { get { return Tables["SpouseLnk"]; } }

        /// <summary>
        /// The trailing space lets derived tables append their columns directly: Cols +
        /// "Line30_1:d" gives "ID:i Table:s Col:s row:i Line30_1:d".
        /// </summary>
        const string Cols = "ID:i Table:s Col:s row:i ";

        public class MapDataTable : TaxTable<MapRow>
        {
            /// <summary>
            /// The parameterless form names the table Map.
            /// </summary>
            public MapDataTable() : this("Map") { }
            public MapDataTable(string name) : base(name, Cols, false) { }
        }

        /// <summary>A mapping row: the TP1D line ID, and the Table, Col and row it is read from.</summary>
        public class MapRow : TaxRow
        {
            public MapRow(DataRowBuilder builder) : base(builder) { }

            public int ID { get { return I("ID"); } }
            /// <summary>
            /// This is named _Table because DataRow already has a Table property, and the
            /// underscore keeps that property reachable.
            /// </summary>
            public string _Table { get { return S("Table"); } set { this["Table"] = value; } }
            public string Col { get { return S("Col"); } set { this["Col"] = value; } }
            public int row { get { return I("row"); } }
        }

        /// <summary>
        /// Releves rows add three string columns after the shared ones; AnnexeE and AnnexeF add one
        /// column each.
        /// </summary>
        public class RelevesDataTable : TaxTable<RelevesRow> { public RelevesDataTable() : base("Releves", Cols + "TIA01:s TIA02:s Case:s", false) { } }
        public class AnnexeEDataTable : TaxTable<AnnexeERow> { public AnnexeEDataTable() : base("AnnexeE", Cols + "Line30_1:d", false) { } }
        public class AnnexeFDataTable : TaxTable<AnnexeFRow> { public AnnexeFDataTable() : base("AnnexeF", Cols + "Line70B:d", false) { } }
        public class AnnexeRDataTable : TaxTable<AnnexeRRow> { public AnnexeRDataTable() : base("AnnexeR", Cols, false) { } }
        public class AnnexeTDataTable : TaxTable<AnnexeTRow> { public AnnexeTDataTable() : base("AnnexeT", Cols, false) { } }

        public class RelevesRow : MapRow
        {
            public RelevesRow(DataRowBuilder builder) : base(builder) { }
            public string TIA01 { get { return S("TIA01"); } }
            public string TIA02 { get { return S("TIA02"); } }
            public string Case { get { return S("Case"); } }
        }

        public class AnnexeERow : MapRow { public AnnexeERow(DataRowBuilder builder) : base(builder) { } }
        public class AnnexeFRow : MapRow { public AnnexeFRow(DataRowBuilder builder) : base(builder) { } }
        public class AnnexeRRow : MapRow { public AnnexeRRow(DataRowBuilder builder) : base(builder) { } }
        public class AnnexeTRow : MapRow { public AnnexeTRow(DataRowBuilder builder) : base(builder) { } }
    }
}

using System.Data;

namespace ZenleRex.TaxEngine2021
{
    public partial class TaxQCDataRep
    {
        #region QC_NETFILE
        /// <summary>
        /// The table is looked up by name on each call. DataTableCollection returns null for a name
        /// it lacks, and the cast passes that null on. A table of another class stored under this
        /// name throws InvalidCastException.
        /// </summary>
        public QC_NETFILEDataTable QC_NETFILE => (QC_NETFILEDataTable)Tables["QC_NETFILE"];
        /// <summary>
        /// This class uses the same name literal as the QC_NETFILE lookup above, and the two are
        /// matched only by that text.
        /// </summary>
        public class QC_NETFILEDataTable : TaxTable<QC_NETFILERow>
        {
            public QC_NETFILEDataTable() : base("QC_NETFILE", true) { }
            /// <summary>
            /// The column is looked up by name on each call. DataColumnCollection returns null, not
            /// an exception, when no column "Line101_3" exists.
            /// </summary>
            public DataColumn Line101_3Column => Columns["Line101_3"];
        }
        public partial class QC_NETFILERow : TaxRow
        {
            /// <summary>
            /// Only DataTable supplies a DataRowBuilder, when it creates a row. Rows of this type
            /// are therefore made through the table, not with new.
            /// </summary>
            public QC_NETFILERow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// L981E and RefDesc are text columns and the rest of this row is double. This row type
            /// has no null tests.
            /// </summary>
            public string L981E { get => S(); set => Set(value); }
            public double L390_2 { get => D(); set => Set(value); }
            public double L390_3 { get => D(); set => Set(value); }
            public double L231D { get => D(); set => Set(value); }
            public double L231C { get => D(); set => Set(value); }
            public double L231A { get => D(); set => Set(value); }
            public double L231B { get => D(); set => Set(value); }
            public double Line241_3 { get => D(); set => Set(value); }
            public string RefDesc { get => S(); set => Set(value); }
            public double Line101_3 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_D250
        public TP_D250DataTable TP_D250 => (TP_D250DataTable)Tables["TP_D250"];
        /// <summary>
        /// Unlike QC_NETFILE, this table exposes no DataColumn properties, so its column objects
        /// are taken from Columns by name.
        /// </summary>
        public class TP_D250DataTable : TaxTable<TP_D250Row> { public TP_D250DataTable() : base("TP_D250", true) { } }
        public partial class TP_D250Row : TaxRow
        {
            public TP_D250Row(DataRowBuilder rb) : base(rb) { }
            public double L03 { get => D(); set => Set(value); }
            public double L04 { get => D(); set => Set(value); }
            public double L05 { get => D(); set => Set(value); }
            public double L06 { get => D(); set => Set(value); }
            public double L07 { get => D(); set => Set(value); }
            public double L08 { get => D(); set => Set(value); }
            public double L09 { get => D(); set => Set(value); }
            public double L11 { get => D(); set => Set(value); }
            /// <summary>
            /// The column name here is a string literal, not taken from the property. Renaming L11
            /// means changing this string as well.
            /// </summary>
            public bool IsL11Null() => IsNull("L11");
            public double L12 { get => D(); set => Set(value); }
            public bool IsL12Null() => IsNull("L12");
            public double L14 { get => D(); set => Set(value); }
            public bool IsL14Null() => IsNull("L14");
            public double L15 { get => D(); set => Set(value); }
            public double L16_1 { get => D(); set => Set(value); }
            public double L16 { get => D(); set => Set(value); }
            /// <summary>
            /// L081 to L084 are columns in their own right, apart from L08. Their extra digits are
            /// part of the name, not an index.
            /// </summary>
            public double L082 { get => D(); set => Set(value); }
            public double L083 { get => D(); set => Set(value); }
            public double L084 { get => D(); set => Set(value); }
            public double L081 { get => D(); set => Set(value); }
            public double L10 { get => D(); set => Set(value); }
            public bool IsL10Null() => IsNull("L10");
            /// <summary>
            /// L161 and L162 likewise stand apart from L16 and L16_1.
            /// </summary>
            public double L162 { get => D(); set => Set(value); }
            public double L161 { get => D(); set => Set(value); }
            public double L12_1 { get => D(); set => Set(value); }
            public bool IsL12_1Null() => IsNull("L12_1");
        }
        #endregion
        #region TP_D462
        public TP_D462DataTable TP_D462 => (TP_D462DataTable)Tables["TP_D462"];
        public class TP_D462DataTable : TaxTable<TP_D462Row> { public TP_D462DataTable() : base("TP_D462", true) { } }
        public partial class TP_D462Row : TaxRow
        {
            public TP_D462Row(DataRowBuilder rb) : base(rb) { }
            public double L28_1 { get => D(); set => Set(value); }
            public double L28_2 { get => D(); set => Set(value); }
            public double L28 { get => D(); set => Set(value); }
            /// <summary>
            /// L28_1N and L28_2N are separate columns beside L28_1 and L28_2.
            /// </summary>
            public double L28_1N { get => D(); set => Set(value); }
            public double L28_2N { get => D(); set => Set(value); }
            public double L29 { get => D(); set => Set(value); }
            public double L08 { get => D(); set => Set(value); }
            public double L09 { get => D(); set => Set(value); }
            public double L10 { get => D(); set => Set(value); }
            public bool IsL10Null() => IsNull("L10");
            public double L15 { get => D(); set => Set(value); }
            public double L18 { get => D(); set => Set(value); }
            public double L19 { get => D(); set => Set(value); }
            public double L24 { get => D(); set => Set(value); }
            public bool IsL24Null() => IsNull("L24");
            public double L25 { get => D(); set => Set(value); }
            public double L30 { get => D(); set => Set(value); }
            public bool IsL30Null() => IsNull("L30");
            public double L_AE { get => D(); set => Set(value); }
            public double LO { get => D(); set => Set(value); }
            public double L03 { get => D(); set => Set(value); }
            public double L04 { get => D(); set => Set(value); }
            public double L06 { get => D(); set => Set(value); }
            public double L07 { get => D(); set => Set(value); }
            public double L01 { get => D(); set => Set(value); }
            public double L02 { get => D(); set => Set(value); }
            public double L05 { get => D(); set => Set(value); }
            public double L11 { get => D(); set => Set(value); }
            public bool IsL11Null() => IsNull("L11");
            public double L_RV { get => D(); set => Set(value); }
            public double L06A { get => D(); set => Set(value); }
            public double L31 { get => D(); set => Set(value); }
            public bool IsL31Null() => IsNull("L31");
            public double L32 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_F
        public TP_FDataTable TP_F => (TP_FDataTable)Tables["TP_F"];
        public class TP_FDataTable : TaxTable<TP_FRow>
        {
            public TP_FDataTable() : base("TP_F", true) { }
            /// <summary>
            /// Of the columns exposed here, Line42, Line20, Line30, Line31, Line22 and Line25 have
            /// no null test on TP_FRow; the others do.
            /// </summary>
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line31Column => Columns["Line31"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line46Column => Columns["Line46"];
        }
        public partial class TP_FRow : TaxRow
        {
            public TP_FRow(DataRowBuilder rb) : base(rb) { }
            public double Line33 { get => D(); set => Set(value); }
            public bool IsLine33Null() => IsNull("Line33");
            public double Line41 { get => D(); set => Set(value); }
            public double Line42 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
            public double Line45 { get => D(); set => Set(value); }
            public double Line60 { get => D(); set => Set(value); }
            public double Line62 { get => D(); set => Set(value); }
            public double Line20 { get => D(); set => Set(value); }
            public double Line30 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            /// <summary>
            /// The A and B suffixes (Line76A and Line76B, and so on) name separate columns, and
            /// each is assigned on its own.
            /// </summary>
            public double Line80A { get => D(); set => Set(value); }
            public double Line68 { get => D(); set => Set(value); }
            public double Line70 { get => D(); set => Set(value); }
            public double Line76A { get => D(); set => Set(value); }
            public double Line78A { get => D(); set => Set(value); }
            public double Line82A { get => D(); set => Set(value); }
            public double Line76B { get => D(); set => Set(value); }
            public double Line78B { get => D(); set => Set(value); }
            public double Line80B { get => D(); set => Set(value); }
            public double Line82B { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line22 { get => D(); set => Set(value); }
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line25 { get => D(); set => Set(value); }
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line29 { get => D(); set => Set(value); }
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line77A { get => D(); set => Set(value); }
            public double Line81B { get => D(); set => Set(value); }
            public double Line81A { get => D(); set => Set(value); }
            public double Line77B { get => D(); set => Set(value); }
            public double Line43 { get => D(); set => Set(value); }
            /// <summary>
            /// Line43_1 is a column of its own beside Line43.
            /// </summary>
            public double Line43_1 { get => D(); set => Set(value); }
            public double Line46 { get => D(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            public double Line54 { get => D(); set => Set(value); }
            public double Line56 { get => D(); set => Set(value); }
            public double Line58 { get => D(); set => Set(value); }
            public bool IsLine58Null() => IsNull("Line58");
        }
        #endregion
        #region TP_J
        public TP_JDataTable TP_J => (TP_JDataTable)Tables["TP_J"];
        public class TP_JDataTable : TaxTable<TP_JRow>
        {
            public TP_JDataTable() : base("TP_J", true) { }
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line80Column => Columns["Line80"];
            public DataColumn Line81Column => Columns["Line81"];
            public DataColumn Line87Column => Columns["Line87"];
        }
        public partial class TP_JRow : TaxRow
        {
            public TP_JRow(DataRowBuilder rb) : base(rb) { }
            public double Line89 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line31_1 { get => D(); set => Set(value); }
            /// <summary>
            /// AdStr, AdStr1 and AdStr2 are text, and only AdStr has a null test.
            /// </summary>
            public string AdStr { get => S(); set => Set(value); }
            public bool IsAdStrNull() => IsNull("AdStr");
            public string AdStr1 { get => S(); set => Set(value); }
            public string AdStr2 { get => S(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            /// <summary>
            /// Mar to Dec each have seven numbered columns, Mar1 to Mar7 and so on. The Jan and Feb
            /// columns sit at the end of the row, next to Line22_2 to Line22_7.
            /// </summary>
            public double Mar2 { get => D(); set => Set(value); }
            public double Mar3 { get => D(); set => Set(value); }
            public double Mar4 { get => D(); set => Set(value); }
            public double Mar5 { get => D(); set => Set(value); }
            public double Mar6 { get => D(); set => Set(value); }
            public double Mar7 { get => D(); set => Set(value); }
            public double Mar1 { get => D(); set => Set(value); }
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Apr2 { get => D(); set => Set(value); }
            public double Apr3 { get => D(); set => Set(value); }
            public double Apr4 { get => D(); set => Set(value); }
            public double Apr5 { get => D(); set => Set(value); }
            public double Apr6 { get => D(); set => Set(value); }
            public double Apr7 { get => D(); set => Set(value); }
            public double Apr1 { get => D(); set => Set(value); }
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double May2 { get => D(); set => Set(value); }
            public double May3 { get => D(); set => Set(value); }
            public double May4 { get => D(); set => Set(value); }
            public double May5 { get => D(); set => Set(value); }
            public double May6 { get => D(); set => Set(value); }
            public double May7 { get => D(); set => Set(value); }
            public double May1 { get => D(); set => Set(value); }
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Jun2 { get => D(); set => Set(value); }
            public double Jun3 { get => D(); set => Set(value); }
            public double Jun4 { get => D(); set => Set(value); }
            public double Jun5 { get => D(); set => Set(value); }
            public double Jun6 { get => D(); set => Set(value); }
            public double Jun7 { get => D(); set => Set(value); }
            public double Jun1 { get => D(); set => Set(value); }
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Jul2 { get => D(); set => Set(value); }
            public double Jul3 { get => D(); set => Set(value); }
            public double Jul4 { get => D(); set => Set(value); }
            public double Jul5 { get => D(); set => Set(value); }
            public double Jul6 { get => D(); set => Set(value); }
            public double Jul7 { get => D(); set => Set(value); }
            public double Jul1 { get => D(); set => Set(value); }
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Aug2 { get => D(); set => Set(value); }
            public double Aug3 { get => D(); set => Set(value); }
            public double Aug4 { get => D(); set => Set(value); }
            public double Aug5 { get => D(); set => Set(value); }
            public double Aug6 { get => D(); set => Set(value); }
            public double Aug7 { get => D(); set => Set(value); }
            public double Aug1 { get => D(); set => Set(value); }
            /// <summary>
            /// ck3 to ck6 are text, while ck1 and ck2 further down are double. Assign each with its
            /// own type.
            /// </summary>
            public string ck4 { get => S(); set => Set(value); }
            public bool Isck4Null() => IsNull("ck4");
            public string ck5 { get => S(); set => Set(value); }
            public bool Isck5Null() => IsNull("ck5");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Sep2 { get => D(); set => Set(value); }
            public double Sep3 { get => D(); set => Set(value); }
            public double Sep4 { get => D(); set => Set(value); }
            public double Sep5 { get => D(); set => Set(value); }
            public double Sep6 { get => D(); set => Set(value); }
            public double Sep7 { get => D(); set => Set(value); }
            public double Sep1 { get => D(); set => Set(value); }
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public double Oct2 { get => D(); set => Set(value); }
            public double Oct3 { get => D(); set => Set(value); }
            public double Oct4 { get => D(); set => Set(value); }
            public double Oct5 { get => D(); set => Set(value); }
            public double Oct6 { get => D(); set => Set(value); }
            public double Oct7 { get => D(); set => Set(value); }
            public double Oct1 { get => D(); set => Set(value); }
            public double Line20 { get => D(); set => Set(value); }
            public double Nov2 { get => D(); set => Set(value); }
            public double Nov3 { get => D(); set => Set(value); }
            public double Nov4 { get => D(); set => Set(value); }
            public double Nov5 { get => D(); set => Set(value); }
            public double Nov6 { get => D(); set => Set(value); }
            public double Nov7 { get => D(); set => Set(value); }
            public double Nov1 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Dec2 { get => D(); set => Set(value); }
            public double Dec3 { get => D(); set => Set(value); }
            public double Dec4 { get => D(); set => Set(value); }
            public double Dec5 { get => D(); set => Set(value); }
            public double Dec6 { get => D(); set => Set(value); }
            public double Dec7 { get => D(); set => Set(value); }
            public double Dec1 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line30_1 { get => D(); set => Set(value); }
            public double Line33_1 { get => D(); set => Set(value); }
            public double Line32_1 { get => D(); set => Set(value); }
            public bool IsLine32_1Null() => IsNull("Line32_1");
            public double Line31_2 { get => D(); set => Set(value); }
            public double Line30_2 { get => D(); set => Set(value); }
            public double Line33_2 { get => D(); set => Set(value); }
            public double Line32_2 { get => D(); set => Set(value); }
            public bool IsLine32_2Null() => IsNull("Line32_2");
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line74 { get => D(); set => Set(value); }
            public double Line50 { get => D(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line54 { get => D(); set => Set(value); }
            public double Line56 { get => D(); set => Set(value); }
            public double Line75 { get => D(); set => Set(value); }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line80 { get => D(); set => Set(value); }
            public double Line81 { get => D(); set => Set(value); }
            public bool IsLine81Null() => IsNull("Line81");
            public double Line82 { get => D(); set => Set(value); }
            public double Line83 { get => D(); set => Set(value); }
            public double Line84 { get => D(); set => Set(value); }
            public double Line87 { get => D(); set => Set(value); }
            public double Line88 { get => D(); set => Set(value); }
            public double Line89_1 { get => D(); set => Set(value); }
            public double Line90 { get => D(); set => Set(value); }
            public double ck1 { get => D(); set => Set(value); }
            public bool Isck1Null() => IsNull("ck1");
            public double ck2 { get => D(); set => Set(value); }
            public bool Isck2Null() => IsNull("ck2");
            public string ck3 { get => S(); set => Set(value); }
            public bool Isck3Null() => IsNull("ck3");
            /// <summary>
            /// PC is text here, while TP78 declares its own PC as double.
            /// </summary>
            public string PC { get => S(); set => Set(value); }
            public bool IsPCNull() => IsNull("PC");
            public string ck6 { get => S(); set => Set(value); }
            public bool Isck6Null() => IsNull("ck6");
            public string AdNum { get => S(); set => Set(value); }
            public bool IsAdNumNull() => IsNull("AdNum");
            public string AdCity { get => S(); set => Set(value); }
            public bool IsAdCityNull() => IsNull("AdCity");
            public string Phone { get => S(); set => Set(value); }
            public bool IsPhoneNull() => IsNull("Phone");
            public double Line22_2 { get => D(); set => Set(value); }
            public double Jan2 { get => D(); set => Set(value); }
            public double Feb2 { get => D(); set => Set(value); }
            public double Line22_3 { get => D(); set => Set(value); }
            public double Jan3 { get => D(); set => Set(value); }
            public double Feb3 { get => D(); set => Set(value); }
            public double Line22_4 { get => D(); set => Set(value); }
            public double Jan4 { get => D(); set => Set(value); }
            public double Feb4 { get => D(); set => Set(value); }
            public double Line22_5 { get => D(); set => Set(value); }
            public double Jan5 { get => D(); set => Set(value); }
            public double Feb5 { get => D(); set => Set(value); }
            public double Line22_6 { get => D(); set => Set(value); }
            public double Jan6 { get => D(); set => Set(value); }
            public double Feb6 { get => D(); set => Set(value); }
            public double Line22_7 { get => D(); set => Set(value); }
            public double Jan7 { get => D(); set => Set(value); }
            public double Feb7 { get => D(); set => Set(value); }
            public double Jan1 { get => D(); set => Set(value); }
            public double Feb1 { get => D(); set => Set(value); }
        }
        #endregion
        #region RL2
        public RL2DataTable RL2 => (RL2DataTable)Tables["RL2"];
        public class RL2DataTable : TaxTable<RL2Row>
        {
            /// <summary>
            /// This table passes false to TaxTable, as do all the RL tables, TP1029_AE, TP1029_AE1,
            /// TP_A_C, TP_A_A, TP_A_B, TP_A_D, TPZ1029MD5 and TP348. Every other table in this file
            /// passes true.
            /// </summary>
            public RL2DataTable() : base("RL2", false) { }
            public DataColumn LineAColumn => Columns["LineA"];
            public DataColumn LineB1Column => Columns["LineB1"];
            public DataColumn LineB2Column => Columns["LineB2"];
            public DataColumn LineK1Column => Columns["LineK1"];
            public DataColumn LineC1Column => Columns["LineC1"];
            public DataColumn LineDColumn => Columns["LineD"];
            public DataColumn LineEColumn => Columns["LineE"];
            public DataColumn LineHColumn => Columns["LineH"];
            public DataColumn LineMColumn => Columns["LineM"];
            public DataColumn LineJColumn => Columns["LineJ"];
            public DataColumn LineSColumn => Columns["LineS"];
        }
        public partial class RL2Row : TaxRow
        {
            public RL2Row(DataRowBuilder rb) : base(rb) { }
            public double LineA { get => D(); set => Set(value); }
            public bool IsLineANull() => IsNull("LineA");
            public double LineB1 { get => D(); set => Set(value); }
            public bool IsLineB1Null() => IsNull("LineB1");
            public double LineB2 { get => D(); set => Set(value); }
            public bool IsLineB2Null() => IsNull("LineB2");
            public double LineK1 { get => D(); set => Set(value); }
            public bool IsLineK1Null() => IsNull("LineK1");
            public double LineC1 { get => D(); set => Set(value); }
            public bool IsLineC1Null() => IsNull("LineC1");
            /// <summary>
            /// LineC2, LineF, LineG, LineI, LineK2, LineL, LineO and Line235 have null tests but no
            /// DataColumn property on RL2DataTable.
            /// </summary>
            public double LineC2 { get => D(); set => Set(value); }
            public bool IsLineC2Null() => IsNull("LineC2");
            public double LineD { get => D(); set => Set(value); }
            public bool IsLineDNull() => IsNull("LineD");
            public double LineE { get => D(); set => Set(value); }
            public bool IsLineENull() => IsNull("LineE");
            public double LineF { get => D(); set => Set(value); }
            public bool IsLineFNull() => IsNull("LineF");
            public double LineG { get => D(); set => Set(value); }
            public bool IsLineGNull() => IsNull("LineG");
            public double LineH { get => D(); set => Set(value); }
            public bool IsLineHNull() => IsNull("LineH");
            public double LineI { get => D(); set => Set(value); }
            public bool IsLineINull() => IsNull("LineI");
            public double LineK2 { get => D(); set => Set(value); }
            public bool IsLineK2Null() => IsNull("LineK2");
            public double LineL { get => D(); set => Set(value); }
            public bool IsLineLNull() => IsNull("LineL");
            public double LineO { get => D(); set => Set(value); }
            public bool IsLineONull() => IsNull("LineO");
            public double LineM { get => D(); set => Set(value); }
            public bool IsLineMNull() => IsNull("LineM");
            public double Line235 { get => D(); set => Set(value); }
            public bool IsLine235Null() => IsNull("Line235");
            public double LineJ { get => D(); set => Set(value); }
            public bool IsLineJNull() => IsNull("LineJ");
            /// <summary>
            /// LineS is the only column of this row without a null test.
            /// </summary>
            public double LineS { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_GR
        public TP_GRDataTable TP_GR => (TP_GRDataTable)Tables["TP_GR"];
        public class TP_GRDataTable : TaxTable<TP_GRRow> { public TP_GRDataTable() : base("TP_GR", true) { } }
        public partial class TP_GRRow : TaxRow
        {
            public TP_GRRow(DataRowBuilder rb) : base(rb) { }
            public double L401_1 { get => D(); set => Set(value); }
            public double L105_1 { get => D(); set => Set(value); }
            public double L105_2 { get => D(); set => Set(value); }
            public double L105_3 { get => D(); set => Set(value); }
            public double L201_1 { get => D(); set => Set(value); }
            /// <summary>
            /// L201_1_1 and L201_1_2 are columns of their own, not parts of L201_1.
            /// </summary>
            public double L201_1_1 { get => D(); set => Set(value); }
            public double L201_1_2 { get => D(); set => Set(value); }
            public double L201_2 { get => D(); set => Set(value); }
            public double L201_3 { get => D(); set => Set(value); }
            public double L201_4 { get => D(); set => Set(value); }
            public double L201_5 { get => D(); set => Set(value); }
            public double L201_6 { get => D(); set => Set(value); }
            public double L201_7 { get => D(); set => Set(value); }
            public double L201_8 { get => D(); set => Set(value); }
            public double L201_9 { get => D(); set => Set(value); }
            public double L142_5 { get => D(); set => Set(value); }
            public double L445_21 { get => D(); set => Set(value); }
            public double L445_37 { get => D(); set => Set(value); }
            public double L445_41 { get => D(); set => Set(value); }
            public double L225_5 { get => D(); set => Set(value); }
            public double L445_50 { get => D(); set => Set(value); }
            public double L248_1 { get => D(); set => Set(value); }
            public double L248_2 { get => D(); set => Set(value); }
            public double L248_3 { get => D(); set => Set(value); }
            public double L248_4 { get => D(); set => Set(value); }
            public double L248_5 { get => D(); set => Set(value); }
            public double L248_6 { get => D(); set => Set(value); }
            public double L248_7 { get => D(); set => Set(value); }
            public double L297_7 { get => D(); set => Set(value); }
            public double L142_1 { get => D(); set => Set(value); }
            public double L142_4 { get => D(); set => Set(value); }
            public double L142_2 { get => D(); set => Set(value); }
            public double L142_3 { get => D(); set => Set(value); }
            public double L225_1 { get => D(); set => Set(value); }
            public double L225_4 { get => D(); set => Set(value); }
            public double L225_2 { get => D(); set => Set(value); }
            public double L225_3 { get => D(); set => Set(value); }
            public double L297_1 { get => D(); set => Set(value); }
            public double L297_3 { get => D(); set => Set(value); }
            public double L297_4 { get => D(); set => Set(value); }
            public double L297_2 { get => D(); set => Set(value); }
            public double L297_5 { get => D(); set => Set(value); }
            public double L297_6 { get => D(); set => Set(value); }
            /// <summary>
            /// The letters A to D in L401A_n to L401D_n mark four parallel sets with suffixes 2, 3,
            /// 4, 6, 7 and 8. None of the sets has suffix 1 or 5, and L401_1 is a separate column.
            /// </summary>
            public double L401D_2 { get => D(); set => Set(value); }
            public double L401D_3 { get => D(); set => Set(value); }
            public double L401D_4 { get => D(); set => Set(value); }
            public double L401D_6 { get => D(); set => Set(value); }
            public double L401D_7 { get => D(); set => Set(value); }
            public double L401D_8 { get => D(); set => Set(value); }
            public double L401C_2 { get => D(); set => Set(value); }
            public double L401C_3 { get => D(); set => Set(value); }
            public double L401C_4 { get => D(); set => Set(value); }
            public double L401C_6 { get => D(); set => Set(value); }
            public double L401C_7 { get => D(); set => Set(value); }
            public double L401C_8 { get => D(); set => Set(value); }
            public double L401B_2 { get => D(); set => Set(value); }
            public double L401B_3 { get => D(); set => Set(value); }
            public double L401B_4 { get => D(); set => Set(value); }
            public double L401B_6 { get => D(); set => Set(value); }
            public double L401B_7 { get => D(); set => Set(value); }
            public double L401B_8 { get => D(); set => Set(value); }
            public double L401A_2 { get => D(); set => Set(value); }
            public double L401A_3 { get => D(); set => Set(value); }
            public double L401A_4 { get => D(); set => Set(value); }
            public double L401A_6 { get => D(); set => Set(value); }
            public double L401A_7 { get => D(); set => Set(value); }
            public double L401A_8 { get => D(); set => Set(value); }
            public double L414_1 { get => D(); set => Set(value); }
            /// <summary>
            /// L414_1, L414_2, L391_4_1 and L391_11_1 are the only columns of this row with null
            /// tests.
            /// </summary>
            public bool IsL414_1Null() => IsNull("L414_1");
            public double L414_2 { get => D(); set => Set(value); }
            public bool IsL414_2Null() => IsNull("L414_2");
            public double L414_3 { get => D(); set => Set(value); }
            public double L414_10 { get => D(); set => Set(value); }
            public double L414_11 { get => D(); set => Set(value); }
            public double L414_14 { get => D(); set => Set(value); }
            public double L432_1 { get => D(); set => Set(value); }
            public double L432_2 { get => D(); set => Set(value); }
            public double L432_5 { get => D(); set => Set(value); }
            public double L432_6 { get => D(); set => Set(value); }
            public double L432_7 { get => D(); set => Set(value); }
            public double L432_8 { get => D(); set => Set(value); }
            public double L432_10 { get => D(); set => Set(value); }
            public double L432_9 { get => D(); set => Set(value); }
            public double L432_11 { get => D(); set => Set(value); }
            public double L432_4 { get => D(); set => Set(value); }
            public double L432_14 { get => D(); set => Set(value); }
            public double L432_15 { get => D(); set => Set(value); }
            public double L432_16 { get => D(); set => Set(value); }
            public double L432_17 { get => D(); set => Set(value); }
            public double L432_19 { get => D(); set => Set(value); }
            public double L432_20 { get => D(); set => Set(value); }
            public double L432_18 { get => D(); set => Set(value); }
            public double L432_21 { get => D(); set => Set(value); }
            public double L432_24 { get => D(); set => Set(value); }
            public double L432_25 { get => D(); set => Set(value); }
            public double L432_26 { get => D(); set => Set(value); }
            public double L432_27 { get => D(); set => Set(value); }
            public double L432_28 { get => D(); set => Set(value); }
            public double L432_29 { get => D(); set => Set(value); }
            public double L432_30 { get => D(); set => Set(value); }
            public double L432_31 { get => D(); set => Set(value); }
            public double L432_32 { get => D(); set => Set(value); }
            public double L445_1 { get => D(); set => Set(value); }
            public double L445_3 { get => D(); set => Set(value); }
            public double L445_4 { get => D(); set => Set(value); }
            public double L445_5 { get => D(); set => Set(value); }
            public double L445_6 { get => D(); set => Set(value); }
            public double L445_7 { get => D(); set => Set(value); }
            public double L445_8 { get => D(); set => Set(value); }
            public double L445_15 { get => D(); set => Set(value); }
            public double L445_16 { get => D(); set => Set(value); }
            public double L445_17 { get => D(); set => Set(value); }
            public double L445_18 { get => D(); set => Set(value); }
            public double L445_19 { get => D(); set => Set(value); }
            public double L445_20 { get => D(); set => Set(value); }
            public double L445_2 { get => D(); set => Set(value); }
            public double L445_40 { get => D(); set => Set(value); }
            public double L445_42 { get => D(); set => Set(value); }
            public double L445_43 { get => D(); set => Set(value); }
            public double L445_44 { get => D(); set => Set(value); }
            public double L445_45 { get => D(); set => Set(value); }
            public double L445_46 { get => D(); set => Set(value); }
            public double L466_1 { get => D(); set => Set(value); }
            public double L466_2_1 { get => D(); set => Set(value); }
            public double L466_2 { get => D(); set => Set(value); }
            public double L466_3 { get => D(); set => Set(value); }
            public double L466_5 { get => D(); set => Set(value); }
            public double L466_6 { get => D(); set => Set(value); }
            public double L466_7 { get => D(); set => Set(value); }
            public double L466_8 { get => D(); set => Set(value); }
            public double L466_9 { get => D(); set => Set(value); }
            public double L466_10 { get => D(); set => Set(value); }
            public double L466_15 { get => D(); set => Set(value); }
            public double L466_20 { get => D(); set => Set(value); }
            public double L466_21 { get => D(); set => Set(value); }
            public double L466_22 { get => D(); set => Set(value); }
            public double L466_23 { get => D(); set => Set(value); }
            public double L466_24 { get => D(); set => Set(value); }
            public double L466_25 { get => D(); set => Set(value); }
            public double L466_26 { get => D(); set => Set(value); }
            public double L466_27 { get => D(); set => Set(value); }
            public double L466_28 { get => D(); set => Set(value); }
            public double L466_29 { get => D(); set => Set(value); }
            public double L466_30 { get => D(); set => Set(value); }
            public double L391_3 { get => D(); set => Set(value); }
            public double L391_6 { get => D(); set => Set(value); }
            public double L391_13 { get => D(); set => Set(value); }
            public double L391_27 { get => D(); set => Set(value); }
            public double L391_2 { get => D(); set => Set(value); }
            public double L391_4 { get => D(); set => Set(value); }
            public double L391_11 { get => D(); set => Set(value); }
            public double L391_1 { get => D(); set => Set(value); }
            public double L391_5 { get => D(); set => Set(value); }
            /// <summary>
            /// L3911 to L3915 have no underscore and are columns apart from L391_1, L391_11 and the
            /// rest.
            /// </summary>
            public double L3911 { get => D(); set => Set(value); }
            public double L391_7 { get => D(); set => Set(value); }
            public double L391_10 { get => D(); set => Set(value); }
            public double L391_12 { get => D(); set => Set(value); }
            public double L3912 { get => D(); set => Set(value); }
            public double L3913 { get => D(); set => Set(value); }
            public double L3914 { get => D(); set => Set(value); }
            public double L3915 { get => D(); set => Set(value); }
            public double L391_14 { get => D(); set => Set(value); }
            public double L391_15 { get => D(); set => Set(value); }
            public double L391_16 { get => D(); set => Set(value); }
            public double L391_18 { get => D(); set => Set(value); }
            public double L391_19 { get => D(); set => Set(value); }
            public double L391_20 { get => D(); set => Set(value); }
            public double L391_22 { get => D(); set => Set(value); }
            public double L391_24 { get => D(); set => Set(value); }
            public double L391_25 { get => D(); set => Set(value); }
            public double L391_35 { get => D(); set => Set(value); }
            public double L391_26 { get => D(); set => Set(value); }
            public double L391_28 { get => D(); set => Set(value); }
            public double L391_29 { get => D(); set => Set(value); }
            public double L391_30 { get => D(); set => Set(value); }
            public double L391_37 { get => D(); set => Set(value); }
            public double L391_38_1 { get => D(); set => Set(value); }
            public double L391_38 { get => D(); set => Set(value); }
            public double L391_39 { get => D(); set => Set(value); }
            public double L391_40 { get => D(); set => Set(value); }
            /// <summary>
            /// L391_11_2, L391_4_2, L391_4_1 and L391_11_1 are the only text columns in this row;
            /// all the others are double.
            /// </summary>
            public string L391_11_2 { get => S(); set => Set(value); }
            public string L391_4_2 { get => S(); set => Set(value); }
            public string L391_4_1 { get => S(); set => Set(value); }
            public bool IsL391_4_1Null() => IsNull("L391_4_1");
            public string L391_11_1 { get => S(); set => Set(value); }
            public bool IsL391_11_1Null() => IsNull("L391_11_1");
            public double L395_5 { get => D(); set => Set(value); }
            public double L395_10 { get => D(); set => Set(value); }
            public double L395_11 { get => D(); set => Set(value); }
            public double L395_7 { get => D(); set => Set(value); }
            public double L395_9 { get => D(); set => Set(value); }
            public double L395_12 { get => D(); set => Set(value); }
            public double L395_1 { get => D(); set => Set(value); }
            public double L395_2 { get => D(); set => Set(value); }
            public double L395_3 { get => D(); set => Set(value); }
            public double L395_4 { get => D(); set => Set(value); }
            public double L395_6 { get => D(); set => Set(value); }
            public double L395_8 { get => D(); set => Set(value); }
            public double L395_1_1 { get => D(); set => Set(value); }
            public double L395_3_1 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_T
        public TP_TDataTable TP_T => (TP_TDataTable)Tables["TP_T"];
        public class TP_TDataTable : TaxTable<TP_TRow>
        {
            public TP_TDataTable() : base("TP_T", true) { }
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line46Column => Columns["Line46"];
            public DataColumn Line66Column => Columns["Line66"];
            public DataColumn Line51Column => Columns["Line51"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line39Column => Columns["Line39"];
            public DataColumn Line42Column => Columns["Line42"];
        }
        public partial class TP_TRow : TaxRow
        {
            public TP_TRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// T4061 and T4062 are text, and only T4061 has a null test.
            /// </summary>
            public string T4061 { get => S(); set => Set(value); }
            public bool IsT4061Null() => IsNull("T4061");
            public double Line38 { get => D(); set => Set(value); }
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line46 { get => D(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            public double Line48 { get => D(); set => Set(value); }
            public double Line68 { get => D(); set => Set(value); }
            public double Line66 { get => D(); set => Set(value); }
            public double Line40_6 { get => D(); set => Set(value); }
            public string T4062 { get => S(); set => Set(value); }
            public double Line40_7 { get => D(); set => Set(value); }
            public double Line41 { get => D(); set => Set(value); }
            public double Line51 { get => D(); set => Set(value); }
            public bool IsLine51Null() => IsNull("Line51");
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line50 { get => D(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
            public double Line52_1 { get => D(); set => Set(value); }
            public double Line53 { get => D(); set => Set(value); }
            public double Line54 { get => D(); set => Set(value); }
            public double Line56 { get => D(); set => Set(value); }
            public double Line58 { get => D(); set => Set(value); }
            public bool IsLine58Null() => IsNull("Line58");
            public double Line60 { get => D(); set => Set(value); }
            public double Line62 { get => D(); set => Set(value); }
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line37 { get => D(); set => Set(value); }
            public bool IsLine37Null() => IsNull("Line37");
            public double Line39 { get => D(); set => Set(value); }
            public double Line42 { get => D(); set => Set(value); }
            public double Line43 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
            public double Line44_1 { get => D(); set => Set(value); }
            public bool IsLine44_1Null() => IsNull("Line44_1");
            public double Line45 { get => D(); set => Set(value); }
            public double Line47 { get => D(); set => Set(value); }
            /// <summary>
            /// T54, T51, T58 and T66 are separate columns from Line54, Line51, Line58 and Line66.
            /// </summary>
            public double T54 { get => D(); set => Set(value); }
            public double T51 { get => D(); set => Set(value); }
            public double T58 { get => D(); set => Set(value); }
            public double T66 { get => D(); set => Set(value); }
            public string Fname { get => S(); set => Set(value); }
            public bool IsFnameNull() => IsNull("Fname");
            public string Lname { get => S(); set => Set(value); }
            public bool IsLnameNull() => IsNull("Lname");
            public string Rel { get => S(); set => Set(value); }
            public bool IsRelNull() => IsNull("Rel");
        }
        #endregion
        #region TP_R
        public TP_RDataTable TP_R => (TP_RDataTable)Tables["TP_R"];
        public class TP_RDataTable : TaxTable<TP_RRow>
        {
            public TP_RDataTable() : base("TP_R", true) { }
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line31Column => Columns["Line31"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn PSLine64Column => Columns["PSLine64"];
            public DataColumn L64Column => Columns["L64"];
        }
        public partial class TP_RRow : TaxRow
        {
            public TP_RRow(DataRowBuilder rb) : base(rb) { }
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            /// <summary>
            /// Line34P is a column of its own beside Line34, and only Line34 has a null test.
            /// </summary>
            public double Line34P { get => D(); set => Set(value); }
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line30 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
            public double Line38 { get => D(); set => Set(value); }
            public double Line32 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public string L4391 { get => S(); set => Set(value); }
            public double Line33 { get => D(); set => Set(value); }
            public bool IsLine33Null() => IsNull("Line33");
            public double Line35 { get => D(); set => Set(value); }
            public bool IsLine35Null() => IsNull("Line35");
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line37 { get => D(); set => Set(value); }
            public bool IsLine37Null() => IsNull("Line37");
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line42 { get => D(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            /// <summary>
            /// Line14d and Line14 are separate columns that differ only by the trailing d. Only
            /// Line14 has a null test.
            /// </summary>
            public double Line14d { get => D(); set => Set(value); }
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line20 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            /// <summary>
            /// PSLine64 and L64 are two columns, and both have DataColumn properties above.
            /// </summary>
            public double PSLine64 { get => D(); set => Set(value); }
            public double L64 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_D
        public TP_DDataTable TP_D => (TP_DDataTable)Tables["TP_D"];
        public partial class TP_DDataTable : TaxTable<TP_DRow>
        {
            public TP_DDataTable() : base("TP_D", true) { }
            public DataColumn Line123Column => Columns["Line123"];
            public DataColumn Line51Column => Columns["Line51"];
            public DataColumn Line31Column => Columns["Line31"];
            public DataColumn Line106Column => Columns["Line106"];
            public DataColumn Line107Column => Columns["Line107"];
            public DataColumn Line105Column => Columns["Line105"];
            public DataColumn Line130Column => Columns["Line130"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line154Column => Columns["Line154"];
            public DataColumn Line199Column => Columns["Line199"];
            public DataColumn Line201Column => Columns["Line201"];
            public DataColumn Line205Column => Columns["Line205"];
            public DataColumn Line236Column => Columns["Line236"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line18Column => Columns["Line18"];
        }
        public partial class TP_DRow : TaxRow
        {
            public TP_DRow(DataRowBuilder rb) : base(rb) { }
            public double Line245 { get => D(); set => Set(value); }
            public double Line123 { get => D(); set => Set(value); }
            public double Line275 { get => D(); set => Set(value); }
            public double Line51 { get => D(); set => Set(value); }
            public bool IsLine51Null() => IsNull("Line51");
            /// <summary>
            /// Line449 is the only int property in this file, so Set gets an int here. Line449N
            /// below is a separate double column.
            /// </summary>
            public int Line449 { get => I(); set => Set(value); }
            /// <summary>
            /// L397_D is text, while L397_1, Line397_1 and Line397 are double. The prefixes L and
            /// Line name different columns.
            /// </summary>
            public string L397_D { get => S(); set => Set(value); }
            public bool IsL397_DNull() => IsNull("L397_D");
            public double Line454 { get => D(); set => Set(value); }
            public string Line437 { get => S(); set => Set(value); }
            public bool IsLine437Null() => IsNull("Line437");
            public double Line122 { get => D(); set => Set(value); }
            public double Line293 { get => D(); set => Set(value); }
            public double Line241_2 { get => D(); set => Set(value); }
            public double Line241 { get => D(); set => Set(value); }
            public double Line462 { get => D(); set => Set(value); }
            public double Line224 { get => D(); set => Set(value); }
            public string Lg { get => S(); set => Set(value); }
            /// <summary>
            /// Line31 is text although TP_DDataTable gives it a DataColumn property like the
            /// numeric lines. The same holds for Line13, Line18 and Line52.
            /// </summary>
            public string Line31 { get => S(); set => Set(value); }
            public string SP { get => S(); set => Set(value); }
            public string SN { get => S(); set => Set(value); }
            public string AuthNum { get => S(); set => Set(value); }
            public string Line18_1 { get => S(); set => Set(value); }
            public bool IsLine18_1Null() => IsNull("Line18_1");
            public string Line18_2 { get => S(); set => Set(value); }
            public bool IsLine18_2Null() => IsNull("Line18_2");
            public double Line149 { get => D(); set => Set(value); }
            public double Line295_1 { get => D(); set => Set(value); }
            public double Line165 { get => D(); set => Set(value); }
            public double Line106 { get => D(); set => Set(value); }
            public double Line153 { get => D(); set => Set(value); }
            public double Line169 { get => D(); set => Set(value); }
            public double Line206 { get => D(); set => Set(value); }
            public double Line101 { get => D(); set => Set(value); }
            public double Line107 { get => D(); set => Set(value); }
            public double Line105 { get => D(); set => Set(value); }
            public string Line95 { get => S(); set => Set(value); }
            public double Line96_1 { get => D(); set => Set(value); }
            public double Line98_1 { get => D(); set => Set(value); }
            public bool IsLine98_1Null() => IsNull("Line98_1");
            public double Line100 { get => D(); set => Set(value); }
            public bool IsLine100Null() => IsNull("Line100");
            public double Line101_1 { get => D(); set => Set(value); }
            public string Line94 { get => S(); set => Set(value); }
            public double Line101_2 { get => D(); set => Set(value); }
            public double Line102_1 { get => D(); set => Set(value); }
            public double Line102 { get => D(); set => Set(value); }
            public double Line102_2 { get => D(); set => Set(value); }
            public double Line110 { get => D(); set => Set(value); }
            public double Line111 { get => D(); set => Set(value); }
            public double Line114 { get => D(); set => Set(value); }
            public double Line119 { get => D(); set => Set(value); }
            public double Line350 { get => D(); set => Set(value); }
            public double Line128_1 { get => D(); set => Set(value); }
            public double Line1286a1 { get => D(); set => Set(value); }
            public double Line128_2 { get => D(); set => Set(value); }
            public double Line1286b1 { get => D(); set => Set(value); }
            public double Line166 { get => D(); set => Set(value); }
            public bool IsLine166Null() => IsNull("Line166");
            public double Line167 { get => D(); set => Set(value); }
            public double Line128 { get => D(); set => Set(value); }
            public double Line130_1 { get => D(); set => Set(value); }
            public double Line130_3 { get => D(); set => Set(value); }
            public double Line130 { get => D(); set => Set(value); }
            public double Line130_2 { get => D(); set => Set(value); }
            public double Line142 { get => D(); set => Set(value); }
            public double Line147 { get => D(); set => Set(value); }
            public double Line289T { get => D(); set => Set(value); }
            public double Line289 { get => D(); set => Set(value); }
            public double Line289_1 { get => D(); set => Set(value); }
            public double Line289C { get => D(); set => Set(value); }
            public double Line148 { get => D(); set => Set(value); }
            public string L511 { get => S(); set => Set(value); }
            public double Line278 { get => D(); set => Set(value); }
            public double Line276 { get => D(); set => Set(value); }
            public double Line279 { get => D(); set => Set(value); }
            public double Line287 { get => D(); set => Set(value); }
            public double Line287_1 { get => D(); set => Set(value); }
            public double Line287_2 { get => D(); set => Set(value); }
            public double Line287_3 { get => D(); set => Set(value); }
            public double Line286 { get => D(); set => Set(value); }
            public double Line293_1 { get => D(); set => Set(value); }
            public double Line293_2 { get => D(); set => Set(value); }
            public double Line295_2 { get => D(); set => Set(value); }
            public double Line295_4 { get => D(); set => Set(value); }
            public double Line295 { get => D(); set => Set(value); }
            public double Line295_3 { get => D(); set => Set(value); }
            public double Line295_5 { get => D(); set => Set(value); }
            public double Line297 { get => D(); set => Set(value); }
            public double Line292 { get => D(); set => Set(value); }
            public double Line298 { get => D(); set => Set(value); }
            public double Line290 { get => D(); set => Set(value); }
            public double Line299 { get => D(); set => Set(value); }
            public double Line358 { get => D(); set => Set(value); }
            public double Line359 { get => D(); set => Set(value); }
            public double Line376 { get => D(); set => Set(value); }
            public double Line431 { get => D(); set => Set(value); }
            public double Line377 { get => D(); set => Set(value); }
            public double Line361 { get => D(); set => Set(value); }
            public double Line367 { get => D(); set => Set(value); }
            public double Line377_1 { get => D(); set => Set(value); }
            public double Line388 { get => D(); set => Set(value); }
            public double Line378 { get => D(); set => Set(value); }
            public double Line381 { get => D(); set => Set(value); }
            public double Line385 { get => D(); set => Set(value); }
            public double Line389 { get => D(); set => Set(value); }
            public double Line390 { get => D(); set => Set(value); }
            public string Line3901 { get => S(); set => Set(value); }
            public double Line397_1 { get => D(); set => Set(value); }
            public double L397_1 { get => D(); set => Set(value); }
            public double Line397 { get => D(); set => Set(value); }
            public double Line396 { get => D(); set => Set(value); }
            public double Line399 { get => D(); set => Set(value); }
            public double Line391 { get => D(); set => Set(value); }
            public double Line392 { get => D(); set => Set(value); }
            public double Line395 { get => D(); set => Set(value); }
            public double Line398 { get => D(); set => Set(value); }
            public double Line398_1 { get => D(); set => Set(value); }
            public double Line406 { get => D(); set => Set(value); }
            public double Line413 { get => D(); set => Set(value); }
            public double Line401 { get => D(); set => Set(value); }
            public double Line430 { get => D(); set => Set(value); }
            public double Line415 { get => D(); set => Set(value); }
            public double Line422 { get => D(); set => Set(value); }
            public double Line425 { get => D(); set => Set(value); }
            public double Line414 { get => D(); set => Set(value); }
            public double Line424 { get => D(); set => Set(value); }
            public double Line451_3 { get => D(); set => Set(value); }
            public double Line438 { get => D(); set => Set(value); }
            public double Line439 { get => D(); set => Set(value); }
            public double Line477 { get => D(); set => Set(value); }
            public double Line441 { get => D(); set => Set(value); }
            public double Line443_6 { get => D(); set => Set(value); }
            public double Line443 { get => D(); set => Set(value); }
            public double Line443_1 { get => D(); set => Set(value); }
            public double Line443_2 { get => D(); set => Set(value); }
            public double Line443_3 { get => D(); set => Set(value); }
            public double Line443_4 { get => D(); set => Set(value); }
            public double Line443_5 { get => D(); set => Set(value); }
            public double Line442 { get => D(); set => Set(value); }
            public double Line445 { get => D(); set => Set(value); }
            public double Line447 { get => D(); set => Set(value); }
            public double Line446 { get => D(); set => Set(value); }
            public double Line450 { get => D(); set => Set(value); }
            public double Line432 { get => D(); set => Set(value); }
            public double Line451 { get => D(); set => Set(value); }
            public double Line451_2 { get => D(); set => Set(value); }
            public double Line451_1 { get => D(); set => Set(value); }
            public double Line456 { get => D(); set => Set(value); }
            public double Line465 { get => D(); set => Set(value); }
            public double Line452 { get => D(); set => Set(value); }
            public double Line453 { get => D(); set => Set(value); }
            public double Line455 { get => D(); set => Set(value); }
            public double Line457 { get => D(); set => Set(value); }
            public double Line458 { get => D(); set => Set(value); }
            public double Line459 { get => D(); set => Set(value); }
            public bool IsLine459Null() => IsNull("Line459");
            public double Line460 { get => D(); set => Set(value); }
            public double Line463 { get => D(); set => Set(value); }
            public double Line468 { get => D(); set => Set(value); }
            public double Line466 { get => D(); set => Set(value); }
            public double Line470 { get => D(); set => Set(value); }
            public double Line475 { get => D(); set => Set(value); }
            public double Line479 { get => D(); set => Set(value); }
            public double Line481 { get => D(); set => Set(value); }
            public double Line474 { get => D(); set => Set(value); }
            public double Line476 { get => D(); set => Set(value); }
            public string Line37 { get => S(); set => Set(value); }
            public bool IsLine37Null() => IsNull("Line37");
            public string Line52 { get => S(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line478 { get => D(); set => Set(value); }
            public double Line480 { get => D(); set => Set(value); }
            public double Line154 { get => D(); set => Set(value); }
            public double Line164 { get => D(); set => Set(value); }
            public bool IsLine164Null() => IsNull("Line164");
            public double Line199 { get => D(); set => Set(value); }
            public double Line136 { get => D(); set => Set(value); }
            public double Line139 { get => D(); set => Set(value); }
            public double Line201 { get => D(); set => Set(value); }
            public double Line205_1 { get => D(); set => Set(value); }
            public double Line205 { get => D(); set => Set(value); }
            public double Line205_2 { get => D(); set => Set(value); }
            public double Line207 { get => D(); set => Set(value); }
            public double Line214 { get => D(); set => Set(value); }
            public double Line212 { get => D(); set => Set(value); }
            public double Line225 { get => D(); set => Set(value); }
            public double Line231_1 { get => D(); set => Set(value); }
            public double Line231_2 { get => D(); set => Set(value); }
            public double Line231_3 { get => D(); set => Set(value); }
            public double Line231 { get => D(); set => Set(value); }
            public double Line236 { get => D(); set => Set(value); }
            public double Line97 { get => D(); set => Set(value); }
            public bool IsLine97Null() => IsNull("Line97");
            public double Line241_1 { get => D(); set => Set(value); }
            public double Line248_1 { get => D(); set => Set(value); }
            public double Line248 { get => D(); set => Set(value); }
            public double Line98 { get => D(); set => Set(value); }
            public bool IsLine98Null() => IsNull("Line98");
            public double Line246 { get => D(); set => Set(value); }
            public double Line250 { get => D(); set => Set(value); }
            public double Line254 { get => D(); set => Set(value); }
            public double Line228 { get => D(); set => Set(value); }
            public double Line234 { get => D(); set => Set(value); }
            public double Line252 { get => D(); set => Set(value); }
            public double Line256 { get => D(); set => Set(value); }
            public double Line260 { get => D(); set => Set(value); }
            public double Line96 { get => D(); set => Set(value); }
            public bool IsLine96Null() => IsNull("Line96");
            public double Line461 { get => D(); set => Set(value); }
            public double Line296 { get => D(); set => Set(value); }
            public double Line249 { get => D(); set => Set(value); }
            public double Line277 { get => D(); set => Set(value); }
            public string L401A { get => S(); set => Set(value); }
            public string Line444 { get => S(); set => Set(value); }
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public string Line13 { get => S(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line449N { get => D(); set => Set(value); }
            public double Line393 { get => D(); set => Set(value); }
            public double Line393_1 { get => D(); set => Set(value); }
            public double Line233 { get => D(); set => Set(value); }
            /// <summary>
            /// The column name is in lower case, and its null test keeps that spelling as
            /// IsemailNull.
            /// </summary>
            public string email { get => S(); set => Set(value); }
            public bool IsemailNull() => IsNull("email");
            public double L550 { get => D(); set => Set(value); }
            public bool IsL550Null() => IsNull("L550");
            public double L551 { get => D(); set => Set(value); }
            public bool IsL551Null() => IsNull("L551");
            /// <summary>
            /// Line52N is text like Line52 but is a separate column, with no null test.
            /// </summary>
            public string Line52N { get => S(); set => Set(value); }
            public string Sex { get => S(); set => Set(value); }
            public bool IsSexNull() => IsNull("Sex");
            public double L4811 { get => D(); set => Set(value); }
            public double L4813 { get => D(); set => Set(value); }
            public string Line18 { get => S(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public string Line437_1 { get => S(); set => Set(value); }
            public string StCpRR { get => S(); set => Set(value); }
            public bool IsStCpRRNull() => IsNull("StCpRR");
        }
        #endregion
        #region TP1029_AE
        public TP1029_AEDataTable TP1029_AE => (TP1029_AEDataTable)Tables["TP1029_AE"];
        public class TP1029_AEDataTable : TaxTable<TP1029_AERow>
        {
            public TP1029_AEDataTable() : base("TP1029_AE", false) { }
            public DataColumn L211Column => Columns["L211"];
            public DataColumn L117Column => Columns["L117"];
        }
        public partial class TP1029_AERow : TaxRow
        {
            public TP1029_AERow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Seq is double, not int. Whole numbers keep their exact value in it only up to 2^53.
            /// </summary>
            public double Seq { get => D(); set => Set(value); }
            public string L21_1 { get => S(); set => Set(value); }
            public bool IsL21_1Null() => IsNull("L21_1");
            public string L22_1 { get => S(); set => Set(value); }
            public bool IsL22_1Null() => IsNull("L22_1");
            public double L23_1 { get => D(); set => Set(value); }
            public bool IsL23_1Null() => IsNull("L23_1");
            public string L21_2 { get => S(); set => Set(value); }
            public bool IsL21_2Null() => IsNull("L21_2");
            public string L22_2 { get => S(); set => Set(value); }
            public bool IsL22_2Null() => IsNull("L22_2");
            public double L23_2 { get => D(); set => Set(value); }
            public bool IsL23_2Null() => IsNull("L23_2");
            public string RType1 { get => S(); set => Set(value); }
            public bool IsRType1Null() => IsNull("RType1");
            public string RType2 { get => S(); set => Set(value); }
            public bool IsRType2Null() => IsNull("RType2");
            public string RType3 { get => S(); set => Set(value); }
            public bool IsRType3Null() => IsNull("RType3");
            /// <summary>
            /// L10 to L14 are text here, unlike the double columns of the same names in TP_D250.
            /// </summary>
            public string L10 { get => S(); set => Set(value); }
            public bool IsL10Null() => IsNull("L10");
            public string L12 { get => S(); set => Set(value); }
            public bool IsL12Null() => IsNull("L12");
            public string L13 { get => S(); set => Set(value); }
            public bool IsL13Null() => IsNull("L13");
            public string L11_2 { get => S(); set => Set(value); }
            public bool IsL11_2Null() => IsNull("L11_2");
            public string L11_3 { get => S(); set => Set(value); }
            public bool IsL11_3Null() => IsNull("L11_3");
            public string L14 { get => S(); set => Set(value); }
            public bool IsL14Null() => IsNull("L14");
            public double L104 { get => D(); set => Set(value); }
            public double L112 { get => D(); set => Set(value); }
            public string L12_1 { get => S(); set => Set(value); }
            public bool IsL12_1Null() => IsNull("L12_1");
            public double L201 { get => D(); set => Set(value); }
            public double L211 { get => D(); set => Set(value); }
            public double L212 { get => D(); set => Set(value); }
            public double L215 { get => D(); set => Set(value); }
            public double L216 { get => D(); set => Set(value); }
            public double L217 { get => D(); set => Set(value); }
            /// <summary>
            /// Each N-suffixed column (L213N, L205N, L102N and so on) is stored apart from its
            /// unsuffixed twin in this row. Setting one leaves the other unchanged.
            /// </summary>
            public double L213N { get => D(); set => Set(value); }
            public double L214N { get => D(); set => Set(value); }
            public double L205N { get => D(); set => Set(value); }
            public double L206 { get => D(); set => Set(value); }
            public double L204 { get => D(); set => Set(value); }
            public double L204_1N { get => D(); set => Set(value); }
            public double L220N { get => D(); set => Set(value); }
            public double L202N { get => D(); set => Set(value); }
            public double L221 { get => D(); set => Set(value); }
            public bool IsL221Null() => IsNull("L221");
            public double L210 { get => D(); set => Set(value); }
            public double L203 { get => D(); set => Set(value); }
            public double L211_2 { get => D(); set => Set(value); }
            public double L211_1 { get => D(); set => Set(value); }
            public double L301 { get => D(); set => Set(value); }
            public double L311 { get => D(); set => Set(value); }
            public double L312 { get => D(); set => Set(value); }
            public double L315 { get => D(); set => Set(value); }
            public double L316 { get => D(); set => Set(value); }
            public double L317 { get => D(); set => Set(value); }
            public double L313N { get => D(); set => Set(value); }
            public double L314N { get => D(); set => Set(value); }
            public double L305N { get => D(); set => Set(value); }
            public double L306 { get => D(); set => Set(value); }
            public double L304 { get => D(); set => Set(value); }
            public double L304_1N { get => D(); set => Set(value); }
            public double L320N { get => D(); set => Set(value); }
            public double L302N { get => D(); set => Set(value); }
            public double L321 { get => D(); set => Set(value); }
            public double L310 { get => D(); set => Set(value); }
            public double L303 { get => D(); set => Set(value); }
            public double L311_2 { get => D(); set => Set(value); }
            public double L311_1 { get => D(); set => Set(value); }
            public double L102N { get => D(); set => Set(value); }
            public double L102 { get => D(); set => Set(value); }
            public double L105N { get => D(); set => Set(value); }
            public double L105 { get => D(); set => Set(value); }
            public double L113N { get => D(); set => Set(value); }
            public double L113 { get => D(); set => Set(value); }
            public double L114N { get => D(); set => Set(value); }
            public double L114 { get => D(); set => Set(value); }
            public double L120N { get => D(); set => Set(value); }
            public double L120 { get => D(); set => Set(value); }
            public double L101 { get => D(); set => Set(value); }
            public double L52 { get => D(); set => Set(value); }
            public double L103 { get => D(); set => Set(value); }
            public double L106 { get => D(); set => Set(value); }
            public double L110 { get => D(); set => Set(value); }
            public double L111 { get => D(); set => Set(value); }
            public double L115 { get => D(); set => Set(value); }
            public double L116 { get => D(); set => Set(value); }
            public double L117 { get => D(); set => Set(value); }
            public double L121 { get => D(); set => Set(value); }
            public double L202 { get => D(); set => Set(value); }
            public double L205 { get => D(); set => Set(value); }
            public double L213 { get => D(); set => Set(value); }
            public double L214 { get => D(); set => Set(value); }
            public double L220 { get => D(); set => Set(value); }
            public double L204_1 { get => D(); set => Set(value); }
            public double L302 { get => D(); set => Set(value); }
            public double L305 { get => D(); set => Set(value); }
            public double L313 { get => D(); set => Set(value); }
            public double L314 { get => D(); set => Set(value); }
            public double L320 { get => D(); set => Set(value); }
            public double L304_1 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_P
        public TP_PDataTable TP_P => (TP_PDataTable)Tables["TP_P"];
        public class TP_PDataTable : TaxTable<TP_PRow>
        {
            public TP_PDataTable() : base("TP_P", true) { }
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line52Column => Columns["Line52"];
        }
        public partial class TP_PRow : TaxRow
        {
            public TP_PRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Line50_1 and L50_1 are two text columns, and only Line50_1 has a null test.
            /// </summary>
            public string Line50_1 { get => S(); set => Set(value); }
            public bool IsLine50_1Null() => IsNull("Line50_1");
            public string L50_1 { get => S(); set => Set(value); }
            public double Line56 { get => D(); set => Set(value); }
            public string ClaimIt { get => S(); set => Set(value); }
            public bool IsClaimItNull() => IsNull("ClaimIt");
            public string ClaimNot { get => S(); set => Set(value); }
            public bool IsClaimNotNull() => IsNull("ClaimNot");
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            /// <summary>
            /// L22_ov is text and Line22 is a number; they are separate columns.
            /// </summary>
            public string L22_ov { get => S(); set => Set(value); }
            public bool IsL22_ovNull() => IsNull("L22_ov");
            public double Line22 { get => D(); set => Set(value); }
            public double Line29 { get => D(); set => Set(value); }
            public double Line30 { get => D(); set => Set(value); }
            public double Line32 { get => D(); set => Set(value); }
            public double Line33 { get => D(); set => Set(value); }
            public bool IsLine33Null() => IsNull("Line33");
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line42 { get => D(); set => Set(value); }
            public double Line35 { get => D(); set => Set(value); }
            public bool IsLine35Null() => IsNull("Line35");
            public double Line38 { get => D(); set => Set(value); }
            public double Line49 { get => D(); set => Set(value); }
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line53 { get => D(); set => Set(value); }
            public double Line54 { get => D(); set => Set(value); }
            public double Line57 { get => D(); set => Set(value); }
            public bool IsLine57Null() => IsNull("Line57");
            public double Line58 { get => D(); set => Set(value); }
            public bool IsLine58Null() => IsNull("Line58");
            public double Line59 { get => D(); set => Set(value); }
            public double Line60 { get => D(); set => Set(value); }
            public double P74 { get => D(); set => Set(value); }
            public double P75 { get => D(); set => Set(value); }
            public string Over86 { get => S(); set => Set(value); }
            public bool IsOver86Null() => IsNull("Over86");
            public double Line89 { get => D(); set => Set(value); }
            /// <summary>
            /// The P columns come in pairs ending 1 and 2, such as P641 and P642. P701 has no
            /// second, and P74, P75, P85 and P87 stand alone.
            /// </summary>
            public double P641 { get => D(); set => Set(value); }
            public double P642 { get => D(); set => Set(value); }
            public double P661 { get => D(); set => Set(value); }
            public double P662 { get => D(); set => Set(value); }
            public double P681 { get => D(); set => Set(value); }
            public double P682 { get => D(); set => Set(value); }
            public double P701 { get => D(); set => Set(value); }
            public double P721 { get => D(); set => Set(value); }
            public double P722 { get => D(); set => Set(value); }
            public double P761 { get => D(); set => Set(value); }
            public double P762 { get => D(); set => Set(value); }
            public double P781 { get => D(); set => Set(value); }
            public double P782 { get => D(); set => Set(value); }
            public double P801 { get => D(); set => Set(value); }
            public double P802 { get => D(); set => Set(value); }
            public double P821 { get => D(); set => Set(value); }
            public double P822 { get => D(); set => Set(value); }
            public double P831 { get => D(); set => Set(value); }
            public double P832 { get => D(); set => Set(value); }
            public double P841 { get => D(); set => Set(value); }
            public double P842 { get => D(); set => Set(value); }
            public double P85 { get => D(); set => Set(value); }
            public double P87 { get => D(); set => Set(value); }
            public string Line50_2 { get => S(); set => Set(value); }
            public bool IsLine50_2Null() => IsNull("Line50_2");
            public double Line88 { get => D(); set => Set(value); }
            public double Line90 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_P1
        public TP_P1DataTable TP_P1 => (TP_P1DataTable)Tables["TP_P1"];
        public class TP_P1DataTable : TaxTable<TP_P1Row> { public TP_P1DataTable() : base("TP_P1", true) { } }
        public partial class TP_P1Row : TaxRow
        {
            public TP_P1Row(DataRowBuilder rb) : base(rb) { }
            public double Line76_1_1 { get => D(); set => Set(value); }
            public double Line85_1_2 { get => D(); set => Set(value); }
            public double Line86_1_2 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP1029_SA
        public TP1029_SADataTable TP1029_SA => (TP1029_SADataTable)Tables["TP1029_SA"];
        public class TP1029_SADataTable : TaxTable<TP1029_SARow>
        {
            public TP1029_SADataTable() : base("TP1029_SA", true) { }
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line46Column => Columns["Line46"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line12Column => Columns["Line12"];
        }
        public partial class TP1029_SARow : TaxRow
        {
            public TP1029_SARow(DataRowBuilder rb) : base(rb) { }
            public double Line30 { get => D(); set => Set(value); }
            public double Line32 { get => D(); set => Set(value); }
            public double Line46 { get => D(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            public double Line48 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line20 { get => D(); set => Set(value); }
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line42 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line56 { get => D(); set => Set(value); }
            public double Line58 { get => D(); set => Set(value); }
            public bool IsLine58Null() => IsNull("Line58");
            public double Line60 { get => D(); set => Set(value); }
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line22 { get => D(); set => Set(value); }
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line38 { get => D(); set => Set(value); }
            public double Line50 { get => D(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
            public double Line54 { get => D(); set => Set(value); }
            /// <summary>
            /// NoClm and SpNoClm are text, and every other column of this row is double.
            /// </summary>
            public string NoClm { get => S(); set => Set(value); }
            public bool IsNoClmNull() => IsNull("NoClm");
            public string SpNoClm { get => S(); set => Set(value); }
            public bool IsSpNoClmNull() => IsNull("SpNoClm");
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
        }
        #endregion
        #region TP_B
        public TP_BDataTable TP_B => (TP_BDataTable)Tables["TP_B"];
        public class TP_BDataTable : TaxTable<TP_BRow>
        {
            public TP_BDataTable() : base("TP_B", true) { }
            public DataColumn Line14Column => Columns["Line14"];
        }
        public partial class TP_BRow : TaxRow
        {
            public TP_BRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// L21_SIN is stored as double. A double holds whole numbers exactly only up to 2^53,
            /// and leading zeros of entered text are not kept.
            /// </summary>
            public double L21_SIN { get => D(); set => Set(value); }
            public bool IsL21_SINNull() => IsNull("L21_SIN");
            /// <summary>
            /// L33_1 is the only text column of this row.
            /// </summary>
            public string L33_1 { get => S(); set => Set(value); }
            public double L36_1 { get => D(); set => Set(value); }
            public double L36_2 { get => D(); set => Set(value); }
            public double L36_3 { get => D(); set => Set(value); }
            public double L36_4 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public double Line16 { get => D(); set => Set(value); }
            public double Line18 { get => D(); set => Set(value); }
            public double Line1_1 { get => D(); set => Set(value); }
            public double Line1_2 { get => D(); set => Set(value); }
            public double Line1_5 { get => D(); set => Set(value); }
            public double Line1_6 { get => D(); set => Set(value); }
            public double Line1_7 { get => D(); set => Set(value); }
            public double Line1_8 { get => D(); set => Set(value); }
            public double Line1_9 { get => D(); set => Set(value); }
            public double Line20 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line21_1 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double Line23 { get => D(); set => Set(value); }
            public double Line27 { get => D(); set => Set(value); }
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line2_1 { get => D(); set => Set(value); }
            public double Line2_2 { get => D(); set => Set(value); }
            public double Line2_3 { get => D(); set => Set(value); }
            public double Line2_4 { get => D(); set => Set(value); }
            public double Line2_5 { get => D(); set => Set(value); }
            public double Line2_6 { get => D(); set => Set(value); }
            public double Line2_7 { get => D(); set => Set(value); }
            public double Line2_8 { get => D(); set => Set(value); }
            public double Line2_9 { get => D(); set => Set(value); }
            public double Line30 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            public double Line32 { get => D(); set => Set(value); }
            public double Line33 { get => D(); set => Set(value); }
            public double Line34 { get => D(); set => Set(value); }
            public double Line36 { get => D(); set => Set(value); }
            /// <summary>
            /// Line36N, Line41N and Line42N are separate from Line36, Line41 and Line42.
            /// </summary>
            public double Line36N { get => D(); set => Set(value); }
            public double Line37 { get => D(); set => Set(value); }
            public double Line39 { get => D(); set => Set(value); }
            public double Line40 { get => D(); set => Set(value); }
            public double Line41 { get => D(); set => Set(value); }
            public double Line41N { get => D(); set => Set(value); }
            public double Line42 { get => D(); set => Set(value); }
            public double Line42N { get => D(); set => Set(value); }
            public double Line43 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
            public double Line45 { get => D(); set => Set(value); }
            public double Line46 { get => D(); set => Set(value); }
            public double Line47 { get => D(); set => Set(value); }
            public double Line48 { get => D(); set => Set(value); }
            public double Line50 { get => D(); set => Set(value); }
            public double Line60 { get => D(); set => Set(value); }
            public double Line62 { get => D(); set => Set(value); }
            public double Line64 { get => D(); set => Set(value); }
            public double Line66 { get => D(); set => Set(value); }
            public double Line67 { get => D(); set => Set(value); }
            public double Line69 { get => D(); set => Set(value); }
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line1_3 { get => D(); set => Set(value); }
            public double Line1_4 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_E
        public TP_EDataTable TP_E => (TP_EDataTable)Tables["TP_E"];
        public class TP_EDataTable : TaxTable<TP_ERow> { public TP_EDataTable() : base("TP_E", true) { } }
        public partial class TP_ERow : TaxRow
        {
            public TP_ERow(DataRowBuilder rb) : base(rb) { }
            public double Line30_1 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_K
        public TP_KDataTable TP_K => (TP_KDataTable)Tables["TP_K"];
        public class TP_KDataTable : TaxTable<TP_KRow> { public TP_KDataTable() : base("TP_K", true) { } }
        public partial class TP_KRow : TaxRow
        {
            /// <summary>
            /// TP_KRow adds no typed properties, so its cells are reached by column name only.
            /// </summary>
            public TP_KRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region TP_H
        public TP_HDataTable TP_H => (TP_HDataTable)Tables["TP_H"];
        public class TP_HDataTable : TaxTable<TP_HRow> { public TP_HDataTable() : base("TP_H", true) { } }
        public partial class TP_HRow : TaxRow
        {
            public TP_HRow(DataRowBuilder rb) : base(rb) { }
            public double Line268 { get => D(); set => Set(value); }
            public double Line365 { get => D(); set => Set(value); }
            public double Line454 { get => D(); set => Set(value); }
            /// <summary>
            /// L74 to L80 are text, each with a null test. Line268, Line365 and Line454 are double
            /// without one.
            /// </summary>
            public string L74 { get => S(); set => Set(value); }
            public bool IsL74Null() => IsNull("L74");
            public string L76 { get => S(); set => Set(value); }
            public bool IsL76Null() => IsNull("L76");
            public string L78 { get => S(); set => Set(value); }
            public bool IsL78Null() => IsNull("L78");
            public string L80 { get => S(); set => Set(value); }
            public bool IsL80Null() => IsNull("L80");
        }
        #endregion
        #region TP776_42
        public TP776_42DataTable TP776_42 => (TP776_42DataTable)Tables["TP776_42"];
        public class TP776_42DataTable : TaxTable<TP776_42Row> { public TP776_42DataTable() : base("TP776_42", true) { } }
        public partial class TP776_42Row : TaxRow
        {
            public TP776_42Row(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Members run in text order (L1, L10, L100, ...), and none has a null test. Lookups
            /// are by name, so member order carries no meaning to the code.
            /// </summary>
            public double L1 { get => D(); set => Set(value); }
            public double L10 { get => D(); set => Set(value); }
            public double L100 { get => D(); set => Set(value); }
            public double L101 { get => D(); set => Set(value); }
            public double L102 { get => D(); set => Set(value); }
            public double L103 { get => D(); set => Set(value); }
            public double L104 { get => D(); set => Set(value); }
            public double L107 { get => D(); set => Set(value); }
            public double L108 { get => D(); set => Set(value); }
            public double L109 { get => D(); set => Set(value); }
            public double L112 { get => D(); set => Set(value); }
            public double L113 { get => D(); set => Set(value); }
            public double L116 { get => D(); set => Set(value); }
            public double L117 { get => D(); set => Set(value); }
            public double L118 { get => D(); set => Set(value); }
            public double L119 { get => D(); set => Set(value); }
            public double L122 { get => D(); set => Set(value); }
            public double L126 { get => D(); set => Set(value); }
            public double L127 { get => D(); set => Set(value); }
            public double L128 { get => D(); set => Set(value); }
            public double L129 { get => D(); set => Set(value); }
            public double L130 { get => D(); set => Set(value); }
            public double L131 { get => D(); set => Set(value); }
            public double L135 { get => D(); set => Set(value); }
            public double L136 { get => D(); set => Set(value); }
            public double L137 { get => D(); set => Set(value); }
            public double L138 { get => D(); set => Set(value); }
            public double L139 { get => D(); set => Set(value); }
            public double L150 { get => D(); set => Set(value); }
            public double L151 { get => D(); set => Set(value); }
            public double L153 { get => D(); set => Set(value); }
            public double L154 { get => D(); set => Set(value); }
            public double L155 { get => D(); set => Set(value); }
            public double L158 { get => D(); set => Set(value); }
            public double L158_1 { get => D(); set => Set(value); }
            public double L16 { get => D(); set => Set(value); }
            public double L160 { get => D(); set => Set(value); }
            public double L162 { get => D(); set => Set(value); }
            public double L163_1 { get => D(); set => Set(value); }
            public double L163_2 { get => D(); set => Set(value); }
            public double L166 { get => D(); set => Set(value); }
            public double L168 { get => D(); set => Set(value); }
            public double L170 { get => D(); set => Set(value); }
            public double L171 { get => D(); set => Set(value); }
            public double L172 { get => D(); set => Set(value); }
            public double L18 { get => D(); set => Set(value); }
            public double L182 { get => D(); set => Set(value); }
            public double L189 { get => D(); set => Set(value); }
            public double L192 { get => D(); set => Set(value); }
            public double L194 { get => D(); set => Set(value); }
            public double L198 { get => D(); set => Set(value); }
            public double L199 { get => D(); set => Set(value); }
            public double L200 { get => D(); set => Set(value); }
            public double L201 { get => D(); set => Set(value); }
            public double L209 { get => D(); set => Set(value); }
            public double L21 { get => D(); set => Set(value); }
            public double L210 { get => D(); set => Set(value); }
            public double L211 { get => D(); set => Set(value); }
            public double L213 { get => D(); set => Set(value); }
            public double L215 { get => D(); set => Set(value); }
            public double L22 { get => D(); set => Set(value); }
            public double L222 { get => D(); set => Set(value); }
            public double L224 { get => D(); set => Set(value); }
            public double L23 { get => D(); set => Set(value); }
            public double L233 { get => D(); set => Set(value); }
            public double L234 { get => D(); set => Set(value); }
            public double L235 { get => D(); set => Set(value); }
            public double L24 { get => D(); set => Set(value); }
            public double L244 { get => D(); set => Set(value); }
            public double L26 { get => D(); set => Set(value); }
            public double L26_2 { get => D(); set => Set(value); }
            public double L27 { get => D(); set => Set(value); }
            public double L30 { get => D(); set => Set(value); }
            public double L31 { get => D(); set => Set(value); }
            public double L32 { get => D(); set => Set(value); }
            public double L34 { get => D(); set => Set(value); }
            public double L40 { get => D(); set => Set(value); }
            public double L42 { get => D(); set => Set(value); }
            public double L43 { get => D(); set => Set(value); }
            public double L47 { get => D(); set => Set(value); }
            public double L47_1 { get => D(); set => Set(value); }
            public double L48 { get => D(); set => Set(value); }
            public double L49 { get => D(); set => Set(value); }
            public double L50 { get => D(); set => Set(value); }
            public double L51 { get => D(); set => Set(value); }
            public double L56 { get => D(); set => Set(value); }
            public double L58 { get => D(); set => Set(value); }
            public double L59 { get => D(); set => Set(value); }
            public double L60 { get => D(); set => Set(value); }
            public double L61 { get => D(); set => Set(value); }
            public double L62 { get => D(); set => Set(value); }
            public double L63 { get => D(); set => Set(value); }
            public double L8 { get => D(); set => Set(value); }
            public double L85 { get => D(); set => Set(value); }
            public double L86 { get => D(); set => Set(value); }
            public double L87 { get => D(); set => Set(value); }
            public double L88 { get => D(); set => Set(value); }
            public double L95 { get => D(); set => Set(value); }
            public double L96 { get => D(); set => Set(value); }
            public double L97 { get => D(); set => Set(value); }
            public double L98 { get => D(); set => Set(value); }
            public double L99 { get => D(); set => Set(value); }
        }
        #endregion
        #region MR69
        public MR69DataTable MR69 => (MR69DataTable)Tables["MR69"];
        public class MR69DataTable : TaxTable<MR69Row> { public MR69DataTable() : base("MR69", true) { } }
        public partial class MR69Row : TaxRow
        {
            public MR69Row(DataRowBuilder rb) : base(rb) { }
            public string Auth { get => S(); set => Set(value); }
        }
        #endregion
        #region LM_3_M
        public LM_3_MDataTable LM_3_M => (LM_3_MDataTable)Tables["LM_3_M"];
        public class LM_3_MDataTable : TaxTable<LM_3_MRow> { public LM_3_MDataTable() : base("LM_3_M", true) { } }
        public partial class LM_3_MRow : TaxRow
        {
            public LM_3_MRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// L515 to L517 are all text with null tests, and this row has no numeric column.
            /// </summary>
            public string L516 { get => S(); set => Set(value); }
            public bool IsL516Null() => IsNull("L516");
            public string L517 { get => S(); set => Set(value); }
            public bool IsL517Null() => IsNull("L517");
            public string L515 { get => S(); set => Set(value); }
            public bool IsL515Null() => IsNull("L515");
        }
        #endregion
        #region TP_D107
        public TP_D107DataTable TP_D107 => (TP_D107DataTable)Tables["TP_D107"];
        public class TP_D107DataTable : TaxTable<TP_D107Row> { public TP_D107DataTable() : base("TP_D107", true) { } }
        public partial class TP_D107Row : TaxRow
        {
            public TP_D107Row(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// This row has Line107_1 to Line107_4 and Line107_6, with no Line107_5.
            /// </summary>
            public double Line107_6 { get => D(); set => Set(value); }
            public double Line107_1 { get => D(); set => Set(value); }
            public double Line107_2 { get => D(); set => Set(value); }
            public double Line107_3 { get => D(); set => Set(value); }
            public double Line107_4 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_D148
        public TP_D148DataTable TP_D148 => (TP_D148DataTable)Tables["TP_D148"];
        public class TP_D148DataTable : TaxTable<TP_D148Row>
        {
            public TP_D148DataTable() : base("TP_D148", true) { }
            /// <summary>
            /// Of this row's columns, only Line3 has a DataColumn property.
            /// </summary>
            public DataColumn Line3Column => Columns["Line3"];
        }
        public partial class TP_D148Row : TaxRow
        {
            public TP_D148Row(DataRowBuilder rb) : base(rb) { }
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
        }
        #endregion
        #region TP_D154
        public TP_D154DataTable TP_D154 => (TP_D154DataTable)Tables["TP_D154"];
        public class TP_D154DataTable : TaxTable<TP_D154Row>
        {
            public TP_D154DataTable() : base("TP_D154", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line14Column => Columns["Line14"];
        }
        public partial class TP_D154Row : TaxRow
        {
            public TP_D154Row(DataRowBuilder rb) : base(rb) { }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3_1 { get => D(); set => Set(value); }
            public double Line3_2 { get => D(); set => Set(value); }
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
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            /// <summary>
            /// L1541 is the only text column of this row.
            /// </summary>
            public string L1541 { get => S(); set => Set(value); }
            public bool IsL1541Null() => IsNull("L1541");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
        }
        #endregion
        #region TP_D207
        public TP_D207DataTable TP_D207 => (TP_D207DataTable)Tables["TP_D207"];
        public class TP_D207DataTable : TaxTable<TP_D207Row>
        {
            public TP_D207DataTable() : base("TP_D207", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line18Column => Columns["Line18"];
        }
        public partial class TP_D207Row : TaxRow
        {
            public TP_D207Row(DataRowBuilder rb) : base(rb) { }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line7 { get => D(); set => Set(value); }
            /// <summary>
            /// Line13_1 stands apart from Line13. Line13 has a null test and a DataColumn property,
            /// while Line13_1 has neither.
            /// </summary>
            public double Line13_1 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line6_1 { get => D(); set => Set(value); }
            public double Line6_2 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
        }
        #endregion
        #region TP_D289
        public TP_D289DataTable TP_D289 => (TP_D289DataTable)Tables["TP_D289"];
        public class TP_D289DataTable : TaxTable<TP_D289Row>
        {
            public TP_D289DataTable() : base("TP_D289", true) { }
            public DataColumn Line3Column => Columns["Line3"];
        }
        public partial class TP_D289Row : TaxRow
        {
            public TP_D289Row(DataRowBuilder rb) : base(rb) { }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
        }
        #endregion
        #region LE35
        public LE35DataTable LE35 => (LE35DataTable)Tables["LE35"];
        public class LE35DataTable : TaxTable<LE35Row>
        {
            public LE35DataTable() : base("LE35", true) { }
            /// <summary>
            /// Line107 has a DataColumn property but no null test on LE35Row. The same is true of
            /// Line22, Line30, Line31, Line39, Line42, Line55, Line66, Line67, Line71, Line80,
            /// Line85, Line87 and Line103 to Line106.
            /// </summary>
            public DataColumn Line107Column => Columns["Line107"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line31Column => Columns["Line31"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line39Column => Columns["Line39"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line46Column => Columns["Line46"];
            public DataColumn Line51Column => Columns["Line51"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line55Column => Columns["Line55"];
            public DataColumn Line66Column => Columns["Line66"];
            public DataColumn Line67Column => Columns["Line67"];
            public DataColumn Line71Column => Columns["Line71"];
            public DataColumn Line80Column => Columns["Line80"];
            public DataColumn Line81Column => Columns["Line81"];
            public DataColumn Line85Column => Columns["Line85"];
            public DataColumn Line87Column => Columns["Line87"];
            public DataColumn Line103Column => Columns["Line103"];
            public DataColumn Line104Column => Columns["Line104"];
            public DataColumn Line105Column => Columns["Line105"];
            public DataColumn Line106Column => Columns["Line106"];
        }
        public partial class LE35Row : TaxRow
        {
            public LE35Row(DataRowBuilder rb) : base(rb) { }
            public double Line110 { get => D(); set => Set(value); }
            public double Line107 { get => D(); set => Set(value); }
            public double Line112 { get => D(); set => Set(value); }
            public double Line72 { get => D(); set => Set(value); }
            public double Line116 { get => D(); set => Set(value); }
            /// <summary>
            /// Line22_1 has a null test, while Line22 itself has none.
            /// </summary>
            public double Line22_1 { get => D(); set => Set(value); }
            public bool IsLine22_1Null() => IsNull("Line22_1");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line22 { get => D(); set => Set(value); }
            public double Line30 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            public double Line32 { get => D(); set => Set(value); }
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
            public double Line39 { get => D(); set => Set(value); }
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line41 { get => D(); set => Set(value); }
            public double Line42 { get => D(); set => Set(value); }
            public double Line43 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
            public double Line46 { get => D(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            public double Line47 { get => D(); set => Set(value); }
            public double Line48 { get => D(); set => Set(value); }
            public double Line50 { get => D(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
            public double Line51 { get => D(); set => Set(value); }
            public bool IsLine51Null() => IsNull("Line51");
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line53 { get => D(); set => Set(value); }
            public double Line54 { get => D(); set => Set(value); }
            public double Line55 { get => D(); set => Set(value); }
            /// <summary>
            /// Line53_1 and Line54_1 stand apart from Line53 and Line54.
            /// </summary>
            public double Line53_1 { get => D(); set => Set(value); }
            public double Line54_1 { get => D(); set => Set(value); }
            public double Line56 { get => D(); set => Set(value); }
            public double Line57 { get => D(); set => Set(value); }
            public bool IsLine57Null() => IsNull("Line57");
            public double Line58 { get => D(); set => Set(value); }
            public bool IsLine58Null() => IsNull("Line58");
            public double Line60 { get => D(); set => Set(value); }
            public double Line61 { get => D(); set => Set(value); }
            public double Line62 { get => D(); set => Set(value); }
            public double Line63 { get => D(); set => Set(value); }
            public double Line64 { get => D(); set => Set(value); }
            public double Line65 { get => D(); set => Set(value); }
            public double Line66 { get => D(); set => Set(value); }
            public double Line67 { get => D(); set => Set(value); }
            public double Line68 { get => D(); set => Set(value); }
            public double Line69 { get => D(); set => Set(value); }
            public double Line70 { get => D(); set => Set(value); }
            public double Line71 { get => D(); set => Set(value); }
            public double Line80 { get => D(); set => Set(value); }
            public double Line81 { get => D(); set => Set(value); }
            public bool IsLine81Null() => IsNull("Line81");
            public double Line82 { get => D(); set => Set(value); }
            public double Line83 { get => D(); set => Set(value); }
            public double Line84 { get => D(); set => Set(value); }
            public double Line85 { get => D(); set => Set(value); }
            public double Line86 { get => D(); set => Set(value); }
            public double Line87 { get => D(); set => Set(value); }
            public double Line88 { get => D(); set => Set(value); }
            public double Line89 { get => D(); set => Set(value); }
            public double Line90 { get => D(); set => Set(value); }
            public double Line91 { get => D(); set => Set(value); }
            public double Line92 { get => D(); set => Set(value); }
            public double Line93 { get => D(); set => Set(value); }
            public double Line94 { get => D(); set => Set(value); }
            public double Line95 { get => D(); set => Set(value); }
            public double Line96 { get => D(); set => Set(value); }
            public bool IsLine96Null() => IsNull("Line96");
            public double Line97 { get => D(); set => Set(value); }
            public bool IsLine97Null() => IsNull("Line97");
            public double Line98 { get => D(); set => Set(value); }
            public bool IsLine98Null() => IsNull("Line98");
            public double Line99 { get => D(); set => Set(value); }
            public double Line100 { get => D(); set => Set(value); }
            public bool IsLine100Null() => IsNull("Line100");
            public double Line101 { get => D(); set => Set(value); }
            public double Line102 { get => D(); set => Set(value); }
            public double Line103 { get => D(); set => Set(value); }
            public double Line104 { get => D(); set => Set(value); }
            public double Line105 { get => D(); set => Set(value); }
            public double Line106 { get => D(); set => Set(value); }
            public double Line111 { get => D(); set => Set(value); }
            public double Line113 { get => D(); set => Set(value); }
            public double Line114 { get => D(); set => Set(value); }
            public double Line115 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_L
        public TP_LDataTable TP_L => (TP_LDataTable)Tables["TP_L"];
        public class TP_LDataTable : TaxTable<TP_LRow>
        {
            public TP_LDataTable() : base("TP_L", true) { }
            public DataColumn Line27Column => Columns["Line27"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line28Column => Columns["Line28"];
        }
        public partial class TP_LRow : TaxRow
        {
            public TP_LRow(DataRowBuilder rb) : base(rb) { }
            public double Line27 { get => D(); set => Set(value); }
            public bool IsLine27Null() => IsNull("Line27");
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line22 { get => D(); set => Set(value); }
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line25 { get => D(); set => Set(value); }
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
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
            /// <summary>
            /// L1006 is text, as are L221 and L251 below, which have null tests. Every Line column
            /// here is double.
            /// </summary>
            public string L1006 { get => S(); set => Set(value); }
            /// <summary>
            /// Line12_1 and Line12_2 are separate from Line12, and only Line12 has a null test.
            /// </summary>
            public double Line12_1 { get => D(); set => Set(value); }
            public double Line12_2 { get => D(); set => Set(value); }
            public double Line22_1 { get => D(); set => Set(value); }
            public bool IsLine22_1Null() => IsNull("Line22_1");
            public double Line22_2 { get => D(); set => Set(value); }
            public double Line15_1 { get => D(); set => Set(value); }
            public bool IsLine15_1Null() => IsNull("Line15_1");
            public double Line15_2 { get => D(); set => Set(value); }
            public double Line25_1 { get => D(); set => Set(value); }
            public double Line25_2 { get => D(); set => Set(value); }
            public double Line29_2 { get => D(); set => Set(value); }
            public double Line29 { get => D(); set => Set(value); }
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public string L221 { get => S(); set => Set(value); }
            public bool IsL221Null() => IsNull("L221");
            public string L251 { get => S(); set => Set(value); }
            public bool IsL251Null() => IsNull("L251");
        }
        #endregion
        #region TP_D297
        public TP_D297DataTable TP_D297 => (TP_D297DataTable)Tables["TP_D297"];
        public class TP_D297DataTable : TaxTable<TP_D297Row>
        {
            public TP_D297DataTable() : base("TP_D297", true) { }
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line18Column => Columns["Line18"];
        }
        public partial class TP_D297Row : TaxRow
        {
            public TP_D297Row(DataRowBuilder rb) : base(rb) { }
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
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
            public double Other { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            /// <summary>
            /// Line2_1_1 is a separate column beside Line2_1 and Line2. Only the latter two have
            /// null tests.
            /// </summary>
            public double Line2_1_1 { get => D(); set => Set(value); }
            public double Line2_1 { get => D(); set => Set(value); }
            public bool IsLine2_1Null() => IsNull("Line2_1");
            public double Line2_2 { get => D(); set => Set(value); }
            public double Line2_3 { get => D(); set => Set(value); }
            public double Line2_4 { get => D(); set => Set(value); }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line4 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
        }
        #endregion
        #region TP_D246
        public TP_D246DataTable TP_D246 => (TP_D246DataTable)Tables["TP_D246"];
        public class TP_D246DataTable : TaxTable<TP_D246Row> { public TP_D246DataTable() : base("TP_D246", true) { } }
        public partial class TP_D246Row : TaxRow
        {
            public TP_D246Row(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// After L019 the suffixes grow to four digits (L0110 to L0118), so L011 and L0110 are
            /// different columns.
            /// </summary>
            public double L011 { get => D(); set => Set(value); }
            public double L012 { get => D(); set => Set(value); }
            public double L0111 { get => D(); set => Set(value); }
            public double L0113 { get => D(); set => Set(value); }
            public double L0114 { get => D(); set => Set(value); }
            public double L0117 { get => D(); set => Set(value); }
            public double L0118 { get => D(); set => Set(value); }
            public double L013 { get => D(); set => Set(value); }
            public double L014 { get => D(); set => Set(value); }
            public double L015 { get => D(); set => Set(value); }
            public double L016 { get => D(); set => Set(value); }
            public double L017 { get => D(); set => Set(value); }
            public double L018 { get => D(); set => Set(value); }
            public double L019 { get => D(); set => Set(value); }
            public double L0110 { get => D(); set => Set(value); }
            public double L0112 { get => D(); set => Set(value); }
            public double L0115 { get => D(); set => Set(value); }
            public double L0116 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_D276
        public TP_D276DataTable TP_D276 => (TP_D276DataTable)Tables["TP_D276"];
        public class TP_D276DataTable : TaxTable<TP_D276Row>
        {
            public TP_D276DataTable() : base("TP_D276", true) { }
            public DataColumn Line3Column => Columns["Line3"];
        }
        public partial class TP_D276Row : TaxRow
        {
            public TP_D276Row(DataRowBuilder rb) : base(rb) { }
            public double Line4 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line9 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
        }
        #endregion
        #region RL10
        public RL10DataTable RL10 => (RL10DataTable)Tables["RL10"];
        public class RL10DataTable : TaxTable<RL10Row>
        {
            public RL10DataTable() : base("RL10", false) { }
            public DataColumn LineG1Column => Columns["LineG1"];
        }
        public partial class RL10Row : TaxRow
        {
            public RL10Row(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// All four columns have null tests, and only LineG1 has a DataColumn property.
            /// </summary>
            public double LineG { get => D(); set => Set(value); }
            public bool IsLineGNull() => IsNull("LineG");
            public double LineG1 { get => D(); set => Set(value); }
            public bool IsLineG1Null() => IsNull("LineG1");
            public double LineA1 { get => D(); set => Set(value); }
            public bool IsLineA1Null() => IsNull("LineA1");
            public double LineA2 { get => D(); set => Set(value); }
            public bool IsLineA2Null() => IsNull("LineA2");
        }
        #endregion
        #region QCIS
        public QCISDataTable QCIS => (QCISDataTable)Tables["QCIS"];
        public class QCISDataTable : TaxTable<QCISRow>
        {
            public QCISDataTable() : base("QCIS", true) { }
            /// <summary>
            /// Line10 is text although this table gives it a DataColumn property. Apart from the
            /// ov/OV columns, every other column of QCISRow is double.
            /// </summary>
            public DataColumn Line10Column => Columns["Line10"];
        }
        public partial class QCISRow : TaxRow
        {
            public QCISRow(DataRowBuilder rb) : base(rb) { }
            public double Line32_1 { get => D(); set => Set(value); }
            public bool IsLine32_1Null() => IsNull("Line32_1");
            public double Line32_2 { get => D(); set => Set(value); }
            public bool IsLine32_2Null() => IsNull("Line32_2");
            /// <summary>
            /// Line331_1 and Line331_2 are not Line33_1 and Line33_2; both pairs exist.
            /// </summary>
            public double Line331_2 { get => D(); set => Set(value); }
            public double Line331_1 { get => D(); set => Set(value); }
            public double Line1_1 { get => D(); set => Set(value); }
            public double Line4_1 { get => D(); set => Set(value); }
            public double Line4_2 { get => D(); set => Set(value); }
            public double Line12_1 { get => D(); set => Set(value); }
            public double Line12_2 { get => D(); set => Set(value); }
            public double Line13_1 { get => D(); set => Set(value); }
            public double Line13_2 { get => D(); set => Set(value); }
            public double Line14_1 { get => D(); set => Set(value); }
            public double Line14_2 { get => D(); set => Set(value); }
            public bool IsLine14_2Null() => IsNull("Line14_2");
            public double Line15_1 { get => D(); set => Set(value); }
            public bool IsLine15_1Null() => IsNull("Line15_1");
            public double Line15_2 { get => D(); set => Set(value); }
            public double Line1_2 { get => D(); set => Set(value); }
            public double Line20_1 { get => D(); set => Set(value); }
            public double Line20_2 { get => D(); set => Set(value); }
            public double Line21_1 { get => D(); set => Set(value); }
            public double Line21_2 { get => D(); set => Set(value); }
            public double Line22_1 { get => D(); set => Set(value); }
            public bool IsLine22_1Null() => IsNull("Line22_1");
            public double Line22_2 { get => D(); set => Set(value); }
            public double Line23_1 { get => D(); set => Set(value); }
            public double Line23_2 { get => D(); set => Set(value); }
            public double Line24_1 { get => D(); set => Set(value); }
            public double Line2_1 { get => D(); set => Set(value); }
            public bool IsLine2_1Null() => IsNull("Line2_1");
            public double Line24_2 { get => D(); set => Set(value); }
            public double Line30_1 { get => D(); set => Set(value); }
            public double Line30_2 { get => D(); set => Set(value); }
            public double Line31_1 { get => D(); set => Set(value); }
            public double Line31_2 { get => D(); set => Set(value); }
            public double Line33_1 { get => D(); set => Set(value); }
            public double Line33_2 { get => D(); set => Set(value); }
            public double Line34_1 { get => D(); set => Set(value); }
            public double Line34_2 { get => D(); set => Set(value); }
            public double Line40_1 { get => D(); set => Set(value); }
            public bool IsLine40_1Null() => IsNull("Line40_1");
            public double Line2_2 { get => D(); set => Set(value); }
            public double Line40_2 { get => D(); set => Set(value); }
            public bool IsLine40_2Null() => IsNull("Line40_2");
            public double Line50_1 { get => D(); set => Set(value); }
            public bool IsLine50_1Null() => IsNull("Line50_1");
            public double Line50_2 { get => D(); set => Set(value); }
            public bool IsLine50_2Null() => IsNull("Line50_2");
            public double Line51_1 { get => D(); set => Set(value); }
            public double Line51_2 { get => D(); set => Set(value); }
            public double Line52_1 { get => D(); set => Set(value); }
            public double Line52_2 { get => D(); set => Set(value); }
            public double Line53_1 { get => D(); set => Set(value); }
            public double Line53_2 { get => D(); set => Set(value); }
            public double Line3_1 { get => D(); set => Set(value); }
            public double Line54_1 { get => D(); set => Set(value); }
            public double Line54_2 { get => D(); set => Set(value); }
            public double Line55_1 { get => D(); set => Set(value); }
            public double Line55_2 { get => D(); set => Set(value); }
            public double Line3_2 { get => D(); set => Set(value); }
            /// <summary>
            /// Line2_1OV and Line2_2OV end in upper-case OV, the rest in lower-case ov. The
            /// null-test literals keep the same case.
            /// </summary>
            public string Line2_1OV { get => S(); set => Set(value); }
            public bool IsLine2_1OVNull() => IsNull("Line2_1OV");
            public string Line2_2OV { get => S(); set => Set(value); }
            public bool IsLine2_2OVNull() => IsNull("Line2_2OV");
            public string Line13ov { get => S(); set => Set(value); }
            public bool IsLine13ovNull() => IsNull("Line13ov");
            public string Line14ov { get => S(); set => Set(value); }
            public bool IsLine14ovNull() => IsNull("Line14ov");
            public double Line13N { get => D(); set => Set(value); }
            public double Line14N { get => D(); set => Set(value); }
            public string Line10 { get => S(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public string Line20ov { get => S(); set => Set(value); }
            public bool IsLine20ovNull() => IsNull("Line20ov");
            public string Line21ov { get => S(); set => Set(value); }
            public bool IsLine21ovNull() => IsNull("Line21ov");
            public string Line22ov { get => S(); set => Set(value); }
            public bool IsLine22ovNull() => IsNull("Line22ov");
            public string Line23ov { get => S(); set => Set(value); }
            public bool IsLine23ovNull() => IsNull("Line23ov");
        }
        #endregion
        #region TP_SD
        public TP_SDDataTable TP_SD => (TP_SDDataTable)Tables["TP_SD"];
        public class TP_SDDataTable : TaxTable<TP_SDRow>
        {
            public TP_SDDataTable() : base("TP_SD", true) { }
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line46Column => Columns["Line46"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line15Column => Columns["Line15"];
        }
        public partial class TP_SDRow : TaxRow
        {
            public TP_SDRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Every column of this row is text except Line11, which is double. Line11Column above
            /// refers to that double.
            /// </summary>
            public string Line40 { get => S(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public string Line33 { get => S(); set => Set(value); }
            public bool IsLine33Null() => IsNull("Line33");
            public string Line36 { get => S(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public string Line46 { get => S(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            public string Line52 { get => S(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public string Line12 { get => S(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public string Line32_1 { get => S(); set => Set(value); }
            public bool IsLine32_1Null() => IsNull("Line32_1");
            public string Line35 { get => S(); set => Set(value); }
            public bool IsLine35Null() => IsNull("Line35");
            public string Line44_1 { get => S(); set => Set(value); }
            public bool IsLine44_1Null() => IsNull("Line44_1");
            public string Line50 { get => S(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
            public string Line1 { get => S(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public string Line2 { get => S(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public string Line6 { get => S(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public string Line13 { get => S(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public string Line32_2 { get => S(); set => Set(value); }
            public bool IsLine32_2Null() => IsNull("Line32_2");
            public string Line32_3 { get => S(); set => Set(value); }
            public bool IsLine32_3Null() => IsNull("Line32_3");
            public string Line44_2 { get => S(); set => Set(value); }
            public bool IsLine44_2Null() => IsNull("Line44_2");
            public string Line44_3 { get => S(); set => Set(value); }
            public bool IsLine44_3Null() => IsNull("Line44_3");
            public string Line16 { get => S(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public string Line14_3 { get => S(); set => Set(value); }
            public bool IsLine14_3Null() => IsNull("Line14_3");
            public string Line14_2 { get => S(); set => Set(value); }
            public bool IsLine14_2Null() => IsNull("Line14_2");
            public string Line15 { get => S(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public string Line15_1 { get => S(); set => Set(value); }
            public bool IsLine15_1Null() => IsNull("Line15_1");
        }
        #endregion
        #region TP_1_R_2
        public TP_1_R_2DataTable TP_1_R_2 => (TP_1_R_2DataTable)Tables["TP_1_R_2"];
        public class TP_1_R_2DataTable : TaxTable<TP_1_R_2Row> { public TP_1_R_2DataTable() : base("TP_1_R_2", true) { } }
        public partial class TP_1_R_2Row : TaxRow
        {
            public TP_1_R_2Row(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// AddMinus has a null test, while Total, OldAmt and Delta do not.
            /// </summary>
            public double AddMinus { get => D(); set => Set(value); }
            public bool IsAddMinusNull() => IsNull("AddMinus");
            public double Total { get => D(); set => Set(value); }
            public double OldAmt { get => D(); set => Set(value); }
            public double Delta { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_A
        public TP_ADataTable TP_A => (TP_ADataTable)Tables["TP_A"];
        public class TP_ADataTable : TaxTable<TP_ARow> { public TP_ADataTable() : base("TP_A", true) { } }
        public partial class TP_ARow : TaxRow
        {
            public TP_ARow(DataRowBuilder rb) : base(rb) { }
            public double L367_22 { get => D(); set => Set(value); }
            public double L367_29 { get => D(); set => Set(value); }
            public double L367_56 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_A_C
        public TP_A_CDataTable TP_A_C => (TP_A_CDataTable)Tables["TP_A_C"];
        public class TP_A_CDataTable : TaxTable<TP_A_CRow>
        {
            public TP_A_CDataTable() : base("TP_A_C", false) { }
            public DataColumn Line46Column => Columns["Line46"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line42Column => Columns["Line42"];
        }
        public partial class TP_A_CRow : TaxRow
        {
            public TP_A_CRow(DataRowBuilder rb) : base(rb) { }
            public string Fname { get => S(); set => Set(value); }
            public bool IsFnameNull() => IsNull("Fname");
            /// <summary>
            /// L31_1 and L31_2 are text without null tests, while L32_1 and L32_2 have them.
            /// </summary>
            public string L31_1 { get => S(); set => Set(value); }
            public string L31_2 { get => S(); set => Set(value); }
            public string Lname { get => S(); set => Set(value); }
            public bool IsLnameNull() => IsNull("Lname");
            public string L32_1 { get => S(); set => Set(value); }
            public bool IsL32_1Null() => IsNull("L32_1");
            public string L32_2 { get => S(); set => Set(value); }
            public bool IsL32_2Null() => IsNull("L32_2");
            public double Line37 { get => D(); set => Set(value); }
            public bool IsLine37Null() => IsNull("Line37");
            /// <summary>
            /// Dob is held as text here, as it is in TP_A_A, TP_A_B and TP_A_D.
            /// </summary>
            public string Dob { get => S(); set => Set(value); }
            public bool IsDobNull() => IsNull("Dob");
            public double Line41 { get => D(); set => Set(value); }
            public double Line46 { get => D(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            public double Line50 { get => D(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line54 { get => D(); set => Set(value); }
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line42 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
            public double Line48 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_A_A
        public TP_A_ADataTable TP_A_A => (TP_A_ADataTable)Tables["TP_A_A"];
        public class TP_A_ADataTable : TaxTable<TP_A_ARow>
        {
            public TP_A_ADataTable() : base("TP_A_A", false) { }
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line16Column => Columns["Line16"];
        }
        public partial class TP_A_ARow : TaxRow
        {
            public TP_A_ARow(DataRowBuilder rb) : base(rb) { }
            public double Line7 { get => D(); set => Set(value); }
            public string Dob { get => S(); set => Set(value); }
            public bool IsDobNull() => IsNull("Dob");
            public string Lname { get => S(); set => Set(value); }
            public bool IsLnameNull() => IsNull("Lname");
            public string Fname { get => S(); set => Set(value); }
            public bool IsFnameNull() => IsNull("Fname");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line20 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
        }
        #endregion
        #region TP_A_B
        public TP_A_BDataTable TP_A_B => (TP_A_BDataTable)Tables["TP_A_B"];
        public class TP_A_BDataTable : TaxTable<TP_A_BRow>
        {
            public TP_A_BDataTable() : base("TP_A_B", false) { }
            public DataColumn Line28Column => Columns["Line28"];
        }
        public partial class TP_A_BRow : TaxRow
        {
            public TP_A_BRow(DataRowBuilder rb) : base(rb) { }
            public string Dob { get => S(); set => Set(value); }
            public bool IsDobNull() => IsNull("Dob");
            public string Lname { get => S(); set => Set(value); }
            public bool IsLnameNull() => IsNull("Lname");
            public string Fname { get => S(); set => Set(value); }
            public bool IsFnameNull() => IsNull("Fname");
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
        }
        #endregion
        #region TP_A_D
        public TP_A_DDataTable TP_A_D => (TP_A_DDataTable)Tables["TP_A_D"];
        public class TP_A_DDataTable : TaxTable<TP_A_DRow> { public TP_A_DDataTable() : base("TP_A_D", false) { } }
        public partial class TP_A_DRow : TaxRow
        {
            public TP_A_DRow(DataRowBuilder rb) : base(rb) { }
            public string Fname { get => S(); set => Set(value); }
            public bool IsFnameNull() => IsNull("Fname");
            public string Lname { get => S(); set => Set(value); }
            public bool IsLnameNull() => IsNull("Lname");
            public double Line65 { get => D(); set => Set(value); }
            /// <summary>
            /// Csin is double, so as with L21_SIN in TP_B, leading zeros of entered text are not
            /// kept.
            /// </summary>
            public double Csin { get => D(); set => Set(value); }
            public bool IsCsinNull() => IsNull("Csin");
            public string Dob { get => S(); set => Set(value); }
            public bool IsDobNull() => IsNull("Dob");
            public string Rel { get => S(); set => Set(value); }
            public bool IsRelNull() => IsNull("Rel");
        }
        #endregion
        #region TP_Q
        public TP_QDataTable TP_Q => (TP_QDataTable)Tables["TP_Q"];
        public partial class TP_QDataTable : TaxTable<TP_QRow>
        {
            public TP_QDataTable() : base("TP_Q", true) { }
            /// <summary>
            /// L15_1, Line637, Line22 and Line20 have DataColumn properties but no null tests.
            /// </summary>
            public DataColumn L15_1Column => Columns["L15_1"];
            public DataColumn Line637Column => Columns["Line637"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line16Column => Columns["Line16"];
        }
        public partial class TP_QRow : TaxRow
        {
            public TP_QRow(DataRowBuilder rb) : base(rb) { }
            public double L15_1 { get => D(); set => Set(value); }
            public double Line637 { get => D(); set => Set(value); }
            /// <summary>
            /// Line10_1 and Line10_2 stand apart from Line10, and only Line10 has a null test.
            /// </summary>
            public double Line10_2 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double Line20 { get => D(); set => Set(value); }
            public double Line4 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line50 { get => D(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line53 { get => D(); set => Set(value); }
            public double Line58 { get => D(); set => Set(value); }
            public bool IsLine58Null() => IsNull("Line58");
            public double Line10_1 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line50_1 { get => D(); set => Set(value); }
            public bool IsLine50_1Null() => IsNull("Line50_1");
            public double Line50_2 { get => D(); set => Set(value); }
            public bool IsLine50_2Null() => IsNull("Line50_2");
        }
        #endregion
        #region TP_C
        public TP_CDataTable TP_C => (TP_CDataTable)Tables["TP_C"];
        public class TP_CDataTable : TaxTable<TP_CRow> { public TP_CDataTable() : base("TP_C", true) { } }
        public partial class TP_CRow : TaxRow
        {
            public TP_CRow(DataRowBuilder rb) : base(rb) { }
            public double L39 { get => D(); set => Set(value); }
            public double L40 { get => D(); set => Set(value); }
            public double L41 { get => D(); set => Set(value); }
            public bool IsL41Null() => IsNull("L41");
            public double L43 { get => D(); set => Set(value); }
            public double L45 { get => D(); set => Set(value); }
            public double L47 { get => D(); set => Set(value); }
            public double L42 { get => D(); set => Set(value); }
            public double L44 { get => D(); set => Set(value); }
            public double L46 { get => D(); set => Set(value); }
            public double L50 { get => D(); set => Set(value); }
            public double L76 { get => D(); set => Set(value); }
            public bool IsL76Null() => IsNull("L76");
            public double L78 { get => D(); set => Set(value); }
            public bool IsL78Null() => IsNull("L78");
            public double L80 { get => D(); set => Set(value); }
            public bool IsL80Null() => IsNull("L80");
            public double L85 { get => D(); set => Set(value); }
            public double L92 { get => D(); set => Set(value); }
            public double L94 { get => D(); set => Set(value); }
            public double L96 { get => D(); set => Set(value); }
            public double L96_1 { get => D(); set => Set(value); }
            public double L98 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP1029_AN_A
        public TP1029_AN_ADataTable TP1029_AN_A => (TP1029_AN_ADataTable)Tables["TP1029_AN_A"];
        public class TP1029_AN_ADataTable : TaxTable<TP1029_AN_ARow>
        {
            public TP1029_AN_ADataTable() : base("TP1029_AN_A", true) { }
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line17Column => Columns["Line17"];
        }
        public partial class TP1029_AN_ARow : TaxRow
        {
            public TP1029_AN_ARow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// All three columns are text, each with a DataColumn property and a null test.
            /// </summary>
            public string Line15 { get => S(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public string Line16 { get => S(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public string Line17 { get => S(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
        }
        #endregion
        #region TPZ1029MD5
        public TPZ1029MD5DataTable TPZ1029MD5 => (TPZ1029MD5DataTable)Tables["TPZ1029MD5"];
        public class TPZ1029MD5DataTable : TaxTable<TPZ1029MD5Row>
        {
            public TPZ1029MD5DataTable() : base("TPZ1029MD5", false) { }
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line15Column => Columns["Line15"];
        }
        public partial class TPZ1029MD5Row : TaxRow
        {
            public TPZ1029MD5Row(DataRowBuilder rb) : base(rb) { }
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            /// <summary>
            /// L8 and L9 have no null tests, unlike L8_1 to L8_3 and L9_1 to L9_2.
            /// </summary>
            public string L8_1 { get => S(); set => Set(value); }
            public bool IsL8_1Null() => IsNull("L8_1");
            public string L8_2 { get => S(); set => Set(value); }
            public bool IsL8_2Null() => IsNull("L8_2");
            public string L8_3 { get => S(); set => Set(value); }
            public bool IsL8_3Null() => IsNull("L8_3");
            public string L8 { get => S(); set => Set(value); }
            public string L9_1 { get => S(); set => Set(value); }
            public bool IsL9_1Null() => IsNull("L9_1");
            public string L9_2 { get => S(); set => Set(value); }
            public bool IsL9_2Null() => IsNull("L9_2");
            public string L9 { get => S(); set => Set(value); }
        }
        #endregion
        #region TP1029_BF
        public TP1029_BFDataTable TP1029_BF => (TP1029_BFDataTable)Tables["TP1029_BF"];
        public class TP1029_BFDataTable : TaxTable<TP1029_BFRow>
        {
            public TP1029_BFDataTable() : base("TP1029_BF", true) { }
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line31Column => Columns["Line31"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line55Column => Columns["Line55"];
            public DataColumn Line66Column => Columns["Line66"];
            public DataColumn Line67Column => Columns["Line67"];
            public DataColumn Line80Column => Columns["Line80"];
            public DataColumn Line81Column => Columns["Line81"];
            public DataColumn Line85Column => Columns["Line85"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line20Column => Columns["Line20"];
        }
        public partial class TP1029_BFRow : TaxRow
        {
            public TP1029_BFRow(DataRowBuilder rb) : base(rb) { }
            public double Line41 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line42 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double Line43 { get => D(); set => Set(value); }
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line44 { get => D(); set => Set(value); }
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line57 { get => D(); set => Set(value); }
            public bool IsLine57Null() => IsNull("Line57");
            public double Line56 { get => D(); set => Set(value); }
            public double Line38 { get => D(); set => Set(value); }
            public double Line30 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            public double Line32 { get => D(); set => Set(value); }
            public double Line33 { get => D(); set => Set(value); }
            public bool IsLine33Null() => IsNull("Line33");
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line48 { get => D(); set => Set(value); }
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line49 { get => D(); set => Set(value); }
            public double Line53 { get => D(); set => Set(value); }
            public double Line97 { get => D(); set => Set(value); }
            public bool IsLine97Null() => IsNull("Line97");
            public double Line50 { get => D(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
            public double Line29 { get => D(); set => Set(value); }
            public double Line98 { get => D(); set => Set(value); }
            public bool IsLine98Null() => IsNull("Line98");
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line55 { get => D(); set => Set(value); }
            public double Line59 { get => D(); set => Set(value); }
            public double Line60 { get => D(); set => Set(value); }
            public double Line65 { get => D(); set => Set(value); }
            public double Line66 { get => D(); set => Set(value); }
            public double Line67 { get => D(); set => Set(value); }
            public double Line68 { get => D(); set => Set(value); }
            public double Line69 { get => D(); set => Set(value); }
            public double Line70 { get => D(); set => Set(value); }
            /// <summary>
            /// The L-prefixed set L71_1_1 to L77_1_2 and the Line-prefixed set Line71_1_1 to
            /// Line77_1_2 are separate columns. Assigning one set leaves the other unchanged.
            /// </summary>
            public double L71_1_1 { get => D(); set => Set(value); }
            public double L73_1_1 { get => D(); set => Set(value); }
            /// <summary>
            /// L72_1 and L72_2 have no Line-prefixed twins in this row.
            /// </summary>
            public double L72_1 { get => D(); set => Set(value); }
            public double L74_1_1 { get => D(); set => Set(value); }
            public double L75_1_1 { get => D(); set => Set(value); }
            public double L77_1_1 { get => D(); set => Set(value); }
            public double L71_1_2 { get => D(); set => Set(value); }
            public double L73_1_2 { get => D(); set => Set(value); }
            public double L72_2 { get => D(); set => Set(value); }
            public double L74_1_2 { get => D(); set => Set(value); }
            public double L75_1_2 { get => D(); set => Set(value); }
            public double L77_1_2 { get => D(); set => Set(value); }
            public double Line71_1_1 { get => D(); set => Set(value); }
            public double Line73_1_1 { get => D(); set => Set(value); }
            public double Line74_1_1 { get => D(); set => Set(value); }
            public double Line75_1_1 { get => D(); set => Set(value); }
            public double Line77_1_1 { get => D(); set => Set(value); }
            public double Line71_1_2 { get => D(); set => Set(value); }
            public double Line73_1_2 { get => D(); set => Set(value); }
            public double Line74_1_2 { get => D(); set => Set(value); }
            public double Line75_1_2 { get => D(); set => Set(value); }
            public double Line77_1_2 { get => D(); set => Set(value); }
            /// <summary>
            /// L78 (with a null test), Line78_1 and Line78_2 are three separate columns.
            /// </summary>
            public double L78 { get => D(); set => Set(value); }
            public bool IsL78Null() => IsNull("L78");
            public double Line78_1 { get => D(); set => Set(value); }
            public double Line79 { get => D(); set => Set(value); }
            public double Line71_2_1 { get => D(); set => Set(value); }
            public double Line73_2_1 { get => D(); set => Set(value); }
            public double Line74_2_1 { get => D(); set => Set(value); }
            public double Line75_2_1 { get => D(); set => Set(value); }
            public double Line77_2_1 { get => D(); set => Set(value); }
            public double Line71_2_2 { get => D(); set => Set(value); }
            public double Line73_2_2 { get => D(); set => Set(value); }
            public double Line74_2_2 { get => D(); set => Set(value); }
            public double Line75_2_2 { get => D(); set => Set(value); }
            public double Line77_2_2 { get => D(); set => Set(value); }
            public double Line78_2 { get => D(); set => Set(value); }
            public double Line80 { get => D(); set => Set(value); }
            public double Line81 { get => D(); set => Set(value); }
            public bool IsLine81Null() => IsNull("Line81");
            public double Line82 { get => D(); set => Set(value); }
            public double Line85 { get => D(); set => Set(value); }
            public double Line83 { get => D(); set => Set(value); }
            public double Line84 { get => D(); set => Set(value); }
            public double Line90 { get => D(); set => Set(value); }
            public double Line96 { get => D(); set => Set(value); }
            public bool IsLine96Null() => IsNull("Line96");
            /// <summary>
            /// L80Ove is text and separate from Line80.
            /// </summary>
            public string L80Ove { get => S(); set => Set(value); }
            public bool IsL80OveNull() => IsNull("L80Ove");
            public string Line97_1 { get => S(); set => Set(value); }
            public bool IsLine97_1Null() => IsNull("Line97_1");
            public string NoClm { get => S(); set => Set(value); }
            public bool IsNoClmNull() => IsNull("NoClm");
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line20 { get => D(); set => Set(value); }
            /// <summary>
            /// Line98_1 is text while Line98 is double, and Line97_1 and Line97 likewise.
            /// </summary>
            public string Line98_1 { get => S(); set => Set(value); }
            public bool IsLine98_1Null() => IsNull("Line98_1");
        }
        #endregion
        #region TP1029_8_66_2
        public TP1029_8_66_2DataTable TP1029_8_66_2 => (TP1029_8_66_2DataTable)Tables["TP1029_8_66_2"];
        public class TP1029_8_66_2DataTable : TaxTable<TP1029_8_66_2Row>
        {
            public TP1029_8_66_2DataTable() : base("TP1029_8_66_2", true) { }
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line16Column => Columns["Line16"];
        }
        public partial class TP1029_8_66_2Row : TaxRow
        {
            public TP1029_8_66_2Row(DataRowBuilder rb) : base(rb) { }
            public double Line20 { get => D(); set => Set(value); }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            /// <summary>
            /// The _B suffix is part of each name, and this row has no unsuffixed Line4 to Line9
            /// columns.
            /// </summary>
            public double Line8_B { get => D(); set => Set(value); }
            public double Line9_B { get => D(); set => Set(value); }
            public double Line4_B { get => D(); set => Set(value); }
            public double Line5_B { get => D(); set => Set(value); }
            public double Line6_B { get => D(); set => Set(value); }
            public double Line7_B { get => D(); set => Set(value); }
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            /// <summary>
            /// Line15N is a column of its own beside Line15.
            /// </summary>
            public double Line15N { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            /// <summary>
            /// Line19_1 is text and Line19 is double. Each has its own null test.
            /// </summary>
            public string Line19_1 { get => S(); set => Set(value); }
            public bool IsLine19_1Null() => IsNull("Line19_1");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
        }
        #endregion
        #region TP1029_AE1
        public TP1029_AE1DataTable TP1029_AE1 => (TP1029_AE1DataTable)Tables["TP1029_AE1"];
        public class TP1029_AE1DataTable : TaxTable<TP1029_AE1Row> { public TP1029_AE1DataTable() : base("TP1029_AE1", false) { } }
        public partial class TP1029_AE1Row : TaxRow
        {
            public TP1029_AE1Row(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Seq is double here too, as in TP1029_AE.
            /// </summary>
            public double Seq { get => D(); set => Set(value); }
            public string L22 { get => S(); set => Set(value); }
            public bool IsL22Null() => IsNull("L22");
            public string L23 { get => S(); set => Set(value); }
            public bool IsL23Null() => IsNull("L23");
            public double L35 { get => D(); set => Set(value); }
            public bool IsL35Null() => IsNull("L35");
            public double L36 { get => D(); set => Set(value); }
            public bool IsL36Null() => IsNull("L36");
            public double L43 { get => D(); set => Set(value); }
            public double L44 { get => D(); set => Set(value); }
            public double L24 { get => D(); set => Set(value); }
            public bool IsL24Null() => IsNull("L24");
            public string L30 { get => S(); set => Set(value); }
            public bool IsL30Null() => IsNull("L30");
            public string L31 { get => S(); set => Set(value); }
            public bool IsL31Null() => IsNull("L31");
            public string L32_1 { get => S(); set => Set(value); }
            public bool IsL32_1Null() => IsNull("L32_1");
            public string L32_2 { get => S(); set => Set(value); }
            public bool IsL32_2Null() => IsNull("L32_2");
            public string L33 { get => S(); set => Set(value); }
            public bool IsL33Null() => IsNull("L33");
            public string L34 { get => S(); set => Set(value); }
            public bool IsL34Null() => IsNull("L34");
            public string L41 { get => S(); set => Set(value); }
            public bool IsL41Null() => IsNull("L41");
            public string L42_1 { get => S(); set => Set(value); }
            public bool IsL42_1Null() => IsNull("L42_1");
            public string L42_2 { get => S(); set => Set(value); }
            public bool IsL42_2Null() => IsNull("L42_2");
            /// <summary>
            /// L30_1, L30_2, L41_1 and L41_2 have no null tests, while L30 and L41 do.
            /// </summary>
            public string L30_1 { get => S(); set => Set(value); }
            public string L30_2 { get => S(); set => Set(value); }
            public string L41_1 { get => S(); set => Set(value); }
            public string L41_2 { get => S(); set => Set(value); }
        }
        #endregion
        #region LM53
        public LM53DataTable LM53 => (LM53DataTable)Tables["LM53"];
        public class LM53DataTable : TaxTable<LM53Row>
        {
            public LM53DataTable() : base("LM53", true) { }
            public DataColumn Line3Column => Columns["Line3"];
        }
        public partial class LM53Row : TaxRow
        {
            public LM53Row(DataRowBuilder rb) : base(rb) { }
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
            public double Line7 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_M
        public TP_MDataTable TP_M => (TP_MDataTable)Tables["TP_M"];
        public class TP_MDataTable : TaxTable<TP_MRow>
        {
            public TP_MDataTable() : base("TP_M", true) { }
            public DataColumn Line46Column => Columns["Line46"];
            public DataColumn Line52Column => Columns["Line52"];
        }
        public partial class TP_MRow : TaxRow
        {
            public TP_MRow(DataRowBuilder rb) : base(rb) { }
            public double Line48 { get => D(); set => Set(value); }
            public double Line46 { get => D(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line60 { get => D(); set => Set(value); }
            public double Line62 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_N
        public TP_NDataTable TP_N => (TP_NDataTable)Tables["TP_N"];
        public class TP_NDataTable : TaxTable<TP_NRow>
        {
            public TP_NDataTable() : base("TP_N", true) { }
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line80Column => Columns["Line80"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line78Column => Columns["Line78"];
        }
        public partial class TP_NRow : TaxRow
        {
            public TP_NRow(DataRowBuilder rb) : base(rb) { }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line20 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line32 { get => D(); set => Set(value); }
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line80 { get => D(); set => Set(value); }
            public double Line70 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line30 { get => D(); set => Set(value); }
            public double Line50 { get => D(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line54 { get => D(); set => Set(value); }
            public double Line56 { get => D(); set => Set(value); }
            public double Line58 { get => D(); set => Set(value); }
            public bool IsLine58Null() => IsNull("Line58");
            public double Line60 { get => D(); set => Set(value); }
            public double Line64 { get => D(); set => Set(value); }
            public double Line72 { get => D(); set => Set(value); }
            public double Line74 { get => D(); set => Set(value); }
            public double Line76 { get => D(); set => Set(value); }
            public double Line78 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_S
        public TP_SDataTable TP_S => (TP_SDataTable)Tables["TP_S"];
        public class TP_SDataTable : TaxTable<TP_SRow>
        {
            public TP_SDataTable() : base("TP_S", true) { }
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line16Column => Columns["Line16"];
        }
        public partial class TP_SRow : TaxRow
        {
            public TP_SRow(DataRowBuilder rb) : base(rb) { }
            public double Line20_1 { get => D(); set => Set(value); }
            public double Line20_2 { get => D(); set => Set(value); }
            public double Line20_3 { get => D(); set => Set(value); }
            public double Line20_4 { get => D(); set => Set(value); }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line1_1 { get => D(); set => Set(value); }
            public double Line4 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            /// <summary>
            /// Line1_2 is text, set between the double columns Line1_1 and Line1_3.
            /// </summary>
            public string Line1_2 { get => S(); set => Set(value); }
            public double Line1_3 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line10_1 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line9 { get => D(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            /// <summary>
            /// There are four numbered sets of Lname, Fname and Rel, 1 to 4, all text with null
            /// tests.
            /// </summary>
            public string Lname1 { get => S(); set => Set(value); }
            public bool IsLname1Null() => IsNull("Lname1");
            public string Fname1 { get => S(); set => Set(value); }
            public bool IsFname1Null() => IsNull("Fname1");
            public string Rel1 { get => S(); set => Set(value); }
            public bool IsRel1Null() => IsNull("Rel1");
            public string Lname2 { get => S(); set => Set(value); }
            public bool IsLname2Null() => IsNull("Lname2");
            public string Fname2 { get => S(); set => Set(value); }
            public bool IsFname2Null() => IsNull("Fname2");
            public string Rel2 { get => S(); set => Set(value); }
            public bool IsRel2Null() => IsNull("Rel2");
            public string Lname3 { get => S(); set => Set(value); }
            public bool IsLname3Null() => IsNull("Lname3");
            public string Fname3 { get => S(); set => Set(value); }
            public bool IsFname3Null() => IsNull("Fname3");
            public string Rel3 { get => S(); set => Set(value); }
            public bool IsRel3Null() => IsNull("Rel3");
            public string Lname4 { get => S(); set => Set(value); }
            public bool IsLname4Null() => IsNull("Lname4");
            public string Fname4 { get => S(); set => Set(value); }
            public bool IsFname4Null() => IsNull("Fname4");
            public string Rel4 { get => S(); set => Set(value); }
            public bool IsRel4Null() => IsNull("Rel4");
        }
        #endregion
        #region TP776_1_ND
        public TP776_1_NDDataTable TP776_1_ND => (TP776_1_NDDataTable)Tables["TP776_1_ND"];
        public class TP776_1_NDDataTable : TaxTable<TP776_1_NDRow>
        {
            public TP776_1_NDDataTable() : base("TP776_1_ND", true) { }
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line20Column => Columns["Line20"];
        }
        public partial class TP776_1_NDRow : TaxRow
        {
            public TP776_1_NDRow(DataRowBuilder rb) : base(rb) { }
            public double Line22 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2_1 { get => D(); set => Set(value); }
            public bool IsLine2_1Null() => IsNull("Line2_1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public double Line20 { get => D(); set => Set(value); }
            public string L22Ov { get => S(); set => Set(value); }
            public bool IsL22OvNull() => IsNull("L22Ov");
        }
        #endregion
        #region TP1029_9
        public TP1029_9DataTable TP1029_9 => (TP1029_9DataTable)Tables["TP1029_9"];
        public class TP1029_9DataTable : TaxTable<TP1029_9Row>
        {
            public TP1029_9DataTable() : base("TP1029_9", true) { }
            public DataColumn L64Column => Columns["L64"];
        }
        public partial class TP1029_9Row : TaxRow
        {
            public TP1029_9Row(DataRowBuilder rb) : base(rb) { }
            public double L28 { get => D(); set => Set(value); }
            public double L64 { get => D(); set => Set(value); }
            /// <summary>
            /// L11 and L12 are text, and the rest of this row is double.
            /// </summary>
            public string L11 { get => S(); set => Set(value); }
            public bool IsL11Null() => IsNull("L11");
            public double L21 { get => D(); set => Set(value); }
            public double L25 { get => D(); set => Set(value); }
            public double L22 { get => D(); set => Set(value); }
            public bool IsL22Null() => IsNull("L22");
            public double L23 { get => D(); set => Set(value); }
            public bool IsL23Null() => IsNull("L23");
            public double L24 { get => D(); set => Set(value); }
            public bool IsL24Null() => IsNull("L24");
            public double L27 { get => D(); set => Set(value); }
            public double L26 { get => D(); set => Set(value); }
            /// <summary>
            /// The letters run a, b, c, d, f; this row has no L27e column.
            /// </summary>
            public double L27a { get => D(); set => Set(value); }
            public double L27b { get => D(); set => Set(value); }
            public double L27c { get => D(); set => Set(value); }
            public double L27d { get => D(); set => Set(value); }
            public double L27f { get => D(); set => Set(value); }
            /// <summary>
            /// L50E1 to L50E3 and L51E are separate columns, and this row has no plain L50 or L51.
            /// </summary>
            public double L50E1 { get => D(); set => Set(value); }
            public double L50E2 { get => D(); set => Set(value); }
            public double L50E3 { get => D(); set => Set(value); }
            public double L51E { get => D(); set => Set(value); }
            public double L52 { get => D(); set => Set(value); }
            public double L63 { get => D(); set => Set(value); }
            public string L12 { get => S(); set => Set(value); }
            public bool IsL12Null() => IsNull("L12");
            public double L53 { get => D(); set => Set(value); }
            public double L55 { get => D(); set => Set(value); }
            public double L54 { get => D(); set => Set(value); }
            public double L59 { get => D(); set => Set(value); }
            public double L56 { get => D(); set => Set(value); }
            public double L57 { get => D(); set => Set(value); }
            public double L58 { get => D(); set => Set(value); }
            public double L61 { get => D(); set => Set(value); }
            public double L62 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_V
        public TP_VDataTable TP_V => (TP_VDataTable)Tables["TP_V"];
        public class TP_VDataTable : TaxTable<TP_VRow>
        {
            public TP_VDataTable() : base("TP_V", true) { }
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line27Column => Columns["Line27"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line31Column => Columns["Line31"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line39Column => Columns["Line39"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line46Column => Columns["Line46"];
            public DataColumn Line51Column => Columns["Line51"];
            public DataColumn Line55Column => Columns["Line55"];
            public DataColumn Line80Column => Columns["Line80"];
            public DataColumn Line17Column => Columns["Line17"];
        }
        public partial class TP_VRow : TaxRow
        {
            public TP_VRow(DataRowBuilder rb) : base(rb) { }
            public double Line63 { get => D(); set => Set(value); }
            /// <summary>
            /// Line35_1_1 and Line35_2_1 are separate from Line35_1 to Line35_4.
            /// </summary>
            public double Line35_1_1 { get => D(); set => Set(value); }
            public double Line35_2_1 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line4 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            /// <summary>
            /// Line5a is a column of its own beside Line5.
            /// </summary>
            public double Line5a { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line6 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line25 { get => D(); set => Set(value); }
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line27 { get => D(); set => Set(value); }
            public bool IsLine27Null() => IsNull("Line27");
            public double Line30 { get => D(); set => Set(value); }
            public double Line29 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line22 { get => D(); set => Set(value); }
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line33 { get => D(); set => Set(value); }
            public bool IsLine33Null() => IsNull("Line33");
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line35 { get => D(); set => Set(value); }
            public bool IsLine35Null() => IsNull("Line35");
            public double Line35_1 { get => D(); set => Set(value); }
            public double Line35_2 { get => D(); set => Set(value); }
            public double Line35_3 { get => D(); set => Set(value); }
            public double Line35_4 { get => D(); set => Set(value); }
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line37_1 { get => D(); set => Set(value); }
            public double Line38 { get => D(); set => Set(value); }
            public double Line37 { get => D(); set => Set(value); }
            public bool IsLine37Null() => IsNull("Line37");
            public double Line37_2 { get => D(); set => Set(value); }
            public double Line39 { get => D(); set => Set(value); }
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line60 { get => D(); set => Set(value); }
            public double Line41 { get => D(); set => Set(value); }
            public double Line42 { get => D(); set => Set(value); }
            public double Line43 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
            public double Line45 { get => D(); set => Set(value); }
            public double Line46_1 { get => D(); set => Set(value); }
            public double Line46 { get => D(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            public double Line47 { get => D(); set => Set(value); }
            public double Line48 { get => D(); set => Set(value); }
            public double Line49 { get => D(); set => Set(value); }
            public double Line50 { get => D(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
            public double Line61 { get => D(); set => Set(value); }
            public double Line51 { get => D(); set => Set(value); }
            public bool IsLine51Null() => IsNull("Line51");
            public double Line53_1 { get => D(); set => Set(value); }
            public double Line53 { get => D(); set => Set(value); }
            public double Line54 { get => D(); set => Set(value); }
            public double Line55 { get => D(); set => Set(value); }
            public double Line57 { get => D(); set => Set(value); }
            public bool IsLine57Null() => IsNull("Line57");
            public double Line59 { get => D(); set => Set(value); }
            public double Line62 { get => D(); set => Set(value); }
            public double Line80 { get => D(); set => Set(value); }
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
        }
        #endregion
        #region TP232_1
        public TP232_1DataTable TP232_1 => (TP232_1DataTable)Tables["TP232_1"];
        public class TP232_1DataTable : TaxTable<TP232_1Row>
        {
            public TP232_1DataTable() : base("TP232_1", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line31Column => Columns["Line31"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line39Column => Columns["Line39"];
            public DataColumn Line20Column => Columns["Line20"];
        }
        public partial class TP232_1Row : TaxRow
        {
            public TP232_1Row(DataRowBuilder rb) : base(rb) { }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line22 { get => D(); set => Set(value); }
            /// <summary>
            /// AT, BT and CT sit beside their numbered columns A1 to A4, B1 to B4 and C1 to C4.
            /// Only A1 to A4 have null tests.
            /// </summary>
            public double AT { get => D(); set => Set(value); }
            public double A1 { get => D(); set => Set(value); }
            public bool IsA1Null() => IsNull("A1");
            public double A2 { get => D(); set => Set(value); }
            public bool IsA2Null() => IsNull("A2");
            public double A3 { get => D(); set => Set(value); }
            public bool IsA3Null() => IsNull("A3");
            public double A4 { get => D(); set => Set(value); }
            public bool IsA4Null() => IsNull("A4");
            public double BT { get => D(); set => Set(value); }
            public double B1 { get => D(); set => Set(value); }
            public double B2 { get => D(); set => Set(value); }
            public double B3 { get => D(); set => Set(value); }
            public double B4 { get => D(); set => Set(value); }
            public double CT { get => D(); set => Set(value); }
            public double C1 { get => D(); set => Set(value); }
            public double C2 { get => D(); set => Set(value); }
            public double C3 { get => D(); set => Set(value); }
            public double C4 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line30 { get => D(); set => Set(value); }
            public double Line30_1 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            public double Line31_1 { get => D(); set => Set(value); }
            public double Line32 { get => D(); set => Set(value); }
            public double Line32_1 { get => D(); set => Set(value); }
            public bool IsLine32_1Null() => IsNull("Line32_1");
            public double Line33 { get => D(); set => Set(value); }
            public bool IsLine33Null() => IsNull("Line33");
            public double Line33_1 { get => D(); set => Set(value); }
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line34_1 { get => D(); set => Set(value); }
            public double Line35_2 { get => D(); set => Set(value); }
            public double Line35 { get => D(); set => Set(value); }
            public bool IsLine35Null() => IsNull("Line35");
            public double Line35_1 { get => D(); set => Set(value); }
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line36_1 { get => D(); set => Set(value); }
            public double Line37 { get => D(); set => Set(value); }
            public bool IsLine37Null() => IsNull("Line37");
            public double Line39 { get => D(); set => Set(value); }
            public double Line38 { get => D(); set => Set(value); }
            public double Line20 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
        }
        #endregion
        #region TP348
        public TP348DataTable TP348 => (TP348DataTable)Tables["TP348"];
        public class TP348DataTable : TaxTable<TP348Row>
        {
            public TP348DataTable() : base("TP348", false) { }
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line22Column => Columns["Line22"];
        }
        public partial class TP348Row : TaxRow
        {
            public TP348Row(DataRowBuilder rb) : base(rb) { }
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            /// <summary>
            /// L23Ov is text and separate from Line23.
            /// </summary>
            public string L23Ov { get => S(); set => Set(value); }
            public bool IsL23OvNull() => IsNull("L23Ov");
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            /// <summary>
            /// LD, LE and LG have no Line-prefixed twins in this row.
            /// </summary>
            public double LD { get => D(); set => Set(value); }
            public double LE { get => D(); set => Set(value); }
            public double LG { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line20 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP_G
        public TP_GDataTable TP_G => (TP_GDataTable)Tables["TP_G"];
        public class TP_GDataTable : TaxTable<TP_GRow>
        {
            public TP_GDataTable() : base("TP_G", true) { }
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line77Column => Columns["Line77"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line46Column => Columns["Line46"];
            public DataColumn Line80Column => Columns["Line80"];
        }
        public partial class TP_GRow : TaxRow
        {
            public TP_GRow(DataRowBuilder rb) : base(rb) { }
            public double Line98 { get => D(); set => Set(value); }
            public bool IsLine98Null() => IsNull("Line98");
            public double Line11 { get => D(); set => Set(value); }
            /// <summary>
            /// Line11A to Line11C, and Line46A to Line46C below, are separate from Line11 and
            /// Line46.
            /// </summary>
            public double Line11A { get => D(); set => Set(value); }
            public double Line11B { get => D(); set => Set(value); }
            public double Line11C { get => D(); set => Set(value); }
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line38 { get => D(); set => Set(value); }
            public double Line32 { get => D(); set => Set(value); }
            public double Line77 { get => D(); set => Set(value); }
            public double Line94 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line30 { get => D(); set => Set(value); }
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line44 { get => D(); set => Set(value); }
            public double Line46 { get => D(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            public double Line46A { get => D(); set => Set(value); }
            public double Line46B { get => D(); set => Set(value); }
            public double Line46C { get => D(); set => Set(value); }
            public double Line50 { get => D(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
            public double Line47 { get => D(); set => Set(value); }
            public double Line48 { get => D(); set => Set(value); }
            public double GC01 { get => D(); set => Set(value); }
            public double GC02 { get => D(); set => Set(value); }
            public double GC03 { get => D(); set => Set(value); }
            public double GC04 { get => D(); set => Set(value); }
            public double Line54_1 { get => D(); set => Set(value); }
            public double Line54 { get => D(); set => Set(value); }
            public double Line56 { get => D(); set => Set(value); }
            public double Line60 { get => D(); set => Set(value); }
            public double Line58 { get => D(); set => Set(value); }
            public bool IsLine58Null() => IsNull("Line58");
            public double Line68 { get => D(); set => Set(value); }
            public double Line63 { get => D(); set => Set(value); }
            public double Line80 { get => D(); set => Set(value); }
            public double Line74 { get => D(); set => Set(value); }
            public double Line84 { get => D(); set => Set(value); }
            public double Line88 { get => D(); set => Set(value); }
            public double Line96 { get => D(); set => Set(value); }
            public bool IsLine96Null() => IsNull("Line96");
            public double Line96_2 { get => D(); set => Set(value); }
            public double Line96_1 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP78_4
        public TP78_4DataTable TP78_4 => (TP78_4DataTable)Tables["TP78_4"];
        public class TP78_4DataTable : TaxTable<TP78_4Row>
        {
            public TP78_4DataTable() : base("TP78_4", true) { }
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line10Column => Columns["Line10"];
        }
        public partial class TP78_4Row : TaxRow
        {
            public TP78_4Row(DataRowBuilder rb) : base(rb) { }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line4 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            /// <summary>
            /// Beside L3_3 and L3_5 sit L3_3_1, L3_5_1 and L3_5_2, and this row has no L3_1 or
            /// L3_8.
            /// </summary>
            public double L3_5 { get => D(); set => Set(value); }
            public double L3_2 { get => D(); set => Set(value); }
            public double L3_3 { get => D(); set => Set(value); }
            public double L3_4 { get => D(); set => Set(value); }
            public double L3_5_1 { get => D(); set => Set(value); }
            public double L3_3_1 { get => D(); set => Set(value); }
            public double L3_5_2 { get => D(); set => Set(value); }
            public double L3_6 { get => D(); set => Set(value); }
            public double L3_7 { get => D(); set => Set(value); }
            public double L3_9 { get => D(); set => Set(value); }
            public double L3_10 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
        }
        #endregion
        #region TP75_2
        public TP75_2DataTable TP75_2 => (TP75_2DataTable)Tables["TP75_2"];
        public class TP75_2DataTable : TaxTable<TP75_2Row>
        {
            public TP75_2DataTable() : base("TP75_2", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line31Column => Columns["Line31"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line51Column => Columns["Line51"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line40Column => Columns["Line40"];
        }
        public partial class TP75_2Row : TaxRow
        {
            public TP75_2Row(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Id1, Id2, TQS, Q23c, Q23, Addr1, Dt, DTo and DFrom are text, while the Line columns
            /// are double.
            /// </summary>
            public string Id1 { get => S(); set => Set(value); }
            public bool IsId1Null() => IsNull("Id1");
            public string Id2 { get => S(); set => Set(value); }
            public bool IsId2Null() => IsNull("Id2");
            public string TQS { get => S(); set => Set(value); }
            /// <summary>
            /// Addr and Pc are double while Addr1 is text. TP78 declares Adrs and PC as double in
            /// the same way.
            /// </summary>
            public double Addr { get => D(); set => Set(value); }
            public bool IsAddrNull() => IsNull("Addr");
            public string Addr1 { get => S(); set => Set(value); }
            public double Pc { get => D(); set => Set(value); }
            public bool IsPcNull() => IsNull("Pc");
            public string Q23c { get => S(); set => Set(value); }
            public bool IsQ23cNull() => IsNull("Q23c");
            public string Q23 { get => S(); set => Set(value); }
            public double Line4 { get => D(); set => Set(value); }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line22 { get => D(); set => Set(value); }
            public double Line29 { get => D(); set => Set(value); }
            public double Line30 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line32 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            public double Line20 { get => D(); set => Set(value); }
            public double Line20_1 { get => D(); set => Set(value); }
            public double Line29_1 { get => D(); set => Set(value); }
            public double Line33 { get => D(); set => Set(value); }
            public bool IsLine33Null() => IsNull("Line33");
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line50 { get => D(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
            public double Line51 { get => D(); set => Set(value); }
            public bool IsLine51Null() => IsNull("Line51");
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line52_1 { get => D(); set => Set(value); }
            public double Line52_2 { get => D(); set => Set(value); }
            public double Line41 { get => D(); set => Set(value); }
            public double Line42 { get => D(); set => Set(value); }
            public double Line43 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public string Dt { get => S(); set => Set(value); }
            public bool IsDtNull() => IsNull("Dt");
            public string DTo { get => S(); set => Set(value); }
            public bool IsDToNull() => IsNull("DTo");
            public string DFrom { get => S(); set => Set(value); }
            public bool IsDFromNull() => IsNull("DFrom");
        }
        #endregion
        #region TP78
        public TP78DataTable TP78 => (TP78DataTable)Tables["TP78"];
        public class TP78DataTable : TaxTable<TP78Row>
        {
            public TP78DataTable() : base("TP78", true) { }
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line31Column => Columns["Line31"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line39Column => Columns["Line39"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line16Column => Columns["Line16"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line27Column => Columns["Line27"];
        }
        public partial class TP78Row : TaxRow
        {
            public TP78Row(DataRowBuilder rb) : base(rb) { }
            public double Line42 { get => D(); set => Set(value); }
            /// <summary>
            /// The A columns end in 1 to 4. For each ending the set is A2n to A7n, A9n and A10n,
            /// plus A3n_1, A5n_1 and A5n_2; no A1n or A8n exists.
            /// </summary>
            public double A53_2 { get => D(); set => Set(value); }
            public double A63 { get => D(); set => Set(value); }
            public double A33 { get => D(); set => Set(value); }
            public double A33_1 { get => D(); set => Set(value); }
            public double A43 { get => D(); set => Set(value); }
            public double A73 { get => D(); set => Set(value); }
            public double A53 { get => D(); set => Set(value); }
            public double A93 { get => D(); set => Set(value); }
            public double A103 { get => D(); set => Set(value); }
            public double A54 { get => D(); set => Set(value); }
            public double A24 { get => D(); set => Set(value); }
            public double A34 { get => D(); set => Set(value); }
            public double A44 { get => D(); set => Set(value); }
            public double A54_1 { get => D(); set => Set(value); }
            public double A34_1 { get => D(); set => Set(value); }
            public double A54_2 { get => D(); set => Set(value); }
            public double A64 { get => D(); set => Set(value); }
            public double A74 { get => D(); set => Set(value); }
            public double A94 { get => D(); set => Set(value); }
            public double A104 { get => D(); set => Set(value); }
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double A91 { get => D(); set => Set(value); }
            public double A92 { get => D(); set => Set(value); }
            public double Line38 { get => D(); set => Set(value); }
            public double Line30 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            public double Line32 { get => D(); set => Set(value); }
            public double Line33 { get => D(); set => Set(value); }
            public bool IsLine33Null() => IsNull("Line33");
            public double Line35 { get => D(); set => Set(value); }
            public bool IsLine35Null() => IsNull("Line35");
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line37 { get => D(); set => Set(value); }
            public bool IsLine37Null() => IsNull("Line37");
            public double Line39 { get => D(); set => Set(value); }
            public double Line41 { get => D(); set => Set(value); }
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            /// <summary>
            /// Adrs and PC are double here, while TP_J holds its PC as text.
            /// </summary>
            public double Adrs { get => D(); set => Set(value); }
            public bool IsAdrsNull() => IsNull("Adrs");
            public double PC { get => D(); set => Set(value); }
            public bool IsPCNull() => IsNull("PC");
            public string Adrs1 { get => S(); set => Set(value); }
            public string Q23c { get => S(); set => Set(value); }
            public bool IsQ23cNull() => IsNull("Q23c");
            public string Q23 { get => S(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line9 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line16 { get => D(); set => Set(value); }
            public bool IsLine16Null() => IsNull("Line16");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line27 { get => D(); set => Set(value); }
            public bool IsLine27Null() => IsNull("Line27");
            public double Line29 { get => D(); set => Set(value); }
            public double A51 { get => D(); set => Set(value); }
            public double A21 { get => D(); set => Set(value); }
            public double A31 { get => D(); set => Set(value); }
            public double A41 { get => D(); set => Set(value); }
            public double A51_1 { get => D(); set => Set(value); }
            public double A31_1 { get => D(); set => Set(value); }
            public double A51_2 { get => D(); set => Set(value); }
            public double A61 { get => D(); set => Set(value); }
            public double A71 { get => D(); set => Set(value); }
            public double A101 { get => D(); set => Set(value); }
            public double A52 { get => D(); set => Set(value); }
            public double A22 { get => D(); set => Set(value); }
            public double A32 { get => D(); set => Set(value); }
            public double A42 { get => D(); set => Set(value); }
            public double A52_1 { get => D(); set => Set(value); }
            public double A32_1 { get => D(); set => Set(value); }
            public double A52_2 { get => D(); set => Set(value); }
            public double A62 { get => D(); set => Set(value); }
            public double A72 { get => D(); set => Set(value); }
            public double A102 { get => D(); set => Set(value); }
            public double A23 { get => D(); set => Set(value); }
            public double A53_1 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP772
        public TP772DataTable TP772 => (TP772DataTable)Tables["TP772"];
        public class TP772DataTable : TaxTable<TP772Row>
        {
            public TP772DataTable() : base("TP772", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line11Column => Columns["Line11"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line17Column => Columns["Line17"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line31Column => Columns["Line31"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line27Column => Columns["Line27"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line42Column => Columns["Line42"];
            public DataColumn Line51Column => Columns["Line51"];
            public DataColumn Line52Column => Columns["Line52"];
            public DataColumn Line66Column => Columns["Line66"];
            public DataColumn Line71Column => Columns["Line71"];
            public DataColumn Line80Column => Columns["Line80"];
            public DataColumn Line81Column => Columns["Line81"];
            public DataColumn Line87Column => Columns["Line87"];
        }
        public partial class TP772Row : TaxRow
        {
            public TP772Row(DataRowBuilder rb) : base(rb) { }
            public double Line90 { get => D(); set => Set(value); }
            public double Line95 { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line4 { get => D(); set => Set(value); }
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line6 { get => D(); set => Set(value); }
            public double Line7 { get => D(); set => Set(value); }
            public double Line8 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line17 { get => D(); set => Set(value); }
            public bool IsLine17Null() => IsNull("Line17");
            public double Line20 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            public double Line35 { get => D(); set => Set(value); }
            public bool IsLine35Null() => IsNull("Line35");
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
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
            public double Line30 { get => D(); set => Set(value); }
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line40 { get => D(); set => Set(value); }
            public bool IsLine40Null() => IsNull("Line40");
            public double Line43 { get => D(); set => Set(value); }
            public double Line49 { get => D(); set => Set(value); }
            public double Line41 { get => D(); set => Set(value); }
            public double Line42 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
            public double Line45 { get => D(); set => Set(value); }
            public double Line50 { get => D(); set => Set(value); }
            public bool IsLine50Null() => IsNull("Line50");
            public double Line51 { get => D(); set => Set(value); }
            public bool IsLine51Null() => IsNull("Line51");
            public double Line52 { get => D(); set => Set(value); }
            public bool IsLine52Null() => IsNull("Line52");
            public double Line68 { get => D(); set => Set(value); }
            public double Line61 { get => D(); set => Set(value); }
            public double Line62 { get => D(); set => Set(value); }
            public double Line63 { get => D(); set => Set(value); }
            public double Line64 { get => D(); set => Set(value); }
            public double Line65 { get => D(); set => Set(value); }
            public double Line66 { get => D(); set => Set(value); }
            public double Line69 { get => D(); set => Set(value); }
            public double Line60 { get => D(); set => Set(value); }
            public double Line70 { get => D(); set => Set(value); }
            public double Line73 { get => D(); set => Set(value); }
            public double Line71 { get => D(); set => Set(value); }
            public double Line72 { get => D(); set => Set(value); }
            public double Line74 { get => D(); set => Set(value); }
            public double Line82 { get => D(); set => Set(value); }
            public double Line80 { get => D(); set => Set(value); }
            public double Line81 { get => D(); set => Set(value); }
            public bool IsLine81Null() => IsNull("Line81");
            public double Line84 { get => D(); set => Set(value); }
            public double Line87 { get => D(); set => Set(value); }
            public double Line88 { get => D(); set => Set(value); }
            public double Line92 { get => D(); set => Set(value); }
            public double Line91 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP965_32
        public TP965_32DataTable TP965_32 => (TP965_32DataTable)Tables["TP965_32"];
        public class TP965_32DataTable : TaxTable<TP965_32Row>
        {
            public TP965_32DataTable() : base("TP965_32", true) { }
            public DataColumn Line3Column => Columns["Line3"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line27Column => Columns["Line27"];
            public DataColumn Line28Column => Columns["Line28"];
        }
        public partial class TP965_32Row : TaxRow
        {
            public TP965_32Row(DataRowBuilder rb) : base(rb) { }
            public double Line29 { get => D(); set => Set(value); }
            /// <summary>
            /// L31C to L35C, L30B to L35B and LTB are separate from the Line columns, and this row
            /// has no L30C.
            /// </summary>
            public double L31C { get => D(); set => Set(value); }
            public double L32C { get => D(); set => Set(value); }
            public double L33C { get => D(); set => Set(value); }
            public double L34C { get => D(); set => Set(value); }
            public double L35C { get => D(); set => Set(value); }
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line3 { get => D(); set => Set(value); }
            public bool IsLine3Null() => IsNull("Line3");
            public double Line4 { get => D(); set => Set(value); }
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line25 { get => D(); set => Set(value); }
            public double Line20 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public double Line22 { get => D(); set => Set(value); }
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line27 { get => D(); set => Set(value); }
            public bool IsLine27Null() => IsNull("Line27");
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double L30B { get => D(); set => Set(value); }
            public double L31B { get => D(); set => Set(value); }
            public double L32B { get => D(); set => Set(value); }
            public double L33B { get => D(); set => Set(value); }
            public double L34B { get => D(); set => Set(value); }
            public double L35B { get => D(); set => Set(value); }
            public double LTB { get => D(); set => Set(value); }
        }
        #endregion
        #region TP752_0_0_6
        public TP752_0_0_6DataTable TP752_0_0_6 => (TP752_0_0_6DataTable)Tables["TP752_0_0_6"];
        public class TP752_0_0_6DataTable : TaxTable<TP752_0_0_6Row>
        {
            public TP752_0_0_6DataTable() : base("TP752_0_0_6", true) { }
            public DataColumn Line36Column => Columns["Line36"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line14Column => Columns["Line14"];
            public DataColumn Line23Column => Columns["Line23"];
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line13Column => Columns["Line13"];
            public DataColumn Line12Column => Columns["Line12"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line18Column => Columns["Line18"];
            public DataColumn Line20Column => Columns["Line20"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line24Column => Columns["Line24"];
            public DataColumn Line27Column => Columns["Line27"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line31Column => Columns["Line31"];
        }
        public partial class TP752_0_0_6Row : TaxRow
        {
            public TP752_0_0_6Row(DataRowBuilder rb) : base(rb) { }
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            public double Line6 { get => D(); set => Set(value); }
            public double Line25 { get => D(); set => Set(value); }
            public double Line4 { get => D(); set => Set(value); }
            public double Line14 { get => D(); set => Set(value); }
            public bool IsLine14Null() => IsNull("Line14");
            public double Line23 { get => D(); set => Set(value); }
            public bool IsLine23Null() => IsNull("Line23");
            public double Line34 { get => D(); set => Set(value); }
            public bool IsLine34Null() => IsNull("Line34");
            public double Line19 { get => D(); set => Set(value); }
            public bool IsLine19Null() => IsNull("Line19");
            public double Line30 { get => D(); set => Set(value); }
            public double Line2 { get => D(); set => Set(value); }
            public bool IsLine2Null() => IsNull("Line2");
            public double Line1 { get => D(); set => Set(value); }
            public bool IsLine1Null() => IsNull("Line1");
            public double Line5 { get => D(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            public double Line8 { get => D(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public bool IsLine10Null() => IsNull("Line10");
            public double Line9 { get => D(); set => Set(value); }
            public double Line13 { get => D(); set => Set(value); }
            public bool IsLine13Null() => IsNull("Line13");
            public double Line12 { get => D(); set => Set(value); }
            public bool IsLine12Null() => IsNull("Line12");
            public double Line15 { get => D(); set => Set(value); }
            public bool IsLine15Null() => IsNull("Line15");
            public double Line18 { get => D(); set => Set(value); }
            public bool IsLine18Null() => IsNull("Line18");
            public double Line20 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double Line24 { get => D(); set => Set(value); }
            public bool IsLine24Null() => IsNull("Line24");
            public double Line27 { get => D(); set => Set(value); }
            public bool IsLine27Null() => IsNull("Line27");
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line29 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            public double Line33 { get => D(); set => Set(value); }
            public bool IsLine33Null() => IsNull("Line33");
            public double Line35 { get => D(); set => Set(value); }
            public bool IsLine35Null() => IsNull("Line35");
        }
        #endregion
        #region TP59S
        public TP59SDataTable TP59S => (TP59SDataTable)Tables["TP59S"];
        public class TP59SDataTable : TaxTable<TP59SRow>
        {
            public TP59SDataTable() : base("TP59S", true) { }
            public DataColumn L9939Column => Columns["L9939"];
        }
        public partial class TP59SRow : TaxRow
        {
            public TP59SRow(DataRowBuilder rb) : base(rb) { }
            public double L9939 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP64_3
        public TP64_3DataTable TP64_3 => (TP64_3DataTable)Tables["TP64_3"];
        public class TP64_3DataTable : TaxTable<TP64_3Row> { public TP64_3DataTable() : base("TP64_3", true) { } }
        public partial class TP64_3Row : TaxRow
        {
            public TP64_3Row(DataRowBuilder rb) : base(rb) { }
            public string Gst2 { get => S(); set => Set(value); }
            public bool IsGst2Null() => IsNull("Gst2");
            public string Gst1 { get => S(); set => Set(value); }
            public bool IsGst1Null() => IsNull("Gst1");
        }
        #endregion
        #region VD358
        public VD358DataTable VD358 => (VD358DataTable)Tables["VD358"];
        public class VD358DataTable : TaxTable<VD358Row> { public VD358DataTable() : base("VD358", true) { } }
        public partial class VD358Row : TaxRow
        {
            public VD358Row(DataRowBuilder rb) : base(rb) { }
            public string Gst { get => S(); set => Set(value); }
            public bool IsGstNull() => IsNull("Gst");
            public string Gst1 { get => S(); set => Set(value); }
            public bool IsGst1Null() => IsNull("Gst1");
        }
        #endregion
        #region TP350_1
        public TP350_1DataTable TP350_1 => (TP350_1DataTable)Tables["TP350_1"];
        public class TP350_1DataTable : TaxTable<TP350_1Row> { public TP350_1DataTable() : base("TP350_1", true) { } }
        public partial class TP350_1Row : TaxRow
        {
            public TP350_1Row(DataRowBuilder rb) : base(rb) { }
            public double L2363 { get => D(); set => Set(value); }
            public double L2364 { get => D(); set => Set(value); }
        }
        #endregion
        #region TP752_HA
        public TP752_HADataTable TP752_HA => (TP752_HADataTable)Tables["TP752_HA"];
        public class TP752_HADataTable : TaxTable<TP752_HARow>
        {
            public TP752_HADataTable() : base("TP752_HA", true) { }
            public DataColumn Line30Column => Columns["Line30"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line26Column => Columns["Line26"];
            public DataColumn Line27Column => Columns["Line27"];
            public DataColumn Line28Column => Columns["Line28"];
            public DataColumn Line36Column => Columns["Line36"];
        }
        public partial class TP752_HARow : TaxRow
        {
            public TP752_HARow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// L5A and L5 are different text columns. L4_1, L4_3, L5, L5A and L6 have no null
            /// tests, while L4_2 and Claim do.
            /// </summary>
            public string L5A { get => S(); set => Set(value); }
            public string Claim { get => S(); set => Set(value); }
            public bool IsClaimNull() => IsNull("Claim");
            public double Line38 { get => D(); set => Set(value); }
            public string L4_2 { get => S(); set => Set(value); }
            public bool IsL4_2Null() => IsNull("L4_2");
            public double Line35 { get => D(); set => Set(value); }
            public bool IsLine35Null() => IsNull("Line35");
            public double Line29 { get => D(); set => Set(value); }
            public double Line30 { get => D(); set => Set(value); }
            public double Line37 { get => D(); set => Set(value); }
            public bool IsLine37Null() => IsNull("Line37");
            public double Line25 { get => D(); set => Set(value); }
            public double Line26 { get => D(); set => Set(value); }
            public bool IsLine26Null() => IsNull("Line26");
            public double Line27 { get => D(); set => Set(value); }
            public bool IsLine27Null() => IsNull("Line27");
            public double Line28 { get => D(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line36 { get => D(); set => Set(value); }
            public bool IsLine36Null() => IsNull("Line36");
            /// <summary>
            /// The column is named IsHome, so its null test reads IsIsHomeNull. A method named
            /// IsHome would clash with this property.
            /// </summary>
            public string IsHome { get => S(); set => Set(value); }
            public bool IsIsHomeNull() => IsNull("IsHome");
            public string L4_1 { get => S(); set => Set(value); }
            public string L4_3 { get => S(); set => Set(value); }
            public string L5 { get => S(); set => Set(value); }
            public string L6 { get => S(); set => Set(value); }
        }
        #endregion
        #region TP_274
        public TP_274DataTable TP_274 => (TP_274DataTable)Tables["TP_274"];
        public class TP_274DataTable : TaxTable<TP_274Row> { public TP_274DataTable() : base("TP_274", true) { } }
        public partial class TP_274Row : TaxRow
        {
            public TP_274Row(DataRowBuilder rb) : base(rb) { }
            public string L9 { get => S(); set => Set(value); }
            public string L9_1 { get => S(); set => Set(value); }
            public bool IsL9_1Null() => IsNull("L9_1");
            public string L10 { get => S(); set => Set(value); }
            public bool IsL10Null() => IsNull("L10");
            public string IND1 { get => S(); set => Set(value); }
            public bool IsIND1Null() => IsNull("IND1");
            public string IND2 { get => S(); set => Set(value); }
            public bool IsIND2Null() => IsNull("IND2");
            public string IND3 { get => S(); set => Set(value); }
            public bool IsIND3Null() => IsNull("IND3");
            public string IND4 { get => S(); set => Set(value); }
            public bool IsIND4Null() => IsNull("IND4");
        }
        #endregion
        #region TP1029_TM
        public TP1029_TMDataTable TP1029_TM => (TP1029_TMDataTable)Tables["TP1029_TM"];
        public class TP1029_TMDataTable : TaxTable<TP1029_TMRow>
        {
            public TP1029_TMDataTable() : base("TP1029_TM", true) { }
            public DataColumn Line46Column => Columns["Line46"];
            public DataColumn Line22Column => Columns["Line22"];
            public DataColumn Line25Column => Columns["Line25"];
            public DataColumn Line27Column => Columns["Line27"];
        }
        public partial class TP1029_TMRow : TaxRow
        {
            public TP1029_TMRow(DataRowBuilder rb) : base(rb) { }
            public double Line46 { get => D(); set => Set(value); }
            public bool IsLine46Null() => IsNull("Line46");
            /// <summary>
            /// Line20_1 to Line20_3, Line22 and Line25 are text without null tests. Line22Column
            /// and Line25Column above refer to those text columns.
            /// </summary>
            public string Line20_1 { get => S(); set => Set(value); }
            public string Line20_2 { get => S(); set => Set(value); }
            public string Line20_3 { get => S(); set => Set(value); }
            public string Line21 { get => S(); set => Set(value); }
            public bool IsLine21Null() => IsNull("Line21");
            public string Line22 { get => S(); set => Set(value); }
            public string Line26_1 { get => S(); set => Set(value); }
            public bool IsLine26_1Null() => IsNull("Line26_1");
            public string Line26_2 { get => S(); set => Set(value); }
            public bool IsLine26_2Null() => IsNull("Line26_2");
            public string Line25 { get => S(); set => Set(value); }
            public double Line41 { get => D(); set => Set(value); }
            public double Line43 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
            public double Line45 { get => D(); set => Set(value); }
            public string Line27 { get => S(); set => Set(value); }
            public bool IsLine27Null() => IsNull("Line27");
            public string Line40_2 { get => S(); set => Set(value); }
            public bool IsLine40_2Null() => IsNull("Line40_2");
            public string Line40_1 { get => S(); set => Set(value); }
            public bool IsLine40_1Null() => IsNull("Line40_1");
            public string Line40_3 { get => S(); set => Set(value); }
            public bool IsLine40_3Null() => IsNull("Line40_3");
        }
        #endregion
        #region RL5
        public RL5DataTable RL5 => (RL5DataTable)Tables["RL5"];
        public class RL5DataTable : TaxTable<RL5Row>
        {
            public RL5DataTable() : base("RL5", false) { }
            public DataColumn LineHColumn => Columns["LineH"];
            public DataColumn LinePColumn => Columns["LineP"];
        }
        public partial class RL5Row : TaxRow
        {
            public RL5Row(DataRowBuilder rb) : base(rb) { }
            public double LineH { get => D(); set => Set(value); }
            public bool IsLineHNull() => IsNull("LineH");
            /// <summary>
            /// LineP has a DataColumn property but no null test, unlike LineH.
            /// </summary>
            public double LineP { get => D(); set => Set(value); }
        }
        #endregion
        #region RL3
        public RL3DataTable RL3 => (RL3DataTable)Tables["RL3"];
        public class RL3DataTable : TaxTable<RL3Row>
        {
            public RL3DataTable() : base("RL3", false) { }
            public DataColumn LineJColumn => Columns["LineJ"];
        }
        public partial class RL3Row : TaxRow
        {
            public RL3Row(DataRowBuilder rb) : base(rb) { }
            public double LineJ { get => D(); set => Set(value); }
            public bool IsLineJNull() => IsNull("LineJ");
        }
        #endregion
        #region RL22
        public RL22DataTable RL22 => (RL22DataTable)Tables["RL22"];
        public class RL22DataTable : TaxTable<RL22Row> { public RL22DataTable() : base("RL22", false) { } }
        public partial class RL22Row : TaxRow
        {
            /// <summary>
            /// RL22Row adds no typed properties, and neither do RL26Row, RL19Row, RL15Row, RL20Row,
            /// RL8Row and RL7Row. Their cells are reached by column name.
            /// </summary>
            public RL22Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region RL6
        public RL6DataTable RL6 => (RL6DataTable)Tables["RL6"];
        public class RL6DataTable : TaxTable<RL6Row>
        {
            /// <summary>
            /// The names after false are passed to TaxTable in alphabetical order. EmployerName,
            /// Line50 and Line62 among them have no DataColumn property here.
            /// </summary>
            public RL6DataTable() : base("RL6", false, "EmployerName", "Line10", "Line15", "Line40", "Line50", "Line62", "Line66", "Line71") { }
            public DataColumn Line10Column => Columns["Line10"];
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line66Column => Columns["Line66"];
            public DataColumn Line71Column => Columns["Line71"];
            public DataColumn LineAColumn => Columns["LineA"];
            public DataColumn LineG1Column => Columns["LineG1"];
            public DataColumn LineDColumn => Columns["LineD"];
        }
        public partial class RL6Row : TaxRow
        {
            public RL6Row(DataRowBuilder rb) : base(rb) { }
            public double LineA { get => D(); set => Set(value); }
            public bool IsLineANull() => IsNull("LineA");
            public double LineG1 { get => D(); set => Set(value); }
            public bool IsLineG1Null() => IsNull("LineG1");
            public double LineD { get => D(); set => Set(value); }
            public bool IsLineDNull() => IsNull("LineD");
        }
        #endregion
        #region RL25
        public RL25DataTable RL25 => (RL25DataTable)Tables["RL25"];
        public class RL25DataTable : TaxTable<RL25Row>
        {
            public RL25DataTable() : base("RL25", false) { }
            public DataColumn LineDColumn => Columns["LineD"];
            public DataColumn LineD2Column => Columns["LineD2"];
            public DataColumn Line66Column => Columns["Line66"];
        }
        public partial class RL25Row : TaxRow
        {
            public RL25Row(DataRowBuilder rb) : base(rb) { }
            public double LineD { get => D(); set => Set(value); }
            public bool IsLineDNull() => IsNull("LineD");
            /// <summary>
            /// LineD2 and Line66 have no null tests, while LineD does.
            /// </summary>
            public double LineD2 { get => D(); set => Set(value); }
            public double Line66 { get => D(); set => Set(value); }
        }
        #endregion
        #region RL16
        public RL16DataTable RL16 => (RL16DataTable)Tables["RL16"];
        public class RL16DataTable : TaxTable<RL16Row>
        {
            public RL16DataTable() : base("RL16", false) { }
            public DataColumn LineG3Column => Columns["LineG3"];
            public DataColumn LineDColumn => Columns["LineD"];
        }
        public partial class RL16Row : TaxRow
        {
            public RL16Row(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// LineG3 has a DataColumn property but no null test.
            /// </summary>
            public double LineG3 { get => D(); set => Set(value); }
            public double LineD { get => D(); set => Set(value); }
            public bool IsLineDNull() => IsNull("LineD");
        }
        #endregion
        #region RL1O
        /// <summary>
        /// The name ends in the letter O in the property, the class names and the lookup key alike.
        /// With a digit 0 there, the lookup finds no table.
        /// </summary>
        public RL1ODataTable RL1O => (RL1ODataTable)Tables["RL1O"];
        public class RL1ODataTable : TaxTable<RL1ORow>
        {
            public RL1ODataTable() : base("RL1O", false) { }
            public DataColumn LineRBColumn => Columns["LineRB"];
            public DataColumn LineRSColumn => Columns["LineRS"];
            public DataColumn LineRCColumn => Columns["LineRC"];
            public DataColumn LineRGColumn => Columns["LineRG"];
            public DataColumn LineRHColumn => Columns["LineRH"];
            public DataColumn LineCDColumn => Columns["LineCD"];
            public DataColumn LineRUColumn => Columns["LineRU"];
            public DataColumn LineRVColumn => Columns["LineRV"];
            public DataColumn LineRAColumn => Columns["LineRA"];
            public DataColumn LineRLColumn => Columns["LineRL"];
            public DataColumn LineRQColumn => Columns["LineRQ"];
            public DataColumn LineRZColumn => Columns["LineRZ"];
            public DataColumn LineRXColumn => Columns["LineRX"];
            public DataColumn LineRIColumn => Columns["LineRI"];
            public DataColumn LineRJColumn => Columns["LineRJ"];
            public DataColumn LineRYColumn => Columns["LineRY"];
        }
        public partial class RL1ORow : TaxRow
        {
            public RL1ORow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// No column of this row has a null test.
            /// </summary>
            public double LineRB { get => D(); set => Set(value); }
            public double LineRS { get => D(); set => Set(value); }
            public double LineRC { get => D(); set => Set(value); }
            public double LineRG { get => D(); set => Set(value); }
            public double LineRH { get => D(); set => Set(value); }
            public double LineCD { get => D(); set => Set(value); }
            public double LineRU { get => D(); set => Set(value); }
            public double LineRV { get => D(); set => Set(value); }
            public double LineRA { get => D(); set => Set(value); }
            public double LineRL { get => D(); set => Set(value); }
            public double LineRQ { get => D(); set => Set(value); }
            public double LineRZ { get => D(); set => Set(value); }
            public double LineRX { get => D(); set => Set(value); }
            public double LineRI { get => D(); set => Set(value); }
            public double LineRJ { get => D(); set => Set(value); }
            public double LineRY { get => D(); set => Set(value); }
        }
        #endregion
        #region RL26
        public RL26DataTable RL26 => (RL26DataTable)Tables["RL26"];
        public class RL26DataTable : TaxTable<RL26Row> { public RL26DataTable() : base("RL26", false) { } }
        public partial class RL26Row : TaxRow
        {
            public RL26Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region RL19
        public RL19DataTable RL19 => (RL19DataTable)Tables["RL19"];
        public class RL19DataTable : TaxTable<RL19Row> { public RL19DataTable() : base("RL19", false) { } }
        public partial class RL19Row : TaxRow
        {
            public RL19Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region RL15
        public RL15DataTable RL15 => (RL15DataTable)Tables["RL15"];
        public class RL15DataTable : TaxTable<RL15Row> { public RL15DataTable() : base("RL15", false) { } }
        public partial class RL15Row : TaxRow
        {
            public RL15Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region RL20
        public RL20DataTable RL20 => (RL20DataTable)Tables["RL20"];
        public class RL20DataTable : TaxTable<RL20Row> { public RL20DataTable() : base("RL20", false) { } }
        public partial class RL20Row : TaxRow
        {
            public RL20Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region RL8
        public RL8DataTable RL8 => (RL8DataTable)Tables["RL8"];
        public class RL8DataTable : TaxTable<RL8Row>
        {
            /// <summary>
            /// The names after false are passed to TaxTable in alphabetical order, as in RL6 and
            /// RL7.
            /// </summary>
            public RL8DataTable() : base("RL8", false, "CanDivDet", "CanDivOrdinary", "CbeLottery", "EmployerName", "Line15", "Line40", "Line50", "Line61", "Line62", "Line66", "Line71", "Line93", "RevDep") { }
            /// <summary>
            /// RL8Row has no typed properties, so these four DataColumn properties are the only
            /// typed access to Line15, Line40, Line66 and Line71 of RL8.
            /// </summary>
            public DataColumn Line15Column => Columns["Line15"];
            public DataColumn Line40Column => Columns["Line40"];
            public DataColumn Line66Column => Columns["Line66"];
            public DataColumn Line71Column => Columns["Line71"];
        }
        public partial class RL8Row : TaxRow
        {
            public RL8Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region RL7
        public RL7DataTable RL7 => (RL7DataTable)Tables["RL7"];
        /// <summary>
        /// EmployerName and RevDep are passed after false, in alphabetical order like RL6 and RL8.
        /// </summary>
        public class RL7DataTable : TaxTable<RL7Row> { public RL7DataTable() : base("RL7", false, "EmployerName", "RevDep") { } }
        public partial class RL7Row : TaxRow
        {
            public RL7Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion
        #region 148983
        /// <summary>The Quebec filing form read by 004's print check (YF); its row type keeps 004's name XAZ.</summary>
        public class _148983DataTable : TaxTable<XAZ> { public _148983DataTable() : base("148983", true) { } }
        public partial class XAZ : TaxRow
        {
            /// <summary>
            /// Unlike the other regions, this one defines no accessor property on TaxQCDataRep and
            /// no DataColumn properties. The table class carries a leading underscore because a C#
            /// name cannot start with a digit, and its name literal is "148983".
            /// </summary>
            public XAZ(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Every column of this row is text.
            /// </summary>
            public string A { get => S(); set => Set(value); }
            /// <summary>
            /// The null tests are not named after their properties. Each tests the column of the
            /// property just above it: AU() tests A, and YF() tests AZ. Pair them by the literal,
            /// not by the method name.
            /// </summary>
            public bool AU() => IsNull("A");
            public string M { get => S(); set => Set(value); }
            public bool UU() => IsNull("M");
            public string U { get => S(); set => Set(value); }
            public bool XU() => IsNull("U");
            public string N { get => S(); set => Set(value); }
            public bool TU() => IsNull("N");
            public string B { get => S(); set => Set(value); }
            public bool YU() => IsNull("B");
            public string W { get => S(); set => Set(value); }
            public bool PU() => IsNull("W");
            public string VZ { get => S(); set => Set(value); }
            public bool WF() => IsNull("VZ");
            public string KZ { get => S(); set => Set(value); }
            public bool TF() => IsNull("KZ");
            public string AZ { get => S(); set => Set(value); }
            public bool YF() => IsNull("AZ");
            public string FZ { get => S(); set => Set(value); }
            public bool RF() => IsNull("FZ");
            public string XZ { get => S(); set => Set(value); }
            public bool ZX() => IsNull("XZ");
            public string GZ { get => S(); set => Set(value); }
            public bool AX() => IsNull("GZ");
            public string QZ { get => S(); set => Set(value); }
            public bool UX() => IsNull("QZ");
            public string LZ { get => S(); set => Set(value); }
            public bool XX() => IsNull("LZ");
            public string BZ { get => S(); set => Set(value); }
            public bool NX() => IsNull("BZ");
            public string WZ { get => S(); set => Set(value); }
            public bool BX() => IsNull("WZ");
            public string DZ { get => S(); set => Set(value); }
            public bool DX() => IsNull("DZ");
            public string IZ { get => S(); set => Set(value); }
            public bool OX() => IsNull("IZ");
            public string PZ { get => S(); set => Set(value); }
            public bool RX() => IsNull("PZ");
            public string CZ { get => S(); set => Set(value); }
            public bool KG() => IsNull("CZ");
            public string SZ { get => S(); set => Set(value); }
            public bool MG() => IsNull("SZ");
            public string ZK { get => S(); set => Set(value); }
            public bool TG() => IsNull("ZK");
            public string HZ { get => S(); set => Set(value); }
            public bool XG() => IsNull("HZ");
            public string EZ { get => S(); set => Set(value); }
            public bool QG() => IsNull("EZ");
            public string RZ { get => S(); set => Set(value); }
            public bool JG() => IsNull("RZ");
            public string VK { get => S(); set => Set(value); }
            public bool WG() => IsNull("VK");
            public string EA { get => S(); set => Set(value); }
            public bool FJ() => IsNull("EA");
            public string KM { get => S(); set => Set(value); }
            public bool DJ() => IsNull("KM");
            public string YA { get => S(); set => Set(value); }
            public bool CN() => IsNull("YA");
            public string AM { get => S(); set => Set(value); }
            public bool IJ() => IsNull("AM");
            public string XM { get => S(); set => Set(value); }
            public bool HJ() => IsNull("XM");
            public string JM { get => S(); set => Set(value); }
            public bool QB() => IsNull("JM");
            public string BM { get => S(); set => Set(value); }
            public bool BB() => IsNull("BM");
            public string WM { get => S(); set => Set(value); }
            public bool DB() => IsNull("WM");
        }
        #endregion
    }
}

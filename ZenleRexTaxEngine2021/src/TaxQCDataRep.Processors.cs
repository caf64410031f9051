using System.Data;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>The Quebec schedule columns only the Quebec processor reads and writes.</summary>
    public partial class TaxQCDataRep
    {
        public partial class TP_DDataTable
        {
            /// <summary>
            /// Looking up a column by name yields null rather than throwing when TP_D has no such
            /// column, so each of these three can be null on a table built without it.
            /// </summary>
            public DataColumn ZeroUCCColumn => Columns["ZeroUCC"];
            public DataColumn NoO56Column => Columns["NoO56"];
            public DataColumn QcManOnlyColumn => Columns["QcManOnly"];
        }
        public partial class TP_DRow
        {
            /// <summary>
            /// These accessors pass no column name, so the names ZeroUCC, NoO56 and QcManOnly tie
            /// them to the same columns the properties above look up; rename both together or
            /// neither.
            /// </summary>
            public string ZeroUCC { get => S(); set => Set(value); }
            public string NoO56 { get => S(); set => Set(value); }
            public string QcManOnly { get => S(); set => Set(value); }
        }
        public partial class TP776_42Row
        {
        }
        public partial class TP_BRow
        {
        }
        public partial class TP_ERow
        {
            /// <summary>
            /// E4092 is the only text accessor on this row; everything else on TP_E goes through
            /// D() and is a double, so E4092 must be compared as a string.
            /// </summary>
            public string E4092 { get => S(); set => Set(value); }
            public double Line10 { get => D(); set => Set(value); }
            public double Line11 { get => D(); set => Set(value); }
            public double Line12 { get => D(); set => Set(value); }
            public double Line13 { get => D(); set => Set(value); }
            public double Line14 { get => D(); set => Set(value); }
            public double Line15 { get => D(); set => Set(value); }
            public double Line16 { get => D(); set => Set(value); }
            public double Line17 { get => D(); set => Set(value); }
            public double Line18 { get => D(); set => Set(value); }
            /// <summary>
            /// Suffixed names such as Line18_1 are accessors in their own right, separate from
            /// Line18; writing one does nothing to the other here.
            /// </summary>
            public double Line18_1 { get => D(); set => Set(value); }
            public double Line21 { get => D(); set => Set(value); }
            public double Line21_1 { get => D(); set => Set(value); }
            public double Line22 { get => D(); set => Set(value); }
            public double Line22_1 { get => D(); set => Set(value); }
            public double Line23 { get => D(); set => Set(value); }
            public double Line23_1 { get => D(); set => Set(value); }
            public double Line24 { get => D(); set => Set(value); }
            public double Line24_1 { get => D(); set => Set(value); }
            public double Line25 { get => D(); set => Set(value); }
            public double Line25_1 { get => D(); set => Set(value); }
            public double Line26 { get => D(); set => Set(value); }
            public double Line26_1 { get => D(); set => Set(value); }
            public double Line27 { get => D(); set => Set(value); }
            public double Line27_1 { get => D(); set => Set(value); }
            public double Line28 { get => D(); set => Set(value); }
            public double Line28_1 { get => D(); set => Set(value); }
            public double Line29 { get => D(); set => Set(value); }
            public double Line29_1 { get => D(); set => Set(value); }
            public double Line30 { get => D(); set => Set(value); }
            public double Line31 { get => D(); set => Set(value); }
            public double Line31_1 { get => D(); set => Set(value); }
            public double Line32 { get => D(); set => Set(value); }
            /// <summary>
            /// The three-digit lines sit after Line32 but are plain doubles like the rest, with no
            /// null check on this row.
            /// </summary>
            public double Line401 { get => D(); set => Set(value); }
            public double Line402 { get => D(); set => Set(value); }
            public double Line405 { get => D(); set => Set(value); }
            public double Line406 { get => D(); set => Set(value); }
            public double Line409 { get => D(); set => Set(value); }
            public double Line411 { get => D(); set => Set(value); }
            public double Line412 { get => D(); set => Set(value); }
            public double Line413 { get => D(); set => Set(value); }
            public double Line60 { get => D(); set => Set(value); }
        }
        public partial class TP_HRow
        {
            public string Adress { get => S(); set => Set(value); }
            public string L100_1 { get => S(); set => Set(value); }
            /// <summary>
            /// The string handed to IsNull repeats the column name by hand. A rename must change
            /// both the property and this literal, or the check tests some other column.
            /// </summary>
            public bool IsL100_1Null() => IsNull("L100_1");
            public string L100_1a { get => S(); set => Set(value); }
            public string L100_1b { get => S(); set => Set(value); }
            public string L100_2 { get => S(); set => Set(value); }
            public bool IsL100_2Null() => IsNull("L100_2");
            public string L100_2a { get => S(); set => Set(value); }
            public string L100_2b { get => S(); set => Set(value); }
            public string L102_1 { get => S(); set => Set(value); }
            public bool IsL102_1Null() => IsNull("L102_1");
            public string L102_1a { get => S(); set => Set(value); }
            public string L102_1b { get => S(); set => Set(value); }
            public string L102_2 { get => S(); set => Set(value); }
            public bool IsL102_2Null() => IsNull("L102_2");
            public string L102_2a { get => S(); set => Set(value); }
            public string L102_2b { get => S(); set => Set(value); }
            /// <summary>
            /// A double getter cannot hand back null, so when the column may be empty, call
            /// IsL104_1Null before reading L104_1.
            /// </summary>
            public double L104_1 { get => D(); set => Set(value); }
            public bool IsL104_1Null() => IsNull("L104_1");
            public double L104_2 { get => D(); set => Set(value); }
            public bool IsL104_2Null() => IsNull("L104_2");
            public string L108_1 { get => S(); set => Set(value); }
            public bool IsL108_1Null() => IsNull("L108_1");
            public string L108_2 { get => S(); set => Set(value); }
            public bool IsL108_2Null() => IsNull("L108_2");
            public string L10_1 { get => S(); set => Set(value); }
            public bool IsL10_1Null() => IsNull("L10_1");
            public string L10_1a { get => S(); set => Set(value); }
            public string L10_1b { get => S(); set => Set(value); }
            public string L10_2 { get => S(); set => Set(value); }
            public bool IsL10_2Null() => IsNull("L10_2");
            public string L10_2a { get => S(); set => Set(value); }
            public string L10_2b { get => S(); set => Set(value); }
            /// <summary>
            /// Unlike L114T_1 and L114T_2 below, these four doubles have no null check of their own
            /// on this row.
            /// </summary>
            public double L114_1 { get => D(); set => Set(value); }
            public double L114_2 { get => D(); set => Set(value); }
            public double L114N_1 { get => D(); set => Set(value); }
            public double L114N_2 { get => D(); set => Set(value); }
            public string L114T_1 { get => S(); set => Set(value); }
            public bool IsL114T_1Null() => IsNull("L114T_1");
            public string L114T_2 { get => S(); set => Set(value); }
            public bool IsL114T_2Null() => IsNull("L114T_2");
            public double L116_1 { get => D(); set => Set(value); }
            public double L116_2 { get => D(); set => Set(value); }
            /// <summary>
            /// The F and T variants of a line are strings with null checks, while the plain and N
            /// variants are doubles without them; keep that split when adding a line.
            /// </summary>
            public string L116F_1 { get => S(); set => Set(value); }
            public bool IsL116F_1Null() => IsNull("L116F_1");
            public string L116F_2 { get => S(); set => Set(value); }
            public bool IsL116F_2Null() => IsNull("L116F_2");
            public double L116N_1 { get => D(); set => Set(value); }
            public double L116N_2 { get => D(); set => Set(value); }
            public string L116T_1 { get => S(); set => Set(value); }
            public bool IsL116T_1Null() => IsNull("L116T_1");
            public string L116T_2 { get => S(); set => Set(value); }
            public bool IsL116T_2Null() => IsNull("L116T_2");
            /// <summary>
            /// L118 has F and N variants but no T variant here. Only the members declared on this
            /// row exist for it.
            /// </summary>
            public double L118_1 { get => D(); set => Set(value); }
            public double L118_2 { get => D(); set => Set(value); }
            public string L118F_1 { get => S(); set => Set(value); }
            public bool IsL118F_1Null() => IsNull("L118F_1");
            public string L118F_2 { get => S(); set => Set(value); }
            public bool IsL118F_2Null() => IsNull("L118F_2");
            public double L118N_1 { get => D(); set => Set(value); }
            public double L118N_2 { get => D(); set => Set(value); }
            public string L124_1 { get => S(); set => Set(value); }
            public string L124_2 { get => S(); set => Set(value); }
            public string L126_1 { get => S(); set => Set(value); }
            public string L126_2 { get => S(); set => Set(value); }
            public string L128_1 { get => S(); set => Set(value); }
            public string L128_2 { get => S(); set => Set(value); }
            public string L12_1 { get => S(); set => Set(value); }
            public bool IsL12_1Null() => IsNull("L12_1");
            public string L12_1a { get => S(); set => Set(value); }
            public string L12_1b { get => S(); set => Set(value); }
            public string L12_2 { get => S(); set => Set(value); }
            public bool IsL12_2Null() => IsNull("L12_2");
            public string L12_2a { get => S(); set => Set(value); }
            public string L12_2b { get => S(); set => Set(value); }
            public string L130_1 { get => S(); set => Set(value); }
            public bool IsL130_1Null() => IsNull("L130_1");
            public string L130_2 { get => S(); set => Set(value); }
            public bool IsL130_2Null() => IsNull("L130_2");
            public double L14_1 { get => D(); set => Set(value); }
            public bool IsL14_1Null() => IsNull("L14_1");
            public double L14_2 { get => D(); set => Set(value); }
            public bool IsL14_2Null() => IsNull("L14_2");
            public string L18_1 { get => S(); set => Set(value); }
            public bool IsL18_1Null() => IsNull("L18_1");
            public string L18_2 { get => S(); set => Set(value); }
            public bool IsL18_2Null() => IsNull("L18_2");
            /// <summary>
            /// Only the _1_1 and _1_2 forms of L208 are declared, each with its own null check.
            /// </summary>
            public string L208_1_1 { get => S(); set => Set(value); }
            public bool IsL208_1_1Null() => IsNull("L208_1_1");
            public string L208_1_2 { get => S(); set => Set(value); }
            public bool IsL208_1_2Null() => IsNull("L208_1_2");
            public double L24_1 { get => D(); set => Set(value); }
            public double L24_2 { get => D(); set => Set(value); }
            public double L24N_1 { get => D(); set => Set(value); }
            public double L24N_2 { get => D(); set => Set(value); }
            public string L24T_1 { get => S(); set => Set(value); }
            public bool IsL24T_1Null() => IsNull("L24T_1");
            public string L24T_2 { get => S(); set => Set(value); }
            public bool IsL24T_2Null() => IsNull("L24T_2");
            public double L26_1 { get => D(); set => Set(value); }
            public double L26_2 { get => D(); set => Set(value); }
            public string L26F_1 { get => S(); set => Set(value); }
            public bool IsL26F_1Null() => IsNull("L26F_1");
            public string L26F_2 { get => S(); set => Set(value); }
            public bool IsL26F_2Null() => IsNull("L26F_2");
            public double L26N_1 { get => D(); set => Set(value); }
            public double L26N_2 { get => D(); set => Set(value); }
            public string L26T_1 { get => S(); set => Set(value); }
            public bool IsL26T_1Null() => IsNull("L26T_1");
            public string L26T_2 { get => S(); set => Set(value); }
            public bool IsL26T_2Null() => IsNull("L26T_2");
            public double L28_1 { get => D(); set => Set(value); }
            public double L28_2 { get => D(); set => Set(value); }
            public string L28F_1 { get => S(); set => Set(value); }
            public bool IsL28F_1Null() => IsNull("L28F_1");
            public string L28F_2 { get => S(); set => Set(value); }
            public bool IsL28F_2Null() => IsNull("L28F_2");
            public double L28N_1 { get => D(); set => Set(value); }
            public double L28N_2 { get => D(); set => Set(value); }
            public string L2_2 { get => S(); set => Set(value); }
            public string L308_1_1 { get => S(); set => Set(value); }
            public bool IsL308_1_1Null() => IsNull("L308_1_1");
            public string L308_1_2 { get => S(); set => Set(value); }
            public bool IsL308_1_2Null() => IsNull("L308_1_2");
            public string L34_1 { get => S(); set => Set(value); }
            public string L34_2 { get => S(); set => Set(value); }
            public string L36_1 { get => S(); set => Set(value); }
            public string L36_2 { get => S(); set => Set(value); }
            public string L38_1 { get => S(); set => Set(value); }
            public string L38_2 { get => S(); set => Set(value); }
            public string L40_1 { get => S(); set => Set(value); }
            public bool IsL40_1Null() => IsNull("L40_1");
            public string L40_2 { get => S(); set => Set(value); }
            public bool IsL40_2Null() => IsNull("L40_2");
            public string L410_1 { get => S(); set => Set(value); }
            public bool IsL410_1Null() => IsNull("L410_1");
            public string L410_1a { get => S(); set => Set(value); }
            public string L410_1b { get => S(); set => Set(value); }
            public string L410_2 { get => S(); set => Set(value); }
            public bool IsL410_2Null() => IsNull("L410_2");
            public string L410_2a { get => S(); set => Set(value); }
            public string L410_2b { get => S(); set => Set(value); }
            public string L412_1 { get => S(); set => Set(value); }
            public bool IsL412_1Null() => IsNull("L412_1");
            public string L412_1a { get => S(); set => Set(value); }
            public string L412_1b { get => S(); set => Set(value); }
            public string L412_2 { get => S(); set => Set(value); }
            public bool IsL412_2Null() => IsNull("L412_2");
            public string L412_2a { get => S(); set => Set(value); }
            public string L412_2b { get => S(); set => Set(value); }
            public double L414_1 { get => D(); set => Set(value); }
            public bool IsL414_1Null() => IsNull("L414_1");
            public double L414_2 { get => D(); set => Set(value); }
            public bool IsL414_2Null() => IsNull("L414_2");
            public string L418_1 { get => S(); set => Set(value); }
            public bool IsL418_1Null() => IsNull("L418_1");
            public string L418_2 { get => S(); set => Set(value); }
            public bool IsL418_2Null() => IsNull("L418_2");
            public double L424_1 { get => D(); set => Set(value); }
            public double L424_2 { get => D(); set => Set(value); }
            public double L424N_1 { get => D(); set => Set(value); }
            public double L424N_2 { get => D(); set => Set(value); }
            public string L424T_1 { get => S(); set => Set(value); }
            public bool IsL424T_1Null() => IsNull("L424T_1");
            public string L424T_2 { get => S(); set => Set(value); }
            public bool IsL424T_2Null() => IsNull("L424T_2");
            public double L426_1 { get => D(); set => Set(value); }
            public double L426_2 { get => D(); set => Set(value); }
            public string L426F_1 { get => S(); set => Set(value); }
            public bool IsL426F_1Null() => IsNull("L426F_1");
            public string L426F_2 { get => S(); set => Set(value); }
            public bool IsL426F_2Null() => IsNull("L426F_2");
            public double L426N_1 { get => D(); set => Set(value); }
            public double L426N_2 { get => D(); set => Set(value); }
            public string L426T_1 { get => S(); set => Set(value); }
            public bool IsL426T_1Null() => IsNull("L426T_1");
            public string L426T_2 { get => S(); set => Set(value); }
            public bool IsL426T_2Null() => IsNull("L426T_2");
            public double L428_1 { get => D(); set => Set(value); }
            public double L428_2 { get => D(); set => Set(value); }
            public string L428F_1 { get => S(); set => Set(value); }
            public bool IsL428F_1Null() => IsNull("L428F_1");
            public string L428F_2 { get => S(); set => Set(value); }
            public bool IsL428F_2Null() => IsNull("L428F_2");
            public double L428N_1 { get => D(); set => Set(value); }
            public double L428N_2 { get => D(); set => Set(value); }
            public string L434_1 { get => S(); set => Set(value); }
            public string L434_2 { get => S(); set => Set(value); }
            public string L436_1 { get => S(); set => Set(value); }
            public string L436_2 { get => S(); set => Set(value); }
            public string L438_1 { get => S(); set => Set(value); }
            public string L438_2 { get => S(); set => Set(value); }
            public string L440_1 { get => S(); set => Set(value); }
            public bool IsL440_1Null() => IsNull("L440_1");
            public string L440_2 { get => S(); set => Set(value); }
            public bool IsL440_2Null() => IsNull("L440_2");
            public string L8_1 { get => S(); set => Set(value); }
            public bool IsL8_1Null() => IsNull("L8_1");
            public string L8_2 { get => S(); set => Set(value); }
            public bool IsL8_2Null() => IsNull("L8_2");
            public string L8SP_1 { get => S(); set => Set(value); }
            public bool IsL8SP_1Null() => IsNull("L8SP_1");
            public string L98_1 { get => S(); set => Set(value); }
            public bool IsL98_1Null() => IsNull("L98_1");
            public string L98_2 { get => S(); set => Set(value); }
            public bool IsL98_2Null() => IsNull("L98_2");
            /// <summary>
            /// Line131_1 through Line144_2 come in _1/_2 pairs of doubles with no null checks, so
            /// an empty column can only be caught through the row's own null tests.
            /// </summary>
            public double Line131_1 { get => D(); set => Set(value); }
            public double Line131_2 { get => D(); set => Set(value); }
            public double Line132_1 { get => D(); set => Set(value); }
            public double Line132_2 { get => D(); set => Set(value); }
            public double Line133_1 { get => D(); set => Set(value); }
            public double Line133_2 { get => D(); set => Set(value); }
            public double Line134_1 { get => D(); set => Set(value); }
            public double Line134_2 { get => D(); set => Set(value); }
            public double Line136_1 { get => D(); set => Set(value); }
            public double Line136_2 { get => D(); set => Set(value); }
            public double Line137_1 { get => D(); set => Set(value); }
            public double Line137_2 { get => D(); set => Set(value); }
            public double Line138_1 { get => D(); set => Set(value); }
            public double Line138_2 { get => D(); set => Set(value); }
            public double Line139_1 { get => D(); set => Set(value); }
            public double Line139_2 { get => D(); set => Set(value); }
            public double Line140_1 { get => D(); set => Set(value); }
            public double Line140_2 { get => D(); set => Set(value); }
            public double Line141_1 { get => D(); set => Set(value); }
            public double Line141_2 { get => D(); set => Set(value); }
            public double Line142_1 { get => D(); set => Set(value); }
            public double Line142_2 { get => D(); set => Set(value); }
            public double Line143_1 { get => D(); set => Set(value); }
            public double Line143_2 { get => D(); set => Set(value); }
            public double Line144_1 { get => D(); set => Set(value); }
            public double Line144_2 { get => D(); set => Set(value); }
            /// <summary>
            /// Line265, Line266 and Line267 have no _1/_2 split, unlike the pairs around them.
            /// </summary>
            public double Line265 { get => D(); set => Set(value); }
            public double Line266 { get => D(); set => Set(value); }
            public double Line267 { get => D(); set => Set(value); }
            public double Line41_1 { get => D(); set => Set(value); }
            public double Line41_2 { get => D(); set => Set(value); }
            public double Line42_1 { get => D(); set => Set(value); }
            public double Line42_2 { get => D(); set => Set(value); }
            public double Line43_1 { get => D(); set => Set(value); }
            public double Line43_2 { get => D(); set => Set(value); }
            public double Line44_1 { get => D(); set => Set(value); }
            public double Line44_2 { get => D(); set => Set(value); }
            public double Line451_1 { get => D(); set => Set(value); }
            public double Line451_2 { get => D(); set => Set(value); }
            public double Line452_1 { get => D(); set => Set(value); }
            public double Line452_2 { get => D(); set => Set(value); }
            public double Line453_1 { get => D(); set => Set(value); }
            public double Line453_2 { get => D(); set => Set(value); }
            public double Line46_1 { get => D(); set => Set(value); }
            public double Line46_2 { get => D(); set => Set(value); }
            public double Line47_1 { get => D(); set => Set(value); }
            public double Line47_2 { get => D(); set => Set(value); }
            public double Line48_1 { get => D(); set => Set(value); }
            public double Line48_2 { get => D(); set => Set(value); }
            public double Line49_1 { get => D(); set => Set(value); }
            public double Line49_2 { get => D(); set => Set(value); }
            public double Line50_1 { get => D(); set => Set(value); }
            public double Line50_2 { get => D(); set => Set(value); }
            public double Line51_1 { get => D(); set => Set(value); }
            public double Line51_2 { get => D(); set => Set(value); }
            public double Line52_1 { get => D(); set => Set(value); }
            public double Line52_2 { get => D(); set => Set(value); }
            public double Line53_1 { get => D(); set => Set(value); }
            public double Line53_2 { get => D(); set => Set(value); }
            public double Line54_1 { get => D(); set => Set(value); }
            public double Line54_2 { get => D(); set => Set(value); }
            public string PC { get => S(); set => Set(value); }
        }
        public partial class TP_KRow
        {
            /// <summary>
            /// L44Ov is text and has a null check, while Line44 further down is a double without
            /// one. They are separate columns.
            /// </summary>
            public string L44Ov { get => S(); set => Set(value); }
            public bool IsL44OvNull() => IsNull("L44Ov");
            public double L771 { get => D(); set => Set(value); }
            public double L781 { get => D(); set => Set(value); }
            public double L791 { get => D(); set => Set(value); }
            public double L801 { get => D(); set => Set(value); }
            public double L811 { get => D(); set => Set(value); }
            public double L821 { get => D(); set => Set(value); }
            public double L831 { get => D(); set => Set(value); }
            /// <summary>
            /// On this row Line28 is a string with a null check, but TP_ERow.Line28 is a double.
            /// The same name carries different types on different rows, so code that moves values
            /// between them has to convert.
            /// </summary>
            public string Line28 { get => S(); set => Set(value); }
            public bool IsLine28Null() => IsNull("Line28");
            public double Line36 { get => D(); set => Set(value); }
            public double Line37 { get => D(); set => Set(value); }
            public double Line40 { get => D(); set => Set(value); }
            public double Line41 { get => D(); set => Set(value); }
            public double Line42 { get => D(); set => Set(value); }
            public double Line44 { get => D(); set => Set(value); }
            public double Line46 { get => D(); set => Set(value); }
            public double Line48 { get => D(); set => Set(value); }
            /// <summary>
            /// Line57 is also text, with a null check, among numeric neighbours.
            /// </summary>
            public string Line57 { get => S(); set => Set(value); }
            public bool IsLine57Null() => IsNull("Line57");
            public double Line60 { get => D(); set => Set(value); }
            public double Line61 { get => D(); set => Set(value); }
            public double Line62 { get => D(); set => Set(value); }
            /// <summary>
            /// Line64 through Line73 are all strings, with no null checks, while the lines on each
            /// side are doubles; read them as text.
            /// </summary>
            public string Line64 { get => S(); set => Set(value); }
            public string Line65 { get => S(); set => Set(value); }
            public string Line66 { get => S(); set => Set(value); }
            public string Line67 { get => S(); set => Set(value); }
            public string Line68 { get => S(); set => Set(value); }
            public string Line69 { get => S(); set => Set(value); }
            public string Line70 { get => S(); set => Set(value); }
            public string Line71 { get => S(); set => Set(value); }
            public string Line72 { get => S(); set => Set(value); }
            public string Line73 { get => S(); set => Set(value); }
            public double Line74 { get => D(); set => Set(value); }
            public double Line75 { get => D(); set => Set(value); }
            public double Line76 { get => D(); set => Set(value); }
            public double Line77 { get => D(); set => Set(value); }
            /// <summary>
            /// Only the A1, A2, B1 and B2 variants declared here exist. Line82 has only B1 and B2,
            /// so code looping over the letter variants must skip Line82A1 and Line82A2.
            /// </summary>
            public double Line77A1 { get => D(); set => Set(value); }
            public double Line77A2 { get => D(); set => Set(value); }
            public double Line77B1 { get => D(); set => Set(value); }
            public double Line77B2 { get => D(); set => Set(value); }
            public double Line78 { get => D(); set => Set(value); }
            public double Line78A1 { get => D(); set => Set(value); }
            public double Line78A2 { get => D(); set => Set(value); }
            public double Line78B1 { get => D(); set => Set(value); }
            public double Line78B2 { get => D(); set => Set(value); }
            public double Line79 { get => D(); set => Set(value); }
            public double Line79A1 { get => D(); set => Set(value); }
            public double Line79A2 { get => D(); set => Set(value); }
            public double Line79B1 { get => D(); set => Set(value); }
            public double Line79B2 { get => D(); set => Set(value); }
            public double Line80 { get => D(); set => Set(value); }
            public double Line81 { get => D(); set => Set(value); }
            public double Line81A1 { get => D(); set => Set(value); }
            public double Line81A2 { get => D(); set => Set(value); }
            public double Line81B1 { get => D(); set => Set(value); }
            public double Line81B2 { get => D(); set => Set(value); }
            public double Line82 { get => D(); set => Set(value); }
            public double Line82B1 { get => D(); set => Set(value); }
            public double Line82B2 { get => D(); set => Set(value); }
            public double Line83 { get => D(); set => Set(value); }
            public double Line83A1 { get => D(); set => Set(value); }
            public double Line83A2 { get => D(); set => Set(value); }
            public double Line83B1 { get => D(); set => Set(value); }
            public double Line83B2 { get => D(); set => Set(value); }
            public double Line84 { get => D(); set => Set(value); }
            public double Line85 { get => D(); set => Set(value); }
            public double Line86 { get => D(); set => Set(value); }
            public double Line87 { get => D(); set => Set(value); }
            public double Line88 { get => D(); set => Set(value); }
            /// <summary>
            /// The _1 and _2 forms sit beside the plain Line88 and Line95 as separate doubles.
            /// </summary>
            public double Line88_1 { get => D(); set => Set(value); }
            public double Line88_2 { get => D(); set => Set(value); }
            public double Line89 { get => D(); set => Set(value); }
            public double Line90 { get => D(); set => Set(value); }
            public double Line91 { get => D(); set => Set(value); }
            public double Line92 { get => D(); set => Set(value); }
            public double Line93 { get => D(); set => Set(value); }
            public double Line94 { get => D(); set => Set(value); }
            public double Line95 { get => D(); set => Set(value); }
            public double Line95_1 { get => D(); set => Set(value); }
            public double Line95_2 { get => D(); set => Set(value); }
            public double Line96 { get => D(); set => Set(value); }
            public double Line97 { get => D(); set => Set(value); }
            public double Line98 { get => D(); set => Set(value); }
        }
        public partial class TP_P1Row
        {
            /// <summary>
            /// Each name here carries two index suffixes, and each combination is its own accessor.
            /// Only the combinations declared here exist.
            /// </summary>
            public double Line64_1_1 { get => D(); set => Set(value); }
            public double Line64_1_2 { get => D(); set => Set(value); }
            public double Line64_2_1 { get => D(); set => Set(value); }
            public double Line64_2_2 { get => D(); set => Set(value); }
            public double Line66_1_1 { get => D(); set => Set(value); }
            public double Line66_1_2 { get => D(); set => Set(value); }
            public double Line66_2_1 { get => D(); set => Set(value); }
            public double Line66_2_2 { get => D(); set => Set(value); }
            public double Line68_1_1 { get => D(); set => Set(value); }
            public double Line68_1_2 { get => D(); set => Set(value); }
            public double Line68_2_1 { get => D(); set => Set(value); }
            public double Line68_2_2 { get => D(); set => Set(value); }
            public double Line70_1_1 { get => D(); set => Set(value); }
            public double Line70_1_2 { get => D(); set => Set(value); }
            public double Line70_2_1 { get => D(); set => Set(value); }
            public double Line70_2_2 { get => D(); set => Set(value); }
            public double Line72_1_1 { get => D(); set => Set(value); }
            public double Line72_1_2 { get => D(); set => Set(value); }
            public double Line72_2_1 { get => D(); set => Set(value); }
            public double Line72_2_2 { get => D(); set => Set(value); }
            /// <summary>
            /// Line74 is declared only as _1_1 and _2_1, and Line75 only as _1_2 and _2_2. All four
            /// are strings, unlike the numeric lines around them.
            /// </summary>
            public string Line74_1_1 { get => S(); set => Set(value); }
            public string Line74_2_1 { get => S(); set => Set(value); }
            public string Line75_1_2 { get => S(); set => Set(value); }
            public string Line75_2_2 { get => S(); set => Set(value); }
            /// <summary>
            /// Line76 has only the _1_2, _2_1 and _2_2 forms as doubles.
            /// </summary>
            public double Line76_1_2 { get => D(); set => Set(value); }
            public double Line76_2_1 { get => D(); set => Set(value); }
            public double Line76_2_2 { get => D(); set => Set(value); }
            public double Line78_1_1 { get => D(); set => Set(value); }
            public double Line78_1_2 { get => D(); set => Set(value); }
            public double Line78_2_1 { get => D(); set => Set(value); }
            public double Line78_2_2 { get => D(); set => Set(value); }
            public double Line80_1_1 { get => D(); set => Set(value); }
            public double Line80_1_2 { get => D(); set => Set(value); }
            public double Line80_2_1 { get => D(); set => Set(value); }
            public double Line80_2_2 { get => D(); set => Set(value); }
            public double Line82_1_1 { get => D(); set => Set(value); }
            public double Line82_1_2 { get => D(); set => Set(value); }
            public double Line82_2_1 { get => D(); set => Set(value); }
            public double Line82_2_2 { get => D(); set => Set(value); }
            public double Line83_1_1 { get => D(); set => Set(value); }
            public double Line83_1_2 { get => D(); set => Set(value); }
            public double Line83_2_1 { get => D(); set => Set(value); }
            public double Line83_2_2 { get => D(); set => Set(value); }
            public double Line84_1_1 { get => D(); set => Set(value); }
            public double Line84_1_2 { get => D(); set => Set(value); }
            public double Line84_2_1 { get => D(); set => Set(value); }
            public double Line84_2_2 { get => D(); set => Set(value); }
            /// <summary>
            /// Line87 is declared only in its _1_2 and _2_2 forms.
            /// </summary>
            public double Line87_1_2 { get => D(); set => Set(value); }
            public double Line87_2_2 { get => D(); set => Set(value); }
        }
        public partial class TP_PRow
        {
            /// <summary>
            /// AdpElg and Line5 are text, each with its own null check.
            /// </summary>
            public string AdpElg { get => S(); set => Set(value); }
            public bool IsAdpElgNull() => IsNull("AdpElg");
            public string Line5 { get => S(); set => Set(value); }
            public bool IsLine5Null() => IsNull("Line5");
            /// <summary>
            /// Line51 is the only accessor here read through I() as an int. An int cannot hold
            /// null, so IsLine51Null is the way to tell an empty column from a stored value.
            /// </summary>
            public int Line51 { get => I(); set => Set(value); }
            public bool IsLine51Null() => IsNull("Line51");
        }
    }
}

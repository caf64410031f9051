namespace ZenleRex.TaxEngine2021
{
    /// <summary>The return's data: the typed tables the engine and its processors read and write.</summary>
    public partial class TaxDataRep : TaxDataSet
    {
        /// <summary>
        /// The base gets typeof(TaxDataRep), not GetType(), so a subclass still hands over this
        /// class's type.
        /// </summary>
        public TaxDataRep() : base(typeof(TaxDataRep)) { }

        // Names of the T2042 pages' flag columns.
        public static class UT2042P1
        {
            /// <summary>
            /// Each value is a column name as the page's table spells it, and each constant is
            /// named after its value. Passed to GetData or SetData, a value that names no column
            /// reads DBNull and writes nothing, with no error, so a wrong value fails quietly.
            /// </summary>
            public const string L100Flag = "L100Flag";
            public const string L101Flag = "L101Flag";
            public const string L102Flag = "L102Flag";
            public const string L103Flag = "L103Flag";
            public const string L104Flag = "L104Flag";
            public const string L105Flag = "L105Flag";
            public const string L106Flag = "L106Flag";
            public const string L107Flag = "L107Flag";
            public const string L110Flag = "L110Flag";
            public const string L130Flag = "L130Flag";
            public const string L131Flag = "L131Flag";
            public const string L132Flag = "L132Flag";
            public const string L133Flag = "L133Flag";
            public const string L140Flag = "L140Flag";
            public const string L141Flag = "L141Flag";
            public const string L142Flag = "L142Flag";
            public const string L143Flag = "L143Flag";
            public const string L147Flag = "L147Flag";
            public const string L150Flag = "L150Flag";
            public const string L151Flag = "L151Flag";
            public const string L152Flag = "L152Flag";
            public const string L154Flag = "L154Flag";
            public const string L155Flag = "L155Flag";
            public const string L156Flag = "L156Flag";
            public const string L157Flag = "L157Flag";
            public const string L158Flag = "L158Flag";
            public const string L160Flag = "L160Flag";
            public const string L163Flag = "L163Flag";
            public const string L164Flag = "L164Flag";
            public const string L199Flag = "L199Flag";
            public const string L200Flag = "L200Flag";
            public const string L208Flag = "L208Flag";
            public const string L214Flag = "L214Flag";
            public const string L215Flag = "L215Flag";
            public const string L216Flag = "L216Flag";
            public const string L217Flag = "L217Flag";
            public const string L218Flag = "L218Flag";
            public const string L220Flag = "L220Flag";
            public const string L221Flag = "L221Flag";
            /// <summary>
            /// The underscore is part of the column name; L221Flag is a separate constant.
            /// </summary>
            public const string L221_1Flag = "L221_1Flag";
            public const string L224Flag = "L224Flag";
            public const string L225Flag = "L225Flag";
            public const string L228Flag = "L228Flag";
            public const string L229Flag = "L229Flag";
            public const string L232Flag = "L232Flag";
            public const string L248Flag = "L248Flag";
            public const string L250Flag = "L250Flag";
            public const string L256Flag = "L256Flag";
            public const string L257Flag = "L257Flag";
            public const string L259Flag = "L259Flag";
            public const string L261Flag = "L261Flag";
            public const string L262Flag = "L262Flag";
            public const string L263Flag = "L263Flag";
            public const string L487Flag = "L487Flag";
            public const string T2042_PROVINCE_Flag = "T2042_PROVINCE_Flag";
        }
        /// <summary>
        /// These are const, so assemblies compiled against them hold the values in their own code.
        /// A changed value reaches them only when they are rebuilt.
        /// </summary>
        public static class UT2042P2
        {
            public const string L128Flag = "L128Flag";
            public const string L129Flag = "L129Flag";
            public const string L135Flag = "L135Flag";
            public const string L136Flag = "L136Flag";
            public const string L137Flag = "L137Flag";
            public const string L139Flag = "L139Flag";
            public const string L144Flag = "L144Flag";
            public const string L410Flag = "L410Flag";
            public const string L411Flag = "L411Flag";
            public const string L420Flag = "L420Flag";
            public const string L421Flag = "L421Flag";
            public const string L422Flag = "L422Flag";
            public const string L423Flag = "L423Flag";
            public const string L424Flag = "L424Flag";
            public const string L425Flag = "L425Flag";
            public const string L426Flag = "L426Flag";
            public const string L427Flag = "L427Flag";
            public const string L431Flag = "L431Flag";
            public const string L440Flag = "L440Flag";
            public const string L482Flag = "L482Flag";
            public const string L484Flag = "L484Flag";
            public const string L485Flag = "L485Flag";
            public const string L604Flag = "L604Flag";
            public const string L650Flag = "L650Flag";
            public const string L665Flag = "L665Flag";
            public const string L667Flag = "L667Flag";
            public const string L668Flag = "L668Flag";
            /// <summary>
            /// The same string is declared in UT2042P3, UT2042P4 and UT2042P5. Changing it in one
            /// class alone makes the classes name different columns.
            /// </summary>
            public const string T2042_ENT_PART_Flag = "T2042_ENT_PART_Flag";
        }
        public static class UT2042P3
        {
            public const string L235Flag = "L235Flag";
            public const string L243Flag = "L243Flag";
            public const string L245Flag = "L245Flag";
            public const string L280Flag = "L280Flag";
            public const string L486Flag = "L486Flag";
            public const string L510Flag = "L510Flag";
            public const string L521Flag = "L521Flag";
            public const string L522Flag = "L522Flag";
            public const string L523Flag = "L523Flag";
            public const string L524Flag = "L524Flag";
            public const string L525Flag = "L525Flag";
            public const string L526Flag = "L526Flag";
            /// <summary>
            /// These three do not follow the line pattern of the others; use them as they stand.
            /// </summary>
            public const string T2042Flag = "T2042Flag";
            public const string T2042_ENT_PART_Flag = "T2042_ENT_PART_Flag";
            public const string T2124Flag = "T2124Flag";
            public const string T2125Flag = "T2125Flag";
        }
        public static class UT2042P4
        {
            /// <summary>
            /// Declaration order carries no meaning; the constants are used by name.
            /// </summary>
            public const string L1900Flag = "L1900Flag";
            public const string L511Flag = "L511Flag";
            public const string L520Flag = "L520Flag";
            public const string L560Flag = "L560Flag";
            public const string L570Flag = "L570Flag";
            public const string L571Flag = "L571Flag";
            /// <summary>
            /// L571bFlag is its own column, distinct from L571Flag above.
            /// </summary>
            public const string L571bFlag = "L571bFlag";
            public const string L572Flag = "L572Flag";
            public const string L9935Flag = "L9935Flag";
            public const string T2042_ENT_PART_Flag = "T2042_ENT_PART_Flag";
        }
        public static class UT2042P5
        {
            /// <summary>
            /// This is the only name given for this page.
            /// </summary>
            public const string T2042_ENT_PART_Flag = "T2042_ENT_PART_Flag";
        }
    }
}

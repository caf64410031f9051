namespace ZenleRex.TaxEngine2021
{
    /// <summary>
    /// The engine's texts. Messages are looked up by MSGID in a string table this build does not
    /// hold, so each gives its id as decimal text; named texts give their own name.
    /// </summary>
    public static class TaxEngineNLS
    {
        /// <summary>
        /// YES and NO hold the words "Yes" and "No". Every other named text below holds its own
        /// identifier, except Amt_0000000000, which holds only its ten zero digits.
        /// </summary>
        public const string YES = "Yes";
        public const string NO = "No";
        public const string Amt_0000000000 = "0000000000";
        public const string AmtFloor = "AmtFloor";
        public const string ArtForm = "ArtForm";
        public const string BarCode_Extension = "BarCode_Extension";
        public const string ERRORNL = "ERRORNL";
        public const string ERRORRQ = "ERRORRQ";
        public const string F5013_Line24_A = "F5013_Line24_A";
        public const string F5013_Line24_B = "F5013_Line24_B";
        public const string F5013_Line24_C = "F5013_Line24_C";
        public const string F5013_Line24_D = "F5013_Line24_D";
        public const string F5013_Line24_E = "F5013_Line24_E";
        public const string FitnessForm = "FitnessForm";
        public const string PART1 = "PART1";
        public const string ProvNetfileYT = "ProvNetfileYT";
        public const string SCHEDULE14 = "SCHEDULE14";
        public const string SCHEDULE428B = "SCHEDULE428B";
        public const string SCHEDULE479 = "SCHEDULE479";
        public const string TL2LU = "TL2LU";
        public const string YT = "YT";
        public const string YUKON_BC_LIST_ITEM0001 = "YUKON_BC_LIST_ITEM0001";
        public const string YUKON_BC_LIST_ITEM0002 = "YUKON_BC_LIST_ITEM0002";
        public const string YUKON_BC_LIST_ITEM0003 = "YUKON_BC_LIST_ITEM0003";
        public const string YUKON_BC_LIST_ITEM0004 = "YUKON_BC_LIST_ITEM0004";
        public const string YUKON_BC_LIST_ITEM0005 = "YUKON_BC_LIST_ITEM0005";
        public const string YUKON_BC_LIST_ITEM0006 = "YUKON_BC_LIST_ITEM0006";
        public const string YUKON_BC_LIST_ITEM0007 = "YUKON_BC_LIST_ITEM0007";
        public const string YUKON_BC_LIST_ITEM0008 = "YUKON_BC_LIST_ITEM0008";
        public const string YUKON_BC_LIST_ITEM0009 = "YUKON_BC_LIST_ITEM0009";
        public const string YUKON_BC_LIST_ITEM0010 = "YUKON_BC_LIST_ITEM0010";
        public const string YUKON_BC_LIST_ITEM0011 = "YUKON_BC_LIST_ITEM0011";
        public const string xLang = "xLang";
        public const string xLangFr = "xLangFr";

        /// <summary>
        /// This reads TaxApplication.taxFormLanguage on every call, so a language change shows at
        /// once. It is true only for FRENCH.
        /// </summary>
        public static bool IsFrensh
        {
            get { return TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH; }
        }

        /// <summary>
        /// No lookup happens here: the enum's numeric value is returned as decimal text, so an id
        /// whose value is 42 gives "42".
        /// </summary>
        public static string ErrorMessage(MSGID id)
        {
            return ((int)id).ToString();
        }

        /// <summary>
        /// string.Format fills {0}-style placeholders in the text from ErrorMessage. A brace in
        /// that text that is not a valid placeholder makes it throw FormatException.
        /// </summary>
        public static string ErrorMessage1(MSGID id, string arg1)
        {
            return string.Format(ErrorMessage(id), arg1);
        }

        public static string ErrorMessage2(MSGID id, string arg1, string arg2)
        {
            return string.Format(ErrorMessage(id), arg1, arg2);
        }

        public static string ErrorMessage3(MSGID id, string arg1, string arg2, string arg3)
        {
            return string.Format(ErrorMessage(id), arg1, arg2, arg3);
        }
    }

    /// <summary>
    /// The values are 0, 1 and 2 in declaration order, and GetString returns those digits.
    /// Reordering or inserting members therefore changes the returned text.
    /// </summary>
    internal enum EngStrConsts { linked, notLinked, trsCol }

    /// <summary>Reader of the engine's string table (absent): gives the id as decimal text.</summary>
    internal static class StringsHelper
    {
        /// <summary>
        /// For example, trsCol gives "2".
        /// </summary>
        public static string GetString(EngStrConsts id)
        {
            return ((int)id).ToString();
        }
    }
}

// The engine's hidden-string readers. Their string tables are not in the first commit, so each id reads as its decimal text
// (a name without a number reads as itself).
namespace A
{
    /// <summary>
    /// Each F field holds R of the number in its own name, e.g. F630 is "630" and F103600 is
    /// "103600".
    /// </summary>
    public static class MU
    {
        /// <summary>
        /// int.ToString() with no format gives plain digits for a non-negative id. Only a negative
        /// id would pick up the current culture's sign.
        /// </summary>
        public static string R(int id) => id.ToString();
        /// <summary>
        /// These are static readonly, not const. They are set once when MU is first used and are
        /// never inlined into callers, so they cannot serve as a case label or an attribute
        /// argument.
        /// </summary>
        public static readonly string F630 = R(630);
        public static readonly string F1378 = R(1378);
        public static readonly string F1604 = R(1604);
        public static readonly string F1637 = R(1637);
        public static readonly string F1741 = R(1741);
        public static readonly string F2204 = R(2204);
        public static readonly string F2450 = R(2450);
        public static readonly string F4048 = R(4048);
        public static readonly string F4124 = R(4124);
        public static readonly string F7402 = R(7402);
        public static readonly string F13500 = R(13500);
        public static readonly string F22030 = R(22030);
        public static readonly string F22410 = R(22410);
        public static readonly string F23110 = R(23110);
        public static readonly string F23180 = R(23180);
        public static readonly string F23190 = R(23190);
        public static readonly string F23290 = R(23290);
        public static readonly string F23350 = R(23350);
        public static readonly string F23730 = R(23730);
        public static readonly string F23930 = R(23930);
        public static readonly string F23960 = R(23960);
        public static readonly string F23971 = R(23971);
        public static readonly string F32910 = R(32910);
        public static readonly string F36000 = R(36000);
        public static readonly string F42215 = R(42215);
        public static readonly string F42220 = R(42220);
        public static readonly string F53018 = R(53018);
        public static readonly string F62110 = R(62110);
        public static readonly string F62280 = R(62280);
        public static readonly string F62630 = R(62630);
        public static readonly string F62800 = R(62800);
        public static readonly string F63011 = R(63011);
        public static readonly string F63090 = R(63090);
        public static readonly string F63104 = R(63104);
        public static readonly string F65260 = R(65260);
        public static readonly string F65440 = R(65440);
        public static readonly string F65450 = R(65450);
        public static readonly string F68301 = R(68301);
        public static readonly string F68888 = R(68888);
        public static readonly string F78810 = R(78810);
        public static readonly string F83070 = R(83070);
        public static readonly string F83105 = R(83105);
        public static readonly string F84070 = R(84070);
        public static readonly string F84852 = R(84852);
        public static readonly string F86380 = R(86380);
        public static readonly string F87925 = R(87925);
        public static readonly string F87926 = R(87926);
        public static readonly string F87927 = R(87927);
        public static readonly string F88371 = R(88371);
        public static readonly string F88721 = R(88721);
        public static readonly string F88811 = R(88811);
        public static readonly string F90163 = R(90163);
        public static readonly string F90701 = R(90701);
        public static readonly string F91629 = R(91629);
        public static readonly string F91697 = R(91697);
        public static readonly string F92642 = R(92642);
        public static readonly string F93107 = R(93107);
        public static readonly string F93108 = R(93108);
        public static readonly string F93109 = R(93109);
        public static readonly string F93110 = R(93110);
        public static readonly string F93111 = R(93111);
        public static readonly string F93112 = R(93112);
        public static readonly string F93113 = R(93113);
        public static readonly string F93114 = R(93114);
        public static readonly string F93115 = R(93115);
        public static readonly string F93116 = R(93116);
        public static readonly string F93117 = R(93117);
        public static readonly string F93118 = R(93118);
        public static readonly string F93119 = R(93119);
        public static readonly string F93120 = R(93120);
        public static readonly string F93121 = R(93121);
        public static readonly string F93122 = R(93122);
        public static readonly string F93123 = R(93123);
        public static readonly string F93124 = R(93124);
        public static readonly string F93125 = R(93125);
        public static readonly string F93126 = R(93126);
        public static readonly string F93127 = R(93127);
        public static readonly string F93129 = R(93129);
        public static readonly string F93519 = R(93519);
        public static readonly string F93528 = R(93528);
        public static readonly string F94259 = R(94259);
        public static readonly string F94260 = R(94260);
        public static readonly string F94261 = R(94261);
        public static readonly string F94262 = R(94262);
        public static readonly string F94263 = R(94263);
        public static readonly string F94264 = R(94264);
        public static readonly string F94265 = R(94265);
        public static readonly string F94266 = R(94266);
        public static readonly string F94267 = R(94267);
        public static readonly string F103600 = R(103600);
    }

    /// <summary>
    /// Consts are copied into each calling assembly when it builds, so a changed value reaches that
    /// assembly only after it is rebuilt.
    /// </summary>
    public static class S
    {
        /// <summary>
        /// Names without a number hold their own name, as FS13Claim and QUE do.
        /// </summary>
        public const string FS13Claim = "FS13Claim";
        /// <summary>
        /// The letter prefix is not part of the value: N2362 is "2362", R1004 is "1004" and _2191
        /// is "2191". Values compare by text alone, so two prefixes on the same digits would be
        /// equal.
        /// </summary>
        public const string N2362 = "2362";
        public const string N2363 = "2363";
        public const string N2364 = "2364";
        public const string QUE = "QUE";
        public const string R1004 = "1004";
        public const string R10436 = "10436";
        public const string R10506 = "10506";
        public const string R14573 = "14573";
        public const string R14587 = "14587";
        public const string R14703 = "14703";
        public const string R14928 = "14928";
        public const string R15097 = "15097";
        public const string R16534 = "16534";
        public const string R16542 = "16542";
        public const string R16737 = "16737";
        public const string R19179 = "19179";
        public const string R21671 = "21671";
        public const string R21719 = "21719";
        public const string R22557 = "22557";
        public const string R23797 = "23797";
        public const string R23815 = "23815";
        public const string R24005 = "24005";
        public const string R24008 = "24008";
        public const string R24264 = "24264";
        public const string R24272 = "24272";
        public const string R24273 = "24273";
        public const string R24276 = "24276";
        public const string R24279 = "24279";
        public const string R24360 = "24360";
        public const string R24544 = "24544";
        public const string R2466 = "2466";
        public const string R24754 = "24754";
        public const string R24755 = "24755";
        public const string R2918 = "2918";
        public const string R7170 = "7170";
        public const string R7190 = "7190";
        public const string R7855 = "7855";
        public const string R9788 = "9788";
        public const string S2511 = "2511";
        public const string _2191 = "2191";
        public const string _7563 = "7563";
        public const string _7633 = "7633";
        public const string _7724 = "7724";
        public const string _7844 = "7844";
    }

    /// <summary>
    /// This holds one const, S4555, whose value is "4555". It follows the same copy-at-build rule
    /// as S.
    /// </summary>
    public static class _1
    {
        public const string S4555 = "4555";
    }

    /// <summary>
    /// This mixes digit strings, where the prefix again drops (Q162 is "162", F56 is "56"), with
    /// names that hold themselves, such as NO and SpoU.
    /// </summary>
    public static class MyR
    {
        public const string CREL1415fed = "CREL1415fed";
        public const string F56 = "56";
        public const string GSTCreditAmounts = "GSTCreditAmounts";
        public const string L390_2 = "L390_2";
        public const string L390_3 = "L390_3";
        public const string Line140 = "Line140";
        public const string Line150 = "Line150";
        public const string Line75 = "Line75";
        public const string NO = "NO";
        public const string Q162 = "162";
        public const string Q16501 = "16501";
        public const string Q16512 = "16512";
        public const string Q16523 = "16523";
        public const string Q191 = "191";
        public const string Q196 = "196";
        public const string Q21181 = "21181";
        public const string Q21980 = "21980";
        public const string Q22933 = "22933";
        public const string Q22961 = "22961";
        public const string Q23014 = "23014";
        public const string Q23664 = "23664";
        public const string Q24419 = "24419";
        public const string Q24432 = "24432";
        public const string Q29 = "29";
        public const string Q3823 = "3823";
        public const string Q3930 = "3930";
        public const string Q4842 = "4842";
        public const string QPSupGItem = "QPSupGItem";
        public const string RC381 = "RC381";
        public const string SpoU = "SpoU";
    }

    /// <summary>The hash the compiled string switches run on: FNV-1a over the characters.</summary>
    public static class CA
    {
        /// <summary>
        /// This is 32-bit FNV-1a taken per UTF-16 char rather than per byte. For ASCII text it
        /// equals the byte-wise hash; for other characters it differs. Anything matched against
        /// these values stays valid only while this formula is unchanged.
        /// </summary>
        public static uint V(string s)
        {
            // This is the FNV offset basis, and a null string returns it unchanged.
            uint h = 2166136261;
            if (s != null)
                foreach (char c in s)
                    h = (c ^ h) * 16777619;
            return h;
        }
    }
}

namespace ZenleRex.TaxEngine2021
{
    /// <summary>Column ids of the return's forms that the processors read by name.</summary>
    public static class UserTaxForm
    {
        public static class ID
        {
            public const string Line118010 = "Line118010", L391 = "L391", L456 = "L456", L5532 = "L5532";
        }
    }

    public static class UserInfo
    {
        public static class ID
        {
            public const string L458 = "L458";
        }
    }

    public static class UserFinInfo
    {
        public static class ID
        {
            public const string l12700Line = "l12700Line";
        }
    }

    /// <summary>Texts of true and false in the NETFILE answers.</summary>
    public static class TaxYearConstants
    {
        public const string CONSTANT_TRUE = Constants.TRUE_STRING, CONSTANT_FALSE = Constants.FALSE_STRING;
    }

    public static class PROVINCE
    {
        public const string BC = "BC";
    }

    /// <summary>Column names of the slips as the processors look them up.</summary>
    public static class Lookup
    {
        public static class TaxForm
        {
            public static class T4
            {
                public static class Columns
                {
                    /// <summary>The province of employment (the T4 loops read it as "CPD").</summary>
                    public const string Provincesymbol = "CPD";
                }
            }
        }
    }

    /// <summary>The T777 fields written to the bar code, named by their line.</summary>
    public enum EBarcodeField
    {
        L1770, L1776, L1777, L8810, L8862, L8910, L9131, L9200, L9270
    }

    /// <summary>The bar code's hidden literals; by the reader convention each reads as its id.</summary>
    public static class LITERAL
    {
        public const string A = "A";
        public const string _098 = "098";
        public const string _221 = "221";
        public const string _474 = "474";
        public const string _560 = "560";
        public const string _573 = "573";
        public const string _586 = "586";
        public const string _592 = "592";
        public const string _619 = "619";
        public const string _638 = "638";
        public const string _653 = "653";
        public const string _672 = "672";
        public const string _695 = "695";
        public const string _716 = "716";
        public const string _738 = "738";
        public const string _744 = "744";
        public const string _749 = "749";
        public const string _767 = "767";
        public const string _768 = "768";
        public const string _787 = "787";
        public const string _796 = "796";
        public const string _798 = "798";
        public const string _802 = "802";
        public const string _805 = "805";
        public const string _806 = "806";
        public const string _808 = "808";
        public const string _812 = "812";
        public const string _823 = "823";
        public const string _825 = "825";
        public const string _841 = "841";
        public const string _842 = "842";
        public const string _845 = "845";
        public const string _870 = "870";
        public const string _877 = "877";
        public const string _883 = "883";
        public const string _913 = "913";
        public const string _923 = "923";
        public const string _933 = "933";
        public const string _946 = "946";
        public const string _953 = "953";
        public const string _1082 = "1082";
        public const string _2859 = "2859";
        public const string _2891 = "2891";
        public const string _2905 = "2905";
        public const string _2914 = "2914";
        public const string _2932 = "2932";
        public const string _2947 = "2947";
        public const string _2962 = "2962";
        public const string _3007 = "3007";
        public const string _3018 = "3018";
        public const string _3029 = "3029";
        public const string _3042 = "3042";
        public const string _3055 = "3055";
        public const string _98888888 = "98888888";
        public const string _FREETAX = "FREETAX";
    }

    /// <summary>The T2042 pages (T2042P1..P5) and the fields the partnership copy and the checks name.</summary>
    public static class T2042
    {
        public const string BUSINESS_NO0 = "BUSINESS_NO0", BUSINESS_NO1 = "BUSINESS_NO1", BUSINESS_NO2 = "BUSINESS_NO2",
            L203 = "L203", L210_1 = "L210_1", L215_1 = "L215_1", L221d = "L221d", MSG_LINE4 = "T2042";
    }

    public static class T2042LCL
    {
        public const string STRUCT_PIV = "T2042P4", ERROR_OVER_OWNERSHIP = "ERROR_OVER_OWNERSHIP";
    }

    /// <summary>The filer's identification as the partnership copy reads it.</summary>
    public static class UT1150
    {
        public const string CommonStruct = "UserInfo", SIN2 = "SIN", UTIL_SIN2 = "LastName";
    }

    public static class UTPartnerShip
    {
        public const string UT1002PartStruct = "T2042P4";
    }

    public static class T5013LCL
    {
        public const string SALARY_FORMAT = "{0:0.00}";
    }

    public static class FormTextID
    {
        public const string FKeyRSYes = "FKeyRSYes";
    }

    /// <summary>Hidden column keys: by the reader convention each reads as its own text.</summary>
    public static class MKeys
    {
        public static string A(string key) { return key; }
    }

    public abstract partial class TaxFormProcessor
    {
        /// <summary>Separators of the filing texts: line end, the apartment/street slash and a space.</summary>
        protected const string CrLf = "\r\n", SLASH = "/", CONST_WHITESPACE = " ";

        public const string T2042Struct = "T2042P1", T2042PIIStruct = "T2042P2", T2042AdjStruct = "T2042P5", T2042BarCode = "T2042";
    }
}

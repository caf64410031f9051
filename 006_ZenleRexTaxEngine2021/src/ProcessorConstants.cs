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
}

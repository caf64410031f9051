using System.Globalization;
using System.Collections.Generic;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>Values and column names shared by the engine.</summary>
    public static class TaxConstants
    {
        public const string Description = "Description";
        public const string NOYES = "NOYES";
        public const string Value = "Value";
        public const string YES = "Yes";
    }

    /// <summary>Answer values stored in the return.</summary>
    public static class TaxConst
    {
        public const string S_DISABLED = "S_DISABLED";
        public const string S_DIVORCED = "S_DIVORCED";
        public const string S_FULLTIME_CERTIFIED_STUDENT = "S_FULLTIME_CERTIFIED_STUDENT";
        public const string S_N = "N";
        public const string S_NO = "No";
        public const string S_NOT_WORKED_LASTYEAR = "S_NOT_WORKED_LASTYEAR";
        public const string S_SF_1442 = "S_SF_1442";
        public const string S_WNT_NOT_PENSIONABLE = "S_WNT_NOT_PENSIONABLE";
        public const string S_Y = "Y";
        public const string S_YES = "Yes";
    }

    /// <summary>Texts of true and false as stored.</summary>
    public static class Constants
    {
        public const string FALSE_STRING = "False";
        public const string TRUE_STRING = "True";
    }

    /// <summary>Names, separators and bar-code fields of the 2021 forms.</summary>
    public static class StringConstantsTE2021
    {
        public const string ErrorNoForm = "ErrorNoForm";
        public const string FK_T777_NorCAR = "FK_T777_NorCAR";
        public const string FORM2021_BARCODE_FIELD_SIZE = "FORM2021_BARCODE_FIELD_SIZE";
        public const string FORM2021_BARCODE_FORM = "FORM2021_BARCODE_FORM";
        public const string FORM2021_BARCODE_ITEM_SEPARATOR = "FORM2021_BARCODE_ITEM_SEPARATOR";
        public const string FORM2021_FIELD_1770 = "FORM2021_FIELD_1770";
        public const string FORM2021_FIELD_1776 = "FORM2021_FIELD_1776";
        public const string FORM2021_FIELD_1777 = "FORM2021_FIELD_1777";
        public const string FORM2021_FIELD_8520 = "FORM2021_FIELD_8520";
        public const string FORM2021_FIELD_8523 = "FORM2021_FIELD_8523";
        public const string FORM2021_FIELD_8810 = "FORM2021_FIELD_8810";
        public const string FORM2021_FIELD_8862 = "FORM2021_FIELD_8862";
        public const string FORM2021_FIELD_8910 = "FORM2021_FIELD_8910";
        public const string FORM2021_FIELD_9131 = "FORM2021_FIELD_9131";
        public const string FORM2021_FIELD_9200 = "FORM2021_FIELD_9200";
        public const string FORM2021_FIELD_9270 = "FORM2021_FIELD_9270";
        public const string FORM2021_FIELD_9281 = "FORM2021_FIELD_9281";
        public const string FORM2021_FIELD_9973 = "FORM2021_FIELD_9973";
        public const string FORM2021_T777_BARCODE_END = "FORM2021_T777_BARCODE_END";
        public const string FORM2021_T777_BARCODE_PART_1 = "FORM2021_T777_BARCODE_PART_1";
        public const string FORM2021_T777_BARCODE_PART_2 = "FORM2021_T777_BARCODE_PART_2";
        public const string FORM2021_T777_BARCODE_PART_3 = "FORM2021_T777_BARCODE_PART_3";
        public const string FORM2021_T777_CODE_14 = "FORM2021_T777_CODE_14";
        public const string FORM2021_T777_CODE_15 = "FORM2021_T777_CODE_15";
        public const string FORM2021_T777_FIELD_14 = "FORM2021_T777_FIELD_14";
        public const string FORM2021_T777_FIELD_15 = "FORM2021_T777_FIELD_15";
        public const string MINUS_SIGN = "-";
        public const string SEPARATOR_0 = "0";
        public const string SEPARATOR_F = "F";
        public const string SEPARATOR_I = "I";
        public const string SEPARATOR_ID = "ID";
        public const string SEPARATOR_N = "N";
        public const string SEPARATOR_TILDE = "TILDE";
        public const string SEPARATOR_Z = "Z";
        public const string SUCCESS = "SUCCESS";
        public const string T777 = "T777";
        public const string T777_KEY_COLUMN = "T777_KEY_COLUMN";
        public const string Year = "Year";
        public const string ZERO = "0";
    }

    /// <summary>Names the processors look tables, columns and values up by.</summary>
    public static class TaxProcessorStringResource
    {
        public const string CurrentTaxYear = "2021";
        public const string EfileInfoField1 = "EfileInfoField1";
        public const string EfileInfoField2 = "EfileInfoField2";
        public const string EfileInfoField3 = "EfileInfoField3";
        public const string EfileInfoLine1 = "EfileInfoLine1";
        public const string EfileInfoLine2 = "EfileInfoLine2";
        public const string EfileInfoLine3 = "EfileInfoLine3";
        public const string EfileInfoTable = "EfileInfoTable";
        public const string IndividualNumber1 = "IndividualNumber1";
        public const string IndividualNumber2005010101 = "IndividualNumber2005010101";
        public const string IndividualNumber5 = "IndividualNumber5";
        public const string IndividualNumber6 = "IndividualNumber6";
        public const string IndividualTable01 = "IndividualTable01";
        public const string NetfileEfileDuringXmlSerializeError = "NetfileEfileDuringXmlSerializeError";
        public const string NetfileEfileTransferAndroidApplicationTB = "NetfileEfileTransferAndroidApplicationTB";
        public const string NetfileEfileTransferAndroidApplicationTO = "NetfileEfileTransferAndroidApplicationTO";
        public const string NetfileEfileTransferApplicationTB = "NetfileEfileTransferApplicationTB";
        public const string NetfileEfileTransferApplicationTO = "NetfileEfileTransferApplicationTO";
        public const string NetfileEfileTransferEfileApplicationTB = "NetfileEfileTransferEfileApplicationTB";
        public const string NetfileEfileTransferEfileApplicationTO = "NetfileEfileTransferEfileApplicationTO";
        public const string NetfileEfileTransferIosApplicationTB = "NetfileEfileTransferIosApplicationTB";
        public const string NetfileEfileTransferIosApplicationTO = "NetfileEfileTransferIosApplicationTO";
        public const string NetfileEfileTransferMacApplicationTB = "NetfileEfileTransferMacApplicationTB";
        public const string NetfileEfileTransferMacApplicationTO = "NetfileEfileTransferMacApplicationTO";
        public const string PROV_AB = "PROV_AB";
        public const string PROV_NT = "PROV_NT";
        public const string PROV_QC = "PROV_QC";
        public const string PROV_YT = "PROV_YT";
        public const string TaxInformationCom = "TaxInformationCom";
        public const string TaxInformationDiv = "TaxInformationDiv";
        public const string TaxInformationEng = "TaxInformationEng";
        public const string TaxInformationMar = "TaxInformationMar";
        public const string TaxInformationNo = "TaxInformationNo";
        public const string TaxInformationYes = "TaxInformationYes";
        public const string TaxProcessorForm = "TaxProcessorForm";
    }

    /// <summary>Keys of the texts of the T1163, T1273 and partnership forms.</summary>
    public static class NLSTaxEngine
    {
        public static string FormText(string id) { return id; }
        public const string KeyAdj = "KeyAdj";
        public const string KeyApt = "KeyApt";
        public const string KeyCAdr = "KeyCAdr";
        public const string KeyCPostal = "KeyCPostal";
        public const string KeyCSel = "KeyCSel";
        public const string KeyCtAdr = "KeyCtAdr";
        public const string KeyCtCity = "KeyCtCity";
        public const string KeyCtPC = "KeyCtPC";
        public const string KeyCtPhone_3 = "KeyCtPhone_3";
        public const string KeyCtPr = "KeyCtPr";
        public const string KeyCtname = "KeyCtname";
        public const string KeyCtname2 = "KeyCtname2";
        public const string KeyFT1163MinMax = "KeyFT1163MinMax";
        public const string KeyFT1163ToMax = "KeyFT1163ToMax";
        public const string KeyFarm = "KeyFarm";
        public const string KeyFirstName = "KeyFirstName";
        public const string KeyFrmDay = "KeyFrmDay";
        public const string KeyFrmMon = "KeyFrmMon";
        public const string KeyFrmYear1 = "KeyFrmYear1";
        public const string KeyHeadingText = "KeyHeadingText";
        public const string KeyKvcd = "KeyKvcd";
        public const string KeyLastName = "KeyLastName";
        public const string KeyLstName = "KeyLstName";
        public const string KeyNU = "KeyNU";
        public const string KeyNaics1 = "KeyNaics1";
        public const string KeyNull = "KeyNull";
        public const string KeyPE = "KeyPE";
        public const string KeyPIN9999 = "KeyPIN9999";
        public const string KeyPartNum = "KeyPartNum";
        public const string KeyPartner = "KeyPartner";
        public const string KeyPartner1 = "KeyPartner1";
        public const string KeyPercent = "KeyPercent";
        public const string KeyPrDay = "KeyPrDay";
        public const string KeyPrMon = "KeyPrMon";
        public const string KeyPrYear = "KeyPrYear";
        public const string KeyProv = "KeyProv";
        public const string KeyProvince = "KeyProvince";
        public const string KeyQC = "KeyQC";
        public const string KeyQuestion3 = "KeyQuestion3";
        public const string KeyQuestion62 = "KeyQuestion62";
        public const string KeyQuestion6A = "KeyQuestion6A";
        public const string KeyQuestion7A = "KeyQuestion7A";
        public const string KeyQuestion7B = "KeyQuestion7B";
        public const string KeyQuestion7C = "KeyQuestion7C";
        public const string KeyQuestionG = "KeyQuestionG";
        public const string KeyQuestionJ = "KeyQuestionJ";
        public const string KeyRRG = "KeyRRG";
        public const string KeySin = "KeySin";
        public const string KeySocial = "KeySocial";
        public const string KeySpouseTIN = "KeySpouseTIN";
        public const string KeyT1163P1Document = "KeyT1163P1Document";
        public const string KeyT1163Z = "KeyT1163Z";
        public const string KeyT137 = "KeyT137";
        public const string KeyT138 = "KeyT138";
        public const string KeyT146 = "KeyT146";
        public const string KeyTE = "KeyTE";
        public const string KeyTcdesc = "KeyTcdesc";
        public const string KeyTfyChk = "KeyTfyChk";
        public const string KeyToDay = "KeyToDay";
        public const string KeyToMon = "KeyToMon";
        public const string KeyToYear1 = "KeyToYear1";
        public const string KeyYT = "KeyYT";
        public const string KeyYesP8 = "KeyYesP8";
        public static readonly string[] Province = { "Province" };
        public const string Verify = "Verify";
    }

    /// <summary>Federal and provincial limits for 2021.</summary>
    public static class TaxGlobalContants
    {
        public const double AdoptionExpBCMax = 18210d;
        public const double AdoptionExpFedMax = 16729d;
        public const double AdoptionExpMBMax = 10000d;
        public const double AdoptionExpQCMax = 20000d;
        public const double AdoptionExpYTMax = 16729d;
        public const double MedicalExpAtt = 10000d;
        public const double MedicalExpMov = 2000d;
        public const double MedicalExpVan = 5000d;
        public const double RRSP_MAX_DEDUCTION = 27830d;

        /// <summary>The countries as "code:name": the three-letter ISO code and the English name (CountryCode reads both).</summary>
        public static readonly List<string> CountryCodeList = new List<string>();

        static TaxGlobalContants()
        {
            foreach (CultureInfo c in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                try
                {
                    RegionInfo region = new RegionInfo(c.Name);
                    string entry = region.ThreeLetterISORegionName + ":" + region.EnglishName;
                    if (!CountryCodeList.Contains(entry)) CountryCodeList.Add(entry);
                }
                catch (System.ArgumentException) { }
            }
        }
    }

}

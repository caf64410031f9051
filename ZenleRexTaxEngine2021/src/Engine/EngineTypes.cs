using System.Collections.Generic;
using System.Data;
using System.Data.Common;
namespace ZenleRex.TaxEngine2021
{
    public enum TaxEngineSeverity { INFO, WARNING, ERROR, Error = ERROR, Information = INFO }

    public enum TaxFormLanguage { ENGLISH, FRENCH, BothFormLanguages, English = ENGLISH, French = FRENCH, TaxFormLanguageEnglish = ENGLISH,
        // 004 (GX) compares taxFormLanguage with these too. Development stands where French does (GX.StartAndFiling's pairs of texts),
        // A where English does (GX.SM shows the form links' msgE for it); the language setters never give the others.
        Development = FRENCH, Production, Accountant, Client, A = ENGLISH,
        // 004's filing wizard (QQ) compares with these (each stands where English does, by its pairs of texts).
        NET = ENGLISH, DEFAULT = ENGLISH, Bilingual = ENGLISH }

    // GX.CloseAndLayout casts these to TaxFormLanguage (XQM) to compare with taxFormLanguage.
    public enum Edition { StandAlone = 8, OnLine }

    // SchemaVersion compares the last character of the stored product type with the value.
    public enum ProductVersionType { NETFILE = 0, Enterprise = 1, EFILE = 2, self = 3, EnterpriseClient = 4, EnterpriseService = 5 }

    public enum Platform { Windows, Mac, Efile, iOS, Android, Professional, Personal, Business, Trial, Demo }

    public enum ReturnStatus { OK, Error }

    public static class CommonValues
    {
        public static class Language
        {
            public const TaxFormLanguage English = TaxFormLanguage.English;
        }
    }

    /// <summary>E-file settings the host hands the engine (TaxApplication.EfileSettings).</summary>
    public interface EfileSettingsInterface
    {
        string EfileNumber { get; }
        string QCEfileNumber { get; }
        string EfilePassword { get; }
        string DiscounterNumber { get; }
        int DCN_Number { get; }
        ProductVersionType VersionType { get; }
    }

    /// <summary>A return file: its schema version, product type and the returns it holds.</summary>
    public interface DbDriverInterface
    {
        int MajorVersion { get; }
        int MinorVersion { get; }
        string ProductType { get; }
        DbConnection Connection { get; }
        void Open();
        void Close();
        void CreateTable(DataTable table);
        List<UserId> ListUsers(string filter);
        void Load(DataSet data, UserId user);
        void Save(DataSet data, UserId user);
        void DeleteUser(int sin);
    }
}

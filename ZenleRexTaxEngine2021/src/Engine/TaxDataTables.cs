using System.Data;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>
    /// The names the optimizers reach the return's tables by, joined to the tables this year's processors sum the same
    /// amounts from: slip totals on T4 and T4A (boxes 46 and 85/135), T5013 box 103 and the Schedule 9 donation list.
    /// </summary>
    public static class TaxDataTables
    {
        public const string FEDTAX = "UserFederalTax", TAXRESULT = "UserTaxResult", TAXSUM = "T4", USERTAX = "UserT4A",
            SCHEDULE9 = "UserSchedule9", SCHEDULE12 = "T5013", DONATIONS = "S9Items", SUMMARY = "Summery", USERINFO = "UserInfo";
    }

    public partial class TaxDataRep
    {
        public partial class UserFederalTaxRow { public const string COLUMN_AMT330_TP = "Line330_TF", COLUMN_AMT330_PT = "Line330_TP"; }
        public partial class UserInfoRow { public const string COLUMN_NAME = "FirstName", COLUMN_LASTNAME = "LastName"; }
        public partial class UserSchedule9Row { public const string COLUMN_AMT069 = "ToSp", COLUMN_AMT078 = "ToNextY"; }
        public partial class UserT4ARow { public const string COLUMN_AMOUNT85 = "Line135"; }
        public partial class T4Row { public const string COLUMN_VAL_1013 = "Line46", COLUMN_VAL_1110 = "Line85"; }
        public partial class T5013Row { public const string COLUMN_VAL_1026 = "Line103"; }
        public partial class S9ItemsRow { public const string COLUMN_VAL_2056 = "Value"; }
    }

    public partial class TaxEngineManager
    {
        public DataTableCollection FedTables => DataCache.GetFedTables();
        public int UserAge => NetfileEfileHandler is TaxFormProcessor p ? p.UserAge() : 0;
    }
}

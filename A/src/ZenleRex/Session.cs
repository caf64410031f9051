using ZenleRex.TaxEngine2021;

namespace ZenleRex
{
	/// <summary>The label set MessageFormClass shows: column 0 of its rows, or column 1 under SERIF.</summary>
	public enum TeleFont { SANS_SERIF, SERIF }

	/// <summary>MessageFormClass's session: the current return's storage and the label set.</summary>
	public static class Session
	{
		public static StorageClass Storage = new StorageClass();
		public static TeleFont teleFontSpecifier = TeleFont.SANS_SERIF;
	}

	/// <summary>MessageFormClass's reads and writes, on the current return (TaxApplication.CurrentEngineManager).</summary>
	public class StorageClass
	{
		private static TaxEngineManager Return => TaxApplication.CurrentEngineManager;
		public object GetMessageBoxValue(string table, string column) => Return.GetData(table, column);
		public object GetMessageBoxValue(string table, string column, int row) => Return.GetData(table, column, row);
		public void SetMessageBoxValue(string table, string column, object value) => Return.SetData(table, column, value);
		public void SetMessageBoxValue(string table, string column, int row, object value) => Return.SetData(table, column, row, value);
		public void BeginMessageFallsTransaction(bool suspend) => Return.SuspendProcessing(suspend);
		public void EndMessageFallsTransaction() => Return.ResumeProcessing();
		public void UpdateViewByClientAndChange(string table) => Return.RefreshTable(table);
		public void UpdateViewByClientAndChange(string table, int row) => Return.RefreshTable(table, row);
		// No part grants clearing a balance: a negative amount is refused.
		public bool isClearBalancesAuthorized(string table, string column) => false;
		// A button row's answer, kept by TaxConfigYesNo under its key.
		public double GetConfigValue(string key) => global::A.JD.N(ApplicationStorage.GetProperty(key));
	}

	public static class data_Common
	{
		public const string DECIMAL_SEPERATOR = ".", DEFAULT_MONEY_VALUE = "0" + Resources.Strings.TEMPLATE_MONEY;
	}

	public enum Notification { NOTIFICATION_008 = 8 }

	/// <summary>Reader of the notifications' texts; their table is not part of the sources, so each reads as its number.</summary>
	public static class NotificationEntry
	{
		public static string Text(Notification notification) => ((int)notification).ToString();
	}
}

namespace ZenleRex.Resources
{
	/// <summary>
	/// MessageFormClass's strings. Their table is not part of the sources: each reads as its own name, but for the money
	/// template and the question mark its comments give.
	/// </summary>
	internal static class Strings
	{
		internal const string TEMPLATE_MONEY = ".00", STRING_QUESTION_MARK = "?", CONTROL_IS_CALC = nameof(CONTROL_IS_CALC),
			CONTROL_IS_HELP_LABEL = nameof(CONTROL_IS_HELP_LABEL), CONTROL_IS_MONEY_ENTRY = nameof(CONTROL_IS_MONEY_ENTRY),
			CONTROL_IS_MessageBoxYesNoDesc_BUTTON = nameof(CONTROL_IS_MessageBoxYesNoDesc_BUTTON),
			CONTROL_IS_MessageBoxYesNo_CHECKBOX = nameof(CONTROL_IS_MessageBoxYesNo_CHECKBOX), CONTROL_IS_TEXT_ENTRY = nameof(CONTROL_IS_TEXT_ENTRY),
			CONTROL_IS_YES = nameof(CONTROL_IS_YES), MSGBOX_TITLE_REGULAR = nameof(MSGBOX_TITLE_REGULAR), MSGBOX_TITLE_SCRIBE = nameof(MSGBOX_TITLE_SCRIBE),
			NAME_BTN_CLICK = nameof(NAME_BTN_CLICK), OBJECTNAME_HR = nameof(OBJECTNAME_HR), OBJECTNAME_LABEL = nameof(OBJECTNAME_LABEL),
			OBJECTNAME_TEXTBOX = nameof(OBJECTNAME_TEXTBOX), VALUE_TALLY_NO = nameof(VALUE_TALLY_NO), VALUE_TALLY_PLUS = nameof(VALUE_TALLY_PLUS);
	}
}

namespace App.Tipping
{
	/// <summary>
	/// The running edition, platform and language the controls test. Unset, both read Default.
	/// </summary>
	public enum RunMode { Default, Windows, French, SL, SK, LANG_RUSSIAN }

	public static class RunContext
	{
		public static RunMode WZ;

		public static RunMode LangId;
	}
}

using ZenleRex.TaxEngine2021;

namespace App.Setup
{
	public enum ExportMode { Standard, Agent, THEME_ORANGE }

	public enum InstallMode { Primary, Secondary, Full, WORKING_COPY }

	public enum ProfileMode { STANDARD }

	/// <summary>
	/// The running session: the return on screen (the engine's current one) and the form
	/// language (Standard: English, Agent: French).
	/// </summary>
	public static class AppSession
	{
		public static ComponentContext Current
		{
			get { return TaxApplication.CurrentEngineManager; }
		}

		public static ExportMode Mode
		{
			get { return TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH ? ExportMode.Agent : ExportMode.Standard; }
		}

		public static ExportMode VK = ExportMode.Standard;
	}

	public static class AppState
	{
		public static InstallMode Mode = InstallMode.Primary;

		public static InstallMode VK = InstallMode.Primary;

		public static bool IsExtendedMode;

		/// <summary>Drops five forms from the federal list (SetupManifest.Items) and keeps its pro forma ones.</summary>
		public static bool QK;

		/// <summary>Outside the standard mode the Saskatchewan forms view lists all its forms (ProfileSettings.Items).</summary>
		public static ProfileMode MK;
	}

	public static class RuntimeSettings
	{
		public static string ProductTitle = "";

		public static string ProductSubtitle = "";

		public static string ProductFolder = "";
	}
}

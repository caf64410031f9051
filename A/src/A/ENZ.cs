namespace A;

/// <summary>The tax engine's version text (printed on stamped forms beside TaxFormProcessor.CurrentVersion, which 004 names ME.MGZ).</summary>
internal static class ENZ
{
	public static string TQ => typeof(PQM).Assembly.GetName().Version.ToString();
}

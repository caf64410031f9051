namespace A;

/// <summary>The tax engine's version text (printed on stamped forms beside TaxFormProcessor.CurrentVersion, which 004 names TaxFormProcessor.MGZ).</summary>
internal static class ENZ
{
	public static string TQ => typeof(TaxApplication).Assembly.GetName().Version.ToString();
}

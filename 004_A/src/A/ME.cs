using System.Windows.Forms;

namespace A;

/// <summary>The program's version text (printed on stamped forms, shown in FE's about box).</summary>
internal static class ME
{
	public static string MGZ => Application.ProductVersion;
}

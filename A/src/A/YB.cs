namespace A
{
	/// <summary>
	/// The about box GX's menu opens: VJ (TaxProcessor.cs), the about box with the version details, under the name GX uses.
	/// </summary>
	public class YB : VJ
	{
	}
}

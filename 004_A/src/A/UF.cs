namespace A
{
	/// <summary>A dialog of the main window's menu that GX.A ZQ builds (GX.8 CW; no result is read).</summary>
	public class UF : MN
	{
	}
}

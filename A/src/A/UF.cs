namespace A
{
	/// <summary>A dialog of the main window's menu that GX.Menus ZQ builds (GX.ReturnsMgrAndHandlers CW; no result is read).</summary>
	public class UF : MN
	{
	}
}

namespace A
{
	/// <summary>
	/// The second about box of GX's menu (ShowFormAboutRG): its callers show nothing beyond YB's, so it is VJ too.
	/// </summary>
	public class RX : VJ
	{
	}
}

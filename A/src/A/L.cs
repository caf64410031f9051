namespace A
{
	/// <summary>The button bar of the program's dialogs: 001's ActionBar.</summary>
	public class L : App.Tipping.ActionBar
	{
	}
}

namespace A
{
	// The dialogs' underline/separator: ZenleRex's SimpleDivider, its colour under the dialogs' name A.
	public class MX : ZenleRex.SimpleDivider
	{
		public System.Drawing.Color A { get { return DividerColor; } set { DividerColor = value; } }
	}
}

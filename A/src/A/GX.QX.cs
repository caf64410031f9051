namespace A
{
	public partial class GX
	{
		// Set by the filing wizard (QQ.Transmission) when a filing is confirmed; in the build before the rest of GX.
		public static bool QX;
	}
}

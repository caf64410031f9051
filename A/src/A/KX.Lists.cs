namespace A
{
	/// <summary>
	/// The predefined values VN lists for a TPS field, V in English and Z in French (no file holds the values),
	/// and the entries WL edits (EZ).
	/// </summary>
	public class KX
	{
		public static string[] V = new string[0];
		public static string[] Z = new string[0];
		public ZX EZ = new ZX();
	}
}

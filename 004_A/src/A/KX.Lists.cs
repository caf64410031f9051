namespace A
{
	/// <summary>
	/// The predefined values VN lists for a TPS field, V in English and Z in French. No file holds the values.
	/// </summary>
	public static class KX
	{
		public static string[] V = new string[0];
		public static string[] Z = new string[0];
	}
}

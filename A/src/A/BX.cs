namespace A
{
	/// <summary>CO's names in the client's breakdown (Q of the Client row: "name:amount" pairs): Q gives a pair's name as printed.</summary>
	internal static class BX
	{
		public static string Q(string name) { return name.Trim(); }
	}
}

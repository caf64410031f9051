using ZenleRex.TaxEngine2021;
namespace A
{
	/// <summary>
	/// The program's messages by id: the engine's TaxEngineNLS texts (the id as decimal text while
	/// the message table is absent). K() runs at start to load that table; this build holds none.
	/// </summary>
	internal static class BZM
	{
		public static void K() { }
		public static string L(MSGID id) { return TaxEngineNLS.ErrorMessage(id); }
		public static string Q(MSGID id) { return TaxEngineNLS.ErrorMessage(id); }
		public static string N(MSGID id, string a) { return TaxEngineNLS.ErrorMessage1(id, a); }
		public static string B(MSGID id, string a, string b) { return TaxEngineNLS.ErrorMessage2(id, a, b); }
	}
}

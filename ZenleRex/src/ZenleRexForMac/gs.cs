namespace ZenleRexForMac
{
	/// <summary>
	/// Reader of the Mac screens' hidden strings. Its table is absent, so each id reads as its decimal text.
	/// </summary>
	internal class gs
	{
		internal static string R(int id)
		{
			return id.ToString();
		}
	}

	/// <summary>
	/// The same reader under the name TaxForms calls.
	/// </summary>
	internal class Get : gs
	{
	}
}

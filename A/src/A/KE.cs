using System.Globalization;

namespace A
{
	/// <summary>
	/// Reader of the program's hidden strings. Its table is not part of the sources, so each id
	/// reads as its own decimal text (K(652) gives "652").
	/// </summary>
	public static class KE
	{
		public static string K(int id)
		{
			return id.ToString(CultureInfo.InvariantCulture);
		}
	}
}

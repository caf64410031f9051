using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Chooses a form to go to (GX opens the one read from WK after OK; KE.K(15602) means none,
	/// KE.K(13984) the first page).
	/// </summary>
	public class LU : MN
	{
		public string WK = KE.K(15602);

		public LU(TaxEngineManager returnData, int V)
		{
			ClientSize = new System.Drawing.Size(420, 200);
		}
	}
}

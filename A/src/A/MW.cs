using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Chooses a form to go to (GX opens the one read from NK and PK after OK; KE.K(15602) means none,
	/// KE.K(13984) the first page).
	/// </summary>
	public class MW : MN
	{
		public string NK = KE.K(15602);
		public string PK = KE.K(15602);

		public MW(TaxEngineManager returnData)
		{
			ClientSize = new System.Drawing.Size(420, 200);
		}
	}
}

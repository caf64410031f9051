namespace A
{
	/// <summary>
	/// Chooses a form to go to from the TP-128 link, Quebec's twin of MW (GX.FormDialogsAndSaving TU opens the one read from QK after OK;
	/// KE.K(15602) means none, KE.K(13984) the first page).
	/// </summary>
	public class TL : MN
	{
		public string QK = KE.K(15602);

		public TL(TaxEngineManager returnData)
		{
		}
	}
}

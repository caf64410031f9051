namespace A
{
	/// <summary>The Newfoundland and Labrador insert (GX.FormDialogsAndSaving RU, the form links' ShowNLInsert): information, no result is read.</summary>
	public class PJ : MN
	{
		public PJ(TaxEngineManager returnData)
		{
		}
	}
}

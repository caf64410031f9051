namespace A
{
	/// <summary>
	/// UJ's editor of the itemised medical expenses (the form link ShowMedicaExp): DN's grid over the return's
	/// MedItems rows, whose total the engine takes as line 330's other expenses. NA stores the rows.
	/// </summary>
	public class YQ : DN
	{
		public YQ(TaxEngineManager returnData) : base(returnData.DataCache.MedItems.TableName)
		{
			UZ(0.0);
		}

		public void NA()
		{
			MZ();
		}
	}
}

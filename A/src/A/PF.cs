namespace A
{
	/// <summary>
	/// The couple's pension optimizer (GX.FormDialogsAndSaving FF; the form links' ShowPensionOptimizer, for linked returns only, true from
	/// one form and false from the other: QG); no result is read.
	/// </summary>
	public class PF : MN
	{
		public PF(bool isT10132)
		{
		}
	}
}

namespace A
{
	/// <summary>The pension optimizer the form links open (GX.4 FF, ShowPensionOptimizer; true from form T1032; no result is read).</summary>
	public class PF : MN
	{
		public PF(bool isT1032)
		{
		}
	}
}

namespace A
{
	/// <summary>The T1135 filing dialog of a licensed copy (GX.ReturnsMgrAndHandlers SW, the form links' FileT1135; no result is read).</summary>
	public class OF : MN
	{
	}
}

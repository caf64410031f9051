namespace A
{
	/// <summary>A question panel: XZ loads its answers from the return, FZ saves them, GZ sets the texts for the language.</summary>
	public interface XL
	{
		void XZ();
		void FZ();
		void GZ();
	}
}

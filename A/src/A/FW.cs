namespace A
{
	/// <summary>A panel of the couple optimizer screen (ML): UQ, KL and UL. V reports each step of a run.</summary>
	public interface FW
	{
	}

	public delegate void UW(object sender, int step);
}

namespace A
{
	/// <summary>The progress of a filing build (QQ): WG moves one step, KL tells whether the wizard was closed.</summary>
	public interface LLM
	{
		void WG();

		bool KL { get; }
	}
}

namespace A
{
	/// <summary>Raised when a question panel's answer changes.</summary>
	public delegate void NLM(object sender);

	/// <summary>Raised by a question panel with a message for its host.</summary>
	public delegate void JLM(object sender, string message);

	/// <summary>A question panel of the filing wizard: T on a change of answer, XZ true once it is answered.</summary>
	public interface WLM
	{
		event NLM T;
		bool XZ();
	}
}

namespace A
{
	/// <summary>The licence dialog: 001's RegistrationForm.</summary>
	public class N : App.Tipping.RegistrationForm
	{
	}
}

using System.Windows.Forms;

namespace A
{
	/// <summary>The first step of the Québec tax-file wizard (OX): the step before the credentials, Next leads on.</summary>
	public class SX : UserControl
	{
	}
}

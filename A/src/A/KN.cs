using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>Information dialog opened from the main window's menu (no result is read).</summary>
	public class KN : MN
	{
		public KN()
		{
		}
	}
}

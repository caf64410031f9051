using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>The slip dialog GX opens for one slip form (its id in the constructor).</summary>
	public class LW : MN
	{
		public LW(string slipForm)
		{
		}
	}
}

using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>The help guide (GX: help menu and form links; no result is read).</summary>
	public class JN : MN
	{
		public JN()
		{
		}
	}
}

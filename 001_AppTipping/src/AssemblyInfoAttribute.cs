using System;
using System.Resources;
using System.Runtime.CompilerServices;
using App.Tipping;

            
[assembly : AssemblyInfo("Windows Forms controls used in (US) Todayâ€™s Small Business Series.")]

namespace App.Tipping
{
	internal class AssemblyInfoAttribute : System.Attribute
	{
		public AssemblyInfoAttribute(string str)
		{
		}
	}
}

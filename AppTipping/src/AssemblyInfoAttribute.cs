using System;
using System.Resources;
using System.Runtime.CompilerServices;
using App.Tipping;

            
// The program creates its licence manager with the product name and password LicenseManager signs with.
[assembly: InternalsVisibleTo("A")]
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

using System;

namespace App.Setup
{
	internal class AssemblyInfoAttribute : Attribute
	{
		/// <summary>
		/// The argument is not stored, so the attribute carries no value.
		/// </summary>
		public AssemblyInfoAttribute(string str)
		{
		}
	}
}

/*
 * Defines an internal attribute whose constructor takes one string and ignores it.
 */
using System.Runtime.CompilerServices;

#pragma warning disable 1699

namespace A
{
	internal class AssemblyInfoAttribute : System.Attribute
	{
		public AssemblyInfoAttribute(string str)
		{

		}
	}
}

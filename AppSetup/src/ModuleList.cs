using System.Collections;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace App.Setup
{
	/// <summary>
	/// Typed access over CollectionBase; an index out of range throws ArgumentOutOfRangeException.
	/// </summary>
	public class ModuleList : CollectionBase
	{
		public virtual void Add(ModuleLocation oFormDefinition)
		{
			this.List.Add(oFormDefinition);
		}

		public virtual ModuleLocation this[int iIndex]
		{
			get
			{
				return (ModuleLocation)this.List[iIndex];
			}
		}
	}
}

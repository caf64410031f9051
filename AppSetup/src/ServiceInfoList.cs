using System.Collections;
using System.Drawing.Printing;

namespace App.Setup
{
	/// <summary>
	/// Typed access over CollectionBase; an index out of range throws ArgumentOutOfRangeException.
	/// </summary>
	public class ServiceInfoList : CollectionBase
	{
		public virtual void Add(ServiceInfo oFormDefinition)
		{
			this.List.Add(oFormDefinition);
		}

		public virtual ServiceInfo this[int iIndex]
		{
			get
			{
				return (ServiceInfo)this.List[iIndex];
			}
		}
	}
}

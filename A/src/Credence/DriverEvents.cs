/*
 * Declares handler delegates and three static events that carry a driver object, plus a user or an
 * int for two of them. Because the events are static, handlers subscribe on the type itself, so no
 * instance is needed.
 */
using System.Windows.Forms;
using StudioLib;
using Driver = ZenleRex.TaxEngine2021.DbDriverInterface;
using User = ZenleRex.TaxEngine2021.UserId;

namespace Credence
{
	public class DriverEvents
	{
		public delegate void ValueChangedHandler(Driver driver, User user);
		public delegate void CheckChangedHandler(Driver driver);
		public delegate void SinChangedHandler(Driver driver, int sin);

		/// <summary>
		/// The constructor.
		/// </summary>
		public DriverEvents()
		{

		}

		public static event ValueChangedHandler ValueChanged;

		public static event CheckChangedHandler CheckChanged;

		public static event SinChangedHandler SinChanged;
	}
}


using ZenleRex.TaxEngine2021;
using ZenleRex;

namespace ZenleRex
{
	/// <summary>
	/// Interface to return tax file explorer
	/// </summary>
	public interface ITaxExplorer
	{
		/// <summary>
		/// Lets callers check for a return with the same SIN before adding or linking one.
		/// </summary>
		bool SinExists (int sin);

		void AddReturn (string name, int sin, TaxProcessor processor);

		void LinkReturn (string retname, string name, int sin, TaxProcessor processor);

		int ReturnsCount {
			get;
		}

		void Select (int index);
	}
}

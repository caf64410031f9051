using System.Collections;
using App.Setup;

namespace A
{
	/// <summary>
	/// The print set of a return (GX.LanguageAndDisplay EPDF): KK gathers in FK the pages (007's ICX) of the return's forms as the forms
	/// manager's views hold them, in its order: with true every form open, with false the form on screen only. The slip
	/// definitions add the slips' boxes to PrintInfo (TSlipDefinitions.AddTslipPrintInfo).
	/// </summary>
	public class VZ : ZenleRex.CP_FormsMgr
	{
		public ArrayList FK = new ArrayList();

		/// <summary>The return is the current one, whose pages the views hold.</summary>
		public VZ(TaxEngineManager returnData)
		{
		}

		public void KK(bool V)
		{
			FK.Clear();
			foreach (GZ item in new JZ().Items)
			{
				if (item == null || !item.IsActive || item.Sources == null || !V && item.Index != GZ.SharedCounter)
					continue;
				foreach (DocumentWriter page in item.Sources)
				{
					if (page != null)
						FK.Add(page.Page);
				}
			}
		}
	}
}

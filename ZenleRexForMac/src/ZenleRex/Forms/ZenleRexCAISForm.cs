using System.Collections.Specialized;

using AppKit;

using CoreGraphics;

namespace ZenleRex.Forms
{
    /// <summary>
    /// Defines the Kitchener employment expenses form. When printing, it adds five or seven entries
    /// of formFiles to the caller's collection, depending on the engine's Kitchener totals, and
    /// returns a zero for each entry added.
    /// </summary>
    public class ZenleRexCAISForm : ZenleRexForm 
	{
		static string[] caisFormFiles = new string[]{ ZenleRexForms.fedFrmPath+"T4003.pdf", ZenleRexForms.fedFrmPath+"T2012.pdf",ZenleRexForms.fedFrmPath+"T2047.pdf",ZenleRexForms.fedFrmPath+"T1x.pdf",ZenleRexForms.fedFrmPath+"T1131.pdf",ZenleRexForms.fedFrmPath+"T2201.pdf",ZenleRexForms.fedFrmPath+"T664.pdf",ZenleRexForms.fedFrmPath+"T623.pdf" };

		/// <summary>
		/// Passes a fixed name, -1 as the row and caisFormFiles to the base, with the same text in
		/// both description arguments.
		/// </summary>
		public ZenleRexCAISForm(int id ): base(id, "Kitchener (Employment Expenses)", -1, caisFormFiles, "Kitchener employment expenses", "Kitchener employment expenses", true)
		{

		}

        #region IForm Members

        public override int[] AddPrintForms(StringCollection col)
		{
			// Unlike the other forms, these lookups pass no row argument.
			double amt1 = TaxEngine.TaxApplication.CurrentEngineManager.GetValue("Kitchener", "Total1");
			double amt2 = TaxEngine.TaxApplication.CurrentEngineManager.GetValue("Kitchener", "Total2");

			int formCount = 5;

			// Any positive total, even 0.001, adds the two extra forms.
			if(amt1 > 0 || amt2 > 0) formCount += 2;

			int[] bList = new int[formCount];

			for(int i=0;i<formCount;i++)
			{
				int index = col.Add(formFiles[i]);
				bList[i] = 0;
			}

			return bList;
        }
		#endregion
	}
}

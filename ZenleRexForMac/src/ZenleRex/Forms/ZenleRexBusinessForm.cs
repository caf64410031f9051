/*
 * Builds the print list for a business return. It reads the Kitchener Total1 and Total2 values for
 * this form's row from the tax engine, appends eight or eleven paths from formFiles to the
 * caller's collection, and returns an array holding the row number once for each path added.
 */
using System.Collections.Specialized;

using AppKit;
using CoreGraphics;

namespace ZenleRex.Forms
{
    public class ZenleRexBusinessForm : ZenleRexForm 
	{
		static string[] businessFormFiles = new string[]{ ZenleRexForms.fedFrmPath+"T2j.pdf", ZenleRexForms.fedFrmPath+"T2SCH125.pdf", ZenleRexForms.fedFrmPath+"T2SCH1.pdf", ZenleRexForms.fedFrmPath+"T2SCH2.pdf", ZenleRexForms.fedFrmPath+"T2SCH3.pdf", ZenleRexForms.fedFrmPath+"SCH8.pdf", ZenleRexForms.fedFrmPath+"SCH9.pdf", ZenleRexForms.fedFrmPath+"SCH200j.pdf", ZenleRexForms.fedFrmPath+"SCH507.pdf", ZenleRexForms.fedFrmPath+"SCH510.pdf", ZenleRexForms.fedFrmPath+"SCH913.pdf" };
		static string[] businessFormFiles2 = new string[]{ ZenleRexForms.fedFrmPath+"T2j.pdf", ZenleRexForms.fedFrmPath+"T2SCH125.pdf", ZenleRexForms.fedFrmPath+"T2SCH1.pdf", ZenleRexForms.fedFrmPath+"T2SCH2.pdf", ZenleRexForms.fedFrmPath+"T2SCH3.pdf", ZenleRexForms.fedFrmPath+"SCH8.pdf", ZenleRexForms.fedFrmPath+"SCH9.pdf", ZenleRexForms.fedFrmPath+"SCH200j.pdf", ZenleRexForms.fedFrmPath+"SCH507.pdf", ZenleRexForms.fedFrmPath+"SCH510.pdf", ZenleRexForms.fedFrmPath+"SCH913.pdf" };

        #region IForm Members

        public override int[] AddPrintForms(StringCollection col)
		{
			double amt1 = TaxEngine.TaxApplication.CurrentEngineManager.GetValue("Kitchener", "Total1", row);
			double amt2 = TaxEngine.TaxApplication.CurrentEngineManager.GetValue("Kitchener", "Total2", row);

			int formCount = 8;

			// Amounts up to 0.009, and negative amounts, count as zero. For example, Total1 0.005
			// with Total2 0 keeps 8 forms, while Total1 12.50 gives 11.
			if(amt1 > 0.009 || amt2 > 0.009) formCount += 3;

			int[] bList = new int[formCount];

			for(int i=0;i<formCount;i++)
			{
				// formFiles must hold at least formCount paths or the indexing throws; bList[i]
				// pairs each added path with this row.
				col.Add(formFiles[i]);
				bList[i] = row;
			}

			return bList;
        }

		#endregion
	}
}

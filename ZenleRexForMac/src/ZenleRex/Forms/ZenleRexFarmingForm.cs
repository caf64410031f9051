/*
 * Defines a farming form whose caller supplies the id, name, row and descriptions, while the
 * eleven-path farmingFormFiles list is fixed. At print time it reads the Kitchener Total1 and
 * Total2 values for its row and adds the first eight entries of formFiles, or eleven when either
 * total exceeds 0.009, returning the row once per added path.
 */
using System.Collections.Specialized;

using ZenleRex.Forms;

using CoreGraphics;

namespace ZenleRex.Forms
{
	public class ZenleRexFarmingForm : ZenleRexForm 
	{
		static string[] farmingFormFiles = new string[]{ ZenleRexForms.fedFrmPath+"T4003.pdf", ZenleRexForms.fedFrmPath+"T1x.pdf", ZenleRexForms.fedFrmPath+"T1131.pdf",
			ZenleRexForms.fedFrmPath+"T2022.pdf",ZenleRexForms.fedFrmPath+"T2013.pdf", ZenleRexForms.fedFrmPath+"SCH416.pdf",
			ZenleRexForms.fedFrmPath+"SCH419.pdf", ZenleRexForms.fedFrmPath+"SCH420.pdf", ZenleRexForms.fedFrmPath+"SCH500.pdf", ZenleRexForms.fedFrmPath+"SCH500(1).pdf", ZenleRexForms.fedFrmPath+"SCH501.pdf"  };

		public ZenleRexFarmingForm(int id, string name, int row, string enDesc, string frDesc ) : base(id, name, row, farmingFormFiles, enDesc,frDesc,true)
		{
		}

        #region IForm Members

        public override int[] AddPrintForms(StringCollection col)
		{
			double amt1 = TaxEngine.TaxApplication.CurrentEngineManager.GetValue("Kitchener", "Total1",row);
			double amt2 = TaxEngine.TaxApplication.CurrentEngineManager.GetValue("Kitchener", "Total2",row);

			int formCount = 8;

			// With Total1 0.009 and Total2 0 only 8 forms are added; Total2 0.01 raises the count
			// to 11.
			if(amt1 > 0.009 || amt2 > 0.009) formCount += 3;

			int[] bList = new int[formCount];

			for(int i=0;i<formCount;i++)
			{
				// formFiles needs at least formCount entries, or indexing throws.
				int index = col.Add(formFiles[i]);
				bList[i] = row;
			}

			return bList;
        }
		#endregion
	}
}

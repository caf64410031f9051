using System.Drawing.Printing;

namespace App.Setup
{
	public class ServiceInfo
	{
		/// <summary>
		/// Stored by position, not by parameter name: strActive becomes Name, strID Title,
		/// iStartTaxYear Priority.
		/// </summary>
		public ServiceInfo(string strActive, string strID, string strFileSystem, string strName, string strBillState, string strGroupID, int iStartTaxYear)
		{
			this.Name = strActive;
			this.Title = strID;
			this.Path = strFileSystem;
			this.Label = strName;
			this.Target = strBillState;
			this.Pattern = strGroupID;
			this.Priority = iStartTaxYear;
		}

		public string Name;

		public string Title;

		public string Path;

		public string Label;

		public string Target;

		public string Pattern;

		public int Priority;
	}
}

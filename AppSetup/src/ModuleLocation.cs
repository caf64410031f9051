using System.Drawing.Printing;
using System.Windows.Forms;

namespace App.Setup
{
	public class ModuleLocation
	{
		public ModuleLocation(string strName, string strFile, string strMultiple, string strWorking)
		{
			this.Id = strName;
			this.Source = strWorking;
			// Chosen once here; a later change of AppState.Mode leaves ResolvedPath as it is.
			this.ResolvedPath = ((AppState.Mode != InstallMode.WORKING_COPY) ? strFile : strMultiple);
		}

		public string Id;

		public string ResolvedPath;

		public string Source;
	}
}

using System.Collections.Specialized;
using System.Drawing.Printing;

namespace App.Setup
{
	/// <summary>
	/// Form source table entry whose single file path comes from the field number; it registers no
	/// files of its own.
	/// </summary>
	public class SourceTable : FileEntry
	{
		public SourceTable(int iRecNumber, string strFieldNumber) : base(iRecNumber, StringLookup.ReadString(1), DownloadManagerBase.InstallDirectory + StringLookup.ReadString(14), StringLookup.ReadString(35), StringLookup.ReadString(142), true)
		{
			this.key = StringLookup.ReadString(255) + strFieldNumber;
			this.Name = StringLookup.ReadString(1) + strFieldNumber;
			// Replaces any paths set by the base with exactly one entry for this field number.
			this.Paths = new string[1];
			this.Paths[0] = DownloadManagerBase.InstallDirectory + StringLookup.ReadString(1) + strFieldNumber + StringLookup.ReadString(272);
		}

		public override int[] RegisterFiles(StringCollection fieldsOnForm)
		{
			// Empty array: nothing is registered for this entry.
			return new int[0];
		}

		private string key;
	}
}

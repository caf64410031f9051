/*
 * A FileEntry whose paths are a static list of eleven install-directory files. RegisterFiles
 * registers either the first eight or all eleven, depending on two session values.
 */
using System.Collections.Specialized;



namespace App.Setup
{
	/// <summary>
	/// Summary description for ExtraFileSet.
	/// </summary>
	public class ExtraFileSet : FileEntry
	{
		/// <summary>
		/// Passes the shared static Files array by reference, so every instance reads the same
		/// paths. RegisterFiles relies on the order of that array.
		/// </summary>
		public ExtraFileSet(int index, string name, int defaultValue, string pathA, string pathB) : base(index, name, defaultValue, ExtraFileSet.Files, pathA, pathB, true)
		{
		}
		private static string[] Files = new string[]
		{
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4603),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4626),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4649),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4672),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4695),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4718),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4741),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4764),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4534),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4557),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4580)
		};
		private static string[] AlternateFiles = new string[]
		{
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4603),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4626),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4649),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4672),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4695),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4718),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4741),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4764),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4534),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4557),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4580)
		};

		/// <summary>
		/// Both values come from the same session group, with DefaultValue as the fallback. Only a
		/// value above 0.009 counts: 0.005 in both keeps count at 8, while 0.01 in either raises it
		/// to 11. The first count paths are added in order, and the result holds one DefaultValue
		/// per added path, parallel to the additions.
		/// </summary>
		public override int[] RegisterFiles(StringCollection files)
		{
			double first = AppSession.Current.GetValue(StringLookup.ReadString(4358), StringLookup.ReadString(3657), this.DefaultValue);
			double second = AppSession.Current.GetValue(StringLookup.ReadString(4358), StringLookup.ReadString(3668), this.DefaultValue);
			int count = 8;
			if (first > 0.009 || second > 0.009)
			{
				count += 3;
			}
			int[] result = new int[count];
			for (int i = 0; i < count; i++)
			{
				files.Add(this.Paths[i]);
				result[i] = this.DefaultValue;
			}
			return result;
		}
	}
}

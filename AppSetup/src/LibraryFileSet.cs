/*
 * A FileEntry over a static list of eleven install-directory files. RegisterFiles registers the
 * first eight, or all eleven when either of two session values exceeds 0.009.
 */
using System.Collections.Specialized;



namespace App.Setup
{
	/// <summary>
	/// Summary description for LibraryFileSet.
	/// </summary>
	public class LibraryFileSet : FileEntry
	{
		/// <summary>
		/// Every instance shares the static Files array by reference.
		/// </summary>
		public LibraryFileSet(int index, string name, int defaultValue, string pathA, string pathB) : base(index, name, defaultValue, LibraryFileSet.Files, pathA, pathB, true)
		{
		}
		private static string[] Files = new string[]
		{
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4099),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4122),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4145),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4168),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4191),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4214),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4237),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4260),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4283),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4308),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4333)
		};
		/// <summary>
		/// Reads from a different session group than ExtraFileSet but applies the same rule. Values
		/// of at most 0.009 keep count at 8, and anything larger in either value adds 3. The result
		/// holds DefaultValue for each registered path.
		/// </summary>
		public override int[] RegisterFiles(StringCollection files)
		{
			double first = AppSession.Current.GetValue(StringLookup.ReadString(4084), StringLookup.ReadString(3657), this.DefaultValue);
			double second = AppSession.Current.GetValue(StringLookup.ReadString(4084), StringLookup.ReadString(3668), this.DefaultValue);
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

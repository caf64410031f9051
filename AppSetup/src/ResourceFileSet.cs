/*
 * A FileEntry over ten static install-directory files. RegisterFiles registers seven of them, or
 * all ten when either of two session values is positive.
 */
using System.Collections.Specialized;



namespace App.Setup
{
	/// <summary>
	/// Summary description for ResourceFileSet.
	/// </summary>
	public class ResourceFileSet : FileEntry
	{
		/// <summary>
		/// Every instance shares the static Files array by reference.
		/// </summary>
		public ResourceFileSet(int index, string name, int defaultValue, string pathA, string pathB) : base(index, name, defaultValue, ResourceFileSet.Files, pathA, pathB, true)
		{
		}
		private static string[] Files = new string[]
		{
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4373),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4396),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4419),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4442),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4465),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4488),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4511),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4534),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4557),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4580)
		};
		/// <summary>
		/// Uses the same session group as ExtraFileSet but a strict zero threshold. So 0.005
		/// already raises count from 7 to 10, where ExtraFileSet would keep 8. Each registered path
		/// gets DefaultValue in the result.
		/// </summary>
		public override int[] RegisterFiles(StringCollection files)
		{
			double first = AppSession.Current.GetValue(StringLookup.ReadString(4358), StringLookup.ReadString(3657), this.DefaultValue);
			double second = AppSession.Current.GetValue(StringLookup.ReadString(4358), StringLookup.ReadString(3668), this.DefaultValue);
			int count = 7;
			if (first > 0 || second > 0)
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

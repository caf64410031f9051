/*
 * A FileEntry with a fixed name, fixed display strings and eight static install-directory paths.
 * RegisterFiles adds five or seven of them.
 */
using System.Collections.Specialized;


namespace App.Setup
{
	/// <summary>
	/// Summary description for RuntimeFileSet.
	/// </summary>
	public class RuntimeFileSet : FileEntry
	{
		/// <summary>
		/// Only the index varies per instance, and DefaultValue is -1.
		/// </summary>
		public RuntimeFileSet(int index) : base(index, StringLookup.ReadString(3679), -1, RuntimeFileSet.Files, StringLookup.ReadString(3692), StringLookup.ReadString(3781), true)
		{
		}
		private static string[] Files = new string[]
		{
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(3894),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(3917),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(3940),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(3963),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(3986),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4009),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4034),
			DownloadManagerBase.InstallDirectory + StringLookup.ReadString(4059)
		};
		/// <summary>
		/// Unlike the other file sets, its session reads pass no fallback value. A positive value
		/// in either adds the sixth and seventh paths. Every slot in the result is 0, not
		/// DefaultValue.
		/// </summary>
		public override int[] RegisterFiles(StringCollection files)
		{
			double first = AppSession.Current.GetValue(StringLookup.ReadString(3642), StringLookup.ReadString(3657));
			double second = AppSession.Current.GetValue(StringLookup.ReadString(3642), StringLookup.ReadString(3668));
			int count = 5;
			if (first > 0 || second > 0)
			{
				count += 2;
			}
			int[] result = new int[count];
			for (int i = 0; i < count; i++)
			{
				files.Add(this.Paths[i]);
				result[i] = 0;
			}
			return result;
		}
	}
}

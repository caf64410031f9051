/*
 * A FileEntry built like PrimaryFileSet but from three groups under the same folder lookup: two
 * main, four base and three optional files. The constructor stores all nine paths through
 * SetPaths. RegisterFiles adds from the static groups, gated by FeatureGate predicates given
 * DefaultValue.
 */
using System.Collections.Specialized;
using System.IO;
using FeatureGate = ZenleRex.TaxEngine2021.TaxFormT776Processor;

namespace App.Setup
{
	/// <summary>
	/// Summary description for SecondaryFileSet.
	/// </summary>
	public class SecondaryFileSet : FileEntry
	{
		private static string BaseFolder;
		private static string[] MainFiles;
		private static string[] OptionalFiles;
		private static string[] BaseFiles;

		/// <summary>
		/// The path-less base overload leaves Paths null until SetPaths runs below.
		/// </summary>
		public SecondaryFileSet(int index, string name, int defaultValue, string pathA, string pathB) : base(index, name, defaultValue, pathA, pathB, true)
		{
			string[] paths = new string[9];
			int count = 0;
			paths[count++] = MainFiles[0];
			paths[count++] = MainFiles[1];
			paths[count++] = BaseFiles[0];
			paths[count++] = BaseFiles[1];
			paths[count++] = BaseFiles[2];
			paths[count++] = BaseFiles[3];
			paths[count++] = SecondaryFileSet.OptionalFiles[0];
			paths[count++] = SecondaryFileSet.OptionalFiles[1];
			paths[count++] = SecondaryFileSet.OptionalFiles[2];
			this.SetPaths = paths;
		}
		/// <summary>
		/// Base files 0 and 3 use the same offsets as PrimaryFileSet, while 1 and 2 differ.
		/// </summary>
		static SecondaryFileSet()
		{
			string folderName = StringLookup.ReadString(2947);
			char directorySeparatorChar = Path.DirectorySeparatorChar;
			BaseFolder = folderName + directorySeparatorChar;
			MainFiles = new string[]{BaseFolder + StringLookup.ReadString(3405), BaseFolder + StringLookup.ReadString(3430)};
			OptionalFiles = new string[]{BaseFolder + StringLookup.ReadString(3455), BaseFolder + StringLookup.ReadString(3494), BaseFolder + StringLookup.ReadString(3533)};
			BaseFiles = new string[]{BaseFolder + StringLookup.ReadString(3281), BaseFolder + StringLookup.ReadString(3572), BaseFolder + StringLookup.ReadString(3607), BaseFolder + StringLookup.ReadString(3374)};
		}
		/// <summary>
		/// Both main files are always added. Example: with base and optional on and the extra file
		/// off, 2 + 4 + 2 = 8. With everything on, 9, the full length of Paths. The result is sized
		/// to count and filled with DefaultValue.
		/// </summary>
		public override int[] RegisterFiles(StringCollection files)
		{
			files.Add(MainFiles[0]);
			files.Add(MainFiles[1]);
			int count = 2;
			if (FeatureGate.HasBaseFiles(this.DefaultValue))
			{
				count += 4;
				files.Add(BaseFiles[0]);
				files.Add(BaseFiles[1]);
				files.Add(BaseFiles[2]);
				files.Add(BaseFiles[3]);
			}
			if (FeatureGate.HasOptionalFiles(this.DefaultValue))
			{
				count += 2;
				files.Add(OptionalFiles[0]);
				files.Add(OptionalFiles[1]);
				if (FeatureGate.HasExtraFile(this.DefaultValue))
				{
					count++;
					files.Add(OptionalFiles[2]);
				}
			}
			int[] result = new int[count];
			for (int i = 0; i < count; i++)
			{
				result[i] = this.DefaultValue;
			}
			return result;
		}
	}
}

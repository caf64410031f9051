/*
 * A FileEntry built from four static groups of files under one folder: main, base, optional and
 * library. The constructor stores all fifteen paths through SetPaths. RegisterFiles does not read
 * Paths; it adds from the static groups directly, and the FeatureCheck predicates, given
 * DefaultValue, decide which groups are included.
 */
using System.Collections.Specialized;
using System.IO;
using FeatureCheck = ZenleRex.TaxEngine2021.TaxFormT2124Processor;

namespace App.Setup
{
	/// <summary>
	/// Summary description for PrimaryFileSet.
	/// </summary>
	public class PrimaryFileSet : FileEntry
	{
		private static string BaseFolder;
		private static string[] MainFiles;
		private static string[] LibraryFiles;
		private static string[] OptionalFiles;
		private static string[] BaseFiles;

		/// <summary>
		/// Uses the path-less base overload, so SetPaths must run here. The order is six main, four
		/// base, three optional and two library files.
		/// </summary>
		public PrimaryFileSet(int index, string name, int defaultValue, string pathA, string pathB) : base(index, name, defaultValue, pathA, pathB, true)
		{
			string[] paths = new string[15];
			int count = 0;
			paths[count++] = PrimaryFileSet.MainFiles[0];
			paths[count++] = PrimaryFileSet.MainFiles[1];
			paths[count++] = PrimaryFileSet.MainFiles[2];
			paths[count++] = PrimaryFileSet.MainFiles[3];
			paths[count++] = PrimaryFileSet.MainFiles[4];
			paths[count++] = PrimaryFileSet.MainFiles[5];
			paths[count++] = BaseFiles[0];
			paths[count++] = BaseFiles[1];
			paths[count++] = BaseFiles[2];
			paths[count++] = BaseFiles[3];
			paths[count++] = PrimaryFileSet.OptionalFiles[0];
			paths[count++] = PrimaryFileSet.OptionalFiles[1];
			paths[count++] = PrimaryFileSet.OptionalFiles[2];
			paths[count++] = PrimaryFileSet.LibraryFiles[0];
			paths[count++] = PrimaryFileSet.LibraryFiles[1];
			this.SetPaths = paths;
		}
		/// <summary>
		/// Runs before the first instance, so the groups are ready for the constructor. The folder
		/// lookup and base files 0 and 3 use the same offsets as SecondaryFileSet.
		/// </summary>
		static PrimaryFileSet()
		{
			string folderName = StringLookup.ReadString(2947);
			char directorySeparatorChar = Path.DirectorySeparatorChar;
			BaseFolder = folderName + directorySeparatorChar;
			MainFiles = new string[]{BaseFolder + StringLookup.ReadString(2960), BaseFolder + StringLookup.ReadString(2983), BaseFolder + StringLookup.ReadString(3006), BaseFolder + StringLookup.ReadString(3029), BaseFolder + StringLookup.ReadString(3052), BaseFolder + StringLookup.ReadString(3075)};
			LibraryFiles = new string[]{BaseFolder + StringLookup.ReadString(3098), BaseFolder + StringLookup.ReadString(3125)};
			OptionalFiles = new string[]{BaseFolder + StringLookup.ReadString(3152), BaseFolder + StringLookup.ReadString(3195), BaseFolder + StringLookup.ReadString(3238)};
			BaseFiles = new string[]{BaseFolder + StringLookup.ReadString(3281), BaseFolder + StringLookup.ReadString(3312), BaseFolder + StringLookup.ReadString(3343), BaseFolder + StringLookup.ReadString(3374)};
		}
		/// <summary>
		/// The first five main files are always added; the sixth appears only in Paths. The extra
		/// optional file is checked only when the optional group applies. Example: with base and
		/// library on and optional off, 5 + 4 + 2 = 11 entries are added; with everything on, 14.
		/// </summary>
		public override int[] RegisterFiles(StringCollection files)
		{
			int next = 0;
			files.Add(MainFiles[next++]);
			files.Add(MainFiles[next++]);
			files.Add(MainFiles[next++]);
			files.Add(MainFiles[next++]);
			files.Add(MainFiles[next++]);
			int count = next;
			if (FeatureCheck.HasBaseFiles(this.DefaultValue))
			{
				count += 4;
				files.Add(BaseFiles[0]);
				files.Add(BaseFiles[1]);
				files.Add(BaseFiles[2]);
				files.Add(BaseFiles[3]);
			}
			if (FeatureCheck.HasOptionalFiles(this.DefaultValue))
			{
				count += 2;
				files.Add(OptionalFiles[0]);
				files.Add(OptionalFiles[1]);
				if (FeatureCheck.HasExtraFile(this.DefaultValue))
				{
					count++;
					files.Add(OptionalFiles[2]);
				}
			}
			if (FeatureCheck.HasLibraryFiles(this.DefaultValue))
			{
				count += 2;
				files.Add(LibraryFiles[0]);
				files.Add(LibraryFiles[1]);
			}
			// Built after the additions, so its length equals count, with one DefaultValue per
			// added file.
			int[] result = new int[count];
			for (int i = 0; i < count; i++)
			{
				result[i] = this.DefaultValue;
			}
			return result;
		}
	}
}

/*
 * Describes the client variant of an install step: a fixed table of four FileEntry items, the
 * product strings it sets on construction, and rules that pick which entries must be installed.
 * The static constructor builds BaseFolder and the two path arrays before any instance exists, so
 * the items initializer can embed them. ConfigureTemplates lets the base class run first and then
 * rewrites the paths of two entries it finds in the manager by name. RequiredFiles returns entry
 * names, matching the names given to the items, chosen from numeric session values read through
 * the base class.
 */
using System.IO;
using System.Collections.Specialized;

namespace App.Setup
{
	/// <summary>
	/// Summary description for ClientInstallStep.
	/// </summary>
	public class ClientInstallStep : DocumentExportBase
	{
		private static string BaseFolder;
		private static string[] MainFiles;
		private static string[] TemplateFiles;
		/// <summary>
		/// Indexes run 20 to 23. The first and last entries take the shared static arrays by
		/// reference, and the middle two use the two-path overload with one path under BaseFolder.
		/// Only the first entry is marked not required.
		/// </summary>
		private FileEntry[] items = new FileEntry[]
		{
			new FileEntry(20, StringLookup.ReadString(4966), -1, ClientInstallStep.MainFiles, StringLookup.ReadString(5089), StringLookup.ReadString(5150), false),
			new FileEntry(21, StringLookup.ReadString(4977), BaseFolder + StringLookup.ReadString(5223), DocumentExportBase.DefaultLocaleKey, DocumentExportBase.DefaultFontName, true),
			new FileEntry(22, StringLookup.ReadString(4997), BaseFolder + StringLookup.ReadString(5246), DocumentExportBase.DefaultHeaderText, DocumentExportBase.DefaultFooterText, true),
			new FileEntry(23, StringLookup.ReadString(5271), -1, ClientInstallStep.TemplateFiles, DocumentExportBase.DefaultTitleText, DocumentExportBase.DefaultSubtitleText, true)
		};
		/// <summary>
		/// These are process-wide RuntimeSettings, so the most recently constructed step decides
		/// the product strings. This variant leaves ProductFolder empty.
		/// </summary>
		public ClientInstallStep(ComponentContext context, IItemContainer container, int first, int second) : base(context, container, first, second)
		{
			RuntimeSettings.ProductTitle = StringLookup.ReadString(5278);
			RuntimeSettings.ProductSubtitle = StringLookup.ReadString(5305);
			RuntimeSettings.ProductFolder = "";
		}
		static ClientInstallStep()
		{
			string folderName = StringLookup.ReadString(5332);
			char directorySeparatorChar = Path.DirectorySeparatorChar;
			ClientInstallStep.BaseFolder = folderName + directorySeparatorChar;
			ClientInstallStep.MainFiles = new string[]{ClientInstallStep.BaseFolder + StringLookup.ReadString(5347), ClientInstallStep.BaseFolder + StringLookup.ReadString(5374), ClientInstallStep.BaseFolder + StringLookup.ReadString(5401)};
			ClientInstallStep.TemplateFiles = new string[]{ClientInstallStep.BaseFolder + StringLookup.ReadString(5428), ClientInstallStep.BaseFolder + StringLookup.ReadString(5455), ClientInstallStep.BaseFolder + StringLookup.ReadString(5482)};
		}
		public override FileEntry[] Items
		{
			get
			{
				return this.items;
			}
		}
		/// <summary>
		/// The base call runs first so these changes are not overwritten by it. The entry named by
		/// lookup 4805 gets a new four-path list under the 4790 folder. For the 4928 entry only the
		/// second path is replaced, with the same path that Folder returns.
		/// </summary>
		public override void ConfigureTemplates(DownloadManagerBase manager)
		{
			string folder = StringLookup.ReadString(4790) + Path.DirectorySeparatorChar;
			base.ConfigureTemplates(manager);
			FileEntry entry = manager.FindItem(StringLookup.ReadString(4805));
			if (entry != null)
			{
				entry.PathList = new string[]{folder + StringLookup.ReadString(4812), folder + StringLookup.ReadString(4841), folder + StringLookup.ReadString(4870), folder + StringLookup.ReadString(4899)};
			}
			entry = manager.FindItem(StringLookup.ReadString(4928));
			if (entry != null)
			{
				entry.PathList[1] = folder + StringLookup.ReadString(4939);
			}
		}
		public override string Folder
		{
			get
			{
				string folder = StringLookup.ReadString(4790);
				return folder + Path.DirectorySeparatorChar + StringLookup.ReadString(4939);
			}
		}
		public override StringCollection RequiredFiles
		{
			get
			{
				StringCollection files = new StringCollection();
				files.Add(StringLookup.ReadString(4966));
				// IsRunning forces each optional entry in. Otherwise an entry is added when its
				// session value is non-zero. In the third group, one key is tested with
				// IsSignificant instead of the plain non-zero check.
				if (IsRunning || GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(4984)) != 0)
				{
					files.Add(StringLookup.ReadString(4977));
				}
				if (IsRunning || (GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5006)) != 0 || (IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5019))) || (GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5030)) != 0 || (GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5041)) != 0 || (GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5052)) != 0 || (GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5063)) != 0 || GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5076)) != 0)))))))
				{
					files.Add(StringLookup.ReadString(4997));
				}
				return files;
			}
		}
		/// <summary>
		/// The client variant reports no update files, and returns an empty collection rather than
		/// null.
		/// </summary>
		public override StringCollection GetUpdateFiles(InstallOptions options)
		{
			return new StringCollection();
		}
	}
}

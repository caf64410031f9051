/*
 * Describes the server variant of the install step: eleven entries indexed 20 to 30, product
 * strings set on construction, a template path change, four fixed field regions, and rules for
 * required and update entries. The static constructor prepares BaseFolder and the two shared path
 * arrays before the items initializer uses them. RequiredFiles and GetUpdateFiles both return
 * entry names chosen by testing session values with IsSignificant. GetUpdateFiles repeats the
 * later groups of RequiredFiles and leaves out its first four names.
 */
using System;
using System.IO;
using System.Collections.Specialized;

namespace App.Setup
{
	/// <summary>
	/// Summary description for ServerInstallStep.
	/// </summary>
	public class ServerInstallStep : DocumentExportBase
	{
		private static string BaseFolder;
		private static string[] MainFiles;
		private static string[] TemplateFiles;
		/// <summary>
		/// Entries use the shared arrays for the first and last items, the two-path overload where
		/// two BaseFolder paths are given, and the one-path overload otherwise. Index 29 is a
		/// FixedDescriptor. The first, second and last entries are not required.
		/// </summary>
		private FileEntry[] items = new FileEntry[]
		{
			new FileEntry(20, StringLookup.ReadString(4966), -1, ServerInstallStep.MainFiles, StringLookup.ReadString(5713), StringLookup.ReadString(5768), false),
			new FileEntry(21, StringLookup.ReadString(5536), BaseFolder + StringLookup.ReadString(5847), BaseFolder + StringLookup.ReadString(5876), StringLookup.ReadString(5905), StringLookup.ReadString(5968), false),
			new FileEntry(22, StringLookup.ReadString(4977), BaseFolder + StringLookup.ReadString(6051), DocumentExportBase.DefaultLocaleKey, DocumentExportBase.DefaultFontName, true),
			new FileEntry(23, StringLookup.ReadString(4997), BaseFolder + StringLookup.ReadString(6074), BaseFolder + StringLookup.ReadString(6105), DocumentExportBase.DefaultHeaderText, DocumentExportBase.DefaultFooterText, true),
			new FileEntry(24, StringLookup.ReadString(5567), BaseFolder + StringLookup.ReadString(6136), StringLookup.ReadString(6161), StringLookup.ReadString(6291), true),
			new FileEntry(25, StringLookup.ReadString(5622), BaseFolder + StringLookup.ReadString(6509), BaseFolder + StringLookup.ReadString(6532), StringLookup.ReadString(6555), StringLookup.ReadString(6676), true),
			new FileEntry(26, StringLookup.ReadString(5637), BaseFolder + StringLookup.ReadString(6868), StringLookup.ReadString(6891), StringLookup.ReadString(7006), true),
			new FileEntry(27, StringLookup.ReadString(7170), BaseFolder + StringLookup.ReadString(7189), StringLookup.ReadString(7212), StringLookup.ReadString(7386), true),
			new FileEntry(28, StringLookup.ReadString(5656), BaseFolder + StringLookup.ReadString(7642), BaseFolder + StringLookup.ReadString(7665), StringLookup.ReadString(7688), StringLookup.ReadString(7803), true),
			new FixedDescriptor(29, true),
			new FileEntry(30, StringLookup.ReadString(5271), -1, ServerInstallStep.TemplateFiles, DocumentExportBase.DefaultTitleText, DocumentExportBase.DefaultSubtitleText, false)
		};
		/// <summary>
		/// ProductFolder uses the same lookup as BaseFolder's folder name, without the separator.
		/// These static settings are also written by the client variant, so the step constructed
		/// last wins.
		/// </summary>
		public ServerInstallStep(ComponentContext context, IItemContainer container, int first, int second) : base(context, container, first, second)
		{
			RuntimeSettings.ProductTitle = StringLookup.ReadString(7967);
			RuntimeSettings.ProductSubtitle = StringLookup.ReadString(7994);
			RuntimeSettings.ProductFolder = StringLookup.ReadString(8021);
		}
		static ServerInstallStep()
		{
			string folderName = StringLookup.ReadString(8021);
			char directorySeparatorChar = Path.DirectorySeparatorChar;
			ServerInstallStep.BaseFolder = folderName + directorySeparatorChar;
			ServerInstallStep.MainFiles = new string[]{ServerInstallStep.BaseFolder + StringLookup.ReadString(8026), ServerInstallStep.BaseFolder + StringLookup.ReadString(8053), ServerInstallStep.BaseFolder + StringLookup.ReadString(8080)};
			ServerInstallStep.TemplateFiles = new string[]{ServerInstallStep.BaseFolder + StringLookup.ReadString(8107), ServerInstallStep.BaseFolder + StringLookup.ReadString(8134), ServerInstallStep.BaseFolder + StringLookup.ReadString(8161)};
		}
		public override FileEntry[] Items
		{
			get
			{
				return this.items;
			}
		}
		/// <summary>
		/// Unlike the client variant, only the second path of the 4928 entry is replaced. Its
		/// prefix comes from lookup 4790, while Folder starts from BaseFolder.
		/// </summary>
		public override void ConfigureTemplates(DownloadManagerBase manager)
		{
			base.ConfigureTemplates(manager);
			FileEntry entry = manager.FindItem(StringLookup.ReadString(4928));
			if (entry != null)
			{
				entry.PathList[1] = StringLookup.ReadString(4790) + Path.DirectorySeparatorChar + StringLookup.ReadString(5509);
			}
		}
		/// <summary>
		/// Builds a new array on each call, so callers never share one instance. Each region pairs
		/// two Span values.
		/// </summary>
		public override RangePair[] FieldRegions
		{
			get
			{
				RangePair[] regions = new RangePair[4];
				Span topLeft = new Span(50, 970);
				Span bottomRight = new Span(1260, 1530);
				regions[0] = new RangePair(topLeft, bottomRight);
				regions[1] = new RangePair(new Span(56, 35), new Span(1223, 137));
				regions[2] = new RangePair(new Span(51, 592), new Span(675, 967));
				regions[3] = new RangePair(new Span(51, 498), new Span(675, 914));
				return regions;
			}
		}
		/// <summary>
		/// The first two names are always required. Each later group is added when any of its
		/// session values passes IsSignificant. The 5585 name is checked only inside the 5567
		/// group, and it reads Session directly rather than through GetNumericValue.
		/// </summary>
		public override StringCollection RequiredFiles
		{
			get
			{
				StringCollection files = new StringCollection();
				files.Add(StringLookup.ReadString(4966));
				files.Add(StringLookup.ReadString(5536));
				if (IsSignificant(GetNumericValue(StringLookup.ReadString(4977), StringLookup.ReadString(4984))))
				{
					files.Add(StringLookup.ReadString(4977));
				}
				if (IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5006))) || (IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5019))) || (IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5030))) || (IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5041))) || (IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5052))) || (IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5063))) || IsSignificant(GetNumericValue(StringLookup.ReadString(4997), StringLookup.ReadString(5076)))))))))
				{
					files.Add(StringLookup.ReadString(4997));
				}
				if (IsSignificant(GetNumericValue(StringLookup.ReadString(5547), StringLookup.ReadString(5556))))
				{
					files.Add(StringLookup.ReadString(5567));
					if (IsSignificant(Session.GetValue(StringLookup.ReadString(5547), StringLookup.ReadString(5574))))
					{
						files.Add(StringLookup.ReadString(5585));
					}
				}
				if (IsSignificant(GetNumericValue(StringLookup.ReadString(5600), StringLookup.ReadString(5611))))
				{
					files.Add(StringLookup.ReadString(5622));
				}
				if (IsSignificant(GetNumericValue(StringLookup.ReadString(5637), StringLookup.ReadString(5052))))
				{
					files.Add(StringLookup.ReadString(5637));
				}
				if (IsSignificant(GetNumericValue(StringLookup.ReadString(5656), StringLookup.ReadString(5671))) || (IsSignificant(GetNumericValue(StringLookup.ReadString(5656), StringLookup.ReadString(5682))) || IsSignificant(GetNumericValue(StringLookup.ReadString(5656), StringLookup.ReadString(5693)))))
				{
					files.Add(StringLookup.ReadString(5656));
				}
				return files;
			}
		}
		/// <summary>
		/// Mirrors the later groups of RequiredFiles. In the last group, the first key tested is
		/// lookup 5704 where RequiredFiles uses 5671, so the two can differ for that entry.
		/// </summary>
		public override StringCollection GetUpdateFiles(InstallOptions options)
		{
			StringCollection files = new StringCollection();
			if (IsSignificant(GetNumericValue(StringLookup.ReadString(5547), StringLookup.ReadString(5556))))
			{
				files.Add(StringLookup.ReadString(5567));
				if (IsSignificant(Session.GetValue(StringLookup.ReadString(5547), StringLookup.ReadString(5574))))
				{
					files.Add(StringLookup.ReadString(5585));
				}
			}
			if (IsSignificant(GetNumericValue(StringLookup.ReadString(5600), StringLookup.ReadString(5611))))
			{
				files.Add(StringLookup.ReadString(5622));
			}
			if (IsSignificant(GetNumericValue(StringLookup.ReadString(5637), StringLookup.ReadString(5052))))
			{
				files.Add(StringLookup.ReadString(5637));
			}
			if (IsSignificant(GetNumericValue(StringLookup.ReadString(5656), StringLookup.ReadString(5704))) || (IsSignificant(GetNumericValue(StringLookup.ReadString(5656), StringLookup.ReadString(5682))) || IsSignificant(GetNumericValue(StringLookup.ReadString(5656), StringLookup.ReadString(5693)))))
			{
				files.Add(StringLookup.ReadString(5656));
			}
			return files;
		}
		/// <summary>
		/// Combines BaseFolder with lookup 5509, the same name that ConfigureTemplates places under
		/// the 4790 folder.
		/// </summary>
		public override string Folder
		{
			get
			{
				return ServerInstallStep.BaseFolder + StringLookup.ReadString(5509);
			}
		}
	}
}

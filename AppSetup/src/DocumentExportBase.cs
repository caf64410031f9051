/*
 * Sets up and drives a download-and-export component for tax form data, building on
 * DownloadManagerBase. ConfigureTemplates points known download entries at XML files under the
 * install directory, and DownloadAll and TryActivate decide whether an item is shown from the
 * store or fetched by name. ApplyFiles turns the rows of a data document into report tables: it
 * filters and sorts rows by named expressions, tests form values to decide which sections to emit,
 * and passes a prefix only to the first table appended in each group. The virtual properties and
 * empty hooks let a derived class change the layout, the filters and the extra sections.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZenleRex.TaxEngine2021;

namespace App.Setup
{
	public abstract class DocumentExportBase : DownloadManagerBase
	{
		protected bool IsRunning;

		/// <summary>
		/// Sets the runtime product title and subtitle from string-table ids and clears the product
		/// folder before any download runs.
		/// </summary>
		public DocumentExportBase(ComponentContext context, IItemContainer container, int index, int options) : base(context, container, index, options)
		{
			RuntimeSettings.ProductTitle = StringLookup.ReadString(61503);
			RuntimeSettings.ProductSubtitle = StringLookup.ReadString(61530);
			RuntimeSettings.ProductFolder = "";
			this.IsRunning = false;
		}

		protected static string DefaultLocaleKey = "FormData";

		protected static string DefaultFontName = "ProcessData";

		protected static string DefaultHeaderText = "Afterwards";

		protected static string DefaultFooterText = "AfterwardsMemoCodes";

		protected static string DefaultTitleText = "Specific10651320";

		protected static string DefaultSubtitleText = "Summary";

		/// <summary>
		/// Built once when the class is first used, from InstallDirectory as it is at that time.
		/// </summary>
		private static string[] excessFiles = new string[]
		{
			DownloadManagerBase.InstallDirectory + "VPUExcessFormDefs.xml",
			DownloadManagerBase.InstallDirectory + "VPUExcessProcessingData.xml",
			DownloadManagerBase.InstallDirectory + "VPUExcessAfterwardsData.xml"
		};

		private static string[] memoCodeFiles = new string[]
		{
			DownloadManagerBase.InstallDirectory + "VPUExcessAfterwardsMemoCodes.xml"
		};

		public override void SetStatus(string status)
		{
			Session.FB(status);
		}

		public virtual void ConfigureTemplates(DownloadManagerBase manager)
		{
			// Each of the eight path slots of the "IC" entry is overwritten in place, so that
			// entry must already hold at least eight paths.
			FileEntry entry = manager.FindItem("IC");
			if (entry != null)
			{
				entry.PathList[0] = DownloadManagerBase.InstallDirectory + "VPUInfoSKFormData.xml";
				entry.PathList[1] = DownloadManagerBase.InstallDirectory + "VPUInfoSKProcessingData.xml";
				entry.PathList[2] = DownloadManagerBase.InstallDirectory + "VPUInfoSKData.xml";
				entry.PathList[3] = DownloadManagerBase.InstallDirectory + "VPUInfoSKData.xml";
				entry.PathList[4] = DownloadManagerBase.InstallDirectory + "W2mappingInfo.xml";
				entry.PathList[5] = DownloadManagerBase.InstallDirectory + "W2mappingAgents.xml";
				entry.PathList[6] = DownloadManagerBase.InstallDirectory + "SKW2mappingInfo.xml";
				entry.PathList[7] = DownloadManagerBase.InstallDirectory + "SKW2mappingAgents.xml";
			}
			string versionCode = Session.VersionCode;
			// This is a substring test on one concatenated string, so a version code matches when
			// it appears anywhere inside it, not only as a whole code.
			if ("30017303001731030119".Contains(versionCode))
			{
				entry = manager.FindItem("VPCGL");
				if (entry != null)
				{
					entry.PathList = DocumentExportBase.excessFiles;
				}
				entry = manager.FindItem("VPAY");
				if (entry != null)
				{
					entry.PathList = DocumentExportBase.memoCodeFiles;
				}
				entry = manager.FindItem("VP164");
				if (entry != null)
				{
					char directorySeparatorChar = Path.DirectorySeparatorChar;
					// Yields "{Settings Dir}" plus the platform separator plus the file name; the
					// placeholder is left for later expansion and is not resolved here.
					entry.PathList[0] = "{Settings Dir}" + directorySeparatorChar.ToString() + "VPResults.xls";
				}
			}
		}

		public override string Folder
		{
			get
			{
				return DownloadManagerBase.InstallDirectory + "VPUInfoSKProcessingData.xml";
			}
		}

		/// <summary>
		/// Each getter returns a new array on every call, so a caller may change the result without
		/// affecting later calls.
		/// </summary>
		public virtual RangePair[] FieldRegions
		{
			get
			{
				return new RangePair[]
				{
					new RangePair(new Span(46, 965), new Span(1260, 1400)),
					new RangePair(new Span(56, 35), new Span(1223, 137)),
					new RangePair(new Span(51, 592), new Span(675, 967)),
					new RangePair(new Span(51, 498), new Span(675, 914))
				};
			}
		}

		public virtual RangePair[] SingleRegion
		{
			get
			{
				return new RangePair[]
				{
					new RangePair(new Span(46, 965), new Span(1260, 1400))
				};
			}
		}

		public virtual RangePair[] MultiFieldRegions
		{
			get
			{
				return new RangePair[]
				{
					new RangePair(new Span(42, 28), new Span(796, 162)),
					new RangePair(new Span(32, 1070), new Span(1279, 1465), 25),
					new RangePair(new Span(32, 1021), new Span(440, 1095), 25),
					new RangePair(new Span(42, 150), new Span(1279, 1053), -100),
					new RangePair(new Span(32, 1007), new Span(1232, 1590), -75)
				};
			}
		}

		/// <summary>
		/// Only form names containing "f1040" or "VPCGL" get any output; for an "f1040" form with
		/// includeRegions false, nothing is written.
		/// </summary>
		public virtual void AddFieldRegions(string formName, DocumentWriter writer, bool includeRegions)
		{
			if (formName.IndexOf("f1040") != -1)
			{
				RangePair[] regions = this.FieldRegions;
				if (includeRegions)
				{
					for (int i = 0; i < regions.Length; i++)
					{
						if (regions[i].HasWeight)
						{
							writer.AddRegion(regions[i].From, regions[i].To);
						}
						else
						{
							writer.AddWeightedRegion(regions[i].From, regions[i].To, regions[i].Weight);
						}
					}
					// The background is set after all regions are added, and the method returns
					// right away.
					writer.SetBackground(ApplicationStorage.InstallDir + "FormGraphics\\f1040U.pdf");
					return;
				}
			}
			else if (formName.IndexOf("VPCGL") != -1 && includeRegions)
			{
				writer.AddMarker(new Point(1190, 47), "Point", "centered");
			}
		}

		public override void OnItemCleared(string name)
		{
			Session.XB(name);
		}

		public override void DownloadAll()
		{
			// The current value of R is saved before the downloads and restored afterwards, so the
			// downloads leave it as they found it.
			string activeItem = AppSession.Current.R;
			base.DownloadAll();
			// Names from Session.OB() that this manager cannot find are skipped instead of being
			// downloaded.
			foreach (string name in Session.OB())
			{
				if (this.FindItem(name) != null)
				{
					this.DownloadByName(name);
				}
			}
			if (this.store.Count != 0)
			{
				// After all downloads, the first stored item, if any, is taken out of the store
				// and made visible.
				this.store.Remove(0).IsVisible = true;
			}
			AppSession.Current.R = activeItem;
		}

		/// <summary>
		/// Returns true in both cases; the requested flag tells the caller whether a download was
		/// started instead of reusing a stored item.
		/// </summary>
		public override bool TryActivate(string name, out bool requested)
		{
			bool found = false;
			requested = false;
			IItem item = this.store.Remove(name);
			if (item != null)
			{
				item.IsVisible = true;
				found = true;
			}
			if (!found)
			{
				requested = true;
				this.DownloadByName(name);
			}
			return true;
		}

		/// <summary>
		/// Returns true at the first row whose Form, RulesCode and RulesType are all set and whose
		/// rule holds: for "T" or "3", a significant numeric value; for "+", a nonzero item count;
		/// for "-", an exclusion. Rows with other types are ignored, and an empty array gives
		/// false.
		/// </summary>
		protected bool HasPendingRows(DataRow[] rows)
		{
			for (int i = 0; i < rows.Length; i++)
			{
				DataRow dataRow = rows[i];
				if (!dataRow.IsNull("Form"))
				{
					if (!dataRow.IsNull("RulesCode"))
					{
						if (!dataRow.IsNull("RulesType"))
						{
							string form = (string)dataRow["Form"];
							string code = (string)dataRow["RulesCode"];
							string rulesType = (string)dataRow["RulesType"];
							if (rulesType == "T" || rulesType == "3")
							{
								if (this.IsSignificant(this.GetNumericValue(form, code)))
								{
									return true;
								}
							}
							else if (rulesType == "+")
							{
								if (Session.GetItemCount(form, code) != 0)
								{
									return true;
								}
							}
							else if (rulesType == "-")
							{
								if (Session.IsExcluded(form, code))
								{
									return true;
								}
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Null rows are skipped. A missing RulesType becomes an empty string, but a DBNull in
		/// LineID, Form or RulesCode makes the string cast throw.
		/// </summary>
		protected void WriteRows(DataTable table, DataRow[] rows, ReportBuilder builder)
		{
			for (int i = 0; i < rows.Length; i++)
			{
				DataRow dataRow = rows[i];
				if (dataRow != null)
				{
					string lineId = (string)dataRow["LineID"];
					string form = (string)dataRow["Form"];
					string code = (string)dataRow["RulesCode"];
					string rulesType = dataRow.IsNull("RulesType") ? "" : ((string)dataRow["RulesType"]);
					builder.AddRow(table, lineId, form, code, rulesType);
				}
			}
		}

		protected virtual bool RequiresLegacyLayout
		{
			get
			{
				return this.IsSignificant(this.GetNumericValue("22", "22a")) || this.IsSignificant(this.GetNumericValue("22", "22b")) || this.IsSignificant(this.GetNumericValue("22", "22c")) || this.IsSignificant(this.GetNumericValue("22", "22d")) || ((this.IsSignificant(this.GetNumericValue("22", "22e")) && this.GetNumericValue("22", "22e") != 1.0) || this.IsSignificant(this.GetNumericValue("22", "22f")));
			}
		}

		protected virtual bool RequiresDetailSection
		{
			get
			{
				return true;
			}
		}

		public override void ApplyFiles(InstallOptions query, ReportBuilder builder)
		{
			DataTable dataTable = ((DataSourceDocument)query).GetData();
			// The mode chooses the table-name stem, so in Agent mode the tables are named
			// "AgentFormSpecial22" and so on instead of "PropertyFormSpecial22".
			string property = "Property";
			if (AppSession.Mode == ExportMode.Agent)
			{
				property = "Agent";
			}
			// DataTable.Select uses "Print" as a filter expression and sorts the matching rows by
			// SortOrder ascending.
			DataRow[] rows = dataTable.Select("Print", "SortOrder ASC");
			DataTable resultTable;
			string prefix = this.ExportPrefix;
			for (int i = 0; i < rows.Length; i++)
			{
				DataRow dataRow = rows[i];
				// A row whose Form is "3" or "-" and whose Text is empty gets its Form value
				// copied into Text.
				if (dataRow["Form"].Equals("3"))
				{
					if (dataRow["Text"].ToString().Length == 0)
					{
						dataRow["Text"] = "3";
					}
				}
				else if (dataRow["Form"].Equals("-") && dataRow["Text"].ToString().Length == 0)
				{
					dataRow["Text"] = "-";
				}
			}
			if (this.RequiresLegacyLayout)
			{
				rows = dataTable.Select("SpecialFormRow", "SortOrder ASC");
				resultTable = builder.CreateEmptyTable(property + "FormSpecial22");
				this.WriteRows(resultTable, rows, builder);
				builder.AppendTable(resultTable, prefix, property + "FormSpecial22");
				// The prefix is cleared once used, so only the first table appended gets it; for
				// example, when both the 22 and 21 sections appear, the 21 table is appended with
				// an empty prefix.
				prefix = "";
			}
			if (this.RequiresDetailSection)
			{
				if (this.IsSignificant(this.GetNumericValue("21", "21b")) || this.IsSignificant(this.GetNumericValue("21", "21c")) || this.IsSignificant(this.GetNumericValue("21", "21d")) || this.IsSignificant(this.GetNumericValue("21", "21e")))
				{
					rows = dataTable.Select("SpecialSummary21", "SortOrder ASC");
					resultTable = builder.CreateEmptyTable(property + "FormSpecialSummary21");
					this.WriteRows(resultTable, rows, builder);
					builder.AppendTable(resultTable, prefix, property + "FormSpecialSummary21");
					prefix = "";
				}
			}
			// The header and footer hooks receive the prefix as it stands, which is still
			// ExportPrefix when neither section above was appended.
			this.WriteHeaderSection(builder, dataTable, prefix);
			this.WriteFooterSection(builder, dataTable, prefix);
			property = "Disc";
			if (AppSession.Mode == ExportMode.Agent)
			{
				property = "DiscA";
			}
			// The optional-row sections start a new prefix group with FooterPrefix, again passed
			// only to the first table appended after this point.
			prefix = this.FooterPrefix;
			if (!dataTable.Columns.Contains("Text"))
			{
				dataTable.Columns.Add(new DataColumn("Text"));
			}
			// The filter choice decides which rows are tested, and HasPendingRows then decides
			// whether the table is built at all.
			if (this.UseAlternateRowFilter)
			{
				rows = dataTable.Select("SpecialBlankOptionalRowA", "SortOrder ASC");
			}
			else
			{
				rows = dataTable.Select("SpecialBlankOptionalRow", "SortOrder ASC");
			}
			if (this.HasPendingRows(rows))
			{
				resultTable = builder.CreateEmptyTable(property + "FormSpecialBlankOptionalRow");
				this.WriteRows(resultTable, rows, builder);
				builder.AppendTable(resultTable, prefix, property + "FormSpecialBlankOptionalRow");
				prefix = "";
			}
			if (this.UseAlternateRowFilter)
			{
				rows = dataTable.Select("SpecialOptionalRowA", "SortOrder ASC");
			}
			else
			{
				rows = dataTable.Select("SpecialOptionalRow", "SortOrder ASC");
			}
			if (this.HasPendingRows(rows))
			{
				resultTable = builder.CreateEmptyTable(property + "FormSpecialOptionalRow");
				this.WriteRows(resultTable, rows, builder);
				builder.AppendTable(resultTable, prefix, property + "FormSpecialOptionalRow");
				prefix = "";
			}
			// The bool result of WriteExtraSection is not used here.
			this.WriteExtraSection(builder, dataTable, prefix);
		}

		protected virtual bool UseAlternateRowFilter
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Empty here; ApplyFiles calls these hooks at fixed points, so an override can add its own
		/// sections there.
		/// </summary>
		protected virtual void WriteHeaderSection(ReportBuilder builder, DataTable table, string prefix)
		{
		}

		protected virtual void WriteFooterSection(ReportBuilder builder, DataTable table, string prefix)
		{
		}

		protected virtual bool WriteExtraSection(ReportBuilder builder, DataTable table, string prefix)
		{
			return false;
		}

		/// <summary>
		/// Standard mode adds "Spec" to the prefix; every other mode uses the plain name.
		/// </summary>
		protected string ExportPrefix
		{
			get
			{
				if (AppSession.Mode == ExportMode.Standard)
				{
					return "BlankSpecConstForm22";
				}
				return "BlankConstForm22";
			}
		}

		protected string FooterPrefix
		{
			get
			{
				if (AppSession.Mode == ExportMode.Standard)
				{
					return "BlankSpecFormSpecialBlankOptionalRow";
				}
				return "BlankFormSpecialBlankOptionalRow";
			}
		}
	}
}

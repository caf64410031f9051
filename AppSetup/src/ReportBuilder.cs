/*
 * Lays out report pages from layout templates and data held in a ComponentContext. Initialize
 * reads a template and sorts its named groups and text elements into fields, which later calls use
 * as patterns for rows, labels and headings. BuildLayout, Render, RenderLineItems and
 * RenderGroupedItems each append elements to currentPage while advancing the shared vertical
 * cursor yPosition. StartNewPageIfNeeded starts a new page in pages once the cursor reaches 1500.
 * Reading Sections appends footer elements to the last page the first time it is read, so it
 * should come after all rendering calls.
 */
using System;
using System.Collections;
using System.Data;

namespace App.Setup
{
	public partial class ReportBuilder
	{
		/// <summary>
		/// Page that receives new elements; it is replaced by a fresh page whenever
		/// StartNewPageIfNeeded breaks the page.
		/// </summary>
		private ReportContainer currentPage;

		/// <summary>
		/// Every page created so far, in order; Sections returns this same list.
		/// </summary>
		private ArrayList pages;

		private ComponentContext context;

		/// <summary>
		/// Vertical cursor for the next element; -1 means nothing has been placed yet, which
		/// BuildLayout and AddTableRows check to take their start from the first group's topLeft.L.
		/// </summary>
		private int yPosition;

		/// <summary>
		/// Set once Sections has appended the footer, so that later reads do not append it again.
		/// </summary>
		private bool footerAdded;

		private ReportContainer template;

		/// <summary>
		/// Initialize fills this and the other group fields by matching each template group's HG
		/// against fixed names; if two groups share a name, the later one wins.
		/// </summary>
		private GroupElement headerGroup1;

		private GroupElement headerGroup2;

		private GroupElement headerGroup3;

		private GroupElement headerGroup4;

		private GroupElement headerGroup5;

		private GroupElement headerGroup6;

		private GroupElement headerGroup7;

		private TextElement sectionLabelLeft;

		private TextElement headingLeft;

		private TextElement sectionLabelRight;

		private TextElement headingRight;

		private GroupElement lineItemGroup;

		private GroupElement alternateItemGroup;

		private GroupElement secondaryItemGroup;

		private GroupElement extraItemGroup;

		private GroupElement groupedItemGroup;

		private GroupElement detailItemGroup;

		private GroupElement subtotalItemGroup;

		private GroupElement tableRowGroup;

		/// <summary>
		/// Elements that RenderGroupedItems places on the page ahead of its items; Initialize
		/// collects them from the template.
		/// </summary>
		private ReportContainer staticElements;

		public ReportBuilder(ComponentContext dataSet, bool alternateLayout)
		{
			this.Initialize(dataSet, alternateLayout);
		}

		public ReportBuilder(ComponentContext dataSet)
		{
			this.Initialize(dataSet, false);
		}

		/// <summary>
		/// Used as the prefix of the embedded resource name that FormData reads.
		/// </summary>
		protected static string AssemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;

		private static System.Data.DataSet formData = null;

		/// <summary>
		/// The embedded XML is read on first access and cached in a static field, so every builder
		/// instance shares one DataSet.
		/// </summary>
		private static System.Data.DataSet FormData
		{
			get
			{
				if (formData != null)
				{
					return formData;
				}
				System.IO.Stream manifestResourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(AssemblyName + StringLookup.ReadString(281));
				formData = new System.Data.DataSet();
				formData.ReadXml(manifestResourceStream);
				return formData;
			}
		}

		/// <summary>
		/// Returns a DataTable.Copy of the named table, so callers can change the result without
		/// altering the cached FormData; returns null when no table has that name.
		/// </summary>
		private static System.Data.DataTable FetchTable(string tableName)
		{
			try
			{
				System.Data.DataTable dataTable = null;
				System.Data.DataTable templateTable = FormData.Tables[tableName];
				if (templateTable != null)
				{
					dataTable = templateTable.Copy();
				}
				return dataTable;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// yPosition starts at -1 and currentPage at null, so the first rendering call decides
		/// where the first page begins.
		/// </summary>
		private void Initialize(ComponentContext dataSet, bool alternateLayout)
		{
			this.context = dataSet;
			this.currentPage = null;
			this.yPosition = -1;
			this.pages = new ArrayList();
			this.footerAdded = false;
			this.template = new ReportTable();
			char directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
			// Base path, joined with the platform's directory separator; the two layouts pass
			// different resource names after it.
			string graphicsPath = ZenleRex.TaxEngine2021.ApplicationStorage.InstallDir + StringLookup.ReadString(312) + directorySeparatorChar.ToString() + StringLookup.ReadString(327) + directorySeparatorChar.ToString() + DownloadManagerBase.InstallDirectory;
			if (alternateLayout)
			{
				this.template.EL(graphicsPath + StringLookup.ReadString(338), this.context, 0);
				this.staticElements = new ReportTable();
			}
			else
			{
				// In the default layout staticElements takes its RK, ZK, QK, YL and KL from the
				// template, but it receives only the elements the loop below selects.
				this.template.EL(graphicsPath + StringLookup.ReadString(357), this.context, 0);
				this.staticElements = new ReportTable(this.template.RK, this.template.ZK, this.template.QK);
				this.staticElements.YL = this.template.YL;
				this.staticElements.KL = this.template.KL;
			}
			// Sorts each template element: groups are matched by HG, texts are split by their HA
			// side into left and right label and heading patterns, and any other element goes to
			// staticElements when SW returns true for the two spans.
			foreach (Element current in this.template)
			{
				if (current is GroupElement)
				{
					GroupElement group = current as GroupElement;
					string name = group.HG;
					if (name == StringLookup.ReadString(376))
						this.headerGroup1 = group;
					else if (name == StringLookup.ReadString(387))
						this.headerGroup2 = group;
					else if (name == StringLookup.ReadString(396))
						this.headerGroup3 = group;
					else if (name == StringLookup.ReadString(413))
						this.headerGroup4 = group;
					else if (name == StringLookup.ReadString(428))
						this.headerGroup5 = group;
					else if (name == StringLookup.ReadString(437))
						this.headerGroup6 = group;
					else if (name == StringLookup.ReadString(454))
						this.headerGroup7 = group;
					else if (name == StringLookup.ReadString(469))
						this.lineItemGroup = group;
					else if (name == StringLookup.ReadString(480))
						this.alternateItemGroup = group;
					else if (name == StringLookup.ReadString(495))
						this.secondaryItemGroup = group;
					else if (name == StringLookup.ReadString(510))
						this.extraItemGroup = group;
					else if (name == StringLookup.ReadString(527))
						this.groupedItemGroup = group;
					else if (name == StringLookup.ReadString(546))
						this.detailItemGroup = group;
					else if (name == StringLookup.ReadString(565))
						this.subtotalItemGroup = group;
					else if (name == StringLookup.ReadString(582))
						this.tableRowGroup = group;
				}
				else if (current is TextElement)
				{
					TextElement text = current as TextElement;
					if (text.HA == InstallMode.Primary)
					{
						if (text.CE.Equals(StringLookup.ReadString(591)))
						{
							this.sectionLabelLeft = text;
						}
						else if (text.CE.Equals(StringLookup.ReadString(604)))
						{
							this.headingLeft = text;
						}
						else if (alternateLayout && text.WD < 124f)
						{
							this.staticElements.Add(text);
						}
					}
					else if (text.CE.Equals(StringLookup.ReadString(591)))
					{
						this.sectionLabelRight = text;
					}
					else if (text.CE.Equals(StringLookup.ReadString(604)))
					{
						this.headingRight = text;
					}
					else if (alternateLayout)
					{
						if (text.WD < 124f)
						{
							this.staticElements.Add(text);
						}
					}
				}
				else if (current.SW(new Span(0, 0), new Span(1300, 130)))
				{
					this.staticElements.Add(current);
				}
			}
		}

		/// <summary>
		/// Exact, case-sensitive match against four fixed names; a null name returns false.
		/// BuildLayout uses it to keep groups even when their value is zero.
		/// </summary>
		private bool IsAlwaysIncluded(string name)
		{
			string[] alwaysIncludedNames = new string[]
			{
				StringLookup.ReadString(617),
				StringLookup.ReadString(632),
				StringLookup.ReadString(647),
				StringLookup.ReadString(662)
			};
			foreach (string includedName in alwaysIncludedNames)
			{
				if (includedName.Equals(name))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Works in two passes: first it orders the groups of the layout at layoutPath by topLeft.L
		/// into sorted, then it places the groups from sorted onto currentPage, skipping those
		/// whose value is near zero.
		/// </summary>
		public void BuildLayout(string layoutPath)
		{
			ReportContainer source = new ReportTable();
			source.EL(layoutPath, this.context, 0);
			ReportContainer sorted = new ReportTable(source.RK, source.ZK, source.QK);
			sorted.YL = source.YL;
			sorted.KL = source.KL;
			Span topLeft;
			Span bottomRight;
			int gap = 27;
			// A larger gap is tested near the bottom of a page. For example, with yPosition at
			// 1410, 1410+27 is 1437, so gap becomes 75; 1485 is under 1500, so there is no break
			// and the cursor moves to 1437. At 1480 the test gives 1555, and a new page starts at
			// 50.
			if (this.yPosition + gap >= 1425)
			{
				gap = 75;
			}
			if (this.yPosition != -1)
			{
				if (!this.StartNewPageIfNeeded(this.yPosition + gap))
				{
					this.yPosition += 27;
				}
			}
			// Each pass picks the group with the smallest topLeft.L left in source and removes it;
			// the loop ends once source holds no groups, so the Remove call is what makes it stop.
			while (true)
			{
				bool found = false;
				int lowest = 10000;
				topLeft = default(Span);
				bottomRight = default(Span);
				GroupElement lowestGroup = null;
				foreach (Element element in source)
				{
					if (element is GroupElement)
					{
						GroupElement group = element as GroupElement;
						found = true;
						group.QW(ref topLeft, ref bottomRight);
						if (lowest > topLeft.L)
						{
							lowest = topLeft.L;
							lowestGroup = group;
						}
					}
				}
				if (!found)
				{
					break;
				}
				GroupElement copy = lowestGroup.CW() as GroupElement;
				foreach (Element child in copy.XI)
				{
					sorted.Add(child);
					foreach (Element inner in copy.XI)
					{
						if (inner is ValueElement)
						{
							// When the chosen group has no NI of its own, it takes NI and HG from
							// the first ValueElement among its children, so it can then be looked
							// up in context.
							if (string.IsNullOrEmpty(copy.NI))
							{
								copy.NI = (inner as ValueElement).PG;
								copy.HG = (inner as ValueElement).HG;
							}
						}
					}
				}
				sorted.Add(copy);
				source.Remove(lowestGroup);
			}
			if (this.currentPage == null)
			{
				this.currentPage = new ReportTable(source.RK, source.ZK, source.QK);
				this.currentPage.YL = source.YL;
				this.currentPage.KL = source.KL;
				this.pages.Add(this.currentPage);
			}
			topLeft = default(Span);
			bottomRight = default(Span);
			foreach (Element element in sorted)
			{
				if (element is GroupElement)
				{
					GroupElement group = element as GroupElement;
					// A group without HG or NI is placed only when it has no ValueElement
					// children; it is added at its own position, with no shift, and the cursor
					// moves to 70 below its topLeft.L.
					if (string.IsNullOrEmpty(group.HG) || string.IsNullOrEmpty(group.NI))
					{
						bool plainGroup = true;
						foreach (Element child in group.XI)
						{
							if (child is ValueElement)
							{
								plainGroup = false;
							}
						}
						if (plainGroup)
						{
							foreach (Element child in group.XI)
							{
								this.currentPage.Add(child);
							}
							this.currentPage.Add(group);
							group.QW(ref topLeft, ref bottomRight);
							this.yPosition = topLeft.L + 70;
						}
					}
					else if (!this.IsZero(this.context.GetValue(group.HG, group.NI)) || this.IsAlwaysIncluded(group.NI))
					{
						group.QW(ref topLeft, ref bottomRight);
						if (this.yPosition == -1)
						{
							this.yPosition = topLeft.L;
						}
						GroupElement copy = group.CW() as GroupElement;
						bool hasValues = false;
						foreach (Element child in copy.XI)
						{
							// NE receives how far topLeft.L lies past the cursor and XE how far it
							// falls short, so each gets a non-negative amount; the same pattern is
							// repeated for every placed element in this file.
							if (topLeft.L > this.yPosition)
							{
								child.NE((float)(topLeft.L - this.yPosition));
							}
							else
							{
								child.XE((float)(this.yPosition - topLeft.L));
							}
							this.currentPage.Add(child);
							if (child is ValueElement)
							{
								(child as ValueElement).GA = true;
								hasValues = true;
							}
						}
						// A group with no values advances by its own height plus 20; for example,
						// a span from 300 to 340 moves the cursor by 60. A group with values
						// always advances by 27.
						if (!hasValues)
						{
							this.yPosition += System.Math.Abs(bottomRight.L - topLeft.L) + 20;
						}
						else
						{
							this.yPosition += 27;
						}
						this.currentPage.Add(copy);
						this.StartNewPageIfNeeded(this.yPosition);
					}
				}
			}
		}

		/// <summary>
		/// At 1500 or more it opens a page with the same RK, ZK, QK, YL and KL as the current one
		/// and resets the cursor to 50. The return value lets callers skip their own spacing after
		/// a break.
		/// </summary>
		private bool StartNewPageIfNeeded(int position)
		{
			if (position >= 1500)
			{
				int width = this.currentPage.YL;
				int height = this.currentPage.KL;
				this.currentPage = new ReportTable(this.currentPage.RK, this.currentPage.ZK, this.currentPage.QK);
				this.currentPage.YL = width;
				this.currentPage.KL = height;
				this.pages.Add(this.currentPage);
				this.yPosition = 50;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Clone copies only the schema of a fixed template table; the returned table is renamed
		/// and holds no rows.
		/// </summary>
		public System.Data.DataTable CreateEmptyTable(string tableName)
		{
			System.Data.DataTable dataTable = FetchTable(StringLookup.ReadString(677)).Clone();
			dataTable.TableName = tableName;
			dataTable.Rows.Clear();
			return dataTable;
		}

		public void AddRow(System.Data.DataTable table, string description, string secondDescription, string value, string column)
		{
			System.Data.DataRow dataRow = table.NewRow();
			dataRow[StringLookup.ReadString(696)] = description;
			dataRow[StringLookup.ReadString(707)] = secondDescription;
			dataRow[StringLookup.ReadString(714)] = value;
			// All three marker columns start with the same default; at most one is then
			// overwritten, chosen by column, and an unmatched column leaves all three at the
			// default.
			dataRow[StringLookup.ReadString(721)] = dataRow[StringLookup.ReadString(736)] = dataRow[StringLookup.ReadString(747)] = StringLookup.ReadString(758);
			if (column == StringLookup.ReadString(769))
			{
				dataRow[StringLookup.ReadString(721)] = StringLookup.ReadString(782);
			}
			else if (column == StringLookup.ReadString(776))
			{
				dataRow[StringLookup.ReadString(736)] = StringLookup.ReadString(782);
			}
			else if (column == StringLookup.ReadString(779))
			{
				dataRow[StringLookup.ReadString(747)] = StringLookup.ReadString(782);
			}
			table.Rows.Add(dataRow);
		}

		/// <summary>
		/// Passes AppendTable a fresh copy of the named template table, or null when it is missing,
		/// along with description and option.
		/// </summary>
		public void AddNamedRow(string tableName, string description, string option)
		{
			this.AppendTable(FetchTable(tableName), description, option);
		}

		/// <summary>
		/// The name changes only when kind equals one fixed value and the name is exactly one of
		/// the fourteen listed; in that case a fixed suffix is appended.
		/// </summary>
		private string AdjustFundName(string kind, string name)
		{
			if (!kind.Equals(StringLookup.ReadString(791)))
			{
				return name;
			}
			string[] suffixedNames = new string[]
			{
				StringLookup.ReadString(818),
				StringLookup.ReadString(833),
				StringLookup.ReadString(848),
				StringLookup.ReadString(863),
				StringLookup.ReadString(878),
				StringLookup.ReadString(893),
				StringLookup.ReadString(908),
				StringLookup.ReadString(923),
				StringLookup.ReadString(938),
				StringLookup.ReadString(953),
				StringLookup.ReadString(968),
				StringLookup.ReadString(983),
				StringLookup.ReadString(998),
				StringLookup.ReadString(1013)
			};
			foreach (string listedName in suffixedNames)
			{
				if (listedName.Equals(name))
				{
					return name + StringLookup.ReadString(1028);
				}
			}
			return name;
		}

		/// <summary>
		/// Returns 0 when context has no such table. Null cells are skipped, and non-null cells
		/// must hold boxed doubles, because the (double) cast unboxes them.
		/// </summary>
		private int CountNonZeroRows(string tableName)
		{
			int count = 0;
			System.Data.DataTable dataTable = this.context.FindTable(tableName);
			if (dataTable == null)
			{
				return count;
			}
			foreach (System.Data.DataRow dataRow in dataTable.Rows)
			{
				if (!dataRow.IsNull(StringLookup.ReadString(1153)))
				{
					if (!this.IsZero((double)dataRow[StringLookup.ReadString(1153)]))
					{
						count++;
					}
				}
			}
			return count;
		}

		/// <summary>
		/// Has no null check on FindTable; Render calls it only after CountNonZeroRows found rows,
		/// which means the table exists.
		/// </summary>
		private void AddTableRows(string tableName)
		{
			Span topLeft = default(Span);
			Span bottomRight = default(Span);
			bool appendIndicator = tableName.Equals(StringLookup.ReadString(1166));
			foreach (System.Data.DataRow dataRow in this.context.FindTable(tableName).Rows)
			{
				if (!dataRow.IsNull(StringLookup.ReadString(1153)))
				{
					if (!this.IsZero((double)dataRow[StringLookup.ReadString(1153)]))
					{
						// One copy of the row pattern is made for each non-zero row; its
						// ValueElements are bound to this table, row and column, and the row's key
						// column must hold a boxed int.
						GroupElement group = this.tableRowGroup.CW() as GroupElement;
						foreach (Element child in group.XI)
						{
							if (child is ValueElement)
							{
								ValueElement valueElement = child as ValueElement;
								valueElement.HG = tableName;
								valueElement.PG = StringLookup.ReadString(1153);
								valueElement.EJ = (int)dataRow[StringLookup.ReadString(1183)];
							}
							else if (child is TextElement)
							{
								TextElement text = child as TextElement;
								if (text.CE.StartsWith(StringLookup.ReadString(1190)))
								{
									// Text children that start with the marker take the row's
									// text, or an empty string when it is null; for the one table
									// flagged above, a non-null indicator is appended between two
									// fixed strings.
									text.CE = (!dataRow.IsNull(StringLookup.ReadString(1199)) ? dataRow[StringLookup.ReadString(1199)].ToString() : "");
									if (appendIndicator)
									{
										if (!dataRow.IsNull(StringLookup.ReadString(1208)))
										{
											text.CE = text.CE + StringLookup.ReadString(1213) + dataRow[StringLookup.ReadString(1208)].ToString() + StringLookup.ReadString(1218);
										}
									}
								}
							}
						}
						group.QW(ref topLeft, ref bottomRight);
						if (this.yPosition == -1)
						{
							this.yPosition = topLeft.L;
						}
						foreach (Element child in group.XI)
						{
							if (topLeft.L > this.yPosition)
							{
								child.NE((float)(topLeft.L - this.yPosition));
							}
							else
							{
								child.XE((float)(this.yPosition - topLeft.L));
							}
							this.currentPage.Add(child);
						}
						this.currentPage.Add(group);
						// Each row advances a fixed 25 and may start a new page, so a table can
						// run across pages.
						this.yPosition += 25;
						this.StartNewPageIfNeeded(this.yPosition);
					}
				}
			}
		}

		private void AddSectionLabels(string leftText, string rightText)
		{
			Span topLeft = default(Span);
			Span bottomRight = default(Span);
			// Checks 75 ahead. For example, from 1430 the check reaches 1505, so a new page starts
			// and the labels go at 50; from 1000 there is no break, so they go at 1025. Either way
			// the cursor then moves on by 25.
			if (!this.StartNewPageIfNeeded(this.yPosition + 25 + 50))
			{
				this.yPosition += 25;
			}
			TextElement leftLabel = this.sectionLabelLeft.CW() as TextElement;
			leftLabel.CE = leftText;
			leftLabel.QW(ref topLeft, ref bottomRight);
			if (topLeft.L > this.yPosition)
			{
				leftLabel.NE((float)(topLeft.L - this.yPosition));
			}
			else
			{
				leftLabel.XE((float)(this.yPosition - topLeft.L));
			}
			this.currentPage.Add(leftLabel);
			TextElement rightLabel = this.sectionLabelRight.CW() as TextElement;
			rightLabel.CE = rightText;
			// The right label is placed on the same cursor line as the left one, so the pair
			// shares one row.
			rightLabel.QW(ref topLeft, ref bottomRight);
			if (topLeft.L > this.yPosition)
			{
				rightLabel.NE((float)(topLeft.L - this.yPosition));
			}
			else
			{
				rightLabel.XE((float)(this.yPosition - topLeft.L));
			}
			this.currentPage.Add(rightLabel);
			this.yPosition += 25;
		}

		/// <summary>
		/// A null or empty heading adds nothing and leaves the cursor unchanged. Otherwise the same
		/// text goes into both the left and right heading patterns, after a 50-unit page check.
		/// </summary>
		private void AddHeading(string heading)
		{
			if (!string.IsNullOrEmpty(heading))
			{
				Span topLeft = default(Span);
				Span bottomRight = default(Span);
				if (!this.StartNewPageIfNeeded(this.yPosition + 50))
				{
					this.yPosition += 25;
				}
				TextElement leftHeading = this.headingLeft.CW() as TextElement;
				leftHeading.CE = heading;
				leftHeading.QW(ref topLeft, ref bottomRight);
				if (topLeft.L > this.yPosition)
				{
					leftHeading.NE((float)(topLeft.L - this.yPosition));
				}
				else
				{
					leftHeading.XE((float)(this.yPosition - topLeft.L));
				}
				this.currentPage.Add(leftHeading);
				TextElement rightHeading = this.headingRight.CW() as TextElement;
				rightHeading.CE = heading;
				rightHeading.QW(ref topLeft, ref bottomRight);
				if (topLeft.L > this.yPosition)
				{
					rightHeading.NE((float)(topLeft.L - this.yPosition));
				}
				else
				{
					rightHeading.XE((float)(this.yPosition - topLeft.L));
				}
				this.currentPage.Add(rightHeading);
				this.yPosition += 25;
			}
		}

		/// <summary>
		/// Adds the template's own heading elements rather than results of CW, and changes their
		/// text in place; the cursor does not move and no position is adjusted.
		/// </summary>
		private void AddStaticHeading(string heading)
		{
			if (!string.IsNullOrEmpty(heading))
			{
				this.headingLeft.CE = heading;
				this.currentPage.Add(this.headingLeft);
				this.headingRight.CE = heading;
				this.currentPage.Add(this.headingRight);
			}
		}

		/// <summary>
		/// Section order is fixed; compact drops three entries. Render reads each entry's Id and
		/// ResolvedPath.
		/// </summary>
		private ModuleList BuildSectionList(bool compact)
		{
			ModuleList sections = new ModuleList();
			if (!compact)
			{
				sections.Add(new ModuleLocation(StringLookup.ReadString(1221), StringLookup.ReadString(1240), StringLookup.ReadString(1317), ""));
				sections.Add(new ModuleLocation(StringLookup.ReadString(1402), StringLookup.ReadString(1421), StringLookup.ReadString(1506), ""));
			}
			sections.Add(new ModuleLocation(StringLookup.ReadString(1166), StringLookup.ReadString(1597), StringLookup.ReadString(1630), StringLookup.ReadString(1659)));
			if (!compact)
			{
				sections.Add(new ModuleLocation(StringLookup.ReadString(1666), StringLookup.ReadString(1685), StringLookup.ReadString(1732), ""));
			}
			sections.Add(new ModuleLocation(StringLookup.ReadString(1807), StringLookup.ReadString(1828), StringLookup.ReadString(1953), ""));
			sections.Add(new ModuleLocation(StringLookup.ReadString(2062), StringLookup.ReadString(2083) + System.Convert.ToString(2023), StringLookup.ReadString(2204) + System.Convert.ToString(2023), ""));
			sections.Add(new ModuleLocation(StringLookup.ReadString(2313), StringLookup.ReadString(2328), StringLookup.ReadString(2492), ""));
			return sections;
		}

		/// <summary>
		/// Assumes nothing about earlier calls: when no page exists, it creates a 1275 by 1650 page
		/// first.
		/// </summary>
		public void Render(bool compact = false)
		{
			bool anyFound = false;
			string label = (AppState.VK == InstallMode.Secondary) ? StringLookup.ReadString(2745) : StringLookup.ReadString(2700);
			if (this.currentPage == null)
			{
				this.currentPage = new ReportTable(true, 1275, 1650);
				this.currentPage.YL = 1275;
				this.currentPage.KL = 1650;
				this.pages.Add(this.currentPage);
			}
			foreach (ModuleLocation section in this.BuildSectionList(compact))
			{
				// Sections with no non-zero rows are skipped, heading included; the shared label
				// pair is added only before the first section that has rows.
				if (this.CountNonZeroRows(section.Id) != 0)
				{
					if (!anyFound)
					{
						this.AddSectionLabels(label, label);
					}
					anyFound = true;
					this.AddHeading(section.ResolvedPath);
					this.AddTableRows(section.Id);
				}
			}
		}

		/// <summary>
		/// Uses currentPage without creating one, so a page must already exist; leftLabel must not
		/// be null, and an empty leftLabel skips the labels.
		/// </summary>
		public void RenderLineItems(string leftLabel, string rightLabel, string heading, ServiceInfoList items)
		{
			Span topLeft = default(Span);
			Span bottomRight = default(Span);
			if (leftLabel.Length != 0)
			{
				this.AddSectionLabels(leftLabel, rightLabel);
			}
			this.AddHeading(heading);
			foreach (ServiceInfo item in items)
			{
				GroupElement group = null;
				string key = item.Pattern;
				// Two patterns share lineItemGroup; a pattern with no match leaves group null and
				// that item is skipped.
				if (key == StringLookup.ReadString(2796))
				{
					group = this.lineItemGroup.CW() as GroupElement;
				}
				else if (key == StringLookup.ReadString(2799))
				{
					group = this.lineItemGroup.CW() as GroupElement;
				}
				else if (key == StringLookup.ReadString(2802))
				{
					group = this.secondaryItemGroup.CW() as GroupElement;
				}
				else if (key == StringLookup.ReadString(2805))
				{
					group = this.alternateItemGroup.CW() as GroupElement;
				}
				else if (key == StringLookup.ReadString(2808))
				{
					group = this.detailItemGroup.CW() as GroupElement;
				}
				if (group != null)
				{
					foreach (Element child in group.XI)
					{
						if (child is DataBinding)
						{
							(child as DataBinding).HG = item.Label;
							(child as DataBinding).PG = item.Target;
							(child as DataBinding).EJ = item.Priority;
						}
						else if (child is TextElement)
						{
							TextElement text = child as TextElement;
							if (text.CE.StartsWith(StringLookup.ReadString(1190)))
							{
								// The HA side of a text decides whether it gets the item's Name or
								// its Title.
								text.CE = ((text.HA == InstallMode.Primary) ? item.Name : item.Title);
							}
							else if (text.CE.StartsWith(StringLookup.ReadString(2811)))
							{
								text.CE = item.Path;
							}
						}
					}
					group.QW(ref topLeft, ref bottomRight);
					foreach (Element child in group.XI)
					{
						if (topLeft.L > this.yPosition)
						{
							child.NE((float)(topLeft.L - this.yPosition));
						}
						else
						{
							child.XE((float)(this.yPosition - topLeft.L));
						}
						this.currentPage.Add(child);
					}
					this.currentPage.Add(group);
					this.yPosition += 25;
					this.StartNewPageIfNeeded(this.yPosition);
				}
			}
		}

		/// <summary>
		/// Starts the cursor at 0 and puts staticElements on the page first. Items advance by 30
		/// each with no page-break check, so all of them stay on the current page.
		/// </summary>
		public void RenderGroupedItems(string leftLabel, string rightLabel, string heading, ServiceInfoList items)
		{
			Span topLeft = default(Span);
			Span bottomRight = default(Span);
			this.yPosition = 0;
			if (this.currentPage == null)
			{
				this.currentPage = new ReportTable(true, 1275, 1650);
				this.currentPage.YL = 1275;
				this.currentPage.KL = 1650;
				this.pages.Add(this.currentPage);
			}
			foreach (Element element in this.staticElements)
			{
				this.currentPage.Add(element);
			}
			if (leftLabel.Length != 0)
			{
				this.AddSectionLabels(leftLabel, rightLabel);
			}
			this.AddStaticHeading(heading);
			// Leaves 55 below the labels and the static heading, which does not move the cursor
			// itself.
			this.yPosition += 55;
			foreach (ServiceInfo item in items)
			{
				GroupElement group = null;
				string key = item.Pattern;
				if (key == StringLookup.ReadString(2796))
				{
					group = this.lineItemGroup.CW() as GroupElement;
				}
				else if (key == StringLookup.ReadString(2808))
				{
					group = this.detailItemGroup.CW() as GroupElement;
				}
				else if (key == StringLookup.ReadString(2799) || key == StringLookup.ReadString(2820) || key == StringLookup.ReadString(2805))
				{
					group = this.alternateItemGroup.CW() as GroupElement;
				}
				else if (key == StringLookup.ReadString(2823))
				{
					group = this.subtotalItemGroup.CW() as GroupElement;
				}
				else if (key == StringLookup.ReadString(2828) || key == StringLookup.ReadString(2833) || key == StringLookup.ReadString(2838) || key == StringLookup.ReadString(2802) || key == StringLookup.ReadString(2843))
				{
					group = this.groupedItemGroup.CW() as GroupElement;
				}
				// An unmatched pattern returns at once, so the remaining items are not rendered;
				// RenderLineItems only skips such an item.
				if (group == null)
				{
					return;
				}
				foreach (Element child in group.XI)
				{
					if (child is DataBinding)
					{
						DataBinding binding = child as DataBinding;
						binding.HG = item.Label;
						binding.PG = item.Target;
						binding.EJ = item.Priority;
						// DecoratedField bindings get TG as a fixed prefix plus a suffix chosen by
						// pattern; other patterns leave the suffix empty.
						if (child is DecoratedField)
						{
							string suffix = "";
							key = item.Pattern;
							if (key == StringLookup.ReadString(2828))
							{
								suffix = StringLookup.ReadString(2848);
							}
							else if (key == StringLookup.ReadString(2833))
							{
								suffix = StringLookup.ReadString(2857);
							}
							else if (key == StringLookup.ReadString(2838))
							{
								suffix = StringLookup.ReadString(2838);
							}
							else if (key == StringLookup.ReadString(2802))
							{
								suffix = StringLookup.ReadString(2866);
							}
							else if (key == StringLookup.ReadString(2843))
							{
								suffix = StringLookup.ReadString(2871);
							}
							binding.TG = StringLookup.ReadString(2882) + suffix;
						}
					}
					else if (child is TextElement)
					{
						TextElement text = child as TextElement;
						if (text.CE.StartsWith(StringLookup.ReadString(1190)))
						{
							text.CE = ((text.HA == InstallMode.Primary) ? item.Name : item.Title);
						}
						else if (text.CE.StartsWith(StringLookup.ReadString(2811)))
						{
							text.CE = StringLookup.ReadString(2891) + item.Path;
						}
					}
				}
				group.QW(ref topLeft, ref bottomRight);
				foreach (Element child in group.XI)
				{
					if (topLeft.L > this.yPosition)
					{
						child.NE((float)(topLeft.L - this.yPosition));
					}
					else
					{
						child.XE((float)(this.yPosition - topLeft.L));
					}
					this.currentPage.Add(child);
				}
				this.currentPage.Add(group);
				this.yPosition += 30;
			}
		}

		/// <summary>
		/// Open band of ±0.001: 0.0005 counts as zero but 0.001 does not; NaN fails both
		/// comparisons, so it is not zero.
		/// </summary>
		protected bool IsZero(double value)
		{
			return value > -0.001 && value < 0.001;
		}

		public ArrayList Sections
		{
			get
			{
				// With no pages the footer is not added and footerAdded stays false, so a later
				// read can still add it.
				if (this.pages.Count >= 1)
				{
					if (!this.footerAdded)
					{
						ReportContainer lastPage = this.pages[this.pages.Count - 1] as ReportContainer;
						ReportContainer footer = new ReportTable();
						char directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
						string graphicsPath = ZenleRex.TaxEngine2021.ApplicationStorage.InstallDir + StringLookup.ReadString(312) + directorySeparatorChar.ToString() + StringLookup.ReadString(327) + directorySeparatorChar.ToString() + DownloadManagerBase.InstallDirectory;
						footer.EL(graphicsPath + StringLookup.ReadString(2894), this.context, 0);
						foreach (Element element in footer)
						{
							// A single page receives only the footer texts that contain either of
							// two fixed strings; with more pages the last page receives every
							// footer element. Pages created after the first read get no footer.
							if (this.pages.Count == 1)
							{
								if (element is TextElement)
								{
									TextElement text = element as TextElement;
									if (text.CE.Contains(StringLookup.ReadString(2913)) || text.CE.Contains(StringLookup.ReadString(2928)))
									{
										lastPage.Add(element);
									}
								}
							}
							else
							{
								lastPage.Add(element);
							}
						}
						this.footerAdded = true;
					}
				}
				return this.pages;
			}
		}
	}
}

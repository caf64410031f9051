extern alias prog;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenleRex.TaxEngine2021;
using AQ = prog::A.AQ;
using QL = prog::A.QL;
using FEarnedIncome = prog::A.FEarnedIncome;
using MessageFormClass = prog::ZenleRex.MessageFormClass;
using DocPreview = prog::ZenleRex.DocPreview;
using ActionBar = App.Tipping.ActionBar;
using ColorButton = App.Tipping.ColorButton;

namespace ZenleRex.Tests
{
	public class OtherVersionFormsTests
	{
		/// <summary>
		/// Depth-first walk of all nested controls, parents before children; the Single calls need
		/// each searched kind to occur once in the whole tree.
		/// </summary>
		static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control d in All(c)) yield return d;
			}
		}

		[Fact]
		public void FEarnedIncome_opens_on_the_first_T1135_table_with_its_three_amount_columns_and_coded_countries()
		{
			// The form reads the static current manager, so the previous one is put back in
			// finally for the other tests.
			TaxEngineManager previous = TaxApplication.CurrentEngineManager;
			TaxApplication.CurrentEngineManager = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
			try
			{
				using (FEarnedIncome form = new FEarnedIncome("143601"))
				{
					form.Show();
					DataGridView grid = All(form).OfType<DataGridView>().Single();
					Assert.Equal(5, grid.Columns.Count);
					// Column 1 is the country combo; its items start with a country code and a
					// space.
					var countries = ((DataGridViewComboBoxColumn)grid.Columns[1]).Items.Cast<string>().ToList();
					Assert.Contains(countries, c => c.StartsWith("CAN "));
				}
				// GX.WF's key under the absent string table matches none: the first table's defaults.
				using (FEarnedIncome form = new FEarnedIncome("1638121"))
					Assert.Equal(5, All(form).OfType<DataGridView>().Single().Columns.Count);
			}
			finally { TaxApplication.CurrentEngineManager = previous; }
		}

		[Fact]
		public void AQ_caps_the_salary_and_loans_unless_the_salary_has_no_limit()
		{
			// Worked: salary 15,000 capped at 10,000, loans 3,000 capped at 2,000, plus 100 and
			// 50: 12,150.
			using (AQ form = new AQ(new TaxEngineManager(true) { DataCache = new TaxDatabase() }, 15000, false, 3000, 100, 50))
			{
				form.Show();
				Assert.Equal(10000 + 2000 + 100 + 50, form.PZ);
				// With the box checked, the salary is taken whole: 15,000 + 2,000 + 150 = 17,150;
				// the loans stay capped.
				All(form).OfType<CheckBox>().Single().Checked = true;
				Assert.Equal(15000 + 2000 + 100 + 50, form.PZ);
			}
		}

		[Fact]
		public void AQ_keeps_the_cents_of_an_amount()
		{
			// 100.5 must not be rounded: the total is 12,150.5.
			using (AQ form = new AQ(new TaxEngineManager(true) { DataCache = new TaxDatabase() }, 15000, false, 3000, 100.5, 50))
			{
				form.Show();
				Assert.Equal(10000 + 2000 + 100.5 + 50, form.PZ);
			}
		}

		[Fact]
		public void QL_options_exclude_each_other_and_the_detail_follows_the_second()
		{
			using (QL panel = new QL(new TaxEngineManager(true)))
			{
				// The boxes come in control-tree order: first option, its detail, second option.
				CheckBox[] boxes = All(panel).OfType<CheckBox>().ToArray();
				CheckBox first = boxes[0], detail = boxes[1], second = boxes[2];
				first.Checked = true;
				second.Checked = true;
				// The detail is checked last so that it is on when the first option is checked
				// again.
				detail.Checked = true;
				Assert.False(first.Checked);
				// Checking the first clears the second, and the detail, which follows the second,
				// must be cleared and disabled too.
				first.Checked = true;
				Assert.False(second.Checked);
				Assert.False(detail.Checked);
				Assert.False(detail.Enabled);
			}
		}
	
		[Fact]
		public void MessageFormClass_shows_an_amount_row_from_the_return_and_OK_writes_the_edited_amount_back()
		{
			TaxEngineManager previous = TaxApplication.CurrentEngineManager;
			TaxEngineManager mgr = new TaxEngineManager(false);
			mgr.SetData("UserIncome", "Line101", 52000);
			TaxApplication.CurrentEngineManager = mgr;
			// Title row, one amount row (type VALUE_TALLY_PLUS, row 0 of UserIncome.Line101), then an unlabelled total row.
			string[,] rows = { { "Title", "", "", "", "", "" }, { "Employment", "Emploi", "UserIncome", "Line101", "VALUE_TALLY_PLUS", "0" }, { "", "", "", "", "", "0" } };
			try
			{
				using (MessageFormClass form = new MessageFormClass(rows))
				{
					form.Show();
					TextBox box = All(form).OfType<TextBox>().Single();
					// Amounts show with two decimals.
					Assert.Equal("52000.00", box.Text);
					box.Text = "60000.00";
					// OK is the ColorButton with TabIndex 0 in the ActionBar's first child.
					All(form).OfType<ActionBar>().Single().Controls[0].Controls.OfType<ColorButton>().Single(b => b.TabIndex == 0).PerformClick();
					// Read back as a double, though 52000 was stored as an int.
					Assert.Equal(60000d, mgr.GetValue("UserIncome", "Line101"));
				}
			}
			finally { TaxApplication.CurrentEngineManager = previous; }
		}
	
		[Fact]
		public void MessageFormClass_OK_writes_a_money_entry_row_back()
		{
			TaxEngineManager previous = TaxApplication.CurrentEngineManager;
			TaxEngineManager mgr = new TaxEngineManager(false);
			TaxApplication.CurrentEngineManager = mgr;
			// A CONTROL_IS_MONEY_ENTRY row must be written back on OK just like a VALUE_TALLY_PLUS
			// row.
			string[,] rows = { { "Title", "", "", "", "", "" }, { "Employment", "Emploi", "UserIncome", "Line101", "CONTROL_IS_MONEY_ENTRY", "0" }, { "", "", "", "", "", "0" } };
			try
			{
				using (MessageFormClass form = new MessageFormClass(rows))
				{
					form.Show();
					All(form).OfType<TextBox>().Single().Text = "60000.00";
					All(form).OfType<ActionBar>().Single().Controls[0].Controls.OfType<ColorButton>().Single(b => b.TabIndex == 0).PerformClick();
					Assert.Equal(60000d, mgr.GetValue("UserIncome", "Line101"));
				}
			}
			finally { TaxApplication.CurrentEngineManager = previous; }
		}
	
		[Fact]
		public void DocPreview_opens_with_no_client_and_its_client_panels_hidden()
		{
			using (Form host = new Form())
			using (DocPreview preview = new DocPreview())
			{
				// DocPreview is a control, not a form, so it needs a host form to be shown.
				host.Controls.Add(preview);
				host.Show();
				// With no client loaded, the checked list is empty and the single text box is
				// hidden.
				Assert.Empty(All(preview).OfType<CheckedListBox>().Single().Items);
				Assert.False(All(preview).OfType<TextBox>().Single().Visible);
			}
		}
	}
}

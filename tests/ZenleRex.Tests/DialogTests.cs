extern alias prog;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Tipping;
using Xunit;
using ZenleRex.TaxEngine2021;
using AN = prog::A.AN;
using EG = prog::A.EG;
using HU = prog::A.HU;
using XJ = prog::A.XJ;
using MJ = prog::A.MJ;
using BF = prog::A.BF;
using KQ = prog::A.KQ;
using XN = prog::A.XN;
using CN = prog::A.CN;

namespace ZenleRex.Tests
{
	public class DialogTests
	{
		private static void ClickOk(Form form)
		{
			ActionBar bar = DialogHandlerTests.All(form).OfType<ActionBar>().Single();
			bar.Controls[0].Controls.OfType<ColorButton>().Single(b => b.TabIndex == 0).PerformClick();
		}

		[Fact]
		public void AN_returns_the_amount_typed_and_stays_open_on_text_that_is_not_a_number()
		{
			using (AN dialog = new AN("title") { M = "Amount" })
			{
				dialog.Show();
				TextBox box = DialogHandlerTests.All(dialog).OfType<TextBox>().Single();
				box.Text = "abc";
				ClickOk(dialog);
				Assert.Equal(DialogResult.None, dialog.DialogResult);
				box.Text = "1250.5";
				ClickOk(dialog);
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
				Assert.Equal(1250.5, dialog.A);
			}
		}

		[Fact]
		public void BF_writes_the_chosen_province_and_stays_open_without_one()
		{
			TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
			data.SetData("CalculatedItems", "ProvId", (object)"ont");
			TaxEngineManager previous = TaxApplication.CurrentEngineManager;
			TaxApplication.CurrentEngineManager = data;
			try
			{
				using (BF dialog = new BF(false))
				{
					dialog.Show();
					ComboBox province = DialogHandlerTests.All(dialog).OfType<ComboBox>().Single();
					Assert.Equal("ON", province.SelectedItem);
					province.SelectedIndex = -1;
					ClickOk(dialog);
					Assert.Equal(DialogResult.None, dialog.DialogResult);
					Assert.True(dialog.BP);
					province.SelectedItem = "QC";
					ClickOk(dialog);
					Assert.Equal(DialogResult.OK, dialog.DialogResult);
					Assert.False(dialog.BP);
					Assert.Equal("QC", data.ProvSymbol);
				}
			}
			finally
			{
				TaxApplication.CurrentEngineManager = previous;
			}
		}

		[Fact]
		public void CN_keeps_the_first_rows_name_when_the_reference_box_is_hidden()
		{
			TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
			data.DataCache.Tables.Add("H").Columns.Add("FieldNameText");
			data.SetData("H", "FieldNameText", 0, "Acme Ltd");
			using (CN dialog = new CN(data))
			{
				dialog.Show();
				ClickOk(dialog);
				Assert.Equal("Acme Ltd", data.GetString("H", "FieldNameText", 0));
			}
		}

		[Fact]
		public void KQ_returns_the_dependant_picked_and_stays_open_without_one()
		{
			TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
			data.DataCache.Dependant.Rows.Add("Ann", "Lee");
			data.DataCache.Dependant.Rows.Add("Tom", "Lee");
			using (KQ dialog = new KQ(data))
			{
				dialog.Show();
				ClickOk(dialog);
				Assert.Equal(DialogResult.None, dialog.DialogResult);
				DialogHandlerTests.All(dialog).OfType<ListBox>().Single().SelectedIndex = 1;
				ClickOk(dialog);
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
				Assert.Equal(1, dialog.N);
				Assert.Equal("Tom Lee", dialog.B);
			}
		}

		[Fact]
		public void MJ_saves_the_ratio_into_the_return_and_refuses_one_above_1()
		{
			// The table and column names are hidden-string ids (KE.K gives them as decimal text).
			TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
			DataColumnCollection columns = data.DataCache.Tables.Add("41980").Columns;
			columns.Add("488536"); columns.Add("488555"); columns.Add("488574", typeof(double));
			data.SetData("41980", "488555", 0, "");
			data.SetData("41980", "488574", 0, 1d);
			List<string> errors = new List<string>();
			TaxApplication.ProcessErrorEventHandler onError = (s, msg, sev) => errors.Add(msg);
			TaxApplication.ProcessError += onError;
			try
			{
				using (MJ dialog = new MJ(data))
				{
					dialog.Show();
					TextBox ratio = DialogHandlerTests.All(dialog).OfType<TextBox>().Single();
					ratio.Text = "1.5";
					ClickOk(dialog);
					Assert.Single(errors);
					Assert.True(dialog.Visible);
					Assert.Equal(1d, data.GetValue("41980", "488574", 0));
					ratio.Text = "0.25";
					ClickOk(dialog);
					Assert.False(dialog.Visible);
					Assert.Equal(0.25, data.GetValue("41980", "488574", 0));
				}
			}
			finally { TaxApplication.ProcessError -= onError; }
		}

		[Fact]
		public void EG_saves_the_itemised_rows_back_and_clears_an_amount_that_is_not_a_number()
		{
			TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
			DataColumnCollection columns = data.DataCache.Tables.Add("290474").Columns;
			foreach (string c in new[] { "313967", "313972", "313983", "143393" }) columns.Add(c);
			columns.Add("145737", typeof(double));
			data.DataCache.Tables.Add("313992").Columns.Add("314001", typeof(double));
			// The attachment rows numbered above 15 are the ones the dialog lists.
			data.DataCache.FS12Att.Rows.Add(data.DataCache.FS12Att.NewRow());
			data.DataCache.FS12Att.Rows.Add(data.DataCache.FS12Att.NewRow());
			data.DataCache.FS12Att[0].Seq = 16;
			data.DataCache.FS12Att[1].Seq = 17;
			data.SetData("290474", "313967", 16, "Receipt");
			data.SetData("290474", "145737", 16, 120d);
			data.SetData("290474", "145737", 17, 30d);
			TaxApplication.CurrentEngineManager = data;
			try
			{
				using (EG dialog = new EG())
				{
					dialog.VZ(0);
					DialogHandlerTests.All(dialog).OfType<DataGridView>().Single().Rows[1].Cells[4].Value = "abc";
					dialog.R();
					Assert.Equal("Receipt", data.GetString("290474", "313967", 16));
					Assert.Equal(0d, data.GetValue("290474", "145737", 17));
				}
			}
			finally { TaxApplication.CurrentEngineManager = null; }
		}

		[Fact]
		public void XJ_reports_its_questions_complete_once_the_first_is_answered_no()
		{
			using (XJ list = new XJ())
			{
				HU question = new HU(null);
				list.K(new System.Collections.ArrayList { question });
				int completed = 0;
				list.V += delegate { completed++; };
				Assert.False(list.A());
				((RadioButton)typeof(HU).GetField("firstNoRadio", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(question)).Checked = true;
				Assert.True(list.A());
				Assert.Equal(1, completed);
			}
		}

		[Fact]
		public void XN_returns_the_form_typed_and_stays_open_on_empty_text()
		{
			using (XN dialog = new XN())
			{
				dialog.Show();
				TextBox box = DialogHandlerTests.All(dialog).OfType<TextBox>().Single();
				box.Text = "  ";
				ClickOk(dialog);
				Assert.Equal(DialogResult.None, dialog.DialogResult);
				box.Text = " T1-M ";
				ClickOk(dialog);
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
				Assert.Equal("T1-M", dialog.B);
			}
		}
	}
}

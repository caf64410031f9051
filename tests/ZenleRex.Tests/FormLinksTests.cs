extern alias prog;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenleRex.TaxEngine2021;
using QG = prog::A.QG;
using ZD = prog::A.ZD;
using EL = prog::A.PersonDataLinker;
using System.Collections.Generic;

namespace ZenleRex.Tests
{
	public class FormLinksTests
	{
		[Fact]
		public void QG_copies_the_schedule_12_expenses_to_the_spouse_but_not_a_row_without_its_number()
		{
			TaxEngineManager tp = TaxApplication.NewReturn(true);
			TaxEngineManager sp = TaxApplication.NewReturn(true);
			tp.SpouseReturnId = sp.ID;
			tp.IsLinkedReturns = true;
			// The spouse's itemised rows, under the key QG writes them with.
			DataColumnCollection columns = sp.DataCache.Tables.Add("290474").Columns;
			columns.Add("Amount", typeof(double));
			columns.Add("Seq", typeof(double));
			tp.DataCache.FS12[0].M = "12 Main St";
			tp.DataCache.FS12Att.Rows.Add(tp.DataCache.FS12Att.NewRow());
			tp.DataCache.FS12Att.Rows.Add(tp.DataCache.FS12Att.NewRow());
			tp.DataCache.FS12Att[0].Seq = 2;
			tp.DataCache.FS12Att[0].Amount = 250d;
			tp.DataCache.FS12Att[1]["Amount"] = 99d;

			QG.K(tp);

			Assert.Equal(250d, sp.GetValue("290474", "Amount", 2));
			Assert.Equal(3, sp.RowCount("290474"));
			Assert.Equal("12 Main St", sp.DataCache.FS12[0].M);
		}

		[Fact]
		public void ZD_stores_the_amount_typed_in_a_slip_box_and_zero_for_text_that_is_not_a_number()
		{
			TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
			data.DataCache.Tables.Add("Slip").Columns.Add("Box14", typeof(double));
			TaxApplication.CurrentEngineManager = data;
			try
			{
				// Row 0 describes the slip (names, label, table); each later row one box (kind 12845: an amount).
				string[,] definition = { { "Slip", "Feuillet", "T4", "Slip", "", "", "" }, { "Income", "Revenu", "14", "Box14", "12845", "", "" } };
				using (ZD slip = new ZD())
				{
					slip.BZ(data, definition, System.Drawing.Point.Empty, 0, false);
					// The slip number's mask is a hidden string (its id as text, all literals): cleared so slip 1 can be typed.
					MaskedTextBox number = (MaskedTextBox)Field(slip, "slipNumberTextBox");
					number.Mask = "";
					number.Text = "1";
					DataGridView values = (DataGridView)Field(slip, "valueGrid");
					values.Rows[0].Cells[0].Value = "$1250.50";
					Assert.Equal(1250.5, data.GetValue("Slip", "Box14", 0));
					values.Rows[0].Cells[0].Value = "abc";
					Assert.Equal(0d, data.GetValue("Slip", "Box14", 0));
				}
			}
			finally { TaxApplication.CurrentEngineManager = null; }
		}

		[Fact]
		public void A_household_member_fills_a_dependant_slot_and_one_without_income_is_refused_with_a_message()
		{
			// The household list and the dependants' form, under their hidden-string ids.
			TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
			DataColumnCollection people = data.DataCache.Tables["196094"].Columns;
			foreach (string c in new[] { "468940", "468870", "468953", "468595", "468627", "468966" }) people.Add(c);
			people.Add("468933", typeof(double));
			DataColumnCollection form = data.DataCache.Tables.Add("41306").Columns;
			form.Add("Dep_4688891"); form.Add("Dep_4688941");
			data.SetData("196094", "468595", 0, "Emma");
			data.SetData("196094", "468627", 0, "Roy");
			TaxApplication.CurrentEngineManager = data;
			List<MSGID> errors = new List<MSGID>();
			TaxApplication.ProcessErrorEventHandler onError = (s, msg, sev) => errors.Add((MSGID)int.Parse(msg));
			TaxApplication.ProcessError += onError;
			try
			{
				EL.ApplyPerson(new global::A.JCX { OL = "41306", PL = "Dep_1" }, 0);
				Assert.Equal(MSGID.DependantIncomeMissing, Assert.Single(errors));
				Assert.Equal("", data.GetString("41306", "Dep_4688891", 0));
				data.SetData("196094", "468933", 0, 5000d);
				EL.ApplyPerson(new global::A.JCX { OL = "41306", PL = "Dep_1" }, 0);
				Assert.Equal("Emma", data.GetString("41306", "Dep_4688891", 0));
				Assert.Equal("Roy", data.GetString("41306", "Dep_4688941", 0));
				// Clearing the slot finds its member by the names the slot holds and takes back that member's mark.
				data.DataCache.Dependant.Rows.Add(data.DataCache.Dependant.NewRow());
				data.SetData("Dependant", "fname", "Emma");
				data.SetData("Dependant", "lname", "Roy");
				EL.ClearPerson(new global::A.JCX { OL = "41306", PL = "Dep_1" });
				Assert.Equal("", data.GetString("41306", "Dep_4688891", 0));
				Assert.Equal("", data.GetString("196094", "468966", 0));
			}
			finally
			{
				TaxApplication.ProcessError -= onError;
				TaxApplication.CurrentEngineManager = null;
			}
		}

		[Fact]
		public void A_household_member_who_is_not_eligible_leaves_the_return_processing_its_changes()
		{
			TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
			data.DataCache.Tables["196094"].Columns.Add("468870");
			data.SetData("196094", "468870", 0, "");
			TaxApplication.CurrentEngineManager = data;
			try
			{
				EL.ApplyPerson(new global::A.JCX { OL = "468547", PL = "469249" }, 0);
				AssertProcessesItsChanges(data);
			}
			finally { TaxApplication.CurrentEngineManager = null; }
		}

		[Fact]
		public void A_field_without_the_name_prefix_leaves_the_return_processing_its_changes()
		{
			TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
			data.DataCache.Tables["196094"].Columns.Add("468870");
			TaxApplication.CurrentEngineManager = data;
			try
			{
				EL.ApplyPerson(new global::A.JCX { OL = "468565", PL = "Other" }, 0);
				EL.ClearPerson(new global::A.JCX { OL = "468565", PL = "Other" });
				AssertProcessesItsChanges(data);
			}
			finally { TaxApplication.CurrentEngineManager = null; }
		}

		// A change to the return reaches its processors (the suspend bracket is closed).
		private static void AssertProcessesItsChanges(TaxEngineManager data)
		{
			int changes = 0;
			data.ProcessColumnChanged += (s, e) => changes++;
			data.SetData("196094", "468870", 0, "19500101");
			Assert.Equal(1, changes);
		}

		private static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}
	}
}

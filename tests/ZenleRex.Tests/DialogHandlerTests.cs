extern alias prog;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Tipping;
using Xunit;
using ZenleRex.TaxEngine2021;
using GX = prog::A.GX;
using KE = prog::A.KE;

namespace ZenleRex.Tests
{
	// The main window's dialogs opened through GX's own handlers (its form-link members and menu handlers),
	// answered from a timer while they are shown, the result read back from the return.
	public class DialogHandlerTests
	{
		internal static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control d in All(c)) yield return d;
			}
		}

		private static T Field<T>(Form form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		internal static void Click(Form form, int tabIndex)
		{
			ActionBar bar = All(form).OfType<ActionBar>().Single();
			bar.Controls[0].Controls.OfType<ColorButton>().Single(b => b.TabIndex == tabIndex).PerformClick();
		}

		private static Timer answering;

		// Each step acts on the next dialog this thread shows (a message box included), in order; with none, every
		// dialog is closed. Returns the names of the forms met.
		internal static List<string> Answer(params Action<Form>[] steps)
		{
			if (answering != null) answering.Stop();
			Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
			bool closeAll = steps.Length == 0;
			List<string> met = new List<string>();
			Timer timer = answering = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => !f.InvokeRequired && f.Visible && !(f is GX));
				if (top == null || (queue.Count == 0 && !closeAll)) return;
				if (queue.Count == 1) timer.Stop();
				met.Add(top.GetType().Name);
				// Run from the message loop, not the tick: a message box the step brings up gets ticks of its own.
				Action<Form> step = closeAll ? (Action<Form>)(f => f.Close()) : queue.Dequeue();
				top.BeginInvoke((Action)delegate
				{
					try { step(top); }
					catch (Exception e) { met.Add(e.Message); top.Close(); }
				});
			};
			timer.Start();
			return met;
		}

		internal static void Run(string handler, params object[] args)
		{
			typeof(GX).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.First(m => m.Name == handler && m.GetParameters().Length == args.Length).Invoke(Window, args);
		}

		private static GX window;
		private static GX Window { get { return window ?? (window = MainWindowTests.NewWindow(new string[0])); } }

		private static TaxEngineManager NewReturn(params string[] tableColumns)
		{
			TaxEngineManager data = TaxApplication.NewReturn(true);
			// The dialogs' hidden table and column names are their ids as decimal text: tables under those names play them.
			foreach (string tc in tableColumns)
			{
				string[] parts = tc.Split('/');
				DataTable table = data.DataCache.Tables[parts[0]] ?? data.DataCache.Tables.Add(parts[0]);
				table.Columns.Add(parts[1], parts.Length > 2 ? typeof(double) : typeof(string));
			}
			return data;
		}

		private static string K(int id) { return KE.K(id); }

		[Fact]
		public void Line_115_amounts_are_saved_with_their_total_and_text_that_is_not_a_number_counts_as_zero()
		{
			TaxEngineManager data = NewReturn("439642/437812/d", "439642/437825/d", "14489/439699/d");
			try
			{
				Answer(f =>
				{
					Field<TextBox>(f, "line1TextBox").Text = "1200.50";
					Field<TextBox>(f, "line3TextBox").Text = "abc";
					Click(f, 0);
				});
				((IFormLinkDriver)Window).ShowT1Line115();
				Assert.Equal(1200.5, data.GetValue("439642", "437812"));
				Assert.Equal(0d, data.GetValue("439642", "437825"));
				// The total's text gains the hidden decimal-point suffix (K(324056)) when it lacks K(652).
				Assert.StartsWith("1200.5" + K(324056).Substring(0, 2), data.GetString("14489", "439699"));
			}
			finally { data.Close(); }
		}

		[Fact]
		public void Line_130_keeps_the_amount_worked_out_in_its_calculator()
		{
			TaxEngineManager data = NewReturn("440788/437851/d");
			try
			{
				Answer(f => { Field<TextBox>(f, "calculatedTextBox").Text = "300"; Click(f, 0); });
				((IFormLinkDriver)Window).ShowT1Line130();
				Assert.Equal(300d, data.GetValue("440788", "437851"));
			}
			finally { data.Close(); }
		}

		[Theory]
		[InlineData("ShowT1Line104", "437785", "437812", "amount2TextBox")]
		[InlineData("ShowT1Line256", "40892", "445231", "line1TextBox")]
		[InlineData("ShowT1Line115", "439642", "437812", "line1TextBox")]
		[InlineData("ShowT1Line130", "440788", "437812", "line1TextBox")]
		[InlineData("ShowT1Line6802", "168794", "168921", "totalTextBox", "272649")]
		public void An_amount_the_return_cannot_store_is_reported_and_not_taken_as_saved(string show, string table, string column, string box, string switchedOn = null)
		{
			// A date column refuses the amount, so the write throws: the error is shown and the dialog is not hidden as saved.
			TaxEngineManager data = NewReturn(switchedOn == null ? new string[0] : new[] { table + "/" + switchedOn });
			if (switchedOn != null) data.SetData(table, switchedOn, "YES");
			(data.DataCache.Tables[table] ?? data.DataCache.Tables.Add(table)).Columns.Add(column, typeof(DateTime));
			try
			{
				Form shown = null;
				DialogResult result = DialogResult.OK;
				List<string> met = Answer(f => { shown = f; Field<TextBox>(f, box).Text = "1200"; Click(f, 0); }, msg => { result = shown.DialogResult; msg.Close(); });
				typeof(IFormLinkDriver).GetMethod(show).Invoke(Window, null);
				Assert.Equal(new[] { met[0], "MessageBoxForm" }, met);
				// The OK the button bar set is taken back (mono ends a modal dialog once OK is set, whatever follows).
				Assert.Equal(DialogResult.None, result);
			}
			finally { data.Close(); }
		}

		[Fact]
		public void File_password_is_set_from_two_matching_boxes_and_a_mismatch_is_refused_with_a_message()
		{
			TaxEngineManager data = NewReturn();
			try
			{
				List<string> met = Answer(
					f => { Field<TextBox>(f, "passwordTextBox").Text = "abc"; Field<TextBox>(f, "confirmTextBox").Text = "abd"; Click(f, 0); },
					box => box.Close());
				Run("QB", null, EventArgs.Empty);
				Assert.Equal(new[] { "EN", "MessageBoxForm" }, met);
				Assert.Equal("", data.Password);
				Answer(f => { Field<TextBox>(f, "passwordTextBox").Text = "abc"; Field<TextBox>(f, "confirmTextBox").Text = "abc"; Click(f, 0); });
				Run("QB", null, EventArgs.Empty);
				Assert.Equal("abc", data.Password);
			}
			finally { data.Close(); }
		}

		[Fact]
		public void Options_write_the_province_chosen_and_stay_open_until_one_is_chosen()
		{
			TaxEngineManager data = NewReturn("72/54603/d", "72/117046");
			data.SetData("72", "54603", 0d);
			try
			{
				prog::A.BF shown = null;
				Answer(
					f => { shown = (prog::A.BF)f; Field<ComboBox>(f, "provinceComboBox").SelectedIndex = -1; Click(f, 0); },
					f => { Assert.Same(shown, f); Field<ComboBox>(f, "provinceComboBox").SelectedItem = "QC"; Click(f, 0); });
				((IFormLinkDriver)Window).StartWizard();
				Assert.False(shown.BP);
				Assert.Equal("QC", data.ProvSymbol);
			}
			finally { data.Close(); }
		}

		private static string SavedReturn(int sin)
		{
			string path = Path.Combine(Path.GetTempPath(), "s3dlgB1-" + Guid.NewGuid().ToString("N") + ".tax");
			TaxEngineManager saved = TaxApplication.NewReturn(true);
			saved.SetData("UserInfo", "SIN", sin);
			saved.SetData("319", "4211", sin);   // the table and columns OpenFile reads, under their GS ids
			saved.SetData("319", "5209", "Ann");
			saved.SetData("CalculatedItems", "ProvId", "ont");
			saved.DBDriver = new SQLiteDbDriver(path);
			saved.Save();
			saved.CloseDb();
			saved.Close();
			return path;
		}

		[Fact]
		public void Return_file_opens_from_the_window_and_a_missing_one_is_reported()
		{
			string path = SavedReturn(46454394);
			List<string> met = Answer(f => f.Close());
			Run("BL", path + ".missing");
			Assert.Equal(new[] { "OutputForm" }, met);
			// The return's province view is picked by hidden names, which this build reports as not found; those messages are closed.
			Answer();
			Run("BL", path);
			TaxEngineManager loaded = TaxApplication.CurrentEngineManager;
			try
			{
				Assert.Equal("Ann", loaded.GetString("319", "5209"));
				Assert.Equal(path, typeof(GX).GetField("GZ", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window));
			}
			finally { answering.Stop(); loaded.CloseDb(); loaded.Close(); File.Delete(path); }
		}

		[Fact]
		public void Exit_reminder_cancel_keeps_the_window_open_and_ok_goes_on_closing_the_returns()
		{
			string path = SavedReturn(46454402);
			Answer();
			Run("BL", path);
			TaxEngineManager loaded = TaxApplication.CurrentEngineManager;
			try
			{
				List<string> met = Answer(f => Click(f, 1));
				Assert.False((bool)typeof(GX).GetMethod("TN", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Window, null));
				Assert.Equal(new[] { "IQ" }, met);
				// OK goes on to close each open return: the unsaved one is offered for saving (No), then the window may close.
				met = Answer(f => Click(f, 0), box => All(box).OfType<Button>().First(b => b.Text == "No").PerformClick());
				Assert.True((bool)typeof(GX).GetMethod("TN", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Window, null));
				Assert.Equal(new[] { "IQ", "MessageBoxForm" }, met);
				Assert.Equal("", typeof(GX).GetField("GZ", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window));
			}
			finally { answering.Stop(); loaded.CloseDb(); loaded.Close(); File.Delete(path); }
		}

		[Fact]
		public void Date_picker_returns_the_day_picked_and_tells_when_the_date_was_cleared()
		{
			TaxEngineManager data = NewReturn();
			try
			{
				bool cleared;
				Answer(f => { Field<MonthCalendar>(f, "calendar").SetDate(new DateTime(2021, 4, 1)); f.Hide(); });
				DateTime picked = ((IFormLinkDriver)Window).PickDate(new DateTime(2021, 12, 31), new DateTime(2021, 3, 15), out cleared);
				Assert.Equal(new DateTime(2021, 4, 1), picked);
				Assert.False(cleared);
				Answer(f => { Field<Button>(f, "Clear").PerformClick(); f.Hide(); });
				((IFormLinkDriver)Window).PickDate(new DateTime(2021, 12, 31), new DateTime(2021, 3, 15), out cleared);
				Assert.True(cleared);
			}
			finally { data.Close(); }
		}

		[Fact]
		public void Date_range_is_stored_from_year_month_and_day_and_a_year_not_of_four_digits_clears_it()
		{
			TaxEngineManager data = NewReturn("172201/172208", "172201/172225");
			try
			{
				Answer(f =>
				{
					Field<TextBox>(f, "firstYearText").Text = "2021";
					Field<ComboBox>(f, "firstMonthCombo").SelectedIndex = 3;
					Field<ComboBox>(f, "firstDayCombo").SelectedIndex = 15;
					Field<TextBox>(f, "secondYearText").Text = "202";
					Field<ComboBox>(f, "secondMonthCombo").SelectedIndex = 4;
					Field<ComboBox>(f, "secondDayCombo").SelectedIndex = 1;
					Click(f, 0);
				});
				((IFormLinkDriver)Window).ShowLRCodes();
				Assert.Equal("2021" + K(116584) + "315", data.GetString("172201", "172208"));
				Assert.Equal("", data.GetString("172201", "172225"));
			}
			finally { data.Close(); }
		}

		[Fact]
		public void Single_status_with_a_spouse_asks_again_for_the_spouse_income_until_it_is_given()
		{
			TaxEngineManager data = NewReturn("72/89", "116/131", "72/117185/d", "72/117386");
			data.SetData("72", "89", K(21376));
			data.SetData("116", "131", "Y");
			try
			{
				char shown = ' ';
				List<string> met = Answer(
					f => { shown = ((prog::A.IL)f).KZ; Field<RadioButton>(f, "singleRadioButton").Checked = true; Click(f, 0); },
					box => box.Close(),
					box => { data.SetData("72", "117185", 18000d); box.Close(); });
				((IFormLinkDriver)Window).MaritalStatusChange();
				Assert.Equal('W', shown);
				Assert.Equal(3, met.Count);
				Assert.Equal(18000d, data.GetValue("72", "117185"));
			}
			finally { data.Close(); }
		}

		[Fact]
		public void Itemised_rows_are_saved_from_the_grid_and_an_amount_that_is_not_a_number_is_cleared()
		{
			TaxEngineManager data = NewReturn("290474/313967", "290474/313972", "290474/313983", "290474/143393", "290474/145737/d", "313992/314001/d");
			// The attachment rows numbered above 15 are the ones the dialog lists.
			data.DataCache.FS12Att.Rows.Add(data.DataCache.FS12Att.NewRow());
			data.DataCache.FS12Att.Rows.Add(data.DataCache.FS12Att.NewRow());
			data.DataCache.FS12Att[0].Seq = 16;
			data.DataCache.FS12Att[1].Seq = 17;
			data.SetData("290474", "145737", 16, 120d);
			data.SetData("290474", "145737", 17, 30d);
			try
			{
				Answer(f =>
				{
					DataGridView grid = All(f).OfType<DataGridView>().Single();
					grid.Rows[0].Cells[0].Value = "Receipt";
					grid.Rows[1].Cells[4].Value = "abc";
					Click(f, 0);
				});
				((IFormLinkDriver)Window).ShowFS12Att();
				Assert.Equal("Receipt", data.GetString("290474", "313967", 16));
				Assert.Equal(0d, data.GetValue("290474", "145737", 17));
			}
			finally { data.Close(); }
		}

		[Fact]
		public void Listed_value_clears_the_row_of_the_field_with_its_blank_entry_and_no_choice_leaves_it()
		{
			// No file holds the TPS lists' values (KX.V, KX.Z): only the leading blank entry is listed.
			TaxEngineManager data = NewReturn("290474/313967");
			data.SetData("290474", "313967", 1, "Ann");
			try
			{
				Answer(f => Click(f, 0));
				((IFormLinkDriver)Window).ListSelection(ListSelectionType.TPS, "290474", "313967", 1);
				Assert.Equal("Ann", data.GetString("290474", "313967", 1));
				Answer(f => { All(f).OfType<ListBox>().Single().SelectedIndex = 0; Click(f, 0); });
				((IFormLinkDriver)Window).ListSelection(ListSelectionType.TPS, "290474", "313967", 1);
				Assert.Equal("", data.GetString("290474", "313967", 1));
			}
			finally { data.Close(); }
		}

		[Fact]
		public void New_return_is_refused_with_a_message_once_the_open_returns_reach_the_limit()
		{
			TaxEngineManager data = NewReturn();
			FieldInfo limited = typeof(GX).GetField("LZ", BindingFlags.NonPublic | BindingFlags.Instance);
			FieldInfo used = typeof(GX).GetField("TZ", BindingFlags.NonPublic | BindingFlags.Instance);
			FieldInfo current = typeof(GX).GetField("AZ", BindingFlags.NonPublic | BindingFlags.Instance);
			try
			{
				// The limit is the first two digits of a hidden text (K(193029)).
				limited.SetValue(Window, true);
				used.SetValue(Window, int.Parse(K(193029).Substring(0, 2)));
				current.SetValue(Window, -5);
				List<string> met = Answer(f => f.Close());
				Run("XL", null, EventArgs.Empty);
				Assert.Equal(new[] { "OutputForm" }, met);
				Assert.Equal(-5, current.GetValue(Window));
				Assert.Same(data, TaxApplication.CurrentEngineManager);
			}
			finally { limited.SetValue(Window, false); used.SetValue(Window, 0); data.Close(); }
		}
	}
}

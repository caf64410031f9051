extern alias prog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Tipping;
using Xunit;
using ZenleRex.TaxEngine2021;
using GX = prog::A.GX;

namespace ZenleRex.Tests
{
	/// <summary>The main window's dialogs, opened through GX's own handlers on a return GX opened from a file.</summary>
	public class OpenedReturnDialogHandlerTests : IDisposable
	{
		private GX window;

		/// <summary>A return saved to a file of its own, opened by the window as at start (GX's BL).</summary>
		public OpenedReturnDialogHandlerTests()
		{
			string path = Path.Combine(Path.GetTempPath(), "dialog-handlers2-" + Guid.NewGuid().ToString("N") + ".tax");
			TaxEngineManager saved = TaxApplication.NewReturn(true);
			saved.SetData("UserInfo", "SIN", 46454419);
			saved.SetData("319", "4211", 46454419);
			saved.SetData("CalculatedItems", "ProvId", "ont");
			saved.DBDriver = new SQLiteDbDriver(path);
			saved.Save();
			saved.CloseDb();
			saved.Close();
			prog::A.BZM.K();
			// Opening it reports the province view the hidden layout tag does not name: those notices are closed.
			Drive(() => window = MainWindowTests.NewWindow(new[] { path }));
			window.Show();
		}

		public void Dispose()
		{
			TaxApplication.CurrentEngineManager.Close();
			window.Dispose();
		}

		private static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control d in All(c)) yield return d;
			}
		}

		private static void ClickOk(Form form)
		{
			ActionBar bar = All(form).OfType<ActionBar>().Single();
			bar.Controls[0].Controls.OfType<ColorButton>().Single(b => b.TabIndex == 0).PerformClick();
		}

		/// <summary>
		/// Runs call; each dialog it shows is handed, in turn, to the next step (later, from the dialog's own loop),
		/// and closed when no step is left. Returns the dialogs seen, by type.
		/// </summary>
		private static List<string> Drive(Action call, params Action<Form>[] steps)
		{
			List<string> seen = new List<string>();
			Queue<Action<Form>> left = new Queue<Action<Form>>(steps);
			Timer timer = new Timer { Interval = 300 };
			timer.Tick += (s, e) =>
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is GX) && f.Visible);
				if (top == null) return;
				seen.Add(top.GetType().Name);
				Action<Form> step = left.Count > 0 ? left.Dequeue() : f => f.Close();
				top.BeginInvoke((Action)(() => step(top)));
			};
			timer.Start();
			try { call(); } finally { timer.Stop(); timer.Dispose(); }
			return seen;
		}

		private List<string> Handler(string name, object[] args, params Action<Form>[] steps)
		{
			GX gx = window;
			MethodInfo method = typeof(GX).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.First(m => m.Name == name && m.GetParameters().Length == args.Length);
			return Drive(() => method.Invoke(gx, args), steps);
		}

		[Fact]
		public void Going_to_a_form_opens_the_one_typed_and_an_empty_name_goes_nowhere()
		{
			GX gx = window;
			string form = ((App.Setup.SetupManifest)typeof(GX).GetField("OZ", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(gx)).Items[0].Name;
			TaxApplication.CurrentEngineManager.CurrentView = "";
			// The search's OK with blank text is refused (under mono the refused dialog closes as well).
			Assert.Equal(new[] { "XN" }, Handler("BU", new object[0], f => { All(f).OfType<TextBox>().Single().Text = " "; ClickOk(f); }));
			Assert.Equal("", TaxApplication.CurrentEngineManager.CurrentView);
			Handler("BU", new object[0], f => { All(f).OfType<TextBox>().Single().Text = form; ClickOk(f); });
			Assert.EndsWith(form, TaxApplication.CurrentEngineManager.CurrentView);
			// A form neither view holds leaves the view where it was.
			Handler("KU", new object[] { "no such form" });
			Assert.EndsWith(form, TaxApplication.CurrentEngineManager.CurrentView);
		}

		private static Action<Form> Pick(string code)
		{
			return f =>
			{
				TreeView tree = All(f).OfType<TreeView>().Single();
				tree.SelectedNode = tree.Nodes.Add(code, code + " - industry");
				ClickOk(f);
			};
		}

		[Fact]
		public void The_industry_code_list_writes_a_six_digit_code_and_refuses_a_group_with_a_message()
		{
			object[] field = { ZenleRex.ListSelectionType.NAICS, "T5013", "Naics", 0 };
			Assert.Equal(new[] { "UX", "MessageBoxForm" }, Handler("SU", field, Pick("11"), f => f.Close()));
			Assert.Equal("", TaxApplication.CurrentEngineManager.GetString("T5013", "Naics", 0));
			Handler("SU", field, Pick("111110"));
			Assert.Equal("111110", TaxApplication.CurrentEngineManager.GetString("T5013", "Naics", 0));
		}

		[Fact]
		public void Notices_show_the_error_in_the_output_form_and_the_about_help_and_foreign_income_screens_open()
		{
			string shown = null;
			Handler("EU", new object[] { "Line 101 is missing", "fr", TaxEngineSeverity.Error },
				f => { shown = All(f).OfType<RichTextBox>().Single().Text; f.Close(); });
			Assert.Equal("    Line 101 is missing", shown);
			EventArgs e = EventArgs.Empty;
			Assert.Equal(new[] { "YB" }, Handler("ShowAboutFormClickEventHandler", new object[] { null, e }));
			Assert.Equal(new[] { "RX" }, Handler("ShowFormAboutRG", new object[] { null, e }));
			Assert.Equal(new[] { "JN" }, Handler("ShowHelpGuideMenuItem", new object[] { null, e }));
			Assert.Equal(new[] { "FEarnedIncome" }, Handler("WF", new object[] { "A7" }));
		}

		[Fact]
		public void The_confirmation_before_printing_the_filing_stops_it_when_cancelled()
		{
			Assert.Equal(new[] { "EU" }, Handler("CJ", new object[] { null, EventArgs.Empty }, f => { f.DialogResult = DialogResult.Cancel; }));
		}

		private static void Yes(Form box)
		{
			box.Controls.OfType<Button>().Single(b => b.Text == "Yes").PerformClick();
		}

		[Fact]
		public void The_review_run_hands_the_steps_checked_in_its_choice_to_the_filing_wizard()
		{
			int[] steps = null;
			List<string> seen = Handler("HJ", new object[] { null, EventArgs.Empty },
				Yes, ClickOk, Yes,
				f => { All(f).OfType<CheckBox>().ElementAt(1).Checked = true; ClickOk(f); },
				f => { steps = (int[])f.GetType().GetField("BG", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f); f.Close(); });
			// No refund bank: asked first; then the notice IX, the check's confirmation, the choice RU and the wizard QQ.
			Assert.Equal(new[] { "MessageBoxForm", "IX", "MessageBoxForm", "RU", "QQ" }, seen);
			Assert.Equal(new[] { 0, 1, 0, 0, 0 }, steps);
		}

		[Fact]
		public void An_unlicensed_single_return_gets_a_message_instead_of_the_couple_optimizer_or_the_T1135_filing()
		{
			EventArgs e = EventArgs.Empty;
			Assert.Equal(new[] { "MessageBoxForm" }, Handler("QW", new object[] { null, e }));
			Assert.Equal(new[] { "MessageBoxForm" }, Handler("SW", new object[] { null, e }));
		}
	}
}

extern alias prog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using NetfileService;
using Xunit;
using ZenleRex.TaxEngine2021;
using GX = prog::A.GX;
using QQ = prog::A.QQ;

namespace ZenleRex.Tests
{
	// The filing jobs from the main window: GX opens a saved return, its handlers run the check and the wizard.
	public class FilingFromWindowTests : IDisposable
	{
		private readonly NetfileServer server = new NetfileServer("http://localhost:8087/netfile/");
		private readonly TaxEngineManager previous = TaxApplication.CurrentEngineManager;

		public FilingFromWindowTests()
		{
			server.Start();
		}

		public void Dispose()
		{
			server.Stop();
			TaxApplication.CurrentEngineManager = previous;
		}
		private static void Run(GX window, string handler)
		{
			typeof(GX).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { null, EventArgs.Empty });
		}

		// The lines GX lists under the form tabs (WX).
		private static List<string> Listed(GX window)
		{
			DataGridView grid = (DataGridView)typeof(GX).GetField("FA", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
			return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value).ToList();
		}

		// A computed BC return saved to its own file, with the given SIN (nine digits to be eligible), and a T5 in the
		// given currency (without its exchange rate, an error of the check) if one is given.
		private static string Saved(int sin, string t5Currency = null)
		{
			string path = Path.Combine(Path.GetTempPath(), "s3file-" + Guid.NewGuid().ToString("N") + ".zr21");
			TaxEngineManager mgr = ProvincialTaxTests.NewReturn("bc");
			mgr.SetData("T4", "Line14", 52000d);
			mgr.SetData("UserInfo", "DateOfBirth", "19800115");
			mgr.SetData("UserInfo", "ProvTerr", "BC");
			mgr.SetData("UserInfo", "Prov", "bc");
			mgr.SetData("UserInfo", "YearEndProv", "bc");
			mgr.SetData("UserInfo", "SIN", sin);
			if (t5Currency != null)
				mgr.SetData("T5", "Line27", t5Currency);
			mgr.SetData("319", "4211", sin);   // what OpenFile reads, under its GS ids
			mgr.SetData("319", "5209", "Ann");
			mgr.SetData("A", "B4", "N");
			mgr.SetData("A", "B5", "1");
			mgr.DBDriver = new SQLiteDbDriver(path);
			mgr.Save();
			mgr.CloseDb();
			mgr.Close();
			return path;
		}

		// Answers the dialogs a handler opens (a Timer ticks inside ShowDialog's loop): the wizard through wizard,
		// a message box with Yes or OK, any other dialog with OK.
		private static Timer Answer(Action<QQ> wizard)
		{
			HashSet<Form> seen = new HashSet<Form>();
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (o, e) =>
			{
				Form f = Application.OpenForms[Application.OpenForms.Count - 1];
				if (f is GX || !seen.Add(f))
					return;
				// Answered from the message loop: mono's timer does not tick again while its Tick runs.
				f.BeginInvoke(new Action(() =>
				{
					if (f is QQ)
						wizard((QQ)f);
					else
					{
						Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes" || b.Text == "OK");
						if (yes != null) yes.PerformClick(); else { f.DialogResult = DialogResult.OK; f.Close(); }
					}
				}));
			};
			timer.Start();
			return timer;
		}

		// Runs the handler on a saved return: the wizard sends it to the stand-in, which receives its income, and shows
		// the confirmation.
		private void FilesAndShowsTheConfirmation(string handler, int sin)
		{
			string reply = null;
			Timer timer = Answer(wizard =>
			{
				WizardControl steps = FilingWizardTests.Walk(wizard, "AU");
				FilingWizardTests.F<Button>(wizard, "BU").PerformClick();
				reply = FilingWizardTests.F<prog::A.QV>(wizard, "UU").Text;
				steps.NextButton.PerformClick();
				steps.FinishButton.PerformClick();
			});
			using (GX window = MainWindowTests.NewWindow(new[] { Saved(sin) }))
			{
				Run(window, handler);
				timer.Stop();
				Assert.Contains("52000", server.Received.Single());
				Assert.Contains("Confirmation number", reply);
			}
		}

		[Fact]
		public void WJ_files_the_open_return_through_the_wizard_to_the_NETFILE_stand_in()
		{
			FilesAndShowsTheConfirmation("WJ", 271828188);
		}

		[Fact]
		public void A_return_with_an_error_is_listed_by_BJ_and_stopped_at_the_wizard_s_check()
		{
			System.Collections.Specialized.StringCollection found = null;
			Timer timer = Answer(wizard =>
			{
				WizardControl steps = FilingWizardTests.Walk(wizard, "C");
				if (steps.SelectedPage == FilingWizardTests.F<WizardPage>(wizard, "C"))
					found = FilingWizardTests.F<System.Collections.Specialized.StringCollection>(wizard, "A");
				wizard.Close();
			});
			using (GX window = MainWindowTests.NewWindow(new[] { Saved(314159278, "USD") }))
			{
				Run(window, "BJ");
				string error = Assert.Single(Listed(window));
				Run(window, "WJ");
				timer.Stop();
				Assert.Equal(new[] { error }, found.Cast<string>());
				Assert.Empty(server.Received);
				Assert.Equal(new[] { error }, Listed(window));
			}
		}

		[Fact]
		public void HJ_takes_the_return_through_the_terms_the_check_and_RU_to_the_wizard()
		{
			FilesAndShowsTheConfirmation("HJ", 271828196);
		}

		[Fact]
		public void A_second_filing_of_the_same_person_is_sent_again_as_an_amendment()
		{
			bool amended = false;
			Timer timer = Answer(wizard =>
			{
				WizardControl steps = FilingWizardTests.Walk(wizard, "AU");
				Button send = FilingWizardTests.F<Button>(wizard, "BU");
				send.PerformClick();
				// The stand-in asks for the other kind; the wizard's Yes checks CU and lets it be sent again.
				if (send.Enabled)
				{
					amended = FilingWizardTests.F<CheckBox>(wizard, "CU").Checked;
					send.PerformClick();
				}
				steps.NextButton.PerformClick();
				steps.FinishButton.PerformClick();
			});
			using (GX window = MainWindowTests.NewWindow(new[] { Saved(314159260) }))
			{
				Run(window, "WJ");
				Run(window, "WJ");
				timer.Stop();
				Assert.True(amended);
				Assert.Equal(3, server.Received.Count);
			}
		}
	}
}

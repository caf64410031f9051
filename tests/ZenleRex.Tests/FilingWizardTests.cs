extern alias prog;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using NetfileService;
using Xunit;
using ZenleRex.TaxEngine2021;
using QQ = prog::A.QQ;

namespace ZenleRex.Tests
{
	public class FilingWizardTests
	{
		/// <summary>
		/// Reads a private field of the wizard by name; a wrong name makes GetField return null and
		/// the call throw.
		/// </summary>
		internal static T F<T>(QQ wizard, string name)
		{
			return (T)typeof(QQ).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard);
		}

		// Next through the wizard's pages up to the given one (at most its 14), as the user fills them.
		internal static WizardControl Walk(QQ wizard, string page)
		{
			WizardControl steps = F<WizardControl>(wizard, "O");
			// At most 14 clicks, so a page never reached ends the loop instead of looping forever.
			for (int i = 0; i < 14 && steps.SelectedPage != F<WizardPage>(wizard, page); i++)
			{
				if (steps.SelectedPage == F<WizardPage>(wizard, "FA"))
				{
					// The federal details: the access code.
					F<RadioButton>(wizard, "OF").Checked = true;
					F<TextBox>(wizard, "YX").Text = "AB12CD34";
				}
				if (steps.SelectedPage == F<WizardPage>(wizard, "NP"))
				{
					// The notice read and agreed to (WJ opens it in the browser).
					typeof(QQ).GetField("GG", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(wizard, true);
					F<CheckBox>(wizard, "HM").Checked = true;
				}
				// One Next per round, after the current page has been filled.
				steps.NextButton.PerformClick();
			}
			return steps;
		}

		// A computed BC return with the given SIN (nine digits to be eligible).
		internal static void Return(int sin)
		{
			TaxEngineManager mgr = ProvincialTaxTests.NewReturn("bc");
			mgr.SetData("T4", "Line14", 52000d);
			mgr.SetData("T5", "EmployerName", "Bank");
			mgr.SetData("UserInfo", "DateOfBirth", "19800115");
			mgr.SetData("UserInfo", "ProvTerr", "BC");
			mgr.SetData("UserInfo", "Prov", "bc");
			mgr.SetData("UserInfo", "YearEndProv", "bc");
			// An int, so a SIN with a leading zero cannot be written here.
			mgr.SetData("UserInfo", "SIN", sin);
			mgr.SetData("A", "B4", "N");
			mgr.SetData("A", "B5", "1");
		}

		[Fact]
		public void QQ_stops_a_return_that_cannot_be_filed_at_the_check_with_its_message()
		{
			// The current return is restored in finally, so the one built here does not reach
			// other tests.
			TaxEngineManager previous = TaxApplication.CurrentEngineManager;
			try
			{
				// Eight digits: the check page lists the SIN message.
				Return(12345678);
				QQ.KG = "/tmp/return.zr21";
				using (QQ wizard = new QQ(false, false))
				{
					wizard.Show();
					WizardControl steps = Walk(wizard, "P");
					Assert.Same(F<WizardPage>(wizard, "P"), steps.SelectedPage);
					Assert.Contains(TaxEngineNLS.ErrorMessage(MSGID.SIN_ZERO), F<System.Collections.Specialized.StringCollection>(wizard, "K").Cast<string>());
					// From the check page, Next goes to VK and no further.
					steps.NextButton.PerformClick();
					Assert.Same(F<WizardPage>(wizard, "VK"), steps.SelectedPage);
				}
			}
			finally
			{
				TaxApplication.CurrentEngineManager = previous;
			}
		}

		[Fact]
		public void QQ_steps_back_from_the_prompts_to_the_choice_it_came_from()
		{
			TaxEngineManager previous = TaxApplication.CurrentEngineManager;
			try
			{
				Return(130692544);
				QQ.KG = "/tmp/return.zr21";
				using (QQ wizard = new QQ(false, false))
				{
					wizard.Show();
					WizardControl steps = Walk(wizard, "NK");
					Assert.Same(F<WizardPage>(wizard, "NK"), steps.SelectedPage);
					steps.BackButton.PerformClick();
					Assert.Same(F<WizardPage>(wizard, "AZ"), steps.SelectedPage);
				}
			}
			finally
			{
				TaxApplication.CurrentEngineManager = previous;
			}
		}

		[Fact]
		public void QQ_walks_a_computed_return_to_the_NETFILE_stand_in()
		{
			NetfileServer server = new NetfileServer("http://localhost:8087/netfile/");
			server.Start();
			TaxEngineManager previous = TaxApplication.CurrentEngineManager;
			try
			{
				Return(130692544);
				QQ.KG = "/tmp/return.zr21";
				// Reset first, so the assertion below shows the filing itself set it.
				prog::A.GX.QX = false;
				using (QQ wizard = new QQ(false, false))
				{
					wizard.Show();
					WizardControl steps = Walk(wizard, "AU");
					Assert.Same(F<WizardPage>(wizard, "AU"), steps.SelectedPage);
					F<Button>(wizard, "BU").PerformClick();
					// The posted body carries the T4 amount of 52000.
					Assert.Contains("52000", server.Received[0]);
					// T holds exactly what was sent.
					Assert.Equal(server.Received[0], F<string>(wizard, "T"));
					// The reply page with its confirmation number.
					Assert.Contains("Confirmation number", F<prog::A.QV>(wizard, "UU").Text);
					// Filed: GX.QX is set and Next goes on to KK, whose Finish closes the wizard with Yes (GX then records the filing).
					Assert.True(prog::A.GX.QX);
					steps.NextButton.PerformClick();
					Assert.Same(F<WizardPage>(wizard, "KK"), steps.SelectedPage);
					steps.FinishButton.PerformClick();
					Assert.Equal(DialogResult.Yes, wizard.DialogResult);
				}
			}
			finally
			{
				// Stopped in finally so port 8087 is freed even when an assertion fails.
				server.Stop();
				TaxApplication.CurrentEngineManager = previous;
			}
		}
	}
}

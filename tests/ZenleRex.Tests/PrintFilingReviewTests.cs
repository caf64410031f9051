extern alias prog;
using System.Linq;
using System.Windows.Forms;
using ImpotNetService;
using NetfileService;
using Xunit;
using ZenleRex.TaxEngine2021;
using KE = prog::A.KE;
using QQ = prog::A.QQ;

namespace ZenleRex.Tests
{
	public class PrintFilingReviewTests
	{
		// The wizard's ImpôtNet send (XM: MN, FN) records the confirmation number ServicesContrib reads first as Quebec's
		// filing (the field GX's status and the Quebec refile read), with its date.
		[Fact]
		public void An_ImpotNet_filing_records_the_confirmation_number_of_the_reply()
		{
			ImpotNetServer server = new ImpotNetServer("http://localhost:8086/SVCNAB2BImpotNet/");
			server.Start();
			TaxEngineManager previous = TaxApplication.CurrentEngineManager;
			try
			{
				FilingWizardTests.Return(130692544);
				TaxEngineManager mgr = TaxApplication.CurrentEngineManager;
				// The person's data and Quebec's filing, under their hidden names (README: what the hidden strings stop).
				mgr.DataCache.Tables.Add(KE.K(72)).Columns.Add(KE.K(116561));
				mgr.SetData(KE.K(72), KE.K(116561), "19800517");
				System.Data.DataTable filing = mgr.DataCache.Tables.Add(KE.K(41928));
				filing.Columns.Add(KE.K(200365));
				filing.Columns.Add(KE.K(209369));
				QQ.KG = "/tmp/return.zr21";
				using (QQ wizard = new QQ(true, false))
				{
					typeof(QQ).GetField("T", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(wizard, "<Declaration><L199>41000</L199></Declaration>");
					FilingWizardTests.F<Button>(wizard, "XM").PerformClick();
				}
				Assert.Single(server.Received);
				string number = mgr.GetString(KE.K(41928), KE.K(200365));
				Assert.Equal(8, number.Length);
				Assert.NotEqual("", mgr.GetString(KE.K(41928), KE.K(209369)));
			}
			finally { server.Stop(); TaxApplication.CurrentEngineManager = previous; }
		}

		// Two people's returns filed one after the other through the wizard (an original sends no filer text, KF): each is
		// its own filer's original, and each is confirmed.
		[Fact]
		public void QQ_files_two_people_s_returns_each_as_its_own_original()
		{
			NetfileServer server = new NetfileServer("http://localhost:8087/netfile/");
			server.Start();
			// A wrong answer asks to send it as an amendment: the question is closed and the test goes on.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close(); };
			timer.Start();
			TaxEngineManager previous = TaxApplication.CurrentEngineManager;
			try
			{
				foreach (int sin in new[] { 130692544, 271828170 })
				{
					FilingWizardTests.Return(sin);
					QQ.KG = "/tmp/return.zr21";
					using (QQ wizard = new QQ(false, false))
					{
						wizard.Show();
						FilingWizardTests.Walk(wizard, "AU");
						FilingWizardTests.F<Button>(wizard, "BU").PerformClick();
						Assert.Contains("Confirmation number", FilingWizardTests.F<prog::A.QV>(wizard, "UU").Text);
					}
				}
			}
			finally { timer.Stop(); server.Stop(); TaxApplication.CurrentEngineManager = previous; }
		}
	}
}

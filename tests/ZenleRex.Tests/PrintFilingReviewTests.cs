extern alias prog;
using System.Windows.Forms;
using ImpotNetService;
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
	}
}

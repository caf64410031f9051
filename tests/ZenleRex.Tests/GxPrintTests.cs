extern alias prog;
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using A;
using App.Setup;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;
using ZenleRex;
using ZenleRex.TaxEngine2021;
using GX = prog::A.GX;
using KE = prog::A.KE;
using YF = prog::A.YF;

namespace ZenleRex.Tests
{
	public class GxPrintTests
	{
		private static T Field<T>(GX gx, string name)
		{
			return (T)typeof(GX).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gx);
		}

		// CJ is the entry of IA, the menu a Quebec return shows.
		[Fact]
		public void GX_prints_the_computed_return_to_a_PDF_holding_its_amounts()
		{
			string pdf = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gx-print-test.pdf");
			System.IO.File.Delete(pdf);
			// The stamped form's page (its draw file, KE.K(160967), is no part of the sources) with two of the return's amounts.
			ICX page = new DocumentWriter.FormPage();
			page.Add(new TSX(new ESX(100, 100), new ESX(400, 130), "Line150") { OL = "UserIncome" });
			page.Add(new TSX(new ESX(100, 200), new ESX(400, 230), "Line420") { OL = "UserTaxResult" });
			page.Save(ApplicationStorage.InstallDir + KE.K(160967));
			TaxApplication.CurrentEngineManager = null;
			GX gx = MainWindowTests.NewWindow(new string[0]);
			TaxEngineManager mgr = ProvincialTaxTests.NewReturn("que");
			mgr.SetData("T4", "Line14", 52000d);
			mgr.RefreshTable("frmIncomeMain", 0);
			// EU is confirmed; on YF the user picks the file and prints; the saved-file message and YF are closed.
			bool printed = false;
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => !(o is GX));
				if (f is YF && !printed)
				{
					printed = true;
					((RadioButton)typeof(YF).GetField("saveToFileRadioButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Checked = true;
					((TextBox)typeof(YF).GetField("fileNameTextBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Text = pdf;
					f.BeginInvoke(new Action(() => typeof(YF).GetMethod("OnPrintClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty })));
				}
				else if (f != null)
				{
					f.DialogResult = DialogResult.OK;
				}
			};
			timer.Start();
			try { typeof(GX).GetMethod("CJ", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gx, new object[] { null, EventArgs.Empty }); }
			finally { timer.Stop(); gx.Dispose(); TaxApplication.CurrentEngineManager = null; System.IO.File.Delete(ApplicationStorage.InstallDir + KE.K(160967)); }

			PdfDocument doc = PdfReader.Open(pdf, PdfDocumentOpenMode.Import);
			string content = Encoding.ASCII.GetString(doc.Pages[0].Contents.Elements.GetDictionary(0).Stream.UnfilteredValue);
			Assert.Contains("(52000)", content);
			Assert.Contains("(" + mgr.GetValue("UserTaxResult", "Line420") + ")", content);
		}

		// With no return open the menu holding print (IA: OG's menu, whose entry runs CJ) stays disabled; a return
		// loaded (ReturnLoaded) enables it.
		[Fact]
		public void GX_refuses_printing_while_no_return_is_open()
		{
			TaxApplication.CurrentEngineManager = null;
			GX gx = MainWindowTests.NewWindow(new string[0]);
			try
			{
				ToolStripMenuItem menu = Field<ToolStripMenuItem>(gx, "IA");
				Assert.False(menu.Enabled);
				TaxApplication.NewReturn(true);
				((ITaxReturnsMgr)gx).ReturnLoaded(false);
				Assert.True(menu.Enabled);
			}
			finally { gx.Dispose(); TaxApplication.CurrentEngineManager = null; }
		}
	}
}

extern alias prog;
using System;
using System.Windows.Forms;
using Xunit;
using ZenleRex.TaxEngine2021;
using GX = prog::A.GX;

namespace ZenleRex.Tests
{
	// The main window's form-link jobs, driven through the interfaces 005 calls them by.
	public class GxReviewTests
	{
		// Runs the call while a timer hands each dialog it shows to the answer.
		private static void WithDialog(Action call, Action<Form> answer)
		{
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += delegate
				{
					Form top = Application.OpenForms[Application.OpenForms.Count - 1];
					if (!top.Modal) return;
					timer.Stop();
					answer(top);
					top.Close();
				};
				timer.Start();
				call();
			}
		}

		[Fact]
		public void ShowDetailedAmount_shows_the_english_text_in_english()
		{
			TaxApplication.taxFormLanguage = TaxFormLanguage.English;
			string shown = null;
			using (GX window = MainWindowTests.NewWindow())
			{
				WithDialog(() => ((IFormLinkDriver)window).ShowDetailedAmount("Amounts", "English text", "Texte français"),
					dialog => shown = ((prog::A.AN)dialog).M);
			}
			Assert.Equal("English text", shown);
		}
	}
}

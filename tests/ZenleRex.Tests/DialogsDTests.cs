extern alias prog;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App.Tipping;
using Xunit;
using ZenleRex.TaxEngine2021;
using JX = prog::A.JX;
using VN = prog::A.VN;

namespace ZenleRex.Tests
{
	// Dialogs of GX brought in by s2dlgD: predefined values (VN) and the online payment's progress (JX).
	public class DialogsDTests
	{
		[Fact]
		public void VN_clears_the_field_with_its_first_value_and_leaves_it_without_a_choice()
		{
			TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
			data.SetData("UserInfo", "FirstName", (object)"Ann");
			TaxEngineManager previous = TaxApplication.CurrentEngineManager;
			TaxApplication.CurrentEngineManager = data;
			try
			{
				using (VN dialog = new VN(ListSelectionType.TPS, "UserInfo", "FirstName", -1))
				{
					dialog.Show();
					ListBox list = DialogHandlerTests.All(dialog).OfType<ListBox>().Single();
					// OK with nothing chosen leaves the field's value.
					DialogHandlerTests.Click(dialog, 0);
					Assert.Equal("Ann", data.GetString("UserInfo", "FirstName"));
					// Shown again because the first OK closed it.
					dialog.Show();
					list.SelectedIndex = 0;
					DialogHandlerTests.Click(dialog, 0);
					Assert.Equal("", data.GetString("UserInfo", "FirstName"));
				}
			}
			finally
			{
				TaxApplication.CurrentEngineManager = previous;
			}
		}

		[Fact]
		public void JX_cancel_stops_the_request_and_stays_open_until_it_ends()
		{
			using (JX dialog = new JX(false))
			{
				int cancelled = 0;
				// The handler sets C to mark the request as ended; without that, the dialog would
				// stay open after the second click.
				dialog.V += () => { cancelled++; dialog.C = "done"; };
				dialog.Show();
				DialogHandlerTests.Click(dialog, 1);
				Assert.Equal(1, cancelled);
				Assert.True(dialog.Visible);
				// Once the request has ended, cancel closes the dialog without raising V again.
				DialogHandlerTests.Click(dialog, 1);
				Assert.Equal(1, cancelled);
				Assert.False(dialog.Visible);
			}
		}
	}
}

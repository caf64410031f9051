using System;
using System.Linq;
using System.Windows.Forms;
using App.Tipping;
using Xunit;

namespace ZenleRex.Tests
{
	public class AppTippingTests
	{
		private static Button OkButton(ActionBar bar)
		{
			// The OK button is the one first in tab order inside the bar's panel.
			return bar.Controls[0].Controls.OfType<ColorButton>().Single(b => b.TabIndex == 0);
		}

		[Fact]
		public void ActionBarOkFiresThroughCAndKeepsTheFormOpen()
		{
			using (Form form = new Form())
			{
				ActionBar bar = new ActionBar { Dock = DockStyle.Bottom };
				form.Controls.Add(bar);
				int fired = 0;
				bar.C += delegate { fired++; };
				form.Show();
				OkButton(bar).PerformClick();
				Assert.Equal(1, fired);
				Assert.Equal(DialogResult.OK, form.DialogResult);
				// A form with its own OK handler is left for that handler to close.
				Assert.True(form.Visible);
			}
		}

		[Fact]
		public void ActionBarOkWithoutHandlerHidesTheForm()
		{
			using (Form form = new Form())
			{
				ActionBar bar = new ActionBar();
				form.Controls.Add(bar);
				form.Show();
				OkButton(bar).PerformClick();
				Assert.Equal(DialogResult.OK, form.DialogResult);
				Assert.False(form.Visible);
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
	
		/// <summary>
		/// Types the serial into the licence dialog, clicks Verify and returns the texts of the message
		/// box that answers (mono's MessageBoxForm, closed by a timer, since it is modal).
		/// </summary>
		private static List<string> Verify(RegistrationForm form, string serial)
		{
			const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
			List<string> texts = new List<string>();
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
				{
					texts.Add(box.Text);
					texts.AddRange(box.GetType().GetFields(flags).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));
					box.Close();
				}
			};
			((TextBox)typeof(RegistrationForm).GetField("serialBox", flags).GetValue(form)).Text = serial;
			timer.Start();
			((Button)typeof(RegistrationForm).GetField("verifyButton", flags).GetValue(form)).PerformClick();
			timer.Stop();
			return texts;
		}

		[Fact]
		public void RegistrationFormFromTheWindowRefusesEmptyAndMadeUpSerials()
		{
			// The dialog as the window's licence handler PN opens it, with the manager the program hands it.
			List<string> met = DialogHandlerTests.Answer(f =>
			{
				RegistrationForm form = (RegistrationForm)f;
				// Too short: refused before any check (the hidden message 4835; 5027 in trial mode).
				Assert.Contains("4835", Verify(form, ""));
				RunContext.WZ = RunMode.SK;
				try { Assert.Contains("5027", Verify(form, "  ")); }
				finally { RunContext.WZ = RunMode.Default; }
				// Long enough: past the December 2023 cutoff the serial goes to the licence server,
				// whose refusal (here: nobody answering on this machine) is shown as error 10199;
				// so does an activation request (a serial behind the hidden prefix 4832).
				Assert.Contains(Verify(form, "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY-Z0123"), t => t != null && t.StartsWith("1019910272"));
				Assert.Contains(Verify(form, "4832ABCDE-FGHIJ"), t => t != null && t.StartsWith("1019910272"));
				// Typed past 30 characters, a serial is stored only when the manager accepts it.
				Assert.Equal("", RegistrationForm.StoredSerial);
				form.Close();
			});
			DialogHandlerTests.Run("PN", null, EventArgs.Empty);
			Assert.Equal(new[] { "N" }, met);
		}
	}
}

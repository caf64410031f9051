extern alias prog;
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenleRex.TaxEngine2021;
using GX = prog::A.GX;

namespace ZenleRex.Tests
{
	// The main window as the program starts it (GX.FJ), driven through its own handlers.
	public class MainWindowTests : IDisposable
	{
		private const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

		// FJ's set-up: its number format on the current culture, BZM.K(), then the window, shown.
		private static GX Start(params string[] args)
		{
			CultureInfo culture = new CultureInfo(CultureInfo.CurrentCulture.LCID);
			culture.NumberFormat = new NumberFormatInfo { NumberDecimalSeparator = prog::A.KE.K(652), NumberGroupSeparator = "", NumberDecimalDigits = 2, CurrencySymbol = prog::A.KE.K(12845) };
			Application.CurrentCulture = culture;
			typeof(GX).Assembly.GetType("A.BZM").GetMethod("K").Invoke(null, null);
			// The program starts with no return or window open: the other test classes' are dropped.
			foreach (Form left in new System.Collections.ArrayList(Application.OpenForms))
				left.Dispose();
			for (int id = 0; id < 1000 && TaxApplication.NumberOfReturns() > 0; id++)
				TaxApplication.RemoveReturnById(id);
			TaxApplication.CurrentEngineManager = null;
			GX window = NewWindow(args);
			window.Show();
			return window;
		}

		// The window as a new start builds it: the recent returns are kept in memory only (nothing saves them), so it lists none.
		internal static GX NewWindow(params string[] args)
		{
			TaxApplication.RecentReturns.Clear();
			return new GX(args);
		}

		private static object Call(GX window, string handler, params object[] args)
		{
			if (args.Length == 0)
				args = new object[] { null, EventArgs.Empty };
			return typeof(GX).GetMethod(handler, Own, null, Array.ConvertAll(args, a => a == null ? typeof(object) : a.GetType() == typeof(EventArgs) ? typeof(EventArgs) : a.GetType()), null).Invoke(window, args);
		}

		private static T F<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, Own).GetValue(owner);
		}

		// Answers the next modal dialogs in turn from one timer, as the user would.
		private readonly System.Collections.Generic.Queue<Action<Form>> answers = new System.Collections.Generic.Queue<Action<Form>>();
		private readonly Timer timer = new Timer { Interval = 200 };

		public MainWindowTests()
		{
			timer.Tick += (s, e) =>
			{
				int open = Application.OpenForms.Count;
				if (open > 0 && Application.OpenForms[open - 1].Modal && answers.Count > 0)
					answers.Dequeue()(Application.OpenForms[open - 1]);
			};
			timer.Start();
		}

		public void Dispose()
		{
			timer.Dispose();
		}

		private void Answer(Action<Form> answer)
		{
			answers.Enqueue(answer);
		}

		// The program's error dialog (HF's OutputForm): its text, then closed.
		private static string Error(Form dialog)
		{
			Assert.Equal("OutputForm", dialog.GetType().Name);
			string text = dialog.Controls[0].Text;
			dialog.Close();
			return text;
		}

		[Fact]
		public void GX_starts_a_return_recomputes_its_tax_saves_it_and_opens_it_again()
		{
			string file = Path.Combine(Path.GetTempPath(), "s3gx-main.zr21");
			File.Delete(file);
			string error = null;
			using (GX window = Start())
			{
				// FL (the toolbar's New): BF opens and its province goes into the new return.
				Answer(dialog =>
				{
					F<ComboBox>(dialog, "provinceComboBox").SelectedIndex = 1;
					dialog.GetType().GetMethod("OnOkClick", Own).Invoke(dialog, new object[] { null, EventArgs.Empty });
					dialog.DialogResult = DialogResult.OK;
				});
				// GL then reads the return's name, ID and length under hidden names (KE.K(72), K(19700),
				// K(54603)) that match no table of the return, and stops there.
				Exception stop = Assert.ThrowsAny<TargetInvocationException>(() => Call(window, "FL"));
				Assert.IsType<InvalidCastException>(stop.InnerException);
				TaxEngineManager mgr = TaxApplication.CurrentEngineManager;
				Assert.Equal("bc", mgr.GetString("CalculatedItems", "ProvId"));
				// The processor UL builds for that province (UL reads its tag under a hidden name too), as the engine builds it.
				typeof(GX).GetField("O", Own).SetValue(window, TaxApplication.CreateProcessor(mgr, mgr.ID));
				mgr.SetData("UserInfo", "SIN", 46454337);
				mgr.SetData("T4", "Line14", 50000d);
				mgr.SetData("T5", "EmployerName", "Bank");
				Assert.Equal(5294.15, mgr.GetValue("UserTaxResult", "Line420"), 2);

				// Save (ZN) of a return never saved goes to Save As (WN), whose file dialog takes a
				// filter of hidden strings that WinForms refuses: the program's error, nothing written.
				Answer(dialog => error = Error(dialog));
				Call(window, "ZN");
				Assert.Contains("filter", error);
				Assert.False(File.Exists(file));
				// The File menu's Save (ZN, KN) into the return's own file, as an open leaves it (GZ and the return's driver).
				typeof(GX).GetField("GZ", Own).SetValue(window, file);
				mgr.DBDriver = new SQLiteDbDriver(file);
				mgr.DBDriver.Open();
				ToolStripMenuItem menu = (ToolStripMenuItem)F<MenuStrip>(window, "CZ").Items[0];
				menu.DropDownItems[menu.DropDownItems.Count - 1].PerformClick();
				SQLiteDbDriver saved = new SQLiteDbDriver(file);
				Assert.Single(saved.ListUsers(null));
				saved.Close();
				// Close (TL): the return is closed and the window goes back to its start page.
				Call(window, "TL");
				Assert.False(TaxApplication.SinExists(46454337));
				Assert.False(F<MenuStrip>(window, "CZ").Visible);
			}

			// Opened at start (FJ's args): YG loads the return, then reads its SIN under a hidden name
			// (GS.R(319), R(4211)) that matches none: the program's error, the window stays up.
			Answer(dialog => error = Error(dialog));
			using (GX window = Start(file))
			{
				Assert.Contains(file, error);
				TaxEngineManager mgr = TaxApplication.CurrentEngineManager;
				Assert.Equal(46454337, mgr.SIN);
				Assert.Equal(50000d, mgr.GetValue("UserIncome", "Line101"));
				Assert.Equal(5294.15, mgr.GetValue("UserTaxResult", "Line420"), 2);
				Assert.True(window.Visible);
				// What YG does next for a loaded return: its window (GG: menus, toolbar, the panel of
				// returns) and the return marked loaded. The form pages' view (RQ) is chosen by the
				// province's tag, again under a hidden name: the program's error, no pages.
				Answer(dialog => error = Error(dialog));
				((ZenleRex.ITaxReturnsMgr)window).CreateReturnUI();
				Assert.Contains(prog::A.KE.K(190493), error);
				((ZenleRex.ITaxReturnsMgr)window).ReturnLoaded(false);
				Assert.True(F<MenuStrip>(window, "CZ").Visible);
				Assert.True(F<Panel>(window, "IK").Visible);
				mgr.Close();
			}
		}

		[Fact]
		public void GX_opening_a_file_that_is_not_a_return_shows_the_error_and_stays_up()
		{
			string file = Path.Combine(Path.GetTempPath(), "s3gx-not-a-return.zr21");
			File.WriteAllText(file, "not a return");
			string error = null;
			using (GX window = Start())
			{
				Answer(dialog => error = Error(dialog));
				Call(window, "BL", file);
				Assert.Contains(file, error);
				Assert.True(window.Visible);
				Assert.Null(F<string>(window, "GZ"));
			}
		}

		[Fact]
		public void The_start_page_starts_a_new_return_through_BF_and_opens_a_recent_file()
		{
			string file = Path.Combine(Path.GetTempPath(), "s3gx-recent.zr21");
			File.WriteAllText(file, "not a return");
			string shown = null, error = null;
			using (GX window = Start())
			{
				UserControl start = (UserControl)F<Crownwood.Magic.Controls.TabPage>(window, "CK").Controls[0];
				// Its new-return button (Fill1040 -> CB -> GL): BF opens; closed without a province, the return is dropped.
				Answer(dialog => { shown = dialog.GetType().Name; dialog.Close(); });
				start.GetType().GetMethod("eFileFormatButton_Click", Own).Invoke(start, new object[] { null, EventArgs.Empty });
				Assert.Equal("BF", shown);
				Assert.Equal(0, TaxApplication.NumberOfReturns());
				// A recent file's View button (CreateWorksheet -> SB -> BL): the program's error for a file that is no return.
				Control view = F<Control>(start, "Q_TraxON");
				view.Tag = file;
				Answer(dialog => error = Error(dialog));
				start.GetType().GetMethod("Q_TraxON_Click", Own).Invoke(start, new object[] { view, EventArgs.Empty });
				Assert.Contains(file, error);
				Assert.True(window.Visible);
			}
		}

		[Fact]
		public void GX_switches_the_language_and_fits_its_size_to_the_screen()
		{
			using (GX window = Start())
			{
				// WB from the View menu's two language entries (EZ French, RZ English).
				ToolStripMenuItem french = F<ToolStripMenuItem>(window, "EZ"), english = F<ToolStripMenuItem>(window, "RZ");
				try
				{
					french.PerformClick();
					Assert.Equal(TaxFormLanguage.French, TaxApplication.taxFormLanguage);
					Assert.True(french.Checked);
					Assert.False(english.Checked);
				}
				finally
				{
					english.PerformClick();
				}
				Assert.Equal(TaxFormLanguage.English, TaxApplication.taxFormLanguage);
				Assert.True(english.Checked);

				// DB fits the window into the screen's working area.
				window.Size = new System.Drawing.Size(4000, 4000);
				Call(window, "DB");
				Assert.True(window.Height <= Screen.PrimaryScreen.WorkingArea.Height);
				Assert.True(window.Width <= Screen.PrimaryScreen.WorkingArea.Width);

				// ZJ moves the zoom's check to the entry chosen; the zoom it sets is read from the
				// entry's tag, a hidden string that matches none of its six values: 100% stays.
				ToolStripMenuItem zoom = (ToolStripMenuItem)((ToolStripMenuItem)((ToolStripMenuItem)F<MenuStrip>(window, "CZ").Items[4]).DropDownItems[0]).DropDownItems[3];
				zoom.PerformClick();
				Assert.Same(zoom, F<ToolStripMenuItem>(window, "HZ"));
				Assert.True(zoom.Checked);
				Assert.Equal(100, F<int>(window, "bj"));
				// Exit: closing the window asks TN, which lets it close with no return open.
				window.Close();
				Assert.True(window.IsDisposed);
			}
		}
	}
}

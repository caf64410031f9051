using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Crownwood.Magic.Docking;

namespace A
{
	/// <summary>
	/// The main window's fields, its constructor and the handlers its menus and toolbar name.
	/// </summary>
	public partial class GX
	{
		// Built by KJ.
		private System.ComponentModel.Container JA;
		private MenuStrip CZ;
		private StatusBar KK;
		private Crownwood.Magic.Controls.TabControl AK;
		private ImageList BK;
		// The menus' images (JD.B); IZ as a type is the view (GlobalUsings).
		private JD IZ = new JD();
		private Crownwood.Magic.Controls.TabPage UK, FK, XK, CK, MK, HK, EK;
		private Crownwood.Magic.Controls.TabbedGroups QK, NK, GK;
		private System.Windows.Forms.Label QA;
		private CheckBox NA, RK;
		private Panel GA, YK, PK, IK;
		private GroupBox VA;
		private MainMenu JK;
		private SaveFileDialog WK;
		private OpenFileDialog DK;
		private Timer TK;
		private System.Windows.Forms.TabControl ZA;
		private System.Windows.Forms.TabPage KA;
		private DataGridView FA;
		private SplitContainer AA;
		private DataGridViewTextBoxColumn XA;

		// The return, its processor and views.
		private TaxEngineManager LX { get { return TaxApplication.CurrentEngineManager; } }
		private TaxProcessor O;
		private PN WZ;
		private DockingManager QZ;
		private JZ OZ;
		private App.Setup.DocumentExportBase YZ;
		private XZC XZ = new XZC();
		private int AZ;
		private string GZ;
		private StringCollection JM;
		// Page size handed to the views (DownloadManagerBase's target width and height).
		private int S = 850, E = 1100;

		// Menus and toolbar.
		private ToolStripMenuItem IA, C, EZ, RZ, HZ, VK, ZK;
		private ToolStripItem[] DA, TA;
		private KCX[] P = new KCX[12];
		private KCX MZ, UZ, FZ;
		// Indices in VA.Controls of the side-panel buttons WQ adds.
		private int YA, CA, PA, HA, EA, RA, VM, ZM, KM, UM, AM, FM, XM, GM, QM, LM, NM, OA;

		// Status bar painting (VW) and the browser HW and its neighbours start.
		private Brush[] T = new Brush[0];
		private Pen W = new Pen(Color.Black);
		private Brush D = new SolidBrush(Color.Black);
		private static string N;

		// Licence and use limits.
		private SeriousBit.Licensing.SerialsManager KZ;
		private bool JZ, LZ, R;
		private int TZ;

		// State flags.
		private bool DZ = true, A, Q, U, M, Z, BM, V;
		private float BZ;
		private int bj = 100;

		public GX(string[] args)
		{
			KJ();
			Closing += AW;
			Paint += FormPaint;
			UK.Paint += FormPaint;
			FK.Paint += FormPaint;
			XK.Paint += FormPaint;
			KK.DrawItem += VW;
			JG();
			AQ();
			NG();
			// The one licence manager: the licence dialog (PN, the start page's Update) and the use limits check with it.
			KZ = global::A.ZW.licenseManager = new SeriousBit.Licensing.SerialsManager(App.Tipping.LocalizedText.GetString(2024), App.Tipping.LocalizedText.GetString(2061));
			// The start page on CK (GX.LanguageAndDisplay updates it on a change of language): its recent return opens
			// through SB, its new-return buttons start one through CB.
			ZW start = new ZW(LX);
			start.CreateWorksheet += SB;
			start.Fill1040 += CB;
			CK.Controls.Add(start);
			if (args != null && args.Length > 0 && File.Exists(args[0]))
			{
				BL(args[0]);
			}
		}

		/// <summary>
		/// Lists the check's errors, or its warnings, in the grid under the form tabs.
		/// </summary>
		private void WX(StringCollection list, bool errors)
		{
			if (FA.Columns.Count == 0)
			{
				XA.Visible = true;
				XA.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				FA.Columns.Add(XA);
			}
			FA.Rows.Clear();
			FA.DefaultCellStyle.ForeColor = errors ? Color.DarkRed : SystemColors.WindowText;
			foreach (string text in list)
			{
				FA.Rows.Add(text);
			}
			AA.Panel2Collapsed = false;
			ZA.SelectedTab = KA;
		}

		// The toolbar and menu entries below carry only hidden captions; nothing in this
		// version says what they open, like the other empty entries of the menu (GX.ReturnsMgrAndHandlers).
		private void FW(object sender, EventArgs e)
		{
		}

		private void UW(object sender, EventArgs e)
		{
		}

		private void XW(object sender, EventArgs e)
		{
		}

		private void GW(object sender, EventArgs e)
		{
		}

		private void OX(object sender, EventArgs e)
		{
		}
	}
}

using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using ZenleRex.TaxEngine2021;

namespace A
{
	/// <summary>
	/// The filing wizard's designer half (QQ.PagesAndNetfile and QQ.Transmission hold its handlers; QQ.cs, another version, shows the start).
	/// Pages in order: options, federal details, the benefit's question, check, not eligible, errors, prompts, warnings, file, build,
	/// notice, NETFILE send, ImpôtNet send, filed, done. The captions are the program's hidden texts (none here).
	/// </summary>
	public partial class QQ
	{
		// The return's path (GX sets it before each wizard).
		public static string KG;
		private TaxEngineManager Z;
		private NetfileEfileHandlerInterface LM;
		private StringCollection K = new StringCollection(), A = new StringCollection(), M = new StringCollection();
		private ArrayList U = new ArrayList();
		// B: the page a redirect goes to (when L; N on Back); W: the page Back steps from; BG: RU's choice.
		private int B, W = -1;
		private int[] BG;
		private bool L, N, Q, UX, XG, JG, FG, GG, NG, QG, AG, RX, V;
		private string T = "", MG = "", D = "";

		private IContainer components;
		private WizardControl O;
		private WizardPage JP, FA, WP, AZ, P, C, NK, S, FK, AK, NP, AU, ZM, KK, VK;
		private RadioButton HA, EA, UZ, MZ, OF, YF, PM, OM, YM, IM, TM;
		private CheckBox KX, ZX, QA, PF, CX, FX, HM, CU, VM, WF;
		private Label KU, VX, EX, EZ, CM, RM, EM, SM, UM, GU, LX, QX;
		private LinkLabel TF;
		private TextBox YX, XK, KF, ZF, VF, DU;
		private Panel JA, BM, VU, RA, ZU, IU, AX, IF, TX, WM, DM, SU, XX, WA, DA, BA, BK;
		private Button BU, XM, DF;
		private QV UU;
		private WebBrowser NM;
		private RichTextBox TA;
		private ProgressBar MK;
		private ErrorProvider SX;
		private SaveFileDialog GA;
		private AJ WI;
		readonly Dictionary<WizardPage, EventHandler> enter = new Dictionary<WizardPage, EventHandler>(), next = new Dictionary<WizardPage, EventHandler>();

		public QQ() : this(false, false)
		{
		}

		public QQ(bool checkOption) : this(checkOption, false)
		{
		}

		/// <summary>As QQ.cs: RX checks the ImpôtNet choice (HA), V keeps it disabled (a refile).</summary>
		public QQ(bool checkOption, bool useSecondOption)
		{
			RX = checkOption;
			V = useSecondOption;
			InitializeComponent();
			ShowInTaskbar = false;
			Z = TaxApplication.CurrentEngineManager;
			LM = Z.NetfileEfileHandler;
			TaxProcessor.SkipWITBTest = false;
			// The benefit's question only where the return may claim it (QQ.cs).
			if (!LM.IsEligibleForWITB())
				O.WizardPages.Remove(WP);
			else
			{
				WI.MZ = Z;
				WI.KZ += YL;
			}
			// The proposed file: up to 8 characters of each name, in the NETFILE folder (QQ.cs InitializeWizard).
			string first = Z.GetString(KE.K(72), KE.K(19700)), second = Z.GetString(KE.K(72), KE.K(19722));
			string name = (first.Substring(0, Math.Min(8, first.Length)) + second.Substring(0, Math.Min(8, second.Length))).Replace(KE.K(19719), KE.K(146286)).Replace(KE.K(54698), KE.K(146286));
			XK.Text = ApplicationStorage.NetFileSaveDir + name.ToUpper() + KE.K(346305) + KE.K(120869);
		}

		/// <summary>The other language's captions: the hidden texts of this version's controls are not in the files.</summary>
		private void DG()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private WizardPage Page(EventHandler onEnter, EventHandler onNext, params Control[] controls)
		{
			WizardPage page = new WizardPage();
			int y = 8;
			foreach (Control c in controls)
			{
				c.Location = new Point(8, y);
				if (c.Width < 100 || c is Panel)
					c.Width = 560;
				y += c.Height + 4;
				page.Controls.Add(c);
			}
			if (onEnter != null)
				enter[page] = onEnter;
			if (onNext != null)
				next[page] = onNext;
			return page;
		}

		private static T In<T>(T panel, params Control[] controls) where T : Control
		{
			int y = 4;
			foreach (Control c in controls)
			{
				c.Location = new Point(4, y);
				y += c.Height + 2;
				panel.Controls.Add(c);
			}
			panel.Height = Math.Max(y, 24);
			return panel;
		}

		private void InitializeComponent()
		{
			components = new Container();
			SX = new ErrorProvider(components);
			GA = new SaveFileDialog();
			O = new WizardControl { Dock = DockStyle.Fill };
			KU = new Label(); VX = new Label(); EX = new Label(); EZ = new Label(); CM = new Label(); RM = new Label();
			EM = new Label(); SM = new Label(); UM = new Label(); GU = new Label(); LX = new Label { Visible = false }; QX = new Label { Visible = false };
			HA = new RadioButton(); EA = new RadioButton(); UZ = new RadioButton(); MZ = new RadioButton(); OF = new RadioButton(); YF = new RadioButton();
			PM = new RadioButton(); OM = new RadioButton(); YM = new RadioButton(); IM = new RadioButton(); TM = new RadioButton();
			KX = new CheckBox(); ZX = new CheckBox(); QA = new CheckBox(); PF = new CheckBox(); CX = new CheckBox(); FX = new CheckBox();
			HM = new CheckBox(); CU = new CheckBox(); VM = new CheckBox(); WF = new CheckBox();
			TF = new LinkLabel { Visible = false };
			YX = new TextBox { MaxLength = 9 }; XK = new TextBox { Width = 460 }; KF = new TextBox(); ZF = new TextBox(); VF = new TextBox(); DU = new TextBox { Width = 460 };
			BU = new Button(); XM = new Button();
			Button browse = new Button(), printNetfile = new Button(), printImpotNet = new Button();
			LinkLabel notice = new LinkLabel { Text = "?" };
			UU = new QV { Size = new Size(560, 200) };
			NM = new WebBrowser { Size = new Size(560, 200) };
			TA = new RichTextBox { Size = new Size(560, 200), ReadOnly = true };
			MK = new ProgressBar { Width = 560 };
			WA = new Panel { Height = 300 }; DA = new Panel { Height = 300 }; BA = new Panel { Height = 300 }; BK = new Panel { Height = 300, AutoScroll = true };
			DM = In(new Panel(), YM, IM, TM);
			DF = new KCX { Enabled = false };
			WM = In(new Panel(), PM, DM, OM, DF);
			RA = In(new Panel { Visible = false }, VM, WF, TF, WM);
			ZU = In(new Panel { Visible = false }, KX);
			IU = In(new Panel { Visible = false }, ZX);
			AX = In(new Panel(), CM);
			JA = In(new Panel(), ZU, IU, AX);
			BM = In(new Panel { Visible = false }, KU);
			VU = new Panel();
			IF = In(new Panel(), OF, YF, PF);
			TX = In(new Panel(), CX, YX);
			XX = In(new Panel { Visible = false }, browse);
			SU = In(new Panel { Visible = false }, KF, ZF, VF);

			HA.CheckedChanged += ZN;
			EA.CheckedChanged += HL;
			QA.CheckedChanged += SL;
			KX.CheckedChanged += OG;
			VM.CheckedChanged += AJ;
			WF.CheckedChanged += UB;
			TF.Click += KB;
			PM.CheckedChanged += MJ;
			YM.CheckedChanged += FJ;
			IM.CheckedChanged += XJ;
			TM.CheckedChanged += GJ;
			OM.CheckedChanged += UJ;
			DF.Click += ZB;
			PF.CheckedChanged += QN;
			CX.CheckedChanged += TN;
			YX.TextChanged += IN;
			FX.CheckedChanged += BB;
			browse.Click += GL;
			notice.LinkClicked += WJ;
			CU.CheckedChanged += SJ;
			BU.Click += TJ;
			printNetfile.Click += YJ;
			XM.Click += MN;
			printImpotNet.Click += YN;

			JP = Page(null, AN, EZ, VX, EX, EA, HA, QA, JA, RA, BM, VU);
			FA = Page(GN, null, IF, TX);
			FA.Name = KE.K(355454);
			WI = new AJ();
			WP = Page(OL, null, WI);
			AZ = Page(AQ, ZQ, TA, UZ, MZ);
			P = Page(MQ, UQ, WA);
			C = Page(FQ, XQ, DA);
			NK = Page(WL, DL, BK);
			S = Page(new EventHandler(GQ) + t, null, BA);
			FK = Page(LQ, null, XK, FX, XX);
			AK = Page(NQ, null, MK);
			NP = Page(null, null, RM, EM, notice, SM, HM);
			NP.Name = KE.K(357391);
			AU = Page(PJ, CJ, CU, SU, DU, BU, GU, UU, printNetfile);
			ZM = Page(VJ, RN, XM, UM, NM, printImpotNet);
			KK = Page(FL, null);
			VK = Page(UL, null, LX, QX);
			O.WizardPages.AddRange(new WizardPage[] { JP, FA, WP, AZ, P, C, NK, S, FK, AK, NP, AU, ZM, KK, VK });
			// The page's own Next runs first: it sets the redirect IQ applies.
			O.NextClick += (s, e) => { if (next.TryGetValue(O.WizardPages[O.SelectedIndex], out EventHandler h)) h(s, e); };
			O.NextClick += IQ;
			// NK's DL runs on Back as on Next: it records NK (W) for VL, which clears the redirect it sets.
			O.BackClick += (s, e) => { if (O.SelectedPage == NK) DL(s, e); };
			O.BackClick += VL;
			O.WizardPageEnter += EG;
			O.WizardPageLeave += RG;
			O.WizardPageEnter += (p, w) => { if (enter.TryGetValue(p, out EventHandler h)) h(p, EventArgs.Empty); };
			O.FinishClick += XL;
			O.CancelClick += TQ;
			O.CloseClick += ZL;
			Controls.Add(O);
			ClientSize = new Size(640, 560);
			StartPosition = FormStartPosition.CenterParent;
			Load += SG;
			Load += VN;
			Load += PG;
			Closing += ML;
			FormClosing += TB;
		}
	}
}

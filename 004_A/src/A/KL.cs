using System.Windows.Forms;
using ZenleRex;
using ZenleRex.Optimizers;

namespace A
{
	/// <summary>
	/// The couple optimizer's donation panel (ML's second): 005's DonationOptimizerUsage shares the gifts of
	/// Schedule 9 between the two returns. XA reads both returns, QA searches, NA sets the best shares, JA keeps
	/// them, DA puts back the shares read by XA.
	/// </summary>
	public class KL : UserControl, FW, IDonationOptimizerMgr
	{
		private CheckBox enableCheckBox = new CheckBox();
		private DonationOptimizerUsage optimizer;

		public event UW V;

		public KL()
		{
			optimizer = new DonationOptimizerUsage(this);
			Size = new System.Drawing.Size(404, 40);
			enableCheckBox.SetBounds(8, 8, 388, 24);
			Controls.Add(enableCheckBox);
		}

		public int BA => DonationOptimizerUsage.LoopSteps * 2 + 2;

		public bool WA => enableCheckBox.Checked;

		public void XA() => optimizer.Load();

		public void QA() => optimizer.Run();

		public void NA() => optimizer.RestoreClaims();

		public void JA() => optimizer.Execute();

		public void DA() => optimizer.ProposeClaims();

		public void UpdateProgress(int progress) => V?.Invoke(this, progress);

		public void InitBefore() { }

		public void InitAfter() { }
	}
}

using System.Windows.Forms;
using ZenleRex;
using ZenleRex.Optimizers;

namespace A
{
	/// <summary>
	/// The couple optimizer's medical-expense panel (ML's third): 005's MedicalOptimizerUsage (ClaimTransferOptimizer's
	/// twin) tries the claim on either return. XA reads both returns, QA searches, NA sets the best claims, JA keeps
	/// them, DA puts back the claims read by XA.
	/// </summary>
	public class UL : UserControl, FW, IMedicalOptimizerMgr
	{
		private CheckBox enableCheckBox = new CheckBox();
		private MedicalOptimizerUsage optimizer;

		public event UW V;

		public UL()
		{
			optimizer = new MedicalOptimizerUsage(this);
			Size = new System.Drawing.Size(404, 40);
			enableCheckBox.SetBounds(8, 8, 388, 24);
			Controls.Add(enableCheckBox);
		}

		public int BA => MedicalOptimizerUsage.LoopSteps * 2 + 2;

		public bool WA => enableCheckBox.Checked;

		public void XA() => optimizer.Initialize();

		public void QA() => optimizer.Run();

		public void NA() => optimizer.RestoreClaims();

		public void JA() => optimizer.Execute();

		public void DA() => optimizer.ProposeClaims();

		public void UpdateProgress(int progress) => V?.Invoke(this, progress);

		public void InitBefore() { }

		public void InitAfter() { }
	}
}

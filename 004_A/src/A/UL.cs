using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The couple optimizer's medical-expense panel (ML's third): ClaimTransferOptimizer tries the claim on
	/// either return. XA reads both returns, QA searches, NA sets the best claims, JA keeps them, DA undoes them.
	/// </summary>
	public class UL : UserControl, FW, NG
	{
		private CheckBox enableCheckBox = new CheckBox();
		private ClaimTransferOptimizer optimizer;

		public event UW V;

		public UL()
		{
			optimizer = new ClaimTransferOptimizer(this);
			Size = new System.Drawing.Size(404, 40);
			enableCheckBox.SetBounds(8, 8, 388, 24);
			Controls.Add(enableCheckBox);
		}

		public int BA => ClaimTransferOptimizer.StepCount * 2 + 2;

		public bool WA => enableCheckBox.Checked;

		public void XA() => optimizer.Initialize();

		public void QA() => optimizer.Optimize();

		public void NA() => optimizer.ApplyOptimizedValues();

		public void JA() => optimizer.CommitOptimizedValues();

		public void DA() => optimizer.RestoreOriginalValues();

		public void UpdateProgress(int progress) => V?.Invoke(this, progress);

		public void InitBefore() { }

		public void InitAfter() { }
	}
}

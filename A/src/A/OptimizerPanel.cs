using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// A couple optimizer panel of ML that runs one of 005's optimizers (KL, UL): an enable check box, and the steps
	/// ML calls. XA reads both returns, QA searches, NA sets the best claims, JA keeps them, DA puts back the claims
	/// read by XA. The optimizer reports through UpdateProgress (its host interface).
	/// </summary>
	public class OptimizerPanel : UserControl, FW
	{
		private CheckBox enableCheckBox = new CheckBox();
		private Action load, run, best, keep, undo;

		public event UW V;

		public OptimizerPanel()
		{
			Size = new System.Drawing.Size(404, 40);
			enableCheckBox.SetBounds(8, 8, 388, 24);
			Controls.Add(enableCheckBox);
		}

		/// <summary>The optimizer's loop steps and its five actions, as the panel's subclass makes it.</summary>
		protected void Use(int loopSteps, Action load, Action run, Action best, Action keep, Action undo)
		{
			BA = loopSteps * 2 + 2;
			this.load = load;
			this.run = run;
			this.best = best;
			this.keep = keep;
			this.undo = undo;
		}

		public int BA { get; private set; }

		public bool WA => enableCheckBox.Checked;

		public void XA() => load();

		public void QA() => run();

		public void NA() => best();

		public void JA() => keep();

		public void DA() => undo();

		public void UpdateProgress(int progress) => V?.Invoke(this, progress);

		public void InitBefore() { }

		public void InitAfter() { }
	}
}

using ZenleRex;
using ZenleRex.Optimizers;

namespace A
{
	/// <summary>
	/// The couple optimizer's donation panel (ML's second): 005's DonationOptimizerUsage shares the gifts of
	/// Schedule 9 between the two returns.
	/// </summary>
	public class KL : OptimizerPanel, IDonationOptimizerMgr
	{
		public KL()
		{
			DonationOptimizerUsage optimizer = new DonationOptimizerUsage(this);
			Use(DonationOptimizerUsage.LoopSteps, optimizer.Load, optimizer.Run, optimizer.RestoreClaims, optimizer.Execute, optimizer.ProposeClaims);
		}
	}
}

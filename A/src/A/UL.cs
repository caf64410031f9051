using ZenleRex;
using ZenleRex.Optimizers;

namespace A
{
	/// <summary>
	/// The couple optimizer's medical-expense panel (ML's third): 005's MedicalOptimizerUsage (ClaimTransferOptimizer's
	/// twin) tries the claim on either return.
	/// </summary>
	public class UL : OptimizerPanel, IMedicalOptimizerMgr
	{
		public UL()
		{
			MedicalOptimizerUsage optimizer = new MedicalOptimizerUsage(this);
			Use(MedicalOptimizerUsage.LoopSteps, optimizer.Initialize, optimizer.Run, optimizer.RestoreClaims, optimizer.Execute, optimizer.ProposeClaims);
		}
	}
}

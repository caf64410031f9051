/*
 * Forwards init callbacks to its Optimizer, tagging InitAfter as DONATE; progress updates are
 * ignored.
 */
using ZenleRex;

namespace ZenleRexForMac
{
	public class DonOptimizerEvents : IDonationOptimizerMgr
	{
		private Optimizer _optimizer;

		public DonOptimizerEvents (Optimizer parent)
		{
			_optimizer = parent;
		}

		public void UpdateProgress (int progress)
		{
		}

		public void InitBefore ()
		{
			_optimizer.InitBefore ();
		}

		public void InitAfter ()
		{
			_optimizer.InitAfter (Optimizer.OptimizerType.DONATE);
		}
	}
}

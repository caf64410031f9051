/*
 * Three callbacks a donation optimizer host implements: progress, before-init, after-init.
 */
namespace ZenleRex
{
	public interface IDonationOptimizerMgr
	{
		void UpdateProgress (int progress);

		void InitBefore ();

		void InitAfter ();
	}
}

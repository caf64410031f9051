/*
 * Three callbacks a medical optimizer host implements: progress, before-init, after-init.
 */
namespace ZenleRex
{
	public interface IMedicalOptimizerMgr
	{
		void UpdateProgress (int progress);

		void InitBefore ();

		void InitAfter ();
	}
}

using ZenleRex;

namespace ZenleRexForMac
{
	/// <summary>
	/// Forwards medical optimizer callbacks to the owning Optimizer, tagging InitAfter as MEDICAL.
	/// </summary>
	public class MedOptimizerEvents : IMedicalOptimizerMgr
	{
		private Optimizer _optimizer;
		public MedOptimizerEvents (Optimizer parent)
		{
			_optimizer = parent;
		}

		/// <summary>
		/// Progress reports are ignored.
		/// </summary>
		public void UpdateProgress (int progress)
		{
		}

		public void InitBefore ()
		{
			_optimizer.InitBefore ();
		}

		public void InitAfter ()
		{
			_optimizer.InitAfter (Optimizer.OptimizerType.MEDICAL);
		}
	}
}

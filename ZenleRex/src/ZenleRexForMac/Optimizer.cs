using System;
using AppKit;
using ZenleRex.TaxEngine2021;

namespace ZenleRexForMac
{
	/// <summary>
	/// The optimizer screen: the balances (refund less amount owing) of the return and of the spouse's, before
	/// and after the medical or the donation optimizer shares the claims.
	/// </summary>
	[Foundation.Register ("Optimizer")]
	public class Optimizer : NSWindowController
	{
		public enum OptimizerType
		{
			MEDICAL,
			DONATE
		}

		public double[] Before = new double[2];
		public double[] After = new double[2];
		public OptimizerType LastRun;

		public Optimizer (IntPtr handle) : base (handle)
		{
		}

		public Optimizer () : base ("Optimizer")
		{
		}

		public void InitBefore ()
		{
			Balances (Before);
		}

		public void InitAfter (OptimizerType type)
		{
			LastRun = type;
			Balances (After);
		}

		static void Balances (double[] b)
		{
			TaxEngineManager tp = TaxApplication.CurrentEngineManager;
			b[0] = Balance (tp);
			b[1] = tp.SpouseEngineMgr == null ? 0d : Balance (tp.SpouseEngineMgr);
		}

		static double Balance (TaxEngineManager m)
		{
			return m.GetValue ("UserTaxResult", "Line484") - m.GetValue ("UserTaxResult", "Line485");
		}
	}
}

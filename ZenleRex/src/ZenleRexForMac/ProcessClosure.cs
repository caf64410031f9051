using Foundation;
using ZenleRex.TaxEngine2021;
using ZenleRex;
using ZenleRexForMac;

namespace ZenleRexForMac
{
	//used for setting up client info in main gui
	public delegate void ProcessRequireRefresh (object sender);

	//use for returning process messages
	public delegate void ProcessReportError (object sender, TaxEngineSeverity sev, MSGID msgId);

	/// <summary>
	/// Same as ProcessReportError with extra text for the message.
	/// </summary>
	public delegate void ProcessReportError1 (object sender, TaxEngineSeverity sev, MSGID msgId, string info);

	//used for disabling next key or finish key
	public delegate void ProcessEnableNext (object sender, bool enable);

	/// <summary>
	/// Separate from ProcessEnableNext so the finish and next keys can be enabled independently.
	/// </summary>
	public delegate void ProcessEnableFinish (object sender, bool enable);
}

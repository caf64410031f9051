/*
 * Result codes for a data download. ReturnType holds request-level outcomes and SINLevelReturnType
 * holds per-SIN outcomes. TaxPayerData pairs a user id and its per-SIN code with the TDDDataRep
 * payload. In ZenleRex.TDD, TaxRowType names the slip and account kinds a row can hold. The last
 * three enums list leap-indicator, mode and stratum values.
 */
namespace ZenleRex
{
	public enum ReturnType
	{
		REQUEST_ACCEPTED,
		NOT_READY,
		FOUND,
		INVALID_REQUEST,
		INVALID_SP_ID,
		INVALID_TAX_YEAR,
		INVALID_TOKEN,
		INVALID_SIN,
		SERVICE_UNAVAILABLE,
		SYSTEM_BUSY,
		SYSTEM_ERROR,
		UNEXPECTED_ERROR
	}

	public enum SINLevelReturnType
	{
		FOUND,
		FOUND_INCOMPLETE,
		NO_DATA,
		ERROR
	}

	public struct TaxPayerData
	{
		public string user_id;
		public SINLevelReturnType code;
		public ZenleRex.TDD.Schema.TDDDataRep data_rep;
	}
}

namespace ZenleRex.TDD
{
	public enum TaxRowType
	{
		T4,
		T4A,
		T4E,
		T4AOAS,
		T4AP,
		T4RSP,
		T4RIF,
		T5007,
		T3,
		T5,
		T5008,
		T5013,
		T2202,
		T1204,
		RRSP,
		RC62,
		RC210,
		RRSPInfo,
		HBPInfo,
		LLPInfo,
		Instalment,
		HasEmail,
		HasDD,
		GSTHST,
		Tuition,
		ClientInfo,
		CapitalGainDeductions,
		CapitalGainLosses,
		NonCapitalLosses,
		PRPP,
		RENT_ASSIST,
		HasUnfiledReturns,
		LoadLogs,
		RRSPHistory,
		IsF266,
		RetMailInc,
		TuitProv,
		PostCode,
		CTCL,
		SelfEmpl_EI_Elc,
		NAC,
		DisabilityAmountEligibility,
		ABIL
	}

	public enum _LeapIndicator
	{
		NoWarning,
		LastMinute61,
		LastMinute59,
		Alarm
	}

	public enum _Mode
	{
		SymmetricActive,
		SymmetricPassive,
		Client,
		Server,
		Broadcast,
		Unknown
	}

	public enum _Stratum
	{
		Unspecified,
		PrimaryReference,
		SecondaryReference,
		Reserved
	}
}

using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace ZenleRex.TDD_SOAP
{
	[Serializable]
	[XmlType(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
	[GeneratedCode("xsd", "4.8.3928.0")]
	public enum BooleanCodeType
	{
		[XmlEnum("1")]
		Item1,
		[XmlEnum("0")]
		Item0
	}

	[Serializable]
	[GeneratedCode("xsd", "4.8.3928.0")]
	[XmlType(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
	[XmlRoot("DisabilityAmountEligibilityCode", Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0", IsNullable = false)]
	public enum DisabilityAmountEligibilityCodeType
	{
		SELF,
		[XmlEnum("SPOUSE-COMMON-LAW")]
		SPOUSECOMMONLAW,
		DEPENDENTS
	}

	[Serializable]
	[GeneratedCode("xsd", "4.8.3928.0")]
	[XmlType(Namespace = "http://www.cra-arc.gc.ca/xmlns/ccms/1-0-0")]
	[XmlRoot(Namespace = "http://www.cra-arc.gc.ca/xmlns/ccms/1-0-0", IsNullable = false)]
	public enum ProvinceTerritoryCode
	{
		ON,
		on,
		On,
		NS,
		ns,
		Ns,
		PE,
		pe,
		Pe,
		NB,
		nb,
		Nb,
		QC,
		qc,
		Qc,
		MB,
		mb,
		Mb,
		MA,
		ma,
		Ma,
		SK,
		sk,
		Sk,
		SA,
		sa,
		Sa,
		AB,
		ab,
		Ab,
		AL,
		al,
		Al,
		BC,
		bc,
		Bc,
		NT,
		nt,
		Nt,
		YT,
		yt,
		Yt,
		NL,
		nl,
		Nl,
		NF,
		nf,
		Nf,
		LB,
		lb,
		Lb,
		PQ,
		pq,
		Pq,
		QU,
		qu,
		Qu,
		NU,
		nu,
		Nu,
		NN,
		nn,
		Nn,
		US,
		us,
		Us,
		ZZ,
		zz,
		Zz
	}

	[Serializable]
	[GeneratedCode("xsd", "4.8.3928.0")]
	[XmlRoot("RefundSetoffCode", Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0", IsNullable = false)]
	[XmlType(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
	public enum RefundSetoffCodeType
	{
		INTERNAL,
		EXTERNAL,
		BOTH
	}

	[Serializable]
	[XmlType(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-1-0", AnonymousType = true)]
	[XmlRoot(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-1-0", IsNullable = false)]
	[GeneratedCode("xsd", "4.8.3928.0")]
	public enum ResultCode
	{
		FOUND,
		FOUND_INCOMPLETE,
		NO_DATA,
		ERROR
	}

	[Serializable]
	[XmlType(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
	[GeneratedCode("xsd", "4.8.3928.0")]
	public enum SlipVersionDescriptionType
	{
		Original,
		Amended
	}

	[Serializable]
	[XmlRoot(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-1-0", IsNullable = false)]
	[XmlType(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-1-0", AnonymousType = true)]
	[GeneratedCode("xsd", "4.8.3928.0")]
	public enum SubResultCode
	{
		SUMMARY_ERROR,
		CLIENT_ERROR,
		SLIPS_ERROR,
		CARRYOVER_ERROR,
		CORFILE_RETRIEVAL_ERROR,
		BNADDRESS_RETRIEVAL_ERROR,
		T2BALANCES_RETRIEVAL_ERROR,
		CORPBALANCES_RETRIEVAL_ERROR
	}
}

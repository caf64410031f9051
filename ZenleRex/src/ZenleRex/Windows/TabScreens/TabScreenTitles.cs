/*
 * Keeps the display titles of the tab screens as named string constants, so code can refer to a
 * screen's title by name instead of repeating the text.
 */
namespace ZenleRex.Windows.TabScreens
{
	 /// <summary>
	 /// Declared without an access modifier, so the class is internal and only code in this
	 /// assembly can use it; as const fields, the values are compiled into each place that reads
	 /// them.
	 /// </summary>
	 class TabScreenTitles
    {
		public const string Instructions = "Instructions";
		public const string TransmissionOptions = "Transmission Options";
		public const string InformationChanges = "Information changes";
		public const string GstClaim = "GST claim";
		public const string ExclusionList = "Exlusion list";
		public const string Errors = "Errors";
		public const string Prompts = "Prompts";
		public const string FilePathAndName = "File path and name";
		public const string CraTermsAndConditions = "CRA Terms and Conditions";
		public const string CraWebService = "CRA Web service";
		public const string NetfileReady = "Netfile Ready";
		public const string Payment = "Payment";
		public const string NetfileFail = "Netfile fail";
        public const string RrspContributionsSurvey = "RRSP contributions survey";
        public const string RrspDeductionsSurvey = "RRSP deductions survey";
        public const string RrspIncomeSurvey = "RRSP income survey";
        public const string DisabilityTaxCreditSurvey = "Disability Tax Credit survey";
        public const string MedicalExpensesSurvey = "Medical expenses survey";
    }
}

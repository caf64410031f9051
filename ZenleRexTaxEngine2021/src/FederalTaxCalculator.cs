namespace ZenleRex.TaxEngine2021
{
    /// <summary>The marital status codes of the return's identification (1 married ... 6 single).</summary>
    public static class FederalTaxCalculator
    {
        public enum enumUserMaritalStatus
        {
            Married = 1, CommonLaw, Widowed, Divorced, Separated, Single
        }

        public static string MaritalStatus(this enumUserMaritalStatus status)
        {
            return ((int)status).ToString();
        }
    }
}

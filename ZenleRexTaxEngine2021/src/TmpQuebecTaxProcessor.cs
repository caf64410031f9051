/*
 * Defines a Quebec tax processor whose income step is overridden with an empty body, so it
 * calculates nothing.
 */
namespace ZenleRex.TaxEngine2021
{
    public class TmpQuebecTaxProcessor : QuebecTaxProcessor
	{
        /// <summary>
        /// Only the engine manager comes from the caller; the base constructor always receives 0
        /// and false.
        /// </summary>
        public TmpQuebecTaxProcessor(TaxEngineManager currentEngineMgr) : base(currentEngineMgr, 0, false)
        {
        }
        #region Calculation
        /// <summary>
        /// The processAll flag is ignored.
        /// </summary>
        protected override void ProcessIncome(bool processAll)
        {
            //void
        }
        #endregion
    }
}

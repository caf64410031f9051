/*
 * Adds overridable accessors that write Line428 of the user tax result and read a column value
 * from TU, plus a private step that calls RecordIfModified.
 */
namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxProcessor : T5013ProcessorBase
    {
        #region Properties

        #region ON1206

        /// <summary>
        /// Has no getter, so overrides can change where the value is stored but callers cannot read
        /// it back here.
        /// </summary>
        protected virtual double T1206L428 { set => userTaxResult.Line428 = value; }
        protected virtual double T1206LineCol2 => TU;

        #endregion

        #endregion

        #region Public Functions

        #region USR: Q: WAS THE FORM MODIFIED?

        private void USR() { RecordIfModified(); }

        #endregion

        #endregion
    }
}

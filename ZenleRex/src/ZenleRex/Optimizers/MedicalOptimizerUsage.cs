using System;
using ZenleRex;
using ZenleRex.TaxEngine2021;
using static ZenleRex.TaxEngine2021.TaxDataRep;
using UserTaxSumRow = ZenleRex.TaxEngine2021.TaxDataRep.T4Row;

namespace ZenleRex.Optimizers
{
    class MedicalOptimizerUsage
    {
        // The single instance of the optimizer Manager responsible for the UI interactions
        private IMedicalOptimizerMgr m_optimizerMgr = null;

        // Temporary variables to hold the Medical Expenses line values
        public UserFederalTaxRow m_taxplayerMedicalRow = null;//Return (NOA)
        public UserFederalTaxRow m_spouseMedicalRow = null;//Spouse (NOA)

        public UserTaxResultRow m_taxplayerResultRow = null;//Return (AD)
        public UserTaxResultRow m_spouseResultRow = null;//Spouse (AD)

        // Temporary members that will be used to store node values during the algorithm's processing
        public Double m_taxplayerMedicalValue = 0;
        public Double m_spouseMedicalValue = 0;

        public Double m_initialTPPointsSP = 0;
        public Double m_initialTPPointsTR = 0;

        public Double m_initialSPPointsSP = 0;
        public Double m_initialSPPointsTR = 0;

        public Double m_currentTPPoints = 0;
        public Double m_currentSPPoints = 0;

        public Double m_currentTPValue = 0;
        public Double m_currentSPValue = 0;

        public Double m_initialValue = 0;

        public TaxEngineManager m_engineTP;
        public TaxEngineManager m_engineSP;

        public MedicalOptimizerUsage(IMedicalOptimizerMgr mgr)
        {
            m_optimizerMgr = mgr;
        }

        // Helper function for calculating the Taxplayer's and Spouse's Medical refund amount
        public Double CalculateMedicalRefundAmount(UserFederalTaxRow medExpenses, TaxEngineManager engine)
        {
            Double MaximumMedicalExpensesToDeductFortheTaxpayer = TaxGlobalContants.MedicalExpAtt;
            Double MaximumMedicalExpensesToDeductforDependants_Infirm = TaxGlobalContants.MedicalExpVan;
            Double MaximumMedicalExpensesToDeductforDependants = TaxGlobalContants.MedicalExpMov;

            return (medExpenses.Line330_A > MaximumMedicalExpensesToDeductFortheTaxpayer ? MaximumMedicalExpensesToDeductFortheTaxpayer : medExpenses.Line330_A) +
                   (medExpenses.Line330_A2 > MaximumMedicalExpensesToDeductFortheTaxpayer ? MaximumMedicalExpensesToDeductFortheTaxpayer : medExpenses.Line330_A2) +
                   (medExpenses.Line330_V > MaximumMedicalExpensesToDeductforDependants_Infirm ? MaximumMedicalExpensesToDeductforDependants_Infirm : medExpenses.Line330_V) +
                   (medExpenses.Line330_V2 > MaximumMedicalExpensesToDeductforDependants_Infirm ? MaximumMedicalExpensesToDeductforDependants_Infirm : medExpenses.Line330_V2) +
                   (medExpenses.Line330_M > MaximumMedicalExpensesToDeductforDependants ? MaximumMedicalExpensesToDeductforDependants : medExpenses.Line330_M) +
                   (medExpenses.Line330_M2 > MaximumMedicalExpensesToDeductforDependants ? MaximumMedicalExpensesToDeductforDependants : medExpenses.Line330_M2) + medExpenses.Line330_O + medExpenses.Line330QC + medExpenses.Line330_D + (engine.GetMultiValue(TaxDataTables.TAXSUM, UserTaxSumRow.COLUMN_VAL_1110) + engine.GetMultiValue(engine.DataCache.UserT4A, UserT4ARow.COLUMN_AMOUNT85)) - medExpenses.Line330_TF;
        }

        // Called one time before the algorithm processing starts.
        //
        public void Initialize()
        {
            // extreact taxplayer's and spouses medical line values
            m_engineTP = TaxApplication.CurrentEngineManager;
            m_engineSP = TaxApplication.EngineForId(m_engineTP.SpouseReturnId);
            m_taxplayerMedicalRow = m_engineTP.FedTables[TaxDataTables.FEDTAX].Rows[0] as UserFederalTaxRow;
            m_spouseMedicalRow = m_engineSP.FedTables[TaxDataTables.FEDTAX].Rows[0] as UserFederalTaxRow;

            // extreact taxplayer's and spouses result lines in the AD Tab
            m_taxplayerResultRow = m_engineTP.FedTables[TaxDataTables.TAXRESULT].Rows[0] as UserTaxResultRow;
            m_spouseResultRow = m_engineSP.FedTables[TaxDataTables.TAXRESULT].Rows[0] as UserTaxResultRow;

            // Calculate their maximum Medical Expense refund amount.
            m_taxplayerMedicalValue = CalculateMedicalRefundAmount(m_taxplayerMedicalRow, m_engineTP);
            m_spouseMedicalValue = CalculateMedicalRefundAmount(m_spouseMedicalRow, m_engineSP);

            InitializeClaims();
        }

        private void InitializeClaims()
        {
            m_initialTPPointsTR = m_taxplayerMedicalRow.Line330_TF;
            m_currentTPPoints = m_initialTPPointsTR;
            m_initialTPPointsSP = m_taxplayerMedicalRow.Line330_TP;

            m_initialSPPointsTR = m_spouseMedicalRow.Line330_TF;
            m_currentSPPoints = m_initialSPPointsTR;
            m_initialSPPointsSP = m_spouseMedicalRow.Line330_TP;

            // Store their their respective NOA values
            m_currentTPValue = m_taxplayerResultRow.Line484 - m_taxplayerResultRow.Line485;
            m_currentSPValue = m_spouseResultRow.Line484 - m_spouseResultRow.Line485;

            m_optimizerMgr.InitBefore();
            m_initialValue = Value;
        }


        private void Reset()
        {
            m_currentTPPoints = m_taxplayerMedicalRow.Line330_TF;
            m_currentSPPoints = m_spouseMedicalRow.Line330_TF;

            m_optimizerMgr.InitAfter();

            // all or nothing claim
            m_taxplayerMedicalRow.Line330_TF = m_initialTPPointsTR;
            m_taxplayerMedicalRow.Line330_TP = m_initialTPPointsSP;
            m_spouseMedicalRow.Line330_TF = m_initialSPPointsTR;
            m_spouseMedicalRow.Line330_TP = m_initialSPPointsSP;
        }

        private static Int32 m_loopSteps = 20;

        public static int LoopSteps
        {
            get { return m_loopSteps; }
        }

        // optimized value is the tax value 
        public Double Value
        {
            get
            {
                Double ret = 0.0;

                if (m_taxplayerResultRow.Line484 > m_taxplayerResultRow.Line485)
                    ret += m_taxplayerResultRow.Line484;
                else
                    ret -= m_taxplayerResultRow.Line485;

                if (m_spouseResultRow.Line484 > m_spouseResultRow.Line485)
                    ret += m_spouseResultRow.Line484;
                else
                    ret -= m_spouseResultRow.Line485;

                return ret;
            }
        }

        private void UpdateProgress(int ndx)
        {
            if (m_optimizerMgr != null)
                m_optimizerMgr.UpdateProgress(ndx);
        }

        // Helper functions for comparison of doubles.
        protected Boolean AlmostEqual(Double x, Double y)
        {
            return (x > y - 0.001 && x < y + 0.001);
        }

        protected Boolean IsLessThan(Double x, Double y)
        {
            return !AlmostEqual(x, y) && x < y;
        }

        protected Boolean IsGreaterThan(Double x, Double y)
        {
            return !AlmostEqual(x, y) && x > y;
        }

        private Boolean IsChanging(Double x, Double y)
        {
            if (x > 0 && y < 0)
                return true;

            if (x < 0 && y > 0)
                return false;

            return IsGreaterThan(x, y);
        }

        // Runs the optimization algorithm.
        //
        // Steps through the Spouse's and then the Taxpayer's medical claim amount and keeps
        // the transfer that gives the best combined value; if none improves on the initial value
        // the initial claims are restored.
        //
        public void Run()
        {
            try
            {
                Double optimizedValue = 0.0;
                Double bestTPPoints = 0.0;
                Double bestSPPoints = 0.0;
                int type = 0;

                // Set up the claim values to zero
                m_taxplayerMedicalRow.Line330_TF = 0;
                m_taxplayerMedicalRow.Line330_TP = 0;

                m_spouseMedicalRow.Line330_TF = 0;
                m_spouseMedicalRow.Line330_TP = 0;

                Double initialValue = Value;

                UpdateProgress(1);
                m_engineTP.SuspendProcessing();
                m_engineSP.SuspendProcessing();

                // iterate through the possible Spouse's claim values
                if (IsGreaterThan(m_spouseMedicalValue, 0.0))
                {
                    // find the increment using the SP full value and the number of steps
                    Double value = m_spouseMedicalValue / LoopSteps;
                    
                    for (int i = 0; i < LoopSteps; ++i)
                    {
                        m_spouseMedicalRow.Line330_TF = m_spouseMedicalRow.Line330_TF + value;
                        m_spouseMedicalRow.Line330_TP = m_spouseMedicalRow.Line330_TF;

                        m_engineSP.RefreshTable(TaxDataTables.FEDTAX);
                        m_engineTP.RefreshTable(TaxDataTables.FEDTAX);

                        UpdateProgress(i);

                        optimizedValue = Value;

                        // if new optimized value is better than the last swith the initial_value/current value to the new 
                        // one and store this iteration's claim value as the best
                        if (IsChanging(optimizedValue, initialValue))
                        {
                            initialValue = optimizedValue;
                            bestSPPoints = m_taxplayerMedicalRow.Line330_FS;
                            type = 1;
                        }
                    }
                }

                // Set up the claim values to zero
                m_taxplayerMedicalRow.Line330_TF = 0;
                m_taxplayerMedicalRow.Line330_TP = 0;

                m_spouseMedicalRow.Line330_TF = 0;
                m_spouseMedicalRow.Line330_TP = 0;

                // iterate through the possible Taxpayer's claim values
                if (IsGreaterThan(m_taxplayerMedicalValue, 0.0))
                {
                    Double value = m_taxplayerMedicalValue / LoopSteps;
                    for (int i = 0; i < LoopSteps; ++i)
                    {
                        m_taxplayerMedicalRow.Line330_TF = m_taxplayerMedicalRow.Line330_TF + value;
                        m_taxplayerMedicalRow.Line330_TP = m_taxplayerMedicalRow.Line330_TF;

                        m_engineTP.RefreshTable(TaxDataTables.FEDTAX);
                        m_engineSP.RefreshTable(TaxDataTables.FEDTAX);

                        UpdateProgress(i);

                        optimizedValue = Value;


                        // if new optimized value is better than the last swith the initial_value/current value to the new 
                        // one and store this iteration's claim value as the best
                        if (IsChanging(optimizedValue, initialValue))
                        {
                            initialValue = optimizedValue;
                            bestTPPoints = m_spouseMedicalRow.Line330_FS;

                            type = 2;
                        }
                    }
                }

                m_taxplayerMedicalRow.Line330_TF = 0;
                m_taxplayerMedicalRow.Line330_TP = 0;

                m_spouseMedicalRow.Line330_TF = 0;
                m_spouseMedicalRow.Line330_TP = 0;

                if (type == 1)
                {
                    m_spouseMedicalRow.Line330_TF = bestSPPoints;
                    m_spouseMedicalRow.Line330_TP = bestSPPoints;

                    m_engineSP.RefreshTable(TaxDataTables.FEDTAX);
                    m_engineTP.RefreshTable(TaxDataTables.FEDTAX);
                }
                else if (type == 2)
                {
                    m_taxplayerMedicalRow.Line330_TF = bestTPPoints;
                    m_taxplayerMedicalRow.Line330_TP = bestTPPoints;

                    m_engineTP.RefreshTable(TaxDataTables.FEDTAX);
                    m_engineSP.RefreshTable(TaxDataTables.FEDTAX);
                }
                else
                {
                    ProposeClaims();
                }

                if (!IsChanging(Value, m_initialValue))
                {
                    ProposeClaims();
                }

                UpdateProgress(1);

                Reset();
            }
            finally
            {
                m_engineSP.ResumeProcessing();
                m_engineTP.ResumeProcessing();
            }
        }

        public Double CurrentTPValue
        {
            get
            {
                Double ret = 0.0;

                if (m_taxplayerResultRow.Line484 > m_taxplayerResultRow.Line485)
                    ret += m_taxplayerResultRow.Line484;
                else
                    ret -= m_taxplayerResultRow.Line485;

                return ret;
            }
        }

        public Double CurrentSPValue
        {
            get
            {
                Double ret = 0.0;

                    if (m_spouseResultRow.Line484 > m_spouseResultRow.Line485)
                        ret += m_spouseResultRow.Line484;
                    else
                        ret -= m_spouseResultRow.Line485;

                return ret;
            }
        }

        public void RestoreClaims()
        {
            m_taxplayerMedicalRow.Line330_TF = m_currentTPPoints;
            m_taxplayerMedicalRow.Line330_TP = m_currentTPPoints;

            m_spouseMedicalRow.Line330_TF = m_currentSPPoints;
            m_spouseMedicalRow.Line330_TP = m_currentSPPoints;
        }

        public void ProposeClaims()
        {
            m_taxplayerMedicalRow.Line330_TF = m_initialTPPointsTR;
            m_taxplayerMedicalRow.Line330_TP = m_initialTPPointsSP;

            m_spouseMedicalRow.Line330_TF = m_initialSPPointsTR;
            m_spouseMedicalRow.Line330_TP = m_initialSPPointsSP;

            m_engineTP.RefreshTable(TaxDataTables.FEDTAX);
            m_engineSP.RefreshTable(TaxDataTables.FEDTAX);
        }

        public void Execute()
        {
            RestoreClaims();

            m_engineTP.ForceColumnChange(TaxDataTables.FEDTAX, UserFederalTaxRow.COLUMN_AMT330_TP, -1, m_taxplayerMedicalRow.Line330_TF);
            m_engineTP.ForceColumnChange(TaxDataTables.FEDTAX, UserFederalTaxRow.COLUMN_AMT330_PT, -1, m_taxplayerMedicalRow.Line330_TP);

            m_engineSP.ForceColumnChange(TaxDataTables.FEDTAX, UserFederalTaxRow.COLUMN_AMT330_TP, -1, m_spouseMedicalRow.Line330_TF);
            m_engineSP.ForceColumnChange(TaxDataTables.FEDTAX, UserFederalTaxRow.COLUMN_AMT330_PT, -1, m_spouseMedicalRow.Line330_TP);

            m_initialTPPointsTR = m_taxplayerMedicalRow.Line330_TF;
            m_initialTPPointsSP = m_taxplayerMedicalRow.Line330_TP;

            m_initialSPPointsTR = m_spouseMedicalRow.Line330_TF;
            m_initialSPPointsSP = m_spouseMedicalRow.Line330_TP;

            m_engineTP.RefreshTable(TaxDataTables.FEDTAX);
            m_engineSP.RefreshTable(TaxDataTables.FEDTAX);

            InitializeClaims();
        }
    }
}

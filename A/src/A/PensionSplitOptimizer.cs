/*
 * Searches for the amount PrimarySplit.L_E, as a share of PrimarySplit.L_C, that gives the highest
 * CombinedRefund over the primary and spouse returns, optionally less a 15 percent clawback
 * estimate. Initialize must run first: it picks the transferor and transferee returns, loads their
 * rows, fixes the adjustments and snapshots the election and amount. Optimize suspends processing,
 * sweeps the ratio in ever finer passes and refreshes both returns before each reading. It then
 * tunes the amount and leaves L_E at the chosen or starting amount. The Apply, Restore and Commit
 * methods write, undo or adopt the result.
 */
using static ZenleRex.TaxEngine2021.TaxDataRep;

namespace A
{
    /// <summary>
    /// Searches for the ratio of PrimarySplit.L_C, between 0 and 0.5, that gives the largest
    /// combined refund. Each pass narrows the step, and the search finishes with 0.1 and 0.01 steps
    /// on the amount itself.
    /// </summary>
    internal class PensionSplitOptimizer
    {
        /// <summary>
        /// Optimize picks SplitFound when the best amount exceeds 2 and NoSplit otherwise; the
        /// choice is made before the fallback to the starting amount, so SplitFound can come back
        /// even when that fallback happens.
        /// </summary>
        public enum OptimizationResult
        {
            SplitFound = 0,
            NoSplit = 1
        }

        /// <summary>
        /// Replaced by TaxProcessor.OAS_CLAWBACK_MAX, with the maximum by (TaxProcessor.OAS_CLAWBACK_MAX - TaxProcessor.OAS_CLAWBACK_MIN), in Initialize when WA() of that return
        /// reaches 75.
        /// </summary>
        private double transferorClawbackLimit = TaxProcessor.OAS_CLAWBACK_MAX;

        /// <summary>
        /// Income above this limit sets the transferee's excess straight to
        /// TransfereeClawbackMaximum in CombinedRefund.
        /// </summary>
        private double transfereeClawbackLimit = TaxProcessor.OAS_CLAWBACK_MAX;

        /// <summary>
        /// Caps the transferor's excess over TaxProcessor.OAS_CLAWBACK_MIN, so that side's clawback
        /// term never exceeds 15 percent of this value.
        /// </summary>
        public double TransferorClawbackMaximum = (TaxProcessor.OAS_CLAWBACK_MAX - TaxProcessor.OAS_CLAWBACK_MIN);

        public double TransfereeClawbackMaximum = (TaxProcessor.OAS_CLAWBACK_MAX - TaxProcessor.OAS_CLAWBACK_MIN);

        public bool ClawbackApplies = true;

        /// <summary>
        /// Initialize lowers this to 20, and Optimize sets it to 10 after its first pass; the 10
        /// stays on the instance, so a second Optimize without a new Initialize runs its first pass
        /// in 10 steps.
        /// </summary>
        public int Steps = 50;

        public TaxDataRep.T1032Row PrimarySplit;

        public TaxDataRep.T1032Row SpouseSplit;

        public TaxDataRep.UserTaxResultRow PrimaryResult;

        public TaxDataRep.UserTaxResultRow SpouseResult;

        public double PrimaryNetRefund;

        public double SpouseNetRefund;

        /// <summary>
        /// Snapshot that RestoreOriginal writes back to both split rows; CommitOptimizedAmount
        /// replaces it with the applied election and amount.
        /// </summary>
        public string OriginalElection;

        public double OriginalAmount;

        public double OptimizedAmount;

        private TaxEngineManager primaryReturn;

        private TaxEngineManager spouseReturn;

        private TaxEngineManager transferorReturn;

        private TaxEngineManager transfereeReturn;

        public TaxDataRep.UserNetIncomeRow TransferorIncome;

        public TaxDataRep.UserNetIncomeRow TransfereeIncome;

        /// <summary>
        /// Added to Line234 in CombinedRefund; it is computed once in Initialize, so it holds still
        /// while Optimize changes L_E.
        /// </summary>
        public double TransfereeAdjustment;

        private double transferorAdjustment;

        public bool IncludeTransferorClawback;

        public bool IncludeTransfereeClawback;

        public string PrimaryName;

        public string SpouseName;

        public bool Elected;

        /// <summary>
        /// Ratio of L_E to L_C for the best candidate so far; after the amount passes it is
        /// recomputed from the final amount.
        /// </summary>
        public double OptimizedRatio;

        private BG progress;

        public PensionSplitOptimizer(BG progress)
        {
            this.progress = progress;
        }

        public void Initialize()
        {
            TaxEngineManager primary = TaxApplication.CurrentEngineManager;
            TaxEngineManager spouse = TaxApplication.EngineForId(primary.SpouseReturnId);
            primaryReturn = primary;
            spouseReturn = spouse;
            PrimarySplit = primary.FedTables[KE.K(168794)].Rows[0] as TaxDataRep.T1032Row;
            SpouseSplit = spouse.FedTables[KE.K(168794)].Rows[0] as TaxDataRep.T1032Row;
            // With 20 steps the first Optimize pass tests 21 ratios from 0.5 down to 0, in steps
            // of 0.025.
            this.Steps = 20;
            // When IsChecked returns true for this pair on the primary return, the spouse is the
            // transferor and the primary is the transferee; otherwise it is the reverse.
            if (primary.IsChecked(KE.K(168794), KE.K(19693)))
            {
                transferorReturn = spouse;
                transfereeReturn = primary;
            }
            else
            {
                transferorReturn = primary;
                transfereeReturn = spouse;
            }
            TransferorIncome = transferorReturn.FedTables[KE.K(40846)].Rows[0] as TaxDataRep.UserNetIncomeRow;
            TransfereeIncome = transfereeReturn.FedTables[KE.K(40846)].Rows[0] as TaxDataRep.UserNetIncomeRow;
            transferorClawbackLimit = TaxProcessor.OAS_CLAWBACK_MAX;
            if (transferorReturn.UserAge >= 75)
            {
                transferorClawbackLimit = TaxProcessor.OAS_CLAWBACK_MAX;
                TransferorClawbackMaximum = (TaxProcessor.OAS_CLAWBACK_MAX - TaxProcessor.OAS_CLAWBACK_MIN);
            }
            if (transfereeReturn.UserAge >= 75)
            {
                transfereeClawbackLimit = TaxProcessor.OAS_CLAWBACK_MAX;
                TransfereeClawbackMaximum = (TaxProcessor.OAS_CLAWBACK_MAX - TaxProcessor.OAS_CLAWBACK_MIN);
            }
            // True when either side has WA() of at least 65 and its GK plus PrimarySplit.L_D
            // reaches TaxProcessor.OAS_CLAWBACK_MIN.
            ClawbackApplies = (transfereeReturn.UserAge >= 65 && TransfereeIncome.Line236 + PrimarySplit.L_D >= TaxProcessor.OAS_CLAWBACK_MIN)
                || (transferorReturn.UserAge >= 65 && TransferorIncome.Line236 + PrimarySplit.L_D >= TaxProcessor.OAS_CLAWBACK_MIN);
            // Line213 plus Line232, less the two GetValue amounts: 1000, 500, 200 and 100 give
            // 1200. The transferor's adjustment on the next line uses the same formula.
            TransfereeAdjustment = TransfereeIncome.Line213 + TransfereeIncome.Line232 - transfereeReturn.GetValue(KE.K(14489), KE.K(304965)) - transfereeReturn.GetValue(KE.K(14489), KE.K(304980));
            transferorAdjustment = TransferorIncome.Line213 + TransferorIncome.Line232 - transferorReturn.GetValue(KE.K(14489), KE.K(304965)) - transferorReturn.GetValue(KE.K(14489), KE.K(304980));
            PrimaryResult = primaryReturn.FedTables[KE.K(40946)].Rows[0] as TaxDataRep.UserTaxResultRow;
            SpouseResult = spouseReturn.FedTables[KE.K(40946)].Rows[0] as TaxDataRep.UserTaxResultRow;
            // Each name joins two GetString values with KE.K(19719) between them.
            PrimaryName = primaryReturn.GetString(KE.K(72), KE.K(19700)) + KE.K(19719) + primaryReturn.GetString(KE.K(72), KE.K(19722));
            SpouseName = spouseReturn.GetString(KE.K(72), KE.K(19700)) + KE.K(19719) + spouseReturn.GetString(KE.K(72), KE.K(19722));
            // Stays empty when PrimarySplit.IsL_E_1Null() is true, and RestoreOriginal then writes that
            // empty election back.
            OriginalElection = "";
            if (!PrimarySplit.IsL_E_1Null())
            {
                OriginalElection = PrimarySplit.L_E_1;
            }
            // OptimizedAmount starts equal to OriginalAmount, so ApplyOptimizedAmount before any
            // Optimize writes the current amount back.
            OptimizedAmount = (OriginalAmount = PrimarySplit.L_E);
            Elected = primaryReturn.IsChecked(KE.K(168794), KE.K(272649));
            // The net fields are a plain Line484 minus Line485: 300 and 100 give 200, where
            // PrimaryRefund gives 300.
            PrimaryNetRefund = PrimaryResult.Line484;
            PrimaryNetRefund -= PrimaryResult.Line485;
            SpouseNetRefund = SpouseResult.Line484;
            SpouseNetRefund -= SpouseResult.Line485;
        }

        /// <summary>
        /// Counts Line484 when it exceeds Line485 and minus Line485 otherwise, a tie included;
        /// SpouseRefund applies the same rule to the spouse's row.
        /// </summary>
        public double PrimaryRefund
        {
            get
            {
                double refund = 0d;
                if (PrimaryResult.Line484 > PrimaryResult.Line485)
                {
                    refund += PrimaryResult.Line484;
                }
                else
                {
                    refund -= PrimaryResult.Line485;
                }
                return refund;
            }
        }

        public double SpouseRefund
        {
            get
            {
                double refund = 0d;
                if (SpouseResult.Line484 > SpouseResult.Line485)
                {
                    refund += SpouseResult.Line484;
                }
                else
                {
                    refund -= SpouseResult.Line485;
                }
                return refund;
            }
        }

        /// <summary>
        /// The getter has side effects: it calls RefreshTable for both keys on both returns, so the
        /// value reflects the L_E just set. Optimize reads it once per candidate and then stores
        /// CombinedRefund without another refresh.
        /// </summary>
        public double RecalculatedRefund
        {
            get
            {
                primaryReturn.RefreshTable(KE.K(168794));
                spouseReturn.RefreshTable(KE.K(168794));
                primaryReturn.RefreshTable(KE.K(14489));
                spouseReturn.RefreshTable(KE.K(14489));
                return CombinedRefund;
            }
        }

        public double CurrentRefund
        {
            get
            {
                return RecalculatedRefund;
            }
        }

        /// <summary>
        /// Adds each return the way PrimaryRefund and SpouseRefund do. It then subtracts 15 percent
        /// of income over TaxProcessor.OAS_CLAWBACK_MIN for each side whose clawback is included. The excess is capped at
        /// that side's maximum, and is set to the maximum outright once income passes that side's
        /// limit. Income 1000 over TaxProcessor.OAS_CLAWBACK_MIN costs 150.
        /// </summary>
        public double CombinedRefund
        {
            get
            {
                double refund = 0d;
                if (PrimaryResult.Line484 > PrimaryResult.Line485)
                {
                    refund += PrimaryResult.Line484;
                }
                else
                {
                    refund -= PrimaryResult.Line485;
                }
                if (SpouseResult.Line484 > SpouseResult.Line485)
                {
                    refund += SpouseResult.Line484;
                }
                else
                {
                    refund -= SpouseResult.Line485;
                }
                // TransfereeAdjustment is fixed from Initialize, so only Line234 can move as L_E
                // changes during the search.
                double income = TransfereeIncome.Line234 + TransfereeAdjustment;
                if (IncludeTransfereeClawback && income > TaxProcessor.OAS_CLAWBACK_MIN)
                {
                    double excess = income - TaxProcessor.OAS_CLAWBACK_MIN;
                    // The limit check and the cap both apply: once income passes the limit, the
                    // excess is the maximum even when income minus the minimum is smaller.
                    if (income > transfereeClawbackLimit)
                    {
                        excess = TransfereeClawbackMaximum;
                    }
                    if (excess > TransfereeClawbackMaximum)
                    {
                        excess = TransfereeClawbackMaximum;
                    }
                    refund -= excess * 0.15;
                }
                income = TransferorIncome.Line234 + transferorAdjustment;
                if (IncludeTransferorClawback && income > TaxProcessor.OAS_CLAWBACK_MIN)
                {
                    double excess = income - TaxProcessor.OAS_CLAWBACK_MIN;
                    if (income > transferorClawbackLimit)
                    {
                        excess = TransferorClawbackMaximum;
                    }
                    if (excess > TransferorClawbackMaximum)
                    {
                        excess = TransferorClawbackMaximum;
                    }
                    refund -= excess * 0.15;
                }
                return refund;
            }
        }

        /// <summary>
        /// ignoreClawback drops both clawback terms; otherwise each term counts only for a return
        /// whose UserAge is at least 65.
        /// </summary>
        public OptimizationResult Optimize(bool ignoreClawback)
        {
            double ratio = 0.5;
            OptimizationResult result;
            try
            {
                IncludeTransferorClawback = (transferorReturn.UserAge >= 65 && !ignoreClawback);
                bool includeTransfereeClawback;
                if (transfereeReturn.UserAge >= 65)
                {
                    includeTransfereeClawback = !ignoreClawback;
                }
                else
                {
                    includeTransfereeClawback = false;
                }
                IncludeTransfereeClawback = includeTransfereeClawback;
                // Paired with the ResumeProcessing calls in the finally block, which run even if a
                // refresh throws.
                primaryReturn.SuspendProcessing();
                spouseReturn.SuspendProcessing();
                int progressStep = 0;
                // The starting refund, amount and election are kept so the result can fall back to
                // them when the gain is too small.
                double initialRefund = CurrentRefund;
                double initialAmount = PrimarySplit.L_E;
                string initialElection = (!PrimarySplit.IsL_E_1Null()) ? PrimarySplit.L_E_1 : "";
                // Every candidate is tested with the election set to KE.K(19954), whatever it held
                // before.
                PrimarySplit.L_E_1 = KE.K(19954);
                // Ratio 0.5 is the first best, and later candidates replace it only when strictly
                // better, so ties keep the ratio that was tested earlier.
                PrimarySplit.L_E = PrimarySplit.L_C * ratio;
                double bestRefund = RecalculatedRefund;
                OptimizedRatio = ratio;
                progress.UpdateProgress(progressStep++);
                double increment = ratio / Steps;
                for (int i = 0; i <= Steps; i++)
                {
                    double candidate = ratio - increment * i;
                    PrimarySplit.L_E = PrimarySplit.L_C * candidate;
                    if (bestRefund < RecalculatedRefund)
                    {
                        bestRefund = CombinedRefund;
                        OptimizedRatio = candidate;
                    }
                    progress.UpdateProgress(progressStep++);
                }
                Steps = 10;
                // Each later pass covers a window ten times narrower around the best ratio, capped
                // at 0.5 and stopping at a negative candidate. A best of 0.3 gives 0.35, 0.34 down
                // to 0.25 here. The next windows are 0.01, 0.001, 0.0001 and 0.00001 wide, each
                // tested in 10 steps.
                ratio = OptimizedRatio + 0.05;
                if (ratio > 0.5)
                {
                    ratio = 0.5;
                }
                increment = 0.1 / Steps;
                for (int j = 0; j <= Steps; j++)
                {
                    double candidate = ratio - increment * j;
                    if (candidate < 0d)
                    {
                        break;
                    }
                    PrimarySplit.L_E = PrimarySplit.L_C * candidate;
                    if (bestRefund < RecalculatedRefund)
                    {
                        bestRefund = CombinedRefund;
                        OptimizedRatio = candidate;
                    }
                    progress.UpdateProgress(progressStep++);
                }
                int steps = Steps;
                ratio = OptimizedRatio + 0.005;
                if (ratio > 0.5)
                {
                    ratio = 0.5;
                }
                increment = 0.01 / steps;
                for (int k = 0; k <= steps; k++)
                {
                    double candidate = ratio - increment * k;
                    if (candidate < 0d)
                    {
                        break;
                    }
                    PrimarySplit.L_E = PrimarySplit.L_C * candidate;
                    if (bestRefund < RecalculatedRefund)
                    {
                        bestRefund = CombinedRefund;
                        OptimizedRatio = candidate;
                    }
                    progress.UpdateProgress(progressStep++);
                }
                steps = Steps;
                ratio = OptimizedRatio + 0.0005;
                if (ratio > 0.5)
                {
                    ratio = 0.5;
                }
                increment = 0.001 / steps;
                for (int l = 0; l <= steps; l++)
                {
                    double candidate = ratio - increment * l;
                    if (candidate < 0d)
                    {
                        break;
                    }
                    PrimarySplit.L_E = PrimarySplit.L_C * candidate;
                    if (bestRefund < RecalculatedRefund)
                    {
                        bestRefund = CombinedRefund;
                        OptimizedRatio = candidate;
                    }
                    progress.UpdateProgress(progressStep++);
                }
                steps = Steps;
                ratio = OptimizedRatio + 5E-05;
                if (ratio > 0.5)
                {
                    ratio = 0.5;
                }
                increment = 0.0001 / steps;
                for (int m = 0; m <= steps; m++)
                {
                    double candidate = ratio - increment * m;
                    if (candidate < 0d)
                    {
                        break;
                    }
                    PrimarySplit.L_E = PrimarySplit.L_C * candidate;
                    if (bestRefund < RecalculatedRefund)
                    {
                        bestRefund = CombinedRefund;
                        OptimizedRatio = candidate;
                    }
                    progress.UpdateProgress(progressStep++);
                }
                steps = Steps;
                ratio = OptimizedRatio + 5E-06;
                if (ratio > 0.5)
                {
                    ratio = 0.5;
                }
                increment = 1E-05 / steps;
                for (int n = 0; n <= steps; n++)
                {
                    double candidate = ratio - increment * n;
                    if (candidate < 0d)
                    {
                        break;
                    }
                    PrimarySplit.L_E = PrimarySplit.L_C * candidate;
                    if (bestRefund < RecalculatedRefund)
                    {
                        bestRefund = CombinedRefund;
                        OptimizedRatio = candidate;
                    }
                    progress.UpdateProgress(progressStep++);
                }
                // bestAmount starts from the L_E that the last ratio pass left. The int cast drops
                // the fraction toward zero, so 1234.567 becomes 1234 and this loop tests 1234.1 to
                // 1235.1.
                double bestAmount = PrimarySplit.L_E;
                PrimarySplit.L_E = (int)PrimarySplit.L_E;
                for (int i = 0; i <= steps; i++)
                {
                    PrimarySplit.L_E += 0.1;
                    if (bestRefund < RecalculatedRefund)
                    {
                        bestRefund = CombinedRefund;
                        bestAmount = PrimarySplit.L_E;
                    }
                    progress.UpdateProgress(progressStep++);
                }
                PrimarySplit.L_E = bestAmount;
                bestAmount = PrimarySplit.L_E;
                // Starting 0.1 below the best and taking 21 steps of 0.01 covers best minus 0.09
                // to best plus 0.11: a best of 1234.5 tests 1234.41 to 1234.61.
                PrimarySplit.L_E -= 0.1;
                for (int i = 0; i <= steps * 2; i++)
                {
                    PrimarySplit.L_E += 0.01;
                    if (bestRefund < RecalculatedRefund)
                    {
                        bestRefund = CombinedRefund;
                        bestAmount = PrimarySplit.L_E;
                    }
                    progress.UpdateProgress(progressStep++);
                }
                PrimarySplit.L_E = bestAmount;
                OptimizedRatio = bestAmount / PrimarySplit.L_C;
                bestRefund = CurrentRefund;
                OptimizationResult outcome;
                // An amount of 2 or less becomes 0 in OptimizedAmount, but L_E keeps the searched
                // value unless a later check changes it.
                if (bestAmount <= 2d)
                {
                    bestAmount = 0d;
                    outcome = OptimizationResult.NoSplit;
                }
                else
                {
                    outcome = OptimizationResult.SplitFound;
                }
                // The search result is kept only when it beats the starting refund by at least
                // 0.05. A start of 1000 and a best of 1000.04 fall back, which restores the
                // amount, the election and the ratio.
                if (initialRefund > bestRefund - 0.05)
                {
                    PrimarySplit.L_E = initialAmount;
                    PrimarySplit.L_E_1 = initialElection;
                    OptimizedRatio = initialAmount / PrimarySplit.L_C;
                    bestAmount = initialAmount;
                }
                if (PrimarySplit.L_E < 0d)
                {
                    PrimarySplit.L_E = 0d;
                    SpouseSplit.L_E = 0d;
                    bestAmount = 0d;
                }
                OptimizedAmount = bestAmount;
                result = outcome;
            }
            finally
            {
                primaryReturn.ResumeProcessing();
                spouseReturn.ResumeProcessing();
            }
            return result;
        }

        /// <summary>
        /// Sets the election and amount on both rows directly and then through ForceColumnChange on
        /// both returns, so each side gets the same amount.
        /// </summary>
        public void ApplyOptimizedAmount()
        {
            PrimarySplit.L_E_1 = KE.K(19954);
            SpouseSplit.L_E_1 = KE.K(19954);
            PrimarySplit.L_E = OptimizedAmount;
            SpouseSplit.L_E = OptimizedAmount;
            primaryReturn.ForceColumnChange(KE.K(168794), KE.K(304995), -1, KE.K(19954));
            spouseReturn.ForceColumnChange(KE.K(168794), KE.K(304995), -1, KE.K(19954));
            primaryReturn.ForceColumnChange(KE.K(168794), KE.K(305006), -1, OptimizedAmount);
            spouseReturn.ForceColumnChange(KE.K(168794), KE.K(305006), -1, OptimizedAmount);
        }

        /// <summary>
        /// Writes the snapshot to both rows directly, with no ForceColumnChange or refresh, unlike
        /// ApplyOptimizedAmount.
        /// </summary>
        public void RestoreOriginal()
        {
            PrimarySplit.L_E_1 = OriginalElection;
            PrimarySplit.L_E = OriginalAmount;
            SpouseSplit.L_E_1 = OriginalElection;
            SpouseSplit.L_E = OriginalAmount;
        }

        /// <summary>
        /// Makes the applied election and amount the new snapshot, so a later RestoreOriginal
        /// returns to the committed values.
        /// </summary>
        public void CommitOptimizedAmount()
        {
            ApplyOptimizedAmount();
            OriginalElection = KE.K(19954);
            OriginalAmount = OptimizedAmount;
        }
    }
}

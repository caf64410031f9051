using static ZenleRex.TaxEngine2021.TaxDataRep;
using System.Data;
using System.Runtime.CompilerServices;

namespace A
{
    /// <summary>
    /// Searches for the split of a transferable claim between two returns that gives the largest
    /// combined refund. Each Optimize call tries stepCount amounts on the spouse side with the
    /// primary at zero, then does the same the other way round.
    /// </summary>
    internal class ClaimTransferOptimizer
    {
        private NG progress;

        public PTA PrimaryClaim;

        public PTA SpouseClaim;

        public KYA PrimaryResult;

        public KYA SpouseResult;

        public double PrimaryMaximum;

        public double SpouseMaximum;

        public double PrimaryNetRefund;

        public double SpouseNetRefund;

        public double OriginalPrimaryAmount;

        public double OriginalPrimaryClaimed;

        public double OriginalSpouseAmount;

        public double OriginalSpouseClaimed;

        public double OptimizedPrimaryAmount;

        public double OptimizedSpouseAmount;

        public double OriginalCombinedRefund;

        public GLM PrimaryReturn;

        public GLM SpouseReturn;

        public ClaimTransferOptimizer(NG progress)
        {
            this.progress = progress;
        }

        private static int stepCount = 20;

        /// <summary>
        /// Each pair of fields is capped at its own limit before adding. With firstLimit 1000, CA
        /// 1500 and RA 400, the first two terms give 1000 + 400 = 1400. GM is subtracted from the
        /// capped sum plus JM, KM, BM and the two SF amounts.
        /// </summary>
        public double GetMaximumClaim(PTA claim, GLM taxReturn)
        {
            double firstLimit = ANM.MedicalExpAtt;
            double secondLimit = ANM.MedicalExpVan;
            double thirdLimit = ANM.MedicalExpMov;
            return (claim.Line330_A > firstLimit ? firstLimit : claim.Line330_A) + (claim.Line330_A2 > firstLimit ? firstLimit : claim.Line330_A2) + (claim.Line330_V > secondLimit ? secondLimit : claim.Line330_V) + (claim.Line330_V2 > secondLimit ? secondLimit : claim.Line330_V2) + (claim.Line330_M > thirdLimit ? thirdLimit : claim.Line330_M) + (claim.Line330_M2 > thirdLimit ? thirdLimit : claim.Line330_M2) + claim.Line330_O + claim.Line330QC + claim.Line330_D + (taxReturn.GetMultiValue(KE.K(16992), KE.K(304910)) + taxReturn.GetMultiValue((DataTable)taxReturn.DataCache.UserT4A, KE.K(15687))) - claim.Line330_TF;
        }

        /// <summary>
        /// Must run before Optimize or any refund property. It binds the claim and result rows of
        /// both returns and records their starting values.
        /// </summary>
        public void Initialize()
        {
            this.PrimaryReturn = PQM.CurrentEngineManager;
            this.SpouseReturn = PQM.EngineForId(this.PrimaryReturn.SpouseReturnId);
            PrimaryClaim = this.PrimaryReturn.FedTables[KE.K(40992)].Rows[0] as PTA;
            SpouseClaim = this.SpouseReturn.FedTables[KE.K(40992)].Rows[0] as PTA;
            PrimaryResult = this.PrimaryReturn.FedTables[KE.K(40946)].Rows[0] as KYA;
            SpouseResult = this.SpouseReturn.FedTables[KE.K(40946)].Rows[0] as KYA;
            PrimaryMaximum = GetMaximumClaim(PrimaryClaim, this.PrimaryReturn);
            SpouseMaximum = GetMaximumClaim(SpouseClaim, this.SpouseReturn);
            SaveOriginalValues();
        }

        private void SaveOriginalValues()
        {
            // Optimized amounts start equal to the originals, so calling ApplyOptimizedValues
            // before any Optimize writes the starting GM back.
            OptimizedPrimaryAmount = OriginalPrimaryAmount = PrimaryClaim.Line330_TF;
            OriginalPrimaryClaimed = PrimaryClaim.Line330_TP;
            OptimizedSpouseAmount = OriginalSpouseAmount = SpouseClaim.Line330_TF;
            OriginalSpouseClaimed = SpouseClaim.Line330_TP;
            PrimaryNetRefund = PrimaryResult.Line484;
            PrimaryNetRefund -= PrimaryResult.Line485;
            SpouseNetRefund = SpouseResult.Line484;
            SpouseNetRefund -= SpouseResult.Line485;
            progress.InitBefore();
            OriginalCombinedRefund = CombinedRefund;
        }

        /// <summary>
        /// Keeps the winning GM values as the optimized amounts, then puts both claims back to
        /// their starting values. No XU call is made here, so the results still hold the last
        /// recalculation.
        /// </summary>
        private void RestoreAfterOptimization()
        {
            OptimizedPrimaryAmount = PrimaryClaim.Line330_TF;
            OptimizedSpouseAmount = SpouseClaim.Line330_TF;
            progress.InitAfter();
            PrimaryClaim.Line330_TF = OriginalPrimaryAmount;
            PrimaryClaim.Line330_TP = OriginalPrimaryClaimed;
            SpouseClaim.Line330_TF = OriginalSpouseAmount;
            SpouseClaim.Line330_TP = OriginalSpouseClaimed;
        }

        public static int StepCount
        {
            get
            {
                return stepCount;
            }
        }

        /// <summary>
        /// A return counts its HZ when HZ exceeds SZ, and minus its SZ otherwise. HZ 300 with SZ 0
        /// adds 300, and HZ 0 with SZ 200 subtracts 200. When HZ equals SZ, SZ is subtracted.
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
                return refund;
            }
        }

        private void ReportProgress(int step)
        {
            if (this.progress != null)
            {
                this.progress.UpdateProgress(step);
            }
        }

        /// <summary>
        /// Doubles within 0.001 of each other count as equal, so recalculation noise does not pick
        /// a new best.
        /// </summary>
        protected bool AreEqual(double first, double second)
        {
            return first > second - 0.001 && first < second + 0.001;
        }

        protected bool IsLess(double first, double second)
        {
            return !AreEqual(first, second) && first < second;
        }

        protected bool IsGreater(double first, double second)
        {
            return !AreEqual(first, second) && first > second;
        }

        /// <summary>
        /// A positive refund always beats a negative one, whatever their sizes. Otherwise the
        /// candidate must be larger by more than 0.001.
        /// </summary>
        private bool IsBetter(double candidate, double current)
        {
            if (candidate > 0d && current < 0d)
            {
                return true;
            }
            if (candidate < 0d && current > 0d)
            {
                return false;
            }
            return IsGreater(candidate, current);
        }

        public void Optimize()
        {
            // The finally block calls AU on both returns even when a recalculation throws, pairing
            // with the KU calls below.
            try
            {
                double bestSpouseAmount = 0d;
                double bestPrimaryAmount = 0d;
                int bestOption = 0;
                // Both claims start from zero so that each sweep measures one side alone.
                PrimaryClaim.Line330_TF = 0d;
                PrimaryClaim.Line330_TP = 0d;
                SpouseClaim.Line330_TF = 0d;
                SpouseClaim.Line330_TP = 0d;
                double refund;
                double bestRefund = CombinedRefund;
                ReportProgress(1);
                PrimaryReturn.SuspendProcessing();
                SpouseReturn.SuspendProcessing();
                if (IsGreater(SpouseMaximum, 0d))
                {
                    // With SpouseMaximum 2000 and 20 steps, the spouse claim tries 100, 200, up to
                    // 2000. Zero itself is not tried in this loop.
                    double spouseStep = SpouseMaximum / stepCount;
                    for (int i = 0; i < stepCount; i++)
                    {
                        SpouseClaim.Line330_TF += spouseStep;
                        SpouseClaim.Line330_TP = SpouseClaim.Line330_TF;
                        // Both returns are recalculated after every change, since the refund of
                        // either one can move.
                        SpouseReturn.RefreshTable(KE.K(40992));
                        PrimaryReturn.RefreshTable(KE.K(40992));
                        ReportProgress(i);
                        refund = CombinedRefund;
                        if (IsBetter(refund, bestRefund))
                        {
                            bestRefund = refund;
                            bestSpouseAmount = PrimaryClaim.Line330_FS;
                            bestOption = 1;
                        }
                    }
                }
                // Clearing both sides again keeps the second sweep from starting on top of the
                // first sweep's last amount.
                PrimaryClaim.Line330_TF = 0d;
                PrimaryClaim.Line330_TP = 0d;
                SpouseClaim.Line330_TF = 0d;
                SpouseClaim.Line330_TP = 0d;
                if (IsGreater(PrimaryMaximum, 0d))
                {
                    double primaryStep = PrimaryMaximum / stepCount;
                    for (int i = 0; i < stepCount; i++)
                    {
                        PrimaryClaim.Line330_TF += primaryStep;
                        PrimaryClaim.Line330_TP = PrimaryClaim.Line330_TF;
                        PrimaryReturn.RefreshTable(KE.K(40992));
                        SpouseReturn.RefreshTable(KE.K(40992));
                        ReportProgress(i);
                        refund = CombinedRefund;
                        if (IsBetter(refund, bestRefund))
                        {
                            bestRefund = refund;
                            bestPrimaryAmount = SpouseClaim.Line330_FS;
                            bestOption = 2;
                        }
                    }
                }
                PrimaryClaim.Line330_TF = 0d;
                PrimaryClaim.Line330_TP = 0d;
                SpouseClaim.Line330_TF = 0d;
                SpouseClaim.Line330_TP = 0d;
                // Option 0 means no trial beat the baseline, so the starting values come back.
                switch (bestOption)
                {
                    case 1:
                        SpouseClaim.Line330_TF = bestSpouseAmount;
                        SpouseClaim.Line330_TP = bestSpouseAmount;
                        SpouseReturn.RefreshTable(KE.K(40992));
                        PrimaryReturn.RefreshTable(KE.K(40992));
                        break;
                    case 2:
                        PrimaryClaim.Line330_TF = bestPrimaryAmount;
                        PrimaryClaim.Line330_TP = bestPrimaryAmount;
                        PrimaryReturn.RefreshTable(KE.K(40992));
                        SpouseReturn.RefreshTable(KE.K(40992));
                        break;
                    default:
                        RestoreOriginalValues();
                        break;
                }
                // A winning split is still dropped unless it beats the refund recorded when
                // Initialize or CommitOptimizedValues last ran.
                if (!IsBetter(CombinedRefund, OriginalCombinedRefund))
                {
                    RestoreOriginalValues();
                }
                ReportProgress(1);
                // Optimize leaves the claims at their starting values. The result lives only in
                // OptimizedPrimaryAmount and OptimizedSpouseAmount until ApplyOptimizedValues or
                // CommitOptimizedValues uses it.
                RestoreAfterOptimization();
            }
            finally
            {
                SpouseReturn.ResumeProcessing();
                PrimaryReturn.ResumeProcessing();
            }
        }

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

        public void ApplyOptimizedValues()
        {
            PrimaryClaim.Line330_TF = OptimizedPrimaryAmount;
            PrimaryClaim.Line330_TP = OptimizedPrimaryAmount;
            SpouseClaim.Line330_TF = OptimizedSpouseAmount;
            SpouseClaim.Line330_TP = OptimizedSpouseAmount;
        }

        public void RestoreOriginalValues()
        {
            PrimaryClaim.Line330_TF = OriginalPrimaryAmount;
            PrimaryClaim.Line330_TP = OriginalPrimaryClaimed;
            SpouseClaim.Line330_TF = OriginalSpouseAmount;
            SpouseClaim.Line330_TP = OriginalSpouseClaimed;
            PrimaryReturn.RefreshTable(KE.K(40992));
            SpouseReturn.RefreshTable(KE.K(40992));
        }

        /// <summary>
        /// Writes the optimized amounts through EM, then makes them the new originals. A later
        /// RestoreOriginalValues therefore returns to the committed state. SaveOriginalValues runs
        /// last so the stored refunds match the recalculated returns.
        /// </summary>
        public void CommitOptimizedValues()
        {
            ApplyOptimizedValues();
            PrimaryReturn.ForceColumnChange(KE.K(40992), KE.K(304923), -1, PrimaryClaim.Line330_TF);
            PrimaryReturn.ForceColumnChange(KE.K(40992), KE.K(304944), -1, PrimaryClaim.Line330_TP);
            SpouseReturn.ForceColumnChange(KE.K(40992), KE.K(304923), -1, SpouseClaim.Line330_TF);
            SpouseReturn.ForceColumnChange(KE.K(40992), KE.K(304944), -1, SpouseClaim.Line330_TP);
            OriginalPrimaryAmount = PrimaryClaim.Line330_TF;
            OriginalPrimaryClaimed = PrimaryClaim.Line330_TP;
            OriginalSpouseAmount = SpouseClaim.Line330_TF;
            OriginalSpouseClaimed = SpouseClaim.Line330_TP;
            PrimaryReturn.RefreshTable(KE.K(40992));
            SpouseReturn.RefreshTable(KE.K(40992));
            SaveOriginalValues();
        }
    }
}

/*
 * Searches for a GM value on one of two returns that gives the highest CombinedRefund over
 * PrimaryReturn and SpouseReturn. Initialize must run first: it loads both returns, the first PTA
 * and result row of each, and each side's maximum, and then snapshots the starting values.
 * Optimize sweeps one side's GM at a time and calls XU on both returns after each step. It keeps
 * the best amounts in the Optimized fields and then sets the rows back. CommitOptimizedValues
 * hands those amounts to EM and takes a new snapshot.
 */
using ZenleRex.TaxEngine2021.TaxDataRep;
using System.Data;
using System.Runtime.CompilerServices;

namespace A
{
    internal class ClaimTransferOptimizer
    {
        private NG progress;

        public PTA PrimaryClaim;

        public PTA SpouseClaim;

        public TaxDataRep.UserTaxResultRow PrimaryResult;

        public TaxDataRep.UserTaxResultRow SpouseResult;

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

        public TaxEngineManager PrimaryReturn;

        public TaxEngineManager SpouseReturn;

        /// <summary>
        /// progress must not be null once Initialize, Optimize or CommitOptimizedValues runs,
        /// because SaveOriginalValues and RestoreAfterOptimization call it directly; only
        /// ReportProgress checks for null.
        /// </summary>
        public ClaimTransferOptimizer(NG progress)
        {
            this.progress = progress;
        }

        /// <summary>
        /// Static, so all instances share it; each sweep divides a side's maximum by it, so 20
        /// steps over a maximum of 1000 try 50, 100 and so on up to 1000.
        /// </summary>
        private static int stepCount = 20;

        /// <summary>
        /// Sums CA and RA each capped at ANM.N, HA and VM each capped at ANM.B, and EA and ZM each
        /// capped at ANM.W, then adds JM, KM, BM and the two taxReturn.SF results uncapped, and
        /// subtracts the GM already on the row. With a cap of 500, a CA of 800 counts as 500 and a
        /// CA of 300 counts as 300.
        /// </summary>
        public double GetMaximumClaim(PTA claim, TaxEngineManager taxReturn)
        {
            double firstLimit = ANM.N;
            double secondLimit = ANM.B;
            double thirdLimit = ANM.W;
            return (claim.CA > firstLimit ? firstLimit : claim.CA) + (claim.RA > firstLimit ? firstLimit : claim.RA) + (claim.HA > secondLimit ? secondLimit : claim.HA) + (claim.VM > secondLimit ? secondLimit : claim.VM) + (claim.EA > thirdLimit ? thirdLimit : claim.EA) + (claim.ZM > thirdLimit ? thirdLimit : claim.ZM) + claim.JM + claim.KM + claim.BM + (taxReturn.SF(KE.K(16992), KE.K(304910)) + taxReturn.SF((DataTable)taxReturn.DM.UserT4A, KE.K(15687))) - claim.GM;
        }

        /// <summary>
        /// The maximums are computed while GM still holds the amount already on each row, so that
        /// amount is taken off them; the snapshot comes last and holds those same starting values.
        /// </summary>
        public void Initialize()
        {
            this.PrimaryReturn = TaxApplication.PK;
            this.SpouseReturn = TaxApplication.ZA(this.PrimaryReturn.FA);
            PrimaryClaim = this.PrimaryReturn.TM[KE.K(40992)].Rows[0] as PTA;
            SpouseClaim = this.SpouseReturn.TM[KE.K(40992)].Rows[0] as PTA;
            PrimaryResult = this.PrimaryReturn.TM[KE.K(40946)].Rows[0] as TaxDataRep.UserTaxResultRow;
            SpouseResult = this.SpouseReturn.TM[KE.K(40946)].Rows[0] as TaxDataRep.UserTaxResultRow;
            PrimaryMaximum = GetMaximumClaim(PrimaryClaim, this.PrimaryReturn);
            SpouseMaximum = GetMaximumClaim(SpouseClaim, this.SpouseReturn);
            SaveOriginalValues();
        }

        /// <summary>
        /// GM goes into both the Original and Optimized fields, so the Optimized values start equal
        /// to the untouched row. The net fields are plain HZ minus SZ: with HZ 300 and SZ 100 the
        /// net is 200, where CombinedRefund counts 300. OriginalCombinedRefund is the bar Optimize
        /// must beat before it keeps a change.
        /// </summary>
        private void SaveOriginalValues()
        {
            OptimizedPrimaryAmount = OriginalPrimaryAmount = PrimaryClaim.GM;
            OriginalPrimaryClaimed = PrimaryClaim.QM;
            OptimizedSpouseAmount = OriginalSpouseAmount = SpouseClaim.GM;
            OriginalSpouseClaimed = SpouseClaim.QM;
            PrimaryNetRefund = PrimaryResult.HZ;
            PrimaryNetRefund -= PrimaryResult.SZ;
            SpouseNetRefund = SpouseResult.HZ;
            SpouseNetRefund -= SpouseResult.SZ;
            progress.XA();
            OriginalCombinedRefund = CombinedRefund;
        }

        /// <summary>
        /// GM is read before the reset so the Optimized fields keep what Optimize settled on; the
        /// rows then get their snapshot back with no XU call after it.
        /// </summary>
        private void RestoreAfterOptimization()
        {
            OptimizedPrimaryAmount = PrimaryClaim.GM;
            OptimizedSpouseAmount = SpouseClaim.GM;
            progress.GA();
            PrimaryClaim.GM = OriginalPrimaryAmount;
            PrimaryClaim.QM = OriginalPrimaryClaimed;
            SpouseClaim.GM = OriginalSpouseAmount;
            SpouseClaim.QM = OriginalSpouseClaimed;
        }

        public static int StepCount
        {
            get
            {
                return stepCount;
            }
        }

        /// <summary>
        /// Each side counts HZ when HZ exceeds SZ and minus SZ otherwise, a tie included: primary
        /// HZ 300 and SZ 0 plus spouse HZ 0 and SZ 120 gives 180.
        /// </summary>
        public double CombinedRefund
        {
            get
            {
                double refund = 0d;
                if (PrimaryResult.HZ > PrimaryResult.SZ)
                {
                    refund += PrimaryResult.HZ;
                }
                else
                {
                    refund -= PrimaryResult.SZ;
                }
                if (SpouseResult.HZ > SpouseResult.SZ)
                {
                    refund += SpouseResult.HZ;
                }
                else
                {
                    refund -= SpouseResult.SZ;
                }
                return refund;
            }
        }

        private void ReportProgress(int step)
        {
            if (this.progress != null)
            {
                this.progress.FA(step);
            }
        }

        /// <summary>
        /// Values less than 0.001 apart count as equal: 1.0005 equals 1.0, 1.002 does not. IsLess
        /// and IsGreater exclude this band, so a gain under 0.001 is never an improvement.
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
        /// Opposite signs are settled first: a positive candidate beats a negative current, and a
        /// negative one never beats a positive one. Zero on either side and matching signs fall
        /// through to IsGreater.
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

        /// <summary>
        /// Each sweep starts both rows at zero and moves one side only, so a winning sweep leaves
        /// only that side with a nonzero GM; bestOption is 0 for no gain, 1 for the spouse sweep
        /// and 2 for the primary sweep.
        /// </summary>
        public void Optimize()
        {
            try
            {
                double bestSpouseAmount = 0d;
                double bestPrimaryAmount = 0d;
                int bestOption = 0;
                PrimaryClaim.GM = 0d;
                PrimaryClaim.QM = 0d;
                SpouseClaim.GM = 0d;
                SpouseClaim.QM = 0d;
                double refund;
                // The baseline is read from the result rows as they stand, since no XU has run
                // since the rows were zeroed.
                double bestRefund = CombinedRefund;
                ReportProgress(1);
                PrimaryReturn.KU();
                SpouseReturn.KU();
                if (IsGreater(SpouseMaximum, 0d))
                {
                    double spouseStep = SpouseMaximum / stepCount;
                    for (int i = 0; i < stepCount; i++)
                    {
                        SpouseClaim.GM += spouseStep;
                        // QM is kept equal to GM at every step, and XU runs on both returns before
                        // CombinedRefund is read.
                        SpouseClaim.QM = SpouseClaim.GM;
                        SpouseReturn.XU(KE.K(40992));
                        PrimaryReturn.XU(KE.K(40992));
                        ReportProgress(i);
                        refund = CombinedRefund;
                        if (IsBetter(refund, bestRefund))
                        {
                            bestRefund = refund;
                            bestSpouseAmount = PrimaryClaim.LM;
                            bestOption = 1;
                        }
                    }
                }
                // Both rows go back to zero so the primary sweep runs without the spouse's last
                // step; it replaces the spouse winner only when IsBetter holds.
                PrimaryClaim.GM = 0d;
                PrimaryClaim.QM = 0d;
                SpouseClaim.GM = 0d;
                SpouseClaim.QM = 0d;
                if (IsGreater(PrimaryMaximum, 0d))
                {
                    double primaryStep = PrimaryMaximum / stepCount;
                    for (int i = 0; i < stepCount; i++)
                    {
                        PrimaryClaim.GM += primaryStep;
                        PrimaryClaim.QM = PrimaryClaim.GM;
                        PrimaryReturn.XU(KE.K(40992));
                        SpouseReturn.XU(KE.K(40992));
                        ReportProgress(i);
                        refund = CombinedRefund;
                        if (IsBetter(refund, bestRefund))
                        {
                            bestRefund = refund;
                            bestPrimaryAmount = SpouseClaim.LM;
                            bestOption = 2;
                        }
                    }
                }
                PrimaryClaim.GM = 0d;
                PrimaryClaim.QM = 0d;
                SpouseClaim.GM = 0d;
                SpouseClaim.QM = 0d;
                switch (bestOption)
                {
                    case 1:
                        SpouseClaim.GM = bestSpouseAmount;
                        SpouseClaim.QM = bestSpouseAmount;
                        SpouseReturn.XU(KE.K(40992));
                        PrimaryReturn.XU(KE.K(40992));
                        break;
                    case 2:
                        PrimaryClaim.GM = bestPrimaryAmount;
                        PrimaryClaim.QM = bestPrimaryAmount;
                        PrimaryReturn.XU(KE.K(40992));
                        SpouseReturn.XU(KE.K(40992));
                        break;
                    default:
                        RestoreOriginalValues();
                        break;
                }
                // A result no better than the baseline from Initialize or the last commit is
                // dropped, and the snapshot is put back through RestoreOriginalValues.
                if (!IsBetter(CombinedRefund, OriginalCombinedRefund))
                {
                    RestoreOriginalValues();
                }
                ReportProgress(1);
                RestoreAfterOptimization();
            }
            finally
            {
                SpouseReturn.AU();
                PrimaryReturn.AU();
            }
        }

        public double PrimaryRefund
        {
            get
            {
                double refund = 0d;
                if (PrimaryResult.HZ > PrimaryResult.SZ)
                {
                    refund += PrimaryResult.HZ;
                }
                else
                {
                    refund -= PrimaryResult.SZ;
                }
                return refund;
            }
        }

        public double SpouseRefund
        {
            get
            {
                double refund = 0d;
                if (SpouseResult.HZ > SpouseResult.SZ)
                {
                    refund += SpouseResult.HZ;
                }
                else
                {
                    refund -= SpouseResult.SZ;
                }
                return refund;
            }
        }

        /// <summary>
        /// QM takes the same optimized amount as GM, so any separate claimed value is lost; no XU
        /// runs here.
        /// </summary>
        public void ApplyOptimizedValues()
        {
            PrimaryClaim.GM = OptimizedPrimaryAmount;
            PrimaryClaim.QM = OptimizedPrimaryAmount;
            SpouseClaim.GM = OptimizedSpouseAmount;
            SpouseClaim.QM = OptimizedSpouseAmount;
        }

        /// <summary>
        /// Unlike RestoreAfterOptimization, this also calls XU on both returns after restoring.
        /// </summary>
        public void RestoreOriginalValues()
        {
            PrimaryClaim.GM = OriginalPrimaryAmount;
            PrimaryClaim.QM = OriginalPrimaryClaimed;
            SpouseClaim.GM = OriginalSpouseAmount;
            SpouseClaim.QM = OriginalSpouseClaimed;
            PrimaryReturn.XU(KE.K(40992));
            SpouseReturn.XU(KE.K(40992));
        }

        /// <summary>
        /// After EM gets both values for each return, the written amounts become the originals, and
        /// SaveOriginalValues takes a fresh snapshot and baseline, so a later Optimize or restore
        /// measures against the committed state.
        /// </summary>
        public void CommitOptimizedValues()
        {
            ApplyOptimizedValues();
            PrimaryReturn.EM(KE.K(40992), KE.K(304923), -1, PrimaryClaim.GM);
            PrimaryReturn.EM(KE.K(40992), KE.K(304944), -1, PrimaryClaim.QM);
            SpouseReturn.EM(KE.K(40992), KE.K(304923), -1, SpouseClaim.GM);
            SpouseReturn.EM(KE.K(40992), KE.K(304944), -1, SpouseClaim.QM);
            OriginalPrimaryAmount = PrimaryClaim.GM;
            OriginalPrimaryClaimed = PrimaryClaim.QM;
            OriginalSpouseAmount = SpouseClaim.GM;
            OriginalSpouseClaimed = SpouseClaim.QM;
            PrimaryReturn.XU(KE.K(40992));
            SpouseReturn.XU(KE.K(40992));
            SaveOriginalValues();
        }
    }
}

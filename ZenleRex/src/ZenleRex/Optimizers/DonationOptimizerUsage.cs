/*
 * Searches for the split of donation claims between a taxpayer's and a spouse's returns, and for
 * the part to carry to next year, that gives the highest combined result on the two tax engines.
 * Load reads both engines' Schedule 9 and tax result rows, works out each person's available
 * amount and then calls Initialize, which records the starting transfer values and score. Run
 * writes trial values straight into the shared Schedule 9 rows and scores each trial through
 * Value, CurrentValue or SpouseCurrentValue. It keeps the best result in the m_current fields and
 * puts the rows back through Reset. Execute then writes those kept values into the engines and
 * re-initializes.
 */
using System;
using System.Text;
using ZenleRex.TaxEngine2021;
using ZenleRex;
using static ZenleRex.TaxEngine2021.TaxDataRep;
using UserTaxSumRow = ZenleRex.TaxEngine2021.TaxDataRep.T4Row;
using Schedule12Row = ZenleRex.TaxEngine2021.TaxDataRep.T5013Row;
using Schedule9Row = ZenleRex.TaxEngine2021.TaxDataRep.S9ItemsRow;

namespace ZenleRex.Optimizers
{
    /// <summary>
    /// Holds three sets of transfer values: initial ones read at Initialize, current ones found by
    /// Run, and whatever the rows hold during a search. Load must run before any other member,
    /// because the engine and row fields start null.
    /// </summary>
    class DonationOptimizerUsage
    {
        public string TaxpayerName = "";
        public string SpouseName = "";
        /// <summary>
        /// Display text of each available amount, set through FormatAmount during Load.
        /// </summary>
        public string TaxpayerAvailableText = "";
        public string SpouseAvailableText = "";

		//tax engine

        public UserSchedule9Row m_taxpayerRow;//taxpayer
		/// <summary>
		/// Row 0 of each Schedule 9 table. Run writes trial ToSp, FromSp, Claim and ToNextY values
		/// into these rows directly, so they hold search values until Reset.
		/// </summary>
		public UserSchedule9Row m_spouseRow;//spouse

		/// <summary>
		/// Row 0 of each engine's tax result table. Line484 and Line485 are read from these rows
		/// after each refresh to score a trial.
		/// </summary>
		public UserTaxResultRow m_taxpayerResult;//taxpayer
		public UserTaxResultRow m_spouseResult;//spouse

        /// <summary>
        /// Donation amount each person can claim or transfer, computed in Load and floored at zero.
        /// </summary>
        public Double m_taxpayerAvailable = 0;
        public Double m_spouseAvailable = 0;

        /// <summary>
        /// Line484 minus Line485 from each result row, set in Initialize.
        /// </summary>
        public Double m_taxpayerBalance = 0;
        public Double m_spouseBalance = 0;
        /// <summary>
        /// Initial values are the ToSp and ToNextY the rows held at Initialize, and they are what
        /// ProposeClaims and Reset write back. Current values take the rows' values at the end of
        /// Run and are what RestoreClaims and Execute apply.
        /// </summary>
        public Double m_initialTPToSpouse = 0;
        public Double m_initialTPToNextYear = 0;
        public Double m_initialSPToSpouse = 0;
        public Double m_initialSPToNextYear = 0;
        public Double m_currentTPToSpouse = 0;
        public Double m_currentTPToNextYear = 0;
        public Double m_currentSPToSpouse = 0;
        public Double m_currentSPToNextYear = 0;
        /// <summary>
        /// Score from Value at Initialize. Run falls back to the initial claims whenever its result
        /// scores below this.
        /// </summary>
        public Double m_initialValue = 0;

        private TaxEngineManager m_engineTP = null;
        private TaxEngineManager m_engineSP = null;
        /// <summary>
        /// Receives InitBefore, InitAfter and progress calls.
        /// </summary>
        private IDonationOptimizerMgr m_optimizerMgr = null;

        public DonationOptimizerUsage(IDonationOptimizerMgr mgr)
        {
            m_optimizerMgr = mgr;
        }

        public void Load()
        {
            m_engineTP = TaxApplication.CurrentEngineManager;
            // The spouse engine is looked up through the taxpayer engine's SpouseReturnId.
            m_engineSP = TaxApplication.EngineForId(m_engineTP.SpouseReturnId);
            m_taxpayerRow = m_engineTP.FedTables[TaxDataTables.SCHEDULE9].Rows[0] as UserSchedule9Row;
            m_spouseRow = m_engineSP.FedTables[TaxDataTables.SCHEDULE9].Rows[0] as UserSchedule9Row;

            m_taxpayerResult = m_engineTP.FedTables[TaxDataTables.TAXRESULT].Rows[0] as UserTaxResultRow;
            m_spouseResult = m_engineSP.FedTables[TaxDataTables.TAXRESULT].Rows[0] as UserTaxResultRow;

            TaxpayerName = m_engineTP.GetString(TaxDataTables.USERINFO, UserInfoRow.COLUMN_NAME) + " " + m_engineTP.GetString(TaxDataTables.USERINFO, UserInfoRow.COLUMN_LASTNAME);
            SpouseName = m_engineSP.GetString(TaxDataTables.USERINFO, UserInfoRow.COLUMN_NAME) + " " + m_engineSP.GetString(TaxDataTables.USERINFO, UserInfoRow.COLUMN_LASTNAME);

            // Available amount is four table values plus FromLastY, minus what the row already
            // sends to the spouse and to next year. Example: table values summing to 1500, with
            // FromLastY 200, ToSp 300 and ToNextY 0, give 1400.
            m_taxpayerAvailable = m_engineTP.GetMultiValue(TaxDataTables.TAXSUM, UserTaxSumRow.COLUMN_VAL_1013);
                    m_taxpayerAvailable += m_engineTP.GetMultiValue(TaxDataTables.USERTAX, UserTaxSumRow.COLUMN_VAL_1013);
                    m_taxpayerAvailable += m_engineTP.GetMultiValue(TaxDataTables.SCHEDULE12, Schedule12Row.COLUMN_VAL_1026);
                    m_taxpayerAvailable += m_engineTP.GetMultiValue(TaxDataTables.DONATIONS, Schedule9Row.COLUMN_VAL_2056);
                    m_taxpayerAvailable += m_taxpayerRow.FromLastY;
                    m_taxpayerAvailable -= m_taxpayerRow.ToSp;
                    m_taxpayerAvailable -= m_taxpayerRow.ToNextY;
                                
            // A negative sum, as when existing transfers exceed the sources, becomes 0, so Run
            // skips that person's transfer pass.
            if (m_taxpayerAvailable < 0)
                m_taxpayerAvailable = 0;

            m_spouseAvailable = m_engineSP.GetMultiValue(TaxDataTables.TAXSUM, UserTaxSumRow.COLUMN_VAL_1013);
                    m_spouseAvailable += m_engineSP.GetMultiValue(TaxDataTables.USERTAX, UserTaxSumRow.COLUMN_VAL_1013);
                    m_spouseAvailable += m_engineSP.GetMultiValue(TaxDataTables.SCHEDULE12, Schedule12Row.COLUMN_VAL_1026);
                    m_spouseAvailable += m_engineSP.GetMultiValue(TaxDataTables.DONATIONS, Schedule9Row.COLUMN_VAL_2056);
                    m_spouseAvailable += m_spouseRow.FromLastY;
                    m_spouseAvailable -= m_spouseRow.ToSp;
                    m_spouseAvailable -= m_spouseRow.ToNextY;
                
            if (m_spouseAvailable < 0)
                m_spouseAvailable = 0;

            TaxpayerAvailableText = FormatAmount(m_taxpayerAvailable);
            SpouseAvailableText = FormatAmount(m_spouseAvailable);

            // Initialize reads the rows and results set above, so it has to come last.
            Initialize();
        }

        private void Initialize()
        {
            // Current and initial values start out equal, so calling RestoreClaims before any Run
            // reapplies the rows' own values.
            m_currentTPToSpouse = m_initialTPToSpouse = m_taxpayerRow.ToSp;
            m_currentTPToNextYear = m_initialTPToNextYear = m_taxpayerRow.ToNextY;

            m_currentSPToSpouse = m_initialSPToSpouse = m_spouseRow.ToSp;
            m_currentSPToNextYear = m_initialSPToNextYear = m_spouseRow.ToNextY;

            m_taxpayerBalance = m_taxpayerResult.Line484;
            m_taxpayerBalance -= m_taxpayerResult.Line485;

            m_spouseBalance = m_spouseResult.Line484;
            m_spouseBalance -= m_spouseResult.Line485;
 
            // Value refreshes Schedule 9 on both engines, so this baseline reflects the rows as
            // they were read here.
            m_initialValue = Value;
            m_optimizerMgr.InitBefore();
        }

        private void Reset()
        {
            // Captures the search result from the rows before they are put back to the initial
            // values.
            m_currentTPToSpouse = m_taxpayerRow.ToSp;
            m_currentTPToNextYear = m_taxpayerRow.ToNextY;

            m_currentSPToSpouse = m_spouseRow.ToSp;
            m_currentSPToNextYear = m_spouseRow.ToNextY;

            // InitAfter is called while the rows still hold the proposed values; they are reset
            // only after it returns.
            m_optimizerMgr.InitAfter();

            m_taxpayerRow.ToSp = m_initialTPToSpouse;
            m_taxpayerRow.ToNextY = m_initialTPToNextYear;

            m_spouseRow.ToSp = m_initialSPToSpouse;
            m_spouseRow.ToNextY = m_initialSPToNextYear;
        }

        /// <summary>
        /// Default number of steps each transfer pass divides the available amount into.
        /// </summary>
        private const Int32 DefaultLoopSteps = 20;

        /// <summary>
        /// Static, so the step count that Run adjusts is shared by all instances; each Run sets it
        /// back to the default at its start.
        /// </summary>
        public static Int32 m_loopSteps = DefaultLoopSteps;

        public static int LoopSteps
        {
            get { return m_loopSteps; }
        }

        /// <summary>
        /// Tolerance of 0.001 on either side, open at both ends. IsLessThan and IsGreaterThan
        /// return false inside it, so 0.0005 does not count as greater than 0.
        /// </summary>
        protected bool AlmostEqual(Double x, Double y)
        {
            return (x > y - 0.001 && x < y + 0.001);
        }

        protected bool IsLessThan(Double x, Double y)
        {
            return !AlmostEqual(x, y) && x < y;
        }

        protected bool IsGreaterThan(Double x, Double y)
        {
            return !AlmostEqual(x, y) && x > y;
        }

        /// <summary>
        /// Combined score of both returns. For each return, Line484 is added when it exceeds
        /// Line485, otherwise Line485 is subtracted. Example: 800 against 0 and 0 against 300 give
        /// 800 - 300 = 500, while 100 against 100 counts as -100. Each read refreshes Schedule 9 on
        /// both engines, so the score follows the rows' latest values.
        /// </summary>
        public Double Value
        {
            get
            {
                Double ret = 0.0;
                m_engineTP.RefreshTable(TaxDataTables.SCHEDULE9);
                m_engineSP.RefreshTable(TaxDataTables.SCHEDULE9);

                if (m_taxpayerResult.Line484 > m_taxpayerResult.Line485)
                {
                    ret += m_taxpayerResult.Line484;
                }
                else
                {
                    ret -= m_taxpayerResult.Line485;
                }

                if (m_spouseResult.Line484 > m_spouseResult.Line485)
                {
                    ret += m_spouseResult.Line484;
                }
                else
                {
                    ret -= m_spouseResult.Line485;
                }

                return ret;
            }
        }

        private void UpdateProgress(int ndx)
        {
            if (m_optimizerMgr != null)
                m_optimizerMgr.UpdateProgress(ndx);
        }

        public void Run()
        {
            try
            {
                // Restores the default step count, since an earlier Run may have changed the
                // shared value.
                m_loopSteps = DefaultLoopSteps;
                double bestTPDonations = 0;
                double bestSPDonations = 0;
                int type = 0;
                // Clears transfers in both directions and next-year amounts before taking the
                // baseline score.
                m_taxpayerRow.ToSp = 0;
                m_taxpayerRow.FromSp = 0;
                m_taxpayerRow.ToNextY = 0;
                m_spouseRow.ToSp = 0;
                m_spouseRow.FromSp = 0;
                m_spouseRow.ToNextY = 0;

                // Engine processing stays suspended for the whole search and is resumed in
                // finally, even if a step throws.
                m_engineTP.SuspendProcessing();
                m_engineSP.SuspendProcessing();

                Double initialValue = Value;

                UpdateProgress(1);

                // Pass 1 moves the spouse's amount to the taxpayer. It scores a full transfer,
                // then no transfer, then a series of steps. Ties go to the later trial, because
                // every comparison uses <=.
                if (IsGreaterThan(m_spouseAvailable, 0))
                {
                    m_spouseRow.ToSp = m_spouseAvailable;
                    m_spouseRow.Claim = 0;
                    m_taxpayerRow.FromSp = m_spouseAvailable;
                    m_taxpayerRow.Claim = m_taxpayerAvailable + m_spouseAvailable;
                    //--
                    Double value = Value;
                    if (initialValue <= value)
                    {
                        initialValue = value;
                        bestTPDonations = m_taxpayerRow.FromSp;
                        type = 1;
                    }
                    // The no-transfer trial also puts ToSp back to 0, which the stepping loop
                    // below counts up from.
                    m_spouseRow.ToSp = 0;
                    m_spouseRow.Claim = m_spouseAvailable;
                    m_taxpayerRow.FromSp = 0;
                    m_taxpayerRow.Claim = m_taxpayerAvailable;
                    //----
                    value = Value;
                    if (initialValue <= value)
                    {
                        initialValue = value;
                        bestTPDonations = 0;
                        type = 1;
                    }
                    //--

                    Double units = m_spouseAvailable / m_loopSteps;

                    // For large amounts the step size becomes 100, with at most 70 steps. Example:
                    // 5000 available gives 250 per step at 20 steps, so it becomes 50 steps of
                    // 100. 10000 would give 100 steps, which is capped to 70 steps of about
                    // 142.86.
                    if (units > 200)
                    {
                        units = 100;
                        m_loopSteps = (int)(m_spouseAvailable / 100);
                        if (m_loopSteps > 70)
                        {
                            m_loopSteps = 70; units = m_spouseAvailable / m_loopSteps;
                        }
                    }
                    // Runs m_loopSteps + 1 trials, and the last one sets the full amount. Example:
                    // 4050 gives 40 steps of 100, reaching 4000 at i = 39, so the final trial uses
                    // 4050.
                    for (int i = 0; i <= m_loopSteps; ++i)
                    {
                        if (i == m_loopSteps)
                        {
                            m_spouseRow.ToSp = m_spouseAvailable;
                            m_spouseRow.Claim = 0;
                            m_taxpayerRow.FromSp = m_spouseAvailable;
                            m_taxpayerRow.Claim = m_taxpayerAvailable + m_spouseAvailable;
                        }
                        else
                        {
                            m_spouseRow.ToSp = m_spouseRow.ToSp + units;
                            m_spouseRow.Claim = m_spouseAvailable - m_spouseRow.ToSp;
                            m_taxpayerRow.FromSp = m_spouseRow.ToSp;
                            m_taxpayerRow.Claim = m_taxpayerAvailable + m_spouseRow.ToSp;
                        }

                        value = Value;

                        if (initialValue <= value)
                        {
                            initialValue = value;
                            bestTPDonations = m_taxpayerRow.FromSp;

                            type = 1;
                        }

                        UpdateProgress(i);
                    }
                }

                m_taxpayerRow.ToSp = 0;
                m_taxpayerRow.FromSp = 0;
                m_taxpayerRow.Claim = m_taxpayerAvailable;
                m_taxpayerRow.ToNextY = 0;
                m_spouseRow.ToSp = 0;
                m_spouseRow.Claim = m_spouseAvailable;
                m_spouseRow.FromSp = 0;
                m_spouseRow.ToNextY = 0;

                //--
                if (IsGreaterThan(m_taxpayerAvailable, 0))
                {
                    // Pass 2 mirrors pass 1 in the other direction and records bestSPDonations
                    // with type 2. Because initialValue carries over from pass 1, type 2 wins only
                    // if it at least matches pass 1's best.
                    m_taxpayerRow.ToSp = m_taxpayerAvailable;
                    m_taxpayerRow.Claim = 0;
                    m_spouseRow.FromSp = m_taxpayerAvailable;
                    m_spouseRow.Claim = m_spouseAvailable + m_taxpayerAvailable;
                    //--
                    Double value = Value;
                    if (initialValue <= value)
                    {
                        initialValue = value;
                        bestSPDonations = m_spouseRow.FromSp;

                        type = 2;
                    }
                    m_taxpayerRow.ToSp = 0;
                    m_taxpayerRow.Claim = m_taxpayerAvailable;
                    m_spouseRow.FromSp = 0;
                    m_spouseRow.Claim = m_spouseAvailable;
                    //----
                    value = Value;
                    if (initialValue <= value)
                    {
                        initialValue = value;
                        bestSPDonations = 0;

                        type = 2;
                    }
                    //--

                    Double units = m_taxpayerAvailable / m_loopSteps;

                    // m_loopSteps is whatever pass 1 left it at, so the step size here also
                    // depends on the spouse's amount. Example: after 50 spouse steps, 2000
                    // available gives 40 per step. This branch sets the step count without an
                    // upper bound.
                    if (units > 200)
                    {
                        units = 100;
                        m_loopSteps = (int)(m_taxpayerAvailable / 100);
                    }

                    for (int i = 0; i <= m_loopSteps; ++i)
                    {
                        if (i == m_loopSteps)
                        {
                            m_taxpayerRow.ToSp = m_taxpayerAvailable;
                            m_taxpayerRow.Claim = 0;
                            m_spouseRow.FromSp = m_taxpayerAvailable;
                            m_spouseRow.Claim = m_spouseAvailable + m_taxpayerAvailable;
                        }
                        else
                        {
                            m_taxpayerRow.ToSp = m_taxpayerRow.ToSp + units;
                            m_taxpayerRow.Claim = m_taxpayerAvailable - m_taxpayerRow.ToSp;
                            m_spouseRow.FromSp = m_taxpayerRow.ToSp;
                            m_spouseRow.Claim = m_spouseAvailable + m_taxpayerRow.ToSp;
                        }

                        value = Value;

                        if (initialValue <= value)
                        {
                            initialValue = value;
                            bestSPDonations = m_spouseRow.FromSp;

                            type = 2;
                        }

                        UpdateProgress(i);
                    }
                }

                // Clears all trials, then applies only the winning direction. Type 0 leaves no
                // transfer at all.
                m_taxpayerRow.ToSp = 0;
                m_taxpayerRow.FromSp = 0;
                m_taxpayerRow.ToNextY = 0;
                m_taxpayerRow.Claim = m_taxpayerAvailable;
                m_spouseRow.ToSp = 0;
                m_spouseRow.FromSp = 0;
                m_spouseRow.ToNextY = 0;
                m_spouseRow.Claim = m_spouseAvailable;

                if (type == 1)
                {
                    m_spouseRow.ToSp = bestTPDonations;
                    m_spouseRow.Claim = m_spouseAvailable - bestTPDonations;
                    m_taxpayerRow.FromSp = bestTPDonations;
                    m_taxpayerRow.Claim = m_taxpayerAvailable + bestTPDonations;
                }
                else if (type == 2)
                {
                    m_taxpayerRow.ToSp = bestSPDonations;
                    m_taxpayerRow.Claim = m_taxpayerAvailable - bestSPDonations;
                    m_spouseRow.FromSp = bestSPDonations;
                    m_spouseRow.Claim = m_spouseAvailable + bestSPDonations;
                }

                // If the best split scores below the score taken at Initialize, the initial ToSp
                // and ToNextY are put back. FromSp and Claim keep the values set above.
                if (m_initialValue > Value)
                {
                    ProposeClaims();
                }

                //----Set NextYear donations
                Double msClaim = m_taxpayerRow.Claim;
                // Next-year search for the taxpayer. It moves part of the claim to ToNextY,
                // scoring only the taxpayer's return, until the score drops below its starting
                // value.
                if (msClaim > 0)
                {
                    initialValue = CurrentValue;

                    Double units = msClaim / m_loopSteps;

                    // When units start under 20, the outer loop below breaks on its first pass, so
                    // nothing is moved to next year.
                    if (units < 20)
                    {
                        m_loopSteps = (int)(msClaim / units);
                    }

                    // Up to five passes, from coarse to fine. Each later pass divides units by the
                    // step count and continues from where the previous pass stopped, ending once a
                    // step falls under 20. Example: 10000 with 20 steps gives 500 per step. If the
                    // score drops at 3500, the search backs off to 3000 and goes on with 25 per
                    // step; the next size, 1.25, ends the search.
                    for (int ix = 0; ix < 5; ix++)
                    {
                        if (ix != 0)
                            units = units / m_loopSteps;

                        if (units < 20)
                            break;

                        for (int ix2 = 0; ix2 <= m_loopSteps; ++ix2)
                        {
                            // On the last step of the fifth pass, the whole claim is moved to next
                            // year.
                            if (ix == 4 && ix2 == m_loopSteps)
                            {
                                m_taxpayerRow.ToNextY = msClaim;
                                m_taxpayerRow.Claim = 0;
                            }
                            else
                            {
                                m_taxpayerRow.ToNextY = m_taxpayerRow.ToNextY + units;
                                m_taxpayerRow.Claim = msClaim - m_taxpayerRow.ToNextY;
                            }

                            // A strict drop ends the pass after undoing that step; equal scores
                            // keep the search going.
                            if (initialValue > CurrentValue)
                            {
                                m_taxpayerRow.ToNextY = m_taxpayerRow.ToNextY - units;
                                m_taxpayerRow.Claim = msClaim - m_taxpayerRow.ToNextY;

                                break;
                            }
                        }

                        // Steps can overshoot msClaim, so ToNextY is capped at it and Claim is set
                        // to 0.
                        if (m_taxpayerRow.ToNextY > msClaim)
                        {
                            m_taxpayerRow.ToNextY = msClaim;
                            m_taxpayerRow.Claim = 0;
                        }

                        // Next-year amounts under 2 are dropped and the full claim is restored.
                        if (m_taxpayerRow.ToNextY < 2)
                        {
                            m_taxpayerRow.ToNextY = 0;
                            m_taxpayerRow.Claim = msClaim;
                        }
                    }
                }
                UpdateProgress(1);
                //----
                //----Set NextYear donations
                msClaim = m_spouseRow.Claim;
                // Same search for the spouse's claim, scored through SpouseCurrentValue.
                // m_loopSteps still holds whatever the taxpayer search left in it.
                if (msClaim > 0)
                {
                    initialValue = SpouseCurrentValue;

                    Double units = msClaim / m_loopSteps;

                    if (units < 20)
                    {
                        m_loopSteps = (int)(msClaim / units);
                    }

                    for (int ix = 0; ix < 5; ix++)
                    {
                        if (ix != 0)
                            units = units / m_loopSteps;

                        if (units < 20)
                            break;

                        for (int ix2 = 0; ix2 <= m_loopSteps; ++ix2)
                        {
                            if (ix == 4 && ix2 == m_loopSteps)
                            {
                                m_spouseRow.ToNextY = msClaim;
                                m_spouseRow.Claim = 0;
                            }
                            else
                            {
                                m_spouseRow.ToNextY = m_spouseRow.ToNextY + units;
                                m_spouseRow.Claim = msClaim - m_spouseRow.ToNextY;
                            }

                            if (initialValue > SpouseCurrentValue)
                            {
                                m_spouseRow.ToNextY = m_spouseRow.ToNextY - units;
                                m_spouseRow.Claim = msClaim - m_spouseRow.ToNextY;

                                break;
                            }
                        }

                        if (m_spouseRow.ToNextY > msClaim)
                        {
                            m_spouseRow.ToNextY = msClaim;
                            m_spouseRow.Claim = 0;
                        }

                        if (m_spouseRow.ToNextY < 2)
                        {
                            m_spouseRow.ToNextY = 0;
                            m_spouseRow.Claim = msClaim;
                        }
                    }
                }
                //----
                if (m_initialValue > Value)
                {
                    // Second check after the next-year searches: if the total now scores below the
                    // starting score, the initial claims are put back.
                    ProposeClaims();
                }

                // Refreshes the summary tables while the rows still hold the proposal, in the
                // order spouse, taxpayer, spouse.
                m_engineSP.RefreshTable(TaxDataTables.SUMMARY);
                m_engineTP.RefreshTable(TaxDataTables.SUMMARY);
                m_engineSP.RefreshTable(TaxDataTables.SUMMARY);

                UpdateProgress(1);
                // Reset copies the proposal into the m_current fields and returns ToSp and ToNextY
                // to their initial values.
                Reset();
            }
            finally
            {
                m_engineTP.ResumeProcessing();
                m_engineSP.ResumeProcessing();
            }
        }

        /// <summary>
        /// Taxpayer-only form of Value, used by the taxpayer next-year search. It refreshes only
        /// the taxpayer's Schedule 9 and scores only that return, with the same rules.
        /// </summary>
        public double CurrentValue
        {
            get
            {
                Double ret = 0.0;
                m_engineTP.RefreshTable(TaxDataTables.SCHEDULE9);
                if (m_taxpayerResult.Line484 > m_taxpayerResult.Line485)
                {
                    ret += m_taxpayerResult.Line484;
                }
                else
                {
                    ret -= m_taxpayerResult.Line485;
                }

                return ret;
            }
        }

        /// <summary>
        /// Spouse-only form of Value, used by the spouse next-year search. It refreshes and scores
        /// only the spouse's return.
        /// </summary>
        public double SpouseCurrentValue
        {
            get
            {
                Double ret = 0.0;

                m_engineSP.RefreshTable(TaxDataTables.SCHEDULE9);

                if (m_spouseResult.Line484 > m_spouseResult.Line485)
                {
                    ret += m_spouseResult.Line484;
                }
                else
                {
                    ret -= m_spouseResult.Line485;
                }


                return ret;
            }
        }

        public void RestoreClaims()
        {// all or nothing claim
            // Resets the rows to the initial values, then overwrites ToSp and ToNextY with the
            // values Run found. Both steps write the same four fields, so the rows end up with the
            // m_current values.
            this.ProposeClaims();

            m_taxpayerRow.ToSp = m_currentTPToSpouse;
            m_taxpayerRow.ToNextY = m_currentTPToNextYear;

            m_spouseRow.ToSp = m_currentSPToSpouse;
            m_spouseRow.ToNextY = m_currentSPToNextYear;
        }

        /// <summary>
        /// Writes the initial ToSp and ToNextY back to both rows; FromSp and Claim are left as they
        /// are.
        /// </summary>
        public void ProposeClaims()
        {
            m_taxpayerRow.ToSp = m_initialTPToSpouse;
            m_taxpayerRow.ToNextY = m_initialTPToNextYear;

            m_spouseRow.ToSp = m_initialSPToSpouse;
            m_spouseRow.ToNextY = m_initialSPToNextYear;
        }

        /// <summary>
        /// Applies Run's proposal. It writes the proposal to the rows, pushes ToSp into
        /// COLUMN_AMT069 and ToNextY into COLUMN_AMT078 on each engine, and makes those the new
        /// initial values. It then reruns Initialize, so the baseline score and InitBefore follow
        /// the change.
        /// </summary>
        public void Execute()
        {
            this.RestoreClaims();

            m_engineTP.ForceColumnChange(TaxDataTables.SCHEDULE9, UserSchedule9Row.COLUMN_AMT069, -1, m_taxpayerRow.ToSp);
            m_engineTP.ForceColumnChange(TaxDataTables.SCHEDULE9, UserSchedule9Row.COLUMN_AMT078, -1, m_taxpayerRow.ToNextY);

            m_engineSP.ForceColumnChange(TaxDataTables.SCHEDULE9, UserSchedule9Row.COLUMN_AMT069, -1, m_spouseRow.ToSp);
            m_engineSP.ForceColumnChange(TaxDataTables.SCHEDULE9, UserSchedule9Row.COLUMN_AMT078, -1, m_spouseRow.ToNextY);

            // Must come before Initialize, which copies the initial values into the current ones.
            m_initialTPToSpouse = m_taxpayerRow.ToSp;
            m_initialTPToNextYear = m_taxpayerRow.ToNextY;

            m_initialSPToSpouse = m_spouseRow.ToSp;
            m_initialSPToNextYear = m_spouseRow.ToNextY;

            Initialize();
        }

        /// <summary>
        /// An amount of exactly zero uses the ZeroValueString resource. Any other amount is
        /// formatted into the UpToString resource's format string.
        /// </summary>
        private string FormatAmount(double x)
        {
            if (x == 0)
                return TaxApplication.GetCurrentStringResource("ZeroValueString");

            return string.Format(TaxApplication.GetCurrentStringResource("UpToString"), x);
        }


    }
}

/*
 * Computes child-benefit and family-credit amounts, the T2091 worksheet rows and net federal tax
 * for the return at rowId, and links this engine to a spouse's engine. Values come from cached
 * TaxDataRep rows, pass through the Sub and DolMultiply helpers, and are written back to row
 * fields or through SetValue. The spouse engine and spouse row references are filled in by
 * SetLinkOption, either called directly or on first read of spouseEngMgr. ComputeNetFederalTax
 * ends by running the provincial-tax and tax-result steps. Several virtual hooks are empty here
 * and are meant to be overridden.
 */
using System;
using System.Data;
using A;


namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxProcessor : T5013ProcessorBase
    {
        #region Static Fields and Methods

        /// <summary>
        /// Static and hard-coded, so it returns false for every processor and can't be overridden.
        /// </summary>
        public static bool IsForCRAEnabled
        {
            get { return false; }
        }

        #endregion

        #region CRA: Protected Fields, Properties and Methods

        /// <summary>
        /// Lazy getter. When the backing field is null it runs SetLinkOption, which assigns the
        /// field only if engMgr.SpouseReturnId isn't -1. A return without a spouse therefore gets
        /// null back and reruns SetLinkOption on every read.
        /// </summary>
        protected TaxEngineManager spouseEngMgr
        {
            get
            {
                if (_spouseEngMgr == null)
                {
                    SetLinkOption();
                }
                return _spouseEngMgr;
            }
        }

        /// <summary>
        /// The yearly base is childCount × 124.17 × 12, unless the province symbol matches, in
        /// which case B3BrtDay() replaces it. Each child after the second adds 8.67 × 12. The total
        /// is then reduced by 2% of family income above 44701, or 4% with more than one child.
        /// Example: 3 children give 4470.12 + 104.04 = 4574.16; with family income 54701 the 10000
        /// excess times 0.04 is 400, leaving 4174.16.
        /// </summary>
        void ComputeProvincialChildAssistance(int childCount)
        {
            double amount = childCount * 124.17 * 12;
            if (ProvSymbol.Equals(global::A.MU.R(3429)))
            {
                amount = B3BrtDay();
            }
            double extra = 0;
            if (childCount > 2)
            {
                extra = (childCount - 2) * 8.67 * 12;
            }
            double total = amount + extra;
            double famInc = GetValue(engMgr.DataCache.UserNetIncome, global::A.MU.R(10518)) + GetValue(engMgr.DataCache.UserInfo, global::A.MU.R(13887));
            double threshold = 44701;
            double famIncOver = Sub(famInc, threshold);
            double reduction = DolMultiply(famIncOver, 0.02);
            if (childCount > 1)
            {
                reduction = DolMultiply(famIncOver, 0.04);
            }
            double result = Sub(total, reduction);
            SetValue(global::A.MU.R(13918), global::A.MU.R(13802), result);
        }

        /// <summary>
        /// Hook called by Quebec_ChildrenArt with the computed family income and the child counts
        /// before the worksheet is filled. It does nothing here.
        /// </summary>
        protected virtual void DoProvCCB(double famInc, int count6, int count17, int countDisabled)
        {
        }

        /// <summary>
        /// Fills the CCB worksheet row and the summary row at rowId. Family income is the user's
        /// net income lines plus the spouse's entered amounts, with each side adjusted by Sub.
        /// </summary>
        void Quebec_ChildrenArt(int count6, int count17, int countDisabled)
        {
            TaxDataRep.CCBRow content = (TaxDataRep.CCBRow)Data.CCB.Rows[rowId];
            TaxDataRep.SummeryRow summery = (TaxDataRep.SummeryRow)Data.Summery.Rows[rowId];
            double userInc = Sub(userNetIncome.Line236 + userNetIncome.Line213 + userNetIncome.Line232_9,
                userIncome.Line117 + userIncome.Line125);
            double spouseInc = Sub(userInfo.SpouceNetIncome + userInfo.SpouceUCCR + userInfo.SpouceRDSPR,
                userInfo.SpouceUCCB + userInfo.SpouceRDSPI);
            double famInc = userInc + spouseInc;

            DoProvCCB(famInc, count6, count17, countDisabled);

            double netIncome = famInc;
            // The rates and thresholds are rewritten on every run. Line5 and Line9 bound the first
            // reduction tier, so maxNetFamilyIncome is 71060 − 32797 = 38263.
            content.Line1_1 = 6997;
            content.Line2_1 = 5903;
            content.Line5 = 32797;
            content.Line9 = 71060;
            double maxNetFamilyIncome = content.Line9 - content.Line5;
            content.Line14_1 = 2985;
            content.Line14_2 = countDisabled;
            content.Line1_2 = count6;
            content.Line2_2 = count17;

            content.Line16 = 71060;
            content.Line1 = content.Line1_1 * content.Line1_2;
            content.Line2 = content.Line2_1 * content.Line2_2;
            content.Line3 = content.Line1 + content.Line2;

            int childrenonbase = count6 + count17;
            // With no children, every reduction line is zeroed. Otherwise the first-tier reduction
            // applies only when income exceeds Line5.
            switch (childrenonbase)
            {
                case 0:
                    content.Line4 = content.Line6 = content.Line7 = content.Line8 = content.Line10 = content.Line11 = content.Line12 = content.Line13 = 0;
                    break;
                default:
                    if (netIncome <= content.Line5)
                    {
                        content.Line4 = content.Line6 = content.Line7 = content.Line8 = content.Line10 = content.Line11 = content.Line12 = 0;
                    }
                    else
                    {
                        content.Line8 = content.Line10 = content.Line11 = 0;
                        content.Line4 = netIncome;
                        content.Line6 = Sub(content.Line4, content.Line5);
                        // Caps the first-tier excess at 38263. A family income of 80000 gives
                        // 47203 before the cap and 38263 after it.
                        if (content.Line6 > maxNetFamilyIncome)
                        {
                            content.Line6 = maxNetFamilyIncome;
                        }
                        // The reduction rate rises with the number of children: 7%, 13.5%, 19%,
                        // and 23% for four or more. Example: 2 children and income 50000 give
                        // Line6 17203 and Line7 about 2322.41.
                        if (childrenonbase == 1)
                            content.Line7 = DolMultiply(content.Line6, .07);
                        else if (childrenonbase == 2)
                            content.Line7 = DolMultiply(content.Line6, .135);
                        else if (childrenonbase == 3)
                            content.Line7 = DolMultiply(content.Line6, .19);
                        else
                            content.Line7 = DolMultiply(content.Line6, .23);
                    }
                    break;
            }
            // Second tier: the income above Line9 is reduced at 3.2%, 5.7%, 8%, or 9.5% by child
            // count. This is tested against Line16, which holds the same 71060.
            if (netIncome > content.Line16)
            {
                content.Line8 = netIncome;
                content.Line10 = Sub(content.Line8, content.Line9);
                if (childrenonbase == 1)
                    content.Line11 = DolMultiply(content.Line10, .032);
                else if (childrenonbase == 2)
                    content.Line11 = DolMultiply(content.Line10, .057);
                else if (childrenonbase == 3)
                    content.Line11 = DolMultiply(content.Line10, .08);
                else
                    content.Line11 = DolMultiply(content.Line10, .095);
            }
            // Line13 is the base from Line3 minus both tier reductions.
            content.Line12 = content.Line7 + content.Line11;
            content.Line13 = Sub(content.Line3, content.Line12);
            // The disability part grants 2985 for each disabled child. Line18 reduces it by 3.2%
            // of income above Line16 for one child and 5.7% for more.
            content.Line14 = content.Line14_1 * content.Line14_2;

            content.Line15 = netIncome;
            content.Line17 = Sub(content.Line15, content.Line16);
            if (countDisabled == 0)
            {
                content.Line18 = content.Line19 = content.Line15 = 0;
            }
            else
            {
                if (countDisabled == 1)
                {
                    content.Line18 = DolMultiply(content.Line17, .032);
                }
                else
                {
                    content.Line18 = DolMultiply(content.Line17, .057);
                }
            }

            content.Line19 = Sub(content.Line14, content.Line18);

            // The annual total goes to the summary's LCCTB, and Line21 holds the same amount
            // spread over 12 months.
            content.Line20 = (content.Line13 + content.Line19);
            summery.LCCTB = content.Line20;

            content.Line21 = content.Line20 / 12;
        }

        /// <summary>
        /// The per-child amounts accumulate: 801 for the first child, then 729, 437 and 146. A
        /// fifth or later child adds nothing. The credit can't exceed 8% of combined earned income
        /// above 2760, itself capped at 2113. It is then reduced by 4% of family income above
        /// 43302. Example: 2 children give 1530; earned 20000 caps it at 1379.2; family income
        /// 50000 subtracts 267.92.
        /// </summary>
        double ComputeFamilyCredit(int childCount)
        {
            double credit = 0;
            double earnedIncome = EarnedIncome + SpouseEarnedIncome;
            double famInc = GetValue(engMgr.DataCache.UserNetIncome, global::A.MU.R(10518)) + GetValue(engMgr.DataCache.UserInfo, global::A.MU.R(13887));

            if (childCount > 0)
            {
                credit += 801;
            }
            if (childCount > 1)
            {
                credit += 729;
            }
            if (childCount > 2)
            {
                credit += 437;
            }
            if (childCount > 3)
            {
                credit += 146;
            }

            double maxCredit = Sub(earnedIncome, 2760) * 0.08;
            if (maxCredit > 2113)
            {
                maxCredit = 2113;
            }
            if (credit > maxCredit)
            {
                credit = maxCredit;
            }

            double reduction = Sub(famInc, 43302) * 0.04;
            return Sub(credit, reduction);
        }

        /// <summary>
        /// Returns 0 unless work income is over 10000 and family income is under 21480. Written as
        /// negated comparisons, this also returns 0 when either value is NaN.
        /// </summary>
        double ComputeLowIncomeSupplement(int childCount)
        {
            double supplement = 0;
            double workIncome = userIncome.Line101 + GetValue(engMgr.DataCache.UserInfo, global::A.MU.R(13887));
            double famInc = GetValue(engMgr.DataCache.UserNetIncome, global::A.MU.R(10518)) + GetValue(engMgr.DataCache.UserInfo, global::A.MU.R(13887));

            if (!(workIncome > 10000) || !(famInc < 21480))
            {
                return 0;
            }

            // Only children after the second count, at 2.75 × 12 = 33 each, so 4 children yield
            // 66.
            double extra = 0;
            if (childCount > 2)
            {
                extra = (childCount - 2) * 2.75 * 12;
            }
            supplement += extra;
            return supplement;
        }

        /// <summary>
        /// Hook returning 0 in this class.
        /// </summary>
        protected virtual double ComputeCAI()
        {
            return 0;
        }

        /// <summary>
        /// Both supported provinces write into the same target column; any other province leaves
        /// that column untouched.
        /// </summary>
        void ComputeProvincialFamilyCredit(int count6, int count17)
        {
            string prov = ProvSymbol;
            if (prov == global::A.MU.R(3429))
            {
                SetValue(global::A.MU.R(13918), global::A.MU.R(13813), ComputeFamilyCredit(count6 + count17));
            }
            else if (prov == global::A.MU.R(812))
            {
                SetValue(global::A.MU.R(13918), global::A.MU.R(13813), ComputeLowIncomeSupplement(count6 + count17));
            }
        }

        /// <summary>
        /// Hook run at the end of ComputeT2091, after Schedule 3's total has been rebuilt.
        /// </summary>
        protected virtual void DoQCTP274()
        {
        }

        /// <summary>
        /// Recomputes either the one row ProcessingRowId points to (when GU is false and an id is
        /// set) or every T2091 row. The Schedule 3 total is then summed from all rows.
        /// </summary>
        void ComputeT2091()
        {
            TaxDataRep.UserSchedule3Row schedule3 = (TaxDataRep.UserSchedule3Row)Data.UserSchedule3.Rows[0];
            int[] rows;
            int count;
            if (!GU && ProcessingRowId != -1)
            {
                count = 1;
                rows = new int[] { ProcessingRowId };
            }
            else
            {
                count = Data.T2091.Rows.Count;
                rows = new int[count];
                for (int i = 0; i < count; i++)
                {
                    rows[i] = i;
                }
            }

            // When Schedule 3's Line179 contains the coded marker, Line7 is forced to 0 for every
            // row.
            bool excluded = !schedule3.IsLine179Null() && schedule3.Line179.Contains(global::A.MU.R(392));

            for (int k = 0; k < count; k++)
            {
                TaxDataRep.T2091Row t2 = Data.T2091.Rows[rows[k]] as TaxDataRep.T2091Row;
                if (t2 == null)
                    continue;

                // Clamps the inputs: a negative L9954 becomes 0, Line1 and Line4 are held to 40,
                // and Line2 and Line5 to 10.
                int maxWeeks = 40;
                if (t2.L9954 < 0)
                    t2.L9954 = 0;
                if (t2.Line1 > maxWeeks)
                    t2.Line1 = maxWeeks;
                if (t2.Line2 > 10)
                    t2.Line2 = 10;
                if (t2.Line4 > maxWeeks)
                    t2.Line4 = maxWeeks;
                if (t2.Line5 > 10)
                    t2.Line5 = 10;

                if (!excluded)
                    t2.Line7 = t2.L9954;
                else
                    t2.Line7 = 0;

                // Line3 is stored twice, once as Line3 and once as L9956.
                t2.L9956 = t2.Line3 = t2.Line1 + t2.Line2;
                t2.Line6 = t2.Line4 + t2.Line5;
                t2.Line13 = t2.Line7;
                t2.Line14 = t2.Line9;
                t2.Line15 = t2.Line8;
                t2.Line16 = t2.Line14 + t2.Line15;
                t2.Line17 = Sub(t2.Line13, t2.Line16);
                t2.Line18 = t2.Line17;
                // One is added to Line3 when Line3 is nonzero and L19O is null or unchecked.
                // Example: Line18 100000, Line19 11 and Line6 20 give Line22 55000. The divisor is
                // guarded so a zero Line21 yields 0.
                t2.Line19 = (t2.Line3 != 0 && (t2.IsL19ONull() || !IsChecked(t2.L19O))) ? t2.Line3 + 1 : t2.Line3;
                t2.Line20 = t2.Line18 * t2.Line19;
                t2.Line21 = t2.Line6;
                t2.Line22 = t2.Line21 != 0 ? t2.Line20 / t2.Line21 : 0;
                t2.Line23 = Sub(t2.Line17, t2.Line22);

                // Part 2 lines are computed only when Part2 is checked. When Line2 equals Line5,
                // their source inputs are zeroed so the Part 2 difference reduces to 0.
                if (!t2.IsPart2Null() && IsChecked(t2.Part2))
                {
                    if (t2.Line2 != t2.Line5)
                    {
                        t2.Line24 = t2.Line11;
                        t2.Line25 = t2.Line10;
                        t2.Line28 = (t2.Line1 != 0 && (t2.IsL19ONull() || !IsChecked(t2.L19O))) ? t2.Line2 + 1 : t2.Line2;
                        t2.Line30 = t2.Line5;
                    }
                    else
                    {
                        t2.Line24 = t2.Line25 = 0;
                        t2.Line28 = t2.Line30 = 0;
                    }
                    t2.Line26 = Sub(t2.Line24, t2.Line25);
                    t2.Line27 = t2.Line26;
                    t2.Line29 = t2.Line27 * t2.Line28;
                    t2.Line31 = t2.Line30 != 0 ? t2.Line29 / t2.Line30 : 0;
                    t2.Line32 = Sub(t2.Line26, t2.Line31);

                    // With Line1 zero, the Line33 to Line44 block is blanked rather than divided.
                    if (t2.Line1 == 0)
                    {
                        t2.Line33 = t2.Line34 = t2.Line35 = t2.Line36 = t2.Line37 = t2.Line38 = t2.Line39 = t2.Line41 = t2.Line43 = t2.Line44 = 0;
                        t2.Line40 = t2.Line42 = 0;
                    }
                    else
                    {
                        t2.Line33 = t2.Line7;
                        t2.Line34 = t2.Line11;
                        t2.Line35 = t2.Line12;
                        t2.Line36 = t2.Line8;
                        t2.Line37 = t2.Line34 + t2.Line35 + t2.Line36;
                        t2.Line38 = Sub(t2.Line33, t2.Line37);
                        t2.Line39 = t2.Line38;
                        t2.Line40 = t2.Line1;
                        t2.Line41 = t2.Line39 * t2.Line40;
                        t2.Line42 = t2.Line4;
                        t2.Line43 = t2.Line42 != 0 ? t2.Line41 / t2.Line42 : 0;
                        t2.Line44 = Sub(t2.Line38, t2.Line43);
                    }

                    // Line47 holds only the excess of Line11 over Line7, and 0 otherwise.
                    if (t2.Line11 > t2.Line7)
                    {
                        t2.Line45 = t2.Line11;
                        t2.Line46 = t2.Line7;
                        t2.Line47 = Sub(t2.Line45, t2.Line46);
                    }
                    else
                    {
                        t2.Line45 = t2.Line46 = t2.Line47 = 0;
                    }

                    t2.Line48 = t2.Line32;
                    t2.Line49 = t2.Line44;
                    t2.Line50 = t2.Line48 + t2.Line49;
                    t2.Line51 = t2.Line47;
                    t2.Line51Q = t2.Line44 - t2.Line47;
                    t2.Line52 = Sub(t2.Line50, t2.Line51);
                    t2.Line53 = t2.Line23;
                    // Line53 starts from Line23 and is lowered to Line52 only when Line1 is
                    // nonzero.
                    if (t2.Line1 != 0 && t2.Line53 > t2.Line52)
                        t2.Line53 = t2.Line52;
                }
                else
                {
                    // With Part2 unchecked, all Part 2 lines are zeroed and Line53 takes Line23
                    // directly.
                    t2.Line28 = t2.Line30 = t2.Line40 = t2.Line42 = 0;
                    t2.Line24 = t2.Line25 = t2.Line26 = t2.Line27 = t2.Line29 = t2.Line31 = t2.Line32 = t2.Line33 = t2.Line34 = t2.Line35 = t2.Line36
                        = t2.Line37 = t2.Line38 = t2.Line39 = t2.Line41 = t2.Line43 = t2.Line44 = t2.Line45 = t2.Line46 = t2.Line47 = t2.Line48
                        = t2.Line49 = t2.Line50 = t2.Line51 = t2.Line52 = 0;
                    t2.Line53 = t2.Line23;
                }

                t2.Line54 = t2.Line53;
                // Line55 isn't set in this method, so it keeps whatever value the row already
                // holds.
                t2.Line56 = Sub(t2.Line54, t2.Line55);
            }

            // Reset and re-summed over every row, including rows skipped above, so recomputing one
            // row still gives a full total.
            schedule3.Line158_2 = 0;
            for (int i = 0; i < Data.T2091.Rows.Count; i++)
            {
                TaxDataRep.T2091Row t2 = Data.T2091.Rows[i] as TaxDataRep.T2091Row;
                if (t2 != null)
                {
                    schedule3.Line158_2 += t2.Line56;
                }
            }
            DoQCTP274();
        }

        public virtual void ClaimProvincialCredits(bool claim) { }

        void RefreshLinkOption()
        {
            SetLinkOption();
        }

        public bool SinChanged
        {
            get
            {
                return BS;
            }
            set
            {
                BS = value;
            }
        }

        public int OldSIN
        {
            get
            {
                return LS;
            }
            set
            {
                LS = value;
            }
        }

        public bool NewReturn
        {
            get
            {
                return RA;
            }
            set
            {
                RA = value;
            }
        }


        /// <summary>
        /// InitMarriedStatus runs first. A SpouseReturnId of -1 clears only IsLinked and the engine
        /// reference. Otherwise the spouse engine is cached, and so are the spouse rows taken at
        /// this engine's rowId index in each spouse table.
        /// </summary>
        public void SetLinkOption()
        {
            InitMarriedStatus();
            if (engMgr.SpouseReturnId == -1)
            {
                IsLinked = false;
                this._spouseEngMgr = null;
            }
            else
            {
                IsLinked = true;
                this._spouseEngMgr = engMgr.SpouseEngineMgr;
                this.spUserFederalTax = (TaxDataRep.UserFederalTaxRow)_spouseEngMgr.DataCache.UserFederalTax.Rows[rowId];
                this.SP428 = (TaxDataRep.P428Row)_spouseEngMgr.DataCache.P428.Rows[rowId];
                this.SPPWS = (TaxDataRep.PWSRow)_spouseEngMgr.DataCache.PWS.Rows[rowId];
                this.SP479 = (TaxDataRep.P479Row)_spouseEngMgr.DataCache.P479.Rows[rowId];
                this.SPuserInfo = (TaxDataRep.UserInfoRow)_spouseEngMgr.DataCache.UserInfo.Rows[rowId];
                this.SPuserNetIncome = (TaxDataRep.UserNetIncomeRow)_spouseEngMgr.DataCache.UserNetIncome.Rows[rowId];
                this.spUserTaxableIncome = (TaxDataRep.UserTaxableIncomeRow)_spouseEngMgr.DataCache.UserTaxableIncome.Rows[rowId];
                this.SPuserIncome = (TaxDataRep.UserIncomeRow)_spouseEngMgr.DataCache.UserIncome.Rows[rowId];
            }
        }

        /// <summary>
        /// When a linked spouse row exists, its Line236 is copied into this user's SpouceNetIncome,
        /// so reading the property also writes that field. Otherwise it returns the entered value.
        /// </summary>
        protected double SpouseNetIncome
        {
            get
            {
                if (SPuserNetIncome != null)
                    userInfo.SpouceNetIncome = SPuserNetIncome.Line236;
                return userInfo.SpouceNetIncome;
            }
        }

        /// <summary>
        /// Takes the linked row's Line236TOSI when available. Otherwise it adds Netfile.L5368 to
        /// the entered spouse net income, without writing anything back.
        /// </summary>
        protected double SpouseNetIncomeTOSI
        {
            get
            {
                if (SPuserNetIncome != null)
                {
                    return SPuserNetIncome.Line236TOSI;
                }
                return userInfo.SpouceNetIncome + Netfile.L5368;
            }
        }

        /// <summary>
        /// Reads through spouseEngMgr, which is null when no spouse return is linked.
        /// </summary>
        protected double SPValue(string tab, string col)
        {
            return spouseEngMgr.GetValue(tab, col);
        }

        protected double SPValue(string tab, string col, int row)
        {
            return spouseEngMgr.GetValue(tab, col, row);
        }
        #endregion


        /// <summary>
        /// Returns an empty string in this class.
        /// </summary>
        public override string ProcessForm()
        {
            return "";
        }

        /// <summary>
        /// Detaches the four handlers from engMgr and TaxApplication events, then sets IS to false.
        /// </summary>
        public void Deactivate()
        {
            engMgr.ProcessColumnChanged -= AA;
            TaxApplication.ProcessEndLoading -= XA;
            engMgr.ProcessTableRefresh -= QA;
            engMgr.ProcessBeforeSave -= EA;

            IS = false;
        }

		/// <summary>
		/// Drops the column and row arguments and forwards only the table name.
		/// </summary>
		public virtual bool HandleProvincialTax (string tableName, string colName, int row)
		{
			return HandleProvincialTax (tableName);
		}

		/// <summary>
		/// Resets only Line432.
		/// </summary>
		public virtual void ClearInputFields() {
			userTaxResult.Line432 = 0;
		}

        /// <summary>
        /// Data and DataCache return the same engMgr cache.
        /// </summary>
        public TaxDataRep Data
        {
            get { return engMgr.DataCache; }
        }

        public TaxDataRep DataCache
        {
            get { return engMgr.DataCache; }
        }

        public TaxDataRep SpData
        {
            get { return spouseEngMgr.DataCache; }
        }

        /// <summary>
        /// Reads RC269's L5120 from this engine. SP_L5120 reads the same column from the spouse
        /// engine.
        /// </summary>
        public double L5120
        {
            get { return GetValue(engMgr.DataCache.RC269, engMgr.DataCache.RC269.L5120Column); }
        }

        public double SP_L5120
        {
            get { return spouseEngMgr.GetValue(spouseEngMgr.DataCache.RC269, spouseEngMgr.DataCache.RC269.L5120Column); }
        }


        /// <summary>
        /// Sets every Double and Int32 column to zero in the rowId rows of the three T1163 tables;
        /// columns of other types are left as they are. The T1163 processor is then rerun, if one
        /// is registered, so its results rebuild from the zeros.
        /// </summary>
        protected void ClearT1163()
        {
            TaxDataRep.T1163P1Row T1163_1 = (TaxDataRep.T1163P1Row)engMgr.DataCache.T1163P1.Rows[rowId];
            TaxDataRep.T1163P2Row T1163_2 = (TaxDataRep.T1163P2Row)engMgr.DataCache.T1163P2.Rows[rowId];
            TaxDataRep.T1163P3Row T1163_3 = (TaxDataRep.T1163P3Row)engMgr.DataCache.T1163P3.Rows[rowId];

            foreach (DataColumn c in T1163_1.Table.Columns)
            {
                if (c.DataType.ToString().Equals("System.Double"))
                {
                    T1163_1[c.ColumnName] = 0.0;
                }
                else if (c.DataType.ToString().Equals("System.Int32"))
                {
                    T1163_1[c.ColumnName] = 0;
                }
            }
            foreach (DataColumn c in T1163_2.Table.Columns)
            {
                if (c.DataType.ToString().Equals("System.Double"))
                {
                    T1163_2[c.ColumnName] = 0.0;
                }
                else if (c.DataType.ToString().Equals("System.Int32"))
                {
                    T1163_2[c.ColumnName] = 0;
                }
            }
            foreach (DataColumn c in T1163_3.Table.Columns)
            {
                if (c.DataType.ToString().Equals("System.Double"))
                {
                    T1163_3[c.ColumnName] = 0.0;
                }
                else if (c.DataType.ToString().Equals("System.Int32"))
                {
                    T1163_3[c.ColumnName] = 0;
                }
            }
            TaxFormProcessor tf = (TaxFormProcessor)engMgr.GetProcessor("T1163", 0);
            if (tf != null)
                tf.ProcessForm();
        }

        /// <summary>
        /// Empty hook for subclasses.
        /// </summary>
        protected virtual void ComputeAlimony()
        {
        }

        /// <summary>
        /// Returns early if there is no row at rowId. ProcessT1206 runs both before the arithmetic
        /// and again before Line420 is copied to the tax result.
        /// </summary>
        void ComputeNetFederalTax()
        {
            TaxDataRep.UserNetFederalTaxRow unft = (TaxDataRep.UserNetFederalTaxRow)engMgr.DataCache.UserNetFederalTax.Rows[rowId];
            if (unft == null)
            {
                return;
            }
            ProcessT1206();
            unft.Line424_1 = userFederalTax.Line8 + unft.Line424;
            unft.Line350 = userFederalTax.Line350;
            double amt = 0;

            // Line180 is weighted by YS, and the rest of Line120 above Line180 is weighted by PS.
            unft.Line425 = DolMultiply(userIncome.Line180, YS)
                + DolMultiply(Sub(userIncome.Line120, userIncome.Line180), PS);

            amt = GetValue(Data.T691, Data.T691.L124Column);

            // Notification is forced on while Line427 changes, and the previous setting is
            // restored in finally even if an exception is thrown.
            Boolean save = engMgr.EnableInMemDbNotification;
            engMgr.EnableInMemDbNotification = true;
            try
            {
                // When the override flag is checked, the user's Line427 is kept but lowered to
                // T691's L124 if it is larger; no lowering happens while loading. Without the
                // override, Line427 simply tracks L124.
                if (!unft.IsL427OverNull() && IsChecked(unft.L427Over))
                {
                    if (unft.Line427 > amt && !engMgr.Loading)
                        unft.Line427 = amt;
                }
                else if (!DblEqual(unft.Line427, amt))
                {
                    unft.Line427 = amt;
                }
            }
            finally
            {
                engMgr.EnableInMemDbNotification = save;
            }

            amt = 0;
            amt += unft.Line350;
            amt += unft.Line425;
            amt += unft.Line427;

            // Line428 is Line350 + Line425 + Line427, and Line429 is Line424_1 minus that sum.
            unft.Line428 = amt;
            unft.Line429 = Sub(unft.Line424_1, unft.Line428);
            unft.Tot1 = unft.Line429;

            CalcForeignTaxCredit();

            // CalcForeignTaxCredit must run first because Line405 takes the smaller of Line431 and
            // Line433_2.
            unft.Line405 = unft.Line431 < unft.Line433_2 ? unft.Line431 : unft.Line433_2;
            unft.Tot2 = Sub(unft.Line429, unft.Line405);
            // 15% of Line413 capped at 750: a Line413 of 6000 gives 900, which is held to 750.
            amt = DolMultiply(unft.Line413, .15);
            unft.Line414 = amt > 750 ? 750 : amt;
            if (Nzero(userNetFederalTax.Line409) || Nzero(userNetFederalTax.Line410))
                BL();
            VRR();
            unft.Tot3 = unft.Tot2 + unft.L2038;
            // When CS is false and the province symbol isn't "Q", both logging inputs are cleared.
            if (!CS)
            {
                if (!ProvSymbol.Equals("Q"))
                {
                    unft.Line406_3 = .0;
                    unft.Line406_2 = .0;
                }
            }
            // A logging tax with no logging income, or a tax larger than that income, is zeroed
            // and reported as an error.
            if (Nzero(unft.Line406_3) && Zero(unft.Line406_2))
            {
                unft.Line406_3 = 0;
                engMgr.ReportError(TaxEngineSeverity.ERROR, MSGID.LoggingTaxNotLogInc);
            }
            else if (unft.Line406_3 > unft.Line406_2)
            {
                unft.Line406_2 = unft.Line406_3 = 0;
                engMgr.ReportError(TaxEngineSeverity.ERROR, MSGID.LoggingTaxGTLogInc);
            }

            // Line406_1 is the lesser of about two thirds of Line406_3 and 6.6667% of Line406_2.
            // Example: 3000 and 40000 give 2000.001 against 2666.68, so the first is used.
            amt = DolMultiply(unft.Line406_3, .666667);
            double dolMult = DolMultiply(unft.Line406_2, .066667);
            unft.Line406_1 = amt < dolMult ? amt : dolMult;
            unft.Line406 = Sub(unft.Tot3, unft.Line406_1);
            unft.Line416 = unft.Line410 + unft.Line412 + unft.Line414;
            amt = Sub(unft.Line406, unft.Line416);

            // The processor under the coded name runs only if one is registered.
            engMgr.GetProcessor(global::A.MU.R(6163), 0)?.ProcessForm();

            // Line417 is set only when T691's L95 is zero; otherwise its existing value is kept.
            if (Zero(GetValue(Data.T691, Data.T691.L95Column)))
                unft.Line417 = amt;


            // The T5006 Line11 amount counts only when CS is true, but Line11_1 is always added to
            // Line418.
            if (CS)
                unft.Line418_3 = GetMultiValue(Data.UserT5006, Data.UserT5006.Line11Column);
            else
                unft.Line418_3 = 0;
            unft.Line418 = unft.Line418_1 + unft.Line418_2 + unft.Line418_3 + GetMultiValue(Data.UserT5006, Data.UserT5006.Line11_1Column);
            unft.Line420 = unft.Line415 + unft.Line417 + unft.Line418;
            // ProcessT1206 reruns after Line420 is known. The provincial and tax-result steps
            // follow, in that order, using the updated total.
            ProcessT1206();
            userTaxResult.Line420 = unft.Line420;
            ProcessProvincialTax();
            ProcessTaxResult();
        }
    }
}

using System;
using System.Collections.Specialized;
using System.Data;
namespace ZenleRex.TaxEngine2021
{
    /// <summary>
    /// Works on the row at index rowId of each cache table it reads, through form rows such as
    /// P428, P479, PWS, PS2 and PS11 that it does not declare itself.
    /// </summary>
    public class YukonTaxProcessor : ProvincialTaxProcessor
    {
        /// <summary>
        /// Seeds Yukon parameters on shared structures before any calculation runs: the Schedule 12
        /// political contribution table, federal worksheet limits, and Schedule 2 and 11 limits.
        /// </summary>
        public YukonTaxProcessor(TaxEngineManager currentEngineMgr, int rowNumber) : base(currentEngineMgr, rowNumber)
        {
            //Schedule 12
            politicalContib.limitcontrib = 1275d;
            politicalContib.limitclaim = 650d;
            politicalContib.col12 = 0d;
            politicalContib.col14 = 0.75;
            politicalContib.col16 = 0d;
            politicalContib.col22 = 400d;
            politicalContib.col24 = 0.5;
            politicalContib.col26 = 300d;
            politicalContib.col32 = 750d;
            politicalContib.col34 = 0.3333;
            politicalContib.col36 = 475d;

            ///Federal wroksheet limits
            //note that spouse ret3 calls fed3 which contains YT rd above, need to init yt rd then so the value is correct.
            PWS.Line5872_2M = RD;
            PWS.Line5872_3M = 1e+08;
            PWS.Line5844_1 = PWS.Line5844_M1 = TaxProcessor.FWSLine316_1;
            PWS.Line5844_M2 = TaxProcessor.line316Max2;
            PWS.Line5844_2 = TaxProcessor.FWSLine316_2;
            PWS.Line5844_4 = TaxProcessor.FWSLine316_4;

            /// shedule 2 and 11
            s2Value.line1Limit = TaxProcessor.FWSLine301_1;
            s2Value.line2Limit = 2000d;

            s11Value.line3Base = 0d;
            s11Value.line4Base = 0d;
            s11Value.line17Max = 5000d;

            P428.Line14 = 0;
            PS14.L6014 = "";
        }

        private static double RD = 2421d;

        /// <summary>
        /// Resets Yukon user inputs on P428, P479 and Schedule 2. The Schedule 2 row reset and
        /// ClearT1163 run only when a PS2 row exists at rowId; a missing row returns early and
        /// skips both.
        /// </summary>
        public override void ClearInputFields()
        {
            //Line 5838 Political...BC, Alta, Ont , Sask
            P428.L5838 = 0;
            P428.L5838Over = "";

            P479.Line5 = 0;
            P479.Line6 = 0;
            P479.Line12 = 0;
            P479.Line13 = 0;
            P479.Line14 = 0;
            P479.Line15 = 0;
            P479.Line16 = 0;
            P479.Line22 = 0;
            P479.Line23 = 0;
            P479.Line24 = 0;
            P479.Line26 = 0;
            P479.Line40MB0 = 0;

            P479.Addr1 = "";
            P479.Addr2 = "";
            P479.Addr3 = "";

            //Clear input fields from Schedule 2
            Line5860 = 0;
            TaxDataRep.PS2Row row = engMgr.DataCache.PS2.Rows[rowId] as TaxDataRep.PS2Row;
            if (row == null) { return; }
            row.Line9 = row.Line1 = row.Line2 = row.Line3 = row.Line4 =
            row.Line5 = row.Line6 = row.Line7 = row.Line8 = 0;
            ClearT1163();
        }
        public override double Line5860
        {
            get
            {
                return P428.Line26;
            }
            set
            {
                P428.Line26 = value;
            }
        }
        protected override double ComputeL449()
        {
            return 0;
        }
        protected override double Line236TOSI
        {
            get
            {
                return userNetIncome.Line236;
            }
        }
        protected override double MarginalRate(double netinc)
        {
            double rate = base.MarginalRate(netinc);
            //Computed via tax form
            double lrate = 0;
            //Reuse the computation in P428RS which uses 428RW
            if (P428.Line1 <= P428.Line3_3) lrate = 6.4;
            else if (P428.Line1 <= P428.Line4_3 && P428.Line1 > P428.Line3_3)
                lrate = 9.0;
            else if (P428.Line1 <= P428.Line5_3 && P428.Line1 > P428.Line4_3)
                lrate = 10.9;
            else if (P428.Line1 <= P428.Line6_3 && P428.Line1 > P428.Line5_3)
                lrate = 12.8;
            else
                lrate = 15.0;
            return lrate + rate; //Marginal Fed Rate + Prov Rate
        }
        protected override double T1206LineCol2
        {
            get
            {
                return 0.15;
            }
        }
        protected override double T1206LineCol3
        {
            get
            {
                return 0.064;
            }
        }
        protected override double T1206LineCol4
        {
            set
            {
                P428.Line41 = value;
            }
        }
        protected override double T1206LineCol5
        {
            get
            {
                return 0.1202;
            }
        }
        protected override double T1206LineCol6
        {
            get
            {
                return 0.0067;
            }
        }
        protected override double T1206LineCol7
        {
            get
            {
                return P428.Line57;
            }
        }
        protected override double T1206LineCol8
        {
            get
            {
                return P428.Line60;
            }
        }
        protected override double T1206LineCol9
        {
            get
            {
                return PS2.Line6;
            }
        }
        protected override double T1206LineCol10
        {
            get
            {
                return PS11.Line7;
            }
        }
        protected override double T1206L5844
        {
            get
            {
                //  Line 9983     FWS Line 22         FWS Line 1
                //  Line 9984     FWS Line 23         FWS Line 2
                return P428.Line22;
            }
        }
        /// <summary>
        /// Disability amount transferred, which ProcessP428 fills from ComputeDisabilityTransfer.
        /// </summary>
        protected override double T1206L5848
        {
            get
            {
                return P428.Line23;
            }
        }
        protected override double L5848
        {
            get
            {
                return P428.Line23;
            }
        }
        /// <summary>
        /// The spouse's transferred amount counts only on linked returns; otherwise 0.
        /// </summary>
        protected override double SPL5848
        {
            get
            {
                if (engMgr.IsLinkedReturns)
                {
                    return SP428.Line23;
                }
                return 0;
            }
        }
        protected override double PoliticalContribution
        {
            get
            {
                return P428.Polit;
            }
        }
        protected override double RC359_PROV_PER
        {
            get
            {
                return 48d;
            }
        }
        protected override double L6150
        {
            get
            {
                return P428.Line39;
            }
        }
        public override string ProvSymbol
        {
            get
            {
                return TaxEngineNLS.YT;
            }
        }

        protected override string ProvNetfile
        {
            get
            {
                return TaxEngineNLS.ProvNetfileYT;
            }
        }
        /// <summary>
        /// Adds Yukon warnings to the base list. An art amount (P428.L5841) or fitness amount
        /// (P479.Line2) claimed by a married filer gets a warning only when the returns are not
        /// linked; on linked returns the two linked-limit methods check the couple's total instead.
        /// </summary>
        protected override StringCollection NetfileWarnings
        {
            get
            {
                DataRow row = engMgr.DataCache.MB428A.Rows[rowId];
                StringCollection list = base.NetfileWarnings;

                //PTC-484 calculation to match datatran and Reach.
                if ((Nzero(P428.L5841)) && IsMaried)
                {
                    if (!engMgr.IsLinkedReturns)
                    {
                        list.Add(TaxEngineNLS.ErrorMessage(MSGID.ArtsClaimed));
                    }                   

                }

                if ((Nzero(P479.Line2)) && IsMaried)
                {
                    if (!engMgr.IsLinkedReturns)
                    {
                        list.Add(TaxEngineNLS.ErrorMessage1(MSGID.FitnessClaimed, TaxEngineNLS.FitnessForm));
                    }                   
                }
                return list;
            }
        }

        private void ComputeFitnessAmountLinkedLimit(StringCollection M)
        {
            if (engMgr.IsLinkedReturns)
            {
                SetLine459();
                double legalLimit = Fitness500LimitAmount;
                double totalAmount = engMgr.GetValue(engMgr.SpouseReturnId, Data.Sch14.TableName, Data.Sch14.Colnum13) + P479.Line2;
                if (totalAmount > legalLimit)
                {
                    M.Add(TaxEngineNLS.ErrorMessage1(MSGID.LNK_L365, TaxEngineNLS.FitnessForm));
                }
            }
        }

        //Linked Returns
        private void ComputeArtAmountLinkedLimit(StringCollection M)
        {
            if (engMgr.IsLinkedReturns)
            {
                SetArtAmount();
                double legalLimit = Art500LimitAmount;
                double totalAmount = engMgr.GetValue(engMgr.SpouseReturnId, Data.Sch14.TableName, Data.Sch14.Colnum21) + P428.L5841;
                if (totalAmount > legalLimit)
                {
                    M.Add(TaxEngineNLS.ErrorMessage1(MSGID.LNK_L370, TaxEngineNLS.ArtForm));
                }
            }
        }

        /// <summary>
        /// Schedule 14
        /// </summary>
        private void ValidateSchedule14(StringCollection list)
        {
            TaxDataRep.YTS14Row row = engMgr.DataCache.YTS14.Rows[rowId] as TaxDataRep.YTS14Row;
            // Because && binds tighter than ||, this reads: L63790 is missing, or it starts with
            // neither TaxEngineNLS.YES nor "Y".
            if (row.IsL63790Null() || !row.L63790.StartsWith(TaxEngineNLS.YES) && !row.L63790.StartsWith("Y"))
            {
                list.Add(TaxEngineNLS.ErrorMessage(MSGID.YT_S14_F63790));
            }
            bool issevNotChecked =
                !Nzero(userIncome.Line160) &&
                !Nzero(userIncome.Line162) &&
                !Nzero(userIncome.Line164) &&
                !Nzero(userIncome.Line166) &&
                !Nzero(userIncome.Line170) &&
                !Nzero(userIncome.Line135) &&
                !Nzero(userIncome.Line137) &&
                !Nzero(userIncome.Line139) &&
                !Nzero(userIncome.Line141) && !Nzero(userIncome.Line143) && !Nzero(userIncome.Line126) && !Nzero(userIncome.Line160) && !Nzero(userIncome.Line122);
            if (!Zero(row.Line26) && issevNotChecked)
            {
                list.Add(TaxEngineNLS.ErrorMessage(MSGID.YT_S14_63855_NOSELFEMP));
            }
        }

        /// <summary>
        /// Runs only the check that belongs to the named form; any other form name returns an empty
        /// collection.
        /// </summary>
        protected override StringCollection GetProvincialFormErrors(string formName)
        {
            StringCollection list = new StringCollection();
            if (formName == TaxEngineNLS.SCHEDULE428B)
            {
                ComputeArtAmountLinkedLimit(list); //Art
            }
            else if (formName == TaxEngineNLS.SCHEDULE479)
            {
                ComputeFitnessAmountLinkedLimit(list); //Fit
            }
            else if (formName == TaxEngineNLS.SCHEDULE14)
            {
                ValidateSchedule14(list);
            }
            return list;
        }
        /// <summary>
        /// Builds on the base NETFILE errors with the First Nation answers, the linked art and
        /// fitness limits, adoption expenses and Schedule 14.
        /// </summary>
        protected override StringCollection NetfileErrors
        {
            get
            {
                StringCollection list = base.NetfileErrors;
                //Validation check (If Yukon First Nation ? is completed and box "Received all income from" has "01 Yukon First Nation " entered then no.
                if ((GetString(userInfo, UserInfo.FirstNationIdColumn).Length == 5 && GetString(TaxEngineNLS.TL2LU, TaxEngineNLS.xLang).Equals(TaxEngineNLS.NO))
                    || GetString(TaxEngineNLS.TL2LU, TaxEngineNLS.xLang).Length == 0)
                {
                    list.Add(TaxEngineNLS.ErrorMessage(MSGID.YukonFirstNationError));
                }

                //Validation check (If Yukon First Nation ? is completed and box "Received all income from" has "No" entered then no.
                if (GetString(TaxEngineNLS.TL2LU, TaxEngineNLS.xLang).Equals(TaxEngineNLS.YES))
                {
                    if (GetString(TaxEngineNLS.TL2LU, TaxEngineNLS.xLangFr).Length == 0 || GetString(userInfo, UserInfo.FirstNationIdColumn).Length != 5)
                    {
                        list.Add(TaxEngineNLS.ErrorMessage(MSGID.YukonFirstNationQuestion));
                    }
                }

                // The two linked checks add messages only on linked returns; Schedule 14 is
                // validated on every NETFILE pass.
                ComputeArtAmountLinkedLimit(list);
                ComputeFitnessAmountLinkedLimit(list);
                ValidateProvAdoptionExpenses(list);
                ValidateSchedule14(list);
                return list;
            }
        }
        /// <summary>
        /// Empty: a claim request leaves the Yukon rows unchanged.
        /// </summary>
        public override void ClaimCredits(bool claim)
        {
            //No Credits for Yukon?
        }
        protected override double AdoptionExpenseMax
        {
            get
            {
                return TaxGlobalContants.AdoptionExpYTMax;
            }
        }
        protected override double SpS2Line1()
        {
            return SP428.Line10;
        }
        protected override double SpS2Line3()
        {
            return SP428.Line22;
        }
        /// <summary>
        /// Returns the spouse's taxable income. Above the first bracket threshold of this return's
        /// P428, it instead divides the spouse's bracket tax back at the lowest rate, since 15.625
        /// is 1 / 0.064. Example: SP428.Line40 = 4125.48 gives about 64460.63.
        /// </summary>
        protected override double SpS2Line6()
        {
            double line260 = spUserTaxableIncome.Line260;
            if (line260 > P428.Line3_3)
            {
                return DolMultiply(SP428.Line40, 15.625);
            }
            return line260;
        }
        protected override double SpS2Line7()
        {
            return SP428.Line9;
        }
        protected override double SpS2Line6_1()
        {
            return SP428.Line40;
        }
        protected override double SpS2Line8()
        {
            return SP428.Tot2 + SP_L5120;
        }
        protected override double SpS2Line9()
        {
            return SP428.Line25;
        }
        protected override double S11Line8()
        {
            return P428.Tot3 + L5120;
        }
        protected override void ComputeAvailableTuition(TaxDataRep.PS11Row row)
        {
            TaxDataRep.UserSchedule11Row rowu = engMgr.DataCache.UserSchedule11.Rows[rowId] as TaxDataRep.UserSchedule11Row;
            row.Line5 = rowu.Line2 + rowu.L32001;
        }
        /// <summary>
        /// Same conversion as SpS2Line6 for this return, plus the TOSI part of taxable income.
        /// Example: income 60000 gives Line40 = 4125.48, so about 64460.63 plus Line260TOSI; income
        /// 40000 returns 40000 plus Line260TOSI.
        /// </summary>
        protected override double S11TaxOnTaxableIncome
        {
            get
            {
                if (userTaxableIncome.Line260 > P428.Line3_3)
                {
                    return DolMultiply(P428.Line40, 15.625) + userTaxableIncome.Line260TOSI;
                }
                return userTaxableIncome.Line260 + userTaxableIncome.Line260TOSI;
            }
        }
        /// <summary>
        /// Empty: spousal credit claims change nothing for Yukon.
        /// </summary>
        public override void ClaimProvSpousalCredits(bool claim)
        {
            //No Credits for Yukon?
        }
        protected override double FitnessLimit
        {
            get
            {
                return 1000d;
            }
        }
        protected override void ProcessP479()
        {
            TaxDataRep.P479Row row = engMgr.DataCache.P479.Rows[rowId] as TaxDataRep.P479Row;
            if (row == null) return;
            if (UserAge() < 19)
            {
                if (Nzero(row.Line5))
                {
                    row.Line5 = 0;
                }
            }

            //Compute default fitness
            if (row.Ischeck1Null() || !IsChecked(row.check1))
            {
                bool isChecked = true;

                //logic for if linked return
                if (IsMaried)
                {
                    if (engMgr.IsLinkedReturns)
                    {
                        isChecked = userNetIncome.Line236 > userInfo.SpouceNetIncome;
                    }
                }

                ///Fitness
                SetLine459();
                double flimit = Fitness500LimitAmount;
                bool oldVal = engMgr.EnableInMemDbNotification;
                engMgr.EnableInMemDbNotification = true;
                if (isChecked)
                {
                    if (!DblEqual(row.Line2, flimit))
                    {
                        row.Line2 = flimit;
                    }
                }
                else
                {
                    if (!DblEqual(row.Line2, 0))
                    {
                        row.Line2 = 0;
                    }
                }
                engMgr.EnableInMemDbNotification = oldVal;

            }/*show error if user already clamied Max $500 from ART */
            else if (row.Line2 > 500d)
            {
                if (ProcessingColName.Equals(Data.Sch14.Colnum13))
                {
                    if (ProcessingTableName.Equals(Data.Sch14.TableName))
                    {
                        engMgr.ReportError2(TaxEngineSeverity.INFO, MSGID.FitnessArtMaxClaimed, TaxEngineNLS.SCHEDULE428B, TaxEngineNLS.PART1);
                        //Reseting the values,so that message will not display again.
                        ProcessingColName = "";
                    }
                }
            }

            row.Line1 = DolMultiply(row.Line2, 0.064);
            row.Line3 = userTaxResult.Line428;
            row.Line7 = row.Line5 + row.Line6;
            row.Line11 = row.Line7;
            if (row.Line11 > row.Line3)
                row.Line11 = row.Line3;
            if (row.Line11 > 25000d)
                row.Line11 = 25000d;
            row.Line13_1 = Sub(row.Line7, row.Line11);
            row.Line27_1 = row.Line1 + row.Line11 + row.Line26 + row.Line27;
            ComputeFirstNationTax();
            row.Line28 = row.Line45;
            row.Line29 = row.Line27_1 + row.Line28;
            userTaxResult.Line479 = row.Line29;

            //for PTC-390 Changes
            double amt = row.Line7 - row.Line11;
            row.Line22A = amt;
            if (!engMgr.Loading)//we dont want to change Donation amounts, user might already
            //have filled this forms.
            {
                if (row.Line12 > amt)
                {
                    row.Line12 = amt;
                    row.Line13 = row.Line14 = 0;
                }
                else
                {
                    amt -= row.Line12;
                    if (row.Line13 > amt)
                    {
                        row.Line13 = amt;
                        row.Line14 = 0;
                    }
                    else
                    {
                        amt -= row.Line13;
                        if (row.Line14 > amt)
                        {
                            row.Line14 = amt;
                        }
                    }
                }
            }

            ProcessTaxResult();
        }
        protected override double S2L5904
        {
            get
            {
                return (engMgr.DataCache.PS2.Rows[rowId] as TaxDataRep.PS2Row).L5904;
            }
            set
            {
                (engMgr.DataCache.PS2.Rows[rowId] as TaxDataRep.PS2Row).L5904 = value;
            }
        }

        #region Spouse Schedule 2 stuff
        /// SpouseSchedule 2
        protected override bool SP_Ret_Prorated
        {
            get
            {
                return !DblEqual(SP428.Line9, TaxProcessor.s1L300MaxAmnt);
            }
        }
        protected override void InitSchedule2FromSp(TaxDataRep.PS2Row row, Boolean setFromSp)
        {
            if (setFromSp)
            {
                DataRow prow = spouseEngMgr.DataCache.PWS.Rows[rowId];

                double proratedFactor = ProrateFactor;
                if (!SP_Ret_Prorated)
                {
                    row.L5904 = DolMultiply(spUserFederalTax.Line367, proratedFactor);
                }
                else
                {
                    row.L5904 = spUserFederalTax.Line367;
                }
                base.InitSchedule2FromSp(row, setFromSp);
            }
            else
            {
                ///Responsibility undue care
                row.Line11 = 0;
                base.InitSchedule2FromSp(row, setFromSp);
            }
        }
        #endregion
        protected override void ComputeS11Education(TaxDataRep.PS11Row row)
        {
            //    01/14/2007
            //    All schedule 11 should be showing zero for the following:
            //    Line 3 part Tuition Fees
            //    Line 4 spouse or common law tuition fees.
            //    The only thing on the schedule 11 is part c rows 9959, and the calculation of row 10000.
            row.Line3 = 0;
            row.Line4 = 0;
        }
        /// <summary>
        /// Main Yukon calculation for form 428; it returns without work when no P428 row exists at
        /// rowId. Worksheets are processed and the tax-calc lines cleared first, so only the
        /// bracket branch taken below leaves values.
        /// </summary>
        protected override void ProcessP428()
        {
            TaxDataRep.P428Row row = engMgr.DataCache.P428.Rows[rowId] as TaxDataRep.P428Row;
            if (row == null)
            {
                return;
            }

            ProcessWorkSheet();
            ClearTaxCalLines();
            /// 
            /// Special Tax calcualations
            /// 2021 and later
            row.Line3_3 = 49020;
            row.Line3_7 = 3137.28d;
            
            row.Line4_3 = 98040;
            row.Line4_7 = 7549.08d;

            row.Line5_3 = 151978;
            row.Line5_7 = 13428.32d;

            row.Line6_3 = 500000;
            row.Line6_7 = 57975.14;
            row.Line1 = userTaxableIncome.Line260;
            // Exactly one branch runs, chosen by taxable income, and it sets Line40 = rate x
            // (income - threshold) + tax below the threshold. Example: 60000 takes the second
            // branch: (60000 - 49020) x 0.09 = 988.20, plus 3137.28 gives 4125.48. The first
            // branch uses Line2_3 and Line2_7, which this method does not set.
            if (row.Line1 <= row.Line3_3)
            {
                row.Line2_2 = row.Line1;
                row.Line2_4 = row.Line2_2 - row.Line2_3;
                row.Line2_6 = DolMultiply(row.Line2_4, 0.064);
                row.Line2_8 = row.Line2_6 + row.Line2_7;
                row.Line40 = row.Line2_8;
            }
            else if (row.Line1 <= row.Line4_3 && row.Line1 > row.Line3_3)
            {
                row.Line3_2 = row.Line1;
                row.Line3_4 = row.Line3_2 - row.Line3_3;
                row.Line3_6 = DolMultiply(row.Line3_4, 0.09);
                row.Line3_8 = row.Line3_6 + row.Line3_7;
                row.Line40 = row.Line3_8;
            }
            else if (row.Line1 <= row.Line5_3 && row.Line1 > row.Line4_3)
            {
                row.Line4_2 = row.Line1;
                row.Line4_4 = row.Line4_2 - row.Line4_3;
                row.Line4_6 = DolMultiply(row.Line4_4, 0.109);
                row.Line4_8 = row.Line4_6 + row.Line4_7;
                row.Line40 = row.Line4_8;

            }
            else if (row.Line1 <= row.Line6_3 && row.Line1 > row.Line5_3)
            {
                row.Line5_2 = row.Line1;
                row.Line5_4 = row.Line5_2 - row.Line5_3;
                row.Line5_6 = DolMultiply(row.Line5_4, 0.128);
                row.Line5_8 = row.Line5_6 + row.Line5_7;
                row.Line40 = row.Line5_8;
            }
            else
            {
                row.Line6_2 = row.Line1;
                row.Line6_4 = row.Line6_2 - row.Line6_3;
                row.Line6_6 = DolMultiply(row.Line6_4, 0.15);
                row.Line6_8 = row.Line6_6 + row.Line6_7;
                row.Line40 = row.Line6_8;
            
            }
 
            /// 5841 = P428.L5841 Art claimed on fed form 370
            /// 

            double prorateMonths = ProrateFactor;

            // Credit amounts copied from the federal return.
            row.Line9 = userFederalTax.Line300;
            row.Line10 = userFederalTax.Line301;
            row.Line11 = userFederalTax.Line303;
            row.Line12 = userFederalTax.Line305;

            row.Line13 = userFederalTax.Line304;
            row.Line14 = userFederalTax.Line308;
            row.Line15 = userFederalTax.Line310;
            row.Line16 = userFederalTax.Line312;
            row.Line17 = userFederalTax.Line363;
            row.L5833 = userFederalTax.Line313;
            row.Line19 = row.L5833;
            row.Line20 = userFederalTax.Line314;
            row.Line21 = userFederalTax.Line307;
            row.Line22 = userFederalTax.Line316;
            row.Line23 = ComputeDisabilityTransfer();

            row.Line24 = userFederalTax.Line319;
            row.Line25 = PS11.Line13;
            // The Schedule 2 transfer is prorated only for a bankrupt filer; DOUBLE_ONE leaves it
            // whole otherwise.
            row.Line27 = DolMultiply(PS2.Line12, engMgr.IsBankrupt ? prorateMonths : DOUBLE_ONE);
            if (row.Line12 > row.Line11)
            {
                row.Line11 = 0;
            }
            else
            {
                row.Line12 = 0;
            }

            row.Line28 = userFederalTax.Line330;
            double amounttosubtract = userNetIncome.Line236;
            if (userIncome.Line127 < 0d)
            {
                amounttosubtract = amounttosubtract - userIncome.Line127;
            }

            amounttosubtract = amounttosubtract * 0.03;
            row.Line29 = amounttosubtract < RD ? amounttosubtract : RD;
            row.Line30 = Sub(row.Line28, row.Line29);
            row.Line31 = userFederalTax.Line331;
            row.Line32 = row.Line30 + row.Line31;

            // Must run before Tot2, which adds row.L5841.
            SetL5841();

            amounttosubtract = row.Line9;
            amounttosubtract += row.Line10;
            amounttosubtract += row.Line11;
            amounttosubtract += row.Line12;
            amounttosubtract += userFederalTax.Line304;
            amounttosubtract += userFederalTax.Line307;
            amounttosubtract += userFederalTax.Line367;
            row.Tot1 = amounttosubtract;

            amounttosubtract = row.Line14;
            amounttosubtract += row.Line15;
            amounttosubtract += row.Line16;
            amounttosubtract += userFederalTax.Line317;
            amounttosubtract += row.Line17;
            amounttosubtract += row.L5841;
            amounttosubtract += row.L5833;
            row.Tot2 = amounttosubtract;

            row.Tot3 = row.Tot1 + row.Tot2 + row.Line20 + row.Line22 + row.Line23;
            row.Tot4 = row.Tot3 + row.Line24 + row.Line25 + row.L5860_1 + row.Line27;
            row.Line33 = row.Tot4 + row.Line32 + L5120;

            row.Line35 = DolMultiply(row.Line33, 0.064);
            row.Line36 = DolMultiply(GetValue(Data.UserSchedule9, Data.UserSchedule9.Line16Column), 0.064);
            row.Line37 = DolMultiply(GetValue(Data.UserSchedule9, Data.UserSchedule9.Line17Column), 0.128);
            row.Line38 = row.Line36 + row.Line37;
            row.Line43 = row.Line39 = row.Line35 + row.Line38;
            row.Line42 = row.Line40 + row.Line41;
            row.Line44 = DoDividentTaxCredit(0.1202, 0.0067, true);
            row.Line46 = DolMultiply(userNetFederalTax.Line427, 0.4267);
            row.Line47 = row.Line43 + row.Line44 + row.Line46;
            row.Line48 = Sub(row.Line42, row.Line47);
            
            if (Nzero(GetValue(Data.T691, Data.T691.L95Column)))
            {
                row.Line46_1 = GetValue(Data.T691, Data.T691.L117Column);
            }
                
            else
            {
                row.Line46_1 = 0;
            }

            row.Line49 = DolMultiply(row.Line46_1, 0.4267);
            row.Line50 = row.Line48 + row.Line49;
            //Schedule 12

            row.Line59 = PWS.Line20;

            row.Line57 = 0;
            ProvincialForeignTax(ComputeNetTax(row));
            row.Line57 = GetValue(Data.T2209, Data.T2209.LP5Column);
            row.Line60 = ComputeNetTax(row);
            ProcessT1206();
            ProcessP479();
        }
        //Verified CU
        private double ComputeNetTax(TaxDataRep.P428Row row)
        {
            row.Line58 = Sub(row.Line50, row.Line57);
            return Sub(row.Line58, row.Line59);
        }
        /// <summary>
        /// Passes this return's federal worksheet row to the shared disability transfer routine
        /// with false as its flag.
        /// </summary>
        private double ComputeDisabilityTransfer()
        {
            TaxDataRep.UserFedWorkSheetRow numrow = engMgr.DataCache.UserFedWorkSheet.Rows[rowId] as TaxDataRep.UserFedWorkSheetRow;
            return ProcessDisabilityTransfer(numrow, false);

        }
        protected override double Line440NoMinimumTax
        {
            get
            {
                string resu = engMgr.GetProcessor(Data.T691.TableName, 0)?.ProcessForm();
                if (Zero(GetValue(Data.T691, Data.T691.L95Column)))
                {
                    ProcessP428();
                    return userTaxResult.Line441;
                }
                else
                {
                    bool isFirstNation;
                    double rate = GetFirstNationRate(out isFirstNation);
                    if (isFirstNation)
                    {
                        return DolMultiply(userNetFederalTax.Line429, rate / DOUBLE_ONE_HUNDRED);
                    }
                    else
                    {
                        return 0;
                    }
                }

            }
        }
        /// <summary>
        /// isFirstNation is true for any id that is not null and not empty; rate is 95 only for the
        /// eleven listed ids and 0 for any other. An exception returns the values set up to that
        /// point.
        /// </summary>
        private double GetFirstNationRate(out bool isFirstNation)
        {
            double rate = DOUBLE_ZERO;
            isFirstNation = false;
            try
            {
                if (!userInfo.IsFirstNationIdNull())
                {
                    if (userInfo.FirstNationId.ToString().Length != 0)
                    {
                        isFirstNation = DEFINE_TRUE;
                        switch (userInfo.FirstNationId)
                        {
                            case TaxEngineNLS.YUKON_BC_LIST_ITEM0001:
                            case TaxEngineNLS.YUKON_BC_LIST_ITEM0002:
                            case TaxEngineNLS.YUKON_BC_LIST_ITEM0003:
                            case TaxEngineNLS.YUKON_BC_LIST_ITEM0004:
                            case TaxEngineNLS.YUKON_BC_LIST_ITEM0005:
                            case TaxEngineNLS.YUKON_BC_LIST_ITEM0006:
                            case TaxEngineNLS.YUKON_BC_LIST_ITEM0007:
                            case TaxEngineNLS.YUKON_BC_LIST_ITEM0008:
                            case TaxEngineNLS.YUKON_BC_LIST_ITEM0009:
                            case TaxEngineNLS.YUKON_BC_LIST_ITEM0010:
                            case TaxEngineNLS.YUKON_BC_LIST_ITEM0011:
                                rate = 95d;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return rate;
        }
        private void ComputeFirstNationTax()
        {
            TaxDataRep.P479Row numrow = engMgr.DataCache.P479.Rows[rowId] as TaxDataRep.P479Row;
            if (numrow == null)
            {
                return;
            }
            bool isFirstNation;
            double rate = GetFirstNationRate(out isFirstNation);
            // Stored as an int; the rate is only ever 0 or 95, so the cast loses nothing.
            numrow.Line11_1 = (int)rate;
            if (isFirstNation)
            {
                if (Nzero(GetValue(Data.T691, Data.T691.L95Column)))
                {
                    numrow.Line40 = GetValue(Data.T691, Data.T691.L117Column);
                }
                else
                {
                    numrow.Line40 = userNetFederalTax.Line429;
                }

                numrow.Line41 = DolMultiply(numrow.Line40, rate / DOUBLE_ONE_HUNDRED);
                userTaxResult.Line441 = numrow.Line41;
                numrow.Line42 = P428.Line58;
                numrow.Line43 = numrow.Line27_1;
                numrow.Line44 = Sub(numrow.Line42, numrow.Line43);
                numrow.Line45 = DolMultiply(numrow.Line44, 0.95);
                numrow.Line46 = numrow.Line41 + numrow.Line45;
                userTaxResult.Line432 = numrow.Line46;
            }
            else
            {
                numrow.Line46 = userTaxResult.Line432 = numrow.Line45 = numrow.Line44 = numrow.Line43 = numrow.Line42 = numrow.Line41 = numrow.Line40 = DOUBLE_ZERO;
                userTaxResult.Line441 = DOUBLE_ZERO;
            }
        }
        private void ComputeSchedule14()
        {
            TaxDataRep.YTS14Row numrow = engMgr.DataCache.YTS14.Rows[rowId] as TaxDataRep.YTS14Row;
            numrow.Line3 = numrow.Line1 + numrow.Line2;
            numrow.Line5 = DolMultiply(numrow.Line3, 0.50);
            numrow.Line8 = numrow.Line6 + numrow.Line7;
            numrow.Line11 = numrow.Line9 + numrow.Line10;
            numrow.Line14 = numrow.Line13 > 0 ? numrow.Line12 / numrow.Line13 : 0;
            numrow.Line15 = DolMultiply(numrow.Line11, numrow.Line14);
            numrow.Line16 = numrow.Line8 + numrow.Line15;
            numrow.Line18 = DolMultiply(numrow.Line16, 2.5);
            numrow.Line21 = numrow.Line19 + numrow.Line20;
            numrow.Line23 = DolMultiply(numrow.Line21, 5);
            numrow.Line24 = numrow.Line5 + numrow.Line18 + numrow.Line23;
            double maxAmount = DolMultiply(numrow.Line24, 0.0069);
            if (numrow.IsL26OvNull() || !IsChecked(numrow.L26Ov))
            {
                numrow.Line26 = maxAmount;
            }
            if (numrow.Line26 > maxAmount)
            {
                numrow.Line26 = maxAmount;
            }
            P479.Line27 = numrow.Line26;
        }
        /// <summary>
        /// Schedule 14 is computed here and then passed to the base class under the Sch14 table
        /// name rather than the form name; any other table goes straight to the base.
        /// </summary>
        public override bool HandleProvincialTax(string tableName)
        {
            if (tableName == TaxEngineNLS.SCHEDULE14)
            {
                ComputeSchedule14();
                return base.HandleProvincialTax(Data.Sch14.TableName);
            }
            else
            {
                return base.HandleProvincialTax(tableName);
            }
        }
    }
}

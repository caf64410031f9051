/*
 * Computes one return's provincial tax figures on top of ProvincialTaxProcessor. It fills bracket
 * tax and credits on the P428 row and credits on the P479 row, plus the MB428A, MB479A, MBT1241,
 * MBT1256, MBT1256_1, MBT1256_2 and MBDep rows they draw on. HandleProvincialTax sends a changed
 * table to ProcessP428 or ProcessP479, and each starts with ProcessWorkSheet. The worksheet
 * helpers write capped amounts back into P428 and P479 (Line70, Line72, Line74, Line76, Line54,
 * Line56), so the P479 totals reflect the latest P428 run. With linked returns it reads the
 * spouse's engine and rows, mirrors the L6145 and L5583 choices, and adds cross-return Netfile
 * warnings and errors.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using static ZenleRex.TaxEngine2021.TaxDataRep;

namespace ZenleRex.TaxEngine2021
{
	/// <summary>
	/// One instance serves one return row, identified by the row number passed to the base
	/// constructor and read back as rowId throughout.
	/// </summary>
	public class ManitobaTaxProcessor : ProvincialTaxProcessor
	{
		/// <summary>
		/// Guard used while ProcessP479 copies an L6145 or L5583 choice to the spouse's return. It
		/// is cleared around those SetData calls so that, if they lead back into this method on
		/// this instance, the mirroring is not repeated, and it is set again afterwards.
		/// </summary>
		bool HD = true;
		/// <summary>
		/// Sets this province's constants into base-class fields (politicalContib, PWS, s2Value,
		/// s11Value and the FS14 amounts) before any processing runs. The base worksheet code reads
		/// them. P428.Line38 starts at 0 and is later written only through the T1206LineCol4
		/// setter.
		/// </summary>
		public ManitobaTaxProcessor(TaxEngineManager currentEngineMgr, int rowNumber)
			: base(currentEngineMgr, rowNumber)
		{
			politicalContib.limitcontrib = 2325;
			politicalContib.limitclaim = 1000;
			politicalContib.col12 = 0;
			politicalContib.col14 = 0.75;
			politicalContib.col16 = 0;
			politicalContib.col22 = 400;
			politicalContib.col24 = 0.5;
			politicalContib.col26 = 300;
			politicalContib.col32 = 750;
			politicalContib.col34 = 0.3333;
			politicalContib.col36 = 475;

			PWS.Line5808_5 = 0.15;
			line5820Limit = 3605;
			line5840Limit = 3605;
			PWS.Line5844_1 = 6180;
			PWS.Line5844_2 = 3605;
			PWS.Line5844_4 = 2112;
			PWS.Line5844_M2 = 9785;
			PWSLine5848_1 = 6180;
			PWSLine5848_2 = 3605;
			PWSLine5848_4 = 2112;
			PWSLine5848_7 = 9785;
			PWS.Line5872_2M = 1728;
			PWS.Line5872_3M = 100000000;


			s2Value.line1Limit = 3728.00;
			s2Value.line2Limit = 1000.00;

			s11Value.line3Base = 120;
			s11Value.line4Base = 400;
			s11Value.line17Max = 5000;

			P428.Line38 = 0;
			FS14_L6010 = 416.00;
			FS14_L6011 = 208.00;
			FS14_L6012 = 208.00;
			FS14_L6013 = 104.00;
		}

		/// <summary>
		/// Fixed amounts used below. DD is prorated into P428.Line9, YD into Line10_1, and ND caps
		/// Line64. XD, SD, AD, UD and QD are returned by the PWS worksheet overrides. PD and OD are
		/// the income thresholds tested for the 65-and-over and 55-and-over checks in ProcessP479
		/// and NetfileWarnings.
		/// </summary>
		static double DD = 9936.00;
		static double YD = 9134.00;
		static double ND = 1800;
		static double XD = 3728;
		static double SD = 27749;
		static double AD = 9134;
		static double UD = 8720;
		static double QD = 15917;
		static double PD = 63500;
		static double OD = 23750;

        /// <summary>
        /// Resets the user-entered P428 and P479 inputs for this row. P479.Line40MB0 resets to 1,
        /// not 0, because ProcessP479 reads 1 and 0 as different cases.
        /// </summary>
        public override void ClearInputFields()
		{
			P428.L5833Over = "";
			P428.L5820Over = "";
			P428.L5840Over = "";
			P428.L5848Over = "";
			P428.Line52_1 = 0;
			P428.Line53_1 = 0;
			P428.Line54_1 = 0;
			P428.Line64 = 0;
			P428.Line70 = 0;

			P479.check1 = "False";
			P479.check2 = "False";
			P479.check3 = "False";
			P479.check4 = "False";
			P479.Line11_1 = 0;
			P479.Line12_1 = 0;
			P479.Line13_1 = 0;
			P479.Line17_1 = 0;
			P479.Line18 = 0;
			P479.Line19 = 0;
			P479.Line30_1 = 0;
			P479.Line36 = 0;
			P479.Line42 = 0;
			P479.Line46 = 0;
			P479.Line47 = 0;
			P479.Line40MB0 = 1;
			P479.Line40MB1 = "";
			P479.Addr1 = "";
			P479.Addr2 = "";
			P479.Addr3 = "";
			P479.Line50 = 0;


			// Goes through the Line5860 setter, so this zeroes P428.Line23.
			Line5860 = 0;

			PS2Row row = engMgr.DataCache.PS2.Rows[rowId] as TaxDataRep.PS2Row;
			if (row == null)
				return;
			// All four locals refer to the same row, so the chained assignment below zeroes Line1
			// through Line9 of that single PS2 row. The local PS2 hides the member of the same
			// name inside this method.
			PS2Row PS2 = row;
			PS2Row PS21 = row;
			PS2Row PS22 = row;
			PS2Row PS23 = row;
			PS2.Line1 = PS21.Line2 = PS22.Line3 = PS23.Line4 = PS21.Line5 = PS2.Line6 = PS2.Line7 = PS2.Line8 = PS2.Line9 = 0;

			ClearT1163(); //clear t1163 records
		}

        protected override double ComputeCAI()
        {
            return ClimateActionIncentive();
        }
        protected override double PWSLine5808_1
		{
			get { return XD; }
		}
		protected override double PWSLine5808_3
		{
			get { return SD; }
		}
		protected override double PWSLine5816_1
		{
			get { return AD; }
		}
		protected override double Line5816
		{
			get
			{
				return P428.Line12;
			}
		}
		protected override double PWSLine5820_1
		{
			get { return UD; }
		}
		protected override double PWSLine5840_1
		{
			get { return QD; }
		}
		/// <summary>
		/// Adds this province's bracket rate to the base marginal rate. The bracket is picked from
		/// P428.Line1 against the thresholds ProcessP428 stores in Line3_3 and Line4_3. For
		/// example, with Line1 = 50000, which lies between 33723 and 72885, m is 12.75. The netinc
		/// argument is passed only to the base method.
		/// </summary>
		protected override double MarginalRate(double netinc)
		{
			double rate = base.MarginalRate(netinc);
			double m = 0;

			if (P428.Line1 <= P428.Line3_3)
			{
				m = 10.8;
			}
			else
			{
				if (P428.Line1 <= P428.Line4_3)
				{
					m = 12.75;
				}
				else
				{
					m = 17.4;
				}
			}
			rate = m + rate;
			return rate;
		}
		/// <summary>
		/// Maps the base Line5860 value onto P428.Line23 in both directions.
		/// </summary>
		public override double Line5860
		{
			get
			{
				return P428.Line23;
			}
			set
			{
				P428.Line23 = value;
			}
		}
		public override string ProvSymbol
		{
			get { return "mb"; }
		}
		protected override string ProvNetfile
		{
			get { return "\r\nBC428=332 MB\r\n"; }
		}
		protected override double PoliticalContribution
		{
			get { return P428.Polit; }
		}

		/// <summary>
		/// Builds on the base warning list. Before the age checks, spouseAge stays 0 unless the
		/// user is married, so only the user's age can trigger them for a single filer. Both the
		/// MB428A and MB479A rows for rowId are read without a null test.
		/// </summary>
		protected override StringCollection NetfileWarnings
		{
			get
			{
				MB428ARow row = engMgr.DataCache.MB428A.Rows[rowId] as MB428ARow;
				MB479ARow MB479 = engMgr.DataCache.MB479A.Rows[rowId] as MB479ARow;
				StringCollection warnings = base.NetfileWarnings;
				if (Nzero(P428.Line19))
				{
					if (P479.Line11_1 == 0 || row.L6072 == 0)
					{
						warnings.Add(TaxEngineNLS.ErrorMessage(MSGID.MB479DisabledCredit));
					}
				}
				int spouseAge = 0;
				int userAge = UserAge();
				if (IsMaried)
					spouseAge = SpouseAge();
				// The fitness warning fires if either person is 18 through 24.
				if ((userAge >= 18 && userAge < 25) || (spouseAge >= 18 && spouseAge < 25))
				{
					warnings.Add(TaxEngineNLS.ErrorMessage(MSGID.MB48FitnessCredit2));
				}

				if (Nzero(P428.L5841) && IsMaried && !engMgr.IsLinkedReturns)
				{
					warnings.Add(TaxEngineNLS.ErrorMessage(MSGID.ArtsClaimed));
				}
				if (Nzero(P428.L5839) && IsMaried && !engMgr.IsLinkedReturns)
				{
					warnings.Add(TaxEngineNLS.ErrorMessage1(MSGID.FitnessClaimed, "設置信息"));
				}
				// cc is the user's own L5814_2 box. cc1 is the spouse's LowTax flag, read only for
				// linked returns. The 65 and 55 warnings below fire only when neither is set and
				// P479.inc is under PD or OD.
				bool cc = IsChecked(P428, "L5814_2");
				bool cc1 = false;
				if (engMgr.IsLinkedReturns)
				{
					cc1 = !SP428.IsLowTaxNull() && IsChecked(SP428.LowTax);
				}
				if (userAge >= 65 || spouseAge >= 65)
				{
					if (!cc && !cc1)
					{
						if (P479.inc < PD)
						{
							warnings.Add(TaxEngineNLS.ErrorMessage(MSGID.MBSchoolCreditLess65));
						}
					}
				}
				// Someone aged 65 or more also meets this test, so one person can raise both the
				// 65 and the 55 warnings.
				if (userAge >= 55 || spouseAge >= 55)
				{
					if (!cc && !cc1)
					{
						if (P479.inc < OD)
						{
							warnings.Add(TaxEngineNLS.ErrorMessage(MSGID.MBSchoolCreditLess55));
						}
					}
				}
				// With L5814_2 checked, these two warn when the amount that the matching
				// ProcessP479 block would use is still zero while income is under that block's
				// threshold.
				if (cc && userAge >= 65)
				{
					if (Zero(MB479.L6106))
					{
						if (P479.inc < PD)
						{
							warnings.Add(TaxEngineNLS.ErrorMessage(MSGID.MBF6106Zero));
						}
					}
				}
				if (cc && userAge >= 55)
				{
					if (Zero(P479.Line30_1))
					{
						if (P479.inc < OD)
						{
							warnings.Add(TaxEngineNLS.ErrorMessage(MSGID.MBF6122Zero));
						}
					}
				}
				return warnings;
			}
		}
        /// <summary>
        /// Sanity checks shared by GetProvincialFormErrors, which uses them for P479 only, and by
        /// NetfileErrors. They append messages to M and change no data.
        /// </summary>
        private void GWR(StringCollection M)
        {
            MB479ARow row = engMgr.DataCache.MB479A.Rows[rowId] as MB479ARow;
            if (Nzero(row.L6145))
            {
                if (Nzero(P428.Line76))
                {
                    M.Add(TaxEngineNLS.ErrorMessage(MSGID.MBL6145_6086_SANITY));
                }
            }
            if (row.L6145 > userSchedule11.Line2)
            {
                M.Add(TaxEngineNLS.ErrorMessage(MSGID.MBL6145_SANITY));
            }
            if (Nzero(P479.Line52))
            {
                if (Zero(userIncome.Line122 + userIncome.Line135N + userIncome.Line137N))
                {
                    M.Add(TaxEngineNLS.ErrorMessage(MSGID.MBL6148_SANITY));
                }
            }
            if (engMgr.IsLinkedReturns)
            {
                if (IsChecked(P479, "L6145"))
                {
                    // This reads the spouse engine's PS2 table but at this return's rowId.
                    PS2Row ps2row = spouseEngMgr.DataCache.PS2.Rows[rowId] as PS2Row;
                    if(Nzero(ps2row.Line1) || Nzero(ps2row.Line3))
                    {
                        if(Nzero(ps2row.Line9))
                        {
                            M.Add(TaxEngineNLS.ErrorMessage(MSGID.MB779S2Error));
                        }
                    }
                }
            }

            if (engMgr.IsLinkedReturns)
            {
                if (IsChecked(P479, "L5583"))
                {
                    if (Nzero(SP428.Line11))
                    {
                        M.Add(TaxEngineNLS.ErrorMessage(MSGID.MB479ClmF5812));
                    }
                }
            }

        }

        /// <summary>
        /// Only the P479 form has province-specific form errors. Any other form name returns an
        /// empty collection.
        /// </summary>
        protected override StringCollection GetProvincialFormErrors(string formName)
        {
            StringCollection errors = new StringCollection();
            if (formName == "P479")
            {
                GWR(errors);
            }
            return errors;
        }
        /// <summary>
        /// Appends the GWR checks and the adoption-expense checks to the base errors. For linked
        /// returns it also tests the combined claims of both spouses.
        /// </summary>
        protected override StringCollection NetfileErrors
        {
            get
            {
                StringCollection errors = base.NetfileErrors;
                GWR(errors);

                ValidateProvAdoptionExpenses(errors);

                if (engMgr.IsLinkedReturns)
                {
                    SetLine459();

                    // FitnessAgeLimit is set before Fitness500LimitAmount is read. The limit then
                    // grows by 500 for each spouse under 25. For example, if the base amount were
                    // 500 and both spouses were 22, the limit would be 1500.
                    FitnessAgeLimit = 17;
                    double limit = Fitness500LimitAmount;
                    if (UserAge() < 25)
                        limit += 500;
                    if (SpouseAge() < 25)
                        limit += 500;

                    // Adds the spouse return's L5839, fetched by name from the engine, to this
                    // return's L5839 before comparing with the limit.
                    if (engMgr.GetValue(engMgr.SpouseReturnId, "P428", "L5839")
                        + P428.L5839 > limit)
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.LNK_L365, "設置信息"));
                    }

                    // SetArtAmount runs before Art500LimitAmount is read for the combined L5841
                    // test.
                    SetArtAmount();
                    if (engMgr.GetValue(engMgr.SpouseReturnId, "P428", "L5841")
                        + P428.L5841 > Art500LimitAmount)
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.LNK_L370, "設置信息"));
                    }
                }

                // If the spouse chose L6145, this return's own PS2 Line1 or Line3 being nonzero is
                // an error.
                if (engMgr.IsLinkedReturns)
                {
                    if (IsChecked(SP479, "L6145"))
                    {
                        PS2Row ps2row = engMgr.DataCache.PS2.Rows[rowId] as PS2Row;
                        if(Nzero(ps2row.Line1) || Nzero(ps2row.Line3))
                        {
                            errors.Add(TaxEngineNLS.ErrorMessage(MSGID.MB779S2Error2));
                        }
                    }
                }

                return errors;
            }
        }

		protected override double AdoptionExpenseMax
		{
			get
			{
				return TaxGlobalContants.AdoptionExpMBMax;
			}
		}

		/// <summary>
		/// The base class prompts for the spousal item when the P479 L5583 box is checked.
		/// </summary>
		protected override bool PromptForSPUCCB
		{
			get
			{
				return IsChecked(P479, "L5583");
			}
		}

		/// <summary>
		/// Only check1 is set here. ClaimProvSpousalCredits sets all four boxes.
		/// </summary>
		public override void ClaimCredits(bool claim)
		{
			if (claim)
				P479.check1 = "True";
			else
				P479.check1 = "False";
		}

		/// <summary>
		/// Rates and P428 lines handed to the base T1206 logic. Col2 and Col3 repeat the top and
		/// bottom bracket rates used in ProcessP428, and Col5 and Col6 match the arguments of
		/// DoDividentTaxCredit there.
		/// </summary>
		protected override double T1206LineCol2 { get { return 0.1740; } }
		protected override double T1206LineCol3 { get { return 0.1080; } }
		/// <summary>
		/// Write-only: the base T1206 code stores its result in P428.Line38, which ProcessP428 adds
		/// into Line39.
		/// </summary>
		protected override double T1206LineCol4 { set { P428.Line38 = value; } }
		protected override double T1206LineCol5 { get { return 0.0800; } }
		protected override double T1206LineCol6 { get { return 0.007835; } } //Div Tax Credit - non-eligible
		protected override double T1206LineCol7 { get { return P428.Line68; } }
		protected override double T1206LineCol8 { get { return P428.Line78; } }
		protected override double T1206LineCol9 { get { return PS2.Line6; } }
		protected override double T1206LineCol10 { get { return PS11.Line7; } }
		protected override double T1206L5844 { get { return P428.Line19; } }
		protected override double T1206L5848 { get { return P428.Line20; } }
		protected override double L5848 { get { return P428.Line20; } }
		/// <summary>
		/// Without linked returns no spouse data is read and 0 is returned.
		/// </summary>
		protected override double SPL5848
		{
			get
			{
				if (engMgr.IsLinkedReturns)
				{
					return SP428.Line20;
				}
				return 0;
			}
		}
		protected override double RC359_PROV_PER
		{
			get { return 50.4; }
		}
        /// <summary>
        /// When the spouse has chosen L6145 on a linked return, the spouse's amount is reported as
        /// 0. Otherwise it is read from the spouse engine's P428 Line13 (SpS2Line3 reads Line12 the
        /// same way).
        /// </summary>
        protected override double SpS2Line1()
        {
            if (engMgr.IsLinkedReturns)
            {
                bool isl6145userselected = IsChecked(SP479, "L6145");
                if (isl6145userselected)
                {
                    return 0;
                }
            }
            return spouseEngMgr.GetValue(spouseEngMgr.DataCache.P428, "Line13");
        }
        protected override double SpS2Line3()
        {
            if (engMgr.IsLinkedReturns)
            {
                bool iscurrent6145selected = IsChecked(SP479, "L6145");
                if (iscurrent6145selected)
                {
                    return 0;
                }
            }
            return spouseEngMgr.GetValue(spouseEngMgr.DataCache.P428, "Line12");
        }
        /// <summary>
        /// Compares the spouse's taxable income with this return's first threshold P428.Line3_3.
        /// Above it, the spouse's tax (SP428.Line37) is divided by 0.108 to give the income that
        /// would produce that tax at the lowest rate. For example, a tax of 5717.40 gives about
        /// 52938.89. The TOSI amount is then added.
        /// </summary>
        protected override double SpS2Line6()
		{
			double d = spUserTaxableIncome.Line260;
			if (d > P428.Line3_3) 
			{
				return DolMultiply(SP428.Line37, 1.0 / 0.108) + spUserTaxableIncome.Line260TOSI;
			}
			return d + spUserTaxableIncome.Line260TOSI;
		}
		protected override double SpS2Line7()
		{
			return SP428.Line9;
		}
		protected override double SpS2Line6_1()
		{
			return SP428.Line37;
		}
		protected override double SpS2Line8()
		{
			return SP428.Tot2 + spouseEngMgr.GetValue(spouseEngMgr.DataCache.RC269, spouseEngMgr.DataCache.RC269.L5120Column);
		}
		protected override double SpS2Line9()
		{
			return SP428.Line22;
		}
        /// <summary>
        /// When ClmIntr and pst both hold values, the L6145 box alone decides the four checks and
        /// pst (opposite values), and the claim argument is ignored. Otherwise claim sets all four
        /// checks and pst is left untouched.
        /// </summary>
        public override void ClaimProvSpousalCredits(bool claim)
        {            
            P479Row row = engMgr.DataCache.P479.Rows[rowId] as P479Row;
            if(!row.IsClmIntrNull())
            {
                if(!row.IspstNull())
                {
                    if(IsChecked(row, "L6145"))
                    {
                        row.check1 = "True";
                        row.check2 = "True";
                        row.check3 = "True";
                        row.check4 = "True";
                        row.pst = "False";
                    }
                    else
                    {
                        row.check1 = Constants.FALSE_STRING;
                        row.check2 = Constants.FALSE_STRING;
                        row.check3 = Constants.FALSE_STRING;
                        row.check4 = Constants.FALSE_STRING;
                        row.pst = Constants.TRUE_STRING;
                    }
                    return;
                }
            }

            if (claim)
            {
                row.check1 = Constants.TRUE_STRING;
                row.check2 = Constants.TRUE_STRING;
                row.check3 = Constants.TRUE_STRING;
                row.check4 = Constants.TRUE_STRING;
            }
            else
            {
                row.check1 = Constants.FALSE_STRING;
                row.check2 = Constants.FALSE_STRING;
                row.check3 = Constants.FALSE_STRING;
                row.check4 = Constants.FALSE_STRING;
            }
        }
        /// <summary>
        /// Sums P428 Line9 through Line20 by building column names as text, so each of those
        /// columns must exist. It then adds L5833, L5839, L5841, the RC269 L5120 value and three
        /// federal lines.
        /// </summary>
        protected override double S11Line8()
		{
			double l5814_1 = 0;
			for (int i = 9; i <= 20; i++)
			{
				l5814_1 += GetValue(engMgr.DataCache.P428, "Line"+Convert.ToString(i));
			}
			l5814_1 += P428.L5833;
			l5814_1 += P428.L5839;
			l5814_1 += GetValue(engMgr.DataCache.RC269, engMgr.DataCache.RC269.L5120Column);
			l5814_1 += userFederalTax.Line317;
			l5814_1 += userFederalTax.Line362;
			l5814_1 += userFederalTax.Line395;
			l5814_1 += P428.L5841;
            return l5814_1;
		}
		/// <summary>
		/// Same conversion as SpS2Line6, applied to this return. Above Line3_3, tax is divided by
		/// 0.108 to get an income figure at the lowest rate. At or below it, taxable income is used
		/// directly, and TOSI is added in both cases.
		/// </summary>
		protected override double S11TaxOnTaxableIncome
		{
			get
			{
				if (userTaxableIncome.Line260 > P428.Line3_3)
				{
					return DolMultiply(P428.Line37, 1.0 / 0.108) + userTaxableIncome.Line260TOSI;
				}
				return userTaxableIncome.Line260 + userTaxableIncome.Line260TOSI;
			}
		}
		/// <summary>
		/// After the base S2 processing, on a linked return where the spouse chose L6145, this
		/// return's PS2 lines and several UserSchedule2 lines are zeroed. That happens only while
		/// PS2 Line9 and federal Line326 are both still zero.
		/// </summary>
		protected override void ProcessS2()
		{
			base.ProcessS2();
			if (engMgr.IsLinkedReturns)
			{
				PS2Row ps2row = engMgr.DataCache.PS2.Rows[rowId] as PS2Row;
				bool isl6145userselected = IsChecked(SP479, "L6145");
				if (isl6145userselected)
				{
					if (Zero(ps2row.Line9))
					{
						if (Zero(userFederalTax.Line326))
						{
							UserSchedule2Row row = engMgr.DataCache.UserSchedule2.Rows[rowId] as UserSchedule2Row;
							// Every alias below refers to either the same UserSchedule2 row or the
							// same PS2 row. The assignments therefore zero PS2 Line1 through Line9
							// and the listed schedule lines.
							UserSchedule2Row L436 = row;
							UserSchedule2Row L479 = row;
							UserSchedule2Row L413 = row;
							UserSchedule2Row L397 = row;
							UserSchedule2Row L385 = row;
							UserSchedule2Row L378 = row;
							PS2Row PS21 = ps2row;
							PS2Row PS22 = ps2row;
							PS2Row PS23 = ps2row;
							PS2Row PS24 = ps2row;
							PS2Row PS25 = ps2row;
							PS2Row PS26 = ps2row;
							PS2Row PS27 = ps2row;
							ps2row.Line8 = ps2row.Line9 = 0;
							PS27.Line7 = 0.0;
							PS26.Line6 = 0.0;
							PS25.Line5 = 0.0;
							PS24.Line4 = 0.0;
							PS23.Line3 = 0.0;
							PS22.Line2 = 0.0;
							PS21.Line1 = 0.0;
							L378.L361 = L385.Line2 = L397.Line3 = L413.Line4 = L479.Line6 = L436.Line7 = 0.0;
							L378.Line1 = 0.0;
						}
					}
				}
			}
		}
		/// <summary>
		/// Fills the MB428A row and stores its result in P428.L6147. Each qualifying item adds
		/// 2065, L6071 adds 2752, and Line7 to Line9 are counts times 2752. Line11 is 9% of
		/// adjusted net income, and Line12 = Sub(Line10, Line11) × ProrateFactor. For example, with
		/// only Line1 = 2065 and net income 20000, Line11 = 1800 and the difference is 265.
		/// ProcessP428 calls this after Tot5 and before Tot6, which reads L6147.
		/// </summary>
		private void JWR()
		{
			MB428ARow L364 = engMgr.DataCache.MB428A.Rows[rowId] as MB428ARow;
			PS2Row ps2 = engMgr.DataCache.PS2.Rows[rowId] as PS2Row;

			L364.Line1 = 2065;
			if (IsMaried && (!L364.IsLine2_1Null() && IsChecked(L364.Line2_1) || Nzero(P428.Line11)))
				L364.Line2 = 2065;
			else
				L364.Line2 = 0;
			if (CanClainEligibleDependant)
				L364.Line3 = 2065;
			else
				L364.Line3 = 0;
			if (UserAge() >= 65)
				L364.Line4 = 2065;
			else
				L364.Line4 = 0;
			// L6070 and L6071 count only when the PS2 amount is positive and exceeds PS2.Line11.
			if (ps2.Line1 > 0 && ps2.Line1 > ps2.Line11)
			{
				L364.L6070 = 2065;
			}
			else
			{
				L364.L6070 = 0;
			}

			if (ps2.Line3 > 0 && ps2.Line3 > ps2.Line11)
			{
				L364.L6071 = 2752;
			}
			else
			{
				L364.L6071 = 0;
			}
			// YWR refreshes L6076 before Line9 multiplies it, but only for linked returns.
			// Otherwise L6076 keeps its stored value.
			if (engMgr.IsLinkedReturns)
				YWR(L364);

			// The L6074 count applies only when the user's net income is strictly higher than the
			// spouse's, so equal incomes give 0.
			bool higherNetIncome = userNetIncome.Line236 > userInfo.SpouceNetIncome;
			L364.Line7 = DolMultiply(L364.L6072, 2752);
			L364.Line8 = higherNetIncome ? DolMultiply(L364.L6074, 2752) : 0;
			L364.Line9 = DolMultiply(L364.L6076, 2752);
			L364.Line10 = L364.Line1 + L364.Line2 + L364.Line3 + L364.Line4
				+ L364.L6070 + L364.L6071 + L364.Line7 + L364.Line8 + L364.Line9;

			// Post-bankruptcy income is added, and a negative Line127 is added back, before the 9%
			// is taken.
			double li = userNetIncome.Line236;
			if (engMgr.IsBankrupt)
			{
				li += userInfo.PostBankruptInc;
			}
			if (userIncome.Line127 < 0)
			{
				li -= userIncome.Line127;
			}
			L364.Line11 = DolMultiply(li, 0.09);
			L364.Line12 = Sub(L364.Line10, L364.Line11);
			L364.Line12 *= ProrateFactor;

			P428.L6147 = L364.Line12;
		}
		/// <summary>
		/// Main P428 calculation. It runs the worksheet, sets bracket thresholds, fills credits and
		/// totals, builds L6147 through JWR, then runs the VWR deduction chain twice around the
		/// foreign tax step. It finishes with DWR and ProcessTaxResult. It returns early with no
		/// further work if the P428 row for rowId is missing.
		/// </summary>
		protected override void ProcessP428()
		{
			ProcessWorkSheet();
			P428Row row = engMgr.DataCache.P428.Rows[rowId] as P428Row;
			if (row == null)
				return;

			ClearTaxCalLines();

			// Thresholds and the tax up to each threshold. Line3_7 is 33723 × 0.108 (3642.08).
			// Line4_7 adds (72885 − 33723) × 0.1275 ≈ 4993.16 to it, giving 8635.24. MarginalRate
			// and S11TaxOnTaxableIncome read these thresholds too.
			row.Line3_3 = 33723;
			row.Line3_7 = 3642.08;
			row.Line4_3 = 72885;
			row.Line4_7 = 8635.24;

			bool isbakrupt = engMgr.IsBankrupt;
			double prorate = ProrateFactor;

			row.Line9 = DolMultiply(DD, prorate);

			double temp = 0;
			row.Line1 = userTaxableIncome.Line260;

			row.Line10 = PWS.Line5808_7;
			row.Line12 = PWS.Line5816_3;
            // Without the user's check, Line13 is forced to the worksheet value. With it, the
            // user's value is kept but capped at that value, except while the engine is loading.
            // Line18 follows the same rule.
            if (!IsChecked(row, "Line13_Check"))
			{
                if (!DblEqual(row.Line13, PWS.Line5820_6))
				    row.Line13 = PWS.Line5820_6;
			}
			else if (row.Line13 > PWS.Line5820_6 && !engMgr.Loading)
			{
				row.Line13 = PWS.Line5820_6;
			}
			if (!IsChecked(row, "Line18_Check"))
			{
                if (!DblEqual(row.Line18, PWS.Line5840_6))
                    row.Line18 = PWS.Line5840_6;
            }
			else if (row.Line18 > PWS.Line5840_6)
			{
				if (!engMgr.Loading)
				{
					row.Line18 = PWS.Line5840_6;
				}
			}
			// Under 18 the Line5844_7 worksheet amount is used. Otherwise Line5844_1 applies only
			// when federal Line316 is positive. The result is then scaled by
			// ProrateBankRuptFactor.
			if (UserAge() < 18)
				row.Line19 = PWS.Line5844_7;
			else if (userFederalTax.Line316 > 0)
				row.Line19 = PWS.Line5844_1;
			else
				row.Line19 = 0;
			row.Line19 = DolMultiply(row.Line19, ProrateBankRuptFactor);
            // Line20 is recomputed only when the L5848 override is empty or unchecked, so a
            // checked override keeps the stored value.
            if (row.IsL5848OverNull() || !IsChecked(row.L5848Over))
            {
                row.Line20 = PWSLine5848_12;
            }
			row.Line28 = PWS.Line5872_4;
			row.Line14 = userFederalTax.Line308;
			row.Line15 = userFederalTax.Line310;
			row.Line16 = userFederalTax.Line312;
			row.Line17 = userFederalTax.Line314;
			// Line17 is capped at s2Value.line2Limit, which the constructor sets to 1000.
			if (row.Line17 > s2Value.line2Limit)
			{
				row.Line17 = s2Value.line2Limit;
			}
			row.Line21 = userFederalTax.Line319;
			row.Line22 = PS11.Line13;
			row.Line24 = DolMultiply(PS2.Line12, engMgr.IsBankrupt ? prorate : 1);

			row.Line33_1 = GetValue(Data.UserSchedule9, Data.UserSchedule9.Line16Column);
			row.Line34_1 = GetValue(Data.UserSchedule9, Data.UserSchedule9.Line17Column);

			// Three-band tax on Line1. For example, Line1 = 50000 lands in the middle band:
			// Line3_4 = 16277, × 0.1275 ≈ 2075.32, plus 3642.08 ≈ 5717.40 in Line37. The first
			// band reads Line2_3 and Line2_7 as they are stored in the row.
			if (row.Line1 <= row.Line3_3)
			{
				row.Line2_2 = row.Line1;
				row.Line2_4 = row.Line2_2 - row.Line2_3;
				row.Line2_6 = DolMultiply(row.Line2_4, 0.1080);
				row.Line2_8 = row.Line2_6 + row.Line2_7;
				row.Line37 = row.Line2_8;
			}
			else
			{
				if (row.Line1 <= row.Line4_3 && row.Line1 > row.Line3_3)
				{
					row.Line3_2 = row.Line1;
					row.Line3_4 = row.Line3_2 - row.Line3_3;
					row.Line3_6 = DolMultiply(row.Line3_4, 0.1275);
					row.Line3_8 = row.Line3_6 + row.Line3_7;
					row.Line37 = row.Line3_8;
				}
				else
				{
					row.Line4_2 = row.Line1;
					row.Line4_4 = row.Line4_2 - row.Line4_3;
					row.Line4_6 = DolMultiply(row.Line4_4, 0.1740);
					row.Line4_8 = row.Line4_6 + row.Line4_7;
					row.Line37 = row.Line4_8;
				}
			}
			if (isbakrupt)
			{
				row.Line10_1 = YD;
			}
			else
			{
				row.Line10_1 = DolMultiply(YD, prorate);
			}
			// For a married user, Line11 is YD minus federal Line303_4. It is prorated only for a
			// bankrupt return and zeroed when ClaimSpouseAmount is false.
			if (IsMaried)
			{
				row.Line10_2 = userFederalTax.Line303_4;
				row.Line11 = row.Line10_3 = Sub(row.Line10_1, row.Line10_2);
				if (isbakrupt)
				{
					row.Line11 = DolMultiply(row.Line10_3, prorate);
				}
				if (!ClaimSpouseAmount)
				{
					row.Line11 = 0;
				}
			}
			else
				row.Line10_2 = row.Line10_3 = row.Line11 = 0;
			// At most one of Line11 and Line12 survives. Line12 is kept only when it exceeds
			// Line11 and federal Line305 exceeds Line303; otherwise Line12 is zeroed.
			if (row.Line12 > row.Line11 && userFederalTax.Line305 > userFederalTax.Line303)
				row.Line11 = 0;
			else
				row.Line12 = 0;

			// Line26 is the smaller of 3% of adjusted net income and PWS.Line5872_2M (1728). For
			// example, 40000 gives 1200, while 70000 gives 2100, capped to 1728.
			temp = userNetIncome.Line236;
			if (userIncome.Line127 < 0)
			{
				temp -= userIncome.Line127;
			}
			row.Line30_1 = temp;
			row.Line31_1 = DolMultiply(temp, 0.0300);
			row.Line26 = row.Line31_1 < PWS.Line5872_2M ? row.Line31_1 : PWS.Line5872_2M;
			row.Line25 = userFederalTax.Line330;
			row.Line27 = Sub(row.Line25, row.Line26);
			row.Line29 = row.Line27 + row.Line28;

			// Adoption expenses fill L5833 unless the check is set on a married return. On linked
			// returns the amount goes to the spouse with the higher income. Notification is turned
			// on for the write and then restored to its prior setting.
			if (!IsChecked(row, "L5833_Check") || !IsMaried)
			{
				bool isnotifynow = engMgr.EnableInMemDbNotification;
				engMgr.EnableInMemDbNotification = true;
				SetL5833(row, GetProvAdoptionExpenses());
				if (engMgr.IsLinkedReturns)
				{
					if (!MyIncMoreSpInc)
					{
						SetL5833(row, 0);
					}
				}
				engMgr.EnableInMemDbNotification = isnotifynow;
			}

            // Without an override, L5839 gets the CWR total. The exception is a married, linked
            // return where the user's net income is not strictly higher, which gets 0. Writes
            // happen only when the value differs, with notification temporarily on.
            if (row.IsL5839OverNull() || !IsChecked(row.L5839Over))
            {
                bool nre;
                if (IsMaried && engMgr.IsLinkedReturns)
                {
                    if (engMgr.IsLinkedReturns)
                    {
                        nre = userNetIncome.Line236 > userInfo.SpouceNetIncome;
                    }
                    else
                    {
                        nre = false;
                    }
                }
                else
                    nre = true;
                double tmp = CWR();
                bool isnotify = engMgr.EnableInMemDbNotification;
                engMgr.EnableInMemDbNotification = true;
                if (nre)
                {
                    if (!DblEqual(row.L5839, tmp))
                        row.L5839 = tmp;
                }
                else
                {
                    if (!DblEqual(row.L5839, 0))
                        row.L5839 = 0;
                }
                engMgr.EnableInMemDbNotification = isnotify;
            }
            else if (row.L5839 > 500)
			{
                // The info message for an override above 500 is raised only when L5839 is the
                // column being edited. ProcessingColName is then cleared so the message is not
                // repeated in the same pass.
                if (ProcessingColName.Equals("L5839"))
                {
                    engMgr.ReportError2(TaxEngineSeverity.INFO, MSGID.FitnessArtMaxClaimed, "L5839_Check", "Fitness");
                    ProcessingColName = "";
                }
			}

			SetL5841();

			// Tot1 through Tot6 build on each other in order. L6147 must come from JWR before Tot6
			// is summed.
			temp = row.Line9;
			temp += row.Line10;
			temp += row.Line11;
			temp += row.Line12;
			temp += row.Line13;
			row.Tot1 = temp;

			temp = row.Line14;
			temp += row.Line15;
			temp += row.Line16;
			temp += userFederalTax.Line317;
			temp += userFederalTax.Line362;
			temp += userFederalTax.Line395;
			temp += row.L5839;
			temp += row.L5841;
			temp += row.L5833;

			row.Tot2 = temp;
			row.Tot3 = row.Tot1 + row.Tot2;
			row.Tot4 = row.Tot3 + row.Line17 + row.Line18;
			row.Tot5 = row.Tot4 + row.Line19 + row.Line20;
			JWR();
			row.Tot6 = row.Tot5 + row.Line21 + row.Line22 + row.L5860_1 + row.Line24 + row.L6147;
			row.Line30 = row.Tot6 + row.Line29 + GetValue(engMgr.DataCache.RC269, engMgr.DataCache.RC269.L5120Column);

			// Line32 applies the lowest rate to the credit base. Line33 and Line34 apply the
			// lowest and top rates to the two schedule 9 amounts.
			row.Line32 = DolMultiply(row.Line30, 0.1080);

			row.Line33 = DolMultiply(row.Line33_1, 0.1080);
			row.Line34 = DolMultiply(row.Line34_1, 0.1740);
			row.Line35 = row.Line33 + row.Line34;
			row.Line36 = row.Line40 = row.Line32 + row.Line35;

			row.Line39 = row.Line37 + row.Line38;

			// Line41 comes from the base dividend calculation with the same rates that
			// T1206LineCol5 and Col6 report.
			row.Line42_1 = userNetFederalTax.Line426;
			row.Line43_1 = userNetFederalTax.Line427;
			row.Line41 = DoDividentTaxCredit(0.080, 0.007835, false);

			row.Line43 = DolMultiply(row.Line43_1, 0.5);

			row.Line44 = row.Line40 + row.Line41 + row.Line43;
			row.Line45 = Sub(row.Line39, row.Line44);

			// Line46_1 is filled only when RC383 Line24 is nonzero. Otherwise it is 0, and so is
			// the half taken in Line46.
			if (Nzero(GetValue("RC383", "Line24")))
			{
				row.Line46_1 = Sub(GetValue("RC383", "Line5"), GetValue("RC383", "Line11"));
			}
			else
			{
				row.Line46_1 = 0;
			}
			row.Line46 = DolMultiply(row.Line46_1, 0.5);
			row.Line47 = row.Line45 + row.Line46;

			row.Line62 = PWS.Line20;
			row.Line63 = Sub(row.Line47, row.Line62);
			// A stored Line64 larger than ND is reduced to ND.
			if (row.Line64 > ND)
				row.Line64 = ND;
			row.Line67 = Sub(row.Line63, row.Line64);
			row.Line68 = 0;
			// Line68 is zero for this first VWR pass, so Line78 reflects tax before any RC433
			// amount. That figure goes to the foreign tax step unless RC383 Line24 is nonzero, in
			// which case 0 is passed. Line68 is then taken from RC433 L6101 and VWR runs again so
			// every later line uses it.
			VWR(row);
			if (Nzero(GetValue("RC383", "Line24")))
			{
				ProvincialForeignTax(0);
			}
			else
			{
				ProvincialForeignTax(row.Line78);
			}
			row.Line68 = GetValue("RC433", "L6101");

			VWR(row);

			// Besides the run at the end of each VWR pass, T1206 runs once more here for users
			// aged 17 or under.
			if(UserAge() <= 17)
				ProcessT1206();
			DWR();
			ProcessTaxResult();
		}

		/// <summary>
		/// Each step subtracts the previous claim from a running balance. HWR reads Line69, IWR
		/// reads Line71, OWR reads Line73 and PWR reads Line75, so reordering these calls would
		/// change each cap. Line70 and Line72 are capped here after their helpers write them.
		/// </summary>
		void VWR(P428Row M)
		{
			M.Line69 = Sub(M.Line67, M.Line68);
			HWR();
			if (M.Line70 > 27000)
				M.Line70 = 27000;
			M.Line71 = Sub(M.Line69, M.Line70);
			IWR();
			if (M.Line72 > 67500)
				M.Line72 = 67500;
			M.Line73 = Sub(M.Line71, M.Line72);
			OWR();
			M.Line75 = Sub(M.Line73, M.Line74);
			PWR();
			M.Line78 = Sub(M.Line75, M.Line76);


			ProcessT1206();
		}
		/// <summary>
		/// Copies up to four dependants into the MBDep slots. Dependants are skipped if their dob
		/// is missing or not 8 characters, if 2021 minus the year exceeds 18, or if they have a
		/// non-empty address. The first four dob characters go to MBFirst, the next two to MBYear
		/// and the last two to MBDate. Any unused slots up to 4 are blanked. A year that is not
		/// numeric makes Convert.ToInt32 throw.
		/// </summary>
		void DWR()
		{
			MBDepRow mSF1 = engMgr.DataCache.MBDep.Rows[rowId] as MBDepRow;
			if (mSF1 == null)
				return;
			int j = 1;
			foreach (DataRow rw in engMgr.DataCache.Dependant.Rows)
			{
				DependantRow d = rw as DependantRow;
				if (d.IsdobNull())
					continue;
				if (d.dob.Length != 8)
					continue;
				int year = Convert.ToInt32(d.dob.Substring(0, 4));
				// j counts filled slots, so once four are filled every later dependant is skipped.
				if (2021 - year > 18 || j > 4)
					continue;
				if (!d.IsaddrNull() && d.addr.Length > 0)
					continue;
				string s = Convert.ToString(j++);
				mSF1["MBMinor" + s] = d.child;
				mSF1["MBFirst" + s] = d.dob.Substring(0, 4);
				mSF1["MBYear" + s] = d.dob.Substring(4, 2);
				mSF1["MBDate" + s] = d.dob.Substring(6, 2);
				mSF1["MBSSN" + s] = d.Issin_dNull()? "" : d.sin_d;
				mSF1["MBRel" + s] = d.IsrelatNull()? "": d.relat;
			}
			for (int i = j; i <= 4; i++)
			{
				string s = Convert.ToString(i);
				mSF1["MBMinor" + s] = "";
				mSF1["MBFirst" + s] = "";
				mSF1["MBYear" + s] = "";
				mSF1["MBDate" + s] = "";
				mSF1["MBRel" + s] = "";
				mSF1["MBSSN" + s] = "";
			}
		}
		/// <summary>
		/// Counts the same dependants as DWR, without the limit of four. The count goes to L6076
		/// when the user is unmarried or has the higher net income, and to P479.Line13_1 when L5583
		/// is checked; each is reset to 0 first.
		/// </summary>
		void YWR(MB428ARow M)
		{
			M.L6076 = 0;
			P479.Line13_1 = 0;
			int i = 0;
			foreach (DataRow rw in engMgr.DataCache.Dependant.Rows)
			{
				DependantRow d = rw as DependantRow;
				if (d.IsdobNull())
					continue;
				if (d.dob.Length != 8)
					continue;
				int year = Convert.ToInt32(d.dob.Substring(0, 4));
				if (2021 - year > 18)
					continue;
				if (!d.IsaddrNull() && d.addr.Length > 0)
					continue;
				i++;
			}
			if (!IsMaried || userNetIncome.Line236 > userInfo.SpouceNetIncome)
				M.L6076 = i;
			if (IsChecked(P479, "L5583"))
				P479.Line13_1 = i;
		}
		/// <summary>
		/// Parsed as (condition) ? L5527 == 1 : true. The condition needs the return not deceased,
		/// not status "S" with D5634 checked, and the P479 Day1 to Day3 strings all empty. In that
		/// case the result is L5527 == 1, otherwise true.
		/// </summary>
		bool TWR
		{
			get
			{
				return !engMgr.IsDeceased
					&& !(userInfo.MaritalStatus.Equals("S") && IsChecked(Netfile, "D5634"))
			  && GetString(P479, "Day1").Length == 0
			  && GetString(P479, "Day2").Length == 0
			  && GetString(P479, "Day3").Length == 0
					? Netfile.L5527 == 1 : true;
			}
		}
		/// <summary>
		/// Computes the P479 and MB479A credits and ends by writing userTaxResult.Line479. Line54
		/// and Line56 must already have been set by HWR and OWR during ProcessP428. It returns
		/// early if the P479 row is missing, but mRow is used without a null test.
		/// </summary>
		protected override void ProcessP479()
		{
			ProcessWorkSheet();
			MB479ARow mRow = engMgr.DataCache.MB479A.Rows[rowId] as MB479ARow;
			P479Row row = engMgr.DataCache.P479.Rows[rowId] as P479Row;
			if (row == null)
				return;
			// When the user edits L6145 or L5583 on a linked return, the four checks are set to
			// match. The spouse gets the opposite choice through spouseEngMgr.SetData, guarded by
			// HD.
			if (engMgr.IsLinkedReturns)
			{
				if (ProcessingTableName.Equals("D479SP"))
				{
					if (ProcessingColName.Equals("L6145") || ProcessingColName.Equals("L5583"))
					{
						if (ProcessingColName.Equals("L6145"))
						{
							if (IsChecked(row, "L6145"))
							{
								row.check1 = Constants.TRUE_STRING;
								row.check2 = Constants.TRUE_STRING;
								row.check3 = Constants.TRUE_STRING;
								row.check4 = Constants.TRUE_STRING;
								if (HD)
								{
									HD = false;
									spouseEngMgr.SetData("D479SP", "L6145", Constants.FALSE_STRING);
									spouseEngMgr.SetData("D479SP", "L5583", Constants.TRUE_STRING);
									HD = true;
								}
							}
						}
						if (ProcessingColName.Equals("L5583"))
						{
							if (IsChecked(row, "L5583"))
							{
								row.check1 = Constants.FALSE_STRING;
								row.check2 = Constants.FALSE_STRING;
								row.check3 = Constants.FALSE_STRING;
								row.check4 = Constants.FALSE_STRING;
								if (HD)
								{
									HD = false;
									spouseEngMgr.SetData("D479SP", "L5583", Constants.FALSE_STRING);
									spouseEngMgr.SetData("D479SP", "L6145", Constants.TRUE_STRING);
									HD = true;
								}
							}
						}
					}
				}
			}
			// Income for the credit tests is Line1_5 plus Line2_5. Spouse amounts fill Line2 only
			// when TWR is false and L5527 is 0; otherwise they are zeroed and H is set.
			double LIM = Sub(userNetIncome.Line236, S3Line124Offset);
			bool H = false;
			if (!TWR && Netfile.L5527 == 0)
			{
				row.L2_1 = userInfo.SpouceNetIncome;
				row.L2_2 = userInfo.SpouceUCCR + userInfo.SpouceRDSPR;
				row.L2_3 = row.L2_1 + row.L2_2;
				row.L2_4 = userInfo.SpouceUCCB + userInfo.SpouceRDSPI;
				row.L2_5 = Sub(row.L2_3, row.L2_4);
			}
			else
			{
				H = true;
				row.L2_1 = 0;
				row.L2_2 = 0;
				row.L2_3 = 0;
				row.L2_4 = 0;
				row.L2_5 = 0;
			}
			row.L1_1 = LIM;
			row.L1_2 = userNetIncome.Line213 + userNetIncome.Line232_9;
			row.L1_3 = row.L1_1 + row.L1_2;
			row.L1_4 = userIncome.Line117 + userIncome.Line125;
			row.L1_5 = Sub(row.L1_3, row.L1_4);
			row.inc = row.L2_5 + row.L1_5;

			// An unmarried user under 19 has L5583 cleared through SetData before the IsChecked
			// test below reads it.
			int AGE = UserAge();
			if (!IsMaried && AGE < 19)
			{
				engMgr.SetData("D479SP", "L5583", "");
			}
			// With L5583 checked, the base amounts are 195 plus 113 at age 65 or more, and 195
			// when P428.Line12 is positive. Spouse items are added only when m1 holds, and counts
			// in Line11_1 to Line13_1 cost 113, 62 and 26 each. Line16 = Sub(Line14, 1% of
			// income). For example, Line14 = 195 with income 15000 gives 195 − 150 = 45.
			if (IsChecked(row, "L5583"))
			{
				row.Line4 = 195;
				if (AGE >= 65)
				{
					row.Line5 = 113;
				}
				else
				{
					row.Line5 = 0;
				}
				if (P428.Line12 > 0)
					row.Line10 = 195;
				else
					row.Line10 = 0;
                // m is true for the married status, for "I", or for single with D5634 exactly
                // equal to the true constant.
                bool m = userInfo.MaritalStatus.Equals(FederalTaxCalculator.enumUserMaritalStatus.Married.MaritalStatus())
					|| userInfo.MaritalStatus.Equals("I")
					|| (userInfo.MaritalStatus.Equals(FederalTaxCalculator.enumUserMaritalStatus.Single.MaritalStatus()) && 
                    GetString(Netfile, "D5634").Equals(Constants.TRUE_STRING));
				bool m1;
				if (m && Netfile.L5527 == 0 && Zero(row.Line10) && !SpouceInPrison)
				{
					m1 = true;
				}
				else
				{
					m1 = false;
				}
				if (H && !m)
				{
					if (Zero(P428.Line11))
					{
						m1 = false;
					}
				}
				if (m1 && IsChecked(row, "L6128"))
					row.Line6 = 195;
				else
					row.Line6 = 0;
				if (m1 && IsChecked(row, "L6127") && SpouseAge() >= 65)
					row.Line7 = 113;
				else
					row.Line7 = 0;
				if (m1 && IsChecked(row, "L6129"))
				{
					// On a linked return, Line8 is 0 unless the spouse's worksheet S23 equals the
					// true constant.
					if (engMgr.IsLinkedReturns
						&& !spouseEngMgr.GetString(spouseEngMgr.DataCache.UserFedWorkSheet, "S23").Equals(Constants.TRUE_STRING))
					{
						row.Line8 = 0;
					}
					else
						row.Line8 = 113;
				}
				else
					row.Line8 = 0;
				row.Line9 = row.Line6 + row.Line7 + row.Line8;
				row.Line11 = row.Line11_1 * 113.0;
				row.Line12 = row.Line12_1 * 62.0;
				row.Line13 = row.Line13_1 * 26.0;
				row.Line14 = row.Line4 + row.Line5 + row.Line9 + row.Line10 + row.Line11
					+ row.Line12 + row.Line13;
				if (engMgr.IsBankrupt)
				{
					row.inc += userInfo.PostBankruptInc;
				}
				row.Line15 = DolMultiply(row.inc, 0.01);
				row.Line16 = Sub(row.Line14, row.Line15);
			}
			else
			{
                // Without L5583, columns Line4 through Line16 are zeroed through the string
                // indexer, so Line38 below becomes 0.
                for(int i=4; i<17; i++)
                {
                    row["Line" + i.ToString()] = 0.00;
                }
			}
			row.Line38 = row.Line16;

			// A Line19 above 525 is replaced with 0 and an error is reported on L6162.
			if (row.Line19 > 525)
			{
				row.Line19 = 0;
				engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.Min_To_Max, "-1", "L6162");
			}

			row.Line17 = DolMultiply(row.Line17_1,0.2);
			row.Line20 = row.Line17 + row.Line18 + row.Line19;
			row.Line22A = DolMultiply(row.Line20, 0.75);
			row.Line23 = 825;

			// Line25 is 525 under age 65. At 65 or more it is 825 minus 0.75% of income, never
			// below 525. For example, income 20000 gives 825 − 150 = 675, and income 40000 gives
			// 525 after the floor. Line26 is then the smaller of Line22A and Line25.
			if (AGE < 65)
			{
				row.Line25 = 525;
				row.Line24 = 0;
				row.Line24_1 = 0;
			}
			else
			{
				row.Line24_1 = DolMultiply(row.inc, 0.0075);
                row.Line24 = row.Line25 = Sub(row.Line23,row.Line24_1);
            }
			if (row.Line25 < 525)
			{
				row.Line25 = 525;
			}
			row.Line26 = row.Line22A < row.Line25 ? row.Line22A : row.Line25;
			row.Line28 = Sub(row.Line26, row.Line19);

			mRow.Line37 = 40000;
			row.Line30 = 15000;
			// Applies at 65 or more with L5814_2 checked and income below PD. It takes 75% of
			// L6106 minus Line26, caps that at 353, and reduces it by 1.5% of income over 40000.
			// For example, income 50000 reduces it by 150.
			if (AGE >= 65 && IsChecked(P428, "L5814_2") && DblLess(row.inc, PD))
			{
				row.Line22B = DolMultiply(mRow.L6106, 0.75);
				mRow.Line34 = row.Line26;
				mRow.Line35 = Sub(row.Line22B, mRow.Line34);
				if (mRow.Line35 > 353)
					mRow.Line35 = 353;
				mRow.Line38 = Sub(row.inc, mRow.Line37);
				mRow.Line40 = DolMultiply(mRow.Line38, 0.015);
				mRow.Line41 = Sub(mRow.Line35, mRow.Line40);
			}
			else
			{
				row.Line22B = mRow.Line34 = mRow.Line35 = mRow.Line38 = mRow.Line40 = mRow.Line41 = 0;
			}
			mRow.Line42 = row.Line28 + mRow.Line41;
			// Applies at 55 or more with L5814_2 checked and income below OD. Line29 is 131.25
			// less 1.5% of income over 15000; for example, income 20000 gives 131.25 − 75 = 56.25.
			// Line34 is the lesser of Line33 and Line29. Otherwise this block's lines, Line30
			// included, are zeroed.
			if (AGE >= 55 && IsChecked(P428, "L5814_2") && DblLess(row.inc, OD))
			{
				mRow.Line47 = 131.25;
				row.Line30_1 = Sub(row.inc, row.Line30);
				mRow.Line52 = DolMultiply(row.Line30_1, 0.015);
				row.Line29 = Sub(mRow.Line47, mRow.Line52);
				mRow.Line54 = row.Line22A;
				mRow.Line55 = row.Line26;
				row.Line28_1 = Sub(mRow.Line54, mRow.Line55);
				mRow.Line57 = mRow.Line41;
				row.Line33 = Sub(row.Line28_1, mRow.Line57);
				row.Line34 = row.Line33;
				if (row.Line34 > row.Line29)
					row.Line34 = row.Line29;
			}
			else
			{
				row.Line30_1 = mRow.Line47 = 0;
				row.Line28_1 = row.Line34 = row.Line33 = mRow.Line57 = mRow.Line55 = mRow.Line54 = row.Line29 = row.Line30 = 0;
			}
			row.Line35 = mRow.Line42 + row.Line34;
			row.Line37 = Sub(row.Line35, row.Line36);
			row.Line39 = row.Line37 + row.Line38;

			row.Line40 = 0;
			// With no Line145 income, Line40MB0 resets to 1 and Line40 to 0. Otherwise Line40 is
			// 100 for 1, 101 for 0, and Line40MB0 × 100 for any other value. Line41 multiplies
			// Line39 by Line40MB0 in every case.
			if (Zero(userIncome.Line145))
			{
				row.Line40MB0 = 1;
				row.Line40MB1 = "";
				row.Line40 = 0;
			}
			else
			{
				if (row.Line40MB0 == 1)
					row.Line40 = 100;
				else if (Zero(row.Line40MB0))
				{
					row.Line40 = 101;
				}
				else
					row.Line40 = row.Line40MB0 * 100;
			}
			row.Line41 = row.Line39 * row.Line40MB0;

			// Day counts larger than the number of days in the year are reset to 0.
			int An = TaxFormProcessor.NumberOfDaysInYear;
			if (mRow.Day1 > An)
				mRow.Day1 = 0;
			if (mRow.Day2 > An)
				mRow.Day2 = 0;
			if (mRow.Day3 > An)
				mRow.Day3 = 0;
			// A checked check5 fills an empty L6125 with 1400, and any L6125 is capped at 1400.
			if (!row.Ischeck5Null())
			{
				if (IsChecked(row.check5))
				{
					if (Zero(mRow.L6125))
					{
						mRow.L6125 = 1400.0;
					}
				}
			}
			if (mRow.L6125 > 1400)
				mRow.L6125 = 1400;
			mRow.Tot2 = row.Line41 + mRow.L6125;

			// L6146_1 is 40% of L6146, scaled by ProrateBankRuptFactor and capped at 8000. For
			// example, L6146 = 25000 gives 10000, which is cut to 8000.
			double bp = ProrateBankRuptFactor;
			mRow.L61268 = mRow.L6146;
			mRow.L6146_1 = DolMultiply(DolMultiply(mRow.L61268, 0.4), bp);
			if (mRow.L6146_1 > 8000)
				mRow.L6146_1 = 8000;
			mRow.L6146_2 = mRow.Tot2 + mRow.L6146_1;

			mRow.L6131_1 = mRow.L6146_2 + mRow.L61310;
			mRow.L6134_1 = mRow.L61340 + mRow.L6131_1;
			row.Line48 = row.Line46 + row.Line47;
			row.Line49 = mRow.L6134_1 + row.Line48;

			row.Line51 = row.Line49 + row.Line50;
			row.Line53 = row.Line51 + row.Line52;
			// Line54 and Line56 come from HWR and OWR and are capped again at 27000 before they
			// are added.
			if (row.Line54 > 27000)
				row.Line54 = 27000;
			row.Line55 = row.Line53 + row.Line54;
			if (row.Line56 > 27000)
				row.Line56 = 27000;
			row.Line57 = row.Line55 + row.Line56;

			// Line479 is 15% of Line468 plus the P479 total in Line57.
			mRow.L61495 = userTaxResult.Line468;
			mRow.L61495_1 = DolMultiply(mRow.L61495, 0.15);
			userTaxResult.Line479 = mRow.L61495_1 + row.Line57;
		}
		double NWR(P479Row M)
		{
			double N = M.inc;
			double _426 = 15100;
			return (N <= _426 ? 131.25 : 0);
		}
		/// <summary>
		/// Carries out the VWR step that reads Line75. Line5 is Line1 plus 30% of Line2, and Line7
		/// is the smaller of Line5 and P428.Line75. The claim Line8 is capped at Line7 when
		/// L6137Over is checked and set equal to it otherwise. It goes to P428.Line76, and Line11
		/// keeps what remains of Line5. The method returns without changes if the MBT1241 row is
		/// missing.
		/// </summary>
		void PWR()
		{
			MBT1241Row row = engMgr.DataCache.MBT1241.Rows[rowId] as MBT1241Row;
			if (row == null)
				return;
			row.Line4 = DolMultiply(row.Line2, 0.3);
			row.Line5 = row.Line1 + row.Line4;
			row.Line6 = P428.Line75;
			row.Line7 = row.Line5 < row.Line6 ? row.Line5 : row.Line6;
            if (IsChecked(row, "L6137Over"))
            {
                if (row.Line8 > row.Line7)
                {
                    row.Line8 = row.Line7;
                }
            }
            else
            {
                bool isnotifynow = engMgr.EnableInMemDbNotification;
                engMgr.EnableInMemDbNotification = true;
                if(!DblEqual(row.Line8,row.Line7))
                    row.Line8 = row.Line7;
                engMgr.EnableInMemDbNotification = isnotifynow;
            }
			P428.Line76 = row.Line8;

			row.Line9 = row.Line5;
			row.Line10 = row.Line8;
			row.Line11 = Sub(row.Line9, row.Line10);
		}
		/// <summary>
		/// Carries out the VWR step that reads Line73. The claim Line12 is the smallest of
		/// P428.Line73, Line8 and 67500 minus Line6, and it goes to P428.Line74. For example, Line6
		/// = 27000, Line1 = 0 and Line2 = 50000 give Line8 = 50000 and Line11 = 40500, so a balance
		/// of 60000 yields 40500. Line6, capped at 27000, is also written to P479.Line56.
		/// </summary>
		void OWR()
		{
			MBT1256_2Row row = engMgr.DataCache.MBT1256_2.Rows[rowId] as MBT1256_2Row;
			if (row == null)
				return;

			if (row.Line2 > 202500)
				row.Line2 = 202500;
			if (row.Line3 > 27000)
				row.Line3 = 27000;
			row.L6094 = row.Line2 + row.Line3;

			row.Line4 = row.L6094 + row.Line1;
			row.Line6 = row.L6094;
			if (row.Line6 > 27000)
				row.Line6 = 27000;
			P479.Line56 = row.Line6;

			row.Line5 = P428.Line73;
			row.Line8 = row.Line4 - row.Line6;
			row.Line9 = 67500;
			row.Line11 = row.Line9 - row.Line6;
			row.Line12 = row.Line5;
			if (row.Line12 > row.Line8)
				row.Line12 = row.Line8;
			if (row.Line12 > row.Line11)
				row.Line12 = row.Line11;
			P428.Line74 = row.Line12;

			row.Line15 = row.Line8 - row.Line12;
		}
		/// <summary>
		/// Carries out the VWR step that reads Line71. L6091 and L6093 are capped, their sum with
		/// Line1 is capped at 120000, and the claim is further limited to P428.Line71 before being
		/// stored in P428.Line72.
		/// </summary>
		void IWR()
		{
			MBT1256_1Row row = engMgr.DataCache.MBT1256_1.Rows[rowId] as TaxDataRep.MBT1256_1Row;
			if (row == null)
				return;
			if (row.L6091 > 202500)
				row.L6091 = 202500;
			if (row.L6093 > 225000)
				row.L6093 = 225000;
			row.Line4 = row.Line1 + row.L6091 + row.L6093;
			row.Line5 = row.Line4;
			if (row.Line5 > 120000)
				row.Line5 = 120000;

			row.Line6 = P428.Line71;
			row.Line7 = row.Line5;
			if (row.Line7 > row.Line6)
				row.Line7 = row.Line6;
			P428.Line72 = row.Line7;

			row.Line10 = Sub(row.Line4, row.Line6);
		}
		/// <summary>
		/// Carries out the VWR step that reads Line69. L6845 and Line1 plus L6845 are each capped
		/// at 27000, and L6845 goes to P479.Line54. The claim Line9 = Sub(Line5, Line6), limited to
		/// P428.Line69, goes to P428.Line70, and Line12 keeps the rest of Line1.
		/// </summary>
		void HWR()
		{
			MBT1256Row row = engMgr.DataCache.MBT1256.Rows[rowId] as MBT1256Row;
			if (row == null)
				return;
			if (row.L6845 > 27000)
				row.L6845 = 27000;
			row.Line5 = row.Line1 + row.L6845;
			if (row.Line5 > 27000)
				row.Line5 = 27000;
			row.Line6 = row.L6845;
			P479.Line54 = row.Line6;

			row.Line7 = Sub(row.Line5, row.Line6);
			row.Line8 = P428.Line69;
			row.Line9 = row.Line7;
			if (row.Line9 > row.Line8)
				row.Line9 = row.Line8;
			P428.Line70 = row.Line9;

			row.Line10 = row.Line1;
			row.Line11 = row.Line9;
			row.Line12 = Sub(row.Line10, row.Line11);
		}
		/// <summary>
		/// Totals the L5839 amount over dependants with a valid 8-character dob. For an "I"
		/// dependant whose year gives 18 or less, a missing Fitn skips the row; otherwise the row
		/// adds up to 500 of Fitn plus 500 more when Fitn is at least 100 (Fitn 300 gives 800).
		/// Others add up to 500 only when the year gives under 18, so a 17-year-old with 700 adds
		/// 500.
		/// </summary>
		double CWR()
		{
			double T = 0;
			foreach (DataRow rw in engMgr.DataCache.Dependant.Rows)
			{
				DependantRow d = rw as DependantRow;
				if (d.IsdobNull())
					continue;
				if (d.dob.Length != 8)
					continue;
				int year = Convert.ToInt32(d.dob.Substring(0, 4));
				if (!d.IsinfirmNull() && d.infirm.Equals("I") && 2021 - year <= 18)
				{
					if (d.IsFitnNull())
						continue;
					if (d.Fitn <= 500)
						T += d.Fitn;
					else
						T += 500;
					if (d.Fitn >= 100)
						T += 500;

					continue;
				}
				if (2021 - year < 18)
				{
					if (!d.IsFitnNull())
					{
						if (d.Fitn <= 500)
							T += d.Fitn;
						else
							T += 500;
					}
				}
			}
			return T;
		}
		protected override void ProcessWorkSheet()
		{
			base.ProcessWorkSheet();
		}

        /// <summary>
        /// Returns true when this class handled the table. P479 changes rerun ProcessP479, the
        /// listed P428-related tables rerun ProcessP428, and anything else goes to the base class.
        /// </summary>
        public override bool HandleProvincialTax(string tableName)
        {
            if (tableName == "P479")
            {
                ProcessP479();
                return true;
            }
            if (tableName == "P428" || tableName == "MB428A" || tableName == "MB479A" || tableName == "MBDep" || tableName == "Dependant")
            {
                ProcessP428();
                return true;
            }
            return base.HandleProvincialTax(tableName);
        }
    }
}

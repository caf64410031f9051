using System;
using System.Collections.Specialized;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>
    /// Base of the provincial processors: runs the province's worksheet, Schedule 2, P428 and P479 in
    /// order, and holds the amounts each province sets in its constructor.
    /// </summary>
    public abstract class ProvincialTaxProcessor : TaxProcessor
    {
        /// <summary>Political contribution credit: colN2 is a contribution step, colN4 its rate, colN6 the credit reached.</summary>
        protected struct PoliticalContribValues
        {
            public double limitcontrib, limitclaim, col12, col14, col16, col22, col24, col26, col32, col34, col36;
        }

        protected struct S2Values
        {
            public double line1Limit, line2Limit;
        }

        protected struct S11Values
        {
            public double line3Base, line4Base, line17Max;
        }

        /// <summary>The province's Form 428 amounts: brackets (limits[i] is where rates[i+1] starts) and credit bases.</summary>
        protected struct P428Values
        {
            public double[] limits, rates;
            public double basic, spouseBase, spouseMax, age, ageBase, pensionMax, disability, medMax, donationLowRate, donationRate, divElig, divOther;
        }

        protected PoliticalContribValues politicalContib;
        protected P428Values p428Value;
        protected S2Values s2Value;
        protected S11Values s11Value;
        protected double line5840Limit;
        protected double line5820Limit;
        protected double PWSLine5848_1, PWSLine5848_2, PWSLine5848_4, PWSLine5848_7, PWSLine5848_12;
        protected double FS14_L6010, FS14_L6011, FS14_L6012, FS14_L6013;
        protected int FitnessAgeLimit = 16;
        protected double Fitness500LimitAmount, Art500LimitAmount;
        protected const double DOUBLE_ZERO = 0d, DOUBLE_ONE = 1d, DOUBLE_ONE_HUNDRED = 100d;
        protected const bool DEFINE_TRUE = true;

        public ProvincialTaxProcessor(TaxEngineManager currentEngineMgr, int rowNumber)
            : base(currentEngineMgr, rowNumber)
        {
        }

        public override void ProcessProvincialTax()
        {
            ProcessWorkSheet();
            ProcessS2();
            ProcessPoliticalContribution();
            ProcessP428();
            ProcessP479();
        }

        /// <summary>
        /// The forms every province shares; a province handles its own tables first and passes the rest here.
        /// </summary>
        public override bool HandleProvincialTax(string tableName)
        {
            switch (tableName)
            {
                case "PWS":
                case "PS2":
                case "PS11":
                case "P428":
                    ProcessProvincialTax();
                    return true;
                case "P479":
                    ProcessP479();
                    return true;
            }
            return false;
        }

        /// <summary>Form 428 from the province's brackets and credits, then its net tax; a province with more lines overrides it.</summary>
        protected virtual void ProcessP428()
        {
            TaxDataRep.P428Row row = engMgr.DataCache.P428.Rows[rowId] as TaxDataRep.P428Row;
            if (row == null)
            {
                return;
            }
            ComputeP428(row);
            ComputeNetTax(row, row.Line48);
            ProcessT1206();
            ProcessP479();
        }

        /// <summary>No refundable provincial credits unless the province overrides it.</summary>
        protected virtual void ProcessP479()
        {
            NoP479();
        }

        /// <summary>
        /// The provincial age amount: from 65, the province's amount less PWS.Line5808_5 of the net income
        /// above its threshold.
        /// </summary>
        protected virtual void ProcessWorkSheet()
        {
            PWS.Line5808_7 = UserAge() < 65 ? 0d
                : Math.Max(0d, Sub(PWSLine5808_1, DolMultiply(Math.Max(0d, userNetIncome.Line236 - PWSLine5808_3), PWS.Line5808_5)));
        }

        /// <summary>Schedule 2: the amounts the spouse does not need, read from the linked spouse return.</summary>
        protected virtual void ProcessS2()
        {
            TaxDataRep.PS2Row row = engMgr.DataCache.PS2.Rows[rowId] as TaxDataRep.PS2Row;
            if (row == null)
            {
                return;
            }
            InitSchedule2FromSp(row, engMgr.IsLinkedReturns);
        }

        protected virtual void InitSchedule2FromSp(TaxDataRep.PS2Row row, bool setFromSp)
        {
            if (!setFromSp)
            {
                row.Line1 = row.Line2 = row.Line3 = row.Line4 = row.Line5 = row.Line6 = row.Line7 = row.Line8 = 0;
                return;
            }
            row.Line1 = SpS2Line1();
            row.Line3 = SpS2Line3();
            row.Line6 = SpS2Line6();
            row.Line7 = SpS2Line7();
            row.Line8 = SpS2Line8();
            row.Line9 = SpS2Line9();
        }

        /// <summary>
        /// The credit on P428.L5838 contributions: colN4 of each step above colN2 added to colN6, and never more
        /// than limitclaim.
        /// </summary>
        protected virtual void ProcessPoliticalContribution()
        {
            double c = P428.L5838;
            PoliticalContribValues p = politicalContib;
            double credit = c >= p.limitcontrib ? p.limitclaim
                : c > p.col32 ? p.col36 + DolMultiply(c - p.col32, p.col34)
                : c > p.col22 ? p.col26 + DolMultiply(c - p.col22, p.col24)
                : p.col16 + DolMultiply(Math.Max(0d, c - p.col12), p.col14);
            P428.Polit = Math.Min(credit, p.limitclaim);
        }

        protected TaxDataRep.PS14Row PS14
        {
            get { return engMgr.DataCache.PS14.Rows[rowId] as TaxDataRep.PS14Row; }
        }

        protected TaxDataRep.UserInfoDataTable UserInfo
        {
            get { return engMgr.DataCache.UserInfo; }
        }

        /// <summary>Zeroes the bracket lines of P428 (Line n_2, _4, _6, _8); the province then fills the bracket holding Line1.</summary>
        protected void ClearTaxCalLines()
        {
            for (int n = 2; n <= 8; n++)
                foreach (string c in new string[] { "_2", "_4", "_6", "_8" })
                    foreach (string l in new string[] { "Line" + n + c, "L" + n + c })
                        if (P428.Table.Columns.Contains(l))
                            P428[l] = 0d;
        }

        /// <summary>
        /// Provincial dividend tax credit: the rates apply to the taxable amounts of eligible dividends
        /// (Line180) and of the other dividends (Line120 less Line180).
        /// </summary>
        protected double DoDividentTaxCredit(double eligibleRate, double otherRate, bool ofTaxableAmount)
        {
            return DolMultiply(userIncome.Line180, eligibleRate) + DolMultiply(Sub(userIncome.Line120, userIncome.Line180), otherRate);
        }

        /// <summary>Schedule 12, line 1: the home renovation expenses the filer claims (at most 10,000).</summary>
        protected double ProcessS12()
        {
            return GetValue(engMgr.DataCache.FS12, "Line4");
        }

        protected void ValidateProvAdoptionExpenses(StringCollection errors)
        {
            if (P428.L5833 > AdoptionExpenseMax)
            {
                errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.LINES_MISSMATCH, "5833"));
            }
        }

        protected void SetL5833(TaxDataRep.P428Row row, double amount)
        {
            row.L5833 = Math.Min(amount, AdoptionExpenseMax);
        }

        /// <summary>The fitness limit: 500 for each dependant under FitnessAgeLimit.</summary>
        protected void SetLine459()
        {
            Fitness500LimitAmount = 500d * ChildrenUnder(FitnessAgeLimit);
        }

        /// <summary>The arts limit: 500 for each dependant under FitnessAgeLimit.</summary>
        protected void SetArtAmount()
        {
            Art500LimitAmount = 500d * ChildrenUnder(FitnessAgeLimit);
        }

        protected void SetL5841()
        {
            SetArtAmount();
            if (P428.L5841 > Art500LimitAmount)
            {
                P428.L5841 = Art500LimitAmount;
            }
        }

        /// <summary>Set when the spouse was confined to a prison (NETFILE SpouceInPrison checked).</summary>
        protected bool SpouceInPrison
        {
            get { return IsChecked(Netfile, "SpouceInPrison"); }
        }

        /// <summary>
        /// The 2021 climate action incentive of the province: its amount for the filer, half of it for a spouse
        /// (or, without one, for the first child) and a quarter for each other child under 19. Of linked spouses
        /// only the one with the higher income claims it.
        /// </summary>
        protected double ClimateActionIncentive()
        {
            double b = ProvSymbol == "AB" ? 490d : ProvSymbol == "SK" ? 500d : ProvSymbol == "MB" ? 360d : ProvSymbol == "ON" ? 300d : 0d;
            int kids = ChildrenUnder(19);
            if (IsMaried && engMgr.IsLinkedReturns && !MyIncMoreSpInc)
            {
                return 0d;
            }
            if (IsMaried)
            {
                return b + b / 2 + kids * b / 4;
            }
            return b + (kids > 0 ? b / 2 + (kids - 1) * b / 4 : 0d);
        }

        protected int ChildrenUnder(int age)
        {
            int n = 0;
            foreach (TaxDataRep.DependantRow d in engMgr.DataCache.Dependant.Rows)
            {
                if (!d.IsdobNull() && d.dob.Length == 8 && 2021 - Convert.ToInt32(d.dob.Substring(0, 4)) < age)
                {
                    n++;
                }
            }
            return n;
        }

        /// <summary>A dependant's provincial medical expenses default to the federal ones when none are entered.</summary>
        protected override void FixProvincialMed(int idx)
        {
            TaxDataRep.DependantRow d = engMgr.DataCache.Dependant.Rows[idx] as TaxDataRep.DependantRow;
            if (d != null && d.IsNull("medP"))
            {
                d.medP = d.med;
            }
        }

        /// <summary>The most one child may transfer to line 5860: the province's Schedule 11 line 17 maximum.</summary>
        public override double Line5860Max
        {
            get { return s11Value.line17Max; }
        }

        protected virtual double PWSLine5808_1 { get { return p428Value.age; } }
        protected virtual double PWSLine5808_3 { get { return p428Value.ageBase; } }
        protected virtual double PWSLine5816_1 { get { return 0d; } }
        protected virtual double PWSLine5820_1 { get { return 0d; } }
        protected virtual double PWSLine5840_1 { get { return 0d; } }
        protected virtual double Line5816 { get { return 0d; } }
        protected virtual double S2L5904 { get; set; }
        protected virtual double PoliticalContribution { get { return P428.Polit; } }
        protected virtual double S11TaxOnTaxableIncome { get { return userTaxableIncome.Line260; } }
        protected virtual double AdoptionExpenseMax { get { return TaxGlobalContants.AdoptionExpFedMax; } }
        protected virtual double FitnessLimit { get { return 0d; } }
        protected virtual bool HasInfirmCredit { get { return true; } }
        protected virtual bool SP_Ret_Prorated { get { return true; } }
        protected virtual double Line236TOSI { get { return userNetIncome.Line236TOSI; } }

        protected virtual double GetProvAdoptionExpenses()
        {
            return 0d;
        }

        protected virtual double S11Line8() { return 0d; }
        protected virtual double SpS2Line1() { return 0d; }
        protected virtual double SpS2Line3() { return 0d; }
        protected virtual double SpS2Line6() { return 0d; }
        protected virtual double SpS2Line6_1() { return 0d; }
        protected virtual double SpS2Line7() { return 0d; }
        protected virtual double SpS2Line8() { return 0d; }
        protected virtual double SpS2Line9() { return 0d; }

        protected virtual void ComputeAvailableTuition(TaxDataRep.PS11Row row)
        {
        }

        protected virtual void ComputeS11Education(TaxDataRep.PS11Row row)
        {
        }

        /// <summary>
        /// The lines of P428 shared by the provinces with p428Value set: tax on taxable income by the brackets
        /// (Line40, the bracket lines of the one holding Line1), the credits at the lowest rate (Line39; donations:
        /// the first 200 at donationLowRate when set, the rest at donationRate), the dividend credit (Line44), and the tax left after them (Line48).
        /// </summary>
        protected void ComputeP428(TaxDataRep.P428Row row)
        {
            P428Values v = p428Value;
            ProcessWorkSheet();
            ClearTaxCalLines();
            row.Line1 = userTaxableIncome.Line260;
            double tax = 0d, low = 0d;
            int i = 0;
            for (; i < v.limits.Length && row.Line1 > v.limits[i]; i++)
            {
                tax += DolMultiply(v.limits[i] - low, v.rates[i]);
                low = v.limits[i];
            }
            string n = i < 6 ? "Line" + (i + 2) : "L8";
            row[n + "_2"] = row.Line1;
            row[n + "_3"] = low;
            row[n + "_4"] = row.Line1 - low;
            row[n + "_6"] = DolMultiply(row.Line1 - low, v.rates[i]);
            row[n + "_7"] = tax;
            row.Line40 = (double)row[n + "_6"] + tax;

            row.Line9 = v.basic;
            row.Line10 = PWS.Line5808_7;
            row.Line11 = IsMaried ? Math.Min(v.spouseMax, Sub(v.spouseBase, SpouseNetIncome)) : 0d;
            row.Line12 = Nzero(userFederalTax.Line305) ? Math.Min(v.spouseMax, Sub(v.spouseBase, s1L300MaxAmnt - userFederalTax.Line305)) : 0d;
            row.Line14 = userFederalTax.Line308;
            row.Line15 = userFederalTax.Line310;
            row.Line16 = userFederalTax.Line312;
            row.L5833 = userFederalTax.Line313;
            row.Line20 = Math.Min(userFederalTax.Line314, v.pensionMax);
            row.Line22 = Nzero(userFederalTax.Line316) ? v.disability : 0d;
            row.Line24 = userFederalTax.Line319;
            row.Line25 = PS11.Line13;
            row.Line27 = PS2.Line12;
            row.Line28 = userFederalTax.Line330;
            row.Line29 = Math.Min(DolMultiply(userNetIncome.Line236, 0.03), v.medMax);
            row.Line30 = Sub(row.Line28, row.Line29);
            row.Line31 = userFederalTax.Line331;
            row.Line33 = row.Line9 + row.Line10 + row.Line11 + row.Line12 + row.Line14 + row.Line15 + row.Line16 + row.L5833
                + row.Line20 + row.Line22 + row.Line24 + row.Line25 + row.L5860_1 + row.Line27 + row.Line30 + row.Line31;
            row.Line35 = DolMultiply(row.Line33, v.rates[0]);
            row.Line36 = DolMultiply(GetValue(Data.UserSchedule9, Data.UserSchedule9.Line16Column), v.donationLowRate > 0d ? v.donationLowRate : v.rates[0]);
            row.Line37 = DolMultiply(GetValue(Data.UserSchedule9, Data.UserSchedule9.Line17Column), v.donationRate);
            row.Line38 = row.Line36 + row.Line37;
            row.Line43 = row.Line39 = row.Line35 + row.Line38;
            row.Line42 = row.Line40 + row.Line41;
            row.Line44 = DoDividentTaxCredit(v.divElig, v.divOther, true);
            row.Line47 = row.Line43 + row.Line44;
            row.Line48 = Sub(row.Line42, row.Line47);
        }

        /// <summary>The provincial foreign tax credit (Line57) on the tax before it, and the net tax on Line60.</summary>
        protected void ComputeNetTax(TaxDataRep.P428Row row, double tax)
        {
            row.Line57 = 0;
            ProvincialForeignTax(tax);
            row.Line57 = GetValue(Data.T2209, Data.T2209.LP5Column);
            row.Line60 = Sub(tax, row.Line57);
        }

        /// <summary>A province without refundable credits of its own: nothing on line 479.</summary>
        protected void NoP479()
        {
            userTaxResult.Line479 = 0d;
            ProcessTaxResult();
        }

        protected override double T1206LineCol2 { get { return p428Value.rates == null ? base.T1206LineCol2 : p428Value.rates[p428Value.rates.Length - 1]; } }
        protected override double T1206LineCol3 { get { return p428Value.rates[0]; } }
        protected override double T1206LineCol4 { set { P428.Line41 = value; } }
        protected override double T1206LineCol5 { get { return p428Value.divElig; } }
        protected override double T1206LineCol6 { get { return p428Value.divOther; } }
        protected override double T1206LineCol7 { get { return P428.Line57; } }
        protected override double T1206LineCol8 { get { return P428.Line60; } }
        protected override double T1206LineCol9 { get { return PS2.Line6; } }
        protected override double T1206LineCol10 { get { return PS11.Line7; } }
        protected override double T1206L5844 { get { return P428.Line22; } }
        protected override double T1206L5848 { get { return P428.Line23; } }

        public override double Line5860
        {
            get { return P428.Line26; }
            set { P428.Line26 = value; }
        }

        public override void ClaimCredits(bool claim)
        {
        }

        public override void ClaimProvSpousalCredits(bool claim)
        {
        }
    }
}

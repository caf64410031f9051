/*
 * Routes a change to one field on a tax form to the recalculation steps that depend on it, and
 * ties engine callbacks into the same recalculation. ProcessForm first lets the T5013 handler or a
 * per-form processor from the engine manager turn the table name into a form id. It then
 * dispatches on that id to one or more calculation methods, many of which end with DL.
 * Notifications are switched off for the whole pass and restored in finally, where FU and UU, if
 * set during the pass, trigger YB and ProcessProvincialTax once. CanClaimWITB runs XSR on a row
 * taken from a copy of FS6 to probe Line453 without keeping the result.
 */
using System;

namespace ZenleRex.TaxEngine2021
{
	public abstract partial class TaxProcessor : T5013ProcessorBase
	{
		/// <summary>
		/// Records the table, column and row being processed in properties that callees can read;
		/// finally resets them to empty strings and -1 even if a step throws.
		/// </summary>
		private void ProcessForm(string tableName, string colName, int rowId)
		{
			// Saved so the caller's notification state is put back, both on the early return and
			// in finally.
			bool notifFlag = engMgr.DisableNotification;
			try
			{
				// Cleared before dispatch so that only flags set during this pass decide whether
				// the deferred steps in finally run.
				UU = false;
				FU = false;
				engMgr.DisableNotification = true;
				string formId = tableName;
				ProcessingTableName = tableName;
				ProcessingColName = colName;
				ProcessingRowId = rowId;

				// The first switch maps the table to the id used by the second switch. A per-form
				// processor may return a different id, or an empty one to stop; if GetProcessor
				// returns null, the table name is used unchanged.
				switch (formId)
				{
					case "frmInformation":
						formId = ProcessT5013(colName, rowId);
						HandleT5013Change();
						break;
					default:
						var formProcessor = engMgr.GetProcessor(formId, rowId);
						if (formProcessor != null)
							formId = formProcessor.ProcessForm(tableName, colName);
						break;
				}
				// An empty id means nothing more to recalculate; finally still runs after this
				// return.
				if (formId.Length == 0)
				{
					engMgr.DisableNotification = notifFlag;
					return;
				}
				switch (formId)
				{
					case "frmIdentification":
						// Exceptions from processUserInfo are swallowed so that the finally block
						// restores state normally.
						try
						{
							processUserInfo(colName);
						}
						catch (Exception)
						{
						}
						break;
					case "frmDeductionsForCapitalCost":
						YMR();
						XL(false);
						break;
					case "frmCMHC":
					case "frmSpouseInfo":
						XL(false);
						break;
					case "frmRequestTransfer":
						AMR();
						XL(false);
						break;
					case "frmLumpSumPaymentDuex":
						CB();
						break;
					case "frmPrvTxCalc":
					case "frmCreditReturn":
					case "frmRetirementIncome":
						ProcessTaxResult();
						break;
					case "frmCredit":
					case "CreditCheckBoxHandler":
					case "frmCPPnQPPContributions4":
					case "frmUserInfo":
					case "frmMedicalExpense":
						ProcessFederalTax();
						break;
					case "frmTax3":
						QMR();
						ProcessFederalTax();
						break;
					case "frmIncomeMain":
					case "frmTransfer4":
						CalcSchedule4();
						YRR();
						DL();
						break;
					case "ucEmployeePension":
					case "frmExpensesForWork":
						KMR();
						DL();
						break;
					case "frmAccumlatedNegativeIncome":
						FRR();
						DL();
						break;
					case "frmNetChargeableIncome":
						ProcessSchedule8();
						DL();
						break;
					case "frmTransfer5":
					case "frmTaxForTrust":
					case "frmBankruptcy":
						XL(false);
						break;
					case "frmT626":
						CalcForeignTaxCredit();
						break;
					case "frmExpensesForTower":
						ProcessMovingExpenses();
						break;
					case "frmFarmProgramPayment":
					case "frmGITCAmount":
						BMR();
						ProcessFederalTax();
						break;
					case "frmClimateActionIncentivePayment":
						DL();
						break;
					case "frmMedicalExpense2":
					case "frmMedicalExpenseDetail":
						JRR();
						break;
					case "frmAccumlatedNonCapitalLoss":
						HRR();
						ProcessFederalTax();
						break;
					case "frmExpensesForChild":
						ORR();
						DL();
						break;
					case "frmCRAOtherIncome":
						ProcessT1206();
						XL(false);
						break;
					case "frmDetailForOtherEmloymentExpense":
						PRR();
						DL();
						break;
					case "frmCreditsFor4":
						YRR();
						DL();
						break;
					case "frmRRSPandRPPDeductionLimit":
						CalcForeignTaxCredit();
						DL();
						break;
					case "frmDisabilityTest":
					case "frmNetfileT2201":
						NRR();
						XL(false);
						break;
					case "frmTransferTuition":
						FXR();
						break;
					case "frmOtherPayment":
					case "frmRentalIncome":
						YB();
						break;
					case "frmT1032Info1":
						// For linked returns, processing in the spouse engine is suspended around
						// the T1032 steps and resumed after them; WU is true only while DL runs
						// here.
						if (engMgr.IsLinkedReturns)
							engMgr.SpouseEngineMgr.SuspendProcessing("frmT1032Info1");

						PreProcessT1032();

						ProcessT1032();

						if (engMgr.IsLinkedReturns)
							engMgr.SpouseEngineMgr.ResumeProcessing("frmT1032Info1");

						WU = true;

						DL();

						WU = false;
						break;
					case "frmCharitableDonation":
					case "frmCharitableDonationPartA":
					case "frmSact2":
					case "frmT183":
					case "frmNS428":
					case "frmAdoptionExpenses":
					case "frmMedicalExpenseMessage":
					case "frmExpensesForPopularSport":
					case "frmCareGiver":
					case "frmMedicalExpenseDetail2":
					case "frmGSTAmount":
					case "frmRetiringAllowance":
						DL();
						break;
					case "frmNetfileT2202A":
						VXR(false);
						DL();
						break;
					case "frmOtherEmploymentExpense":
						NXR();

						// EXR runs only when the changed column is l12700Line.
						if (colName.Equals(UserFinInfo.ID.l12700Line))
							EXR();

						DL();
						break;
					case "frmT5007":
						HandleT5007Change();
						// frmT1342 is opened only for a BC return, when the changed column is
						// Line118010 and its value across the T5007 rows is nonzero.
						if (colName.Equals(UserTaxForm.ID.Line118010))
						{
							if (ProvSymbol.Equals(PROVINCE.BC))
							{
								if (Nzero(GetMultiValue(engMgr.DataCache.UserT5007, UserTaxForm.ID.Line118010)))
								{
									engMgr.GotoForm(null, "frmT1342");
								}
							}
						}
						DL();
						break;
					case "frmT5008":
						HandleT5008Change();
						IRR();
						DL();
						break;
					case "frmTC1":
						VB();
						IRR();
						DL();
						break;
					case "frmProvincialTax":
						GXR();
						HandleRL2Update();
						DL();
						break;
					case "frmT5007Wage":
					case "frmProvincialQuebecRefundable":
						HandleRL2Update();
						DL();
						break;
					case "frmIntelliSplit1EI":
						HandleT4EChange();
						DL();
						break;
					case "frmIntelliSplit1":
						HandleT4PSChange();
						DL();
						break;
					case "frmStatementOfPension":
					case "frmStatementOfPensionForAmt12":
						WXR(colName);
						HandleT4AChange();
						DL();
						break;
					case "ucPension":
						HandleT3Change();
						IRR();
						ProcessIncome(false);
						YRR();
						DL();
						break;
					case "frmInterest":
						HandleT5Change();
						ProcessIncome(false);
						YRR();
						DL();
						break;
					case "frmSelfEmployment":
						ProcessSchedule10();
						ProcessFederalTax();
						break;
					case "frmUserTax":
						ProcessTaxResult();
						break;
					case "frmPartBTaxForm":
					case "frmBCTtc2":
					case "frmInterestAndDivident":
						XL(false);
						break;
					case "RRSP":
					case "RRSP2":
						KXR();
						break;
					case "NCLLA":
						ProcessT1223();
						DL();
						break;
					// Any other id is offered to HandleProvincialTax, and federal tax is
					// recalculated only when that call returns true.
					default:
						if(HandleProvincialTax(formId,colName,rowId))
							ProcessFederalTax();
						break;
				}       
			}
			finally
			{
				// Running the deferred steps here means each happens at most once per pass, after
				// the branch that requested it.
				if (FU)
					YB();
				if (UU)
					ProcessProvincialTax();
                
				FU = false;
				UU = false;
				ProcessingTableName = "";
				ProcessingColName = "";
				ProcessingRowId = -1;
				engMgr.DisableNotification = notifFlag;
			}
		}

		protected virtual void OnEndLoading() {}

		/// <summary>
		/// Ignores the call unless IS is set and the sender is a TaxEngineManager with the same SIN
		/// as this processor's manager. Notifications are off during OnEndLoading and DL, then set
		/// to false rather than to their earlier value.
		/// </summary>
		public void EndLoadingCallBack(object sender)
		{
			var engMgr = sender as TaxEngineManager;
			if (!IS || engMgr == null)
				return;
			if (engMgr.SIN != this.engMgr.SIN)
				return;
			this.engMgr.DisableNotification = true;
			try
			{
				OnEndLoading();
				DL();
			}
			finally
			{
				this.engMgr.DisableNotification = false;
			}
		}

		/// <summary>
		/// When IS is set, forwards the table change to BXR with an empty column name.
		/// </summary>
		private void TableChangedCallback(object sender, string tableName, int rowId)
		{
			if (!IS)
				return;

			BXR(tableName, "", rowId);
		}

		/// <summary>
		/// Picks the FS6 row by the rowId field and returns without work when that row is not an
		/// FS6Row.
		/// </summary>
		private void XSR()
		{
			TaxDataRep.FS6Row fs6Row = engMgr.DataCache.FS6.Rows[rowId] as TaxDataRep.FS6Row;
			if (fs6Row == null)
				return;

			XSR(fs6Row);
		}

		/// <summary>
		/// Sets L391 on the first row of FS6.Copy(), runs XSR and reads Line453. It then restores
		/// Line453, L391 and the notification state, and reports eligibility when the probed
		/// Line453 is nonzero.
		/// </summary>
		public override bool CanClaimWITB
		{
			get
			{
				if (SkipWITBTest)
					return false;

				TaxDataRep.FS6Row fs6Row = engMgr.DataCache.FS6.Copy().Rows[0] as TaxDataRep.FS6Row;
				if (fs6Row == null)
					return false;

				bool recovery = engMgr.DisableNotification;
				engMgr.DisableNotification = true;

				// A null L391 is kept as an empty string so that it can be written back
				// afterwards.
				var recoveredVal = (fs6Row.IsL391Null()) ? "" : fs6Row.L391;
				fs6Row.L391 = UserTaxForm.ID.L391;

				var f = userTaxResult.Line453;

				XSR(fs6Row);

				var s = userTaxResult.Line453;

				userTaxResult.Line453 = f;

				fs6Row.L391 = recoveredVal;
				engMgr.DisableNotification = recovery;

				return Nzero(s);
            }
		}

		private double getLine456To461()
		{
			double total = 0;
			double deathtotal = 0;
            total += DMR(UserTaxForm.ID.L456, "");
			double recovery;
            if (!_useT1163)
			    recovery = 0;
            else
                recovery = DMR(UserTaxForm.ID.L5532, "");
		    total += recovery;
			total += DMR(UserInfo.ID.L458, "");
			total += VMR();

			if (userIncome.Line135 > 0)
				deathtotal += userIncome.Line135;
			if (userIncome.Line137 > 0)
				deathtotal += userIncome.Line137;
			if (userIncome.Line139 > 0)
				deathtotal += userIncome.Line139;
			if (userIncome.Line143 > 0)
				deathtotal += userIncome.Line143;
			if (userIncome.Line141 > 0)
				deathtotal += userIncome.Line141;

			// The returned total has Netfile.L5532_1 taken out through Sub. Netfile.L5532 is set
			// to that total less deathtotal, but deathtotal is not removed from the value
			// returned.
			total = Sub(total, Netfile.L5532_1);
			Netfile.L5532 = Sub(total, deathtotal);

			return total;
		}
	}
}

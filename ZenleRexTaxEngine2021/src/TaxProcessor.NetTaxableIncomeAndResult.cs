/*
 * Works out a return's net income, taxable income and final balance from the slip tables held in
 * the engine's data cache. ProcessNetIncome fills the contribution-limit forms and net-income
 * lines. It calls ProcessTaxableIncome, which subtracts deductions and runs ProcessFederalTax,
 * twice if net income moves in between. ProcessTaxResult then totals the credits and payments
 * against tax payable to give the refund or balance owing. For linked returns, each stage reads
 * from or writes to the spouse's cache, and the flags PA and VA keep the spouse round-trips from
 * looping.
 */
using System;
using System.Data;
using System.Diagnostics;
namespace ZenleRex.TaxEngine2021
{
	public abstract partial class TaxProcessor : T5013ProcessorBase
	{
		/// <summary>
		/// Process the tax related information and populate the tax result
		/// </summary>
		protected void ProcessTaxResult()
		{
			// Every step reads the row at rowId; if there is no result row, nothing is computed.
			TaxDataRep.UserTaxResultRow RW=(TaxDataRep.UserTaxResultRow)engMgr.DataCache.UserTaxResult.Rows[rowId];	
			if(RW==null)
				return;
			
			TaxDataRep.T1032Row LG=(TaxDataRep.T1032Row)engMgr.DataCache.T1032.Rows[rowId];

			if(IsLinked)
			{
				DataRow _ni= spouseEngMgr.DataCache.T1032.Rows[rowId];
				
			}
			
			// Line422 is copied from the same worksheet column that ProcessNetIncome later reads
			// into Line235.
			RW.Line422=GetValue(Data.UserFedWorkSheet,Data.UserFedWorkSheet.Line235_31Column);
			
			RW.Line437 = GetMultiValue(Data.T4, Data.T4.Line22Column) +
				GetMultiValue(Data.UserT4AOAS, Data.UserT4AOAS.Line22Column) +
				GetMultiValue(Data.UserT4RSP, Data.UserT4RSP.Line30Column) +
				GetMultiValue(Data.UserT4A, Data.UserT4A.Line22Column) +
				GetMultiValue(Data.UserT4E, Data.UserT4E.Line22Column) +
				GetMultiValue(Data.UserT4E, Data.UserT4E.Line24Column) +
				GetMultiValue(Data.UserT4RIF, Data.UserT4RIF.Line28Column) +
				GetMultiValue(Data.UserT4AP, Data.UserT4AP.Line22Column) +
				GetMultiValue(Data.T5013, Data.T5013.Line80Column) +
				GetMultiValue(Data.T4ARCA, Data.T4ARCA.Line22Column);

			// When CS is false, RL1 and the extra T4E and T4A(OAS) amounts are added. Line437_3
			// keeps the subtotal taken before Line437_1 is added.
			if(!CS)
			{
				RW.Line437+= GetMultiValue(Data.RL1, Data.RL1.LineEColumn);
				RW.Line437+= GetMultiValue(Data.UserT4E, Data.UserT4E.Line23Column);
				RW.Line437+= GetMultiValue(Data.UserT4AOAS, Data.UserT4AOAS.Line23Column);
				RW.Line437_3=RW.Line437;
				RW.Line437+= RW.Line437_1;
			}
            // Negative withholding totals are floored at zero before the snapshot below.
            if (RW.Line437 < 0)
            {
                RW.Line437 = 0;
            }
            // Line437_P keeps the amount from before the split adjustment; the spouse's return
            // reads it from this field.
            RW.Line437_P=RW.Line437;

			// When the split box is checked, L6805 moves between the two returns. If LSp is
			// checked, this return gains it and the spouse's side loses it; otherwise this return
			// gives it up. For example, with Line437_P 5000 and L6805 800 this return ends at 5800
			// or at Sub(5000, 800).
			if(!LG.IsLSplitNull()&&this.IsChecked(LG.LSplit))
			{
				if(!LG.IsLSpNull()&&this.IsChecked(LG.LSp))
				{
					LG.L437_2_1 = RW.Line437_P;
					RW.Line437 +=LG.L6805;
					LG.L437_2_3 = RW.Line437;
					
					if(this.IsLinked)
					{
						// The spouse's result comes from the first row of the spouse's cache, not
						// from rowId.
						TaxDataRep.UserTaxResultRow SPRW=(TaxDataRep.UserTaxResultRow)spouseEngMgr.DataCache.UserTaxResult.Rows[0];
						LG.L437_1_1 = SPRW.Line437_P;
						LG.L437_1_3=Sub(LG.L437_1_1,LG.L6805);
					}
					else 
						LG.L437_1_3 = Sub(LG.L437_1_1 , LG.L6805);
				}
				else
				{
					LG.L437_1_1 = RW.Line437;
					RW.Line437 = Sub(RW.Line437,LG.L6805);
					LG.L437_1_3 =RW.Line437;
					
					if(this.IsLinked)
					{
						TaxDataRep.UserTaxResultRow SPRW=(TaxDataRep.UserTaxResultRow)spouseEngMgr.DataCache.UserTaxResult.Rows[0];
						LG.L437_2_1 = SPRW.Line437_P;
						LG.L437_2_3 = LG.L437_2_1 + LG.L6805;
					}
					else 
						LG.L437_2_3 = LG.L437_2_1 + LG.L6805;
				}
			}
			if(CS)
			{
				bool L65=false;
				// A nonzero Line438 is capped at 0.450 of T_k, the withholding boxes adjusted by
				// the same L6805 split. If T_k is 10000 and Line438 is 6000, Line438 becomes the
				// product of 10000 and 0.450, and L65 is set.
				if(Nzero(RW.Line438))
				{
					double T_k=0;
					DataTable RF=engMgr.FindTable("T5003Table");
					if(RF!=null)
					{
						for(int i=0;i<RF.Rows.Count;i++)
						{
							try 
							{
								// Rows with a null box324Amount are skipped. Rows whose CPP_CPPD
								// symbol is Recipient are also skipped, as are rows whose value
								// fails to convert.
								if(!RF.Rows[i].IsNull(RF.Columns["box324Amount"]))
								{
									if(!ProvicialSymbol(RF.Rows[i]["CPP_CPPD"].ToString()).Equals("Recipient"))
									{
										T_k+=Convert.ToDouble(RF.Rows[i]["box324Amount"]);
									}
								}
							}
							catch(Exception )
							{
							} 
						}
					}
					T_k+=GetMultiValue(engMgr.DataCache.UserT4AOAS,"box18Amount");
					T_k+=GetMultiValue(engMgr.DataCache.UserT4RSP,"box26Amount");
					T_k+=GetMultiValue(engMgr.DataCache.UserT4A,"box18Amount");
					T_k+=GetMultiValue(engMgr.DataCache.UserT4E,"box18Amount");
					T_k+=GetMultiValue(engMgr.DataCache.UserT4E,"box20Amount");
					T_k+=GetMultiValue(engMgr.DataCache.UserT4RIF,"box22Amount");
					T_k+=GetMultiValue(engMgr.DataCache.UserT4AP,"box18Amount");
					T_k+=GetMultiValue(engMgr.DataCache.T5013,engMgr.DataCache.T5013.box18AmountColumn);
					if(!LG.IsLSplitNull())
					{
						if(this.IsChecked(LG.LSplit))
						{
							if(!LG.IsLSpNull()&&this.IsChecked(LG.LSp))
								T_k +=LG.L6805;
							else
								T_k -= LG.L6805;
						}
					}
					T_k=DolMultiply(T_k,0.450);
					if(RW.Line438>T_k)
					{
						L65=true;
						RW.Line438=T_k;
					}
				}

				RW.Line439=Sub(RW.Line437,RW.Line438);
				RW.Line451=Sub(RW.Line450,userFederalTax.Line376);
				RW.Line432=0;
				RW.Line448=0;
				RW.Line479=0;
				RW.Line441=0;
				// Line440 comes from T691 box21 when that is nonzero, otherwise from Line429, in
				// both cases times 0.165.
				if(Nzero(GetValue(engMgr.DataCache.T691,"box21Amount")))
                {
                    RW.Line440 = DolMultiply(GetValue(engMgr.DataCache.T691, "box21Amount"), 0.165);
                }
                else
                {
                    RW.Line440 = DolMultiply(userNetFederalTax.Line429, 0.165);
                }
                this.Netfile.L5349=0;
				this.Netfile.L5350=0;

				// The provincial pass runs again when the cap above changed Line438, or when the
				// column being processed is L6799.
				if(L65||ProcessingColName.Equals("L6799"))
					ProcessProvincialTax();
			}
			else
			{//No Federal Tax
				RW.Line439=0;
				RW.Line440=0;
				RW.Line451=0;
				RW.Line438=0;
				// L5349 is the RL1 line A total plus Line437_1. L5350 is set only when L5349 is
				// nonzero: Line437_2 plus line A of each RL1 row whose line E is positive.
				this.Netfile.L5349 = GetMultiValue(engMgr.DataCache.RL1,"LineA") + userTaxResult.Line437_1;
				if(Zero(this.Netfile.L5349))
					this.Netfile.L5350 = 0;
				else
				{
					this.Netfile.L5350=userTaxResult.Line437_2;
					foreach(TaxDataRep.RL1Row RW1 in engMgr.DataCache.RL1.Rows)
					{
						if(!RW1.IsLineENull()&&RW1.LineE>0)
						{
							if(!RW1.IsLineANull())
								this.Netfile.L5350+=RW1.LineA;;
						}
					}
				}
			}
			RMR();

			// Line452 is zeroed for a bankrupt return. It is also zeroed below when the entry or
			// departure date is four characters long.
			if(!engMgr.IsBankrupt)
			{
				RW.Line452=GetValue(engMgr.DataCache.UserFedWorkSheet,"customPayLine452");
			}
			else
			{
				RW.Line452=0;
			}

            if (Nzero(RW.Line452))
            {
                if ((!userInfo.IsEntryDateNull() && userInfo.EntryDate.Length == 4) ||
                    (!userInfo.IsDepartureDateNull() && userInfo.DepartureDate.Length == 4))
                {
                    RW.Line452 = 0;
                }
            }
            RW.Line456 = GetT3Value("T3Box50Amount");
			
			// Outside QC, Line441 and Line432 are forced to zero so they do not reach either total
			// below.
			if(!this.ProvSymbol.Equals("QC"))
				RW.Line441=RW.Line432=0;
			double Line435=0;

			Line435+=RW.Line420;
			Line435+=RW.Line421;
			Line435+=RW.Line422;
			Line435+=RW.Line428;
			Line435+=RW.Line430;
			Line435+=RW.Line432;


			RW.Line435 = Line435;

			if(CS)
				Line435 =RW.Line439;
			else
				Line435 = RW.Line437;

            XSR();

            double Line442 = ComputeCAI();

			RW.L47556_2 = RW.L47556_1;
			RW.Line476=GetDetailedAmount(engMgr.DataCache.L476Items);	// 476
			// Line468 is capped at 1000 before the 0.25 rate is applied; 1200 becomes 1000 and
			// gives Line469 250.
			if(RW.Line468>1000)
				RW.Line468=1000;
			RW.Line469 = DolMultiply(RW.Line468,0.25);
			
			RW.L47555=GetMultiValue(engMgr.DataCache.T5013,engMgr.DataCache.T5013.Line236Column);

			Line435+=RW.Line440;
			Line435+=RW.Line451;
			Line435+=RW.Line452;
			Line435+=RW.Line453;
			Line435+=RW.L45350;
			Line435+=RW.Line454;
			Line435+=RW.Line456;
			Line435+=RW.Line457;
			
			
			Line435+=RW.Line469;
			Line435+=RW.L47555;
			Line435+=RW.L47556_2;
			Line435+=RW.Line476;
			if(!CS)
			{
				Line435+=RW.Line448;
				Line435+=RW.Line450;
				Line435+=RW.Line479;
				Line435+=RW.Line441;
			}

			RW.Line482 = Line435;
			// The sign of Line483 picks the output line. For example, -250 gives Line484 = 250 and
			// Line485 = 0, while +250 gives Line485 = 250 and Line484 = 0.
			RW.Line483=RW.Line435 -RW.Line482;
			
			if(RW.Line483 < 0)
			{
				RW.Line484= System.Math.Abs(RW.Line483);
				RW.Line485= 0;
			}
			else 
			{
				RW.Line485 = RW.Line483;
				RW.Line484=0;
			}

			handleLine466();



			// Failures in OC are swallowed, so the result lines already set are kept.
			try
			{
                OC();
            }
			catch(Exception )
			{
			}
		}
		/// <summary>
		/// The base implementation returns zero; derived processors may override it.
		/// </summary>
		protected virtual double ComputeL449()
		{
			return 0;
		}
		
		/// <summary>
		/// Both lines are reset to zero unless a derived processor overrides this.
		/// </summary>
		protected virtual void handleLine466()
		{
			userTaxResult.Line465=0;
			userTaxResult.Line466=0;
        }
		
		/// <summary>
		/// Line 250 amount computed from the federal worksheet
		/// </summary>
		private double ComputedLine250
		{
			get
			{
				TaxDataRep.UserFedWorkSheetRow RW=(TaxDataRep.UserFedWorkSheetRow)engMgr.DataCache.UserFedWorkSheet.Rows[0];

				RW.Line250_1= userNetIncome.Line234;
				RW.Line250_2= userIncome.Line117;
				RW.Line250_3= userIncome.Line125;
				RW.Line250_4=RW.Line250_2+RW.Line250_3;
				RW.Line250_5 =RW.Line250_1-RW.Line250_4;
				RW.Line250_6=userNetIncome.Line213;
				RW.Line250_7= userNetIncome.Line232_9;
				RW.Line250_8=RW.Line250_6+RW.Line250_7;

				RW.Line250_9=RW.Line250_5+RW.Line250_8;

				// Above OAS_CLAWBACK_MIN, and with Line146 positive, the result is Line146 less
				// the net-income excess, plus Line144 and Line145. Otherwise the result is Line147
				// unchanged.
				if(RW.Line250_9>OAS_CLAWBACK_MIN&&userIncome.Line146>0)
				{
					if(userIncome.Line146>0)
					{
						double a=Sub(userNetIncome.Line235,userIncome.Line113+FWS.Line235_1_4);
						return Sub(userIncome.Line146 , a) + userIncome.Line144 +userIncome.Line145;
					}
					else
						return 0;
				}
				else
				{
					return userIncome.Line147;
				}
			}
		}
		/// <summary>
		/// ProcessTaxableIncome() populates the taxable income information
		/// </summary>
		void ProcessTaxableIncome()
		{
			TaxDataRep.UserTaxableIncomeRow W=(TaxDataRep.UserTaxableIncomeRow)engMgr.DataCache.UserTaxableIncome.Rows[rowId];
			if(W==null)
				return;
			W.Line244=GetMultiValue(engMgr.DataCache.T4,"box54Amount");
		
			double Line257=0;

			// Line250 is recomputed only when its override box is unchecked and the engine is not
			// loading. An overridden value is kept but capped at Line147.
			if((W.IsLine250_OVNull()||!this.IsChecked(W.Line250_OV))&&!engMgr.Loading)
			{
				double T_a=ComputedLine250;
				if(!this.DblEqual(T_a,W.Line250))
				{
					W.Line250=T_a;
				}
			}
			else
			{
				if(W.Line250>userIncome.Line147)
					W.Line250=userIncome.Line147;
			}

			
			W.Line249_1 = GetMultiValue(engMgr.DataCache.T4,"box62Amount")+GetMultiValue(engMgr.DataCache.T4,engMgr.DataCache.T4.OtherEmployeeExpensesAmount_67Column);
			// Half of T1212 box214 is deducted, alongside the T4 boxes 62 and 67 and T691 box19.
			W.Line249_2=GetValue(engMgr.DataCache.T1212,"box214Amount")*0.5;
			W.Line249 = W.Line249_1 +W.Line249_2 +GetValue(engMgr.DataCache.T691,"box19Amount");

			W.Line256_1=GetMultiValue(engMgr.DataCache.UserT4E,"box26Amount");

			W.Line256_2 = GetValue(engMgr.DataCache.UserT1Line115,"box33Amount") * 0.15 + GetValue(engMgr.DataCache.UserT1Line115,"box125Amount") *0.5 ;
			W.Line256_8 = GetMultiValue(engMgr.DataCache.T5013,"box117Amount");

			W.Line256 = W.Line256_1 +W.Line256_2+ W.Line256_3 +W.Line256_4
				+W.Line256_5+ W.Line256_6+ W.Line256_7+ W.Line256_8;

			W.Line251 = W.L5353 +W.L6792+W.Line251_1;

        Line257 += W.Line244;
			Line257 += W.Line249;
			Line257 += W.Line250;
			Line257 += W.Line251;
            W.Line252 = W.Line252_1 +W.Line5492+W.Line5496;
			Line257 += W.Line252;
			Line257 +=W.Line253;
			Line257 +=W.Line254;
			
			if(Nzero(GetValue(engMgr.DataCache.T2222,"customPayLine31900")))
			{
				TaxFormProcessor fp2=engMgr.GetProcessor("fr_children",0);
				if(fp2!=null)
					fp2.ProcessForm();
			}
			
			Line257+= W.Line255;
			Line257+= W.Line256;
			

			

			W.Line257=Line257;
			
			double T_l = W.Line260;
			// Taxable income is net income less the deductions, floored at zero. The carry-back
			// form is refreshed only if the result changed.
			double T_v = userNetIncome.Line236-Line257;
			double T_u=userNetIncome.Line236;
			W.Line260=T_v< 0 ? 0: T_v;
			

			if(!this.DblEqual(T_l,W.Line260))
				UpdateLossCarryBack();
			T_l = W.Line260;

			// ProcessFederalTax can change Line236. If it does, Line260 is worked out again and
			// the carry-back check repeats before the final federal pass.
			ProcessFederalTax();
			if(!this.DblEqual(T_u,userNetIncome.Line236))
			{
				T_v = userNetIncome.Line236-Line257;
				W.Line260=T_v< 0 ? 0: T_v;
				if(!this.DblEqual(T_l,W.Line260))
					UpdateLossCarryBack();

			}

			UXR();
			ProcessFederalTax();

		}
		/// <summary>
		/// Reprocesses the loss carry back form when taxable income changed
		/// </summary>
		private void UpdateLossCarryBack()
		{
			TaxDataRep.T1ARow W=(TaxDataRep.T1ARow)engMgr.DataCache.T1A.Rows[rowId];
			// The fr_amounttocarryback processor runs only when the taxable income differs from
			// the value held on the T1A row.
			if(!this.DblEqual(userTaxableIncome.Line260,W.Line260))
			{
				TaxFormProcessor dp=engMgr.GetProcessor("fr_amounttocarryback",0);
				if(dp!=null)
					dp.ProcessForm();
			} 
		}
		void ProcessLossCarryBack()
		{
			DataRow R=engMgr.DataCache.T1A.Rows[rowId];
			TaxFormProcessor fp=engMgr.GetProcessor("fr_amounttocarryback",0);
			if(fp!=null)
				fp.ProcessForm();
		}
		/// <summary>
		/// Sums supplementaryearnings over rows whose relationship is Y. A missing table gives 0,
		/// and a row that fails to convert is skipped.
		/// </summary>
		private double GetSupplementaryEarnings()
		{
			System.Double sum=0;
			DataTable T=engMgr.FindTable("SupplementaryT4Table");
			if(T==null)
				return 0;
			for(int i=0;i<T.Rows.Count;i++)
			{
				try
				{
					if(!T.Rows[i].IsNull(T.Columns["relationship"]))
					{
						if(T.Rows[i]["relationship"].ToString().Equals("Y"))
						{
							if(!T.Rows[i].IsNull(T.Columns["supplementaryearnings"]))
							{
								sum+=System.Convert.ToDouble(T.Rows[i]["supplementaryearnings"]);
							}
						}
					}
				}
				catch(System.Exception )
				{
				} 
			}
			return sum;
		}
		private void ProcessNetIncome(bool netIncomeOnly)
		{
			TaxDataRep.RC267Row RW=(TaxDataRep.RC267Row)engMgr.DataCache.RC267.Rows[rowId];
			TaxDataRep.RC268Row RW1=(TaxDataRep.RC268Row)engMgr.DataCache.RC268.Rows[rowId];

			TaxDataRep.UserNetIncomeRow RW2=(TaxDataRep.UserNetIncomeRow)engMgr.DataCache.UserNetIncome.Rows[rowId];
			if(RW2==null)
				return;
			if(GU)
				return;
			double J=0;
			// Each RC form line is clamped to its own limit. For example, L5123 is the 0.18
			// product of L5122 capped at 29210, so a product of 36000 becomes 29210.
			RW.L5124=RW.L5124_1;
			if(RW.L5124 > RW.L5124_2)
				RW.L5124=RW.L5124_2;
			RW.L5123_1 = DolMultiply(RW.L5122,0.18);
			RW.L5123_2 = 29210;
			RW.L5123 = RW.L5123_1;
			if(RW.L5123 > RW.L5123_2)
				RW.L5123=RW.L5123_2;
			RW1.L5125 = RW1.L5125_1;
			if(RW1.L5125>RW1.L5125_2)
				RW1.L5125=RW1.L5125_2;


			RW1.L5125_4=Sub(GetValue(engMgr.DataCache.UserSchedule7,"box444Amount")+GetSupplementaryEarnings(),userNetIncome.Line205);
			RW1.L5125_5=GetValue(engMgr.DataCache.UserSchedule7,"box229Amount");
			RW1.L5125_6 = Sub(RW1.L5125_4, RW1.L5125_5);
			RW1.L5125_7=RW1.L5125_6;
			if(RW1.L5125_7 > RW1.L5125)
				RW1.L5125_7=RW1.L5125;

			RW1.L5123_1=29210;
			RW1.L5123_3 = DolMultiply(RW1.L5123_3_1,0.1);

			RW1.L5123_5 = DolMultiply(RW1.L5123_5_1,0.1);
			RW1.L5123_6=RW1.L5123_5;
			if(RW1.L5123_6 <RW1.L5123_4)
				RW1.L5123_6=RW1.L5123_4;
			RW1.L5123_7=0;
			// L5123_7 starts at 29210 and is lowered to each of L5123_2, L5123_3 and L5123_6 that
			// is nonzero. If all three are zero it stays 0.
			if(Nzero(RW1.L5123_2)||Nzero(RW1.L5123_3)||Nzero(RW1.L5123_6))
			{
				RW1.L5123_7=RW1.L5123_1;
				if(Nzero(RW1.L5123_2))
				{
					if(RW1.L5123_7 > RW1.L5123_2)
						RW1.L5123_7=RW1.L5123_2;
				}
				if(Nzero(RW1.L5123_3))
				{
					if(RW1.L5123_7 > RW1.L5123_3)
						RW1.L5123_7=RW1.L5123_3;
				}
				if(Nzero(RW1.L5123_6))
				{
					if(RW1.L5123_7 > RW1.L5123_6)
						RW1.L5123_7=RW1.L5123_6;
				}
			}
			RW1.L5123=RW1.L5123_7;
			// When L5125 is nonzero, a zero L5123 is raised to 1. Line206 below adds L5123_7, so
			// this 1 reaches only Netfile.L5123.
			if(!this.ZeroDol(RW1.L5125))
			{
				if(ZeroDol(RW1.L5123))
					RW1.L5123=1;
			}

			TaxDataRep.RC269Row R3=(TaxDataRep.RC269Row)engMgr.DataCache.RC269.Rows[rowId];
			R3.L1_1= GetMultiValue(engMgr.DataCache.T4,"box26Amount");
			// Pensionable earnings are capped at CppPensionableInc, reduced by T2204MaxLine2 and
			// multiplied by CPT20_line8. Line308 and L22215 are then taken off, and the result is
			// capped at L5119.
			R3.L1_3 = R3.L1_1 + R3.L5118;
			if(R3.L1_3>CppPensionableInc)
				R3.L1_3=CppPensionableInc;
			R3.L1_4=T2204MaxLine2;
			R3.L1_5=Sub(R3.L1_3 , R3.L1_4);
			R3.L1_7 = DolMultiply(R3.L1_5,CPT20_line8);
			R3.L1_8=userFederalTax.Line308;
			R3.L1_9=userNetIncome.L22215;
			R3.L1_10=R3.L1_8+ R3.L1_9;
			R3.L1_11 = Sub(R3.L1_7, R3.L1_10);

			R3.L5120 = R3.L1_11;
			if(R3.L5120 > R3.L5119)
				R3.L5120 = R3.L5119;


			R3.L2_2 = Sub(R3.L5119, R3.L5120);
			R3.L2_3 = R3.L5121 +R3.L2_2;
			R3.L2_6 = DolMultiply(R3.L5122,0.09);
			R3.L2_7 = 14605;
			// L2_8 is the smallest of L2_3, the 0.09 product of L5122, and 14605.
			R3.L2_8 = R3.L2_3;
			if(R3.L2_8>R3.L2_6)
				R3.L2_8=R3.L2_6;
			if(R3.L2_8>R3.L2_7)
				R3.L2_8=R3.L2_7;

			R3.L3_3 = DolMultiply(R3.L3_1,0.18);
			R3.L3_4 = 29210;
			R3.L5123= R3.L3_3;
			if(R3.L5123>R3.L3_4)
				R3.L5123=R3.L3_4;



			Netfile.L5122 = RW.L5122 + R3.L5122;
			Netfile.L5123 = RW.L5123 + RW1.L5123 + R3.L5123;


			RW2.Line206=GetMultiValue(engMgr.DataCache.T4,"box14Amount");
			RW2.Line206+= GetMultiValue(engMgr.DataCache.UserT4A,"box20Amount");

			double Line206=RW.L5123+RW1.L5123_7 + R3.L5123;
			Line206+=RW2.Line206;
			RW2.Line206=Line206;

			double Line207_1=GetMultiValue(engMgr.DataCache.T4,"box30Amount");
			double Y_w=GetMultiValue(engMgr.DataCache.UserT4A,"box28Amount");
			// A negative T4A box28 total counts as zero so it cannot reduce Line207_1.
			if(Y_w<0)
				Y_w=0;
			Line207_1 = Line207_1+Y_w;
			
			
			RW2.Line207_1 = Line207_1;
			RW2.Line207 = Sub(RW2.Line207_1+RW2.Line207_O+RW.L5124 + RW1.L5125_7 +R3.L2_8,RW2.Line207_A);

			RW2.Line212_3=GetMultiValue(engMgr.DataCache.T4,"box24Amount");
			RW2.Line212 = RW2.Line212_3 +RW2.Line212_1;
			
			// These form passes must run before Line229 because it reads their output columns from
			// RC359 and T777S.
			RXR();
			ProcessSchedule8();
			ProcessRC359();
			ProcessT777S();

			


			RW2.Line229 = GetValue(Data.RC359,Data.RC359.L6821Column)
				+RW2.Line229_1 + GetValue(Data.T777S,Data.T777S.L9939Column)
				+GetValue(Data.T777S,Data.T777S.L9368Column)
				+GetMultiValue(Data.TL2,Data.TL2.Line12Column)
				+GetMultiValue(Data.T777,Data.T777.L9368Column)
				+GetMultiValue(Data.UserT4PS,Data.UserT4PS.Line36Column)
				+GetMultiValue(Data.T4,Data.T4.Line77Column);
	
			//Line232 S
			RW2.Line232_3 = GetDetailedAmount(engMgr.DataCache.L232Items);
			RW2.Line232_2 = RW2.Line232_2_1 +RW2.Line232_2_2;
			RW2.L23210_1 = GetMultiValue(Data.UserT4A,Data.UserT4A.Line201Column);
			RW2.Line232_12 = GetMultiValue(Data.UserT4A,Data.UserT4A.Line201_1Column);
			RW2.L23210 = RW2.L23210_1+RW2.L23210_2;
            
			RW2.Line232 = GetMultiValue(engMgr.DataCache.UserT4AOAS,"box18Amount") +userNetIncome.Line232_7
				+GetMultiValue(engMgr.DataCache.UserT4E,"box26Amount") + GetValue(engMgr.DataCache.T1206,"box448Amount")
				+RW2.Line232_5 + RW2.Line232_1 + RW2.Line232_2 + RW2.Line232_4 + RW2.Line232_3
				+RW2.Line232_8 + RW2.Line232_9 + RW2.Line232_10 + RW2.Line232_11+RW2.Line232_12+ GetValue(engMgr.DataCache.T1229,"box450Amount");
			Netfile.L5479 =GetMultiValue(engMgr.DataCache.UserT4E,"box26Amount")+RW2.Line232_5;
			RW2.Line232_6 = GetMultiValue(engMgr.DataCache.UserT4E,"box26Amount")+RW2.Line232_5;
			//Line232 E

			//Compute Alimony
			ComputeAlimony();

			// When Line220 exceeds Line230, an error is reported and Line220 is zeroed with
			// in-memory notification switched on. The caller's notification setting is restored
			// afterward.
			if(RW2.Line220 > RW2.Line230)
            {
                engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.Line1GTLine2, "Lump-Sum Amount", "Total Amount");
                bool T_g = engMgr.EnableInMemDbNotification;
				engMgr.EnableInMemDbNotification=true;
				
				if(!DblEqual(RW2.Line220,0))
				{
					RW2.Line220=0;
				}
				engMgr.EnableInMemDbNotification = T_g;
				
			}
            
            RW2.Line213 = GetMultiValue(engMgr.DataCache.RC62, "box47Amount");
            
			J=0;
                J+=RW2.Line207;
				J+=RW2.Line208;
				J+=RW2.Line210;
				J+=RW2.Line212;
				J+=RW2.Line213;
				J+=RW2.Line214;
				J+=RW2.Line217;
				J+=RW2.Line219;
				J+=RW2.Line220;
				J+=RW2.Line221;
			// Line223 counts toward total deductions only when CS is true; otherwise it is
			// cleared.
			if(CS)
					J+=RW2.Line223;
				else
					RW2.Line223=0;
				J+=RW2.Line222;
				J+=RW2.Line224;
				J+=RW2.L22215;
				J+=RW2.Line229;
                J+=RW2.Line231;


				J+=RW2.Line232;
				J+=RW2.L23210;
				RW2.Line233=J;
				// Line234 and Line236 are floored at zero. Line235 is read after
				// CalcSocialBenefitsRepayment updates the worksheet.
				double Y_h = userIncome.Line150 - J;
				RW2.Line234=Y_h<0? 0:Y_h ;
                
                CalcSocialBenefitsRepayment();
                RW2.Line235 = GetValue(engMgr.DataCache.UserFedWorkSheet, Data.UserFedWorkSheet.Line235_31Column);
				double Y_o=RW2.Line234-RW2.Line235;
				RW2.Line236=Y_o<0? 0:Y_o;

				DRR();
                // Line215 is added only after DRR has run, and the net-income lines are then
                // recomputed with it included.
                if (Nzero(RW2.Line215))
                {
                    J += RW2.Line215;
                    RW2.Line233 = J;
                    Y_h = userIncome.Line150 - J;
                    RW2.Line234 = Y_h < 0 ? 0 : Y_h;
                    Y_o = RW2.Line234 - RW2.Line235;
                    RW2.Line236 = Y_o < 0 ? 0 : Y_o;
                }
				// A net-income-only call stops here, before the spouse updates and the
				// taxable-income pass.
				if(netIncomeOnly)
					return;

				// PA is set for the duration of DL so that nested calls skip this branch while it
				// runs.
				if(!PA&&!VA)
				{
					if(engMgr.IsLinkedReturns)
					{
						if(!DblEqual(OA,RW2.Line236))
						{
							PA=true;

							DL();

							PA=false;
						}
					}
				}



				if(engMgr.IsLinkedReturns)
				{
					double SpouseNetIncome = this.SpouseNetIncome;
					double myNetIncome = SPuserInfo.SpouceNetIncome;
                    
					TaxDataRep.T1206Row W1=(TaxDataRep.T1206Row)engMgr.DataCache.T1206.Rows[rowId];
					// When T1206 L6836 is nonzero, the TOSI difference and Line260TOSI are sent to
					// the spouse's NETFILE. Otherwise the spouse's fields are set to zero.
					if(Nzero(W1.L6836))
					{
						spouseEngMgr.SetData(spouseEngMgr.DataCache.NETFILE,"A5367",Sub(RW2.Line236TOSI, RW2.Line236));
						spouseEngMgr.SetData(spouseEngMgr.DataCache.NETFILE,"Line260TOSI",userTaxableIncome.Line260TOSI);
					}
					else
					{
						TaxDataRep.NETFILERow RW3=(TaxDataRep.NETFILERow)spouseEngMgr.DataCache.NETFILE.Rows[rowId];
						RW3.L5368 = 0;
						RW3.L260TOSI = 0;
					}
					if(DblEqual(SpouseNetIncome,RW2.Line236))
					{
						userInfo.SpouceNetIncome = SPuserNetIncome.Line236;
					}

					if(!DblEqual(myNetIncome,RW2.Line236))
					{
						SPuserInfo.SpouceNetIncome = RW2.Line236;
						if(!VA)
						{
							// Processing is re-run once, with VA set, when the new net income is
							// not strictly on the same side of the spouse's income as the old one.
							// For example, with spouse 40000, old 30000 and new 50000 it re-runs;
							// with new 35000 it does not.
							if(!(SpouseNetIncome < myNetIncome && SpouseNetIncome < RW2.Line236)
								&& !(SpouseNetIncome > myNetIncome && SpouseNetIncome > RW2.Line236))
							{
								VA=true;
								ProcessNetIncome(false);
								return;
							}
						}
						VA=false;
					}
                    

					if(MyIncMoreSpInc)
						ClaimProvSpousalCredits(true);
					else
						ClaimProvSpousalCredits(false);

					// The int cast drops the fraction, so a net income of 0.75 is sent to the
					// spouse as 0.
					String ret = Zero((int)RW2.Line236) ? "0" : "1";
					spouseEngMgr.SetData(spouseEngMgr.DataCache.UserInfo,"IsNetIncome",ret);
				}

				ProcessTaxableIncome();
		}
        
        /// <summary>
        /// Returns true when no CPP contribution is required
        /// </summary>
        /// <returns></returns>
        private bool IsCppExempt()
		{
			// A return is exempt when CSDC is Y on the first info row, when it is bankrupt, or
			// when the user is 65 or older.
			if(engMgr.FindTable("__infoTable").Rows[0]["CSDC"].ToString().Equals("Y")||engMgr.IsBankrupt)
				return true;
			if(this.UserAge()>=65)
				return true;
			return false;
		}

        /// <summary>
        /// Derived processors can override this percentage; the base value is 47.
        /// </summary>
        protected virtual double RC359_PROV_PER { get { return 47; } }
		private void ProcessRC359()
		{
			TaxDataRep.RC359Row W=(TaxDataRep.RC359Row)engMgr.DataCache.RC359.Rows[rowId];
			// L6821 is Line1 less 0.2 of (Line2 − Line3), and Line10 is RC359_PROV_PER percent of
			// it. For example, Line1 1000, Line2 600 and Line3 100 give 500, then 100, then 900,
			// then 423 at 47.
			W.Line4 = Sub(W.Line2, W.Line3);
			W.Line6 = DolMultiply(W.Line4,0.2);
			W.L6821 = Sub(W.Line1 ,W.Line6);
			W.Line9 = System.Convert.ToString(RC359_PROV_PER);
            W.Line10 = DolMultiply(W.L6821, RC359_PROV_PER/100.0);
			userNetFederalTax.Line418_2 = W.Line10;           
		}

        

    }
}

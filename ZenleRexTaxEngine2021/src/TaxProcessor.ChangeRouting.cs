/*
 * Routes one edited cell, given by table, column and row, to the recalculation steps for the form
 * it belongs to. ProcessChange first resolves a form name, either through the T5013 partnership
 * path or through the processor that engMgr returns for the table, then switches on that name in
 * lower case to call the matching handlers, which usually end in DL, XL, ProcessFederalTax or
 * ProcessTaxResult. While it runs, engine notifications are turned off and the table, column and
 * row being processed are exposed through the Processing* members. A finally block runs YB and
 * ProcessProvincialTax when FU or UU were raised during the work, then clears those flags and the
 * Processing* members and restores the notification setting.
 */
using System;
using ZenleRex;

using ZenleRex.TaxEngine2021;

namespace ZenleRex.TaxEngine2021
{
  public abstract partial class TaxProcessor : T5013ProcessorBase
  {
      /// <summary>
      /// Takes the edited table, column and row and returns nothing; a resolved name that no case
      /// below matches is handed to HandleProvincialTax in the default branch.
      /// </summary>
      private void ProcessChange(string tableName,  string columnName, int rowIndex) //PROCESS CHANGE
        {
           // The caller's notification setting is kept here so the finally block can put it back
           // on every exit path, including the early returns inside the switch and any exception.
           bool savedNotification = engMgr.DisableNotification;
           try
           {
               // FU and UU are cleared before any work so that only flags raised during this
               // change decide whether the finally block runs YB or ProcessProvincialTax.
               UU = false;
            FU = false;
           engMgr.DisableNotification = true;
           // formName starts as the table name and is replaced by whatever form name the
           // processing step reports.
           string formName = tableName;
            ProcessingTableName = tableName;
            ProcessingColName = columnName;
            ProcessingRowId = rowIndex;
           
           // The comparison is exact and case-sensitive, so a column named "SourceAddress" would
           // not reach VB here.
           if (columnName.Equals("sourceaddress"))
                {
               VB();
            }
            // The same processor variable is reused further down by the t3 case to fetch the
            // carry-forward form.
            TaxFormProcessor processor;

            // The partnership table does not go through engMgr.GetProcessor; its form name comes
            // from ProcessT5013, with JRR run before it and HandleT5013Change after it.
            if (formName.Equals("t5013partnership"))
            {
               JRR();
               formName =ProcessT5013 (columnName,rowIndex);
               HandleT5013Change();
               
            }
            else
            {
               // When no processor is returned for this table and row, formName keeps the table
               // name and the switch still routes on it.
               processor = engMgr.GetProcessor(formName, rowIndex);

               if (processor != null)
               {

                formName = processor.ProcessForm(tableName, columnName);
                }
           }

         // An empty name from the processing step leaves nothing to route; returning here still
         // runs the finally block.
         if (formName.Length == 0)
           {
            return;
         }

         // The match ignores case. "if (GU) break;" leaves the switch and skips the
         // later steps. Cases that call their form handler before that check still recalculate the
         // form while GU is set. Cases with no check at all always run their steps.
         switch (formName.ToLower())
            {
               case "userinfo":
                  {  
                     // Any exception from processUserInfo is caught and dropped, so a failure
                     // there does not reach the caller.
                     try
                        {
                     processUserInfo(columnName);
                     } catch (Exception)
                        {
                        }
                  return;
               }
               case "t3slip":
                {
                  if (GU) break;
               YMR();
                  XL(false);
                  return;
               }
               case "t4aoas":
                  {
                     if (GU) break;
                  XL(false);
                  return;
                  }
               case "rc137":
                  {
                     if (GU) break;
                  AMR();
                  XL(false);
                  return;
               }
            case "rl24":
               {
                  if (GU) break;
               CB();
               return;
            }
            case "w2":
                  {
                     if (GU) break;
                  ProcessTaxResult();
                  return;
               }
            case "t4":
            case "userfederaltax":   // the medical optimizers' trial claims (RefreshTable of the table)
            case "userschedule9":    // the donation optimizer's trial transfers
                  {
                     if (GU) break;
                  ProcessFederalTax();
                  return;
               }
            case "cpp-qpp-ei":
                  {
                     if (GU) break;
                  QMR();
                  ProcessFederalTax();
                  return;
               }
            case "rc529":
                  {
                     if (GU) break;
                  CalcSchedule4();
                  YRR();
                  DL();
                  return;
               }
            case "t1206":
                  {
                  KMR();
                     if (GU) break;
                  DL();
                  return;
               }
            case "t777employment":
                  {
                  FRR();
                     if (GU) break;
                  DL();
                  return;
               }
            case "t2201":
                  {
                  ProcessSchedule8();
                     if (GU) break;
                  DL();
                  return;
               }

            case "t2192":
                  {
                     if (GU) break;
                  XL(false);
                  return;
               }
            case "movingexpenses":
                  {
                  ProcessMovingExpenses();
                  return;
               }
            case "t4rr":
                  {
                  BMR();
                     if (GU) break;
                  ProcessFederalTax();
                  return;
               }
            case "t4rif":
            case "t4rsp":
                  {
                  RRR();
                  DL();
                  return;
               }
            case "t3taxpayer":
                  {
                  HRR();
                     if (GU) break;
                  ProcessFederalTax();
                  return;
               }
            case "t3beneficiary":
                  {
                  ORR();
                     if (GU) break;
                  DL();
                  return;
               }
            case "t1206form":
                  {
                  ProcessT1206();
                     if (GU) break;
                  XL(false);
                  return;
               }
            case "t3statement":
                  {
                     PRR();
                     if (GU) break;
                  DL();
                  return;
               }
            case "t5013statement":
                  {
                  YRR();
                     if (GU) break;
                  DL();
                  return;
               }
            case "t5013supplementary":
                  {
                  CalcForeignTaxCredit();
                     if (GU) break;
                  DL();
                  return;
               }
            case "rc62":
                  {
                  NRR();
                     if (GU) break;
                  XL(false);
                  return;
               }
            case "parent":
                  {
                     FXR();
                  return;
               }

               case "rc135":
                  {
                     if (GU) break;
                  YB();
                  return;
               }
            case "schedule9":
                  {

                     // Under GU, schedule9 is not processed now: its name is added to EU and the
                     // method returns, rather than leaving through break as most other cases do.
                     if (GU)
                     {
                        EU.Add("schedule9");
                        return;

                    }
                     // For linked returns the spouse engine is suspended for this form name before
                     // the T1032 steps and resumed after them, in that order.
                     if (engMgr.IsLinkedReturns) engMgr.SpouseEngineMgr.SuspendProcessing(formName);
                  PreProcessT1032 ();
                  ProcessT1032 (); 
                  if (engMgr.IsLinkedReturns) engMgr.SpouseEngineMgr.ResumeProcessing (formName);
                  // WU is true only for the duration of this DL call and is cleared straight after
                  // it.
                  WU = true;
                  DL();
                  WU = false;
                          return;
               }
            case "schedule10":
                  {
                  ZXR();
                  return;
               }
            case "refundform":
                     {
                     if (GU) break;

                     ProcessTaxResult();
                  return;
               }
            case "t1032":
                  {
                  VXR(false);
                  DL();
                  return;
               }
            case "directline":
                  {
                     if (GU) break;
                  XL(false);
                  return;
               }
            case "t5007statement":
                  {
                  HandleT5007Change();
                  // Only a box28 edit on a return whose ProvSymbol is "SK" and whose UserT5007
                  // box28 is nonzero opens the t5007beneficiarysk form; the GU check comes
                  // afterwards, so this navigation happens even while GU is set.
                  if (columnName.Equals("box28"))
                        {
                        if (ProvSymbol.Equals("SK"))
                           {
                           if (Nzero(GetMultiValue(engMgr.DataCache.UserT5007,"box28")))
                              {
                              engMgr.GotoForm(null,"t5007beneficiarysk");
                           }
                        }
                     }
                     if (GU) break;
                  DL();
                  return;
               }
            case "nr6-statement":
                  {
                  HandleT5008Change();
                  IRR();
                  if (GU) break;
                  DL();
                  return;
               }
            case "rc328":
                  {
                     if (GU) break;
                  DL();
                  return;
               }
            case "rc331":
                  {
                  VB();
                  IRR();
                     if (GU) break;
                  DL();
                  return;
               }

            case "medicalexpenses":
                  {
                     if (GU) break;
                  GXR();
                  DL();
                  return;
               }
            case "rl2shareholdersofcreditunion":
                  {
                  GXR();
                  HandleRL2Update();
                     if (GU) break;
                  DL();
                  return;
               }
            case "rl2shareholders":
                  {
                  HandleRL2Update();
                     if (GU) break;
                  DL();
                  return;
               }
            case "rl2partners":
                  {
                  HandleRL2Update();
                     if (GU) break;
                  DL();
                  return;
               }
            case "t4nr":
                  {
                  HandleT4EChange();
                     if (GU) break;
                  DL();
                  return;
               }
            case "t4ps":
                  {
                  HandleT4PSChange();
                     if (GU) break;
                  DL();
                  return;
               }
            case "t4a":
                  {
                  NXR();
                  WXR(columnName);
                  HandleT4AChange();
                     if (GU) break;
                  DL();
                  return;
               }

            case "t3":
                     {
                          // As with schedule9 and t5, GU here defers the form by adding "t3" to EU
                          // and returning before any t3 step runs.
                          if (GU)
                     {
                        EU.Add("t3");
                        return;

                    }
                  // By operator precedence the && binds only to the box26/box23 pair: a box29 or
                  // box13 edit always qualifies, while a box26 or box23 edit qualifies only if
                  // UserT3 box29 or box13 is above zero. For example, editing box26 with box29 at
                  // 0 and box13 at 5 runs the carry-forward processor; with both at 0 it does not.
                  if (columnName.Equals("box29") || columnName.Equals("box13") || (columnName.Equals("box26") || columnName.Equals("box23")) && (GetMultiValue(engMgr.DataCache.UserT3,"box29") > 0 || GetMultiValue(engMgr.DataCache.UserT3,"box13") > 0))
                  {
                     // The carry-forward form is fetched at row 0 and processed only if engMgr
                     // returns a processor for it.
                     processor = engMgr.GetProcessor("t3capitalgainslosscarryforward",0);
                     if (processor != null)
                        {
                           processor.ProcessForm();
                           }
                     }
                     // The T3 change handling, income, YRR and DL then run in this order whether
                     // or not the carry-forward step ran.
                     HandleT3Change();
                     IRR();
                  ProcessIncome(false);
                  YRR();
                  DL();
                  return;
               }
            case "t5":
                     {
                        if (GU)
                     {
                        EU.Add("t5");
                        return;

                    }
                  HandleT5Change();
                  ProcessIncome(false);
                  YRR();
                  DL();
                  return;
               }
            case "schedule11":
                  {
                     ProcessSchedule10();
                     if (GU) break;
                  ProcessFederalTax();
                  return;
               }
            case "t778":
                  {
                     if (GU) break;
                  ProcessTaxResult();
                  return;
               }
            case "t2209form":
                  {
                  CalcForeignTaxCredit();
                  return;
               }
            case "rc511":
                  {
                     if (GU) break;
                   XL(false);
                  return;
               }
            case "t383":
                  {

                     // Recalculates totals on one RC383 row in place: Line3 is L5875 plus L5881,
                     // L5882 is Line4 plus Line5, and Line9 is L5883 plus L5897.
                     TaxDataRep.RC383Row r12 = DataCache.RC383.Rows[rowId] as TaxDataRep.RC383Row;
                     r12.Line3 = r12.L5875 + r12.L5881;
                     r12.L5882 = r12.Line4 + r12.Line5;
                     r12.Line9 = r12.L5883 + r12.L5897;
                     // When Line9 exceeds L5882, L5883 is first capped at L5882, then L5897 is
                     // reset from Sub(L5882, L5883) and Line9 is summed again from the adjusted
                     // values. For example, with L5882 at 100 and L5883 at 130, L5883 becomes 100
                     // before L5897 is recomputed.
                     if (r12.Line9 > r12.L5882)
                     {
                        if (r12.L5883 > r12.L5882) r12.L5883 = r12.L5882;
                        r12.L5897 = Sub(r12.L5882, r12.L5883);
                        r12.Line9 = r12.L5883 + r12.L5897;
                     }

                  return;
               }
            case "t5013status":
                  {
                     KXR();
                  return;
               }
            case "t383periodtaxadjustment":

                  {
                     DXR();
                     return;
                  }
            case "t1223form":
                  {

                  ProcessT1223();
                     if (GU) break;
                  DL();

                  return;
               }
            case "taxpayercreditform":
                  {
                  OXR();
                  return;
               }
            case "residentialpropertyform":
                  {
                  PXR();

                  return;
               }
            default:
                  {
                     // Any name not listed above is offered to HandleProvincialTax; federal tax is
                     // recalculated only when it returns true and GU is not set, and either way
                     // the switch ends with break.
                     if (HandleProvincialTax(formName,columnName,rowIndex))
                     {
                        if (GU) break;
                        ProcessFederalTax();
                     }

                     break;
            }
         }
      } finally  
        {

            // YB and ProcessProvincialTax run here, once per change and after the switch, only if
            // FU or UU were set by the work above; they also run when the try block is left by an
            // exception.
            if (FU) {  YB(); }
            
            if (UU) ProcessProvincialTax();
             // Clearing the flags after use keeps a later change from repeating YB or provincial
             // processing that this change already did.
             FU = false;
           UU = false;
           // The Processing* members go back to empty and -1 so no code running after this change
           // sees the table, column or row it handled.
           ProcessingTableName = "";
           ProcessingColName = "";
           ProcessingRowId = -1;
           engMgr.DisableNotification = savedNotification;
        }

        
     
}
}
}

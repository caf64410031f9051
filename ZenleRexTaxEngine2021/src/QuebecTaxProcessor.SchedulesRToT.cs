/*
 * Computes and checks several Quebec schedule rows held in the KF, DF, PF, HF and CF fields. BER
 * fills CF from the TP_L row at rowId, cached tables and slip data. LER fills the first TP_S row
 * and MWR checks it. XWR fills HF and SWR checks it. AWR fills PF. The Require properties decide
 * from these rows whether a schedule applies. XWR and AWR write results back into DF (Line398,
 * Line391). RequireTP752_PC reads DF.Line391, so its answer depends on whether AWR has already
 * run.
 */
namespace ZenleRex.TaxEngine2021{
using System;using System.Data;
using System.Collections.Specialized;
using A;
public partial class QuebecTaxProcessor
:ProvincialTaxProcessor
{private
TaxQCDataRep KF;
private
TaxQCDataRep.TP_DRow DF;
private
TaxQCDataRep.TP_GRRow PF;
private
TaxQCDataRep.TP_TRow HF;
private TaxQCDataRep.TP_RRow CF;
/// <summary>
/// Each CF line is built from lines set just above it, so the assignments must stay in this order.
/// </summary>
private void BER()
{var td=KF.TP_L[rowId]as TaxQCDataRep.TP_LRow;
CF.Line10=td.Line27;
// A negative amount is raised to zero. L4391 is filled only when Line10 is above zero and below
// NJ.
if(CF.Line10<0)CF.Line10=0;
if(CF.Line10>0)
{if(CF.Line10<NJ)CF.L4391=MU.R(416);
else CF.L4391="";
}
else CF.L4391="";
DataTable id=engMgr.FindTable(MU.R(1130));
double d=0;
if(id!=null)
{ for(int i=0;i<id.Rows.Count;i++)
 {string pd=id.Rows[i].IsNull(id.Columns[MU.R(4076)])?"":
 ProvicialSymbol(id.Rows[i][MU.R(4076)].ToString());
 // A row counts when its symbol is empty or matches none of the three codes. A missing amount in a
 // counted row adds nothing.
 if(pd.Length ==0||!pd.Equals(MU.R(1163))
 &&!pd.Equals(MU.R(28820)) &&!pd.Equals(MU.R(28825)))
 {if(!id.Rows[i].IsNull(id.Columns[MU.R(3769)]))
 d +=Convert.ToDouble(id.Rows[i][MU.R(3769)]);
 }
 }
}
CF.Line30=d;
CF.Line32=CF.Line30+CF.Line31;
CF.Line33=CJ;
double yd=0;
DataTable od=engMgr.DataCache.RL1;
DataTable md=engMgr.DataCache.T4;
// Nothing is summed unless both the RL1 and T4 tables exist.
if(od!=null&&md!=null)
{  for(int i=0;i<od.Rows.Count;i++)
   { try
     {bool xd=IsChecked(od.Rows[i],MU.R(28830));
      // Checked rows are skipped. For other rows the first amount column is used when it is
      // non-null and not zero. Otherwise the second column is tried. A row that throws adds
      // nothing.
      if(!xd &&!od.Rows[i].IsNull(od.Columns[MU.R(1222)])&&
            !ZeroDol(Convert.ToDouble(od.Rows[i][MU.R(1222)])))
            yd+=Convert.ToDouble(od.Rows[i][MU.R(1222)]);
       else if(!xd&&!od.Rows[i].IsNull(od.Columns[MU.R(3930)])&&!
          ZeroDol(Convert.ToDouble(od.Rows[i][MU.R(3930)])))
          yd+=Convert.ToDouble(od.Rows[i][MU.R(3930)]);
     }catch(Exception){}
   }
}
CF.Line34=yd;
CF.Line35=Sub(CF.Line33,CF.Line34);
// Line36 is the smaller of Line32 and Line35. For example, 3000 and 2000 give 2000.
if(CF.Line32<CF.Line35)CF.Line36=CF.Line32;
else CF.Line36=CF.Line35;
// Line37 stays zero unless Line32 plus Line34 reaches NJ.
if(CF.Line32+CF.Line34>=NJ)
   CF.Line37=DolMultiply(CF.Line36,BJ);
else CF.Line37=0;
CF.Line38=userTaxResult.Line450;
CF.Line40=userTaxResult.Line451;
CF.Line42=Sub(CF.Line38,CF.Line40);
CF.Line44=Sub(CF.Line37,CF.Line42);
CF.Line11=td.Line40;
CF.Line12=CF.Line10+CF.Line11;
CF.Line13=PJ;
CF.Line14d=yd;
CF.Line16=CF.Line32;
CF.Line18=CF.Line14d+CF.Line16;
CF.Line20=Sub(CF.Line13,CF.Line18);
bool ld=false;
// ld is set when Line22 takes Line12 and Line11 is nonzero. Line26 is then worked from Line22
// minus Line11 instead of from Line24, so the IJ cap does not reach it.
if(CF.Line12>CF.Line20)CF.Line22=CF.Line20;
else{CF.Line22=CF.Line12;
   if(Nzero(CF.Line11))ld=true;}
if(CF.Line12+CF.Line18>=NJ)
   CF.Line24=DolMultiply(CF.Line22,OJ);
else CF.Line24=0;
if(DblGreater(CF.Line24,IJ))CF.Line24=IJ;
if(ld)CF.Line26=DolMultiply(DolMultiply(Sub(CF.Line22,CF.Line11),OJ),HJ);
else CF.Line26=DolMultiply(CF.Line24,HJ);
// Results of 0.02 or less are dropped to zero.
if(CF.Line26<=0.02)CF.Line26=0;
CF.Line14=CF.Line14d;
}
/// <summary>
/// True when the first value is nonzero, or when the sum of the other four values is nonzero.
/// </summary>
public bool RequireSS{
get{if(Nzero(GetValue(KF.TP_S,MU.R(3795))))return true;
  return Nzero(GetValue(KF.TP_S,MU.R(9232))+
  GetValue(KF.TP_S,MU.R(28845))+
  GetValue(KF.TP_S,MU.R(28862))+
  GetValue(KF.TP_S,MU.R(28879)));
}}
private void LER()
{var td=KF.TP_S[0] as TaxQCDataRep.TP_SRow;
int id=UserAge();
td.Line2=MV;
td.Line1_1=AV;
if(id>=18) td.Line4=GetMultiValue(KF.RL8,MU.R(3930));
else td.Line4=0;
if(DblGreater(td.Line4,RV))td.Line4=RV;
if(Nzero(td.Line4))td.Line6=td.Line2+td.Line4;
else td.Line6=0;
// Line1_2 takes characters five and six of an eight-character DateOfBirth. When those characters
// are 07, Line1_3 becomes 7 times Line1_1. These lines are filled only at age exactly 18 and are
// zero otherwise.
if(id==18 &&!userInfo.IsDateOfBirthNull()
  && userInfo.DateOfBirth.Length==8)
{td.Line1_2=userInfo.DateOfBirth.Substring(4,2);
 td.Line1_3=td.Line1_1*Convert.ToInt32(td.Line1_2);
 td.Line8=td.Line1_3;
}
else {td.Line1_2="";td.Line1_3=0;td.Line8=0;}
td.Line10=DolMultiply(td.Line10_1,SV);
td.Line9=DF.Line358;
td.Line11=td.Line8+td.Line9+td.Line10;
td.Line12=Sub(td.Line6,td.Line11);
td.Line14=DF.Line299;
td.Line16=Sub(td.Line12,td.Line14);
// Outside loading, the four Line20 parts are trimmed in order so their running total never exceeds
// Line16. For example, with Line16 at 100 and parts of 60 and 50, the second part is reset to
// Sub(100, 60).
if(!engMgr.Loading)
{if(td.Line20_1 > td.Line16)td.Line20_1=td.Line16;
 if(td.Line20_1+td.Line20_2 > td.Line16)
      td.Line20_2=Sub(td.Line16,td.Line20_1);
 if(td.Line20_1+td.Line20_2+td.Line20_3 >td.Line16)
      td.Line20_3=Sub(td.Line16,td.Line20_1+td.Line20_2);
 if(td.Line20_1+td.Line20_2+td.Line20_3+td.Line20_4 >td.Line16)
      td.Line20_4=Sub(td.Line16,td.Line20_1+td.Line20_2+
      td.Line20_3);
}
}
/// <summary>
/// Adds a message when the first two Line20 parts exceed Line16. Adds another when a nonzero Line4
/// falls outside the XV to RV range.
/// </summary>
private void MWR(StringCollection M)
{var td=KF.TP_S[0] as TaxQCDataRep.TP_SRow;
if(td.Line20_1+td.Line20_2>td.Line16)
   { int id=M.Add(TaxEngineNLS.ErrorMessage(MSGID.ScheduleS_err1));}
if(Nzero(td.Line4))
  {if(DblGreater(td.Line4,RV)||DblLess(td.Line4,XV))
   { int id=M.Add(TaxEngineNLS.ErrorMessage2(MSGID.ScheduleS_err2,
     string.Format(MU.R(6146),XV),
     string.Format(MU.R(6146),RV)));}
}
}
public bool RequireST
{get{if((Nzero(HF.Line38)||Nzero(HF.Line40)||
 Nzero(HF.Line46)||Nzero(HF.Line48)||Nzero(HF.Line68)||
 Nzero(HF.Line66)))return true;
 return false;
}}
/// <summary>
/// Works on a copy, so the table passed in is left unchanged. When Line68 is zero, the rows with
/// IDs 3144 to 3160 inclusive get empty _Table and Col values. AcceptChanges leaves the copy with
/// no pending changes.
/// </summary>
private DataTable RWR(QCNetfileDS.AnnexeTDataTable M)
{DataTable td=M.Copy();
if(Zero(HF.Line68))
  {foreach(QCNetfileDS.AnnexeTRow id in td.Rows)
    {if(id.ID>=3144 &&id.ID <=3160)
       {id._Table="";
        id.Col="";
       }
    }
  }
td.AcceptChanges();
return td;
}
private void XWR()
{
// td is the pool that Line38 and then Line46 draw from. It adds back DF.Line398, which this method
// overwrites at its end with those two draws.
double td=DF.Line401-DF.Line425-DF.Line399+DF.Line398;
if(td<0)td=0;
double id=GetMultiValue(KF.RL8,MU.R(24158));
double d=GetMultiValue(KF.RL8,MU.R(24171));
HF.Line40_6=id+d;
// A combined amount below 100.01 counts as zero and clears both flags. When neither source amount
// is positive, the flags fall back to userSchedule11.
if(HF.Line40_6 <100.01)
   {HF.Line40_6=0;HF.T4061="";HF.T4062="";}
else {HF.T4061=DblGreater(d,0)?MU.R(899):"";
      HF.T4062=DblGreater(id,0)?MU.R(899):"";
      if(HF.T4061.Length==0 &&HF.T4062.Length ==0)
         {HF.T4061=userSchedule11.Line6_1>0?MU.R(899):"";
          HF.T4062=userSchedule11.Line3_1>0?MU.R(899):"";}
}
HF.Line40_7=userTaxResult.L45350;
HF.Line41=Sub(HF.Line40_6,HF.Line40_7);
HF.Line51=HF.Line41;
HF.Line52=DolMultiply(HF.Line51,UV);
HF.Line52_1=HF.Line50+HF.Line52;
HF.Line53=DF.Line401;
HF.Line54=DF.Line378+DF.Line381;
HF.Line56=DolMultiply(HF.Line54,QV);
HF.Line58=DF.Line377_1+DF.Line390+DF.Line391+DF.Line392
  +DF.Line395+DF.Line396+DF.Line397;
HF.Line60=HF.Line56+HF.Line58;
HF.Line62=Sub(HF.Line53,HF.Line60);
HF.Line66=Sub(HF.Line52_1,HF.Line62);
if (HF.Line68>HF.Line66 &&!engMgr.Loading)HF.Line68=HF.Line66;
HF.Line37=DolMultiply(HF.Line34,QV);
// Unless the box is checked, Line38 takes as much of Line37 as td allows, and Line46 later draws
// from what remains. For example, with td at 100, Line37 at 70 and Line45 at 50, Line38 is 70 and
// Line46 is 30.
if(!IsChecked(HF,MU.R(28896)))
{if(HF.Line37 <=td){HF.Line38=HF.Line37;td-=HF.Line37;}
 else {HF.Line38=td;td=0;}
}
// This cap also holds a value kept from before when the checkbox skips the allocation.
if(HF.Line38>HF.Line37)HF.Line38=HF.Line37;
HF.Line39=Sub(HF.Line37,HF.Line38);
HF.Line40=DolMultiply(HF.Line39,5);
HF.Line42=0;
HF.Line42=DolMultiply(HF.Line68,12.5);
HF.Line43=Sub(HF.Line41,HF.Line42);
HF.Line44_1=HF.Line43+HF.Line44;
HF.Line45=DolMultiply(HF.Line44_1,0.08);
if(!IsChecked(HF,MU.R(28911)))
{if(HF.Line45 <=td){HF.Line46=HF.Line45;td-=HF.Line45;}
 else {HF.Line46=td;td=0;}
}
if(HF.Line46 >HF.Line45)HF.Line46=HF.Line45;
HF.Line47=Sub(HF.Line45,HF.Line46);
HF.Line48=DolMultiply(HF.Line47,12.5);
DF.Line398=HF.Line38+HF.Line46;
HF.T51=HF.Line51;HF.T54=HF.Line54;
HF.T58=HF.Line58;
HF.T66=HF.Line66;
}
private void SWR(StringCollection M)
{var d=((DataTable)engMgr.DataCache.UserSchedule11).Rows[rowId];
// The checks run only when Line68 is nonzero. The name check needs all three fields present and
// non-empty.
if(Nzero(HF.Line68))
  {if(HF.Line68>HF.Line66)
   { int id=M.Add(TaxEngineNLS.ErrorMessage(MSGID.ScheduleTL66));}
   if(HF.IsFnameNull()|| HF.IsLnameNull()||HF.IsRelNull()||
     HF.Fname.Length==0 ||HF.Lname.Length==0||HF.Rel.Length==0)
     {M.Add(TaxEngineNLS.ErrorMessage(MSGID.ScheduleTL68));}
  }
}
/// <summary>
/// A nonzero DF.Line391 wins first, and an L391_3 of 5000 or less rules the schedule out. For
/// example, age 66 with L391_3 at 60000 returns true.
/// </summary>
public bool RequireTP752_PC
{get{int id=UserAge();
 if(Nzero(DF.Line391) )return true;
 if(PF.L391_3<=5000)return false;
 if(PF.L391_3<68650 &&id >=65)return true;
 if(PF.L391_3 <65650 &&id <65)return true;
 return false;}
}
private void AWR()
{int id=UserAge();
PF.L391_6=WV;
PF.L391_13=TV;
PF.L391_6=WV;
PF.L391_27=OV;
// Under age 60 the deduction lines are zeroed. Line1 is filled only at 60 or over for a Quebec
// resident on December 31.
if(id <60){PF.L391_2=0;PF.L391_4=0;PF.L391_11=0;}
if(id >=60 && IsQCResidentOnDec31)PF.L391_1=PF.L201_6;
     else PF.L391_1=0;
double d;
PF.L391_3=d=Sub(PF.L391_1,PF.L391_2);
double td=d;
// td drops to zero under age 65 when L391_3 reaches KV, or under age 70 when it reaches JV.
if(id <65 &&DblGtEq(PF.L391_3,KV))td=0;
else if(id <70 &&DblGtEq(PF.L391_3,JV))td=0;
PF.L391_5=Sub(td,PF.L391_4);
if(id==60)PF.L3911=PF.L391_5;
PF.L391_7=Sub(PF.L391_5,PF.L391_6);
// The cap is VV from age 66, DV from age 60, and Line7 is zero below 60.
if(id >=66){if(PF.L391_7 >VV)PF.L391_7=VV;}
else if(id >=60){if(PF.L391_7>DV)PF.L391_7=DV;}
else PF.L391_7=0;
if(id==65)
  {PF.L391_10=PF.L391_5;
   PF.L391_12=Sub(PF.L391_10,PF.L391_11);
   PF.L3911=PF.L3912=PF.L3913=PF.L3914=PF.L3915=0;
   if(id==64)PF.L3912=PF.L391_12;
   else if(id ==65)PF.L3913=PF.L391_12;
   if(id ==62)PF.L3914=PF.L391_12;
   if(id ==63)PF.L3915=PF.L391_12;
   PF.L391_14=PF.L391_11;
   PF.L391_15=Sub(PF.L391_13,PF.L391_14);
   PF.L391_16=Sub(PF.L391_12,PF.L391_15);
   PF.L391_18=PF.L391_11;
   PF.L391_19=ZV;
   PF.L391_20=Sub(PF.L391_18,PF.L391_19);
   if(PF.L391_20 >YV)PF.L391_20=YV;
   PF.L391_22=PF.L391_16+PF.L391_20;
   if(PF.L391_22>NV)PF.L391_22=NV;
   PF.L391_24=PF.L391_22;
  }
  else {PF.L391_24=PF.L391_7;
        PF.L391_10=PF.L391_11=PF.L391_12=PF.L391_14=PF.L391_15=
        PF.L391_16=PF.L391_18=PF.L391_19=PF.L391_20=PF.L391_22=0;
       }
PF.L391_25=DolMultiplyQC(PF.L391_24,FV);
// Over age 68, a Line25 below PV is used as is. Otherwise Line25 is reduced by the GV share of the
// excess, and for ages over 68 the result is then raised to at least PV.
if(id >68 &&PF.L391_25 < PV)PF.L391_35=PF.L391_25;
else {
     PF.L391_26=td;
     PF.L391_28=Sub(PF.L391_26,PF.L391_27);
     PF.L391_29=DolMultiplyQC(PF.L391_28,GV);
     PF.L391_30=Sub(PF.L391_25,PF.L391_29);
     PF.L391_35=PF.L391_30;
     if(id >68 && PF.L391_35 <PV)PF.L391_35=PV;
     }
PF.L391_37=DF.Line401;
PF.L391_38_1=DF.Line359+DF.Line361+DF.Line367;
PF.L391_38=DolMultiplyQC(PF.L391_38_1,EV);
PF.L391_39=Sub(PF.L391_37,PF.L391_38);
PF.L391_40=PF.L391_35;
// Line40 is the smallest of Line35, Line39 and IV, and it becomes DF.Line391.
if(PF.L391_40 >PF.L391_39)PF.L391_40=PF.L391_39;
if(PF.L391_40 >IV)PF.L391_40=IV;
DF.Line391=PF.L391_40;
// A zero result clears the marker lines and the display strings, then stops.
if(Zero(DF.Line391))
  {PF.L3912=PF.L3913=PF.L3911=0;
   PF.L391_4_2="";PF.L391_11_2="";
   return;
}
// The formatted amount is shown only at age 60 or over when the amount is nonzero or its box is
// checked.
PF.L391_4_2=(id >=60 &&(Nzero(PF.L391_4) ||
   (!PF.IsL391_4_1Null() &&IsChecked(PF.L391_4_1))))?
   string.Format(MU.R(6146),PF.L391_4):"";
PF.L391_11_2=(id==65 &&(Nzero(PF.L391_11) ||
   (!PF.IsL391_11_1Null() &&IsChecked(PF.L391_11_1))))?
   string.Format(MU.R(6146),PF.L391_11):"";
  }
}
}

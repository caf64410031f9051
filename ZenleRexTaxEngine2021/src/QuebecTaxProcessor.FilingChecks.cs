/*
 * Runs a long series of filing checks on the return data and adds one message, built by
 * TaxEngineNLS, to the caller's StringCollection for each rule that fails. It first scans the T4
 * rows, pairing each with the RL1 row that has the same Seq, and then the RL2 rows. It goes on to
 * identity, address, phone, email, spouse, line-code and schedule checks. It ends by passing the
 * same collection to further check methods in a fixed order. Messages appear in the order the
 * checks run, and a rule tested per row can add its message once for each failing row.
 */
using System;
using System.Collections.Specialized;
using System.Data;
namespace ZenleRex.TaxEngine2021
{
  public partial class QuebecTaxProcessor : ProvincialTaxProcessor
  {
		/// <summary>
		/// Reports problems only by adding to M and returns nothing, so callers read M afterwards.
		/// Some checks read Rows[0] or Rows[1] directly outside any try block, and an exception
		/// there ends the run before the later checks.
		/// </summary>
		private void TQR(StringCollection M)
		{
			DataTable T4_1 = this.engMgr.DataCache.T4;
			// When the T4 table is missing, both the T4 scan and the RL2 scan below are skipped,
			// because the RL2 loop sits inside this block.
			if (T4_1 != null)
			{
				// Any exception in the T4 or RL2 scan, such as a failed unboxing cast, stops both
				// scans at that point. The address and later checks still run.
				try
				{
					for (int Row = 0; Row < T4_1.Rows.Count; Row++)
					{
						DataRow dr = null!;
						// If a row cannot be read, the loop skips only that row and goes on to the
						// next.
						try
						{
							dr = T4_1.Rows[Row];
						}
						catch (Exception exc)
						{
							continue;
						}
						TaxDataRep.T4Row t4Row = dr as TaxDataRep.T4Row;
						// The row counts as having no R(4076) value when the cell is DBNull or its
						// text is empty.
						if (T4_1.Rows[Row].IsNull(T4_1.Columns[A.MU.R(4076)]) || (T4_1.Rows[Row][A.MU.R(4076)].ToString()!).Length == 0)
						{
							if (!T4_1.Rows[Row].IsNull(T4_1.Columns[A.MU.R(3769)]))
							{
								// The cast unboxes the cell and requires it to hold a double. A
								// row with no R(4076) value but a nonzero R(3769) amount gets
								// T4PROV, and the RL1 check below is skipped for that row.
								if (Nzero((double)T4_1.Rows[Row][A.MU.R(3769)]))
								{
									M.Add(TaxEngineNLS.ErrorMessage(MSGID.T4PROV));
									continue;
								}
							}
						}
						// Only rows whose ProvicialSymbol result equals R(1163) are matched
						// against RL1. That is the same string that userInfo.ProvTerr is compared
						// with further down.
						if (!T4_1.Rows[Row].IsNull(T4_1.Columns[A.MU.R(4076)]) && ProvicialSymbol(T4_1.Rows[Row][A.MU.R(4076)].ToString()!).Equals(A.MU.R(1163)))
						{
							TaxDataRep.RL1Row rl1Row = null!;
							// This is a linear search for the first RL1 row with the same Seq. If
							// none matches, rl1Row stays null and the row gets no message.
							for (int j = 0; j < this.engMgr.DataCache.RL1!.Rows.Count; j++)
							{
								TaxDataRep.RL1Row rl1Row2 = this.engMgr.DataCache.RL1!.Rows[j] as TaxDataRep.RL1Row;
								if (rl1Row2!.Seq == t4Row!.Seq)
								{
									rl1Row = rl1Row2;
									break;
								}
							}
							if (rl1Row != null)
							{
								// T4RL1PROV is added only when every condition holds: RL1 LineA is
								// zero, T4 Line14 is nonzero, and either Line17 or Line55 is
								// nonzero. The message receives Seq plus one, so Seq 0 is reported
								// as "1".
								if (Zero((double)rl1Row.LineA))
								{
									if (Nzero(t4Row!.Line14))
									{
										if (Nzero(t4Row.Line17) || Nzero(t4Row.Line55))
										{
											int dump = M.Add(TaxEngineNLS.ErrorMessage1(MSGID.T4RL1PROV, Convert.ToString(t4Row.Seq + 1)!));
										}
									}
								}
							}
						}
					}
					// For each RL2 row with eligible amounts, RL2_SPLIT is added when the row also
					// has non-eligible amounts, LineJ is present and nonzero, and RequireSQ is
					// set. Rows that fail the cast to RL2Row are skipped.
					foreach (object Obj in KF.RL2.Rows)
					{
						TaxQCDataRep.RL2Row rl2Row = Obj as TaxQCDataRep.RL2Row;
						if (rl2Row != null && this.HasEligibleAmounts(rl2Row))
						{
							if (this.HasNonEligibleAmounts(rl2Row) && !rl2Row.IsLineJNull() && Nzero((double)rl2Row.LineJ) && this.RequireSQ)
							{
								int dump2 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.RL2_SPLIT));
							}
						}
					}
				}
				catch (Exception exc3)
				{
				}
			}
			// Four values under R(22924) are summed and compared with a fifth. The message is
			// added when exactly one side is nonzero. For example, a sum of 500 with a fifth value
			// of 0 adds it, while 0 and 0, or 500 and 120, do not.
			double dbl = this.engMgr.GetMultiValue(A.MU.R(22924), A.MU.R(22933)) + this.engMgr.GetMultiValue(A.MU.R(22924), A.MU.R(22946)) + this.engMgr.GetMultiValue(A.MU.R(22924), A.MU.R(22961)) + this.engMgr.GetMultiValue(A.MU.R(22924), A.MU.R(22974));
			double num = this.engMgr.GetMultiValue(A.MU.R(22924), A.MU.R(1222));
			if ((Nzero(dbl) && Zero(num)) || (Zero(dbl) && Nzero(num)))
			{
				M.Add(TaxEngineNLS.ErrorMessage(MSGID.RL16DataMismatch));
			}
			if (this.userInfo.IsStreetNumbNull() || this.userInfo.StreetNumb.Length == 0)
			{
				int dump3 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.ADDR_STRNUM));
			}
			// The address string is built from the street name, then the R(118) separator (added
			// only when a street name was used), then the PO box and RR parts. Each part goes
			// through MakeValidAddress.
			string str = "";
			if (!this.userInfo.IsStreetNameNull() && this.userInfo.StreetName.Length != 0)
			{
				str = MakeValidAddress(this.userInfo.StreetName);
			}
			if (str.Length != 0)
			{
				str += A.MU.R(118);
			}
			if (!this.userInfo.IsPoBoxNull())
			{
				if (this.userInfo.PoBox.Length != 0)
				{
					str += MakeValidAddress(this.userInfo.PoBox);
				}
			}
			if (!this.userInfo.IsRRNull())
			{
				if (this.userInfo.RR.Length != 0)
				{
					str += MakeValidAddress(this.userInfo.RR);
				}
			}
			// When nothing was collected, the separator alone is used, so the empty check below
			// depends on what remains after Trim.
			if (str.Length == 0)
			{
				str = A.MU.R(118);
			}
			// The string is cut to 50 characters before trimming. A 60-character address keeps its
			// first 50 characters, less any edge whitespace.
			if (str.Length > 50)
			{
				str = str.Substring(0, 50);
			}
			str = str.Trim();
			if (string.IsNullOrEmpty(str))
			{
				int dump4 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.ADDR_MISS));
			}
			else if (str.StartsWith(A.MU.R(22989)) || str.StartsWith(A.MU.R(466)) || str.StartsWith(A.MU.R(22998)))
			{
				int dump5 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.ADDR_CP_ONLY));
			}
			if (string.IsNullOrEmpty(this.userInfo.City))
			{
				M.Add(TaxEngineNLS.ErrorMessage(MSGID.ADDR_CITY));
			}
			// The postal code must be exactly 6 characters, so a value with a space or dash in it
			// is reported.
			if (string.IsNullOrEmpty(this.userInfo.PostalCode) || this.userInfo.PostalCode.Length != 6)
			{
				int dump6 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.ADDR_CP));
			}
			string strSIN = this.userInfo.SIN.ToString();
			// An 8-character SIN that starts with either R(392) or R(398) gets R(102) added in
			// front. The result then always starts with R(102), so such a value is reported by the
			// check below.
			if (strSIN.Length == 8)
			{
				if (strSIN.StartsWith(A.MU.R(392)) || strSIN.StartsWith(A.MU.R(398)))
				{
					strSIN = A.MU.R(102) + strSIN;
				}
			}
			if (strSIN.Length != 9 || strSIN.StartsWith(A.MU.R(102)))
			{
				int dump7 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.SIN_ZERO));
			}
			if (!this.userInfo.ProvTerr.Equals(A.MU.R(1163)))
			{
				int dump8 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.NOT_QC_RES));
			}
			// PHONE_REQ is added only when neither the home nor the work number is exactly 10
			// characters. One valid number is enough.
			if (this.userInfo.IsPhoneHomeNull() || this.userInfo.PhoneHome.Length != 10)
			{
				if (this.userInfo.IsPhoneWorkNull() || this.userInfo.PhoneWork.Length != 10)
				{
					int dump9 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.PHONE_REQ));
				}
			}
			// These email checks run only in the Standard product version. The first reports an
			// email of 7 to 69 characters when neither L550 nor L551 equals R(416). The second
			// reports a missing email, or one under 6 characters, when either line equals R(416).
			// Both add the same message.
			if (TaxApplication.ProductVersion == ProductVersion.Standard)
			{
				if (!this.DF.IsemailNull() && this.DF.email.Length > 6 && this.DF.email.Length < 70 && (this.DF.IsL550Null() || !this.DF.L550.Equals(A.MU.R(416))) && (this.DF.IsL551Null() || !this.DF.L551.Equals(A.MU.R(416))))
				{
					int dump10 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.Email_No551or550));
				}
				if ((!this.DF.IsL550Null() && this.DF.L550.Equals(A.MU.R(416))) || (!this.DF.IsL551Null() && this.DF.L551.Equals(A.MU.R(416))))
				{
					if (this.DF.IsemailNull() || this.DF.email.Length < 6)
					{
						int dump11 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.Email_No551or550));
					}
				}
			}
			// Line13 is checked only when it is exactly 8 characters. Its first four characters
			// must parse to the integer 2021, so "2020" or non-digits there add MART_ST_CHG_ERR.
			if (!this.DF.IsLine13Null() && this.DF.Line13.Length == 8)
			{
				int tmp = 0;
				if (!int.TryParse(this.DF.Line13.Substring(0, 4), out tmp) || tmp != 2021)
				{
					int dump12 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.MART_ST_CHG_ERR));
				}
			}
			if (this.engMgr.IsBankrupt)
			{
				M.Add(TaxEngineNLS.ErrorMessage(MSGID.NETFILE_BANKRUP2));
			}
			// Any 4-character EntryDate adds EMIGRATED. Its content is not examined.
			if (!this.userInfo.IsEntryDateNull() && this.userInfo.EntryDate.Length == 4)
			{
				int dump13 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.EMIGRATED));
			}
			// The spouse checks run only when IsQcMaried is set: an 8-character spouse DOB, first
			// and last names of at least 2 characters each, an income or R(23005) box, and a
			// spouse SIN that differs from DF.Line224.
			if (this.IsQcMaried)
			{
				if (this.userInfo.IsSpouseDOBNull() || this.userInfo.SpouseDOB.Length != 8)
				{
					int dump14 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.DOB_SP_REQ));
				}
				if (this.userInfo.IsSpouseFirstNameNull() || this.userInfo.IsSpouseLastNameNull() || this.userInfo.SpouseFirstName.Length < 2 || this.userInfo.SpouseLastName.Length < 2)
				{
					int dump15 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.NAME_SP_REQ));
				}
				if (Zero(this.DF.Line51))
				{
					if (!IsChecked(this.DF, A.MU.R(23005)))
					{
						int dump16 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.INC_SP_NIL));
					}
				}
				// A spouse SIN of 0 is taken as not entered and skips the comparison.
				if (this.userInfo.SpouseSIN != 0)
				{
					if (this.userInfo.SpouseSIN == this.DF.Line224)
					{
						int dump17 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.SP_SIN_SUP_SIN));
					}
				}
			}
			if (this.userInfo.SIN == this.DF.Line224)
			{
				int dump18 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.SIN_SUP_SIN));
			}
			// Sex must be present and equal to R(392) or R(395). Any other value, including an
			// empty one, adds QC_SEX.
			if (this.DF.IsSexNull() || this.DF.Sex.Length == 0 || (!this.DF.Sex.Equals(A.MU.R(392)) && !this.DF.Sex.Equals(A.MU.R(395))))
			{
				int dump19 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.QC_SEX));
			}
			// RL3_ERR1 is added only when the R(15205) amount is nonzero and all four other
			// R(21573) amounts are zero.
			if (Nzero(this.GetMultiValue(A.MU.R(21573), A.MU.R(15205))))
			{
				if (Zero(this.GetMultiValue(A.MU.R(21573), A.MU.R(21980))))
				{
					if (Zero(this.GetMultiValue(A.MU.R(21573), A.MU.R(23014))))
					{
						if (Zero(this.GetMultiValue(A.MU.R(21573), A.MU.R(23027))))
						{
							if (Zero(this.GetMultiValue(A.MU.R(21573), A.MU.R(23042))))
							{
								int dump20 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.RL3_ERR1));
							}
						}
					}
				}
			}
			if (IsChecked(this.DF, A.MU.R(23057)))
			{
				if (Zero(this.CF.Line31))
				{
					if (!DblEqual(this.DF.Line97, KQ))
					{
						if (!IsChecked(this.CF, A.MU.R(23070)))
						{
							int dump21 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.L94_L31));
						}
					}
				}
			}
			if (Nzero(this.DF.Line97))
			{
				if (Zero(this.DF.Line101))
				{
					int dump22 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.L97_L101));
				}
			}
			// Each of these line-code checks pairs one or more code values with a GetString field
			// that must then be non-empty. For example, Line106 equal to 5 or 9 with an empty
			// R(23096) field adds Line1071.
			if (this.DF.Line106 == 5 || this.DF.Line106 == 9)
			{
				if (GetString(A.MU.R(23081), A.MU.R(23096)).Length == 0)
				{
					int dump23 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.Line1071));
				}
			}
			if (this.DF.Line149 == 19)
			{
				if (GetString(A.MU.R(23113), A.MU.R(23128)).Length == 0)
				{
					int dump24 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.Line1481));
				}
			}
			if (this.DF.Line153 == 15 || this.DF.Line153 == 16 || this.DF.Line153 == 66)
			{
				if (GetString(A.MU.R(23145), A.MU.R(23160)).Length == 0)
				{
					M.Add(TaxEngineNLS.ErrorMessage(MSGID.L1541));
				}
			}
			if (this.DF.Line206 == 13 || this.DF.Line206 == 22)
			{
				if (GetString(A.MU.R(23171), A.MU.R(23186)).Length == 0)
				{
					int dump26 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.Line2071));
				}
			}
			if (this.DF.Line249 == 17 || this.DF.Line249 == 77)
			{
				if (GetString(A.MU.R(23203), A.MU.R(23218)).Length == 0)
				{
					int dump27 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.L2501));
				}
			}
			if (this.DF.Line277 == 28)
			{
				if (GetString(A.MU.R(23229), A.MU.R(23244)).Length == 0)
				{
					int dump28 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.L2761));
				}
			}
			if (this.DF.Line286 == 80)
			{
				if (GetString(A.MU.R(9089), A.MU.R(23255)).Length == 0)
				{
					int dump29 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.L2871));
				}
			}
			// Besides the message ID, ErrorMessage3 takes three text arguments that are placed
			// into the message.
			if (this.DF.Line290 > this.DF.Line139 && Zero(this.GetValue(this.KF.TP_G, A.MU.R(23266))))
			{
				int dump30 = M.Add(TaxEngineNLS.ErrorMessage3(MSGID.Line127_253, A.MU.R(23279), A.MU.R(23292), A.MU.R(23299)));
			}
			// This is a both-ways consistency rule: a nonzero R(23306) value needs an 8-character
			// R(23319) string, and a zero value must not have one. Either mismatch adds
			// EntriesMismatch.
			if ((Nzero(this.GetValue(this.KF.TP_G, A.MU.R(23306))) && this.GetString(A.MU.R(21003), A.MU.R(23319)).Length != 8) || (Zero(this.GetValue(this.KF.TP_G, A.MU.R(23306))) && this.GetString(A.MU.R(21003), A.MU.R(23319)).Length == 8))
			{
				int dump31 = M.Add(TaxEngineNLS.ErrorMessage3(MSGID.EntriesMismatch, A.MU.R(23332), A.MU.R(23349), A.MU.R(23354)));
			}
			// Codes 88 and 12 test the same field but add different messages. Codes 7, 11, 15, 18
			// and 20 add C0296T whatever the field holds.
			if (this.DF.Line296 == 88)
			{
				if (GetString(A.MU.R(23359), A.MU.R(23374)).Length == 0)
				{
					int dump32 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.L2971));
				}
			}
			if (this.DF.Line296 == 12)
			{
				if (GetString(A.MU.R(23359), A.MU.R(23374)).Length == 0)
				{
					int dump33 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.L2971_12));
				}
			}
			if (this.DF.Line296 == 7 || this.DF.Line296 == 11 || this.DF.Line296 == 15 || this.DF.Line296 == 18 || this.DF.Line296 == 20)
			{
				M.Add(TaxEngineNLS.ErrorMessage(MSGID.C0296T));
			}
			if (IsChecked(this.DF, A.MU.R(23385)) || Nzero(this.DF.Line438))
			{
				if (this.DF.IsLine437Null() || this.DF.Line437.Length == 0)
				{
					int dump34 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.QCLine436));
				}
			}
			// A non-empty Line437 must be exactly 8 characters, pass CheckMod10 and have ZQR true.
			// Failing any of these adds QCLine437.
			if (!this.DF.IsLine437Null() && this.DF.Line437.Length > 0 && (this.DF.Line437.Length != 8 || !this.CheckMod10(this.DF.Line437) || !this.ZQR))
			{
				int dump35 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.QCLine437));
			}
			if (this.DF.Line449 == 20)
			{
				if (!this.IsQcMaried)
				{
					int dump36 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.QLine449));
				}
			}
			if (this.DF.Line461 == 99)
			{
				if (GetString(A.MU.R(23400), A.MU.R(23415)).Length == 0)
				{
					int dump37 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.L4611));
				}
			}
			if (this.BF.IsL21_SINNull() || this.BF.L21_SIN == 0)
			{
				if (!this.BF.IsLine21Null() && this.BF.Line21 != 0.0)
				{
					int dump38 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.NULL_DEPEND_SIN_SB));
				}
			}
			// Each TP_A_A row whose Line7 is positive and matches neither RW nor XW adds a message
			// with XW and RW as its arguments, so several rows can add it more than once.
			foreach (object Obj in this.KF.TP_A_A.Rows)
			{
				TaxQCDataRep.TP_A_ARow tpA = (Obj as TaxQCDataRep.TP_A_ARow)!;
				if (DblGreater(tpA!.Line7, 0.0) && !DblEqual(tpA.Line7, RW) && !DblEqual(tpA.Line7, XW))
				{
					M.Add(TaxEngineNLS.ErrorMessage2(MSGID.AnnexeALine7Error, Convert.ToString(XW)!, Convert.ToString(RW)!));
				}
			}
			// Only alimony rows with a nonzero amount are checked. One row can add both messages:
			// QCAlimony when any of the three fields is missing, and QCAlimony2 when a nonzero Reg
			// fails CheckMod10.
			int alimonyCount = this.engMgr.RowCount(A.MU.R(16705));
			for (int I = 0; I < alimonyCount; I++)
			{
				double dValue = this.GetValue(A.MU.R(16705), A.MU.R(5884), I);
				if (NzeroDol(dValue))
				{
					int Reg = this.GetInt(A.MU.R(16705), A.MU.R(21303), I);
					string City = this.engMgr.GetString(A.MU.R(16705), A.MU.R(21281), I);
					string Prov = this.engMgr.GetString(A.MU.R(16705), A.MU.R(21292), I);
					if (Reg == 0 || City.Length == 0 || Prov.Length == 0)
					{
						int dump39 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.QCAlimony));
					}
					if (Reg != 0)
					{
						if (!this.CheckMod10(Reg))
						{
							int dump40 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.QCAlimony2));
						}
					}
				}
			}
			// oM counts rows whose R(21352) field is filled. The first filled row with an empty
			// WQR result adds QCT778List and stops the loop. With 8 valid filled rows, oM reaches
			// 8 and QCDepsCNT is added. If the third filled row fails, oM stops at 2 and no count
			// message follows.
			int cnt = this.engMgr.RowCount(A.MU.R(21335));
			int oM = 0;
			for (int I2 = 0; I2 < cnt; I2++)
			{
				if (this.engMgr.GetString(A.MU.R(21335), A.MU.R(21352), I2).Length != 0)
				{
					if (this.WQR(this.GetString(A.MU.R(21335), A.MU.R(21367), I2)).Length == 0)
					{
						int dump41 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.QCT778List));
						break;
					}
					oM++;
				}
			}
			if (oM > 6)
			{
				int dump42 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.QCDepsCNT));
			}
			// Only dependant SINs of exactly 9 characters go through CheckMod10. The message names
			// the SIN and the dependant's first and last names joined by R(118).
			foreach (object Obj2 in this.engMgr.DataCache.Dependant!.Rows)
			{
				TaxDataRep.DependantRow dependantRow = (Obj2 as TaxDataRep.DependantRow)!;
				if (!dependantRow!.Issin_dNull() && dependantRow.sin_d.Length == 9 && !this.CheckMod10(dependantRow.sin_d))
				{
					int dump43 = M.Add(TaxEngineNLS.ErrorMessage2(MSGID.SIN_NOT_VALID2, dependantRow.sin_d, dependantRow.fname + A.MU.R(118) + dependantRow.lname));
				}
			}
			// This reads row 0 directly. When the R(4035) box is checked, L515 must be 5
			// characters, L516 3 characters and L517 non-empty. When the box is not checked, any
			// filled field adds QCLM_L515 instead.
			TaxQCDataRep.LM_3_MRow lm_3_MRow = (TaxQCDataRep.LM_3_MRow)this.KF.LM_3_M.Rows[0];
			if (IsChecked(lm_3_MRow, A.MU.R(4035)))
			{
				if (lm_3_MRow.IsL515Null() || lm_3_MRow.L515.Length != 5 || lm_3_MRow.IsL516Null() || lm_3_MRow.L516.Length != 3 || lm_3_MRow.IsL517Null() || lm_3_MRow.L517.Length == 0)
				{
					M.Add(TaxEngineNLS.ErrorMessage(MSGID.QCLM_3_M));
				}
			}
			else if ((!lm_3_MRow.IsL515Null() && lm_3_MRow.L515.Length != 0) || (!lm_3_MRow.IsL516Null() && lm_3_MRow.L516.Length != 0) || (!lm_3_MRow.IsL517Null() && lm_3_MRow.L517.Length != 0))
			{
				int dump44 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.QCLM_L515));
			}
			this.YAR(M);
			if (DblGreater(this.DF.Line476, this.DF.Line474))
			{
				int dump45 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.TP_D476_GT_TPD474));
			}
			if (DblGreater(this.DF.Line477, this.DF.Line475))
			{
				int dump46 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.TP_D477_GT_TPD475));
			}
			// With VF set, values in KF's tables are compared with YF, and JF's with DF. The
			// second annex C comparison runs only when the first one matches, so at most one of
			// those two messages is added.
			if (this.VF)
			{
				if (DblGreater(this.DF.Line476, this.YF.Line475))
				{
					int dump47 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.TP_D476_GT_SPD475));
				}
				if (!DblEqual(this.GetValue(this.KF.TP_C, A.MU.R(23426)), this.YF.Line455))
				{
					int dump48 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.QC_AN_C_L96_1));
				}
				else if (!DblEqual(this.GetValue(this.JF.TP_C, A.MU.R(23426)), this.DF.Line455))
				{
					M.Add(TaxEngineNLS.ErrorMessage(MSGID.QC_AN_C_L96_2));
				}
				if (!DblEqual(this.GetValue(this.KF.TP_B, A.MU.R(3849)), this.YF.Line361) || !DblEqual(this.GetValue(this.JF.TP_B, A.MU.R(3849)), this.DF.Line361))
				{
					int dump49 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.QC_AN_B_L33_1));
				}
				if (!DblEqual(this.GetValue(this.JF.TP_P, A.MU.R(23433)), this.GetValue(this.KF.TP_P1, A.MU.R(23446))))
				{
					int dump50 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.QC_AN_P_L86_89));
				}
				if (this.IsChecked(this.KF.TP_Q, A.MU.R(23467)) && this.IsChecked(this.JF.TP_Q, A.MU.R(23467)))
				{
					int dump51 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.QC_AQ_DUPLICATE));
				}
			}
			// Adds TP_P_L57_58 when exactly one of Line57 and Line58 is positive and the other is
			// null or zero.
			if ((!this.OF.IsLine57Null() && this.OF.Line57 > 0 && (this.OF.IsLine58Null() || this.OF.Line58 == 0)) || (!this.OF.IsLine58Null() && this.OF.Line58 > 0 && (this.OF.IsLine57Null() || this.OF.Line57 == 0)))
			{
				M.Add(TaxEngineNLS.ErrorMessage(MSGID.TP_P_L57_58));
			}
			// A nonzero Line51 must pass CheckMod10. The message shows the number and the two name
			// parts joined by R(118).
			if (!this.OF.IsLine51Null() && this.OF.Line51 != 0 && !this.CheckMod10(this.OF.Line51))
			{
				M.Add(TaxEngineNLS.ErrorMessage2(MSGID.SIN_NOT_VALID2, Convert.ToString(this.OF.Line51)!, this.OF.Line50_1 + A.MU.R(118) + this.OF.Line50_2));
			}
			// For an 8-character Line37, the first four characters must equal R(313).
			if (!this.DF.IsLine37Null() && this.DF.Line37.Length == 8)
			{
				if (!this.DF.Line37.Substring(0, 4).Equals(A.MU.R(313)))
				{
					int dump52 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.QC_SpouseDD));
				}
			}
			// Index 0 goes with argument R(392) and index 1 with R(395) in these TP64_3 checks and
			// in the per-row blocks below.
			if (this.RequireTP59S_Part3)
			{
				if (!this.HasTP64_3(0, false))
				{
					int dump53 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.TP59S_TP64_3));
				}
			}
			if (this.RequireTP59(0))
			{
				if (!this.HasTP64_3(0, false))
				{
					int dump54 = M.Add(TaxEngineNLS.ErrorMessage1(MSGID.TP59_TP64_3, A.MU.R(392)));
				}
			}
			if (this.RequireTP59(1))
			{
				if (!this.HasTP64_3(1, false))
				{
					int dump55 = M.Add(TaxEngineNLS.ErrorMessage1(MSGID.TP59_TP64_3, A.MU.R(395)));
				}
			}
			// For each TP64_3 row present, both date strings longer than 2 characters must start
			// with R(313). The R(4842) string must start with R(899). Gst1, when present, must be
			// 10 characters and Gst2 4 characters. Row 1 repeats these checks with R(395).
			if (this.HasTP64_3(0, false))
			{
				TaxQCDataRep.TP64_3Row tP64_3Row = (TaxQCDataRep.TP64_3Row)this.KF.TP64_3.Rows[0];
				string str5 = this.GetString(A.MU.R(23478), A.MU.R(23491), 0);
				string str6 = this.GetString(A.MU.R(23478), A.MU.R(23504), 0);
				if (str5.Length > 2 && !str5.StartsWith(A.MU.R(313)))
				{
					int dump56 = M.Add(TaxEngineNLS.ErrorMessage2(MSGID.TP64_3Date, str5, A.MU.R(392)));
				}
				if (str6.Length > 2 && !str6.StartsWith(A.MU.R(313)))
				{
					int dump57 = M.Add(TaxEngineNLS.ErrorMessage2(MSGID.TP64_3Date, str6, A.MU.R(392)));
				}
				if (!this.GetString(A.MU.R(23478), A.MU.R(4842), 0).StartsWith(A.MU.R(899)))
				{
					int dump58 = M.Add(TaxEngineNLS.ErrorMessage1(MSGID.TP64_NotNeeded, A.MU.R(392)));
				}
				if ((!tP64_3Row.IsGst1Null() && tP64_3Row.Gst1.Length != 10) || (!tP64_3Row.IsGst2Null() && tP64_3Row.Gst2.Length != 4))
				{
					int dump59 = M.Add(TaxEngineNLS.ErrorMessage1(MSGID.TP64_GSTError, A.MU.R(392)));
				}
			}
			if (this.HasTP64_3(1, false))
			{
				TaxQCDataRep.TP64_3Row tP64_3Row2 = (TaxQCDataRep.TP64_3Row)this.KF.TP64_3.Rows[1];
				string str7 = this.GetString(A.MU.R(23478), A.MU.R(23491), 1);
				string str8 = this.GetString(A.MU.R(23478), A.MU.R(23504), 1);
				if (str7.Length > 2 && !str7.StartsWith(A.MU.R(313)))
				{
					int dump60 = M.Add(TaxEngineNLS.ErrorMessage2(MSGID.TP64_3Date, str7, A.MU.R(395)));
				}
				if (str8.Length > 2 && !str8.StartsWith(A.MU.R(313)))
				{
					int dump61 = M.Add(TaxEngineNLS.ErrorMessage2(MSGID.TP64_3Date, str8, A.MU.R(395)));
				}
				if (!this.GetString(A.MU.R(23478), A.MU.R(4842), 1).StartsWith(A.MU.R(899)))
				{
					int dump62 = M.Add(TaxEngineNLS.ErrorMessage1(MSGID.TP64_NotNeeded, A.MU.R(395)));
				}
				if ((!tP64_3Row2.IsGst1Null() && tP64_3Row2.Gst1.Length != 10) || (!tP64_3Row2.IsGst2Null() && tP64_3Row2.Gst2.Length != 4))
				{
					int dump63 = M.Add(TaxEngineNLS.ErrorMessage1(MSGID.TP64_GSTError, A.MU.R(395)));
				}
			}
			// Reads VD358 row 0. Gst must be 16 characters and Gst1 must parse as an int, or
			// VD358Error is added.
			if (this.RequireVD358)
			{
				int tst = 0;
				TaxQCDataRep.VD358Row vD358Row = (TaxQCDataRep.VD358Row)this.KF.VD358.Rows[0];
				if (vD358Row.IsGstNull() || vD358Row.Gst.Length != 16 || !int.TryParse(vD358Row.Gst1, out tst))
				{
					M.Add(TaxEngineNLS.ErrorMessage(MSGID.VD358Error));
				}
			}
			this.NSR(M);
			// With VF set, Line30 and Line46 from KF's TP1029_SA row 0 must equal Line32 and
			// Line48 from JF's row 0.
			if (this.VF)
			{
				TaxQCDataRep.TP1029_SARow tP1029_SARow = (TaxQCDataRep.TP1029_SARow)this.KF.TP1029_SA.Rows[0];
				TaxQCDataRep.TP1029_SARow tP1029_SARow2 = (TaxQCDataRep.TP1029_SARow)this.JF.TP1029_SA.Rows[0];
				if (!DblEqual(tP1029_SARow.Line30, tP1029_SARow2.Line32))
				{
					int dump65 = M.Add(TaxEngineNLS.ErrorMessage2(MSGID.T1029SA_er, A.MU.R(23517), A.MU.R(4130)));
				}
				if (!DblEqual(tP1029_SARow.Line46, tP1029_SARow2.Line48))
				{
					int dump66 = M.Add(TaxEngineNLS.ErrorMessage2(MSGID.T1029SA_er, A.MU.R(23522), A.MU.R(23527)));
				}
			}
			if (Nzero(this.DF.Line460) && !this.IsChecked(this.KF.TP1029_BF, A.MU.R(23532)))
			{
				int dump67 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.T1029BFError));
			}
			// The age windows overlap. At 65 with a nonzero Line391, all three rules below can add
			// their own message, depending on the TP_GR boxes and PF values.
			int UserAge2 = this.UserAge();
			if (UserAge2 >= 60 && UserAge2 <= 65 && Nzero(this.DF.Line391) && !this.IsChecked(this.KF.TP_GR, A.MU.R(23541)))
			{
				int dump68 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.TP391Error));
			}
			if (UserAge2 > 60)
			{
				if (Nzero(this.DF.Line391))
				{
					if (Zero(this.PF.L391_4))
					{
						if (!this.IsChecked(this.KF.TP_GR, A.MU.R(23558)))
						{
							M.Add(TaxEngineNLS.ErrorMessage(MSGID.TP391_4_Error));
						}
					}
				}
			}
			if (UserAge2 == 65 && Nzero(this.DF.Line391))
			{
				if (Zero(this.PF.L391_11))
				{
					if (!this.IsChecked(this.KF.TP_GR, A.MU.R(23575)))
					{
						int dump69 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.TP391_11_Error));
					}
				}
			}
			this.KSR(M);
			// Reads TP_L row 0. Line22_2 or Line12_2, and Line25_2 or Line15_2, each need a PIN
			// field of at least 15 characters. Any exception here, such as a missing row, is
			// discarded and the checks after this block still run.
			try
			{
				TaxQCDataRep.TP_LRow tP_LRow = (TaxQCDataRep.TP_LRow)this.KF.TP_L.Rows[0];
				if ((Nzero(tP_LRow.Line22_2) || Nzero(tP_LRow.Line12_2)) && (tP_LRow.IsL221Null() || tP_LRow.L221.Length < 15))
				{
					int dump70 = M.Add(TaxEngineNLS.ErrorMessage2(MSGID.TPL_PIN, A.MU.R(22851), A.MU.R(23594)));
				}
				if ((Nzero(tP_LRow.Line25_2) || Nzero(tP_LRow.Line15_2)) && (tP_LRow.IsL251Null() || tP_LRow.L251.Length < 15))
				{
					int dump71 = M.Add(TaxEngineNLS.ErrorMessage2(MSGID.TPL_PIN, A.MU.R(22851), A.MU.R(23594)));
				}
			}
			catch (Exception exc4)
			{
			}
			if (Nzero(this.DF.Line390) && this.GetInt(this.KF.QC_NETFILE, A.MU.R(23599)) < 200)
			{
				int dump72 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.TP_D_Line390));
			}
			if (Nzero(this.DF.Line390))
			{
				if (Zero(this.userFederalTax.Line362))
				{
					if (Zero(this.userFederalTax.Line395))
					{
						if (Zero(this.userIncome.L10105))
						{
							int dump73 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.TP_D_Line390_362_395));
						}
					}
				}
			}
			try
			{
				// The FS8 row is read at rowId only for ages under 65 or 70 and over. Either CPT30
				// date with 8 characters then adds a message. Errors while reading the row are
				// discarded.
				if (UserAge2 < 65 || UserAge2 >= 70)
				{
					TaxDataRep.FS8Row fS8Row = (TaxDataRep.FS8Row)this.engMgr.DataCache.FS8!.Rows[this.rowId];
					if ((!fS8Row!.IsCPT30dt1Null() && fS8Row.CPT30dt1.Length == 8) || (!fS8Row.IsCPT30dt2Null() && fS8Row.CPT30dt2.Length == 8))
					{
						int dump74 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.CPT30DatesAgeError));
					}
				}
			}
			catch (Exception exc5)
			{
			}
			// Repeats the Line476 against Line474 comparison with a plain greater-than and a
			// different message, so both messages can appear for the same values.
			if (this.DF.Line476 > this.DF.Line474)
			{
				M.Add(TaxEngineNLS.ErrorMessage(MSGID.QCLine476_Line474));
			}
			TaxQCDataRep.TP350_1Row tP350_1Row = (TaxQCDataRep.TP350_1Row)this.KF.TP350_1.Rows[0];
			// Either TP350_1 value above 366 adds TP350_1_MaxDays.
			if (tP350_1Row.L2363 > 366.0 || tP350_1Row.L2364 > 366.0)
			{
				int dump75 = M.Add(TaxEngineNLS.ErrorMessage(MSGID.TP350_1_MaxDays));
			}
			TaxQCDataRep.TP_LRow tP_LRow2 = (TaxQCDataRep.TP_LRow)this.KF.TP_L.Rows[0];
			if (!this.DF.IsLine459Null() && Nzero(this.DF.Line459) && Zero(this.DF.Line207) && Zero(this.DF.Line397_1) && Zero(tP_LRow2.Line34))
			{
				M.Add(TaxEngineNLS.ErrorMessage(MSGID.QC_TVQ_INELLIGIBLE));
			}
			// QC_CPP_QPP_NOINCOME is added when Line100 is null, or when Line101 is zero while
			// Line96 or Line98 is nonzero.
			if (this.DF.IsLine100Null() || (Zero(this.DF.Line101) && ((!this.DF.IsLine96Null() && Nzero(this.DF.Line96)) || (!this.DF.IsLine98Null() && Nzero(this.DF.Line98)))))
			{
				M.Add(TaxEngineNLS.ErrorMessage(MSGID.QC_CPP_QPP_NOINCOME));
			}
			// The remaining check methods each receive the same collection and run in this order
			// after everything above.
			this.MWR(M);
			this.FAR(M);
			this.SWR(M);
			this.XER(M);
			this.QER(M);
			this.TER(M);
			this.KGR(M);
			this.XAR(M);
			this.ZAR(M);
			this.ESR(M);
			this.TSR(M);
		}
	}
}

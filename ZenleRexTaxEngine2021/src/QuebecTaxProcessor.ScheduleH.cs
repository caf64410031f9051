/*
 * Computes and checks one Quebec schedule for two people, whose fields end in _1 and _2, on the
 * shared XG row and the KF data set. LGR and MER store per-year HGR results as raw and 365-capped
 * fields, and set "00"/blank flags from them. RER copies the ZT, KT, DT and IT values, then, only
 * for the TP_H row, chains subtraction, scaling and caps into the totals Line268, Line365 and
 * Line454. XER checks totals of those names on the first TP_H row and adds messages to a
 * collection. RequireSJ, RequireTPZ1029MD5 and SER test or cap values in other tables.
 */
namespace ZenleRex.TaxEngine2021 {
	using System;
	using System.Collections.Specialized;


	public partial class QuebecTaxProcessor {

		/// <summary>
		/// Fills the 100-series day fields for both people: HGR results per year go into raw
		/// L114/L116/L118 and into N copies capped at 365, and the uncapped local values then drive
		/// the L124, L126 and L128 flags.
		/// </summary>
		private void LGR() {
			int days2020_1 = 0;
			int days2021_1 = 0;
			int days2022_1 = 0;
			// HGR runs only when L100_1 is non-null and non-empty; otherwise all three years stay
			// 0, which leaves every flag below blank for this person.
			if (!XG.IsL100_1Null()) {
				if (XG.L100_1.Length != 0) {
					days2020_1 = HGR(2020, "1/1/2020", "3/16/2020");
					days2021_1 = HGR(2021, "1/1/2021", "12/31/2021");
					days2022_1 = HGR(2022, "1/1/2022", "12/31/2022");
				}
			}
			XG.L114N_1 = XG.L114_1 = days2020_1;
			XG.L116N_1 = XG.L116_1 = days2021_1;
			XG.L118N_1 = XG.L118_1 = days2022_1;
			// Only the N copies are capped; the raw fields and the locals keep the uncapped value,
			// so the 366 test below still sees a full year.
			if (XG.L114N_1 > 365) XG.L114N_1 = 365;
			if (XG.L116N_1 > 365) XG.L116N_1 = 365;
			if (XG.L118N_1 > 365) XG.L118N_1 = 365;
			int days2020_2 = 0;
			int days2021_2 = 0;
			int days2022_2 = 0;
			if (!XG.IsL100_2Null()) {
				if (XG.L100_2.Length != 0) {
					days2020_2 = HGR(2020, "1/1/2020", "3/16/2020");
					days2021_2 = HGR(2021, "1/1/2021", "12/31/2021");
					days2022_2 = HGR(2022, "1/1/2022", "12/31/2022");
				}
			}
			XG.L114N_2 = XG.L114_2 = days2020_2;
			XG.L116N_2 = XG.L116_2 = days2021_2;
			XG.L118N_2 = XG.L118_2 = days2022_2;
			if (XG.L114N_2 > 365) XG.L114N_2 = 365;
			if (XG.L116N_2 > 365) XG.L116N_2 = 365;
			if (XG.L118N_2 > 365) XG.L118N_2 = 365;
			// Case A
			if (days2021_1 == 365 || days2021_1 == 366) {
				// A full 2021 (365 or 366) marks L126 only; more than 182 days but not full marks
				// L124 only, e.g. 200 gives L124 "00"; 182 or fewer leaves both blank.
				XG.L124_1 = "";
				XG.L126_1 = "00";
			} else if (days2021_1 > 182) {
				XG.L124_1 = "00";
				XG.L126_1 = "";
			} else {
				XG.L124_1 = "";
				XG.L126_1 = "";
			}
			// Case B
			if (((days2020_1 + days2021_1) >= 365 && days2021_1 != 365 && days2021_1 != 366
					&& !XG.IsL114T_1Null() && XG.L114T_1.Equals("35F2") && !XG.IsL116F_1Null() && XG.L116F_1.Equals("93B"))
					|| ((days2021_1 + days2022_1) >= 365
					&& !XG.IsL116T_1Null() && XG.L116T_1.Equals("35F2") && !XG.IsL118F_1Null() && XG.L118F_1.Equals("93B"))) {
				// L128 gets "00" when either two-year window totals at least 365 and its codes
				// match the literals: 2020+2021 also needs 2021 not full, L114T "35F2" and L116F
				// "93B"; 2021+2022 needs L116T and L118F instead. Each null check runs before its
				// Equals, so a null field makes that side false rather than throwing.
				XG.L128_1 = "00";
			} else {
				XG.L128_1 = "";
			}

			// The second person follows the same rules with the _2 locals and fields.
			if ((days2021_2 == 365) || (days2021_2 == 366)) {
				XG.L124_2 = "";
				XG.L126_2 = "00";
			} else if (days2021_2 > 182) {
				XG.L124_2 = "00";
				XG.L126_2 = "";
			} else {
				XG.L124_2 = "";
				XG.L126_2 = "";
			}
			if (((days2020_2 + days2021_2) >= 365 && days2021_2 != 365 && days2021_2 != 366
					&& !XG.IsL114T_2Null() && XG.L114T_2.Equals("35F2") && !XG.IsL116F_2Null() && XG.L116F_2.Equals("93B"))
					|| ((days2021_2 + days2022_2) >= 365
					&& !XG.IsL116T_2Null() && XG.L116T_2.Equals("35F2") && !XG.IsL118F_2Null() && XG.L118F_2.Equals("93B"))) {
				XG.L128_2 = "00";
			} else {
				XG.L128_2 = "";
			}
		}



		/// <summary>
		/// Does the same as LGR for the 400-series: L410 presence gates HGR, L424/L426/L428 hold
		/// raw and capped values, and L434, L436 and L438 take the flags.
		/// </summary>
		private void MER() {
			int days2020_1 = 0;
			int days2021_1 = 0;
			int days2022_1 = 0;
			if (!XG.IsL410_1Null()) {
				if (XG.L410_1.Length != 0) {
					days2020_1 = HGR(2020, "1/1/2020", "3/16/2020");
					days2021_1 = HGR(2021, "1/1/2021", "12/31/2021");
					days2022_1 = HGR(2022, "1/1/2022", "12/31/2022");
				}
			}
			XG.L424N_1 = XG.L424_1 = days2020_1;
			XG.L426N_1 = XG.L426_1 = days2021_1;
			XG.L428N_1 = XG.L428_1 = days2022_1;
			if (XG.L424N_1 > 365) XG.L424N_1 = 365;
			if (XG.L426N_1 > 365) XG.L426N_1 = 365;
			if (XG.L428N_1 > 365) XG.L428N_1 = 365;
			int days2020_2 = 0;
			int days2021_2 = 0;
			int days2022_2 = 0;
			if (!XG.IsL410_2Null()) {
				if (XG.L410_2.Length != 0) {
					days2020_2 = HGR(2020, "1/1/2020", "3/16/2020");
					days2021_2 = HGR(2021, "1/1/2021", "12/31/2021");
					days2022_2 = HGR(2022, "1/1/2022", "12/31/2022");
				}
			}
			XG.L424N_2 = XG.L424_2 = days2020_2;
			XG.L426N_2 = XG.L426_2 = days2021_2;
			XG.L428N_2 = XG.L428_2 = days2022_2;
			if (XG.L424N_2 > 365) XG.L424N_2 = 365;
			if (XG.L426N_2 > 365) XG.L426N_2 = 365;
			if (XG.L428N_2 > 365) XG.L428N_2 = 365;

			if ((days2021_1 == 365) || (days2021_1 == 366)) {
				XG.L434_1 = "";
				XG.L436_1 = "00";
			} else if (days2021_1 > 182) {
				XG.L434_1 = "00";
				XG.L436_1 = "";
			} else {
				XG.L434_1 = "";
				XG.L436_1 = "";
			}

			// Same two-window test as for L128, here reading L424T/L426F and L426T/L428F.
			if (((days2020_1 + days2021_1) >= 365 && days2021_1 != 365 && days2021_1 != 366
					&& !XG.IsL424T_1Null() && XG.L424T_1.Equals("35F2") && !XG.IsL426F_1Null() && XG.L426F_1.Equals("93B"))
					|| ((days2021_1 + days2022_1) >= 365
					&& !XG.IsL426T_1Null() && XG.L426T_1.Equals("35F2") && !XG.IsL428F_1Null() && XG.L428F_1.Equals("93B"))) {
				XG.L438_1 = "00";
			} else {
				XG.L438_1 = "";
			}

			if ((days2021_2 == 365) || (days2021_2 == 366)) {
				XG.L434_2 = "";
				XG.L436_2 = "00";
			} else if (days2021_2 > 182) {
				XG.L434_2 = "00";
				XG.L436_2 = "";
			} else {
				XG.L434_2 = "";
				XG.L436_2 = "";
			}

			if (((days2020_2 + days2021_2) >= 365 && days2021_2 != 365 && days2021_2 != 366
					&& !XG.IsL424T_2Null() && XG.L424T_2.Equals("35F2") && !XG.IsL426F_2Null() && XG.L426F_2.Equals("93B"))
					|| ((days2021_2 + days2022_2) >= 365
					&& !XG.IsL426T_2Null() && XG.L426T_2.Equals("35F2") && !XG.IsL428F_2Null() && XG.L428F_2.Equals("93B"))) {
				XG.L438_2 = "00";
			} else {
				XG.L438_2 = "";
			}
		}


		private void RER() {
			XG.Line41_1 = ZT;
			XG.Line43_1 = KT;
			XG.Line41_2 = ZT;
			XG.Line43_2 = KT;

			XG.Line131_1 = XG.Line131_2 = DT;
			XG.Line133_1 = XG.Line133_2 = IT;


			if (!((ProcessingTableName.Equals("TaxFormsQC.TP_HRow")) || (ProcessingTableName.Equals("TP-HRow")))) {
				return;
			}

			CGR();

			// The address and postal code come from userInfo unless showL12_1 is checked, and a
			// null userInfo field leaves the current value in place.
			if (!IsChecked(XG, "showL12_1")) {
				if (!userInfo.IsFullAddressNull()) XG.Adress = userInfo.FullAddress;
				if (!userInfo.IsPostalCodeNull()) XG.PC = userInfo.PostalCode;
			}

			// L48~L54
			int year = 0;
			int month = 0;
			if ((!XG.IsL10_1Null() && !XG.IsL12_1Null())
				&& (XG.L10_1.Length > 0 && XG.L12_1.Length > 0)) {
				// && binds tighter than ||, so this reads showL112_1 || (showL114_1 && showL120_1)
				// || showL124_1; when it fails, or L10_1/L12_1 is missing or empty, the computed
				// lines are zeroed while Line50 and Line53 keep their entered values.
				if (IsChecked(XG, "showL112_1") || (IsChecked(XG, "showL114_1") && IsChecked(XG, "showL120_1") || IsChecked(XG, "showL124_1"))) {
					XG.Line44_1 = Sub(XG.Line42_1, XG.Line43_1);
					XG.Line46_1 = XG.Line44_1 * JT;
					// Line46 is Line44 scaled by JT; Line47 takes it or VT, whichever is smaller.
					if (XG.Line46_1 > VT) {
						XG.Line47_1 = VT;
					} else {
						XG.Line47_1 = XG.Line46_1;
					}

					XG.Line48_1 = Sub(XG.Line41_1, XG.Line47_1);
					//L49
					XG.Line49_1 = 0;
					if (!XG.IsL18_1Null()) {
						// Le format de L18_1 est "yyyymm18"
						if (XG.L18_1.Length == 8) {
							// L18_1 is read as year then month: with "20030518", 2021 − 2003 = 18
							// and the month is 5, so a Line48 of 1200 gives Line49 = 1200 / 12 × 5
							// = 500. Any other length, a year not 18 before 2021, or an unparsable
							// or zero month leaves Line49 at 0.
							if (int.TryParse(XG.L18_1.Substring(0, 4), out year)) {
								if ((2021 - year) == 18) {
									if (int.TryParse(XG.L18_1.Substring(4, 2), out month) && month > 0) {
										XG.Line49_1 = XG.Line48_1 / 12.0 * (double)month;
									}
								}
							}
						}
					}
					XG.Line51_1 = XG.Line50_1 + XG.Line49_1;
					XG.Line52_1 = Sub(XG.Line48_1, XG.Line51_1);
					//L53max L52
					if (XG.Line53_1 > XG.Line52_1) {
						// Line53 is cut down to Line52 only when engMgr.Loading is false; during
						// loading a larger Line53 is kept and Line54 is taken from it as entered.
						if (!engMgr.Loading)
							XG.Line53_1 = XG.Line52_1;
					}
					XG.Line54_1 = Sub(XG.Line52_1, XG.Line53_1);
				} else {
					XG.Line44_1 = 0;
					XG.Line46_1 = 0;
					XG.Line47_1 = 0;
					XG.Line48_1 = 0;
					XG.Line49_1 = 0;
					XG.Line51_1 = 0;
					XG.Line52_1 = 0;
					XG.Line54_1 = 0;
				}
			} else {
				XG.Line44_1 = 0;
				XG.Line46_1 = 0;
				XG.Line47_1 = 0;
				XG.Line48_1 = 0;
				XG.Line49_1 = 0;
				XG.Line51_1 = 0;
				XG.Line52_1 = 0;
				XG.Line54_1 = 0;
			}


			if ((!XG.IsL10_2Null() && !XG.IsL12_2Null())
				&& (XG.L10_2.Length > 0 && XG.L12_2.Length > 0)) {
				if (IsChecked(XG, "showL112_2") || (IsChecked(XG, "showL114_2") && IsChecked(XG, "showL120_2") || IsChecked(XG, "showL124_2"))) {
					// The second person runs the same chain with its own _2 inputs; year and month
					// are shared with the first block, but each TryParse overwrites them before
					// they are used.
					XG.Line44_2 = Sub(XG.Line42_2, XG.Line43_2);
					XG.Line46_2 = XG.Line44_2 * JT;
					if (XG.Line46_2 > VT) {
						XG.Line47_2 = VT;
					} else {
						XG.Line47_2 = XG.Line46_2;
					}
					XG.Line48_2 = Sub(XG.Line41_2, XG.Line47_2);

					//L49
					XG.Line49_2 = 0;
					if (!XG.IsL18_2Null()) {
						// Le format de L18_2 est "yyyymm18"
						if (XG.L18_2.Length == 8) {
							if (int.TryParse(XG.L18_2.Substring(0, 4), out year)) {
								if ((2021 - year) == 18) {
									if (int.TryParse(XG.L18_2.Substring(4, 2), out month) && month > 0) {
										XG.Line49_2 = XG.Line48_2 / 12.0 * (double)month;
									}
								}
							}
						}
					}
					XG.Line51_2 = XG.Line50_2 + XG.Line49_2;
					XG.Line52_2 = Sub(XG.Line48_2, XG.Line51_2);
					//L53max L52
					if (XG.Line53_2 > XG.Line52_2) {
						if (!engMgr.Loading)
							XG.Line53_2 = XG.Line52_2;
					}
					XG.Line54_2 = Sub(XG.Line52_2, XG.Line53_2);
				} else {
					XG.Line44_2 = 0;
					XG.Line46_2 = 0;
					XG.Line47_2 = 0;
					XG.Line48_2 = 0;
					XG.Line49_2 = 0;
					XG.Line51_2 = 0;
					XG.Line52_2 = 0;
					XG.Line54_2 = 0;
				}
			} else {
				XG.Line44_2 = 0;
				XG.Line46_2 = 0;
				XG.Line47_2 = 0;
				XG.Line48_2 = 0;
				XG.Line49_2 = 0;
				XG.Line51_2 = 0;
				XG.Line52_2 = 0;
				XG.Line54_2 = 0;
			}

			if ((!XG.IsL100_1Null() && !XG.IsL102_1Null())
				&& (XG.L100_1.Length > 0 && XG.L102_1.Length > 0)) {
				// This chain follows the Line44–Line54 pattern with HT in place of JT and L108 as
				// the year-month field, ending in Line144.
				if (IsChecked(XG, "showL1221_1") || (IsChecked(XG, "showL1231_1") && IsChecked(XG, "showL124_1") || IsChecked(XG, "showL1261_1"))) {
					XG.Line134_1 = Sub(XG.Line132_1, XG.Line133_1);
					XG.Line136_1 = XG.Line134_1 * HT;
					if (XG.Line136_1 > VT) {
						XG.Line137_1 = VT;
					} else {
						XG.Line137_1 = XG.Line136_1;
					}

					XG.Line138_1 = Sub(XG.Line131_1, XG.Line137_1);

					//L139
					XG.Line139_1 = 0;
					if (!XG.IsL108_1Null()) {
						// Le format de L108_1 est "yyyymm18"
						if (XG.L108_1.Length == 8) {
							if (int.TryParse(XG.L108_1.Substring(0, 4), out year)) {
								if ((2021 - year) == 18) {
									if (int.TryParse(XG.L108_1.Substring(4, 2), out month) && month > 0) {
										XG.Line139_1 = XG.Line138_1 / 12.0 * (double)month;
									}
								}
							}
						}
					}

					XG.Line141_1 = XG.Line140_1 + XG.Line139_1;
					XG.Line142_1 = Sub(XG.Line138_1, XG.Line141_1);
					if (XG.Line143_1 > XG.Line142_1)
						if (!engMgr.Loading)
							XG.Line143_1 = XG.Line142_1;
					XG.Line144_1 = Sub(XG.Line142_1, XG.Line143_1);
				} else {
					XG.Line134_1 = 0;
					XG.Line136_1 = 0;
					XG.Line137_1 = 0;
					XG.Line138_1 = 0;
					XG.Line139_1 = 0;
					XG.Line141_1 = 0;
					XG.Line142_1 = 0;
					XG.Line144_1 = 0;
				}
			} else {
				XG.Line134_1 = 0;
				XG.Line136_1 = 0;
				XG.Line137_1 = 0;
				XG.Line138_1 = 0;
				XG.Line139_1 = 0;
				XG.Line141_1 = 0;
				XG.Line142_1 = 0;
				XG.Line144_1 = 0;
			}


			if ((!XG.IsL100_2Null() && !XG.IsL102_2Null())
				&& (XG.L100_2.Length > 0 && XG.L102_2.Length > 0)) {
				// Unlike the other three blocks, this test reads showL1222_2 rather than a
				// matching _2 name.
				if (IsChecked(XG, "showL1222_2") || (IsChecked(XG, "showL1231_2") && IsChecked(XG, "showL124_2") || IsChecked(XG, "showL1261_2"))) {
					XG.Line134_2 = Sub(XG.Line132_2, XG.Line133_2);
					XG.Line136_2 = XG.Line134_2 * HT;
					if (XG.Line136_2 > VT) {
						XG.Line137_2 = VT;
					} else {
						XG.Line137_2 = XG.Line136_2;
					}
					XG.Line138_2 = Sub(XG.Line131_2, XG.Line137_2);
					//L139
					XG.Line139_2 = 0;
					if (!XG.IsL108_2Null()) {
						// Le format de L108_2 est "yyyymm18"
						if (XG.L108_2.Length == 8) {
							if (int.TryParse(XG.L108_2.Substring(0, 4), out year)) {
								if ((2021 - year) == 18) {
									if (int.TryParse(XG.L108_2.Substring(4, 2), out month) && month > 0) {
										XG.Line139_2 = XG.Line138_2 / 12.0 * (double)month;
									}
								}
							}
						}
					}
					XG.Line141_2 = XG.Line140_2 + XG.Line139_2;
					XG.Line142_2 = Sub(XG.Line138_2, XG.Line141_2);
					if (XG.Line143_2 > XG.Line142_2)
						if (!engMgr.Loading)
							XG.Line143_2 = XG.Line142_2;
					XG.Line144_2 = Sub(XG.Line142_2, XG.Line143_2);
				} else {
					XG.Line134_2 = 0;
					XG.Line136_2 = 0;
					XG.Line137_2 = 0;
					XG.Line138_2 = 0;
					XG.Line139_2 = 0;
					XG.Line141_2 = 0;
					XG.Line142_2 = 0;
					XG.Line144_2 = 0;
				}
			} else {
				XG.Line134_2 = 0;
				XG.Line136_2 = 0;
				XG.Line137_2 = 0;
				XG.Line138_2 = 0;
				XG.Line139_2 = 0;
				XG.Line141_2 = 0;
				XG.Line142_2 = 0;
				XG.Line144_2 = 0;
			}

			// Line265 adds both people's Line54 results; Line268 then adds 30 percent of the
			// capped Line266 via DolMultiply.
			XG.Line265 = XG.Line54_1 + XG.Line54_2;
			double maxAmount = 0;

			// maxAmount is LT for each person whose Line54 is positive: both positive gives 2 ×
			// LT, neither gives 0, so any positive Line266 is then reduced to 0.
			if (XG.Line54_1 > 0) {
				maxAmount = LT;
			}
			if (XG.Line54_2 > 0) {
				maxAmount += LT;
			}
			if (XG.Line266 > maxAmount) {
				XG.Line266 = maxAmount;
			}
			XG.Line267 = DolMultiply(XG.Line266, 0.3);
			XG.Line268 = XG.Line265 + XG.Line267;

			// Line365 sums the two Line144 results and, unlike Line265, gets nothing added.
			XG.Line365 = XG.Line144_1 + XG.Line144_2;
			if ((!XG.IsL410_1Null() && !XG.IsL412_1Null())
				&& (XG.L410_1.Length > 0 && XG.L412_1.Length > 0)) {
				// Same precedence as above; when this test or the L410/L412 presence test fails,
				// Line451 and Line453 are zeroed, otherwise Line451 takes MZ and Line453 subtracts
				// the entered Line452.
				if (IsChecked(XG, "showL453_1") || (IsChecked(XG, "showL453_12") && IsChecked(XG, "showL445_1") || IsChecked(XG, "showL453_14"))) {
					XG.Line451_1 = MZ;
					XG.Line453_1 = Sub(XG.Line451_1, XG.Line452_1);
				} else {
					XG.Line451_1 = 0;
					XG.Line453_1 = 0;
				}
			} else {
				XG.Line451_1 = 0;
				XG.Line453_1 = 0;
			}

			if ((!XG.IsL410_2Null() && !XG.IsL412_2Null())
				&& (XG.L410_2.Length > 0 && XG.L412_2.Length > 0)) {
				if (IsChecked(XG, "showL453_2") || (IsChecked(XG, "showL453_22") && IsChecked(XG, "showL445_2") || IsChecked(XG, "showL453_24"))) {
					XG.Line451_2 = MZ;
					XG.Line453_2 = Sub(XG.Line451_2, XG.Line452_2);
				} else {
					XG.Line451_2 = 0;
					XG.Line453_2 = 0;
				}
			} else {
				XG.Line451_2 = 0;
				XG.Line453_2 = 0;
			}
			XG.Line454 = XG.Line453_1 + XG.Line453_2;
		}


		/// <summary>
		/// Adds error messages to M; it reads the first TP_H and TP_SD rows from KF rather than XG,
		/// so its checks see whatever those rows hold when it runs.
		/// </summary>
		private void XER(StringCollection M) {
			TaxQCDataRep.TP_HRow hRow = KF.TP_H[0] as TaxQCDataRep.TP_HRow;
			TaxQCDataRep.TP_SDRow sdRow = KF.TP_SD[0] as TaxQCDataRep.TP_SDRow;
			// AnnexeH_Line2 is added when Nzero holds for any of the three totals and none of the
			// five ShowSdn73002 boxes is checked; any one checked box suppresses it.
			if ((Nzero(hRow.Line268))
				|| (Nzero(hRow.Line365))
				|| (Nzero(hRow.Line454))) {
				if (!IsChecked(hRow, "ShowSdn73002_920")) {
					if (!IsChecked(hRow, "ShowSdn73002_921")) {
						if (!IsChecked(hRow, "ShowSdn73002_923")) {
							if (!IsChecked(hRow, "ShowSdn73002_924")) {
								if (!IsChecked(hRow, "ShowSdn73002_922")) {
									M.Add(TaxEngineNLS.ErrorMessage(MSGID.AnnexeH_Line2));
								}
							}
						}
					}
				}
			}
			// Any of L74, L76, L78 or L80 starting with "399" adds H00H84 unless the person is
			// married and SpouseAge is 70 or more; SpouseAge is not called when unmarried.
			if ((!hRow.IsL74Null() && hRow.L74.StartsWith("399"))
				|| (!hRow.IsL76Null() && hRow.L76.StartsWith("399"))
				|| (!hRow.IsL78Null() && hRow.L78.StartsWith("399"))
				|| (!hRow.IsL80Null() && hRow.L80.StartsWith("399"))) {
				if (!IsMaried || SpouseAge() < 70) {
					M.Add(TaxEngineNLS.ErrorMessage(MSGID.H00H84));
				}
			}
			// A TP_SD Line12 starting with "399" tests Line268 and Line454 separately, so both
			// messages can be added; Line365 is not checked here.
			if ((!sdRow.IsLine12Null())) {
				if (sdRow.Line12.StartsWith("399")) {
					if (Nzero(hRow.Line268)) {
						M.Add(TaxEngineNLS.ErrorMessage1(MSGID.H00H_D12, "L268_AD2"));
					}

					if (Nzero(hRow.Line454)) {
						M.Add(TaxEngineNLS.ErrorMessage1(MSGID.H00H_D12, "L454_AD2"));
					}

				}
			}
		}

		/// <summary>
		/// The getter has a side effect: when Nzero holds for DF.Line458 and AdStr is non-empty, it
		/// rewrites AdStr1 and AdStr2 on the first TP_J row on every read.
		/// </summary>
		public bool RequireSJ {
			get {
				TaxQCDataRep.TP_JRow jRow = KF.TP_J[0] as TaxQCDataRep.TP_JRow;
				bool ret = Nzero(DF.Line458);
				if (ret) {
					if (!jRow.IsAdStrNull()) {
						if (jRow.AdStr.Length > 0) {
							// After every "zcsd1" is removed, the text is split into 15-character
							// pieces: 20 characters give 15 and 5; 40 give 15 and the next 15, and
							// characters past 30 are dropped.
							string tmp = jRow.AdStr.Replace("zcsd1", "");
							if (tmp.Length <= 15) {
								jRow.AdStr1 = tmp;
								jRow.AdStr2 = "";
							} else {
								jRow.AdStr1 = tmp.Substring(0, 15);
								if (tmp.Length > 30) {
									jRow.AdStr2 = tmp.Substring(15, 15);
								} else {
									jRow.AdStr2 = tmp.Substring(15);
								}
							}
						}
					}
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns false for an index at or beyond the row count instead of indexing; otherwise the
		/// result is Nzero of that row's Line19.
		/// </summary>
		public bool RequireTPZ1029MD5(int index) {
			if (KF.TPZ1029MD5.Rows.Count <= index) {
				return false;
			}

			TaxQCDataRep.TPZ1029MD5Row r1 = KF.TPZ1029MD5.Rows[index] as TaxQCDataRep.TPZ1029MD5Row;
			return Nzero(r1.Line19);
		}

		/// <summary>
		/// Caps each TP_J value whose key ends in _99 at 80 percent of the _98 value with the same
		/// prefix, e.g. _98 = 1000 and _99 = 900 sets _99 to DolMultiply(1000, 0.8); a _99 at or
		/// below the cap is left unchanged.
		/// </summary>
		private void SER(TaxQCDataRep.TP_JRow DataFRef) {
			string[] keys = {
		"527201_1000", "527201_2000", "527201_3000", "527201_4000", "527201_5000", "527201_6000",
		"5272012_1000", "5272012_2000", "5272012_3000", "5272012_4000", "5272012_5000", "5272012_6000" };
			// The loop bound is written as 12 to match the twelve keys, so adding or removing a
			// key means changing it as well.
			for (int i = 0; i < 12; i++) {
				double max = GetValue(KF.TP_J, keys[i] + "_98");
				if (GetValue(KF.TP_J, keys[i] + "_99") > max * 0.8) {
					SetValue(KF.TP_J, keys[i] + "_99", DolMultiply(max, 0.8));
				}
			}
		}
	}
}

/*
 * Computes derived fields for several forms of a return inside the shared tax processor class.
 * Each processor fetches its row from DataCache at the shared rowId and fills totals, capped
 * amounts and formatted strings from userInfo, userTaxResult and the form's own entries.
 * processUserInfo does the most work: it rebuilds the address strings, applies province rules and
 * keeps a linked spouse return consistent. It then calls processRC71 and finally SyncT1Language,
 * and that order matters because processRC71 reads userInfo.StName, which processUserInfo sets
 * just before. processT1135 adds the attachment tables into the main form's column totals.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Specialized;
using System.Collections.Generic;

using ZenleRex;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.TaxEngine2021
{
#region Base Tax Processor
	/// <summary>
	/// A base tax processor that most of the provincial tax processors derive from. 
	/// </summary>
	public abstract partial class TaxProcessor : T5013ProcessorBase
	{
		/// <summary>
		/// Fills the RC71 row with a mailing address, the L6505 amount limited by Line484, two
		/// tiered percentages of it, and the signing date and time split into parts. When the row
		/// or the e-file settings are missing, it returns before touching any field.
		/// </summary>
		private void processRC71()
		{
			TaxDataRep.RC71Row row = DataCache.RC71.Rows[rowId] as TaxDataRep.RC71Row;

			if( (row == null) || (TaxApplication.EfileSettings == null) )
				return;

			row.DiscNumb = TaxApplication.EfileSettings.DiscounterNumber;

			try
			{
				// A six-character postal code takes the domestic branch and is printed as two
				// groups of three after the city and province, so "ABC123" becomes "ABC 123".
				// Otherwise the foreign address is used, with state and zip parts only when a
				// state is present. Any exception here is swallowed, and the address fields keep
				// what they had.
				if( userInfo.PostalCode != null && userInfo.PostalCode.Length == 6 )
				{
					row.UserAddr1 = ( userInfo.IsStNameNull() == true ) ? "" : userInfo.StName;
					row.UserAddr2 = userInfo.City + " " + userInfo.ProvTerr + ",  " + userInfo.PostalCode.Substring( 0, 3 ) 
						+ " " + userInfo.PostalCode.Substring( 3, 3 );
				}
				else if( foreignAddress.State == null || foreignAddress.State == string.Empty ) 
				{
					row.UserAddr1 = foreignAddress.StName;
					row.UserAddr2 = foreignAddress.City + " " + foreignAddress.CountryCode;
				}
				else
				{                    
					row.UserAddr1 = foreignAddress.StName;
					row.UserAddr2 = foreignAddress.City + " " + foreignAddress.State + ",  " 
						+ foreignAddress.ZipCode + " " + foreignAddress.ZipCodeExt + " " + foreignAddress.CountryCode;
				}
			}
			catch( Exception )
			{
			}

			// Without a checked override, L6505 always follows Line484.
			if( row.IsL6505OvNull() || IsChecked( row.L6505Ov ) == false )
			{
				row.L6505 = userTaxResult.Line484;
			}

			// Outside loading, a value above Line484 is cut back to Line484; during loading the
			// stored value is kept.
			if( row.L6505 > userTaxResult.Line484 )
			{
				// CRA accepts amount that is exceeding the net income.
				if( engMgr.Loading == false )
				{
					row.L6505 = userTaxResult.Line484;
				}
			}

			// B1 is 85% of an amount below 300 and fixed at 255 from 300 up, which equals 300 ×
			// 0.85, so B1 has no jump at 300: d = 200 gives 170 and d = 1000 gives 255.
			double d = row.L6505;

			if( d < 300d )
				row.B1 = d * 0.85d;
			else
				row.B1 = 255d;

			row.B2 = Sub( d, 300d ) * 0.95d;
			row.B3 = row.B1 + row.B2;

			// With L6507E checked, L6507 is raised to at least B3, except while loading;
			// unchecked, it is forced to zero.
			if( IsChecked( row, "L6507E" ) == true )
			{
				if( row.L6507 < row.B3 )
				{
					if( engMgr.Loading == false )
					{
						row.L6507 = row.B3;
					}
				}
			}
			else
			{
				row.L6507 = 0d;
			}

			// D1, D2 and D4 are capped at 1.5, 3.9 and 2.1; D3 and D5 go into Dtot as entered.
			if( row.D1 > 1.5d )
				row.D1 = 1.5d;

			if( row.D2 > 3.9d )
				row.D2 = 3.9d;

			if( row.D4 > 2.1d )
				row.D4 = 2.1d;

			row.Dtot = row.D1 + row.D2 + row.D3 + row.D4 + row.D5;

			row.E1 = Sub( row.L6507, row.Dtot );

			row.F = Sub( d, row.L6507 );

			// A ten-character date such as YYYY-MM-DD loses its separators, leaving YYYYMMDD,
			// which is cut into year (4), month (2) and day (2) with DgSign set to "4". A
			// non-empty date of another length leaves SnDate2 and the split fields unchanged.
			if( !row.IsSnDateNull() && row.SnDate.Trim().Length == 10 )
			{
				row.SnDate2 = row.SnDate.Replace( "/", "" ).Replace( "-", "" ).Replace( ".", "" ).Replace( " ", "" ).Substring( 0, 8 );
				if( row.SnDate2.Length == 8 )
				{
					row.DgSign = "4";
					row.L6509Y = row.SnDate2.Substring( 0, 4 );
					row.L6509M = row.SnDate2.Substring( 4, 2 );
					row.L6509D = row.SnDate2.Substring( 6, 2 );
				}
			}
			else
			{
				if( ( row.IsSnDateNull() == true ) || ( row.SnDate.Trim().Length == 0 ) )
				{
					row.SnDate2 = "";
				}
			}

			// An eight-character time such as HH:MM:SS becomes HHMMSS; a non-empty time of another
			// length leaves SnTime2 as it was.
			if( !row.IsSnTimeNull() && row.SnTime.Trim().Length == 8 )
			{
				row.SnTime2 = row.SnTime.Trim().Replace( ":", "" ).Replace( ".", "" ).Replace( " ", "" ).Replace( "-", "" );
			}
			else
			{
				if( ( row.IsSnTimeNull() == true ) || ( row.SnTime.Trim().Length == 0 ) )
				{
					row.SnTime2 = "";
				}
			}
		}

		/// <summary>
		/// LineC is LineA less Line484 through Sub, and LineE is LineC less LineD, so LineC must be
		/// computed first.
		/// </summary>
		private void processRC72()
		{
			TaxDataRep.RC72Row rc72 = DataCache.RC72.Rows[rowId] as TaxDataRep.RC72Row;

			rc72.LineC = Sub( rc72.LineA, userTaxResult.Line484 );

			rc72.LineE = Sub( rc72.LineC, rc72.LineD );
		}

		/// <summary>
		/// FullName is written last name first. A T1ADJ_C row with AddMinus "2" gets OldAmt plus
		/// Delta, and one with "1" gets OldAmt minus Delta. Rows with any other or a null AddMinus
		/// keep their NewAmt, and rows that are not T1ADJ_C rows are skipped.
		/// </summary>
		private void processT1ADJ()
		{
			TaxDataRep.T1ADJRow t1adj = ( DataCache.T1ADJ.Rows[rowId] as TaxDataRep.T1ADJRow );

			t1adj.FullName = userInfo.LastName + " " + userInfo.FirstName;

			foreach( DataRow dr in DataCache.T1ADJ_C.Rows )
			{
				TaxDataRep.T1ADJ_CRow row = dr as TaxDataRep.T1ADJ_CRow;

				if( row == null )
				{
					continue;
				}

				if( row.IsAddMinusNull() == false && ( row.AddMinus.Equals( "2" ) ) )
				{
					row.NewAmt = row.OldAmt + row.Delta;
					continue;
				}

				if( row.IsAddMinusNull() == false && ( row.AddMinus.Equals( "1" ) ) )
				{
					row.NewAmt = row.OldAmt - row.Delta;
					continue;
				}
			}
		}

		/// <summary>
		/// Passes the table name, column name and row of the change to BXR, but only while IS is
		/// true; otherwise the event is ignored.
		/// </summary>
		private void OnProcessColumnChanged( object sender, TaxEngineManager.ProcessColumnChangedEventArgs e )
		{
			if( IS == false )
			{
				return;
			}

			BXR( e.tableName, e.columnName, e.row );
		}

		/// <summary>
		/// The T1 language code equals userInfo.Language when forms are in English and is swapped
		/// between "1" and "2" otherwise, with any value other than "1" mapping to "1". With
		/// bSetT1Lang true and a language set, the user's value is copied to Netfile and the method
		/// returns. In every other case the copy goes the other way, from Netfile to the user.
		/// </summary>
		private void SyncT1Language( bool bSetT1Lang = false )
		{
			bool isEnglish = ( TaxApplication.taxFormLanguage == TaxFormLanguage.ENGLISH );

			if( bSetT1Lang == true )
			{
				if( userInfo.IsLanguageNull() == false )
				{
					if( isEnglish )
					{
						Netfile.T1Lang = userInfo.Language;
					}
					else
					{
						Netfile.T1Lang = userInfo.Language.Equals( "1" ) ? "2" : "1";
					}

					return;
				}
			}

			if( Netfile.IsT1LangNull() == false )
			{
				// the only time that we change the language of the tax return is when the active table in the 
				// user interface has received the focus.				
				if( TaxApplication.CurrentEngineManager.EntryColumnName.Equals( "T1Language" ) )
				{
					// The notification flag is forced on only for the write to userInfo.Language
					// and then restored, so the caller's setting is unchanged afterwards.
					bool bInMemoryNotification = engMgr.EnableInMemDbNotification;

					engMgr.EnableInMemDbNotification = true;

					if( isEnglish )
					{
						userInfo.Language = Netfile.T1Lang;
					}
					else
					{
						userInfo.Language = Netfile.T1Lang.Equals( "1" ) ? "2" : "1";
					}

					engMgr.EnableInMemDbNotification = bInMemoryNotification;
				}
			}
		}

		/// <summary>
		/// Derived class needs to override this method and process UserInfo table.
		/// </summary>
		/// <param name="colName">
		/// ColumnName that was changed, n.b. this is not the full qualified column name.
		/// </param>
		protected virtual void processUserInfo( string colName )
		{
			TaxDataRep.ForeignAddressRow foreignAddressRow = DataCache.ForeignAddress.Rows[rowId] as TaxDataRep.ForeignAddressRow;

			// Compute mariage status and dependent information.
			InitMarriedStatus();

			string s;

			// Only for province "B": an unlisted band code clears FirstNationId and reports an
			// error, while a listed one resets Tlicho when the band code itself is the column
			// being edited.
			if( ProvSymbol.Equals( "B" ) )
			{
				string firstNationCode = GetString( userInfo, "FirstNationCode" );

				if( firstNationCode.Length != 0 )
				{
					switch( firstNationCode )
					{
						case "13886":
						case "76210":
						case "17153":
						case "97827":
						case "00307":
						case "61702":
						case "57649":
						case "97132":
						case "84137":
						case "64131":
						case "67647":
							// Tlicho is cleared only when the band code itself was edited, so
							// edits to other columns keep the user's Tlicho choice.
							if( colName.Equals( "FirstNationCode" ) == true )
							{
								// reset Tlicho when FirstNationCode is changed.
								userInfo.Tlicho = "0";
							}
							break;

						default:
							userInfo.FirstNationId = "";

							// The above FirstNationCode is no longer valid. Please enter a valid one.
							engMgr.ReportError( TaxEngineSeverity.ERROR, MSGID.InvalidFirstNatID );
							break;
					}
				}

				// RC3514_2014V1 is refreshed on every province "B" pass, even when the code is
				// empty.
				engMgr.RefreshTable( "RC3514_2014V1" );
			}

			userInfo.NameInit = userInfo.FirstName + " " + GetString( userInfo, "SpouseInitial" );

			// Null street fields become empty strings, so the later read of StreetName and the
			// write of StreetNo start from strings rather than null columns.
			if( userInfo.IsStreetNoNull() == true )
			{
				userInfo.StreetNo = "";
			}

			if( userInfo.IsStreetNameNull() == true )
			{
				userInfo.StreetName = "";
			}

			s = "";

			// Process UserAddress for T1 processing
			try
			{
				// s collects the foreign street, state, zip (with "-" and the extension when
				// present) and country, separated by spaces. The foreign city is not added to s
				// but copied into userInfo.City, replacing the domestic one when non-empty. A
				// missing foreign row throws inside the try, leaving s as built so far.
				if( foreignAddressRow.IsStNameNull() == false )
				{
					if( foreignAddressRow.StName.Length > 0 )
					{
						s += foreignAddressRow.StName;
					}
				}

				if( foreignAddressRow.IsCityNull() == false )
				{
					if( foreignAddressRow.City.Length > 0 )
					{
						userInfo.City = foreignAddressRow.City;
					}
				}

				if( foreignAddressRow.IsStateNull() == false )
				{
					if( foreignAddressRow.State.Length > 0 )
					{
						s += " " + foreignAddressRow.State;
					}
				}

				if( foreignAddressRow.IsZipCodeNull() == false )
				{
					if( foreignAddressRow.ZipCode.Length > 0 )
					{
						s += " " + foreignAddressRow.ZipCode;
						if( foreignAddressRow.IsZipCodeExtNull() == false )
						{
							if( foreignAddressRow.ZipCodeExt.Length > 0 )
							{
								s += "-" + foreignAddressRow.ZipCodeExt;
							}
						}
					}
				}

				if( foreignAddressRow.IsCountryCodeNull() == false )
				{
					if( foreignAddressRow.CountryCode.Length > 0 )
					{
						s += " " + foreignAddressRow.CountryCode;
					}
				}
			}
			catch( Exception )
			{
			}

			// Apartment and street numbers are appended straight after any foreign parts, so
			// AptNumb "A", StreetNumb "N" and StreetName "S" give "A-N S".
			if( userInfo.IsAptNumbNull() == false )
			{
				if( userInfo.AptNumb.Length > 0 )
					s += userInfo.AptNumb + '-';
			}

			if( userInfo.IsStreetNumbNull() == false )
			{
				if( userInfo.StreetNumb.Length > 0 )
					s += userInfo.StreetNumb + ' ';
			}

			s += userInfo.StreetName;
			// StreetNo keeps the street line without a care-of prefix. StName gets the "c/o"
			// prefix and is trimmed, while FullAddress continues from the untrimmed s and adds
			// city and province.
			userInfo.StreetNo = s;

			if( userInfo.IsCareOfNull() == false )
			{
				if( userInfo.CareOf.Length != 0 )
					s = "c/o " + userInfo.CareOf + " " + s;
			}
			userInfo.StName = s.Trim();

			if( userInfo.IsCityNull() == false )
			{
				if( userInfo.City.Length != 0 )
					s += " " + userInfo.City;
			}

			if( userInfo.IsProvTerrNull() == false )
			{
				if( userInfo.ProvTerr.Length != 0 )
					s += " " + userInfo.ProvTerr;
			}

			userInfo.FullAddress = s;

			if( ProvSymbol.Equals( "S" ) )
			{
				// For saskatchewan, overwrite Tag12,UserAddress with StreetName, PoBox and RR

				string bs = userInfo.StreetName;

				if( userInfo.IsPoBoxNull() == false )
				{
					if( userInfo.PoBox.Length != 0 )
					{
						// The box value gets "CP " in French or "BOX " otherwise, unless it
						// already contains BOX, BAG or CP in any case. The RR is joined with a
						// space only when something comes before it, and the result replaces
						// UserAddress through SetData.
						string t = MakeValidAddress( userInfo.PoBox );
						if( t.ToUpper().Contains( "BOX" ) == false && t.ToUpper().Contains( "BAG" ) == false && t.ToUpper().Contains( "CP" ) == false )
						{
							if( TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH )
								t = "CP " + t;
							else
								t = "BOX " + t;
						}
						bs += " " + t;
					}
				}

				if( userInfo.IsRRNull() == false )
				{
					if( userInfo.RR.Length != 0 )
					{
						string bravaDude = " ";
						if( bs.Length == 0 )
							bravaDude = "";
						bs += bravaDude + userInfo.RR;
					}
				}

				engMgr.SetData( "UserInfo", "UserAddress", bs );
			}

			// 2013005 begin
			// reset UCCB or UCCR in spouse return when UCCB or UCCR is changed in this profile.
			if( engMgr.IsLinkedReturns )
			{
				if( spouseEngMgr != null )
				{
					if( spouseEngMgr.DataCache != null )
					{                        
						// When both returns have GSTCredit "2", the spouse's is set to "0" through
						// the UserInfoCycle2 table, so only this return keeps "2".
						if( userInfo.IsGSTCreditNull() == false )
						{
							if( userInfo.GSTCredit.Equals( "2" ) )
							{
								if( spouseEngMgr.GetString( spouseEngMgr.DataCache.UserInfo, "GSTCredit" ).Equals( "2" ) )
								{
									spouseEngMgr.SetData( "UserInfoCycle2", "GSTCredit", "0" );
								}
							}
						}

						// If this return has a Line117 amount while a spouse UCCB is also entered,
						// Line117 here is zeroed with notifications on and an error is reported.
						// After that check, the spouse's Line117 is always set to this return's
						// SpouceUCCB.
						if( Nzero( userIncome.Line117 ) )
						{
							if( Nzero( userInfo.SpouceUCCB ) )
							{
								bool bInMemoryNotification = engMgr.EnableInMemDbNotification;
								engMgr.EnableInMemDbNotification = true;

								if(!DblEqual( userIncome.Line117 , 0 ))
								{
									userIncome.Line117 = 0;
								}

								engMgr.EnableInMemDbNotification = bInMemoryNotification;
								engMgr.ReportError( TaxEngineSeverity.ERROR, MSGID.UCCBError );
							}
						}

						spouseEngMgr.SetData( spouseEngMgr.DataCache.UserIncome, "Line117", userInfo.SpouceUCCB );
					}
				}
			}
			// 2013005 end

			if( colName.Equals( engMgr.DataCache.UserInfo.SpouceNetIncomeColumn.ColumnName )
				|| colName.Equals( engMgr.DataCache.UserInfo.SpouceUCCBColumn.ColumnName )
				|| colName.Equals( engMgr.DataCache.UserInfo.SpouceUCCRColumn.ColumnName )
				|| colName.Equals( engMgr.DataCache.UserInfo.SpouceRDSPIColumn.ColumnName )
				|| colName.Equals( engMgr.DataCache.UserInfo.SpouceRDSPRColumn.ColumnName )
				|| colName.Equals( "SpouceNetIncome" )
				|| colName.Equals( "MaritalStatus" ) )
			{
				// when the marital status has changed, we need to recompute different types of investment income as well.
				DL();
			}

			// Initialize ElectionCanada to blank if it is not a citizen.
			if( userInfo.IsCitizenNull() == false )
			{
				// Any Citizen value other than "1" blanks ElectionsCanada; a null Citizen leaves
				// it alone.
				if( !userInfo.Citizen.Equals( "1" ) )
				{
					userInfo.ElectionsCanada = "";
				}
			}

			// processRC71 runs only for a nonzero product version, and only after StName has been
			// built above.
			if( (int) TaxApplication.ProductVersion != 0 )
			{
				processRC71();
			}

			if( IsMaried == false )
			{
				// When not married, both spouse amounts are zeroed together if either one is
				// nonzero.
				if( Nzero( userInfo.SpouceUCCB ) || ( Nzero( userInfo.SpouceUCCR ) ) )
				{
					userInfo.SpouceUCCB = 0;
					userInfo.SpouceUCCR = 0;
				}
			}

			// A ten-character home phone "AAABBBCCCC" splits into AAA, BBB and CCCC. The work
			// phone is used only when the home phone is null or not ten characters; with neither,
			// the old values stay.
			if( userInfo.IsPhoneHomeNull() == false && userInfo.PhoneHome.Length == 10 )
			{
				userTaxResult.AreaCode = userInfo.PhoneHome.Substring( 0, 3 );
				userTaxResult.Phone1 = userInfo.PhoneHome.Substring( 3, 3 );
				userTaxResult.Phone2 = userInfo.PhoneHome.Substring( 6, 4 );
			}
			else if( userInfo.IsPhoneWorkNull() == false )
			{
				if( userInfo.PhoneWork.Length == 10 )
				{
					userTaxResult.AreaCode = userInfo.PhoneWork.Substring( 0, 3 );
					userTaxResult.Phone1 = userInfo.PhoneWork.Substring( 3, 3 );
					userTaxResult.Phone2 = userInfo.PhoneWork.Substring( 6, 4 );
				}
			}

			// DL also runs when GSTCredit is the changed column.
			if( colName.Equals( "GSTCredit" ) == true )
			{
				DL();
			}

			// Set the Language option.            
			SyncT1Language( bSetT1Lang: true );
		}

		/// <summary>
		/// Totals the seven attachment tables AT1 to AT7 into the T1135 row. For each table, the
		/// Col2, Col3 and Col4 sums (and Col5 in AT4 only) are added to the four entered amounts _1
		/// to _4 and written to _4_5, _5_5, _6_5 and _7_5. LnAtt is 1 when any sum of that table is
		/// nonzero, and the accumulators are reset between tables.
		/// </summary>
		private void processT1135()
		{
			TaxDataRep.T1135Row t1135 = ( DataCache.T1135.Rows[rowId] as TaxDataRep.T1135Row );

			// Row add and delete commands return before anything is recomputed.
			if( ( ProcessingColName.Equals( "AddNext" ) == true ) || ( ProcessingColName.Equals( "DeleteLast" ) == true ) || ( ProcessingColName.Equals( "DeleteAll" ) == true ) )
			{
				return;
			}

			// A Confirmation longer than five characters stamps ChngTime with the short date and a
			// time in "hh.mm.ss.ff" form, where hh is the 12-hour clock.
			if( t1135.IsConfirmationNull() == false )
			{
				if( t1135.Confirmation.Length > 5 )
				{
					DateTime dt = DateTime.Now;
					string s = dt.ToShortDateString() + ' ' + dt.ToString( "hh.mm.ss.ff" );
					t1135.ChngTime = s;
				}
			}

			double np = 0d;
			double wz = 0d;
			double xy = 0d;
			double od = 0d;

			foreach( TaxDataRep.T1135_AT1Row row in DataCache.T1135_AT1.Rows )
			{
				if( row.IsCol2Null() == false )
				{
					od += row.Col2;
				}
				if( row.IsCol3Null() == false )
				{
					wz += row.Col3;
				}
			}

			// For example, L1_4_1 = 100 with the other three zero and AT1 rows with Col2 of 50 and
			// 25 give od = 75, L1_4_5 = 175 and L1Att = 1.
			t1135.L1Att = ( ( DblEqual( od, 0d ) == false ) || ( DblEqual( wz, 0d ) == false ) ) ? 1 : 0;
			t1135.L1_4_5 = t1135.L1_4_1 + t1135.L1_4_2 + t1135.L1_4_3 + t1135.L1_4_4 + od;
			t1135.L1_5_5 = t1135.L1_5_1 + t1135.L1_5_2 + t1135.L1_5_3 + t1135.L1_5_4 + wz;

			od = xy = wz = np = 0d;
			foreach( TaxDataRep.T1135_AT2Row row in DataCache.T1135_AT2.Rows )
			{
				if( row.IsCol2Null() == false )
				{
					od += row.Col2;
				}
				if( row.IsCol3Null() == false )
				{
					wz += row.Col3;
				}
				if( row.IsCol4Null() == false )
				{
					xy += row.Col4;
				}
			}
			t1135.L2Att = ( ( DblEqual( od, 0d ) == false ) || ( DblEqual( wz, 0d ) == false ) || ( DblEqual( xy, 0d ) == false ) ) ? 1 : 0;
			t1135.L2_4_5 = t1135.L2_4_1 + t1135.L2_4_2 + t1135.L2_4_3 + t1135.L2_4_4 + od;
			t1135.L2_5_5 = t1135.L2_5_1 + t1135.L2_5_2 + t1135.L2_5_3 + t1135.L2_5_4 + wz;
			t1135.L2_6_5 = t1135.L2_6_1 + t1135.L2_6_2 + t1135.L2_6_3 + t1135.L2_6_4 + xy;

			od = xy = wz = np = 0d;
			foreach( TaxDataRep.T1135_AT3Row row in DataCache.T1135_AT3.Rows )
			{
				if( row.IsCol2Null() == false )
				{
					od += row.Col2;
				}
				if( row.IsCol3Null() == false )
				{
					wz += row.Col3;
				}
				if( row.IsCol4Null() == false )
				{
					xy += row.Col4;
				}
			}
			t1135.L3Att = ( ( DblEqual( od, 0d ) == false ) || ( DblEqual( wz, 0d ) == false ) || ( DblEqual( xy, 0d ) == false ) ) ? 1 : 0;
			t1135.L3_4_5 = t1135.L3_4_1 + t1135.L3_4_2 + t1135.L3_4_3 + t1135.L3_4_4 + od;
			t1135.L3_5_5 = t1135.L3_5_1 + t1135.L3_5_2 + t1135.L3_5_3 + t1135.L3_5_4 + wz;
			t1135.L3_6_5 = t1135.L3_6_1 + t1135.L3_6_2 + t1135.L3_6_3 + t1135.L3_6_4 + xy;

			od = xy = wz = np = 0d;
			foreach( TaxDataRep.T1135_AT4Row row in DataCache.T1135_AT4.Rows )
			{
				if( row.IsCol2Null() == false )
				{
					od += row.Col2;
				}
				if( row.IsCol3Null() == false )
				{
					wz += row.Col3;
				}
				if( row.IsCol4Null() == false )
				{
					xy += row.Col4;
				}
				if( row.IsCol5Null() == false )
				{
					np += row.Col5;
				}
			}
			// AT4 alone has a fourth summed column, Col5, which goes into np and onto L4_7_5.
			t1135.L4Att = ( ( DblEqual( od, 0d ) == false ) || ( DblEqual( wz, 0d ) == false ) || ( DblEqual( xy, 0d ) == false ) || ( DblEqual( np, 0d ) == false ) ) ? 1 : 0;
			t1135.L4_4_5 = t1135.L4_4_1 + t1135.L4_4_2 + t1135.L4_4_3 + t1135.L4_4_4 + od;
			t1135.L4_5_5 = t1135.L4_5_1 + t1135.L4_5_2 + t1135.L4_5_3 + t1135.L4_5_4 + wz;
			t1135.L4_6_5 = t1135.L4_6_1 + t1135.L4_6_2 + t1135.L4_6_3 + t1135.L4_6_4 + xy;
			t1135.L4_7_5 = t1135.L4_7_1 + t1135.L4_7_2 + t1135.L4_7_3 + t1135.L4_7_4 + np;

			od = xy = wz = np = 0d;

			foreach( TaxDataRep.T1135_AT5Row row in DataCache.T1135_AT5.Rows )
			{
				if( row.IsCol2Null() == false )
				{
					od += row.Col2;
				}
				if( row.IsCol3Null() == false )
				{
					wz += row.Col3;
				}
				if( row.IsCol4Null() == false )
				{
					xy += row.Col4;
				}
			}
			t1135.L5Att = ( ( DblEqual( od, 0d ) == false ) || ( DblEqual( wz, 0d ) == false ) || ( DblEqual( xy, 0d ) == false ) ) ? 1 : 0;
			t1135.L5_4_5 = t1135.L5_4_1 + t1135.L5_4_2 + t1135.L5_4_3 + t1135.L5_4_4 + od;
			t1135.L5_5_5 = t1135.L5_5_1 + t1135.L5_5_2 + t1135.L5_5_3 + t1135.L5_5_4 + wz;
			t1135.L5_6_5 = t1135.L5_6_1 + t1135.L5_6_2 + t1135.L5_6_3 + t1135.L5_6_4 + xy;

			od = xy = wz = np = 0d;

			foreach( TaxDataRep.T1135_AT6Row row in DataCache.T1135_AT6.Rows )
			{
				if( row.IsCol2Null() == false )
				{
					od += row.Col2;
				}
				if( row.IsCol3Null() == false )
				{
					wz += row.Col3;
				}
				if( row.IsCol4Null() == false )
				{
					xy += row.Col4;
				}
			}

			t1135.L6Att = ( ( DblEqual( od, 0d ) == false ) || ( DblEqual( wz, 0d ) == false ) || ( DblEqual( xy, 0d ) == false ) ) ? 1 : 0;
			t1135.L6_4_5 = t1135.L6_4_1 + t1135.L6_4_2 + t1135.L6_4_3 + t1135.L6_4_4 + od;
			t1135.L6_5_5 = t1135.L6_5_1 + t1135.L6_5_2 + t1135.L6_5_3 + t1135.L6_5_4 + wz;
			t1135.L6_6_5 = t1135.L6_6_1 + t1135.L6_6_2 + t1135.L6_6_3 + t1135.L6_6_4 + xy;

			od = xy = wz = np = 0d;
			foreach( TaxDataRep.T1135_AT7Row row in DataCache.T1135_AT7.Rows )
			{
				if( row.IsCol2Null() == false )
				{
					od += row.Col2;
				}
				if( row.IsCol3Null() == false )
				{
					wz += row.Col3;
				}
				if( row.IsCol4Null() == false )
				{
					xy += row.Col4;
				}
			}
			t1135.L7Att = ( ( DblEqual( od, 0d ) == false ) || ( DblEqual( wz, 0d ) == false ) || ( DblEqual( xy, 0d ) == false ) ) ? 1 : 0;
			t1135.L7_4_5 = t1135.L7_4_1 + t1135.L7_4_2 + t1135.L7_4_3 + t1135.L7_4_4 + od;
			t1135.L7_5_5 = t1135.L7_5_1 + t1135.L7_5_2 + t1135.L7_5_3 + t1135.L7_5_4 + wz;
			t1135.L7_6_5 = t1135.L7_6_1 + t1135.L7_6_2 + t1135.L7_6_3 + t1135.L7_6_4 + xy;
		}

		/// <summary>
		/// On the first call, AU is created and filled from SU, and later calls reuse it. If the
		/// table being edited is listed in AU and its current entry is below zero, that entry is
		/// set to 0.
		/// </summary>
		private void ResetNegativeEntry()
		{
			if( AU == null )
			{
				AU = new StringCollection();
				AU.AddRange( SU );
			}
			if( TaxApplication.CurrentEngineManager.EntryTableName.Length != 0 )
			{
				if( AU.Contains( TaxApplication.CurrentEngineManager.EntryTableName ) )
				{
					if( GetValue( TaxApplication.CurrentEngineManager.EntryTableName, TaxApplication.CurrentEngineManager.EntryColumnName, TaxApplication.CurrentEngineManager.EntryColIndex ) < 0 )
					{
						SetValue( TaxApplication.CurrentEngineManager.EntryTableName, TaxApplication.CurrentEngineManager.EntryColumnName, TaxApplication.CurrentEngineManager.EntryColIndex, 0 );
					}
				}
			}
		}

		/// <summary>
		/// Passes the engine manager and province symbol to InitReLeve1.
		/// </summary>
		private void InitFormulaTables()
		{
			// Init formula table

			InitReLeve1( engMgr, ProvSymbol );
		}
	}
	#endregion
}

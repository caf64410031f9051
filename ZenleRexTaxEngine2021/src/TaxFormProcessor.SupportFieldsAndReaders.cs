/*
 * Supplies the shared helpers that TaxFormProcessor subclasses use when building NETFILE output:
 * schema validation, support-field bookkeeping, address and version strings, ages, and readers
 * that pull numbers and text from the engine's data tables. InitFieldsRelations loads a relation
 * table into the Z, K, V and D arrays. ResetSupportFieldSet clears the D flags.
 * SetSupportFieldForTable then marks entered fields in D, and GenIfSupportField reads those marks
 * while SetSupportFieldDataRowToSplitXML and similar generators decide which lines to emit. The
 * T3, T5 and foreign-income readers all scale a slip amount by its percentage column, clamped the
 * same way.
 */
using System;
using System.Data;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using System.Text;
using ZenleRex.TaxEngine2021.CRAXML;

namespace ZenleRex.TaxEngine2021
{
	/// <summary>
	/// Tax Form processor
	/// </summary>
	public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
	{
		/// <summary>
		/// Each concrete form supplies its own generation; the two-argument overload further down
		/// forwards here.
		/// </summary>
		public abstract string ProcessForm();

		#region TED XSD Validation
		/// <summary>
		/// Collects the schema validation errors.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="args">Arguments.</param>
		public static void ValidationHandler(object sender, ValidationEventArgs args) 
		{
			// Runs once per schema problem, appending the message and a CrLf to the static R text
			// and counting it in M, so Validate can report every problem at once.
			R += args.Message + CrLf;
			M ++;
		}

		/// <summary>
		/// Validates the document against the TED schemas.
		/// </summary>
		/// <param name="xdoc">Xdoc.</param>
		public static void Validate(XmlDocument xdoc)
		{
			// R and M are static and shared, so they are reset before each run to drop messages
			// left by an earlier document.
			R = "";
			M = 0;
			// Set up validation errors handler
			try{
				// Any exception from loading the schema or from validating is caught and dropped,
				// so only problems passed to ValidationHandler count toward M.
				xdoc.Schemas.Add(TED_XSD);
				xdoc.Validate(ValidationHandler);
			} catch (Exception) {}

			// A single exception carries every collected message, one per line, in the order the
			// handler received them.
			if (M > 0) 
			{
				throw new Exception (R);
			}
		}
		#endregion

		#region Some Support Methods Accross Forms
		/// <summary>
		/// Sets the support field data row to split XML.
		/// </summary>
		/// <param name="xmlStr">XML string.</param>
		/// <param name="dt">Dt.</param>
		private void SetSupportFieldDataRowToSplitXML(System.Collections.ArrayList xmlStr, DataTable dt)
		{
			// The constant is declared but not read below.
			const char spc = (char)13;
			// Turns each support-table row into an output line and adds it to xmlStr, using a
			// value reader chosen by the row's type column; rows with an empty field name are
			// skipped.
			foreach (DataRow rw in dt.Rows)		// for each row in the JRL Support table
			{
				if (rw[DICfieldName].ToString().Length == 0)
				{
					continue;
				}

				string OriginalEntryType = rw[DICTypeName].ToString();
				switch (OriginalEntryType)
				{
					case DIdollar:
						{
							double dbl;
							// Rows flagged as multi-value are read through GetMultiValue and all
							// others through GetValue, with the same value and field-name
							// arguments.
							if (rw[DIColumnMultiValue].Equals(DIMultiValueYes))
								dbl = GetMultiValue(rw[DIvalue].ToString(), rw[DICfieldName].ToString());
							else
								dbl = GetValue(rw[DIvalue].ToString(), rw[DICfieldName].ToString());

							dbl = Math.Round(dbl, 2);
							// The integer part is tested, so a rounded amount of 0.75 casts to 0
							// and no line is written; a support field whose group was never marked
							// is also dropped.
							if ((int)dbl == 0 || !(GenIfSupportField(int.Parse(rw[DIPart3BaseSeqNo].ToString()))))
								continue;
							else
								xmlStr.Add(RTLineTR(rw[DIPart3BaseSeqNo].ToString(), dbl, rw[DIvalue].ToString(),-1));
						}
						break;

					case DIpertage:
						{
							double dbl;
							if (rw[DIColumnMultiValue].Equals(DIMultiValueYes))
								dbl = GetMultiValue(rw[DIvalue].ToString(), rw[DICfieldName].ToString());
							else
								dbl = GetValue(rw[DIvalue].ToString(), rw[DICfieldName].ToString());

							dbl = Math.Round(dbl, 2);
							// A percentage is kept only when Nzero accepts it, it is above 0.02 or
							// TC returns true for its sequence number, and GenIfSupportField
							// allows the field.
							if (!(Nzero(dbl)) || ((!(dbl > 0.02) && !(TC(rw[DIPart3BaseSeqNo].ToString()))) || !(GenIfSupportField(int.Parse(rw[DIPart3BaseSeqNo].ToString())))))
								continue;
							else
								xmlStr.Add(RTLine100(rw[DIPart3BaseSeqNo].ToString(), dbl * 100, rw[DIvalue].ToString(),-1));
						}
						break;

					case DIdecimal:
						{
							int nu;

							if (rw[DIColumnMultiValue].Equals(DIMultiValueYes))
								nu = (int)GetMultiValue(rw[DIvalue].ToString(), rw[DICfieldName].ToString());
							else
								nu = GetInt(rw[DIvalue].ToString(), rw[DICfieldName].ToString());

							// Zero counts and unmarked support fields produce no line.
							if (nu == 0 || !(GenIfSupportField(int.Parse(rw[DIPart3BaseSeqNo].ToString()))))
								continue;
							else
							{
								var seq = rw[DIPart3BaseSeqNo].ToString();
								// These three sequence numbers are written as text padded to two
								// digits, so a count of 7 becomes "07"; every other count goes
								// through RTLineN.
								if (seq == "9600" || seq == "9850" || seq == "9900")
								{
									var val = Convert.ToString(nu);
									if (val.Length == 1)
										val = "0" + val;
									xmlStr.Add(RTLine(rw[DIPart3BaseSeqNo].ToString(), val));
								} else
								{
									xmlStr.Add(RTLineN(rw[DIPart3BaseSeqNo].ToString(), nu)); ;
								}
								// This break ends the switch for the decimal case; the zero or
								// unmarked path has already continued to the next row.
								break;
							}
						}

					case DIstring:
						{
							// Text fields ignore the multi-value flag and are written only when
							// non-empty, with SLASH_NEWLINE_BACKSLASH removed from the value.
							string st = GetString(rw[DIvalue].ToString(), rw[DICfieldName].ToString());

							if (st.Length == 0)
								continue;
							else
								xmlStr.Add(RTLine(rw[DIPart3BaseSeqNo].ToString(), st.Replace(SLASH_NEWLINE_BACKSLASH,"")));
						}
						break;

					case DIcheck:
						{
							// A checkbox that GenIfSupportField rejects writes nothing; otherwise
							// a ticked box writes 1, and an unticked one whose text is CRLabelYES
							// after upper-casing writes 2.
							if (!(GenIfSupportField(int.Parse(rw[DIPart3BaseSeqNo].ToString()))))
								continue;
							else
								if (IsChecked(rw[DIvalue].ToString(), rw[DICfieldName].ToString()))
								xmlStr.Add(RTLineN(rw[DIPart3BaseSeqNo].ToString(), 1));
							else
							{
								string val = GetString(rw[DIvalue].ToString(), rw[DICfieldName].ToString()).ToUpper();
								if (val.Equals(CRLabelYES))
								{
									xmlStr.Add(RTLineN(rw[DIPart3BaseSeqNo].ToString(), 2));
								}
							}

						}
						break;
				}
			}
		}

		/// <summary>
		/// Fills selectedFinancialData from index nextSFDId upward, adding one entry per form
		/// instance that reports records: T5013 rows, T2091 instances 0 to 29, T2036 instances 0 to
		/// 5, T2203 instance 0, then T776 instances. nextSFDId is passed by ref and is left one
		/// past the last filled slot, so the caller must size the array for every possible entry.
		/// </summary>
		protected void GenXMLProfNetfile(SelectedFinancialDataType[] selectedFinancialData, NetfileProgress progress, bool isForMRQ, ref int nextSFDId)
		{
			{
				var tableT5013 = engMgr.FindTable(TableT5013);
				for (int idx = 0; idx < tableT5013.Rows.Count; idx++)
				{
					// Each T5013 is a table row, not a separate processor, so its index is checked
					// and generated by this class directly.
					if (T5013HasSFDRecords(idx))
					{
						selectedFinancialData[nextSFDId] = new SelectedFinancialDataType();
						GenerateXMLT5013NetfileSFD(selectedFinancialData[nextSFDId], idx);
						nextSFDId++;
						if (progress != null)
							progress.NewStep();
					}
				}
			}


			{
				for (int i = 0; i < 30; i++)
				{
					var frmhdr = engMgr.GetProcessor(TaxFormT2091Processor.FORMNAMET2091, i) ;
					// A missing processor at an index is skipped, so gaps in the instance numbers
					// do not stop the scan of later indexes.
					if (frmhdr != null && frmhdr.HasSFDRecords)
					{
						selectedFinancialData[nextSFDId] = new SelectedFinancialDataType();
						frmhdr.GenerateXMLNetfileSFD(selectedFinancialData[nextSFDId], i);
						nextSFDId++;
						if (progress != null)
							progress.NewStep();
					}
				}
			}

			{
				for (int i = 0; i < 6; i++)
				{
					var frmhdr = engMgr.GetProcessor(TaxFormT2036Processor.FORMNAMET2036, i);
					if (frmhdr != null)
					{
						if (frmhdr.HasSFDRecords)
						{
							selectedFinancialData[nextSFDId] = new SelectedFinancialDataType();
							frmhdr.GenerateXMLNetfileSFD(selectedFinancialData[nextSFDId], i);
							nextSFDId++;
							if (progress != null)
								progress.NewStep();
						}
					}
				}
			}

			// The T2203 entry is added only when the output is not for MRQ.
			if (!isForMRQ)
			{
				{
					var frmhdr = engMgr.GetProcessor(TaxFormT2203Processor.FORMNAMET2203, 0);
					if (frmhdr != null)
					{
						if (frmhdr.HasSFDRecords)
						{
							selectedFinancialData[nextSFDId] = new SelectedFinancialDataType();
							frmhdr.GenerateXMLNetfileSFD(selectedFinancialData[nextSFDId], 0);
							nextSFDId++;
							if (progress != null)
								progress.NewStep();
						}
					}
				}
			}

			{
				for (int i = 0; i < TaxFormT776Processor.T776COUNT; i++)
				{
					var frmhdr = engMgr.GetProcessor(TaxFormT776Processor.FORMNAMET776, i);
					if (frmhdr != null && frmhdr.HasSFDRecords)
					{
						selectedFinancialData[nextSFDId] = new SelectedFinancialDataType();
						frmhdr.GenerateXMLNetfileSFD(selectedFinancialData[nextSFDId], i);
						nextSFDId++;
						if (progress != null)
							progress.NewStep();
					}
				}
			}
		}
		#endregion


		/// <summary>
		/// Maps the user's marital-status code to the schema's code items; DIMarS through DIMarL
		/// give Item1 through Item5, and any other value, including an unrecognized one, gives
		/// Item6.
		/// </summary>
		private TaxpayerMaritalStatusCode GetMarChartStatus_V1 {
			get {
				switch (userInfo.MaritalStatus) {
					case DIMarS:
						return TaxpayerMaritalStatusCode.Item1;
					case DIMarM:
						return TaxpayerMaritalStatusCode.Item2;
					case DIMarD:
						return TaxpayerMaritalStatusCode.Item3;
					case DIMarW:
						return TaxpayerMaritalStatusCode.Item4;
					case DIMarL:
						return TaxpayerMaritalStatusCode.Item5;
					default:
						return TaxpayerMaritalStatusCode.Item6;
				}
			}
		}

		/// <summary>
		/// Builds one mailing-address line from the RR, PO box, apartment, street number and street
		/// name fields of userInfo, skipping any that are null or empty.
		/// </summary>
		private string Mailing {
			get {
				string po = "";
				string rr = "";

				// The RR part keeps a trailing CONST_WHITESPACE so later text can be appended
				// straight after it.
				if (!userInfo.IsRRNull ())
				{
					if (userInfo.RR.Length != 0)
						rr = MakeValidAddress(userInfo.RR) + CONST_WHITESPACE;
				}

				if (!userInfo.IsPoBoxNull())
				{
					if (userInfo.PoBox.Length != 0)
					{
						po = MakeValidAddress(userInfo.PoBox);
						// The label is added only when the upper-cased box text contains none of
						// DIPOBOX, DIPOBOXLow or DIPOBOXShort, so a box already written with one
						// of them is left as entered.
						if (!(po.ToUpper().Contains(DIPOBOX)))
						{
							if (!(po.ToUpper().Contains(DIPOBOXLow)))
                            {
                                if (!(po.ToUpper().Contains(DIPOBOXShort)))
                                {
                                    if (TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH)
                                    {
                                        // The RR text goes in front of the PO-box label here and
                                        // is then cleared, so it is not repeated after the street
                                        // part.
                                        po = rr + " " + DIPOBOXFrench + po;

									} else
                                    {
                                        po = rr + " " + DIPOBOXEnglish + po;
                                    }
                                    rr = "";
                                }
                            }
						}
					}
				}

				// Street text is apartment, then SLASH, then street number, then CONST_WHITESPACE,
				// then street name, with each empty part left out.
				string str = "";
				if (!userInfo.IsAptNumbNull ())
				{
					if (userInfo.AptNumb.Length > 0)
						str = str + userInfo.AptNumb + SLASH;
				}
				if (!userInfo.IsStreetNumbNull() && userInfo.StreetNumb.Length > 0)
					str = str + userInfo.StreetNumb + CONST_WHITESPACE;
				if (!userInfo.IsStreetNameNull()) 
				{
					if (userInfo.StreetName.Length > 0)
						str += userInfo.StreetName;
				}
				if(str.Length != 0)
				{
					rr += MakeValidAddress(str);
				}
				
				// With a PO box the result is the box text, a space, then the RR and street text;
				// without one it is the RR and street text alone.
				if (po.Length != 0)
				{
					return po + CONST_WHITESPACE + rr;
				} else {
					return rr;
				}
			 
			}
		}

		public static string CurrentVersion {
			get {
				// Windows and Mac use the U.Q form and iOS and Android return NetNotesDateMobile;
				// any other platform uses U.W in front of NetNotesDate.
				switch (TaxApplication.CurrentPlatform)
				{
					case Platform.Windows:
					case Platform.Mac:
						return string.Format("{0}.{1}.{2}", U, Q, NetNotesDate);
					case Platform.iOS:
						return NetNotesDateMobile;
                    case Platform.Android:
                        return NetNotesDateMobile;
                    default:
						return string.Format("{0}.{1}.{2}", U, W, NetNotesDate);
				}


			}
		}

		public static string BuildNumber {
			get {
				// The NETFILE product pairs U and Q with E; every other product pairs U and W with
				// T.
				if (TaxApplication.IsProductVersionNetfile)
				{
					return string.Format("{0}.{1}.{2}", U, Q, E);
				}
				return string.Format("{0}.{1}.{2}", U, W, T);
			}
		}


		/// <summary>
		/// Read by InitFieldsRelations to build the name of the embedded resource.
		/// </summary>
		protected static string assemblyName {
			get { 
				return Assembly.GetExecutingAssembly ().GetName ().Name;
			}
		}

		/// <summary>
		/// Both arguments are ignored; subclasses can override this overload to use them.
		/// </summary>
		public virtual string ProcessForm(string tabName, string colName) {
			return ProcessForm();
		}

 

		/// <summary>
		/// Must run before the support-field methods, because ResetSupportFieldSet, SetSupportField
		/// and GenIfSupportField all index the arrays it creates. Each table row links a field
		/// number to a support field number (the maxField column).
		/// </summary>
		protected void InitFieldsRelations()
		{
			var file = Assembly.GetExecutingAssembly().GetManifestResourceStream(assemblyName + @".SupportFiles.TaxFormT2S5.dat");

			// Without the embedded resource the relation arrays are empty.
			if (file == null)
			{ Z = K = V = new int[0]; D = new bool[0]; return; }
			
			// The dataset is disposed when this block ends, but the values copied into the arrays
			// remain.
			using (var ds = new DataSet())
			{
				// read the XML into the dataset
				ds.ReadXml(file);
				var tb = ds.Tables[DSTableEntriesName];


				// When ProvSymbol equals DIAB, ten extra rows pair the prof entries with the
				// same-position prof1 values and take sequence numbers 2000 to 2009.
				if (ProvSymbol.Equals(DIAB))
				{
					var prof = new string[] { t2s5EntryOtherFarmExp, t2s5EntryOtherFisheryExp, t2s5EntryOtherArtistClients, t2s5EntryOtherFarmExpOut, t2s5EntryOtherFisheryExpOut
					,   t2s5EntryMEQOtherFarmExp, t2s5EntryOtherFisheryExp, t2s5EntryOtherArtistClients, t2s5EntryOtherFisheryExpOut, t2s5EntryMEQOtherFarmExp };
					var prof1 = new string[] { MaxPerc25, MaxPerc33, MaxPerc33, MaxPerc33, MaxPerc33, MaxPerc33, MaxPercMEQ, MaxPercMEQ, MaxPercMEQ, MaxPercMEQ  };
					var starta = 2000;
					for (int it = 0; it < prof.GetLength(0); it++)
					{
						var row = tb.NewRow();
						row[DSTableEntriesColSeq] = starta++;
						row[DIPart3BaseSeqNo] = prof[it];
						row[DSTableEntriesColmaxfieldNo] = prof1[it];
						tb.Rows.Add(row);
					}

				} 

				// merge that data to the processing records
				Z = new int[tb.Rows.Count];
				K = new int[tb.Rows.Count];
				V = new int[tb.Rows.Count];
				D = new bool[tb.Rows.Count];
				int m;
				// V holds the distinct maxField values in the order first met, with -1 marking
				// unused slots; D holds one set-flag per V slot.
				for (m = 0; m < V.Length; m++)
				{
					V[m] = -1;
					D[m] = false;
				}

				var idx = 0;
				foreach (DataRow rw in tb.Rows)
				{
					short r = 0;
					var field = int.Parse(rw[DIPart3BaseSeqNo].ToString());
					var maxField = int.Parse(rw[DSTableEntriesColmaxfieldNo].ToString());
					// Finds the slot already holding this maxField or else the first free slot. V
					// has one slot per row, so a free slot always remains. For example, rows (100,
					// 200), (101, 200) and (102, 300) give V = [200, 300, -1], K = [0, 0, 1] and Z
					// = [100, 101, 102].
					for (; r < V.Length; r++)
					{
						if (V[r] != -1)
						{
							if (V[r] == maxField)
							{
								break;
							}
						}
						else
						{
							break;
						}					
					}
                    if (r < V.Length && V[r] == -1)
					    V[r] = maxField;

                    // Z and K stay in row order, so Z[i] is the field and K[i] the V slot it
                    // belongs to.
                    Z[idx] = field;
                    K[idx] = r;
                    idx++;
				}

				// These static assignments sit inside the using block, so they run only when the
				// resource was found.
				Netfile.ForPrt = netfileAccountant;
				Netfile.ForPrt2 = netfileTaxAgent;
			}
		}


		/// <summary>
		/// clear all the fields
		/// </summary>
		protected void ResetSupportFieldSet()
		{
			// Only the D flags are cleared; the relation arrays built by InitFieldsRelations stay
			// as they are.
			var p = 0;
			for (; p < V.Length ; p++)
			{
				D[p] = false;
			}
           
		}

		/// <summary>
		/// output the data already entered in the Support fields to the SupportFieldSet
		/// this will then be used when the field support information and the 
		/// field information in the p100 form are generate
		/// </summary>
		protected void SetSupportFieldForTable(DataTable dt)
		{
			// Applies the same value readers as the output method, but only marks the support
			// slots of fields that hold data, so that GenIfSupportField can later let their
			// support fields through.
			foreach (DataRow rw in dt.Rows)		// for each row in the JRL Support table
			{
				if (rw[DICfieldName].ToString().Length == 0)
				{
					continue;
				}

				switch (rw[DICTypeName].ToString())
				{
					case DIdollar:
						{
							double dbl;
							if (rw[DIColumnMultiValue].Equals(DIMultiValueYes))
								dbl = GetMultiValue(rw[DIvalue].ToString(), rw[DICfieldName].ToString());
							else
								dbl = GetValue(rw[DIvalue].ToString(), rw[DICfieldName].ToString());

							dbl = Math.Round(dbl, 2);
							// Either test is enough, so a rounded 0.40 still marks its group when
							// Nzero accepts it, even though its integer part is zero.
							if (Nzero(dbl) || (int)dbl != 0)
							{
								SetSupportField(int.Parse(rw[DIPart3BaseSeqNo].ToString()));
							}
						}
						break;

					case DIpertage:
						{
							double dbl;
							if (rw[DIColumnMultiValue].Equals(DIMultiValueYes))
								dbl = GetMultiValue(rw[DIvalue].ToString(), rw[DICfieldName].ToString());
							else
								dbl = GetValue(rw[DIvalue].ToString(), rw[DICfieldName].ToString());

							// This value is not rounded before the tests, unlike the output path,
							// which rounds to two places first.
							if (Nzero(dbl))
							{
								if (dbl > 0.02 || TC(rw[DIPart3BaseSeqNo].ToString()))
								{
									SetSupportField(int.Parse(rw[DIPart3BaseSeqNo].ToString()));
								}
							}
						}
						break;

					case DIdecimal:
						{
							int nu;
							if (rw[DIColumnMultiValue].Equals(DIMultiValueYes))
								nu = (int)GetMultiValue(rw[DIvalue].ToString(), rw[DICfieldName].ToString());
							else
								nu = GetInt(rw[DIvalue].ToString(), rw[DICfieldName].ToString());

							if (nu != 0)
							{
								SetSupportField(int.Parse(rw[DIPart3BaseSeqNo].ToString()));
							}
						}
						break;

					case DIcheck:
						{
							string val = GetString(rw[DIvalue].ToString(), rw[DICfieldName].ToString()).ToUpper();
							// Both the checked state and a CRLabelYES text count as set, matching
							// the two values the output path writes for checkboxes.
							if (IsChecked(rw[DIvalue].ToString(), rw[DICfieldName].ToString()) || val.Equals(CRLabelYES))
							{
								SetSupportField(int.Parse(rw[DIPart3BaseSeqNo].ToString()));
							}
						}
						break;
					case DIstring:
						{
							if (GetString(rw[DIvalue].ToString(), rw[DICfieldName].ToString()).Length != 0)
							{
								SetSupportField(int.Parse(rw[DIPart3BaseSeqNo].ToString()));
							}
						}
						break;
				}
			}
		}

		/// <summary>
		/// Accepts a string of two letters followed only by digits, so "AB123" passes and "A1234"
		/// fails. Fewer than two characters makes the array indexing throw.
		/// </summary>
		public static bool ValidPartNumber(string pin)
		{
			char[] pins = pin.ToCharArray();
			if (!char.IsLetter(pins[0]) || !char.IsLetter(pins[1]))
				return false;
			for (int i = 2; i < pins.Length; i++)
			{
				if (!char.IsDigit(pins[i]))
					return false;
			}

			return true;
		}
								
		/// <summary>
		/// Tells whether the support field of the given field is to be generated.
		/// </summary>
		/// <returns><c>false</c> if the field is a support field that is not set, <c>true</c> otherwise.</returns>
		/// <param name="field">Field.</param>
		protected bool GenIfSupportField(int field)
		{
			// The scan stops at the first -1 in V, the end of the filled slots.
			var r = 0;

			// Returns false only when the field is a support field whose slot is not flagged; a
			// field absent from V, or any field when V is empty, returns true. With the example
			// from InitFieldsRelations, after SetSupportField(101), 200 gives true, 300 gives
			// false and 999 gives true.
			for (; r < V.Length && V[r] != -1; r++)
			{
				if (V[r] == field)
				{
					if (D[r])
						break;
					else
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Marks the support fields of the given field as set.
		/// </summary>
		/// <param name="num">Number.</param>
		private void SetSupportField(int num)
		{
			// Every row whose field matches is honoured, so one field that appears under several
			// support fields flags all of them.
			for (int i = 0; i < Z.Length; i++)
			{
				if (Z[i] == num)
					D[K[i]] = true;
			} // end of for (i=0;...
		}

		/// <returns>Index.</returns>
		/// <param name="fname">Fname.</param>
		/// <param name="lname">Lname.</param>
		protected int FindT778Index(string fname, string lname) {
			// Simply forwards the two names to engMgr.
			return engMgr.FindT778Index (fname, lname);
		}

		/// <summary>
		/// Users the age.
		/// </summary>
		/// <returns>The age.</returns>
		public int UserAge()
		{
			try
			{
				// Subtracts the first four characters of DateOfBirth from 2021, so a leading 1985
				// gives 36; a negative result, a short or null string, or non-digit text all yield
				// 0.
				string dt = userInfo.DateOfBirth;
				int Age =  2021 - Convert.ToInt32(dt.Substring(0, 4));
                if (Age < 0)
                    return 0;
				return Age;
			}
			catch (Exception)
			{
			}
			return 0;
		}

		/// <summary>
		/// Spouses the age.
		/// </summary>
		/// <returns>The age.</returns>
		public int SpouseAge()
		{
			try
			{
				// The spouse's date must be exactly eight characters long; otherwise the age is
				// reported as 0.
				if(userInfo.IsSpouseDOBNull() || userInfo.SpouseDOB.Length != 8)
					return 0;
				int Age =  2021 - Convert.ToInt32(userInfo.SpouseDOB.Substring(0, 4));
				if (Age < 0)
					return 0;
				return Age;
			}
			catch (Exception)
			{
			}
			return 0;
		}

		#region Dependant Qualifications
		protected double GetAdoptionExpenses()
		{
			var sum = 0.0;

			// Each dependant's adoption amount is capped at TaxGlobalContants.AdoptionExpFedMax
			// before adding, so with a cap of C, amounts of C+500 and 300 sum to C+300; null
			// amounts are skipped.
			foreach (TaxDataRep.DependantRow rw in engMgr.DataCache.Dependant.Rows)
			{
				if (!rw.IsAdpNull())
				{
					if (rw.Adp > TaxGlobalContants.AdoptionExpFedMax)
					{
						sum += TaxGlobalContants.AdoptionExpFedMax;
					} else
					{
						sum += rw.Adp;
					}

				}
			}
			return sum;
		}
		#endregion

		#region GetT3value
		/// <param name="colName">Col name.</param>
		protected double GetT3Value(string colName)
		{
			// Sums one column over every T3 row, each scaled by that row's own share from
			// t3slipPerc; returns 0 when the table is null.
			var value = 0.0;
			double @int = 1;

			var dt = engMgr.DataCache.UserT3;

			if (dt is null)
				return 0.0;

			foreach (TaxDataRep.UserT3Row rw in dt.Rows)
			{
				try {
					@int = 1;
					// A null percentage keeps the full share; otherwise it is turned into a ratio,
					// so 40 becomes 0.4.
					if (!rw.IsNull(t3slipPerc))
					{
						@int = (double)(rw[t3slipPerc]);
						@int /= 100;
					}
					// Negative ratios count as nothing, while a ratio of zero or one above 1
					// counts as the full share, so a percentage of 0 or 150 gives 1.
					if (@int < 0.0)
					{
						@int = 0;
					} else if (DblPercEqual(@int, 0)  || @int > 1)
					{
						@int = 1;
					}


					if (!rw.IsNull(colName))
					{
						value += DolMultiply((double)(rw[colName]), @int);
					}
				} catch (Exception) {
                }
			}
			return value;
		}

        /// <summary>
        /// Gets the T3 value.
        /// </summary>
        /// <returns>The T3 value.</returns>
        /// <param name="dcl">Dcl.</param>
        protected double GetT3Value(DataColumn dcl)
		{
			double value = 0;
			double @int = 1;

			// Same sum as the name-based overload, but it reads the percentage through the typed
			// Perc property and the amount by column ordinal.
			DataTable dt = engMgr.DataCache.UserT3;

			if (dt is null)
				return 0.0;

			foreach (DataRow rw1 in dt.Rows)
			{
				try
				{
					TaxDataRep.UserT3Row rw = (TaxDataRep.UserT3Row)rw1;

					@int = 1;
					if (!rw.IsPercNull())
					{
						@int = (double)(rw.Perc);
						@int /= 100;
					}
					if (@int < 0.0)
					{
						@int = 0;
					} else if (DblPercEqual(@int, 0)  || @int > 1)
					{
						@int = 1;
					}


					if (!rw1.IsNull(dcl.Ordinal))
					{
						value += DolMultiply((double)(rw1[dcl.Ordinal]), @int);
					}
				} catch 
				(Exception) 
				{
					
				}
			}
			return value;
		}

		/// <summary>
		/// Gets the T3 value.
		/// </summary>
		/// <returns>The T3 value.</returns>
		/// <param name="colName">Col name.</param>
		/// <param name="rw">Rw.</param>
		protected double GetT3Value(string colName, int rw)
		{
			double value = 0.0;
			// An index of -1 means the first row; an index past the end returns 0.
			int index = rw == -1 ? 0 : rw;
			double @int = 1;

			var dt = engMgr.DataCache.UserT3;
			if (dt is null || dt.Rows.Count <= index)
				return 0.0;

			try
			{
				// Reads one slip with the same percentage clamp, so an amount of 1000 at 25
				// percent is passed to DolMultiply as 1000 and 0.25.
				DataRow rw1 = dt.Rows[index];
				@int = 1;
				if (!rw1.IsNull(t3slipPerc))
				{
					@int = (double)(rw1[t3slipPerc]);
					@int /= 100;
				}
				if (@int < 0.0)
				{
					@int = 0;
				} else if (DblPercEqual(@int, 0) || @int > 1)
				{
					@int = 1;
				}


				if (!rw1.IsNull(colName))
				{
					value += DolMultiply((double)(rw1[colName]), @int);
				}
			} catch 
            (Exception) 
            {
				
			}
			return value;
		}
		#endregion

		#region Foreign Income
		/// <summary>
		/// sum amounts other than foreign currency for selected countries
		/// </summary>
		/// <returns>The value for country.</returns>
		protected double GetValueForCountry(DataTable dt, string colName, string colNameT, string isT, int id)
		{
			double sum = 0;
			double @int = 1;

			if (dt is null)
				return 0.0;

			try
			{
				string country = "";
				// Ids 0, 1 and 2 pick CRCountryFrance, CRCountryGermany and CRCountryUS; any other
				// id leaves the country empty, so only rows whose country is an empty string
				// match.
				if (id == 0)
				{
					country = CRCountryFrance;
				} else if (id == 1)
				{
					country = CRCountryGermany;
				} else if (id == 2)
				{
					country = CRCountryUS;
				}

				foreach (DataRow rw in dt.Rows)
				{
                    if (!rw.IsNull(DICRCountryOut))

                        if (((string)rw[DICRCountryOut]).Equals(country))
                    {
                                @int = 1;
                                // Rows from the T5 table or the T5013 table are taken at full
                                // share; other tables are scaled by t3slipPerc with the usual
                                // clamp.
                                if (!dt.TableName.Equals(t5TableName))
                                    if (!dt.TableName.Equals(TableT5013)) //not the same column
								    {
                                        if (!rw.IsNull(t3slipPerc))
                                        {
                                            @int = (double)(rw[t3slipPerc]);
                                            @int /= 100;
                                        }
                                        if (@int < 0.0)
                                        {
                                            @int = 0;
                                        } else if (DblPercEqual(@int, 0)|| @int > 1)
                                        {
                                            @int = 1;
                                        }
                                    }


                                if (!rw.IsNull(colName))
                                {
                                    // With an empty isT, the scaled colName amount is added when
                                    // colNameT is not null and the amount is at least 1.
                                    // Otherwise, the scaled colNameT amount is added whenever the
                                    // scaled colName amount is at least 1.
                                    if (isT.Length == 0)
                                    {
                                        if (!rw.IsNull(colNameT))
                                        {
                                            var calc = (double)rw[colName] * @int;
                                            var two = (double)rw[colNameT];
                                            if (calc >= 1.0)
                                                sum += calc;
                                        }
                                    } else
                                    {
                                    double t = (double)rw[colName] * @int;
                                    double calc = (double)rw[colNameT] * @int;
                                    if (t >= 1.0)
									        sum += calc;
                                    }

                        }
				    }
                }
			} catch 
            (Exception) 
            {
				
			}
			return sum;
		}

		/// <summary>
		/// return true if there is >= 1 but no more than 1 entry then return value :true.
		/// </summary>
		/// <returns>True if there is >= 1 but no more than 1 entry; false otherwise.</returns>
		/// <param name="dt">Dt.</param>
		/// <param name="colName">Col name.</param>
		/// <param name="colNameT">Col name t.</param>
		/// <param name="hasValues">If set to <c>true</c> has values.</param>
		protected bool GetValueIfSingleCol(DataTable dt, string colName, string colNameT, out bool hasValues)
		{
			double @int = 1;

			// Counts qualifying rows: both columns non-null, a scaled colNameT value that is not
			// zero, and a scaled colName value of at least 1.
			var isFirst = true;
			hasValues = false;
			// A null table reports a single-entry result with hasValues left false.
			if (dt is null)
				return true;

			try
			{

				foreach (DataRow rw in dt.Rows)
				{
					@int = 1;
					if (!dt.TableName.Equals(t5TableName))
						if (!dt.TableName.Equals(TableT5013)) //not the same column
						{
							if (!rw.IsNull(t3slipPerc))
							{
								@int = (double)(rw[t3slipPerc]);
								@int /= 100;
							}
							if (@int < 0.0)
							{
								@int = 0;
							} else if (DblPercEqual(@int, 0) || @int > 1)
							{
								@int = 1;
							}
						}

					if (!rw.IsNull(colName) && !rw.IsNull(colNameT))
					{
						var temp = (DolMultiply((double)rw[colNameT], @int));

						var calc = (DolMultiply((double)rw[colName], @int));

						if (!DblEqual(temp, 0) && calc >= 1.0)
						{
							hasValues = true;
							// Returns false as soon as a second qualifying row is found; hasValues
							// is already true by then.
							if (!isFirst)
							{
								return false;
							}
							isFirst = false;
						}
					}
				}

			} catch 
            (Exception) 
            {
				
			}
			return true;
		}
		#endregion

		#region GetT5Value
		/// <param name="colName">Col name.</param>
		protected double GetT5Value(string colName)
		{
			// The whole-table T5 total is computed by engMgr, not by this class.
			return this.engMgr.GetT5Value(colName);
		}

		/// <param name="colName">Col name.</param>
		/// <param name="rw">Rw.</param>
		protected double GetT5Value(string colName, int rw)
		{
			double value = 0.0;
			// Reads a single T5 slip the same way as the indexed T3 reader: -1 means row 0, and
			// the percentage ratio is clamped to between 0 and 1.
			int index = rw == -1 ? 0 : rw;
			double @int = 1;
			var dt = this.engMgr.DataCache.T5;
			if (dt is null || dt.Rows.Count <= index)
				return 0.0;
			try
			{
				DataRow rw1 = dt.Rows[index];
				@int = 1;
				if (!rw1.IsNull(t3slipPerc))
				{
					@int = (double)(rw1[t3slipPerc]);
					@int /= 100;
				}
				if (@int < 0.0)
				{
					@int = 0;
				} else if (DblPercEqual(@int, 0) || @int > 1)
				{
					@int = 1;
				}


				if (!rw1.IsNull(colName))
				{
					value += DolMultiply((double)(rw1[colName]), @int);
				}
			} catch 
            (Exception) 
            {
                
			}
			return value;
		}
		#endregion

		#region Get NF value utility
		protected double GetValue(DataTable dt, DataColumn dcl)
		{
			if (dt is null)
				return 0;

			try
			{
				// Reads only the first row; an empty table, a null cell or a value that is not a
				// double all return 0.
				return (double)(dt.Rows[0][dcl.Ordinal]);
			} catch 
            (Exception) 
            {
				return 0;
			}
		}

		protected double GetValue(DataTable dt, string columnName)
        {
			if (dt is null)
				return 0;

			try
			{
				return (double)(dt.Rows[0][columnName]);
			} catch 
            (Exception) 
            {
				return 0;
			}
		}
			
        protected double GetValue(string tableName, string columnName)
        {
            try
            {
                DataTable dt = engMgr.FindTable(tableName);
				if (dt is null)
					return 0;
                // Uses the rowId field to choose the row, not the first row.
                DataRow rwUserInfo = dt.Rows[rowId];
                if (rwUserInfo.IsNull(columnName))
                    return 0;
                else
                    return (double)(rwUserInfo[columnName]);
            } catch (Exception)
            {
                try {
                    return Convert.ToDouble (engMgr.FindTable (tableName).Rows [rowId] [columnName]);
                } catch (Exception) {
                    return 0;
                }
            }
		}

        protected string GetString(string tableName, string columnName)
        {
            // This overload always reads row 0.
            return GetString(tableName, columnName, 0);
        }

        protected string GetString(string tableName, string columnName, int row)
        {
			return engMgr.GetString( tableName, columnName, row );
        }

        protected string GetString(DataTable dt, string columnName, int row)
        {
			return engMgr.GetString(dt, columnName, row);
        }

        /// <summary>
        /// A null cell, an unknown column or any other failure returns an empty string instead of
        /// throwing.
        /// </summary>
        protected string GetString(DataRow row, string columnName)
        {
			try 
			{
				if (row.IsNull(columnName))
					return "";
				return (row[columnName]).ToString();
			} catch(
			Exception)
			{
				return "";
			}
		}

		protected string GetString(DataRow row, DataColumn dcl)
		{
			try 
			{
				if (row.IsNull(dcl.Ordinal))
					return "";
				return (row[dcl.Ordinal]).ToString();
			} catch(
            Exception)
			{
				return "";
			}
		}


		/// <summary>
		/// Reads the first row only, so an empty table gives an empty string.
		/// </summary>
		protected string GetString(DataTable dt, DataColumn dcl)
		{
			try 
			{
				if (dt.Rows[0].IsNull(dcl.Ordinal))
					return "";
				return ( dt.Rows[0][dcl.Ordinal]).ToString();
			} catch(
            Exception)
			{
				return "";
			}
		}

		protected double GetValue(string tableName, string columnName, int row)
		{
			// The table is looked up by name and the read is handed to the DataTable overload,
			// which forwards it to engMgr.
			return GetValue(engMgr.FindTable(tableName), columnName, row);
		}

		protected double GetValue(DataTable dt, string columnName, int row)
		{
			return engMgr.GetValue(dt, columnName, row);
		}
		#endregion
	}
}

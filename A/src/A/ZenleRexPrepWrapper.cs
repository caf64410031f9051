/*
 * Opens, links and creates tax returns for the host UI, always acting on TaxApplication.PK, which
 * CurrentReturn re-reads on every access instead of caching. OpenFile loads a return from a file
 * and OpenReturn from a driver already in hand; when ART is "3" each also loads the return named
 * by TI/RI and links the two with GA. Both then set CurrentFormId and call OpenForm, which builds
 * a processor through CreateForm and stores it in CurrentForm. NewReturn builds the forms of a
 * return already held in CurrentReturn. All host calls go through app, and each long operation
 * pairs app.SF(true) with SF(false) in a finally block.
 */
using SeriousBit;
using ZenleRex.TaxEngine2021;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Wraps opening, linking and creating returns; the return being worked on is always whatever
	/// TaxApplication.PK holds.
	/// </summary>
	public class ZenleRexPrepWrapper
	{
		private TaxEngineManager CurrentReturn {
			get { return TaxApplication.PK; }
		}
		
		public int CurrentFormId; // the studio ID of the current state form being processed
		public string FileName; // path of the open return file
		public TaxProcessor CurrentForm; //the current returning state tax form data object
		
		// List of open file names
		public StringCollection OpenFileNames;
		
		// the studio app. instance		
		private ITaxReturnsMgr app;
		/// <summary>
		/// app must be non-null, since every method calls through it without checking.
		/// </summary>
		public ZenleRexPrepWrapper(ITaxReturnsMgr app)
		{
			this.app = app;
		}
		
		//#File Read and Saved Functions
		private void BackupFile(bool rewrite)
		{
			// Without an open file there is nothing to copy: a null or empty FileName returns at
			// once.
			if (FileName == null || FileName.Length == 0) return;
			try
			{
				if (rewrite)
				{
					// In rewrite mode the file is first opened with the return's IA as a second
					// argument when IA is non-empty, and C then E are called before the copy is
					// made.
					SQLiteDbDriver m = (CurrentReturn.IA != null && CurrentReturn.IA.Length > 0)? new SQLiteDbDriver(FileName, CurrentReturn.IA): new SQLiteDbDriver(FileName);
					m.C();
					m.E();
					m = null;
					GC.Collect(); // force garbage collection here so we release the file copy from the process
				}
				// if the _stbak file exists remove it
				string str = FileName + "_stbak";
				if (File.Exists(str))
				{
					File.Delete(str); 
				}
				// The copy is always named FileName + "_stbak", the backup that OpenFile falls
				// back to when a key retry fails.
				File.Copy(FileName, str);
			}
			catch (Exception ex)
			{
				// Errors are reported only in rewrite mode; the silent mode OpenFile uses ignores
				// a failed copy.
				if (rewrite)
				{
					this.app.HF("Error: " + ex.Message, "Error: " + ex.Message, TaxEngineSeverity.DefaultBackColor);
				}
			}
		}
		#region open form logic: private void OpenForm(bool isNew, bool show)
		/// <summary>
		/// Builds the processor for CurrentFormId and stores it in CurrentForm; the return's IF
		/// gets VNZ's result only when a processor was built.
		/// </summary>
		private void OpenForm(bool isNew, bool show)
		{
			this.CurrentForm = this.CreateForm(isNew, this.CurrentFormId, show);
			if (this.CurrentForm != null)
			{
				this.CurrentReturn.IF = this.CurrentForm.VNZ();
			}
		}
		
		internal TaxProcessor CreateForm(bool isNew, int returnId, bool show)
		{
			// The form code from TI/FN of returnId is compared as a string, so QF must return a
			// non-null value here.
			string str = this.CurrentReturn.QF(returnId, "TI", "FN").ToString();
			// WM stays true while the processor is built and the XU calls below run, then is reset
			// to false.
			this.CurrentReturn.WM = true;
			TaxProcessor result = null;
			// Codes are normalised before the switch: any code starting "1120S-NC" becomes "534",
			// and any containing "9000" becomes "493", so for example "19000" is handled by GKM.
			if (str.StartsWith("1120S-NC"))
			{
				str = "534";
			}
			if (str.Contains("9000"))
			{
				str = "493";
			}
			// Several cases map two codes to one class; ENZ is the only class given isNew.
			switch (str)
			{
				case "2540":
					result = new XKM(this.CurrentReturn, returnId);
					break;
				case "2555":
					result = new RZM(this.CurrentReturn, returnId);
					break;
				case "409":
				case "161":
					result = new VKM(this.CurrentReturn, returnId);
					break;
				case "442":
				case "202":
					result = new AKM(this.CurrentReturn, returnId);
					break;
				case "493":
				case "305059":
					result = new GKM(this.CurrentReturn, returnId);
					break;
				case "534":
				case "305098":
					result = new MKM(this.CurrentReturn, returnId);
					break;
				case "557":
				case "323":
					result = new KKM(this.CurrentReturn, returnId);
					break;
				case "305127":
					result = new ENZ(this.CurrentReturn, returnId, isNew);
					break;
				case "2570":
					result = new ZKM(this.CurrentReturn, returnId);
					break;
				case "2626":
					result = new PGM(this.CurrentReturn, returnId);
					break;
				case "584":
				case "358":
					result = new FKM(this.CurrentReturn, returnId);
					break;
				case "2615":
					result = new CGM(this.CurrentReturn, returnId);
					break;
				case "2587":
					result = new UKM(this.CurrentReturn, returnId);
					break;
				default:
					// A code starting "STe1120" and ending "0", such as "STe11200", also goes to
					// ENZ; any other code is reported through HF and result stays null.
					if (str.StartsWith("STe1120") && str.EndsWith("0"))
					{
						result = new ENZ(this.CurrentReturn, returnId, isNew);
					}
					else
					{
						this.app.HF("Tax form is not supported by Studio Services Work Paper" + (!string.IsNullOrEmpty(str) ? " (FormCode: " + str + ")" : ""), "Unsupported form", TaxEngineSeverity.DefaultBackColor);
					}
					break;
			}
			if (show)
			{
				result.BKZ();
			}
			// The steps from here run whether or not a processor was built.
			TaxApplication.QA(this.CurrentReturn);
			// NGK on the three processors runs only for new returns.
			if (isNew)
			{
				TaxFormT2124Processor.NGK(this.CurrentReturn);
				TaxFormT776Processor.NGK(this.CurrentReturn);
				TaxFormT2042Processor.NGK(this.CurrentReturn);
			}
			// XU is called with both "Client" and "CLIENT", with GU between them.
			this.CurrentReturn.XU("Client");
			this.CurrentReturn.GU();
			this.CurrentReturn.XU("CLIENT");
			// The HC/PE call runs only when AF returns more than 0.0001, so smaller values are
			// treated as zero.
			if (this.CurrentReturn.AF("HC", "PE") > 0.0001)
			{
				this.CurrentReturn.XU("HC", "PE", 0, "");
			}
			this.CurrentReturn.XU("TI");
			this.CurrentReturn.WM = false;
			try
			{
				// For a new return with AA set, PM names each ID field before its XU call; any
				// exception is swallowed, and finally clears PM on every path.
				if (this.CurrentReturn.AA && isNew)
				{
					this.CurrentReturn.PM = "BU.IP_ID";
					this.CurrentReturn.XU("BU.IP_ID");
					this.CurrentReturn.PM = "r.IP_ID";
					this.CurrentReturn.XU("r.IP_ID");
					this.CurrentReturn.PM = "BU.Oth_ID";
					this.CurrentReturn.XU("BU.Oth_ID");
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				this.CurrentReturn.PM = "";
			}
			return result;
		}
		#endregion
		#region open existing tax return file: public bool OpenFile(string fileName)
		/// <summary>
		/// Returns true only once the file is loaded, its forms are built and its name is added to
		/// OpenFileNames; every refusal or error returns false, most after a message through app.
		/// </summary>
		public bool OpenFile(string fileName)
		{
			if (!File.Exists(fileName))
			{
				app.SF(false);
				app.HF("Unable to locate file " + fileName, "Unable to locate " + fileName, TaxEngineSeverity.DefaultBackColor);
				return false;
			}
			// The list is created on first use; a name already in it, matched by exact string
			// comparison, makes the call return false without a message.
			if (this.OpenFileNames == null)
			{
				this.OpenFileNames = new StringCollection();
			}

			// check if file already open
			foreach (string text in this.OpenFileNames)
			{
				if (text.Equals(fileName))
				{
					return false;
				}
			}
			JZ.QF();

			string text2 = "";

			bool isFirstTime = true;
			try
			{
				this.app.SF(true);
				if (fileName != null)
				{
					try
					{
						if (isFirstTime)
						{
							// flag stays true until C succeeds on some driver; it decides whether
							// a failure may enter the key retry loop and whether the file is
							// opened again after the catch.
							bool flag = true;
							SQLiteDbDriver vQM = new SQLiteDbDriver(fileName);
							string startElementName = "";
							try
							{
								vQM.C();
								flag = false;
								startElementName = vQM.UZ;

								// When IF is set and YF is not, MQM.K is tried with all forms,
								// then filled forms, then no forms, stopping at the first that
								// does not throw; otherwise one failed attempt goes straight to
								// the catch.
								if (app.IF && !app.YF) {
									try
									{
										MQM.K(vQM, ProductVersionType.XX_SHOW_ALL_FORMS);
									}
									catch
									{
										try
										{
											MQM.K(vQM, ProductVersionType.XX_SHOW_FILLED_FORMS);
										}
										catch
										{
											MQM.K(vQM, ProductVersionType.XX_SHOW_NO_FORMS);
										}
									}
								} else {
									MQM.K (vQM, ProductVersionType.XX_SHOW_ALL_FORMS);
								}
							}
							catch (Exception ex)
							{
								bool isNativeFinanceException = false;
								// The suffix is "IM" plus the last two digits of 2021, giving
								// "IM21"; a lowercased name ending "im21.ste" or "im21.f1122" is
								// refused here with its own message.
								string financial_object_id_attribute = string.Format("IM{0}", Convert.ToString(2021).Substring(2));
								if (fileName.ToLower().EndsWith(financial_object_id_attribute + ".ste") || fileName.ToLower().EndsWith(financial_object_id_attribute + ".f1122")) {
									app.SF(false);
									app.HF("This return was built before the creation of TaxCycle " + 2021.ToString() + ".\n\nAfter converting or eliminating all Fixed Assets and Liabilities, filed with the " + 2021.ToString() + " version.", "This return was built before the creation of TaxCycle " + 2021.ToString() + " (" + 2021.ToString() + ").", TaxEngineSeverity.DefaultBackColor);
									return false;
								}
								// Any other .f1122 file that fails is refused without trying a
								// key.
								if (fileName.ToLower().EndsWith(".f1122"))
								{
									app.HF("Error processing .F1122 file", "Unable to load field", TaxEngineSeverity.DefaultBackColor);
									return false;
								}
								string text4 = ex.Message;
								if (!isNativeFinanceException)
								{
									// Only a failure of C itself (flag still true) whose message
									// is exactly "Value does not fall within the expected range."
									// enters the retry loop; anything else is rethrown to the
									// outer handler.
									if (!flag || !text4.Equals("Value does not fall within the expected range."))
									{
										throw;
									}
								}
								string kit_yyy = "";
								string kit_xxx = "";
								// Each pass clears text4, so the loop ends after a successful
								// read, continue included, and repeats only when a failed retry
								// sets text4 to the same range message again.
								while (text4.Equals("Value does not fall within the expected range."))
								{
									text4 = "";
									if (!this.app.OF)
									{
										// Without OF the key comes from PF; a null or empty PF
										// abandons the open.
										if (this.app.PF == "" || this.app.PF == null) return false;
										text2 = this.app.PF;
										if (!this.app.CF)
										{
											// re-read the current file with the new decoder installed
											try
											{
												vQM = new SQLiteDbDriver(fileName, text2);
												vQM.C();
												flag = false;
												startElementName = vQM.UZ;
												continue;
											}
											catch (Exception ex2)
											{
												// When the retry fails and a _stbak copy exists, CF
												// is set and false is returned, so a later attempt
												// reads the backup; without a copy the loop ends and
												// the open is tried again below.
												text4 = ex2.Message;								
												if (File.Exists(fileName+"_stbak")) {
													app.CF = true;
													return false;
												}
												break;
											}
										}
										// With CF already set, the _stbak backup is read with the
										// key instead of the original file, and any failure
										// returns false.
										if (this.app.CF)
										{
											// the last copy has had the error corected, read it
											string text5 = fileName + "_stbak";
											try
											{
												vQM = new SQLiteDbDriver(text5, text2);
												vQM.C();
												flag = false;
												startElementName = vQM.UZ;
											}
											catch (Exception ex3)
											{
												text4 = ex3.Message;
												return false;
											}
										}
									}
									else
									{
										try
										{
											int exit_now;
											// With OF, VX supplies the key and receives kit_xxx as
											// text; exit_now 0 cancels, 2 switches to the backup
											// path in kit_yyy, and any other value retries the
											// current file.
											text2 = this.app.VX(kit_xxx, kit_yyy, out exit_now);
											if (exit_now == 0)
											{
												return false;
											}
											if (exit_now == 2) {
												fileName = kit_yyy; // we use the _stbak file to open otherwise the file will frack on save
											}
											vQM = new SQLiteDbDriver(fileName, text2);
											vQM.C();
											flag = false;
										}
										catch (Exception ex4)
										{
											text4 = ex4.Message;
											// On failure the next VX call gets a
											// language-dependent message; when a _stbak copy
											// exists an extra option is added and kit_yyy is set,
											// which is what makes exit_now 2 meaningful.
											if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
											{
												kit_xxx = "MAGIC DECODER TRY 1 CREATED.\n\nThis return has been updated by TaxCycle.";
											}
											else
											{
												kit_xxx = "COFFEE AND TEA DECODER TRY 1 CREATED.\n\nTry opening the return in TaxCycle and saving one more time with anticipated fix.";
											}
											string text5 = fileName + "_stbak";
											if (File.Exists(text5))
											{
												if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
												{
													kit_xxx += "\n\n		Or\n\nTry opening the coffee and tea decoder (2 minute procedure).";
												}
												else
												{
													kit_xxx += "\n\n		Or\n\nTry opening the magic decoder (2 minute procedure).";
												}
												kit_yyy = text5;
											}
										}
									}
								}
							}
							// If every attempt failed without leaving the method, the file is
							// opened once more with the last key; a failure here reaches the outer
							// catch and its messages.
							if (flag)
							{
								vQM = new SQLiteDbDriver(fileName, text2);
								vQM.C();
								MQM.K(vQM, ProductVersionType.XX_SHOW_ALL_FORMS);
								flag = false;
								startElementName = vQM.UZ;
							}

							// An empty list from R(null) is an error, and list[0] is the entry
							// loaded from here on.
							List<UserId> list = vQM.R(null);
							if (list.Count == 0)
							{
								throw new Exception(TaxApplication.taxFormLanguage == TaxFormLanguage.French ? "A return could not be identified in this file.\r Please make sure you have selected the correct file type." : "A return could not be identified in this file.\r Please make sure you have selected the correct file type.");
							}
							
							// We need to check is this file is already opened in ST, don't allow to open more than once.
							if (this.app.TF != null) {
								if (this.app.TF.E (list [0].N)) {
									this.app.SF(false);
									this.CurrentReturn.QX(TaxEngineSeverity.DefaultBackColor, MSGID.W9);
									vQM.E ();
									return false;

								}
							}							
							
							// The key is stored as the return's IA, which BackupFile's rewrite
							// mode reads.
							this.CurrentFormId = TaxApplication.XA(vQM, list[0]);
							TaxApplication.AA(list[0].N);
							this.CurrentReturn.IA = text2;
							this.CurrentReturn.WM = true;
							string a = this.CurrentReturn.XF("TI", "ART");
							this.CurrentReturn.UZ = startElementName;
							// When ART is "3", the list entry whose N equals TI/RI is loaded as
							// well, and GA gives each of the two returns the other's number.
							if (a.Equals("3"))
							{
								int num = Convert.ToInt32(this.CurrentReturn.QF("TI", "RI"));
								UserId kQM = null;
								foreach (UserId current in list)
								{
									if (current.N == num)
									{
										kQM = current;
										break;
									}
								}
								if (kQM != null)
								{
									TaxEngineManager gLM = TaxApplication.ZA(TaxApplication.XA(vQM, kQM));
									gLM.WM = true;
									gLM.IA = text2;
									gLM.GA(this.CurrentReturn.EZ);
									this.CurrentReturn.GA(kQM.N);
									this.CurrentReturn.UZ = startElementName;
								}
								else
								{
									// Major return id is not found.
									this.CurrentReturn.BU("TI", "ART", "-1");
									this.CurrentReturn.AA = false;
									this.app.HF("Unable to locate the Major form during processing this file.", "Can't locate Major form", TaxEngineSeverity.DefaultBackColor);
								}
							}
						}
						// The already-open check is repeated on the loaded FN and, when AA is set,
						// on TI/RI; on a match GM runs on the loaded return and the linked one,
						// with RA first unless both IF and YF are set.
						int num2 = Convert.ToInt32(this.CurrentReturn.QF("TI", "FN"));
						int fyear = -1;
						if (this.CurrentReturn.AA)
						{
							fyear = Convert.ToInt32(this.CurrentReturn.QF("TI", "RI"));
						}

						if (this.app.TF != null)
						{
							if (this.app.TF.E(num2) || (fyear != -1 && this.app.TF.E(fyear)))
							{
								this.app.SF(false);
								this.CurrentReturn.QX(TaxEngineSeverity.DefaultBackColor, MSGID.W9);
								this.app.MX(num2, CurrentForm);
								if (!this.app.IF || !this.app.YF)
								{
									this.CurrentReturn.RA();
								}
								this.CurrentReturn.GM();
								if (fyear != -1)
								{
									TaxApplication.KA(fyear).GM();
								}
								return false;
							}
						}
					}
					catch (Exception ex5)
					{
						// To display friendly message instead of error
						this.app.SF(false);
						// The message is chosen first by file extension, then by known text in the
						// exception message.
						if (fileName.ToUpper().EndsWith(".F1040"))
						{
							this.app.HF("Invalid Fixed-Format return file.\nUnable to open .f1040 files.", 
							          "Fixed-Format returns are not compatible.", 
							          TaxEngineSeverity.DefaultBackColor);
						}
						else if (ex5.Message.Contains("The type initializer for 'SeriousBit.SB' threw an exception"))
						{
							this.app.HF("Unable to open file: " + fileName + GetLicenseErrorDetails(ex5), 
							         "Unable to open " + fileName + GetLicenseErrorDetails(ex5), TaxEngineSeverity.DefaultBackColor);
						} else if (ex5.Message.Contains("Access is denied") || ex5.Message.Contains("Access to the path"))
						{
							this.app.HF("Unable to open file: " + fileName + GetAccessErrorDetails(ex5), 
							         "Unable to open " + fileName + GetAccessErrorDetails(ex5), TaxEngineSeverity.DefaultBackColor);
						}
						else
						{
							this.app.HF("Unable to open file: " + fileName + "\n\nMessage: " + ex5.Message + "\n\nYour computer has .NET Framework version: " + System.Environment.Version.ToString(), 
							          "Unable to open " + fileName + "\n\nMessage: " + ex5.Message, TaxEngineSeverity.DefaultBackColor);
						}
						return false;
					}
					finally
					{
						app.SF(false);
					}

					// Reached only on success; FileName is set before the title and MK use it.
					this.FileName = fileName;

					this.app.ZX();
					// The title text is FN and YEND joined by a space.
					string text3 = this.CurrentReturn.QF("TI", "FN")+ " " + this.CurrentReturn.QF("TI", "YEND");
					string text7 = "TaxCycle Studio Services Work Paper";
					this.app.KX(text7 + " - " + text3 + " - " + this.FileName);
					this.CurrentReturn.MK(this.FileName);
					int num4 = Convert.ToInt32(this.CurrentReturn.QF("TI", "FN"));
					// With AA set, the form of the return numbered FA is built and registered in
					// TF first, then the main form, so CurrentForm ends up holding the main form's
					// processor.
					if (this.CurrentReturn.AA)
					{
						int num5 = this.CurrentReturn.FA;
						string text6 = this.CurrentReturn.QF(num5, "TI", "FN")+ " " + this.CurrentReturn.QF(num5, "TI", "YEND");
						int num6 = Convert.ToInt32(this.CurrentReturn.QF(num5, "TI", "FN"));
						this.CurrentFormId = this.CurrentReturn.NM(num6);
						// TI/RI on the main return is set to its own FN before the form of the
						// return numbered FA is built.
						if (Convert.ToInt32(this.CurrentReturn.QF("TI", "RI")) != num4)
						{
							CurrentReturn.BU("TI", "RI", num4);
						}
						this.OpenForm(false, false);
						this.CurrentReturn.XU("Deductions");
						if (this.app.TF != null)
						{
							this.app.TF.R(text6, num6, CurrentForm);
						}
					}
					this.CurrentFormId = this.CurrentReturn.NM(num4);
					this.OpenForm(false, false);
					if (this.CurrentReturn.AA)
					{
						this.CurrentReturn.XU("Deductions");
					}
					this.app.ZX();
					// When AA is set, the main form is registered with VZ under EZ rather than
					// under its FN.
					if (this.CurrentReturn.AA)
					{
						num4 = this.CurrentReturn.EZ;
						if (this.app.TF != null)
						{
							this.app.TF.VZ(this.CurrentReturn.FK, text3, num4, CurrentForm);
						}
						int num8 = TaxApplication.AA(Convert.ToInt32(this.CurrentReturn.QF("TI", "RI")));
						int num9 = TaxApplication.AA(num4);
					}
					else if (this.app.TF != null)
					{
						this.app.TF.R(text3, num4, CurrentForm);
					}
					this.app.AX(false);
					// The silent backup leaves a _stbak copy that a later failed open can fall
					// back to.
					this.BackupFile(false);
				}
				// fileName may have been replaced by the _stbak path in the retry loop, in which
				// case that path is what is recorded.
				this.OpenFileNames.Add(fileName);
				this.app.UX();
				return true;
			}
			finally
			{
				this.app.SF(false);
			}
		}
		#endregion
		#region open an existing return from the open return dialog: public bool OpenReturn(DbDriverInterface file, UserId entry)
		/// <summary>
		/// Follows the same loading order as OpenFile, but from an open driver and entry, with no
		/// file checks, key retries or backup; only ArgumentException becomes false, other
		/// exceptions propagate after SF(false).
		/// </summary>
		public bool OpenReturn(DbDriverInterface file, UserId entry)
		{
			try
			{
				this.app.SF(true);
				
				// We need to check is this file is already opened in ST, don't allow to open more than once.
				if (this.app.TF != null) {
					if (this.app.TF.E (entry.N)) {
						this.app.SF(false);
						this.CurrentReturn.QX(TaxEngineSeverity.DefaultBackColor, MSGID.W9);
						return false;
					}
				}
				
				JZ.QF();
				this.CurrentFormId = TaxApplication.XA(file, entry);
				TaxEngineManager gLM = TaxApplication.KA(entry.N);
				// If the entry named by TI/RI is not in file.R(null), AA is cleared and ART is set
				// to "-1".
				if (gLM.XF("TI", "ART").Equals("3"))
				{
					int num = Convert.ToInt32(gLM.QF("TI", "RI"));
					UserId kQM = null;
					foreach (UserId current in file.R(null))
					{
						if (current.N == num)
						{
							kQM = current;
							break;
						}
					}
					if (kQM != null)
					{
						TaxEngineManager gLM2 = TaxApplication.ZA(TaxApplication.XA(file, kQM));
						gLM2.GA(gLM.EZ);
						gLM.GA(gLM2.EZ);
					}
					else
					{
						gLM.AA = false;
						gLM.BU("TI", "ART", "-1");
					}
				}
				TaxApplication.AA(entry.N);
				this.app.ZX();
				string text2 = this.CurrentReturn.QF("TI", "FN")+ " " + this.CurrentReturn.QF("TI", "YEND");
				this.app.KX("TaxCycle Studio Services Work Paper - " + text2);
				int num3 = Convert.ToInt32(this.CurrentReturn.QF("TI", "FN"));
				if (this.CurrentReturn.AA)
				{
					int fa = this.CurrentReturn.FA;
					// An FA of -1 skips the form of the return numbered FA and clears AA, so the
					// rest runs as a single return.
					if (fa != -1)
					{
						string text3 = this.CurrentReturn.QF(fa, "TI", "FN")+ " " + this.CurrentReturn.QF(fa, "TI", "YEND");
						int num4 = Convert.ToInt32(this.CurrentReturn.QF(fa, "TI", "FN"));
						this.CurrentFormId = this.CurrentReturn.NM(num4);
						if (Convert.ToInt32(this.CurrentReturn.QF("TI", "RI")) != num3)
						{
							CurrentReturn.BU("TI", "RI", num3);
						}
						this.OpenForm(false, false);
						if (this.app.TF != null)
						{
							this.app.TF.R(text3, num4, CurrentForm);
						}
						CurrentForm.PWZ = false;
					}
					else
					{
						this.CurrentReturn.AA = false;
					}
				}
				this.CurrentFormId = this.CurrentReturn.NM(num3);
				this.OpenForm(false, false);
				if (this.CurrentReturn.AA)
				{
					num3 = this.CurrentReturn.EZ;
					if (this.app.TF != null)
					{
						this.app.TF.VZ(this.CurrentReturn.FK, text2, num3, CurrentForm);
					}
					int fa = TaxApplication.AA(Convert.ToInt32(this.CurrentReturn.QF("TI", "RI")));
					int fb = TaxApplication.AA(num3);
				}
				else if (this.app.TF != null)
				{
					this.app.TF.R(text2, num3, CurrentForm);
				}
				// PWZ is cleared on the processor left in CurrentForm after each OpenForm call.
				CurrentForm.PWZ =  false;
				
				return true;
			}
			catch (ArgumentException)
			{
				return false;
			}
			finally
			{
				this.app.SF(false);
			}
		}
		#endregion
		
		/// <summary>
		/// Both helpers return only the exception message unless the language is XX, in which case
		/// guidance text comes before it.
		/// </summary>
		internal static string GetLicenseErrorDetails(Exception error)
		{
			if (TaxApplication.taxFormLanguage != TaxFormLanguage.XX)
			{
				return "\n\nMessage: " + error.Message;
			}
			return "\n\nThis occurs if the  file has been previously opened on another computer with a different operating system, version of .NET, or third-party security key. To address the issue, either or both:  Either open, create, and save a new file in EZ planner or TaxCycle, or use \"File | Save as ...\" in the work paper.\n\n        IMPORTANT! Be sure to re-connect the security key if you have changed it.\n\nMessage: " + error.Message;
		}
		
		internal static string GetAccessErrorDetails(Exception error)
		{
			if (TaxApplication.taxFormLanguage != TaxFormLanguage.XX)
			{
				return "\n\nMessage: " + error.Message;
			}
			return "\n\nIf the return is already open, please close and retry.\nNote: If the same error appears, move the file to another location and retry.\n\nMessage: " + error.Message;
		}
		
		#region Disposal and close functions
		/// <summary>
		/// Does nothing unless TI/FN is non-empty and non-zero and TI/YEND is non-empty; for
		/// example FN "0" returns at once.
		/// </summary>
		public void NewReturn()
		{
			int num = this.CurrentReturn.QF("TI", "FN").ToString().Length == 0 ? 0 : Convert.ToInt32(this.CurrentReturn.QF("TI", "FN"));
			if (this.CurrentReturn.QF("TI", "FN").ToString().Length == 0  || ( this.CurrentReturn.QF("TI", "YEND").ToString().Length == 0 || num == 0))
			{
				return;
			}
			try
			{
				JZ.QF();
				this.app.SF(true);
				this.app.ZX();
				double num2 = 0.0;
				// With AA set and FA not -1, the return numbered FA is built as a new form first,
				// its DEDTI value kept in num2 and ACTIVEFORM set on it; when FA is -1, QA is
				// called instead.
				if (this.CurrentReturn.AA)
				{
					int num3 = this.CurrentReturn.FA;
					if (num3 != -1)
					{
						string text = this.CurrentReturn.QF(num3, "TI", "FN")+ " " + this.CurrentReturn.QF(num3, "TI", "YEND");
						int num4 = Convert.ToInt32(this.CurrentReturn.QF(num3, "TI", "FN"));
						int cc = this.CurrentReturn.NM(num4);
						// A zero TI/RI is filled with the main FN before that form is built.
						if (Convert.ToInt32(this.CurrentReturn.QF("TI", "RI")) == 0)
						{
							CurrentReturn.BU("TI", "RI", num);
						}
						this.CurrentForm = this.CreateForm(true, num3, false);
						this.app.TF.R(text, num4, this.CurrentForm);
						num2 = this.CurrentReturn.AF("DEDTI", "DEDTI");
						this.CurrentForm.QKZ(true);
						this.CurrentReturn.BU("CLIENT", "ACTIVEFORM", TaxFormProcessor.MGZ);
					}
					else
					{
						this.CurrentReturn.QA();
					}
				}
				int num6 = this.CurrentReturn.NM(num);
				// num2, which is 0 unless a form was built for the return numbered FA, is stored
				// as DEDTIMAX before the main form is built.
				if (this.CurrentReturn.AA)
				{
					this.CurrentReturn.BU("TI", "DEDTIMAX", num2);
				}
				this.OpenForm(true, false);
				string text3 = this.CurrentReturn.QF("TI", "FN")+ " " + this.CurrentReturn.QF("TI", "YEND");
				this.CurrentReturn.BU("CLIENT", "ACTIVEFORM", TaxFormProcessor.MGZ);
				// NEW RETURN is added to the title only when IF is false.
				this.app.KX((this.app.IF ? "TaxCycle Studio Services Work Paper - " : "TaxCycle Studio Services Work Paper - NEW RETURN - ") + text3);
				this.CurrentReturn.UK();
				if (this.CurrentReturn.AA)
				{
					this.CurrentReturn.XA.UK();
					this.app.TF.VZ(this.CurrentReturn.FK, text3, num, this.CurrentForm);
				}
				else
				{
					this.app.TF.R(text3, num, this.CurrentForm);
				}
				// GKZ(true) runs only when QLZ is false on the main processor.
				if (!this.CurrentForm.QLZ)
				{
					this.CurrentForm.GKZ(true);
				}
				this.app.AX(true);
				// After AX, DEDTIMAX is also written to the return numbered FA, and QKZ(true) runs
				// only if the main DEDTI exceeds num2: 1500 against 1200 triggers it, while equal
				// values do not.
				if (this.CurrentReturn.AA)
				{
					double num7 = this.CurrentReturn.AF("DEDTI", "DEDTI");
					this.CurrentReturn.BU(this.CurrentReturn.FA, "TI", "DEDTIMAX", num2);
					if (num7 > num2)
					{
						this.CurrentForm.QKZ(true);
					}
				}
				// XU("STE") runs when either INT_7 or INT_4 is positive.
				if (this.CurrentReturn.SF("STE", "INT_7") > 0.0 || this.CurrentReturn.SF("STE", "INT_4") > 0.0)
				{
					this.CurrentReturn.XU("STE");
				}
				this.app.UX();
			}
			finally
			{
				this.app.SF(false);
			}
		}	
		#endregion	
	}
}

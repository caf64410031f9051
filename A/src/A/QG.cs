/*
 * Routes link and button keys raised on form pages to page actions, and copies attachment tables
 * from a return to the return in its SpouseEngineMgr. Q compares the key K with a chain of KE.K
 * values and runs the first branch that matches. Each branch either drives the IFormLinkDriver
 * page, calls a form processor on the current return, or calls K, A or M in this class.
 * Statement-based branches read their index from the SSX passed in Z. A key that matches no branch
 * goes first to ShowAdditionalInfo and then to AddTaxForm.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using static ZenleRex.TaxEngine2021.TaxDataRep;

namespace A
{
	public class QG
	{
		/// <summary>
		/// This reads TaxApplication.PK on every use and is never cached, so each branch of Q acts on
		/// whichever return is current at that moment.
		/// </summary>
		private static TaxEngineManager ActiveReturn
		{
			get
			{
				return TaxApplication.CurrentEngineManager;
			}
		}

		/// <summary>
		/// Uses an open tolerance band of ±1e-06, so an exactly 1e-06 value counts as non-zero. Q
		/// relies on this instead of == 0 because GetValue returns a double.
		/// </summary>
		private static bool IsZero(double value)
		{
			return value > -1e-06 && value < 1e-06;
		}

		/// <summary>
		/// Copies each non-null cell of the FS12Att rows in V into the spouse return through
		/// SetData, using each row's Seq as the row id, and then copies the M and U header fields.
		/// Any exception ends the copy without a message, and values already written stay in the
		/// target. Cells that are null in the source are skipped, so the target keeps its own
		/// values for them.
		/// </summary>
		public static void K(TaxEngineManager V)
		{
			try
			{
				TaxEngineManager target = V.SpouseEngineMgr;
				// Both headers come from row 0 of each FS12 table. If either table has no row,
				// this throws before anything is copied and the catch ends the method.
				FS12Row sourceHeader = ((DataTable)V.DataCache.FS12).Rows[0] as FS12Row;
				FS12Row targetHeader = ((DataTable)target.DataCache.FS12).Rows[0] as FS12Row;
				foreach (FS12AttRow currentDataRow in ((DataTable)V.DataCache.FS12Att).Rows)
				{
					// Rows without a Seq have no row id to write to, so they are not copied.
					if (currentDataRow.IsNull("Seq"))
					{
						continue;
					}
					int rowId = (int)currentDataRow.Seq;
					foreach (DataColumn dataColumn in ((DataTable)V.DataCache.FS12Att).Columns)
					{
						// These two columns are never copied. A and M skip the same two KE.K keys.
						if (!dataColumn.ColumnName.Equals(KE.K(143386)) && !dataColumn.ColumnName.Equals(KE.K(54603)))
						{
							if (!((DataRow)currentDataRow).IsNull(dataColumn))
							{
								// The target is written through SetData and not through its
								// DataTable, with rowId taken from the source's Seq. Source row
								// Seq 3 updates row 3 in the target.
								target.SetData(KE.K(290474), dataColumn.ColumnName, rowId, ((DataRow)currentDataRow)[dataColumn]);
							}
						}
					}
				}
				// The header fields are copied only after the attachment loop finishes, so an
				// exception in the loop leaves the target header unchanged.
				targetHeader.M = sourceHeader.M;
				targetHeader.U = sourceHeader.U;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Does the same as K, but reads from the PS12 and PS12Att tables and writes under the
		/// KE.K(290489) key. Afterwards the target's M gets the source's M, and the target's L gets
		/// the source's N.
		/// </summary>
		public static void A(TaxEngineManager V)
		{
			try
			{
				TaxEngineManager target = V.SpouseEngineMgr;
				PS12Row sourceHeader = ((DataTable)V.DataCache.PS12).Rows[0] as PS12Row;
				PS12Row targetHeader = ((DataTable)target.DataCache.PS12).Rows[0] as PS12Row;
				foreach (PS12AttRow currentDataRow in ((DataTable)V.DataCache.PS12Att).Rows)
				{
					if (currentDataRow.IsNull("Seq"))
					{
						continue;
					}
					int rowId = (int)currentDataRow.Seq;
					foreach (DataColumn dataColumn in ((DataTable)V.DataCache.PS12Att).Columns)
					{
						if (dataColumn.ColumnName.Equals(KE.K(143386)) || dataColumn.ColumnName.Equals(KE.K(54603)))
						{
							continue;
						}
						if (!((DataRow)currentDataRow).IsNull(dataColumn))
						{
							target.SetData(KE.K(290489), dataColumn.ColumnName, rowId, ((DataRow)currentDataRow)[dataColumn]);
						}
					}
				}
				targetHeader.M = sourceHeader.M;
				targetHeader.L = sourceHeader.N;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Reads the FS12Att rows of V and writes their non-null cells back into V itself under the
		/// KE.K(290489) key used by A, with no second return involved. Exceptions are swallowed
		/// here as well.
		/// </summary>
		public static void M(TaxEngineManager V)
		{
			try
			{
				foreach (FS12AttRow currentDataRow in ((DataTable)V.DataCache.FS12Att).Rows)
				{
					if (currentDataRow.IsNull("Seq"))
					{
						continue;
					}
					int rowId = (int)currentDataRow.Seq;
					foreach (DataColumn dataColumn in ((DataTable)V.DataCache.FS12Att).Columns)
					{
						if (dataColumn.ColumnName.Equals(KE.K(143386)) || dataColumn.ColumnName.Equals(KE.K(54603)))
						{
							continue;
						}
						if (!((DataRow)currentDataRow).IsNull(dataColumn))
						{
							V.SetData(KE.K(290489), dataColumn.ColumnName, rowId, ((DataRow)currentDataRow)[dataColumn]);
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Maps a statement index in bands of six to a label with a number from 1 to 6. For
		/// example, VD 7 falls in the second band and gives 7 − 5 = 2, and VD 23 gives 23 − 17 = 6.
		/// </summary>
		private static string GetIncomeSectionName(SSX statement)
		{
			if (statement.VD < 6)
			{
				return KE.K(290504) + (statement.VD + 1).ToString() + KE.K(148309);
			}
			if (statement.VD < 12)
			{
				return KE.K(290527) + (statement.VD - 5).ToString() + KE.K(148309);
			}
			if (statement.VD < 18)
			{
				return KE.K(290552) + (statement.VD - 11).ToString() + KE.K(148309);
			}
			if (statement.VD < 24)
			{
				return KE.K(290577) + (statement.VD - 17).ToString() + KE.K(148309);
			}
			// An index of 24 or above matches no band and gets an empty label.
			return "";
		}

		/// <summary>
		/// Acts on the key K for the page V. Z carries the clicked item, cast to SSX or WCX by the
		/// branches that need it. The order of the comparisons matters, because only the first
		/// equal key runs.
		/// </summary>
		public static void Q(IFormLinkDriver V, object Z, string K)
		{
			// This title and message pair is shown as an information notice only after a copy
			// processor reports success.
			string text = KE.K(290590);
			string text2 = KE.K(290760);
			if (K == KE.K(290986))
			{
				V.T1Page(0);
			}
			else if (K == KE.K(290995))
			{
				V.T1Page(1);
			}
			else if (K == KE.K(291004))
			{
				V.T1Page(2);
			}
			else if (K == KE.K(291013))
			{
				V.T1Page(3);
			}
			else if (K == KE.K(291022))
			{
				try
				{
					// The busy cursor is set inside try, so the finally block resets it even when
					// the confirm dialog or the copy throws.
					V.SetCursor(true);
					SSX statement = Z as SSX;
					if (statement != null)
					{
						int index = statement.VD;
						// A negative index is clamped to 0 for both the label and the TaxFormT776Processor.TGK
						// call, so the first statement is used.
						if (index < 0)
						{
							index = 0;
						}
						if (V.ConfirmCopy(KE.K(292128) + (index + 1).ToString() + KE.K(148309)))
						{
							// The copy is skipped when the user declines, and nothing is shown
							// when the processor returns false.
							if (TaxFormT776Processor.CopyToSpouceReturn(ActiveReturn, index))
							{
								V.ShowError(text, text2, TaxEngineSeverity.Information);
							}
						}
					}
				}
				finally
				{
					V.SetCursor(false);
				}
			}
			else if (K == KE.K(291039))
			{
				try
				{
					V.SetCursor(true);
					SSX statement = Z as SSX;
					if (statement != null)
					{
						// The confirm label comes from GetIncomeSectionName, so its number
						// restarts at 1 in each band of six statements.
						if (V.ConfirmCopy(GetIncomeSectionName(statement)))
						{
							if (TaxFormT2124Processor.CopyToSpouceReturn(ActiveReturn, statement.VD))
							{
								V.ShowError(text, text2, TaxEngineSeverity.Information);
							}
						}
					}
				}
				finally
				{
					V.SetCursor(false);
				}
			}
			else if (K == KE.K(291058))
			{
				try
				{
					V.SetCursor(true);
					SSX statement = Z as SSX;
					if (statement != null)
					{
						int index = statement.VD;
						// Unlike the T776 branch, this index is not clamped before it is used in
						// the label and the copy.
						if (V.ConfirmCopy(KE.K(292139) + (index + 1).ToString() + KE.K(148309)))
						{
							if (TaxFormT2042Processor.CopyToSpouceReturn(ActiveReturn, index))
							{
								V.ShowError(text, text2, TaxEngineSeverity.Information);
							}
						}
					}
				}
				finally
				{
					V.SetCursor(false);
				}
			}
			else if (K == KE.K(291077))
			{
				try
				{
					V.SetCursor(true);
					// The label switches to a second text when the form language is French. Any
					// other language gets the first text.
					string section = KE.K(292152);
					if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
					{
						section = KE.K(292171);
					}
					if (V.ConfirmCopy(section))
					{
						QG.K(ActiveReturn);
					}
				}
				finally
				{
					V.SetCursor(false);
				}
			}
			else if (K == KE.K(291090))
			{
				try
				{
					V.SetCursor(true);
					string section = KE.K(292152);
					if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
					{
						section = KE.K(292171);
					}
					if (V.ConfirmCopy(section))
					{
						A(ActiveReturn);
					}
				}
				finally
				{
					V.SetCursor(false);
				}
			}
			else if (K == KE.K(291103))
			{
				try
				{
					V.SetCursor(true);
					// M runs with no confirmation, unlike the K and A branches.
					M(ActiveReturn);
				}
				finally
				{
					V.SetCursor(false);
				}
			}
			else if (K == KE.K(291122))
			{
				try
				{
					V.SetCursor(true);
					SSX statement = Z as SSX;
					if (statement != null)
					{
						// The label is picked from the statement type, and the same type is
						// compared again after confirmation to choose which processor's ClearForm
						// runs.
						string section = "";
						string statementType = statement.OL;
						if (statementType == KE.K(292194))
						{
							section = KE.K(292246);
						}
						else if (statementType == KE.K(292207))
						{
							section = KE.K(292207);
						}
						else if (statementType == KE.K(14290))
						{
							section = GetIncomeSectionName(statement);
						}
						else if (statementType == KE.K(292216))
						{
							section = KE.K(292139) + (statement.VD + 1).ToString() + KE.K(148309);
						}
						else if (statementType == KE.K(292231))
						{
							section = KE.K(292255);
						}
						if (V.ConfirmClear(section))
						{
							// statement.OL is read again after the dialog, so the clear follows
							// the type at that moment.
							statementType = statement.OL;
							if (statementType == KE.K(292194))
							{
								TaxFormT776Processor.ClearForm(ActiveReturn, statement.VD);
							}
							else if (statementType == KE.K(292207))
							{
								TaxFormT777Processor.ClearForm(ActiveReturn, statement.VD);
							}
							else if (statementType == KE.K(14290))
							{
								TaxFormT2124Processor.ClearForm(ActiveReturn, statement.VD);
							}
							else if (statementType == KE.K(292216))
							{
								TaxFormT2042Processor.ClearForm(ActiveReturn, statement.VD);
							}
							else if (statementType == KE.K(292231))
							{
								// This type always clears index 0, whatever VD holds.
								TaxFormT1163Processor.ClearForm(ActiveReturn, 0);
							}
						}
					}
				}
				finally
				{
					V.SetCursor(false);
				}
			}
			else if (K == KE.K(290474))
			{
				V.ShowFS12Att();
			}
			else if (K == KE.K(291133))
			{
				V.ShowFS3Att();
			}
			else if (K == KE.K(291152))
			{
				V.ShowDetailedAmount(KE.K(292266), KE.K(292285), KE.K(292332));
			}
			else if (K == KE.K(291161))
			{
				V.ShowDetailedAmount(KE.K(292407), KE.K(292430), KE.K(292465));
			}
			else if (K == KE.K(16992))
			{
				// Each key in this run maps to a fixed slip index passed to gotoTSlip, from 0 to
				// 17.
				V.gotoTSlip(0);
			}
			else if (K == KE.K(190366))
			{
				V.gotoTSlip(1);
			}
			else if (K == KE.K(104728))
			{
				V.gotoTSlip(2);
			}
			else if (K == KE.K(104735))
			{
				V.gotoTSlip(3);
			}
			else if (K == KE.K(104742))
			{
				V.gotoTSlip(4);
			}
			else if (K == KE.K(104753))
			{
				V.gotoTSlip(5);
			}
			else if (K == KE.K(104764))
			{
				V.gotoTSlip(6);
			}
			else if (K == KE.K(104773))
			{
				V.gotoTSlip(7);
			}
			else if (K == KE.K(104790))
			{
				V.gotoTSlip(8);
			}
			else if (K == KE.K(190375))
			{
				V.gotoTSlip(9);
			}
			else if (K == KE.K(104803))
			{
				V.gotoTSlip(10);
			}
			else if (K == KE.K(190390))
			{
				V.gotoTSlip(11);
			}
			else if (K == KE.K(104808))
			{
				V.gotoTSlip(12);
			}
			else if (K == KE.K(104819))
			{
				V.gotoTSlip(13);
			}
			else if (K == KE.K(104723))
			{
				V.gotoTSlip(14);
			}
			else if (K == KE.K(13984))
			{
				V.gotoTSlip(15);
			}
			else if (K == KE.K(190401))
			{
				V.gotoTSlip(16);
			}
			else if (K == KE.K(117731))
			{
				V.gotoTSlip(17);
			}
			else if (K == KE.K(104912))
			{
				// Each key in this run maps to a fixed index for gotoRL.
				V.gotoRL(0);
			}
			else if (K == KE.K(121413))
			{
				V.gotoRL(1);
			}
			else if (K == KE.K(121420))
			{
				V.gotoRL(2);
			}
			else if (K == KE.K(121427))
			{
				V.gotoRL(3);
			}
			else if (K == KE.K(121434))
			{
				V.gotoRL(4);
			}
			else if (K == KE.K(121441))
			{
				V.gotoRL(5);
			}
			else if (K == KE.K(190425))
			{
				V.gotoRL(6);
			}
			else if (K == KE.K(190432))
			{
				V.gotoRL(7);
			}
			else if (K == KE.K(190439))
			{
				V.gotoRL(8);
			}
			else if (K == KE.K(121448))
			{
				V.gotoRL(9);
			}
			else if (K == KE.K(121457))
			{
				V.gotoRL(10);
			}
			else if (K == KE.K(190448))
			{
				V.gotoRL(11);
			}
			else if (K == KE.K(190457))
			{
				V.gotoRL(12);
			}
			else if (K == KE.K(121466))
			{
				V.gotoRL(13);
			}
			else if (K == KE.K(121475))
			{
				V.gotoRL(15);
			}
			else if (K == KE.K(190475))
			{
				V.gotoRL(16);
			}
			else if (K == KE.K(190466))
			{
				V.gotoRL(97);
			}
			else if (K == KE.K(190484))
			{
				V.gotoRL(99);
			}
			else if (K == KE.K(291174))
			{
				V.StartWizard();
			}
			else if (K == KE.K(291185))
			{
				V.ShowT1Line104();
			}
			else if (K == KE.K(192661))
			{
				V.ShowTslipForm(KE.K(192661));
			}
			else if (K == KE.K(291204))
			{
				V.ShowT1Line130();
			}
			else if (K == KE.K(291223))
			{
				V.ShowT1Line115();
			}
			else if (K == KE.K(168921))
			{
				// Checked in priority order. A checked box opens the line directly. Otherwise
				// linked returns get a review notice through ShowReviewMessage with the section
				// key KE.K(168794). Otherwise a tax form is added.
				if (ActiveReturn.IsChecked(KE.K(168794), KE.K(19693)))
				{
					V.ShowT1Line6802();
				}
				else if (ActiveReturn.IsLinkedReturns)
				{
					ShowReviewMessage(V, KE.K(168794), KE.K(168921));
				}
				else
				{
					V.AddTaxForm(KE.K(292496));
				}
			}
			else if (K == KE.K(291242))
			{
				ZenleRex.T1AdditionalInputManager.Show_T1163_L9896();
			}
			else if (K == KE.K(172763))
			{
				V.ShowLRCodes();
			}
			else if (K == KE.K(291263))
			{
				ZenleRex.T1AdditionalInputManager.Show_T1032LineM();
			}
			else if (K == KE.K(291274))
			{
				ZenleRex.T1AdditionalInputManager.Show_ForeignInc();
			}
			else if (K == KE.K(291285))
			{
				// The pension optimizer opens only for linked returns with the box checked. Each
				// failing condition shows its own message.
				if (!ActiveReturn.IsLinkedReturns)
				{
					V.ShowError(BZM.L(MSGID.FeatureNotAvailable));
				}
				else if (ActiveReturn.IsChecked(KE.K(168794), KE.K(272649)))
				{
					V.ShowPensionOptimizer(true);
				}
				else
				{
					V.ShowError(BZM.L(MSGID.RequiredInformationMissing));
				}
			}
			else if (K == KE.K(291298))
			{
				V.AddTaxForm(KE.K(292496));
			}
			else if (K == KE.K(19684))
			{
				if (!ActiveReturn.IsLinkedReturns)
				{
					V.ShowError(BZM.L(MSGID.FeatureNotAvailable));
				}
				else if (ActiveReturn.IsChecked(KE.K(19684), KE.K(292501)) && ActiveReturn.GetValue(KE.K(19684), KE.K(271408)) > 0d)
				{
					V.ShowPensionOptimizer(false);
				}
				else
				{
					V.ShowError(BZM.L(MSGID.NoAmountEntered));
				}
			}
			else if (K == KE.K(291305))
			{
				ZenleRex.T1AdditionalInputManager.Show_Line207();
			}
			else if (K == KE.K(291324))
			{
				ZenleRex.T1AdditionalInputManager.Show_Line256();
			}
			else if (K == KE.K(291343))
			{
				V.ShowMedicaExp();
			}
			else if (K == KE.K(189228))
			{
				V.ShowRRSP();
			}
			else if (K == KE.K(291350))
			{
				ZenleRex.T1AdditionalInputManager.Show_Line252();
			}
			else if (K == KE.K(291359))
			{
				V.ShowDEPS();
			}
			else if (K == KE.K(192681))
			{
				V.ShowMovingExpenses();
			}
			else if (K == KE.K(291368))
			{
				V.ShowFT777();
			}
			else if (K == KE.K(192725))
			{
				V.ShowFT776();
			}
			else if (K == KE.K(192736))
			{
				V.ShowTP128();
			}
			else if (K == KE.K(291379))
			{
				V.ShowFT2042();
			}
			else if (K == KE.K(15633))
			{
				// The arguments 0, 6, 12, 18 and 24 match the starts of the statement bands used
				// in GetIncomeSectionName and in the branch that picks the income type.
				V.ShowFT2124(0);
			}
			else if (K == KE.K(291392))
			{
				V.ShowFT2124(24);
			}
			else if (K == KE.K(15646))
			{
				V.ShowFT2124(6);
			}
			else if (K == KE.K(15661))
			{
				V.ShowFT2124(12);
			}
			else if (K == KE.K(15674))
			{
				V.ShowFT2124(18);
			}
			else if (K == KE.K(291405))
			{
				// The method returns silently when no name is picked, so an empty or null name
				// changes nothing.
				string fileName = V.PickDependantName();
				if (string.IsNullOrEmpty(fileName))
				{
					return;
				}
				int id = -1;
				// Scans the table in order and takes the id of the first row whose A equals the
				// picked name and whose QK() is false. The value -1 means no match.
				foreach (DataRow dataRow in ActiveReturn.GetTable(KE.K(196094)).Rows)
				{
					LQA currentDataRow = dataRow as LQA;
					if (currentDataRow != null && !currentDataRow.QK() && currentDataRow.A.Length != 0 && currentDataRow.A.Equals(fileName))
					{
						id = currentDataRow.K;
						break;
					}
				}
				if (id == -1)
				{
					return;
				}
				SSX statement = Z as SSX;
				// The error about the missing statement appears only after a name has been picked
				// and matched.
				if (statement == null)
				{
					V.ShowError(KE.K(292512), KE.K(292599), TaxEngineSeverity.Error);
				}
				else
				{
					PersonDataLinker.ApplyPerson(statement, id);
				}
			}
			else if (K == KE.K(291416))
			{
				SSX statement = Z as SSX;
				if (statement != null)
				{
					PersonDataLinker.ClearPerson(statement);
				}
			}
			else if (K == KE.K(291427))
			{
				ZenleRex.T1AdditionalInputManager.Show_T778EarnedIncome();
			}
			else if (K == KE.K(291440))
			{
				ZenleRex.T1AdditionalInputManager.Show_Line232();
			}
			else if (K == KE.K(291459))
			{
				ZenleRex.T1AdditionalInputManager.Show_Line251();
			}
			else if (K == KE.K(291478))
			{
				ZenleRex.T1AdditionalInputManager.Show_Line129();
			}
			else if (K == KE.K(291497))
			{
				V.ShowDonations();
			}
			else if (K == KE.K(291512))
			{
				SSX statement = Z as SSX;
				V.ListSelection(ListSelectionType.TPS, statement.OL, statement.PL, statement.ZD);
			}
			else if (K == KE.K(291519))
			{
				SSX statement = Z as SSX;
				V.ListSelection(ListSelectionType.NAICS, statement.OL, statement.PL, statement.VD);
			}
			else if (K == KE.K(291530))
			{
				ZenleRex.T1AdditionalInputManager.Show_ForeignInc();
			}
			else if (K == KE.K(291543))
			{
				ZenleRex.T1AdditionalInputManager.Show_ForeignBInc();
			}
			else if (K == KE.K(291558))
			{
				V.ShowLogging();
			}
			else if (K == KE.K(291571))
			{
				ZenleRex.T1AdditionalInputManager.Show_PiorCapitalGains();
			}
			else if (K == KE.K(291584))
			{
				SSX statement = Z as SSX;
				if (statement != null)
				{
					ZenleRex.T1AdditionalInputManager.Show_BusInc(statement.VD);
				}
			}
			else if (K == KE.K(291597))
			{
				SSX statement = Z as SSX;
				if (statement != null)
				{
					// Bands: VD below 6 or from 24 up gives business income, 6 to 11 gives
					// commission, 18 to 23 gives fishing. VD 15 falls in 12 to 17 and gets the
					// not-supported message.
					if (statement.VD < 6 || statement.VD >= 24)
					{
						ZenleRex.T1AdditionalInputManager.Show_BusinessInc(statement.VD);
					}
					else if (statement.VD < 12)
					{
						ZenleRex.T1AdditionalInputManager.Show_CommInc(statement.VD);
					}
					else if (statement.VD >= 18)
					{
						ZenleRex.T1AdditionalInputManager.Show_FishingInc(statement.VD);
					}
					else
					{
						V.ShowError(BZM.L(MSGID.StatementTypeNotSupported));
					}
				}
			}
			else if (K == KE.K(291610))
			{
				SSX statement = Z as SSX;
				if (statement != null)
				{
					// Only statement indexes of 12 or above are accepted here. Lower ones show the
					// not-allowed message.
					if (statement.VD >= 12)
					{
						ZenleRex.T1AdditionalInputManager.Show_ProfesionalInc(statement.VD);
					}
					else
					{
						V.ShowError(BZM.L(MSGID.StatementTypeNotAllowed));
					}
				}
			}
			else if (K == KE.K(291623))
			{
				SSX statement = Z as SSX;
				if (statement != null)
				{
					ZenleRex.T1AdditionalInputManager.ShowAdditionalInfo(KE.K(291623), statement.VD);
				}
			}
			else if (K == KE.K(291634))
			{
				SSX statement = Z as SSX;
				if (statement != null)
				{
					ZenleRex.T1AdditionalInputManager.Show_T777Line37(statement.VD);
				}
			}
			else if (K == KE.K(291655))
			{
				SSX statement = Z as SSX;
				if (statement != null)
				{
					ZenleRex.T1AdditionalInputManager.Show_T777Line18(statement.VD);
				}
			}
			else if (K == KE.K(291670))
			{
				SSX statement = Z as SSX;
				if (statement != null)
				{
					ZenleRex.T1AdditionalInputManager.Show_T777Line17(statement.VD);
				}
			}
			else if (K == KE.K(291685))
			{
				SSX statement = Z as SSX;
				if (statement != null)
				{
					ZenleRex.T1AdditionalInputManager.Show_T777_Line25(statement.VD);
				}
			}
			else if (K == KE.K(291700))
			{
				SSX statement = Z as SSX;
				if (statement != null)
				{
					// The shown number is one-based, so VD 0 is reported as 1.
					V.ShowError(BZM.N(MSGID.StatementNumberInfo, Convert.ToString(statement.VD + 1)));
				}
			}
			else if (K == KE.K(291719))
			{
				SSX statement = Z as SSX;
				if (statement != null)
				{
					// The number restarts in each band: VD 7 gives 1 + 1 = 2 with the second kind,
					// and VD 14 gives 1 + 2 = 3 with the third kind. Every index from 12 up uses
					// the third kind.
					int number = 1;
					string kind = KE.K(292636);
					if (statement.VD < 6)
					{
						number += statement.VD;
					}
					else if (statement.VD < 12)
					{
						number += statement.VD - 6;
						kind = KE.K(292643);
					}
					else
					{
						number += statement.VD - 12;
						kind = KE.K(292650);
					}
					V.ShowError(BZM.B(MSGID.StatementTypeInfo, Convert.ToString(number), kind));
				}
			}
			else if (K == KE.K(291736))
			{
				SSX statement = Z as SSX;
				if (statement != null)
				{
					ZenleRex.T1AdditionalInputManager.Show_L8230(statement.VD);
				}
			}
			else if (K == KE.K(291747))
			{
				SSX statement = Z as SSX;
				if (statement != null)
				{
					ZenleRex.T1AdditionalInputManager.Show_TP128L246(statement.VD);
				}
			}
			else if (K == KE.K(291766))
			{
				SSX statement = Z as SSX;
				if (statement != null)
				{
					ZenleRex.T1AdditionalInputManager.Show_TP128L346(statement.VD);
				}
			}
			else if (K == KE.K(291785))
			{
				ZenleRex.T1AdditionalInputManager.Show_Line212();
			}
			else if (K == KE.K(291794))
			{
				ZenleRex.T1AdditionalInputManager.Show_Line249();
			}
			else if (K == KE.K(291803))
			{
				ZenleRex.T1AdditionalInputManager.Show_T936Line11();
			}
			else if (K == KE.K(291824))
			{
				ZenleRex.T1AdditionalInputManager.Show_T936Line12();
			}
			else if (K == KE.K(291845))
			{
				V.ShowNLInsert();
			}
			else if (K == KE.K(291862))
			{
				V.MaritalStatusChange();
			}
			else if (K == KE.K(291873))
			{
				bool flag = true;
				// The flag turns false when the first value equals either of two keys. It then
				// blocks both the income prompt and the table refresh below.
				string value = ActiveReturn.GetData(KE.K(72), KE.K(89)).ToString();
				if (value.Equals(KE.K(21370)) || value.Equals(KE.K(21373)))
				{
					flag = false;
				}
				value = ActiveReturn.GetData(KE.K(120653), KE.K(131)).ToString();
				// The & operator evaluates both sides, but both are plain bools here, so the
				// result is the same as &&.
				if (value.Equals(KE.K(27363)) & flag)
				{
					ZenleRex.T1AdditionalInputManager.Show_SpouceInc();
					// The dialog reopens with an error as long as the spouse income is still zero
					// by IsZero and the other field does not start with the KE.K(19954) prefix.
					while (IsZero(ActiveReturn.GetValue(KE.K(72), KE.K(117185))) && !ActiveReturn.GetData(KE.K(72), KE.K(117386)).ToString().StartsWith(KE.K(19954)))
					{
						V.ShowError(BZM.L(MSGID.SpouseIncomeRequired));
						ZenleRex.T1AdditionalInputManager.Show_SpouceInc();
					}
				}
				// The refresh depends only on the flag and runs even when the income prompt was
				// skipped.
				if (flag)
				{
					ActiveReturn.RefreshTable(KE.K(41306));
				}
			}
			else if (K == KE.K(291886))
			{
				V.ShowMBL6130();
			}
			else if (K == KE.K(291901))
			{
				V.ShowTP1Line128();
			}
			else if (K == KE.K(291922))
			{
				ZenleRex.T1AdditionalInputManager.Show_Netfile5347();
			}
			else if (K == KE.K(291945))
			{
				SSX statement = Z as SSX;
				if (statement != null)
				{
					ShowReviewMessage(V, statement.OL, statement.PL);
				}
			}
			else if (K == KE.K(291954))
			{
				ShowReviewMessage(V, KE.K(72), KE.K(117426));
			}
			else if (K == KE.K(291961))
			{
				ZenleRex.T1AdditionalInputManager.Show_FS10Line1();
			}
			else if (K == KE.K(291980))
			{
				ZenleRex.T1AdditionalInputManager.Show_FS10Line3();
			}
			else if (K == KE.K(291999))
			{
				ZenleRex.T1AdditionalInputManager.Show_FS10Line9();
			}
			else if (K == KE.K(292018))
			{
				ZenleRex.T1AdditionalInputManager.Show_FS10Line379();
			}
			else if (K == KE.K(292035))
			{
				ZenleRex.T1AdditionalInputManager.Show_SK_SPP();
			}
			else if (K == KE.K(292048))
			{
				ZenleRex.T1AdditionalInputManager.Show_L6835();
			}
			else if (K == KE.K(292059))
			{
				SSX statement = Z as SSX;
				if (statement == null)
				{
					return;
				}
				// The statement's PL picks one of three actions. A PL that matches none of them
				// does nothing.
				if (statement.PL.Equals(KE.K(292657)))
				{
					ActiveReturn.SetData(KE.K(292059), KE.K(292672), ActiveReturn.GetData(KE.K(72), KE.K(116997)));
					ActiveReturn.SetData(KE.K(292059), KE.K(292683), ActiveReturn.GetData(KE.K(72), KE.K(117016)));
				}
				else if (statement.PL.Equals(KE.K(292694)))
				{
					try
					{
						// The file is looked for in the tax file save directory. When it is
						// missing, the import is skipped, but the name step below still runs.
						string path = ZenleRex.TaxEngine2021.ApplicationStorage.TaxFileSaveDir + KE.K(292705);
						if (File.Exists(path))
						{
							// Cloning copies the table's schema without its rows, so ReadXml fills
							// a separate table and the return is changed only through SetData
							// below.
							DataTable dataTable = ((DataTable)ActiveReturn.GetTable(KE.K(292059))).Clone();
							XmlReaderSettings settings = new XmlReaderSettings();
							// DTD processing is prohibited and no resolver is set, so the reader
							// neither processes DTDs nor resolves external resources while it
							// loads the file.
							settings.DtdProcessing = DtdProcessing.Prohibit;
							settings.XmlResolver = null;
							using (XmlReader reader = XmlReader.Create(path, settings))
							{
								dataTable.ReadXml(reader);
							}
							// Columns in the exclusion list are never imported. These include the
							// two columns this branch fills itself from the return.
							foreach (DataColumn dataColumn in dataTable.Columns)
							{
								if (!dataColumn.ColumnName.Equals(KE.K(54603)) && !dataColumn.ColumnName.Equals(KE.K(41886)) && !dataColumn.ColumnName.Equals(KE.K(41947)) && !dataColumn.ColumnName.Equals(KE.K(292672)) && !dataColumn.ColumnName.Equals(KE.K(292683)) && !dataColumn.ColumnName.Equals(KE.K(292750)) && !dataColumn.ColumnName.Equals(KE.K(292763)))
								{
									// Only row 0 is read. If the file holds no rows, this throws,
									// and the catch also skips the name step below.
									if (!dataTable.Rows[0].IsNull(dataColumn.ColumnName))
									{
										ActiveReturn.SetData(KE.K(292059), dataColumn.ColumnName, dataTable.Rows[0][dataColumn.ColumnName]);
									}
								}
							}
						}
						// When the middle part is empty, a single KE.K(19719) separator joins the
						// first and last parts. Otherwise the middle part gets a separator on each
						// side, giving first + sep + middle + sep + last.
						string middle = ActiveReturn.GetString(KE.K(72), KE.K(116512));
						if (middle.Length == 0)
						{
							middle = KE.K(19719);
						}
						else
						{
							middle = KE.K(19719) + middle + KE.K(19719);
						}
						ActiveReturn.SetData(KE.K(292059), KE.K(292750), (object)(ActiveReturn.GetString(KE.K(72), KE.K(19700)) + middle + ActiveReturn.GetString(KE.K(72), KE.K(19722))));
					}
					catch (Exception)
					{
					}
					// These reads are outside the try, so they run even when the import or the
					// name step failed.
					string first = ActiveReturn.GetString(KE.K(292059), KE.K(292694));
					string last = ActiveReturn.GetString(KE.K(292059), KE.K(292774));
					// Default values from ApplicationStorage.KZ fill four fields only when both of
					// these fields are empty. Any existing value in either one leaves all four
					// untouched.
					if (first.Length == 0 && last.Length == 0)
					{
						ActiveReturn.SetData(KE.K(292059), KE.K(292694), (object)ZenleRex.TaxEngine2021.ApplicationStorage.KZ(KE.K(292789)));
						ActiveReturn.SetData(KE.K(292059), KE.K(292800), (object)ZenleRex.TaxEngine2021.ApplicationStorage.KZ(KE.K(292815)));
						ActiveReturn.SetData(KE.K(292059), KE.K(292832), (object)ZenleRex.TaxEngine2021.ApplicationStorage.KZ(KE.K(292847)));
						ActiveReturn.SetData(KE.K(292059), KE.K(292774), (object)ZenleRex.TaxEngine2021.ApplicationStorage.KZ(KE.K(292864)));
					}
				}
				else if (statement.PL.Equals(KE.K(54603)))
				{
					V.FileT1013();
				}
			}
			else if (K == KE.K(163496))
			{
				V.FileT1135();
			}
			else if (K == KE.K(292070))
			{
				V.ShowCPT30();
			}
			else if (K == KE.K(271264))
			{
				V.HandleTSLIPButton(Z);
			}
			else if (K == KE.K(292081) || K == KE.K(172201))
			{
				// Either key lands here, and TaxProcessor.IJZ decides which of the two pages opens.
				if (TaxProcessor.RequireRC381(ActiveReturn, (string)null))
				{
					V.AddTaxForm(KE.K(292081));
				}
				else
				{
					V.AddTaxForm(KE.K(172201));
				}
			}
			else if (K == KE.K(292092))
			{
				V.ShowOntarioONBENHelp();
			}
			else if (K == KE.K(292101))
			{
				V.AddTaxForm(KE.K(160421));
			}
			else if (K == KE.K(292108))
			{
				WCX field = Z as WCX;
				if (field != null)
				{
					V.PrintForm(field.OL, field.PL);
				}
			}
			else if (K == KE.K(163812))
			{
				WCX field = Z as WCX;
				V.ShowT1135_AT(field.PL);
			}
			else if (K == KE.K(158886))
			{
				// When the province matches, an extra form is added before the general one. Both
				// AddTaxForm calls run in that case.
				if (ActiveReturn.ProvSymbol.Equals(KE.K(2520)))
				{
					V.AddTaxForm(KE.K(292881));
				}
				V.AddTaxForm(KE.K(273479));
			}
			else if (K == KE.K(273496))
			{
				if (ActiveReturn.ProvSymbol.Equals(KE.K(2520)))
				{
					V.AddTaxForm(KE.K(292898));
				}
				// The key itself is the form id passed to AddTaxForm.
				V.AddTaxForm(K);
			}
			else if (K == KE.K(292117))
			{
				// Any language other than French opens the second page.
				if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
				{
					V.ShowHTTPpage(KE.K(292903));
				}
				else
				{
					V.ShowHTTPpage(KE.K(293349));
				}
			}
			else
			{
				// Fallback for any other key: it is first offered to ShowAdditionalInfo, and only
				// if that returns false is it treated as a form id for AddTaxForm.
				if (!ZenleRex.T1AdditionalInputManager.ShowAdditionalInfo(K))
				{
					V.AddTaxForm(K);
				}
			}
		}

		/// <summary>
		/// The six notice helpers all follow one pattern. They show an English title and message
		/// pair when the form language is English, and a second pair for any other language.
		/// </summary>
		private static void ShowFieldNotice(IFormLinkDriver page)
		{
			string text = "";
			string text2 = "";
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
			{
				text = KE.K(293835);
				text2 = KE.K(293876);
			}
			else
			{
				text = KE.K(295344);
				text2 = KE.K(295373);
			}
			page.ShowHelpMessage(text, text2);
		}

		private static void ShowSectionNotice(IFormLinkDriver page)
		{
			string text = "";
			string text2 = "";
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
			{
				text = KE.K(296547);
				text2 = KE.K(296578);
			}
			else
			{
				text = KE.K(297846);
				text2 = KE.K(297867);
			}
			page.ShowHelpMessage(text, text2);
		}

		private static void ShowScheduleNotice(IFormLinkDriver page)
		{
			string text = "";
			string text2 = "";
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
			{
				text = KE.K(299941);
				text2 = KE.K(299970);
			}
			else
			{
				text = KE.K(300836);
				text2 = KE.K(300855);
			}
			page.ShowHelpMessage(text, text2);
		}

		private static void ShowStatementNotice(IFormLinkDriver page)
		{
			string text = "";
			string text2 = "";
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
			{
				text = KE.K(301511);
				text2 = KE.K(301550);
			}
			else
			{
				text = KE.K(302154);
				text2 = KE.K(302187);
			}
			page.ShowHelpMessage(text, text2);
		}

		private static void ShowFormNotice(IFormLinkDriver page)
		{
			string text = "";
			string text2 = "";
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
			{
				text = KE.K(302911);
				text2 = KE.K(302988);
			}
			else
			{
				text = KE.K(303514);
				text2 = KE.K(303573);
			}
			page.ShowHelpMessage(text, text2);
		}

		private static void ShowClientNotice(IFormLinkDriver page)
		{
			string text = "";
			string text2 = "";
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
			{
				text = KE.K(304053);
				text2 = KE.K(304140);
			}
			else
			{
				text = KE.K(304486);
				text2 = KE.K(304549);
			}
			page.ShowHelpMessage(text, text2);
		}

		/// <summary>
		/// Picks a notice by section. Only the KE.K(116) section also checks the field. The other
		/// sections ignore the field, and an unknown section shows nothing.
		/// </summary>
		private static void ShowReviewMessage(IFormLinkDriver page, string section, string field)
		{
			if (section == KE.K(116))
			{
				// Any other field under this section shows no notice.
				if (field == KE.K(304899))
				{
					ShowFieldNotice(page);
				}
			}
			else if (section == KE.K(168794))
			{
				ShowSectionNotice(page);
			}
			else if (section == KE.K(41396))
			{
				ShowScheduleNotice(page);
			}
			else if (section == KE.K(41473))
			{
				ShowStatementNotice(page);
			}
			else if (section == KE.K(40992))
			{
				ShowFormNotice(page);
			}
			else if (section == KE.K(72))
			{
				ShowClientNotice(page);
			}
		}
	}
}

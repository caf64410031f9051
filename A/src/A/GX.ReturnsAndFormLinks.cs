/*
 * Manages the tax returns shown by the main form: creating, opening, closing and saving returns,
 * choosing the provincial processor and form set that match a return's stored tag, and opening the
 * modal dialogs asked for through ITaxReturnsMgr and IFormLinkDriver. Creating a return (GL) adds
 * a blank return, runs the layout dialog, activates the return, builds its processor through ML
 * and UL, and adds it to the tree WZ. Opening and closing first go through JL, which may save the
 * current return or cancel the action. The fields hold the shared state: AZ is the current return
 * ID, O its processor, GZ its file path and JM the list of loaded files. UL also stores each
 * processor it builds on LX as the netfile handler.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Specialized;
using ZenleRex;
using App.Tipping;
using App.Setup;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;
using ZenleRex.TaxEngine2021;
using SeriousBit.Licensing;

namespace A
{
	public partial class GX : Form, ITaxReturnsMgr, IFormLinkDriver
	{
		/// <summary>
		/// Builds the provincial form set YZ for the active return by comparing its stored tag
		/// against each known value. The matched class gets the engine, the first leaf of NK's
		/// layout and the S by E page size, and FK gets a matching image. An unmatched tag reports
		/// an error and leaves YZ as it was, so the final block resets and downloads whatever YZ
		/// then holds.
		/// </summary>
		protected void RQ()
		{
			string stateTag = this.LX.GetData(KE.K(72), KE.K(117046)).ToString();

			FN leaf = new FN(NK.RootSequence[0] as TabGroupLeaf);

			// The layout lock is set before any form set is built into the leaf.
			NK.LayoutLock = true;

			if (stateTag == KE.K(2540))
			{
				this.YZ = new HZ(this.LX, leaf, S, this.E);
				FK.ImageIndex = 5;
			}
			else if (stateTag == KE.K(2555))
			{
				this.YZ = new QZ(this.LX, leaf, S, this.E);
				FK.ImageIndex = 13;
			}
			else if (stateTag == KE.K(161) || stateTag == KE.K(409))
			{
				this.YZ = new LZ(this.LX, leaf, S, this.E);
				FK.ImageIndex = 14;
			}
			else if (stateTag == KE.K(202) || stateTag == KE.K(442))
			{
				this.YZ = new OZ(this.LX, leaf, S, this.E);
				FK.ImageIndex = 17;
			}
			else if (stateTag == KE.K(249) || stateTag == KE.K(493))
			{
				this.YZ = new EZ(this.LX, leaf, S, this.E);
				FK.ImageIndex = 21;
			}
			else if (stateTag == KE.K(292) || stateTag == KE.K(534))
			{
				this.YZ = new PZ(this.LX, leaf, S, this.E);
				FK.ImageIndex = 18;
			}
			else if (stateTag == KE.K(323) || stateTag == KE.K(557))
			{
				this.YZ = new YZ(this.LX, leaf, S, this.E);
				FK.ImageIndex = 16;
			}
			else if (stateTag == KE.K(358) || stateTag == KE.K(584))
			{
				this.YZ = new SZ(this.LX, leaf, S, this.E);
				FK.ImageIndex = 19;
			}
			else if (stateTag == KE.K(2570))
			{
				this.YZ = new IZ(this.LX, leaf, S, this.E);
				FK.ImageIndex = 15;
			}
			else if (stateTag == KE.K(2587))
			{
				this.YZ = new CZ(this.LX, leaf, S, this.E);
				FK.ImageIndex = 20;
			}
			else if (stateTag == KE.K(2602))
			{
				this.YZ = new KK(this.LX, leaf, S, this.E);
				FK.ImageIndex = 22;
			}
			else if (stateTag == KE.K(2615))
			{
				this.YZ = new MK(this.LX, leaf, S, this.E);
				FK.ImageIndex = 24;
			}
			else if (stateTag == KE.K(2626))
			{
				this.YZ = new AK(this.LX, leaf, S, this.E);
				FK.ImageIndex = 23;
			}
			else
			{
				this.HF(this, KE.K(190493), KE.K(190643), TaxEngineSeverity.Error);
			}

			if (this.YZ != null)
			{
				this.YZ.ResetItems();
				this.YZ.DownloadAll();
			}
		}

		/// <summary>
		/// Paint handler that rescales the two named LSX views on a tab page's panel when the zoom
		/// percent bj differs from the last applied rate BZ. For example, a bj of 150 gives a rate
		/// of 1.5, so an S of 800 becomes a width of 1200, and the second view is placed directly
		/// below the first at a y equal to the new height. Comparing against BZ stops repaints from
		/// resizing again when nothing has changed.
		/// </summary>
		private void VL(object V, PaintEventArgs Z)
    {
			int newWidth;
			int newHeight;

		  Panel tabPagePanel = null;
		  tabPagePanel = (V as Crownwood.Magic.Controls.TabPage).Control as Panel;

		  // Only pages whose control is a Panel are resized.
		  if (tabPagePanel == null)
		  {
			  return;
		  }

		  // Dividing by 100f keeps the rate fractional; for example, 75 gives 0.75 rather than 0.
		  float rate = bj / 100f;

		  if (BZ != rate)
		  {
			  newWidth = (int)(S * rate);
			  newHeight = (int)(this.E * rate);
			  BZ = rate;
			  foreach (Control ctrl in tabPagePanel.Controls)
			  {
				  LSX w = ctrl as LSX;
				  if (w != null)
				  {
					  if (ctrl.Name == KE.K(158521))
					  {
						  w.Size = new Size(newWidth, newHeight);
					  }
					  else if (ctrl.Name == KE.K(158547))
					  {
						  w.Location = new Point(0, newHeight);
						  w.SetBounds(0, newHeight, newWidth, newHeight);
						  w.Size = new Size(newWidth, newHeight);
					  }
				  }
			  }
		  }    
    }

		/// <summary>
		/// Enables the second item of the given menu only when the active leaf of the view selected
		/// in AK has a tab control with a selected tab. Index 0 uses GK, index 1 uses QK and any
		/// other index uses NK. A missing leaf, or a group control that is not a TabControl, leaves
		/// the item disabled.
		/// </summary>
		protected void ZL(ToolStripMenuItem sender)
		{
			Crownwood.Magic.Controls.TabControl tabControl = null;
			if (this.AK.SelectedIndex == 0)
			{
				if (this.GK.ActiveLeaf != null)
				{
					tabControl = this.GK.ActiveLeaf.GroupControl as Crownwood.Magic.Controls.TabControl;
				}
			}
			else if (this.AK.SelectedIndex == 1)
			{
				if (this.QK.ActiveLeaf != null)
				{
					tabControl = this.QK.ActiveLeaf.GroupControl as Crownwood.Magic.Controls.TabControl;
				}
			}
			else if (NK.ActiveLeaf != null)
			{
				tabControl = NK.ActiveLeaf.GroupControl as Crownwood.Magic.Controls.TabControl;
			}

			if (tabControl != null)
			{
				if (tabControl.SelectedTab != null)
				{
					sender.DropDownItems[1].Enabled = true;
					return;
				}
			}

			sender.DropDownItems[1].Enabled = false;
			return;
		}

		/// <summary>
		/// Menu handler that opens the file path carried in the clicked item's Tag, after JL has
		/// offered to save the current return; a Cancel there opens nothing.
		/// </summary>
		protected void KL(object V, EventArgs Z)
		{
			string datastateID = (V as ToolStripMenuItem).Tag as string;

			if (this.JL() == DialogResult.Cancel)
			{
				return;
			}

			this.BL(datastateID);
		}

		/// <summary>
		/// Rebuilds the processor O for the current return AZ, then copies its print mapping table
		/// onto the engine, so O must be built before GetProvNetFileTable is read.
		/// </summary>
		private void ML(bool finProtected, bool resetSkin)
		{
			O = this.UL(finProtected, AZ, resetSkin);
			this.LX.PrintMappingTable = O.GetProvNetFileTable();
		}

		/// <summary>
		/// Creates the provincial TaxProcessor for the return at newStateIndex from its stored tag,
		/// then refreshes dependants and tables. Only the Quebec processor receives finProtected.
		/// With requireInitialize the new processor clears its input fields. With finProtected the
		/// T2124, T776 and T2042 forms are reloaded, and for linked returns three entry tables are
		/// refreshed one at a time, each under its own EntryTableName.
		/// </summary>
		private TaxProcessor UL(bool finProtected, int newStateIndex, bool requireInitialize)
		{
			string stateTag = this.LX.GetData(newStateIndex, KE.K(72), KE.K(117046)).ToString();

			// Loading stays true through the first group of refreshes and is turned off before the
			// linked-return refreshes below.
			this.LX.Loading = true;

			TaxProcessor state = null;

			if (stateTag == KE.K(2540))
			{
				state = new OntarioTaxProcessor(this.LX, newStateIndex);
			}
			else if (stateTag == KE.K(2555))
			{
				state = new AlbertaTaxProcessor(this.LX, newStateIndex);
			}
			else if (stateTag == KE.K(161) || stateTag == KE.K(409))
			{
				state = new BCTaxProcessor(this.LX, newStateIndex);
			}
			else if (stateTag == KE.K(202) || stateTag == KE.K(442))
			{
				state = new NewfoundlandTaxProcessor(this.LX, newStateIndex);
			}
			else if (stateTag == KE.K(249) || stateTag == KE.K(493))
			{
				state = new PEITaxProcessor(this.LX, newStateIndex);
			}
			else if (stateTag == KE.K(292) || stateTag == KE.K(534))
			{
				state = new NovascotiaTaxProcessor(this.LX, newStateIndex);
			}
			else if (stateTag == KE.K(323) || stateTag == KE.K(557))
			{
				state = new NewBrunswickTaxProcessor(this.LX, newStateIndex);
			}
			else if (stateTag == KE.K(358) || stateTag == KE.K(584))
			{
				state = new NWTTaxProcessor(this.LX, newStateIndex);
			}
			else if (stateTag == KE.K(2570))
			{
				state = new ManitobaTaxProcessor(this.LX, newStateIndex);
			}
			else if (stateTag == KE.K(2587))
			{
				state = new NunavutTaxProcessor(this.LX, newStateIndex);
			}
			else if (stateTag == KE.K(2602))
			{
				state = new QuebecTaxProcessor(this.LX, newStateIndex, finProtected);
			}
			else if (stateTag == KE.K(2615))
			{
				state = new YukonTaxProcessor(this.LX, newStateIndex);
			}
			else if (stateTag == KE.K(2626))
			{
				state = new SaskatchewanTaxProcessor(this.LX, newStateIndex);
			}
			else
			{
				this.HF(this, KE.K(190817) + stateTag + KE.K(190862), KE.K(190899) + stateTag + KE.K(190946), TaxEngineSeverity.Error);
			}

			if (requireInitialize)
			{
				state.ClearInputFields();
			}

			TaxApplication.InitListOfdependants(this.LX);

			if (finProtected)
			{
				TaxFormT2124Processor.RefreshLoadedForms(this.LX);
				TaxFormT776Processor.RefreshLoadedForms(this.LX);
				TaxFormT2042Processor.RefreshLoadedForms(this.LX);
			}

			this.LX.RefreshTable(KE.K(14489));
			this.LX.RefreshReturn();
			this.LX.RefreshTable(KE.K(116));

			// This table is refreshed only when its value is above 0.0001, so a zero or a tiny
			// rounding value skips it.
			if (this.LX.GetValue(KE.K(16992), KE.K(190971)) > 0.0001)
			{
				this.LX.RefreshTable(KE.K(16992), KE.K(190971), 0, "");
			}

			this.LX.RefreshTable(KE.K(72));

			this.LX.Loading = false;

			// Any exception from the linked refreshes is caught here, and the finally block always
			// clears EntryTableName so later refreshes are not tied to one of these tables.
			try
			{
				if (this.LX.IsLinkedReturns && finProtected)
				{
					this.LX.EntryTableName = KE.K(104803);
					this.LX.RefreshTable(KE.K(104803));
					this.LX.EntryTableName = KE.K(117850);
					this.LX.RefreshTable(KE.K(117850));
					this.LX.EntryTableName = KE.K(104819);
					this.LX.RefreshTable(KE.K(104819));
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				this.LX.EntryTableName = "";
			}

			this.LX.NetfileEfileHandler = state;
			return state;
		}

		/// <summary>
		/// When ZW is enabled it handles the new-return action itself; otherwise a return is
		/// created without the encrypted step.
		/// </summary>
		protected void FL(object V, EventArgs Z)
		{
			if (global::A.ZW.IsEnabled)
			{
				global::A.ZW.UM();
				return;
			}

			this.GL();
		}

		protected void XL(object V, EventArgs Z)
		{
			this.GL(true);
		}

		private void GL()
		{
			this.GL(false);
		}

		/// <summary>
		/// Creates a new return and makes it current. When LZ is set, the count from HL is checked
		/// against TZ. JL may then save the current return or cancel. A blank return is added, its
		/// ID stored in AZ, and the layout dialog BF fills it in. The new return is then activated,
		/// its processor is built through ML and it is added to the tree WZ; when returns are
		/// linked, the spouse return is handled first.
		/// </summary>
		private void GL(bool encryptedIncluded)
		{
			int usageOfDSID = this.HL();

			// For example, with LZ set, a TZ of 5 and HL returning 5 or less, an error naming the
			// count is shown and no return is created.
			if (LZ && TZ >= usageOfDSID)
			{
				string usage = Convert.ToString(usageOfDSID);
				this.HF(this, KE.K(176845) + usage + KE.K(176922), KE.K(176947) + usage + KE.K(177018), TaxEngineSeverity.Error);
				return;
			}

			if (this.JL() == DialogResult.Cancel)
			{
				return;
			}

			App.Setup.SetupManifest.ResetCache();

			// The current return ID and its activation key are kept so they can be restored if the
			// new return is abandoned; -1 and 0 mean there is no return to restore.
			int incompletedState = -1;

			int prevstate = 0;

			if (TaxApplication.NumberOfReturns() != 0)
			{
				incompletedState = AZ;
				prevstate = Convert.ToInt32(this.LX.GetData(KE.K(72), KE.K(54603)));
			}

			AZ = TaxApplication.NewReturn(true).ID;

			BF frmLayout = new BF(true);

			// With encryptedIncluded, HR on the layout form must succeed before the dialog opens.
			if (encryptedIncluded)
			{
				if (!frmLayout.HR())
				{
					// Stopped before the dialog: undone as an abandoned dialog is below.
					TaxApplication.RemoveReturnById(AZ);
					if (prevstate != 0 && incompletedState != -1)
					{
						this.LX.Activate(prevstate);
						AZ = incompletedState;
					}
					frmLayout.Dispose();
					return;
				}
			}

			DialogResult dr = frmLayout.ShowDialog(this);

			// BP marks an abandoned dialog: the blank return is removed, the previous return is
			// reactivated and the first tree node is selected again when one exists.
			if (frmLayout.BP)
			{
				TaxApplication.RemoveReturnById(AZ);
				if (prevstate != 0 && incompletedState != -1)
				{
					this.LX.Activate(prevstate);

					AZ = incompletedState;

					if (TaxApplication.NumberOfReturns() != 0 && WZ != null)
					{
						if (WZ.TotalSinNodes > 0)
						{
							WZ.SelectTreeSin(0);
						}
					}
				}
				frmLayout.Dispose();
				System.GC.Collect();
				return;
			}

			// The list of tables to refresh is read from the dialog, so it is taken before the
			// dialog is disposed.
			StringCollection variableList = frmLayout.JS;

			frmLayout.Dispose();
			System.GC.Collect();

			int duration = Convert.ToInt32(this.LX.GetData(KE.K(72), KE.K(54603)));

			// If either name field or the activation key is still empty after the dialog, the
			// method stops without activating the new return.
			if (this.LX.GetData(KE.K(72), KE.K(19700)).ToString().Length == 0
					|| this.LX.GetData(KE.K(72), KE.K(19722)).ToString().Length == 0
					|| duration == 0)
			{
				return;
			}

			try
			{
				this.Cursor = Cursors.WaitCursor;

				this.GG();

				double prevClientage = 0;

				// For linked returns the spouse return is handled first. It is activated and, when
				// its own link field is zero, given the new return's key. Its processor is then
				// built with finProtected and without clearing inputs, and it is added to the tree
				// before its credits and listed tables are refreshed. A spouse ID of -1 unlinks
				// the returns instead.
				if (this.LX.IsLinkedReturns)
				{
					int preState = this.LX.SpouseReturnId;
					if (preState != -1)
					{
						string name = this.LX.GetData(preState, KE.K(72), KE.K(19700))?.ToString() + KE.K(19719) + this.LX.GetData(preState, KE.K(72), KE.K(19722))?.ToString();

						int dur = Convert.ToInt32(this.LX.GetData(preState, KE.K(72), KE.K(54603)));

						this.LX.Activate(dur);

						if (Convert.ToInt32(this.LX.GetData(KE.K(72), KE.K(116764))) == 0)
						{
							this.LX.SetData(KE.K(72), KE.K(116764), duration);
						}

						WZ.AddForm(name, dur, this.UL(true, preState, false));

						// The spouse's value is kept in prevClientage so it can be written to both
						// returns after the new return is built.
						prevClientage = this.LX.GetValue(KE.K(40846), KE.K(177045));

						O.ClaimCredits(true);

						if (variableList != null)
						{
							foreach (string key in variableList)
							{
								this.LX.RefreshTable(key);
							}
						}

						if (global::A.ZW.FA && this.OZ != null)
						{
							this.OZ.DownloadByName(KE.K(177060));
						}

						this.FB(null, null);
					}
					else
					{
						this.LX.UnlinkReturns();
					}
				}

				// Activation switches back to the new return before ML rebuilds O for AZ.
				this.LX.Activate(duration);

				if (this.LX.IsLinkedReturns)
				{
					this.LX.SetData(KE.K(72), KE.K(117185), prevClientage);
				}

				this.ML(true, false);

				string currDataStateName = this.LX.GetData(KE.K(72), KE.K(19700))?.ToString() + KE.K(19719) + this.LX.GetData(KE.K(72), KE.K(19722))?.ToString();
				this.Text = global::A.ZW.FA ? KE.K(177108) : KE.K(177073) + currDataStateName;

				this.LX.RemoveFileFromHistory();

				// Both returns are removed from the history. Linked returns get a paired tree node
				// through CreateForm, and a single return gets a plain node.
				if (this.LX.IsLinkedReturns)
				{
					this.LX.SpouseEngineMgr.RemoveFileFromHistory();
					WZ.CreateForm(this.LX.ReturnName, currDataStateName, duration, O);
				}
				else
				{
					WZ.AddForm(currDataStateName, duration, O);
				}

				// Provincial credits are claimed here only for a return that is not marked
				// married.
				if (!O.IsMaried)
				{
					O.ClaimProvincialCredits(true);
				}

				if (variableList != null)
				{
					foreach (string key in variableList)
					{
						this.LX.RefreshTable(key);
					}
				}

				if (global::A.ZW.FA && this.OZ != null)
				{
					this.OZ.DownloadByName(KE.K(177060));
				}

				this.FB(null, null);

				this.IK.Enabled = true;

				this.BG(true);

				this.GZ = null;

				// After the new return is built, the spouse gets prevClientage back, and credits
				// are claimed again when the new return's value is larger. For example, 3 against
				// 2 triggers ClaimCredits, while 2 against 2 does not.
				if (this.LX.IsLinkedReturns)
				{
					double defCliNum = this.LX.GetValue(KE.K(40846), KE.K(177045));
					this.LX.SetData(this.LX.SpouseReturnId, KE.K(72), KE.K(117185), prevClientage);
					if (defCliNum > prevClientage)
					{
						O.ClaimCredits(true);
					}
				}

				// This table is refreshed when any of the four listed multi-values is positive.
				if (this.LX.GetMultiValue(KE.K(17010), KE.K(177165)) > 0
						|| this.LX.GetMultiValue(KE.K(17010), KE.K(177178)) > 0
						|| this.LX.GetMultiValue(KE.K(17010), KE.K(177191)) > 0
						|| this.LX.GetMultiValue(KE.K(117850), KE.K(177206)) > 0)
				{
					this.LX.RefreshTable(KE.K(17010));
				}

				if (global::A.ZW.FA)
				{
					global::A.ZW.BM();
				}
			}
			finally
			{
				// Runs even when a step above throws, restoring the cursor and repainting the
				// form.
				this.Cursor = Cursors.Default;
				this.Refresh();
				this.FB(null, null);
				this.AG();
			}
		}

		/// <summary>
		/// Offers to save an unsaved return with a Yes/No prompt. A return whose name or ID equals
		/// the stored placeholder value gets no prompt. Yes saves through KN when a file path GZ
		/// exists and through WN otherwise.
		/// </summary>
		public void QL()
		{
			if (!this.LX.IsSaved)
			{
				string currDataStateName = this.LX.GetData(KE.K(72), KE.K(19700)).ToString();
				string currDataStateID = this.LX.GetData(KE.K(72), KE.K(19722)).ToString();

				if (currDataStateName.Equals(KE.K(116584)) || currDataStateID.Equals(KE.K(116584)))
				{
					return;
				}

				DialogResult dr = MessageBox.Show(BZM.L(MSGID.A), KE.K(22493), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if (dr == DialogResult.No)
				{
					return;
				}

				if (dr == DialogResult.Yes)
				{
					if (this.GZ != null && this.GZ.Length != 0)
					{
						bool isSucceeded = KN(null, null);
						return;
					}
					else
					{
						bool isSucceeded = WN(null, null);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Asks whether to save an unsaved return before it is replaced. Returns Cancel when the
		/// user cancels or the chosen save fails, and Yes when nothing needs saving. KN saves when
		/// a file path exists or ZW is both active and enabled; WN saves otherwise. A No answer
		/// returns No, and callers go on without saving.
		/// </summary>
		private DialogResult JL()
		{
			DialogResult dr = DialogResult.Yes;

			if (!this.LX.IsSaved)
			{
				string currDataStateName = this.LX.GetData(KE.K(72), KE.K(19700)).ToString();
				string currDataStateID = this.LX.GetData(KE.K(72), KE.K(19722)).ToString();

				if (currDataStateName.Equals(KE.K(116584)) || currDataStateID.Equals(KE.K(116584)))
				{
					return dr;
				}

				dr = MessageBox.Show(this, BZM.L(MSGID.B), KE.K(22493), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if (dr == DialogResult.Cancel)
				{
					return DialogResult.Cancel;
				}

				if (dr == DialogResult.Yes)
				{
					if ((this.GZ != null && this.GZ.Length != 0) || (global::A.ZW.FA && global::A.ZW.IsEnabled))
					{
						if (!KN(null, null))
						{
							return DialogResult.Cancel;
						}
					}
					else
					{
						if (!WN(null, null))
						{
							return DialogResult.Cancel;
						}
					}
				}
			}

			return dr;
		}

		/// <summary>
		/// Opens a return file through YG. It hands YG the current return ID, processor, file name
		/// and loaded-file list, takes back the values YG leaves, and then runs ZW and MG. An
		/// exception is shown in a message box, and the fields are not copied back once OpenFile
		/// has thrown.
		/// </summary>
		private void BL(string newDatafilePath)
		{
			try
			{
				YG tfr = new YG(this);
				tfr.CurrentReturnId = AZ;
				tfr.taxProcessor = O;
				tfr.FileName = GZ;
				tfr.LoadedFiles = JM;
				bool succeeded = tfr.OpenFile(newDatafilePath);
				AZ = tfr.CurrentReturnId;
				O = tfr.taxProcessor;
				GZ = tfr.FileName;
				JM = tfr.LoadedFiles;
				ZW();
				MG();
			}
			catch (Exception exc)
			{
				DialogResult dr = MessageBox.Show(exc.Message);
			}
		}

		/// <summary>
		/// Copies the return file to a backup beside it. Without a path this does nothing. With
		/// step set, the file is first processed through SQLiteDbDriver, using LX.IA when that is non-empty.
		/// Errors are reported only when step is set.
		/// </summary>
		private void WL(bool step)
		{
			if (GZ == null || GZ.Length == 0)
			{
				return;
			}
			try
			{
				if (step)
				{
					SQLiteDbDriver pen = LX.Password?.Length > 0 ? new SQLiteDbDriver(GZ, LX.Password) : new SQLiteDbDriver(GZ);
					pen.Open();
					pen.Close();
					pen = null;
					GC.Collect();
				}
				// Any earlier backup at this path is deleted first because File.Copy without
				// overwrite throws when the target exists.
				string ctr = GZ + KE.K(190984);
				if (File.Exists(ctr))
				{
					File.Delete(ctr);
				}
				File.Copy(GZ, ctr);
			}
			catch (Exception exc)
			{
				if (step) HF(this, KE.K(190999) + exc.Message, KE.K(190999) + exc.Message, TaxEngineSeverity.Error);
			}
		}

		/// <summary>
		/// Open-file handler. When ZW is active and enabled it takes the action over. Otherwise the
		/// dialog DK gets a filter built from WG and starts in the saved tax-file folder. After a
		/// chosen file is opened through BL, its folder is stored for next time. DK is disposed
		/// whether or not a file was picked.
		/// </summary>
		protected void DL(object V, EventArgs Z)
		{
			if (global::A.ZW.FA)
			{
				if (global::A.ZW.IsEnabled)
				{
					global::A.ZW.AM();
					return;
				}
			}

			if (global::A.ZW.FA)
			{
				this.DK.Filter = string.Format(KE.K(120743), WG);
			}
			else
			{
				this.DK.Filter = string.Format(KE.K(120838), WG);
			}

			this.DK.InitialDirectory = ZenleRex.TaxEngine2021.ApplicationStorage.TaxFileSaveDir;

			if (this.DK.ShowDialog(this) == DialogResult.OK)
			{
				this.BL(this.DK.FileName);
				ZenleRex.TaxEngine2021.ApplicationStorage.TaxFileSaveDir = Path.GetDirectoryName(this.DK.FileName);
				if (global::A.ZW.FA)
				{
					global::A.ZW.BM();
				}
			}

			this.DK.Dispose();
		}

		protected void TL(object V, EventArgs Z)
		{
			bool isSucceeded = IL();
		}

		/// <summary>
		/// Closes the current return after JL. A cancelled prompt returns false and closes nothing.
		/// A pending R flag is first handed to storage together with TZ. When no return or tree
		/// node remains, the form goes back to its empty state and both form sets are disposed;
		/// otherwise the first tree node is selected.
		/// </summary>
		private bool IL()
		{
			if (this.JL() == DialogResult.Cancel)
			{
				return false;
			}

			if (R)
			{
				ApplicationStorage.AK(TZ);
				R = false;
			}

			try
			{
				Cursor = Cursors.WaitCursor;

				// The database is closed directly only when ZW is neither active nor enabled.
				if (!global::A.ZW.FA && !global::A.ZW.IsEnabled)
				{
					LX.CloseDb();
				}

				// For linked returns, the spouse processor found by the stored key is deactivated
				// as well.
				if (LX.IsLinkedReturns)
				{
					int prevstate = LX.GetInt(KE.K(72), KE.K(116764));
					TaxProcessor preFL = WZ.GetProcessor(prevstate);
					if (preFL != null)
					{
						preFL.Deactivate();
					}
				}

				LX.Close();
				WZ.DeleteSin();
				O.Deactivate();

				// The closed file's path is removed from the loaded list JM.
				if (JM != null)
				{
					if (JM.Contains(GZ))
					{
						JM.Remove(GZ);
					}
				}

				if (TaxApplication.NumberOfReturns() == 0 || WZ.TotalSinNodes == 0)
				{
					Crownwood.Magic.Controls.TabControl.ThemeColor = Color.LightSkyBlue;

					NG();

					KK.Text = "";
					Text = global::A.ZW.FA ? KE.K(177108) : KE.K(22493);

					GZ = "";

					if (this.OZ != null)
					{
						this.OZ.DisposeItems();
					}
					this.OZ = null;

					if (this.YZ != null)
					{
						this.YZ.DisposeItems();
					}
					this.YZ = null;
				}
				else
				{
					WZ.SelectTreeSin(0);
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}

			return true;
		}

		/// <summary>
		/// Switches to XK with RK cleared and shows the page at tabIndex in VA. An index past the
		/// last control changes only the tab and RK.
		/// </summary>
		public void WM(int tabIndex)
		{
			this.AK.SelectedTab = this.XK;

			RK.Checked = false;

			if (tabIndex < this.VA.Controls.Count)
			{
				this.LX.CurrentView = KE.K(191231) + tabIndex.ToString();
				this.IB(this.VA.Controls[tabIndex], null);
			}
		}

		/// <summary>
		/// Works like WM with RK checked and a different view prefix, except that 97 and 99 show an
		/// information message instead of a page.
		/// </summary>
		public void DM(int tabIndex)
		{
			if (tabIndex == 97)
			{
				this.YL();
				return;
			}
			else if (tabIndex == 99)
			{
				this.OL();
				return;
			}

			this.AK.SelectedTab = this.XK;

			RK.Checked = true;

			if (tabIndex < this.VA.Controls.Count)
			{
				this.LX.CurrentView = KE.K(191236) + tabIndex.ToString();
				this.IB(this.VA.Controls[tabIndex], null);
			}
		}

		/// <summary>
		/// Shows one of two messages, depending on whether the form language is A.
		/// </summary>
		private void YL()
		{
			bool ksn = TaxApplication.taxFormLanguage == TaxFormLanguage.A;

			DialogResult dr = MessageBox.Show(this, ksn ? KE.K(191819) : KE.K(191241), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void OL()
		{
			bool ksn = TaxApplication.taxFormLanguage == TaxFormLanguage.A;

			DialogResult dr = MessageBox.Show(this, ksn ? KE.K(192453) : KE.K(192237), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public void TM(int keska)
		{
		}

		/// <summary>
		/// Asks a Yes/No question built from MSGID.C and id, but only for linked returns; unlinked
		/// returns get false with no prompt.
		/// </summary>
		public bool IM(string id)
		{
			if (!this.LX.IsLinkedReturns)
			{
				return false;
			}

			return MessageBox.Show(this, BZM.N(MSGID.C, id), KE.K(22493), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		/// <summary>
		/// Same prompt pattern as IM, using MSGID.D and with no linked check.
		/// </summary>
		public bool YM(string id)
		{
			return MessageBox.Show(this, BZM.N(MSGID.D, id), KE.K(22493), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		public void OM()
		{
			EG frm = new EG();
			DialogResult dr = frm.ShowDialog(this);
			frm.Dispose();
		}

		/// <summary>
		/// Same as OM, except that true is passed to EG's constructor.
		/// </summary>
		public void PM()
		{
			EG frm = new EG(true);
			DialogResult dr = frm.ShowDialog(this);
			frm.Dispose();
		}

		public void CM()
		{
			KN frm = new KN();
			frm.ShowDialog(this);
			frm.Dispose();
		}

		/// <summary>
		/// Shows the AN dialog with text1 when the form language is A and text2 otherwise.
		/// </summary>
		public void SM(string title, string text1, string text2)
		{
			AN frm = new AN(title);
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.A)
			{
				frm.M = text1;
			}
			else
			{
				frm.M = text2;
			}
			DialogResult dr = frm.ShowDialog(this);
			frm.Dispose();
		}

		public void HM()
		{
			this.ZB(null, null);
		}

		public void EM()
		{
			CQ frm = new CQ(this.LX);
			frm.ShowDialog(this);
			frm.Dispose();
		}

		public void RM(string str)
		{
			LW frm = new LW(KE.K(192661));
			DialogResult dr = frm.ShowDialog(this);
			frm.Dispose();
		}

		public void VU()
		{
			HQ frm = new HQ(this.LX);
			frm.ShowDialog(this);
			frm.Dispose();
		}

		public void ZU()
		{
			SQ frm = new SQ(this.LX);
			frm.ShowDialog(this);
			frm.Dispose();
		}

		/// <summary>
		/// Activates the form with this ID, trying OZ first and YZ only when OZ does not activate
		/// it, then selects the matching page and records the view. When activation reports a
		/// changed formula, the tree is rebuilt from both sets.
		/// </summary>
		public void KU(string id)
		{
			bool isFormulaChanged = false;

			if (this.OZ.TryActivate(id, out isFormulaChanged))
			{
				this.UK.Selected = true;
				this.LX.CurrentView = KE.K(192676) + id;
			}
			else if (this.YZ != null && this.YZ.TryActivate(id, out isFormulaChanged))
			{
				this.FK.Selected = true;
				this.LX.CurrentView = KE.K(192676) + id;
			}

			if (isFormulaChanged)
			{
				WZ.PopulateWithNewNodes(this.OZ, this.YZ);
			}
		}

		public void AU()
		{
			ZL frm = new ZL(this.LX);
			DialogResult dr = frm.ShowDialog(this);
			frm.Dispose();
		}

		public void PL(string title, string text)
		{
			HN frm = new HN(title, text);
			DialogResult dr = frm.ShowDialog(this);
			frm.Dispose();
		}

		/// <summary>
		/// Opens the date dialog with W preset to min and B preset to max. It returns the dialog's
		/// B value and passes its N flag out through changed.
		/// </summary>
		public DateTime MU(DateTime min, DateTime max, out bool changed)
		{
			YCX frm = new YCX();
			frm.W = min;
			frm.B = max;
			DialogResult dr = frm.ShowDialog(this);
			changed = frm.N;
			DateTime answer = frm.B;
			frm.Dispose();
			return answer;
		}

		public void UU()
		{
		}

		public void FU()
		{
			VL frm = new VL(this.LX);
			DialogResult dr = frm.ShowDialog(this);
			frm.Dispose();
		}

		public void XU()
		{
			UJ frm = new UJ(this.LX);
			DialogResult dr = frm.ShowDialog(this);
			frm.Dispose();
		}

		public void GU()
		{
			YB frm = new YB();
			frm.ShowDialog(this);
			frm.Dispose();
		}

		public void LU()
		{
			JN frm = new JN();
			DialogResult dr = frm.ShowDialog(this);
			frm.Dispose();
		}

		/// <summary>
		/// After OK, when the province symbol equals this stored value, an ID with one substring
		/// replaced is activated first, and then the ID as entered.
		/// </summary>
		public void BU()
		{
			XN frm = new XN();

			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				if (this.LX.ProvSymbol.Equals(KE.K(2520)))
				{
					this.KU(frm.B.Replace(KE.K(192681), KE.K(192690)));
				}
				this.KU(frm.B);
			}

			frm.Dispose();
		}
	}
}

/*
 * Handles the main form's dialog commands and the saving of returns. Most dialog methods build a
 * modal dialog on LX, act on the text or number it returns when closed with OK, and dispose it.
 * Saving starts in KN. With ZW.IsEnabled, the return and any linked spouse return are written
 * through a database driver. Otherwise they are written to the file path in GZ, and a return with
 * no path goes to WN, which asks for one and creates a new SQLite file there. Both routes count
 * new saves in TZ against the limit from HL and clear the SinChanged, NewReturn and OldSIN flags
 * on O once the save succeeds.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;


using System.Resources;

using ZenleRex.TaxEngine2021;


namespace A
{
	public partial class GX : System.Windows.Forms.Form , ITaxReturnsMgr, IFormLinkDriver
	{
		/// <summary>
		/// Shows RQ on LX; on OK its IZ text goes to KU unless it equals KE.K(15602). When
		/// LX.ProvSymbol equals KE.K(2520), KU first gets IZ with KE.K(192701) replaced by
		/// KE.K(192714), then the unchanged IZ, so KU runs twice for that province symbol.
		/// </summary>
		public void WU() 	{
			 RQ dialog = new RQ( this.LX );
			if ( dialog.ShowDialog( this ) == System.Windows.Forms.DialogResult.OK )
			{
				 if ( !dialog.IZ.Equals( KE.K( 15602 ) ) )
				{
					if (  this.LX.ProvSymbol.Equals( KE.K( 2520 ) ) )
					{
					    KU( dialog.IZ.Replace( KE.K( 192701 ), KE.K( 192714 ) ) );
					}

					KU( dialog.IZ );
				}

			}

			dialog.Dispose();
		}


	/// <summary>
	/// Same flow as WU for MW's NK, with one more case. When NK equals KE.K(13984), the form
	/// selects tab XK, unchecks RK and calls IB with control QM of VA instead of KU. The else-if
	/// keeps the two cases apart.
	/// </summary>
	public void DU() {
			 MW dialog = new MW( this.LX );

			if ( dialog.ShowDialog( this ) == System.Windows.Forms.DialogResult.OK )
			{
				 if ( dialog.NK.Equals( KE.K( 13984 ) ) )
				{
					this.AK.SelectedTab = XK;
					RK.Checked = false;
					this.IB( VA.Controls[QM],  null );
				}
				else  if ( !dialog.NK.Equals( KE.K( 15602 ) ) )
				{
					if (  this.LX.ProvSymbol.Equals( KE.K( 2520 ) ) )
					{
						 String replaced = dialog.NK.Replace( KE.K( 192725 ), KE.K( 192736 ) );
						 KU( replaced );
					}

					KU( dialog.NK );
				}

			}

			dialog.Dispose();
		}
	/// <summary>
	/// TL version of DU without the province replacement: QK goes to KU once unless it matches one
	/// of the two special values.
	/// </summary>
	public void TU() {
			 TL dialog = new TL( this.LX );

			if ( dialog.ShowDialog( this ) == System.Windows.Forms.DialogResult.OK )
			{
				 if ( dialog.QK.Equals( KE.K( 13984 ) ) )
				{
					this.AK.SelectedTab = XK;
					RK.Checked = false;
					this.IB( VA.Controls[QM],  null );
				}
				else  if ( !dialog.QK.Equals( KE.K( 15602 ) ) )
				{
					KU( dialog.QK );
				}

			}

			dialog.Dispose();
		}

	/// <summary>
	/// Unlike DU, the two checks on PK are separate ifs. A value equal to KE.K(13984) switches to
	/// tab XK and is then also passed to KU, unless it also equals KE.K(15602).
	/// </summary>
	public void IU() {
			 CN dialog = new CN( this.LX );

			if ( dialog.ShowDialog( this ) == System.Windows.Forms.DialogResult.OK )
			{

				 if ( dialog.PK.Equals( KE.K( 13984 ) ) )
				{
					this.AK.SelectedTab = XK;
					RK.Checked = false;
					this.IB( VA.Controls[QM],  null );
				}

				 if ( !dialog.PK.Equals( KE.K( 15602 ) ) )
				{
					KU( dialog.PK );
				}


			}

			dialog.Dispose();
		}

	/// <summary>
	/// V goes to LU and also gates the replacement. For V equal to 18, the replaced call to KU is
	/// skipped even when the province symbol matches, so KU gets only WK.
	/// </summary>
	public void YU( int V) {
			 LU dialog = new LU( this.LX, V );

			if ( dialog.ShowDialog( this ) == System.Windows.Forms.DialogResult.OK )
			{
				 if ( dialog.WK.Equals( KE.K( 13984 ) ) )
				{
					this.AK.SelectedTab = XK;
					RK.Checked = false;
					this.IB( VA.Controls[QM],  null );
				}
				else  if ( !dialog.WK.Equals( KE.K( 15602 ) ) )
				{
					if ( V != 18 )
					{
						 if (  this.LX.ProvSymbol.Equals( KE.K( 2520 ) ) )
						{
							 String replaced = dialog.WK.Replace( KE.K( 15633 ), KE.K( 192747 ) );
							 KU( replaced );
						}

					}

					KU( dialog.WK );
				}

			}

			dialog.Dispose();
		}

		/// <summary>
		/// Returns KQ's N on OK and -1 for any other result, so callers must read -1 as cancel. N
		/// is read before Dispose.
		/// </summary>
		public int OU() 		{
			 KQ dialog = new KQ( this.LX );

			if ( dialog.ShowDialog( this ) != System.Windows.Forms.DialogResult.OK )
			{
					dialog.Dispose();
				return  -1;
			}

			 int number = dialog.N;
			dialog.Dispose();

			return  number;
		}

		/// <summary>
		/// Text form of OU on the same dialog type: B on OK, an empty string otherwise.
		/// </summary>
		public String PU() 		{
			 KQ dialog = new KQ( this.LX );

			if ( dialog.ShowDialog( this ) != System.Windows.Forms.DialogResult.OK )
			{
					dialog.Dispose();
				return  "";
			}

			 String text = dialog.B;
			dialog.Dispose();

			return  text;
		}

		public void CU() 		{
			 MN dialog = new MN();
			dialog.ShowDialog( this );
			dialog.Dispose();
		}

		/// <summary>
		/// Only the NAICS selection type uses UX; every other type shows VN with the same four
		/// arguments. Neither result is used.
		/// </summary>
		public void  SU( ListSelectionType V, String Z, String K, int A ) 		{

			if ( V == global::ZenleRex.ListSelectionType.NAICS )
			{
				 UX messageDialog = new UX( Z, K, A );
				 DialogResult messageResult = messageDialog.ShowDialog( this );
				 
				messageDialog.Dispose();

				return;
			}

            VN noticeDialog = new VN(V, Z, K, A);
            DialogResult noticeResult = noticeDialog.ShowDialog(this);
			noticeDialog.Dispose();
		}

	/// <summary>
	/// Sets the dialog mode from the status field before showing it: 'M' for either of two values,
	/// 'W' for a third, 'S' for anything else.
	/// </summary>
	public void HU() {
			 IL dialog = new IL();

			 String status =  (  this.LX.GetData( KE.K( 72 ), KE.K( 89 ) ) ).ToString();
			if ( status.Equals( KE.K( 21370 ) ) | status.Equals( KE.K( 21373 ) ) ) 
			{
				dialog.KZ = 'M';
			}
			else  if ( status.Equals( KE.K( 21376 ) ) )
			{
				dialog.KZ = 'W';
			}
			else 
			{
				dialog.KZ = 'S';
			}

			 DialogResult result = dialog.ShowDialog( this );


			// KZ is read again after the dialog closes, so a change made in IL decides whether the
			// spouse income check runs.
			if ( dialog.KZ == 'S' )
			{
				if (  LX.IsChecked( KE.K( 116 ), KE.K( 131 ) ) ) 
				{
					ZenleRex.T1AdditionalInputManager.Show_SpouceInc();

					// Loops until the value is non-zero by EL's tolerance or the data field starts
					// with KE.K(19954). Each failed pass shows SpouseIncomeRequired and reopens
					// the input, so the dialog cannot be left with a zero income.
					while ( EL(  (  LX.GetValue( KE.K( 72 ), KE.K( 117185 ) ) ) ) &&  !((  LX.GetData( KE.K( 72 ), KE.K( 117386 ) ) ).ToString()).StartsWith( KE.K( 19954 ) ) )
					{
						 EU( BZM.L( MSGID.SpouseIncomeRequired ) );
						ZenleRex.T1AdditionalInputManager.Show_SpouceInc();						
					}
					
				} 					
			}

			dialog.Dispose();
		}

		/// <summary>
		/// Modal OK box with the Hand icon and KE.K(22493) as caption.
		/// </summary>
		public void EU( String V ) 		{
			 MessageBox.Show( this, V, KE.K( 22493 ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
		}

	public void RU() {
			 PJ dialog = new PJ( this.LX );
			dialog.ShowDialog( this );
			dialog.Dispose();
		}


		/// <summary>
		/// Goes to the two-text HF with V as the language-0 text and Z as the other-language text;
		/// K picks the icon and title.
		/// </summary>
		public void EU(  String V,  String Z,  TaxEngineSeverity K) 		{
			 HF( this, V, Z, K );
		}

	/// <summary>
	/// Opens the logging income input only for the province symbols KE.K(2485) and KE.K(2520). O is
	/// cast to TaxFormProcessor to read the symbol.
	/// </summary>
	public void VF() {
            if (((TaxFormProcessor)O).ProvSymbol.Equals(KE.K(2485)) || ((TaxFormProcessor)O).ProvSymbol.Equals(KE.K(2520)))
                ZenleRex.T1AdditionalInputManager.Show_LoggingInc();
		}

	public void ZF() {
			 MJ dialog = new MJ( this.LX );
			 DialogResult result = dialog.ShowDialog( this );
			dialog.Dispose();
		}
	public void KF() {
			 QW dialog = new QW( this.LX );
			dialog.ShowDialog( this );
			dialog.Dispose();
		}
	/// <summary>
	/// Calls the OW handler directly with null sender and arguments; MF does the same for SW.
	/// </summary>
	public void AF() {
			this.OW( null, null );
		}

		public void MF() 		{
			 SW( null, null );
		}
		public void UF( String V) {
						Help.ShowHelp( this, V ); 
		}
		public void FF( bool V) {
			 PF dialog = new PF( V );
			 DialogResult result = dialog.ShowDialog( this );
			dialog.Dispose();
		}

	/// <summary>
	/// Language 0 selects the first help target; any other value selects the second.
	/// </summary>
	public void XF() {
			if ( TaxApplication.taxFormLanguage == 0 ) //English	
			Help.ShowHelp( this, KE.K( 192756 ) ); 
			else
			Help.ShowHelp( this, KE.K( 192888 ) ); 
		}

		public void GF( String V, String Z) 		{
			 YF dialog = new YF( V, Z, OZ );
			 DialogResult result = dialog.ShowDialog( this );
		}
	/// <summary>
	/// Builds a help file path from InstallDir plus a language-specific part. Backslashes are then
	/// turned into Path.DirectorySeparatorChar so the path matches the platform's separator. The
	/// result is prefixed with KE.K(85101) and opened at topic id KE.K(193020).
	/// </summary>
	public void QF() {
			 String helpFile = ZenleRex.TaxEngine2021.ApplicationStorage.InstallDir;

			 if ( TaxApplication.taxFormLanguage == 0 ) //English	
				helpFile = helpFile + KE.K( 85003 );
			  else 
				helpFile = helpFile + KE.K( 85052 );
		
			 helpFile = helpFile.Replace( '\\', Path.DirectorySeparatorChar );
			Help.ShowHelp( this, KE.K( 85101 ) + helpFile, HelpNavigator.TopicId, KE.K( 193020 ) );
		}

		public void JF() 		{
			 HF dialog = new HF(); 
			 DialogResult result = dialog.ShowDialog( this );
			dialog.Dispose();
		}

	/// <summary>
	/// Passes the sender and name to QG.Q, then repaints the form.
	/// </summary>
	public void SL( Object V, String Z) {
			global::A.QG.Q( this, V, Z );
			Refresh();
		}

		/// <summary>
		/// Reads the first two characters of KE.K(193029) as the save limit; text starting with
		/// "12" gives 12. Fewer than two characters, or non-digits, make Substring or Int32.Parse
		/// throw. Inside KN and WN this ends in their catch blocks.
		/// </summary>
		private int HL() 		{
			 System.String limitText;
			int limit;
			limitText = KE.K( 193029 );
            limit = System.Int32.Parse(limitText.Substring(0,2));
			return limit;
		}

		/// <summary>
		/// Treats V as zero when it lies strictly within one millionth of zero: 0.0000005 gives
		/// true, 0.000001 gives false.
		/// </summary>
		private bool EL( Double V) 		{
			return (  (V > -.000001) & (V < .000001) ) ;
		}

		/// <summary>
		/// Chooses icon and title from A, with Error as the default; INFO uses one title for both
		/// languages. With language 0 it shows Z, otherwise K, so callers pass the English text
		/// first and the other language second.
		/// </summary>
		private void HF( Object V, String Z, String K, TaxEngineSeverity A) 		{
            System.Drawing.Icon icon;
			icon = System.Drawing.SystemIcons.Error;
             String title = KE.K( 193038 );
             String altTitle = KE.K( 193051 );
			if ( A == TaxEngineSeverity.INFO )
			{
				icon = System.Drawing.SystemIcons.Information;
				title = KE.K( 193066 );
				altTitle = KE.K( 193066 );
			}
			else  if ( A == TaxEngineSeverity.WARNING )
			{
				icon = System.Drawing.SystemIcons.Warning;
				title = KE.K( 193091 );
				altTitle = KE.K( 193108 );
			}

			 OG messageForm;

			if ( TaxApplication.taxFormLanguage == 0 ) //English	
				messageForm = new OG( Z, KE.K( 22493 ) + title, icon );
			else
				messageForm = new OG( K, KE.K( 22493 ) + altTitle, icon );

			DialogResult result = messageForm.ShowDialog( this );
		}

		/// <summary>
		/// Single-text form. The default Error title depends on the language, but INFO and WARNING
		/// both replace it with KE.K(193066) in either language.
		/// </summary>
		private void HF( Object V, String Z, TaxEngineSeverity K) 		{
            System.Drawing.Icon icon;
			icon = System.Drawing.SystemIcons.Error;
			 String title = KE.K( 193038 );
			if ( TaxApplication.taxFormLanguage == TaxFormLanguage.French )
			{
				title = KE.K( 193051 );
			}
			switch ( K )
			{
				case  TaxEngineSeverity.INFO:
					icon = System.Drawing.SystemIcons.Information;
					title = KE.K( 193066 );
					break;
				case  TaxEngineSeverity.WARNING:
					icon = System.Drawing.SystemIcons.Warning;
					title = KE.K( 193066 );
					break;
			}

			 OG messageForm = new OG( Z, KE.K( 22493 ) + title, icon );

			DialogResult result = messageForm.ShowDialog( this );
		}

		/// <summary>
		/// Applies the marks set in XW to both item lists, OZ and then YZ. A marked item is
		/// downloaded by name when inactive and cleared when active, and its C mark is reset.
		/// Clearing the OZ item named KE.K(192701) also writes a value into LX.
		/// </summary>
		protected void  RL( Object V,  EventArgs Z) 		{
			 bool changed = false;
			 String lastAdded = "";

			 XW dialog = new XW( OZ, YZ );
			if ( dialog.ShowDialog( this ) == System.Windows.Forms.DialogResult.OK )
			{
				 GZ[] items = OZ.Items;
				int index = 0;
				 while ( index < items.Length )
				{
					if ( items[index].C )
					{
						if (  !items[index].IsActive )
						{
							OZ.DownloadByName( items[index].Name );
							lastAdded = items[index].Name;
						}
						else 
						{
							OZ.ClearItem( items[index].Name );
							if (  items[index].Name.Equals( KE.K( 192701 ) ) )
							{
								LX.SetData( KE.K( 117694 ), KE.K( 117705 ), KE.K( 130888 ) );
							}

						}

						items[index].C = false;
						changed = true;
					}

					index++;
				}

				items = ((TZ)YZ).Items;
				index = 0;
				while ( index < items.Length ) 
				{
					if ( items[index].C )
					{
						if (  !items[index].IsActive )
						{
							((TZ)YZ).DownloadByName( items[index].Name );
							lastAdded = items[index].Name;
						}
						else 
						{
							((TZ)YZ).ClearItem( items[index].Name );
						}

						items[index].C = false;
						changed = true;
					}

					index++;
					
				}
			}
			dialog.Dispose();

			// The tree in WZ is rebuilt only when at least one item was handled.
			if ( changed )
					WZ.PopulateWithNewNodes(OZ, YZ);
			
			
			// lastAdded holds the last downloaded name in loop order, so an item from YZ wins over
			// one from OZ. That name is then passed to SL.
			if ( lastAdded.Length != 0 )
			{
				this.SL( this, lastAdded );
			}
		}

		/// <summary>
		/// Duplicate check before a database save. It returns true when any user listed by the
		/// default manager has SIN V, after reporting ERROR_RETURN_EXISTS_ALREADY through LX. With
		/// no default manager it returns false without checking.
		/// </summary>
		private bool  VN( int V)
		{

			if ( global::A.ZW.DefaultManager == null )
				return false;
				
		foreach( UserId entry in global::A.ZW.DefaultManager.ListUsers( null ))
			{
				if ( entry.SIN == V )
				{
					this.LX.ReportError1(TaxEngineSeverity.Error, MSGID.ERROR_RETURN_EXISTS_ALREADY, Convert.ToString(V));
					return true;
				}
			}
			return false;
		}

		protected void  ZN( Object V,  EventArgs Z) 		{
			KN( V, Z );
		}

		/// <summary>
		/// Saves the current return. With XA set, the data goes through LX.AM or UM with keys from
		/// global::A.ZW.DefaultManager. Otherwise it is a file save, and a return with no file name is sent to WN.
		/// </summary>
		protected bool  KN( Object V,  EventArgs Z) 		{
			 // counted records whether this save added to TZ; the remaining-saves message later
			 // depends on it.
			 bool counted = false;
			 TaxProcessor secondaryInfo = null;
			try 
			{
				// SF(true) is paired with SF(false) in finally, which runs on every exit, the
				// early returns included.
				SF( true );


				if ( global::A.ZW.IsEnabled )
				{
					 bool restoreKeys = false;
					 bool secondaryKeyUsed = false;

					// A return without a driver borrows ZW.DefaultManager for this save, and
					// restoreKeys makes the method call ZW.AA() after saving. With no driver and
					// no default manager, the save ends with an error.
					if ( LX.DBDriver == null )
					{
						if ( global::A.ZW.DefaultManager == null )
						{
							HF( this, KE.K(193137), KE.K( 193283 ), TaxEngineSeverity.Error );
							return  false;

						}

						restoreKeys = true;
						LX.DBDriver = global::A.ZW.DefaultManager;
					}

					 
					 // A new return or a changed SIN gets a duplicate check. The check is skipped
					 // when the linked spouse return also has a changed SIN.
					 if ( O.SinChanged || O.NewReturn)
					 {						 
						if ( LX.IsLinkedReturns)
							 secondaryInfo = WZ.GetProcessor( LX.SpouseEngineMgr.SIN );

						 if ( (secondaryInfo == null) || (secondaryInfo.SinChanged != true ) )
						 {
							if ( VN(  LX.SIN ) ) return false ;
						 }							 


						 // Entries under the previous SIN are deleted before saving.
						 // secondaryKeyUsed records that the spouse's old SIN is already deleted,
						 // so the linked branch below does not delete it again.
						 if ( O.SinChanged )
						 {
							global::A.ZW.DefaultManager.DeleteUser( O.OldSIN );

							if ( secondaryInfo != null)
							{
							  if ( secondaryInfo.SinChanged )
							  {
								global::A.ZW.DefaultManager.DeleteUser( secondaryInfo.OldSIN );
								secondaryKeyUsed = true;
							  }
							}
						 }
					 }

					// Limit check: once TZ has reached HL(), TZ is set to the limit and the save
					// is refused. With a limit of 10 and TZ at 10, a new return is not saved.
					if ( (O.NewReturn) || (O.SinChanged) )
					{
						 int limit = HL();

						 if (LZ)
						 {
							if ( TZ >= limit) 
							{
								TZ = limit;
								ZW();
								 String message = BZM.N(MSGID.F, Convert.ToString(limit));
								 String altMessage = "";
								// HF shows its first text in English and its second otherwise. So
								// in French the message moves to the second slot and NO_ERROR
								// fills the first.
								if ( TaxApplication.taxFormLanguage == TaxFormLanguage.French )
								{
									altMessage = message;
									message = TaxFormProcessor.NO_ERROR; 
								}

								HF( this, message, altMessage, TaxEngineSeverity.Error );
								return  false;
							}
						}
					}
					if ( O.SinChanged )
					{
						LX.SaveAs( global::A.ZW.DefaultManager );
					}
					else 
					{
						LX.Save();
					}

					// The linked spouse return is saved in the same pass. It gets the default
					// manager if it has no driver, and its own duplicate check when it is new or
					// its SIN changed.
					if ( LX.IsLinkedReturns)
					{
						 int secondaryId = LX.SpouseReturnId;

						 if ( secondaryId != -1 )
						 {
							 TaxEngineManager secondaryReturn = TaxApplication.EngineForId( secondaryId );
							 
							if (secondaryReturn.DBDriver == null)
							    secondaryReturn.DBDriver = global::A.ZW.DefaultManager;
							    
							 TaxProcessor linkedInfo = WZ.GetProcessor( secondaryReturn.SIN );

							if ( linkedInfo != null)
							{
							  if ( linkedInfo.SinChanged || linkedInfo.NewReturn)
							  {
								if ( VN(  secondaryReturn.SIN ) ) return false ;
							  }
							}


							 if ( (linkedInfo != null) && ( linkedInfo.SinChanged) )
							 {
								if (  !secondaryKeyUsed )
								{
									global::A.ZW.DefaultManager.DeleteUser( linkedInfo.OldSIN );
								}

								secondaryReturn.SaveAs( global::A.ZW.DefaultManager );
							 }								 
							 else 
							 {
								secondaryReturn.Save();
							 }


							 // The spouse return counts separately toward TZ, under the same
							 // condition as the primary: FA is off or ApplicationStorage.MZ()
							 // returns true.
							 if ( linkedInfo != null && ( ( linkedInfo.NewReturn ) || ( linkedInfo.SinChanged ) ) )
							 {
								 if ( ( !global::A.ZW.FA ) || ( ZenleRex.TaxEngine2021.ApplicationStorage.MZ() ))
									 TZ++;

							 }
							if ( linkedInfo != null)
							{
							 linkedInfo.NewReturn = false;
							 linkedInfo.SinChanged = false;
							 linkedInfo.OldSIN = -1;
							}
						 }
					}
					if (O.SinChanged || O.NewReturn ) {
						if ( ( !global::A.ZW.FA ) || ( ZenleRex.TaxEngine2021.ApplicationStorage.MZ() )) {
							TZ++;
							counted = true;
						}
					}

					// The flags are cleared only after both saves succeeded. A refused or failed
					// save leaves the return marked new or changed for the next attempt.
					O.NewReturn = false;
					O.SinChanged = false;
					O.OldSIN = -1;


					 if ( restoreKeys )
					{
						global::A.ZW.AA();
					}

					// remaining is HL() minus TZ; a limit of 10 and TZ of 3 give 7. The info box
					// appears only when this save was counted and remaining is below the total,
					// meaning TZ is above zero.
					if ( LZ & counted ) {
						 int total = HL();
						 int remaining = total - TZ;

						 String summary = BZM.B(MSGID.V, Convert.ToString(total), Convert.ToString(remaining));
						 String altSummary = ""; 
						if ( TaxApplication.taxFormLanguage == TaxFormLanguage.French )
						{
							altSummary = summary;
							summary = TaxFormProcessor.NO_ERROR;
						}

						if ( LZ & remaining < total )
						{
							HF( this, summary, altSummary, TaxEngineSeverity.INFO );
						}
					}
					ZW();

					return  true;
				}

				// File route: the current version is written into the return before saving.
				LX.SetData( KE.K( 116 ), KE.K( 193485 ), TaxFormProcessor.CurrentVersion );

				// A return never saved to a file has no path in GZ, so the save becomes a Save As
				// through WN.
				if ( GZ == null || GZ.Length == 0 )
				{
					 if ( !WN( V, Z ) )
					{
						return  false;
					}

					ZW();
					return  true;
				}

				counted = false;

				if ( LX.IsLinkedReturns)
					secondaryInfo = WZ.GetProcessor( LX.SpouseEngineMgr.SIN );


				// For a changed SIN without a changed spouse SIN, the limit is checked against two
				// counts: KK on GZ's directory part, and TZ. Either one at or over the limit
				// refuses the save; TZ is not set to the limit here.
				if ( O.SinChanged )
				{

					 if ( secondaryInfo == null || secondaryInfo.SinChanged != true ) 
					{
						if ( LZ )
						{
						 int maxFiles = HL();
						 int usedFiles = 0;

							if ( GZ != null )
							{
								usedFiles = ZenleRex.TaxEngine2021.ApplicationStorage.KK( GZ.Substring( 0, GZ.LastIndexOf( KE.K( 193498 ) ) ));	
							}

							if (( usedFiles >= maxFiles) || ( TZ >= maxFiles))
							{
								 String limitMessage = BZM.N((MSGID)220, Convert.ToString(maxFiles));
								 String altLimitMessage = "";
								if ( TaxApplication.taxFormLanguage == TaxFormLanguage.French )
								{
									altLimitMessage = limitMessage;
									limitMessage = TaxFormProcessor.NO_ERROR;
								}

								HF( this, limitMessage, altLimitMessage, TaxEngineSeverity.Error );

								return  false;
							}

					    }

					}
				}

				// When both linked returns changed SIN, MN rewrites the whole file and both sets
				// of flags are cleared without adding to TZ.
				if ( O.SinChanged && secondaryInfo != null && secondaryInfo.SinChanged == true)
				{
                    if (!MN())
                    {
                        return false;
                    }										

					O.SinChanged = false;
					O.OldSIN = -1;
					secondaryInfo.SinChanged = false;
					secondaryInfo.OldSIN = -1;


				}
				else
				{
					bool noSecondary = BM && string.IsNullOrEmpty( LX.GetString( KE.K( 72 ), KE.K( 41886 ) ) ) && string.IsNullOrEmpty( LX.GetString( KE.K( 41928 ), KE.K( 41886 ) ) );

					if ( O.SinChanged | noSecondary )
					{
						if ( !MN() ) {
							return false;
						}
					}
					else 
					{
						LX.Save();
					}

					 if ( O.SinChanged)
					{
						if ( !global::A.ZW.FA || ( ZenleRex.TaxEngine2021.ApplicationStorage.MZ() ))
						{
							TZ++;
							R = true;
							counted = true;
						}

						O.SinChanged = false;
						O.OldSIN = -1;
					}

					if ( LX.IsLinkedReturns && !noSecondary ) //No Secondary Saving with No Query on AmbiguousResolution
					{
						 int secondaryId = LX.SpouseReturnId;


						 if ( secondaryId != -1 )
						{
							TaxApplication.EngineForId( secondaryId ).Save();
						}

					}

					// Here the French text goes to the second slot and the first is left empty,
					// not set to NO_ERROR.
					if ( counted && LZ )
					{
						 int left = HL() - TZ;
						 String leftMessage = BZM.N((MSGID)218, Convert.ToString(left));
						 String altLeftMessage = "";
						if ( TaxApplication.taxFormLanguage == TaxFormLanguage.French )
						{
							altLeftMessage = leftMessage;
							leftMessage = "";
						}					 

						HF( this, leftMessage, altLeftMessage, TaxEngineSeverity.INFO );

						ZW();


					}
				}

				ZW();
				

			}
			catch ( System.ApplicationException ex ) 
			{
				// Both handlers report the message through AN and return false; finally still runs
				// SF(false).
				this.AN(ex.Message);
				return  false;
			}	
			catch ( System.Exception ex ) 
			{
				this.AN(ex.Message);				
				return  false;
			}

			finally 
			{
				SF( false );
			}

			return  true;
		}

		/// <summary>
		/// Puts V between two language-specific texts and asks Yes or No; Yes opens a help target
		/// in the current language.
		/// </summary>
		private void  AN( String V) 
		{
			 String message = KE.K( 193501 ) + V + KE.K( 193695 );
			if ( TaxApplication.taxFormLanguage == TaxFormLanguage.French )
			{
				message = KE.K( 194285 ) + V + KE.K( 194577 );
			}
			if ( MessageBox.Show( this, message, KE.K( 22493 ), MessageBoxButtons.YesNo, MessageBoxIcon.Hand ) == DialogResult.Yes )
			{
				Help.ShowHelp( this, TaxApplication.taxFormLanguage == TaxFormLanguage.French ? KE.K( 195349 ) : KE.K( 195159 ) ); 
			}

		}

		/// <summary>
		/// Rewrites GZ from scratch. It closes LX's database, copies GZ to GZ plus KE.K(195539) as
		/// a backup, and deletes GZ. It then creates a new SQLiteDbDriver at GZ with LX's password
		/// and saves LX into it. A linked spouse return is saved into the same storage and takes
		/// LX's password.
		/// </summary>
		private bool  MN() 
		{
			 String backupPath = GZ + KE.K( 195539 );
			try 
			{
				LX.CloseDb();


				File.Copy( GZ, backupPath, true );
				File.Delete( GZ );

				SQLiteDbDriver storage = new SQLiteDbDriver( GZ, LX.Password );
				storage.Open();
				LX.SaveAs( storage );

				if ( LX.IsLinkedReturns)
				{
						 int secondaryId = LX.SpouseReturnId;

						 if ( secondaryId != -1 )
						 {
						 TaxEngineManager secondaryReturn = TaxApplication.EngineForId( secondaryId );
						 secondaryReturn.SaveAs( storage );
						 secondaryReturn.Password = LX.Password;
							}					
				}


				return  true;
			}
			catch ( System.Exception ) 
			{
				// if for some reason the save fails, put back the original .tax file
				if (!File.Exists(GZ))
				{
					if (File.Exists(backupPath))
					{
						File.Copy(backupPath, GZ, true);
					}
				} 
				
				this.HF( this, KE.K( 195548 ), KE.K( 195762 ), TaxEngineSeverity.Error );

				return  false;
			}
			finally 
			{
				// The backup is removed after success and failure alike; errors while removing it
				// are ignored.
				if ( backupPath != null && backupPath.Length != 0 )
				{

					try 
					{
						if ( File.Exists( backupPath ) )						   
							File.Delete( backupPath );
					}
					catch ( System.Exception ) 
					{
					}

				}

			}

			

		}



		/// <summary>
		/// Unlinks the spouse return and clears GZ, so the next KN finds no path and goes through
		/// WN for a new file.
		/// </summary>
		protected void  UN( Object V,  EventArgs Z) 		{
			WZ.DeleteLastForm();
			LX.UnlinkReturns();
			LX.RefreshTable( KE.K( 14489 ) );
			GZ = "";
		}

		/// <summary>
		/// Links this return with the one whose id is stored in LX, but only after checks. The
		/// other return must exist with an ID other than -1 and share LX's ProvSymbol. It must also
		/// have a spouse and hold LX.SIN in the same field. Any failed check shows an error and
		/// links nothing.
		/// </summary>
		protected void  FN( Object V,  EventArgs Z) 		{

			if (!LX.HasSpouse) 
				return;


			 int linkedId = System.Convert.ToInt32(  (  LX.GetData( KE.K( 72 ), KE.K( 116764 ) ) ) );
			if ( linkedId == 0 )
			{
				return;
			}



			 TaxEngineManager linkedReturn = TaxApplication.Engine( linkedId );

			if ( linkedReturn == null || linkedReturn.ID == -1 )
			{
				HF( this, BZM.L( MSGID.LinkedReturnNotFound ), TaxEngineSeverity.Error );
				return;
			}


			if ( !LX.ProvSymbol.Equals( linkedReturn.ProvSymbol ) )
			{
				HF( this, BZM.L( MSGID.LinkedReturnLanguageMismatch ), TaxEngineSeverity.Error );
				return;
			}



			 int linkedBack = linkedReturn.GetInt( KE.K( 72 ), KE.K( 116764 ) );

			if ( !linkedReturn.HasSpouse ||  linkedBack != LX.SIN )
			{
				HF( this, BZM.L( MSGID.LinkedReturnNotMatching ), TaxEngineSeverity.Error );
				return;
			}


			// Links are set in both directions and a form for the other return is created in WZ.
			// GZ is cleared, so the next save asks for a new file, which WN writes both returns
			// into.
			LX.LinkReturns( linkedId );
			linkedReturn.LinkReturns( LX.SIN );

			WZ.CreateForm( linkedReturn.ReturnName, linkedId );

			linkedReturn.RefreshTable( KE.K( 14489 ) );
			LX.RefreshTable( KE.K( 14489 ) );
			GZ = "";

			 // If either return has rows in table KE.K(196094), a message is shown; the answer is
			 // not used.
			 int linkedAmount = linkedReturn.RowCount( KE.K( 196094 ) );
			 int ownAmount = LX.RowCount( KE.K( 196094 ) );
			if ( linkedAmount != 0 || ownAmount != 0 )
			{
				DialogResult result = MessageBox.Show( BZM.L( MSGID.EF ) );
			}




		}

		/// <summary>
		/// Factorial by recursion: XN(4) = 4 * 3 * 2 * 1 = 24. V must be at least 1, because the
		/// recursion stops only at 1. Results beyond XN(20) exceed the range of long.
		/// </summary>
		public static long XN(int V) 		{
			return  (  V != 1 ) ? ( V * XN( V - 1 ) ) : V ;
		}

	 	/// <summary>
	 	/// Default file name for the save dialog: two data fields joined with the extension that
	 	/// ZW.FA selects. For linked returns the second part comes from field KE.K(116783) instead.
	 	/// Two substrings are replaced with KE.K(146286), and TaxFileSaveDir is put in front only
	 	/// when that directory exists.
	 	/// </summary>
	 	private String  GN 
	{
		get {
			 String firstPart = (  LX.GetData( KE.K( 72 ), KE.K( 19700 ) ) ).ToString();
			 String secondPart = (  LX.GetData( KE.K( 72 ), KE.K( 19722 ) ) ).ToString();

			if ( LX.IsLinkedReturns )
				secondPart = LX.GetString( KE.K( 72 ), KE.K( 116783 ) );






			 String extension =  global::A.ZW.FA ?  (KE.K( 28181 ) + (KE.K( 54608 )).Substring(2)) :  (KE.K( 28181 ) + (KE.K( 28183 )).Substring(2));


			 String fileName = firstPart + secondPart + extension;

			fileName = fileName.Replace( KE.K( 19719 ), KE.K( 146286 ) );
			fileName = fileName.Replace( KE.K( 54698 ), KE.K( 146286 ) );



			 String saveDir = ZenleRex.TaxEngine2021.ApplicationStorage.TaxFileSaveDir;

			 String fullPath = fileName;
			if ( saveDir != null )
			{
				if ( System.IO.Directory.Exists( saveDir ) )
				{
					fullPath = saveDir + fileName;
				}
			}


			return  fullPath;

		}
	}

		/// <summary>
		/// Finds the drive type of path V. A path starting with KE.K(196135) counts as Network.
		/// Otherwise the first drive whose Name is a case-insensitive prefix of V decides, so
		/// "c:\data\x" matches a drive named "C:\". No match gives Unknown.
		/// </summary>
		private static System.IO.DriveType QN(String V)
		{
			
			System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();

			if(V.StartsWith(KE.K(196135)))
				return DriveType.Network;
			else
			{
				foreach(System.IO.DriveInfo drive in drives)
				{
					if(V.StartsWith(drive.Name,StringComparison.OrdinalIgnoreCase))				
						return drive.DriveType;							
				}								
			}

			return DriveType.Unknown;
		}

		protected void  JN( Object V,  EventArgs Z) 		{
			WN( V, Z );
		}
		/// <summary>
		/// Save As. With ZW.IsEnabled it only calls DN and reports success. Otherwise it asks for a
		/// path through WK, checks the name, drive and limit, deletes any old file, and writes LX
		/// and any linked spouse return into a new SQLiteDbDriver. It then stores the path in GZ,
		/// JM, the save directory, the window title and LX's file history.
		/// </summary>
		protected bool  WN( Object V,  EventArgs Z) 
		{
			SF( false );

			 if ( global::A.ZW.IsEnabled )
			{
				DN();
				return  true;
			}

			 // targetPath keeps its initial value until a path is accepted, so the error messages
			 // in the catch name the file being written.
			 String targetPath = KE.K( 196140 );
			try 
			{

				

				 String extension =  global::A.ZW.FA ?  (KE.K( 28181 ) + (KE.K( 54608 )).Substring(2)) :  (KE.K( 28181 ) + (KE.K( 28183 )).Substring(2));
				WK.Filter = global::A.ZW.FA ?  (KE.K( 196155 ) + (KE.K( 54608 )).Substring(2)) :  (KE.K( 120838 ) + (KE.K( 28183 )).Substring(2));
				 

				WK.FileName = GN;

				 DialogResult result; 
				// If the dialog throws, it is shown once more with AutoUpgradeEnabled off; a
				// second failure ends in the outer catch.
				try 
				{
					 result = WK.ShowDialog( this );
				}
				catch ( System.Exception )
				{
					WK.AutoUpgradeEnabled = false;
					result = WK.ShowDialog( this );
				}					

				if ( result == System.Windows.Forms.DialogResult.OK )
				{
					 String path = WK.FileName;

					if ( path != null )
					{
						if ( path.Length != 0 )
						{
							 // The last four characters, upper-cased, are compared with two
							 // values, and a match is refused with an error naming the expected
							 // extension. A name shorter than four characters throws here and ends
							 // in the generic error message.
							 String suffix = path.Substring( path.Length - 4 ).ToUpper();

							if ( suffix.Equals( KE.K( 120869 ) ) || suffix.Equals( KE.K( 196186 ) ) )
							{
								HF( this,	KE.K( 196195 ) + extension+ KE.K( 196363 )   +  extension+ KE.K( 196432 )  +  extension + KE.K( 196511 ),
										KE.K( 196871 ) + extension+ KE.K( 196942 )   +  extension + KE.K( 197011 )  +  extension + KE.K( 197253 ),
										TaxEngineSeverity.Error ); 
								WK.Dispose();
								return  false;
							}

							 System.IO.DriveType driveType = QN( path );

							 String driveText = "";

							 bool english = (TaxApplication.taxFormLanguage == 0);
							 // Network and removable targets need a Yes from the user; No cancels
							 // the save.
							 if ( driveType == System.IO.DriveType.Network )
							{
								driveText =  english ? KE.K( 197480 ) : KE.K( 197447 );
							}

							else  if ( (driveType == System.IO.DriveType.Removable ) )
							{
								driveText = english ? KE.K( 197588 ) : KE.K( 197511 ); 
								

							}



							 if ( driveText.Length > 0 )
							{

								 String question =  english ?  (KE.K( 198351 ) + driveText + KE.K( 198430 ) + KE.K( 198536 )) :  (KE.K( 197663 ) +  extension+ KE.K( 197740 ) + KE.K( 197826 )  +  extension + KE.K( 198254 ));


								 DialogResult answer = MessageBox.Show( this, question, KE.K( 34970 ), MessageBoxButtons.YesNo, MessageBoxIcon.Question );
								if ( answer == DialogResult.No )
								{
									WK.Dispose();
									return  false;
								}


							}



							// The extension is added only when the path contains no KE.K(652) and
							// does not already end with it.
							if ( path.IndexOf( KE.K( 652 )) == -1  )
							{
								if ( ! path.EndsWith( extension ) )
								{
									path += extension;
								}

							}

							 bool counted = false;
							if ( LZ )
							{

								// Only a first save or a changed SIN counts toward the limit. used
								// is KK on the part of the path before the last KE.K(193498).
								if (  GZ == null || O.SinChanged ) 
								{
								 int limit = HL();
								 int used = 0;

									if ( path != null)
									{
										used = ZenleRex.TaxEngine2021.ApplicationStorage.KK( path.Substring( 0, path.LastIndexOf( KE.K( 193498 ) ) ));	
									}

									if ( used >= limit ||TZ >= limit ) 
									{
										TZ = limit;
										ZW();
										 String limitMessage = BZM.N((MSGID)220, Convert.ToString(limit));
										 String altLimitMessage = "";
										if ( TaxApplication.taxFormLanguage == TaxFormLanguage.French )
										{
											altLimitMessage = limitMessage;
											limitMessage = TaxFormProcessor.NO_ERROR;
										}

										HF( this, limitMessage, altLimitMessage, TaxEngineSeverity.Error );

										WK.Dispose();
										return false;
									}

								}

							}


							targetPath = path;

							 // The old file is removed first so SQLiteDbDriver starts from nothing at this
							 // path.
							 if ( System.IO.File.Exists( path ) )
							{
								File.Delete( path );
							}
							// SF(true) is set only once the file is about to be written; finally
							// calls SF(false) on every exit.
							SF( true );
							 SQLiteDbDriver storage = new SQLiteDbDriver( path, LX.Password );
							storage.Open();
							LX.SaveAs( storage );

							// A linked return adds two to TZ, one per return. Nothing is counted
							// unless FA is off or MZ() returns true.
							if ( GZ == null || O.SinChanged ) 
							{
								if ( !global::A.ZW.FA || ( ZenleRex.TaxEngine2021.ApplicationStorage.MZ() ))
								{
									TZ++;

									if (LX.IsLinkedReturns)
										TZ++;

									R = true;
									counted = true;									
								}



								O.SinChanged = false;
								O.OldSIN = -1;

							}

							// GZ is set only after the primary SaveAs succeeded; the spouse return
							// is then written into the same open storage.
							GZ = path;

                            if (LX.IsLinkedReturns)
                            {
                                int secondaryId = LX.SpouseReturnId;

                                if (secondaryId != -1)
                                {
                                   TaxApplication.EngineForId(secondaryId).SaveAs(storage);
                                }

                            }




							if ( JM == null ) JM = new System.Collections.Specialized.StringCollection();


							JM.Add( GZ );


							// The directory of GZ, without a trailing separator, becomes the next
							// default save directory.
							ZenleRex.TaxEngine2021.ApplicationStorage.TaxFileSaveDir = GZ.Substring( 0, GZ.LastIndexOf( System.IO.Path.DirectorySeparatorChar ));

							 String firstPart =  (  LX.GetData( KE.K( 72 ), KE.K( 19700 ) ) ).ToString();
							 String secondPart =  (  LX.GetData( KE.K( 72 ), KE.K( 19722 ) ) ).ToString();



							Text =  global::A.ZW.FA ? (KE.K( 116615 ) + KE.K( 198910 ) + firstPart + KE.K( 19719 ) + secondPart + KE.K( 198925 ) + GZ) :    (KE.K( 116594 ) + KE.K( 198910 ) + firstPart + KE.K( 19719 ) + secondPart + KE.K( 198925 ) + GZ);
							LX.AddFileToHistory( GZ );

							if ( counted )
							{

								 int remaining = HL() - TZ;

								 String remainingMessage = BZM.N((MSGID)218, Convert.ToString(remaining));
								 String altRemainingMessage = ""; 
								if ( TaxApplication.taxFormLanguage == TaxFormLanguage.French )
								{
									altRemainingMessage = remainingMessage;
									remainingMessage = TaxFormProcessor.NO_ERROR;
								}


								if ( LZ )
								{
									HF( this, remainingMessage, altRemainingMessage, TaxEngineSeverity.INFO );
									this.ZW();
								}

							}

						}
					}

					WK.Dispose();
				}

			}
			catch ( System.Exception ex) 
			{

				// Three known message fragments select specific error texts; any other exception
				// shows its own message. Each text carries targetPath, CurrentVersion and
				// BuildNumber, and the English ones also the runtime version.
				if ( ex.Message.Contains( KE.K( 181075 ) ) )
					HF( this, KE.K( 197716 ) + targetPath  +  KE.K( 197745 ) + KE.K( 197787 ) + TaxFormProcessor.CurrentVersion + KE.K( 197867 ) + TaxFormProcessor.BuildNumber + KE.K( 197928 ) + KE.K( 653 ) + System.Environment.Version.ToString(),	
								 KE.K( 197949 ) + targetPath  +  KE.K( 198027 ) + KE.K( 198070 ) + TaxFormProcessor.CurrentVersion + KE.K( 197867 ) + TaxFormProcessor.BuildNumber , 
					TaxEngineSeverity.Error );
				else  if ( ex.Message.Contains( KE.K( 199244 ) ) )
					HF( this, KE.K( 198715 ) + targetPath  +  KE.K( 198742 ) + KE.K( 198784 ) + TaxFormProcessor.CurrentVersion + KE.K( 197867 ) + TaxFormProcessor.BuildNumber + KE.K( 197928 ) + KE.K( 653 ) + System.Environment.Version.ToString(),	
								 KE.K( 197949 ) + targetPath  +  KE.K( 198822 ) + KE.K( 198865 ) + TaxFormProcessor.CurrentVersion + KE.K( 197867 ) + TaxFormProcessor.BuildNumber , 
					TaxEngineSeverity.Error );
				else  if ( ex.Message.Contains( KE.K( 199876 ) ) )
					HF( this,  KE.K( 198715 ) + targetPath + KE.K( 198826 ) + KE.K( 199917 ) + TaxFormProcessor.CurrentVersion + KE.K( 197867 ) + TaxFormProcessor.BuildNumber + KE.K( 197928 ) + KE.K( 653 ) + System.Environment.Version.ToString(),

								KE.K( 197949 ) + targetPath  +  KE.K( 198822 ) + KE.K( 198865 ) + TaxFormProcessor.CurrentVersion + KE.K( 197867 ) + TaxFormProcessor.BuildNumber  , TaxEngineSeverity.Error );
				else 
					HF( this, KE.K( 197716 ) + targetPath  + KE.K( 199960 ) + ex.Message +  KE.K( 198070 ) + TaxFormProcessor.CurrentVersion + KE.K( 197867 ) + TaxFormProcessor.BuildNumber + KE.K( 197928 ) + KE.K( 653 ) + System.Environment.Version.ToString(),
								KE.K( 197949 ) + targetPath + KE.K( 200005 ) + ex.Message + KE.K( 198070 ) + TaxFormProcessor.CurrentVersion + KE.K( 197867 ) + TaxFormProcessor.BuildNumber, TaxEngineSeverity.Error );

				return  false;
			}
			finally 
			{
				SF( false );
			}

			return  true;
		}

	}

}

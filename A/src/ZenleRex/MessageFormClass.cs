/*
 * Builds a dialog of data-entry rows from a string table and saves the entries to session storage.
 * Row 0 gives the window title, and each later row gives label texts, two storage keys, a control
 * type and an index. The last row is a total that the numeric boxes above it add into as their
 * text changes. The constructor lays out the controls, the Load handler fills them from storage,
 * and the handler on lblMessage writes them back in one transaction, refreshes the views for each
 * key touched and hides the form. Checkboxes write to storage as soon as they are toggled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UI = A.JD;

namespace ZenleRex
{
	public class MessageFormClass : System.Windows.Forms.Form
	{
		#region Fields
		/// <summary>
		/// Its C event is wired to buttonOk_ClickEvent, the save path.
		/// </summary>
		private global::A.L lblMessage;
		private System.Windows.Forms.Panel panelMessage;

		/// <summary>
		/// Row table. Row 0 column 0 is the title. For the other rows, column 0 is the label text,
		/// column 1 the text used when Session.teleFontSpecifier is SERIF, columns 2 and 3 the
		/// storage keys, column 4 the control type and column 5 an index converted to int.
		/// </summary>
		private string [,] control;
		/// <summary>
		/// Indexed by row number, so slot 0 stays null, as do slots for rows with empty text,
		/// checkbox rows and help-label rows.
		/// </summary>
		private System.Windows.Forms.TextBox [] txtBox;   //hold TextBox control 
		private System.Windows.Forms.Label [] txtLabel;  //hold Label control
		/// <summary>
		/// Set to -1 by the one-table constructor, meaning each row stores at its own column-5
		/// index; any other value takes the place of that index for numeric rows on load and save.
		/// </summary>
		private int taxClientIndex;

		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructors
		/// <summary>
		/// Builds no rows: control stays null and CreateMessageBox is not called.
		/// </summary>
		public MessageFormClass()
		{
			InitializeComponent();
			this.ShowInTaskbar = false;
		}

		/// <summary>
		/// Constructor, initialize Array control with control and tag.
		/// </summary>
		/// <param name="tax_Form_Control">
		///The control argument that use to generate controls.
		///It consistof control and control tag.
		/// 
		///It can contain following Tag : 
		///	Text Entry 
		///	Date Entry 
		///	Numeric Entry 
		///	Money Entry 
		///	Decimal Entry
		///	Label 
		///	Header Label 
		///	Check Box 
		///	Radio Button 
		///	Friend Label 
		///	Help Label 
		///	Calc Entry 
		///	Single Check Box 
		///	Single Radio Button 
		///	MessageFormClass 
		///	Tax Button 
		///	Multi Entry 
		///	Gov't Entry 
		///	Ctrl Label 
		///	Line
		/// </param>
		public MessageFormClass(string [,] tax_Form_Control)
		{
			control = tax_Form_Control;
			// Both arrays get one slot per table row, including row 0, so row numbers index them
			// directly.
			txtBox	= new TextBox[control.GetLength(0)];
			txtLabel= new System.Windows.Forms.Label[control.GetLength(0)];

			// InitializeComponent must run before CreateMessageBox, which adds controls to
			// panelMessage and then replaces the designer's ClientSize.
			InitializeComponent();
			this.ShowInTaskbar = false;
			taxClientIndex = -1;

			CreateMessageBox();
		}

		public MessageFormClass(string [,] tax_Form_Control, int taxClientIndex)
		{
			control = tax_Form_Control;
			txtBox	= new TextBox[control.GetLength(0)];
			txtLabel= new System.Windows.Forms.Label[control.GetLength(0)];

			InitializeComponent();
			this.ShowInTaskbar = false;
			this.taxClientIndex = taxClientIndex;
			CreateMessageBox();
		}
		#endregion

		#region Properties
		/// <value> A reference to form storage.
		/// </value>
		private StorageClass Data
		{
			// Each access reads Session.Storage afresh rather than keeping a reference in the
			// form.
			get {return Session.Storage;}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Create controls and further initialize it.
		/// </summary>
		private void CreateMessageBox()
		{
			int top=25;
			int extraSpace=10;
			int spaceBetweenControl = 35;
			// counter is the last row, the total row; rows 1 to counter are laid out and row 0 is
			// skipped.
			int counter = (control.GetLength(0)-1);
			// Starts at -1 so the first non-empty row adds no height. Four non-empty rows give
			// extraHeight 3 and a client height of 200 + 3*35 = 305.
			int extraHeight =-1;
			bool  isShortLabel=true;

			for(int i=1;i<=counter;i++)
			{
				if (control[i,0].Length == 0) continue;
				isShortLabel=true;
				extraHeight++;
				// Position grows with the row number, not the count of shown rows, so skipped
				// empty rows still leave a gap. Example: row 3 of 5 with an 80-character label
				// gives 90, plus 2*10 = 110, plus 10 for the long label = 120; its label then sits
				// at 100 with height 40 and its divider at 140.
				top=(i*30);

				if(i!=1)
					top+=(i-1)*extraSpace;
				if (i==counter)
					top+=extraSpace;

				if(control[i,0].Length>70)
				{
					top+=extraSpace;
					isShortLabel=false;
				}

				if(control[i,0].Length>110)
					top+=extraSpace;

				// Yes/no checkbox rows get no text box, so their txtBox slot stays null.
				if(control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_MessageBoxYesNo_CHECKBOX))
				{
					CheckBox checkbox = new CheckBox();
					checkbox.Location = new System.Drawing.Point(336,top);
					checkbox.Tag = i;
					checkbox.CheckedChanged += new EventHandler(chkBox_CheckedChanged);

					// Read with only the two keys. Because CheckedChanged is attached above,
					// setting Checked to true here already runs chkBox_CheckedChanged and writes
					// the plus value to storage.
					string singleValue = Data.GetMessageBoxValue(control[i,2],control[i,3]).ToString();
					if(singleValue.Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_YES) || singleValue.Equals(global::ZenleRex.Resources.Strings.VALUE_TALLY_PLUS))				
						checkbox.Checked = true;
					else 
						checkbox.Checked = false;
					this.panelMessage.Controls.Add(checkbox);
				}
				else if(!control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_HELP_LABEL))
				{
					txtBox[i] = new TextBox();
					txtBox[i].Location = new System.Drawing.Point(336,top);
                    txtBox[i].Name = global::ZenleRex.Resources.Strings.OBJECTNAME_TEXTBOX + i.ToString();
					txtBox[i].Size = new System.Drawing.Size(120, 20);
					txtBox[i].BorderStyle = BorderStyle.FixedSingle;

					// Every type other than plain text entry is right-aligned.
					if(!control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_TEXT_ENTRY))
						txtBox[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
					txtBox[i].TabIndex=14;
					// The total row gets no handlers, so only txtBoxLost_Focus fills it.
					if(i!=counter)
					{
						if(!control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_TEXT_ENTRY))
						{
							// Numeric boxes recompute the total on every text change, including
							// the changes EventHandlersLoad makes, and Text_Leave pads them when
							// focus leaves.
							txtBox[i].TextChanged += new System.EventHandler(this.txtBoxLost_Focus);
							txtBox[i].Leave += new System.EventHandler(this.Text_Leave);
							if(!control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_MONEY_ENTRY))
								txtBox[i].Text=data_Common.DEFAULT_MONEY_VALUE;
						}
					}
					// Calculated and yes/no dialog boxes cannot be typed into; only code changes
					// them, through the load step and, for dialog rows, buttonClick_Click.
					if(control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_CALC) || control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_MessageBoxYesNoDesc_BUTTON))
					{
						txtBox[i].ReadOnly = true;
						txtBox[i].BackColor=SystemColors.Window;
					}
					else
					{
						txtBox[i].BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
						txtBox[i].ForeColor = System.Drawing.Color.Black;
					}
					this.panelMessage.Controls.Add(txtBox[i]);
				}
				// Every shown row gets a Label object, even where a glass button or link label
				// takes its place; the replacement is kept in the Label's Tag for the second loop.
				txtLabel[i] = new System.Windows.Forms.Label();
				if(control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_MessageBoxYesNoDesc_BUTTON))
				{
					Crownwood.Magic.Controls.GlassButton gbClick = new Crownwood.Magic.Controls.GlassButton();
					gbClick.BackColor = Color.Gray;
					gbClick.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					gbClick.ForeColor = System.Drawing.Color.Black;
					gbClick.GlowColor = System.Drawing.Color.Red;
					gbClick.Location = new System.Drawing.Point(16, top-5);
					gbClick.Name = global::ZenleRex.Resources.Strings.NAME_BTN_CLICK;
					gbClick.Size = new System.Drawing.Size(189, 24);
					// The caption uses column 1 when the font specifier is SERIF and column 0
					// otherwise; Tag keeps the row number for buttonClick_Click.
					gbClick.Text=((Session.teleFontSpecifier== TeleFont.SERIF)?control[i,1]:control[i,0]);
					gbClick.Tag=i;
					gbClick.Click += new System.EventHandler(this.buttonClick_Click);

					txtLabel[i].Tag = gbClick;
					UI.A(gbClick);
				}
				else if(control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_HELP_LABEL))
				{
					LinkLabel linklabel = new LinkLabel();
					linklabel.Location = new System.Drawing.Point(16, top);
					linklabel.Tag = i;
					linklabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklabel_LinkClicked);
					linklabel.Text = ((Session.teleFontSpecifier== TeleFont.SERIF)?control[i,1]:control[i,0]);
					txtLabel[i].Tag = linklabel;
				}
				else
				{
					txtLabel[i].Font = new System.Drawing.Font("Arial", (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					// Labels over 70 characters start 20 pixels above the box instead of 10 and
					// are 40 high instead of 30. Tab order runs backwards, from counter-1 for row
					// 1.
					txtLabel[i].Location = new System.Drawing.Point(16, top-(isShortLabel?10:20));
                    txtLabel[i].Name = global::ZenleRex.Resources.Strings.OBJECTNAME_LABEL + i.ToString();
					txtLabel[i].Size = new System.Drawing.Size(300, (isShortLabel?30:40));
					txtLabel[i].TabIndex = counter-i;
					txtLabel[i].Text = control[i,0];
					txtLabel[i].TextAlign = System.Drawing.ContentAlignment.BottomLeft;
				}

				if(!control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_HELP_LABEL))
				{
					SimpleDivider hr = new SimpleDivider();
					hr.DividerColor = Color.Black;
					hr.Location = new System.Drawing.Point(15,top+20);
					hr.Name = global::ZenleRex.Resources.Strings.OBJECTNAME_HR;
					hr.Size = new System.Drawing.Size(300,1);
					hr.TabIndex = 33;
					this.panelMessage.Controls.Add(hr);
				}
			}
			
			// Labels are added in a second pass, from the last row back to the first, after all
			// input controls. A row whose Tag holds a replacement control adds that control
			// instead of its plain Label.
			for(int i=counter;i>=1;i--)
			{
				if (control[i,0].Length==0 || txtLabel[i]==null) continue;
				if(control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_MessageBoxYesNoDesc_BUTTON) || control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_HELP_LABEL))
				{
					if(txtLabel[i].Tag is System.Windows.Forms.Control)
					{
						this.panelMessage.Controls.Add((System.Windows.Forms.Control)txtLabel[i].Tag);
						continue;
					}
				}
				this.panelMessage.Controls.Add(txtLabel[i]);
			}
			ClientSize = new System.Drawing.Size(522, 200+(extraHeight*(spaceBetweenControl)));
			this.Text = control[0,0];
		}

		/// <summary>
		/// Calculates sum of inputed fields.
		/// </summary>
		/// <param name="sender">
		/// See Microsoft help for definition.
		/// </param>
		/// <param name="e">
		/// See Microsoft help for definition.
		/// </param>
		private void txtBoxLost_Focus(Object sender, System.EventArgs e)
		{
			// Adds UI.N of each non-null, non-empty box in rows 1 to counter-1. The sum goes into
			// the total row's box unless that row's label text is empty, and any exception is
			// swallowed.
			double Sum =0;
			try{
               
				int counter = (control.GetLength(0)-1);
				for(int i=1;i<counter;i++)
					if(this.txtBox[i] != null)
							if(txtBox[i].Text.Length!=0)
								Sum+=UI.N(txtBox[i].Text);
				if(control[counter,0].Length==0) return;

				if(this.txtBox[counter] != null)
				{
					this.txtBox[counter].Text = Sum.ToString();
					// A sum text with no decimal separator gets TEMPLATE_MONEY appended; otherwise
					// it is cut two characters after the separator, e.g. a separator at index 2
					// keeps the first 5 characters.
					if(txtBox[counter].Text.IndexOf(data_Common.DECIMAL_SEPERATOR)==-1) 
						txtBox[counter].Text+=global::ZenleRex.Resources.Strings.TEMPLATE_MONEY;
					else
						txtBox[counter].Text=txtBox[counter].Text.Substring(0,txtBox[counter].Text.IndexOf(data_Common.DECIMAL_SEPERATOR)+3);
				}
			}catch(Exception){}
		}

		/// <summary>
		/// Insert information into database.
		/// </summary>
		/// <param name="sender">
		/// See Microsoft help for definition.
		/// </param>
		/// <param name="e">
		/// See Microsoft help for definition.
		/// </param>
		private void buttonOk_ClickEvent(Object sender, System.EventArgs e)
		{
			double Value=0;
			System.Collections.Specialized.StringCollection List = new System.Collections.Specialized.StringCollection();
			try
			{
				// The total is recomputed first, so the saved total matches the current entries.
				txtBoxLost_Focus(sender, e);
				// Rows 1 to counter-1 are written inside the transaction; the total row and the
				// view refresh come after EndMessageFallsTransaction.
				Data.BeginMessageFallsTransaction(true);
				int counter = (control.GetLength(0)-1);
				for(int i=1;i<counter;i++)
				{
					if ( this.txtBox[i] != null && this.txtBox[i].Text.Length != 0 )
					{
						if(!control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_TEXT_ENTRY) && !control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_MessageBoxYesNoDesc_BUTTON))
						{
							Value = UI.N(txtBox[i].Text);
							// A negative amount is saved only if isClearBalancesAuthorized allows
							// it for the row's keys. Otherwise the notification is shown, the box
							// is cleared and the method returns; rows handled before this one have
							// already been written.
							if(Value<0)
							{
								if(!Data.isClearBalancesAuthorized(control[i,2],control[i,3]))
								{
									showError(Notification.NOTIFICATION_008);
									txtBox[i].Text = "";
									return;
								}
							}
							int index = Convert.ToInt32(control[i,5]);
							if (taxClientIndex==-1)
								Data.SetMessageBoxValue(control[i,2],control[i,3],index,Value);
							else
								Data.SetMessageBoxValue(control[i,2],control[i,3],taxClientIndex,Value);

						}
						else if(control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_TEXT_ENTRY))
						{
							Data.SetMessageBoxValue(control[i,2],control[i,3],txtBox[i].Text);
						}
					}
					else
					{
						// Empty or missing boxes store an empty string for text and money entries;
						// other types write nothing.
						if(control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_TEXT_ENTRY))
						{
							Data.SetMessageBoxValue(control[i,2],control[i,3],"");
						}
						else if(control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_MONEY_ENTRY))
						{
							Data.SetMessageBoxValue(control[i,2],control[i,3],"");
						}					
					}
					// Each distinct column-2 key from rows 1 to counter-1 is collected once,
					// whichever branch ran, for the view refresh below.
					if(!List.Contains(control[i,2])) List.Add(control[i,2] );
				}
				Data.EndMessageFallsTransaction();

				// The total row is written only when its label text and its box are both
				// non-empty; its key is not added to the refresh list.
				if(control[counter,0].Length!=0)
				{
					if(this.txtBox[counter].Text.Length!=0)
					{
						Value = UI.N(txtBox[counter].Text); 
						int index = Convert.ToInt32(control[counter,5]);
						if (taxClientIndex==-1)
							Data.SetMessageBoxValue(control[counter,2],control[counter,3],index,Value);
						else
							Data.SetMessageBoxValue(control[counter,2],control[counter,3],taxClientIndex,Value);
					}
				}
				foreach(string change in List)
					if (taxClientIndex==-1)
						Data.UpdateViewByClientAndChange(change);
					else
						Data.UpdateViewByClientAndChange(change,taxClientIndex);
			}catch(Exception ex){
				// Any exception is shown in a message box titled with the form's text.
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}finally{
				Data.EndMessageFallsTransaction();
			}
			// Reached after success, but not after an error or a refused negative amount.
			this.Hide();
		}

        private void showError(Notification notification)
        {
            // The title depends on the font specifier: the regular title for SANS_SERIF and the
            // scribe title for anything else.
            string funcString = NotificationEntry.Text(notification);
			if (Session.teleFontSpecifier == TeleFont.SANS_SERIF)
			{
				MessageBox.Show(this, funcString, global::ZenleRex.Resources.Strings.MSGBOX_TITLE_REGULAR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			} 
            else 
            {
                MessageBox.Show(this, funcString, global::ZenleRex.Resources.Strings.MSGBOX_TITLE_SCRIBE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

		}
			
		/// <summary>
		/// Strips away all but numerical input.
		/// </summary>
		/// <param name="sender">
		/// See Microsoft help for definition.
		/// </param>
		/// <param name="e">
		/// See Microsoft help for definition.
		/// </param>
		private void tbnumeric_OnTextChange(Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{   
			TextBox txtInputBox = sender as TextBox;
			if(txtInputBox == null) return;

			// The key is let through only when UI.M accepts the current text together with the
			// typed character.
			if(UI.M(txtInputBox.Text, e.KeyChar))
				e.Handled=false;
			else
				e.Handled=true;
		}

		/// <summary>
		/// Inserts ".00" to end of inputed field.
		/// </summary>
		/// <param name="sender">
		/// See Microsoft help for definition.
		/// </param>
		/// <param name="e">
		/// See Microsoft help for definition.
		/// </param>
		private void Text_Leave(Object sender, System.EventArgs e)
		{
			TextBox txtInputBox = sender as TextBox;
			if(txtInputBox == null) return;

			// An empty box first becomes DEFAULT_MONEY_VALUE, and the separator check then runs on
			// that value, so TEMPLATE_MONEY is still appended if the default has no separator.
			if(txtInputBox.Text.Length == 0)
				txtInputBox.Text = data_Common.DEFAULT_MONEY_VALUE;
			if(txtInputBox.Text.IndexOf(data_Common.DECIMAL_SEPERATOR)==-1 && txtInputBox.Text.Length!=0)
				txtInputBox.Text+=global::ZenleRex.Resources.Strings.TEMPLATE_MONEY;
		}

		/// <summary>
		/// Loads field with information for provided by parameters into database.
		/// </summary>
		/// <param name="sender">
		/// See Microsoft help for definition.
		/// </param>
		/// <param name="e">
		/// See Microsoft help for definition.
		/// </param>
		private void EventHandlersLoad(Object sender, System.EventArgs e)
		{
			// For SERIF, label texts switch to column 1; each non-empty row has a txtLabel entry,
			// so the column-0 check keeps this off null slots.
			if(Session.teleFontSpecifier==TeleFont.SERIF)
			{
				for(int i=1;i<control.GetLength(0);i++)
					if(control[i,0].Length!=0)
						txtLabel[i].Text = control[i,1];
			}

			int counter = control.GetLength(0)-1;
			// The total row is not loaded here. Each assignment below to a numeric box raises
			// TextChanged, so txtBoxLost_Focus refills the total as the boxes load.
			for(int i=1;i<counter;i++)
			{
				if(this.txtBox[i] != null)
				{
					int index = Convert.ToInt32(control[i,5]);
					
					// CONTROL_IS_MessageBoxYesNoDesc_BUTTON
					if(control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_MessageBoxYesNoDesc_BUTTON))
						txtBox[i].Text = UI.U(Data.GetConfigValue(control[i,2]));
					else if (taxClientIndex==-1)
						txtBox[i].Text = Data.GetMessageBoxValue(control[i,2],control[i,3],index).ToString();
					else
						txtBox[i].Text = Data.GetMessageBoxValue(control[i,2],control[i,3],taxClientIndex).ToString();

					if(!control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_TEXT_ENTRY))
					{
						if(!control[i,4].Equals(global::ZenleRex.Resources.Strings.CONTROL_IS_MONEY_ENTRY))
						{
							// Values with no separator get TEMPLATE_MONEY, and longer ones are cut
							// to two characters after it; values with fewer digits after the
							// separator are left as they are.
							if(txtBox[i].Text.IndexOf(data_Common.DECIMAL_SEPERATOR)==-1)
								txtBox[i].Text+=global::ZenleRex.Resources.Strings.TEMPLATE_MONEY;
							else if(txtBox[i].Text.IndexOf(data_Common.DECIMAL_SEPERATOR)+3<txtBox[i].Text.Length)
								txtBox[i].Text=txtBox[i].Text.Substring(0,txtBox[i].Text.IndexOf(data_Common.DECIMAL_SEPERATOR)+3);
						}
					}
				}
			}
		}

		/// <summary>
		/// Changes field from a yes/no field to set the corresponding value.
		/// </summary>
		/// <param name="sender">
		/// See Microsoft help for definition.
		/// </param>
		/// <param name="e">
		/// See Microsoft help for definition.
		/// </param>
		private void chkBox_CheckedChanged(Object sender, System.EventArgs e)
		{
			CheckBox cb = sender as CheckBox;
			if(cb == null) return;

			// Tag holds the row number set in CreateMessageBox. The value is stored at once, at
			// the row's column-5 index, outside the save transaction.
			int index = (int)(cb.Tag);
			int taxIndex = Convert.ToInt32(control[index,5]);
			if(cb.Checked)
				Data.SetMessageBoxValue(control[index,2],control[index,3],taxIndex,global::ZenleRex.Resources.Strings.VALUE_TALLY_PLUS);
			else
				Data.SetMessageBoxValue(control[index,2],control[index,3],taxIndex,global::ZenleRex.Resources.Strings.VALUE_TALLY_NO);
		}

		/// <summary>
		/// Opens a help window.
		/// </summary>
		/// <param name="sender">
		/// See Microsoft help for definition.
		/// </param>
		/// <param name="e">
		/// See Microsoft help for definition.
		/// </param>
		private void linklabel_LinkClicked(Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Windows.Forms.LinkLabel linkLabel = sender as System.Windows.Forms.LinkLabel;
			if(linkLabel == null) return;

			int index = (int)(linkLabel.Tag);
			// The help target is column 3 for SERIF and column 2 otherwise.
			if(Session.teleFontSpecifier==TeleFont.SERIF)
				System.Windows.Forms.Help.ShowHelp(this, control[index,3]);
			else
				System.Windows.Forms.Help.ShowHelp(this, control[index,2]);
		}

		/// <summary>
		/// Opens potions window dependant on what button is clicked.
		/// </summary>
		/// <param name="sender">
		/// See Microsoft help for definition.
		/// </param>
		/// <param name="e">
		/// See Microsoft help for definition.
		/// </param>
		private void buttonClick_Click(object sender, System.EventArgs e)
		{
			Crownwood.Magic.Controls.GlassButton button = sender as Crownwood.Magic.Controls.GlassButton;
			if(button == null) return;

			// Opens the yes/no dialog for the row's column-2 key, using the button caption without
			// STRING_QUESTION_MARK as the description. Only an OK result updates the row's box,
			// and the dialog is disposed on both paths.
			int index = Convert.ToInt32(button.Tag);
			TaxConfigYesNo frm = new TaxConfigYesNo(control[index,2]);
			frm.Description = button.Text.Replace(global::ZenleRex.Resources.Strings.STRING_QUESTION_MARK,"");
			if(frm.ShowDialog(this) == DialogResult.OK)
				txtBox[index].Text = UI.U(frm.Answer);
			frm.Dispose();
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelMessage = new System.Windows.Forms.Panel();
			this.lblMessage = new global::A.L();
			this.SuspendLayout();
			// 
			// panelMessage
			// 
			this.panelMessage.AutoScroll = true;
			this.panelMessage.AutoScrollMargin = new System.Drawing.Size(5, 5);
			this.panelMessage.AutoScrollMinSize = new System.Drawing.Size(50, 100);
			this.panelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMessage.Location = new System.Drawing.Point(0, 0);
			this.panelMessage.Name = "panelMessage";
			this.panelMessage.Size = new System.Drawing.Size(522, 154);
			this.panelMessage.TabIndex = 3;
			// 
			// lblMessage
			// 
			this.lblMessage.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblMessage.Location = new System.Drawing.Point(0, 154);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(522, 46);
			this.lblMessage.TabIndex = 2;
			this.lblMessage.C += new System.EventHandler(this.buttonOk_ClickEvent);
			// 
			// MessageFormClass
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(522, 200);
			this.Controls.Add(this.panelMessage);
			this.Controls.Add(this.lblMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "MessageFormClass";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.EventHandlersLoad);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}

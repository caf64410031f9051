/*
 * Collects a company name, a second text field, an email and a state, and hands them back through
 * ClName, Email and Prov once the action bar's C event runs OnOK. Both constructors build the
 * controls, pick the starting state, then call Translate. Translate must come after
 * InitializeComponent, because it overwrites the English captions the designer sets. The combo box
 * lists the same thirteen names in the same order as ProvinceItems, so its selected index also
 * indexes ProvinceCodes and ProvinceRates.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace App.Tipping
{
	/// <summary>
	/// Summary description for RegForm.
	/// </summary>
	public class RegistrationDialog : System.Windows.Forms.Form
	{
        private string    clientName;
        private string    email;
        private string    province;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ActionBar		LocCtrl1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox	TxtCompName;
		private System.Windows.Forms.Label		LabCompName;
		private System.Windows.Forms.Label		LabCompEmail;
		private System.Windows.Forms.TextBox	TxtCompEmail;
		private System.Windows.Forms.Label		LabCompAdr2;
		private System.Windows.Forms.ComboBox	CmbCompState;
		private System.Windows.Forms.Label		LabZip;
		private System.Windows.Forms.TextBox	TxtCompPhone;

		public RegistrationDialog()
		{
            InitializeComponent();

			ShowInTaskbar = false;

			CmbCompState.SelectedIndex = 0;
			Translate();
		}

		/// <summary>
		/// stateIdx becomes the combo box's selected index; WinForms accepts -1 for no selection
		/// and throws for any value at or beyond the 13 items.
		/// </summary>
		public RegistrationDialog( int stateIdx )
		{
            InitializeComponent();

			ShowInTaskbar = false;

			CmbCompState.SelectedIndex = stateIdx;
			Translate();
		}

        internal static object[] ProvinceItems = new object[]{ "ALABAMA","ALASKA","ARIZONA","ARKANSAS","CALIFORNIA","COLORADO","CONNECTICUT","DELAWARE","DIST COLUMBIA","FLORIDA","GEORGIA","HAWAII","IDAHO" };
        internal static string[] ProvinceCodes = new string[]{  "AL","AK","AZ","AR","CA","CO","CT","DE","DC","FL","GA","HI","ID" };
        /// <summary>
        /// All three arrays hold 13 entries in matching order; for example, index 10 pairs GEORGIA,
        /// GA and 0.14975f.
        /// </summary>
        internal static float[] ProvinceRates = new float[] { 0.05f,0.12f,0.12f,0.15f,0.15f,0.05f,0.15f,0.05f,0.13f,0.15f,0.14975f,0.11f,0.05f };
		
        
		private void Translate()
        {
            // Only the Russian language id changes captions; any other id keeps the designer text.
            if (RunContext.LangId == RunMode.LANG_RUSSIAN)
            {
                groupBox1.Text = "ПОЖАЛУЙСТА, ВВЕДИТЕ ИНФОРМАЦИЮ КОРПОРАЦИИ:";
                LabCompName.Text = "Название корпорации:";
                LabZip.Text = "Zip:";
                LabCompAdr2.Text = "Зарегистрированный адрес:";
                Text = "Регистрация";
            }
        }
        
        

		/// <summary>
		/// The name and phone boxes are joined with one space, so "Acme" and "555" give ClName
		/// "Acme 555". With no state selected, Prov keeps its earlier value, which is null if it
		/// was never set.
		/// </summary>
		private void OnOK(object sender, System.EventArgs e)
		{
			ClName = TxtCompName.Text + " " + TxtCompPhone.Text;
			Email = TxtCompEmail.Text;
			if( CmbCompState.SelectedIndex != -1 )
				Prov = ProvinceCodes[CmbCompState.SelectedIndex];

			DialogResult = DialogResult.OK;
			this.Hide();
		}

		public string	ClName
		{
			get { return clientName; }
			set { clientName = value; }
		}
		public string	Email
		{
			get { return this.email; }
			set { this.email = value; }
		}
		public string	Prov
		{
			get { return this.province; }
			set { this.province = value; }
		}

		private void OnStateChange(object sender, System.EventArgs e)
		{
		}

        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.LabCompAdr2 = new System.Windows.Forms.Label();
			this.TxtCompPhone = new System.Windows.Forms.TextBox();
			this.CmbCompState = new System.Windows.Forms.ComboBox();
			this.LabZip = new System.Windows.Forms.Label();
			this.TxtCompEmail = new System.Windows.Forms.TextBox();
			this.LabCompEmail = new System.Windows.Forms.Label();
			this.TxtCompName = new System.Windows.Forms.TextBox();
			this.LabCompName = new System.Windows.Forms.Label();
			this.LocCtrl1 = new ActionBar();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.LabCompAdr2);
			this.groupBox1.Controls.Add(this.TxtCompPhone);
			this.groupBox1.Controls.Add(this.CmbCompState);
			this.groupBox1.Controls.Add(this.LabZip);
			this.groupBox1.Controls.Add(this.TxtCompEmail);
			this.groupBox1.Controls.Add(this.LabCompEmail);
			this.groupBox1.Controls.Add(this.TxtCompName);
			this.groupBox1.Controls.Add(this.LabCompName);
			this.groupBox1.Location = new System.Drawing.Point(15, 16);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox1.Size = new System.Drawing.Size(527, 158);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "PLEASE ENTER COMPANY INFORMATION:";
			// 
			// LabCompAdr2
			// 
			this.LabCompAdr2.AutoSize = true;
			this.LabCompAdr2.ForeColor = System.Drawing.Color.Black;
			this.LabCompAdr2.Location = new System.Drawing.Point(81, 64);
			this.LabCompAdr2.Name = "LabCompAdr2";
			this.LabCompAdr2.Size = new System.Drawing.Size(59, 13);
			this.LabCompAdr2.TabIndex = 19;
			this.LabCompAdr2.Text = "Registr. Address:";
			this.LabCompAdr2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TxtCompPhone
			// 
			this.TxtCompPhone.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (247)))), ((int) (((byte) (135)))));
			this.TxtCompPhone.ForeColor = System.Drawing.Color.Black;
			this.TxtCompPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TxtCompPhone.Location = new System.Drawing.Point(156, 62);
			this.TxtCompPhone.Name = "TxtCompPhone";
			this.TxtCompPhone.Size = new System.Drawing.Size(239, 20);
			this.TxtCompPhone.TabIndex = 12;
			// 
			// CmbCompState
			// 
			this.CmbCompState.FormattingEnabled = true;
			this.CmbCompState.Items.AddRange(new object[] {
            "ALABAMA",
            "ALASKA",
            "ARIZONA",
            "ARKANSAS",
            "CALIFORNIA",
            "COLORADO",
            "CONNECTICUT",
            "DELAWARE",
            "DIST COLUMBIA",
            "FLORIDA",
            "GEORGIA",
            "HAWAII",
            "IDAHO"});
			this.CmbCompState.Location = new System.Drawing.Point(156, 120);
			this.CmbCompState.Margin = new System.Windows.Forms.Padding(2);
			this.CmbCompState.Name = "CmbCompState";
			this.CmbCompState.Size = new System.Drawing.Size(171, 21);
			this.CmbCompState.TabIndex = 17;
			this.CmbCompState.SelectedIndexChanged += new System.EventHandler(this.OnStateChange);
			// 
			// LabZip
			// 
			this.LabZip.ForeColor = System.Drawing.Color.Black;
			this.LabZip.Location = new System.Drawing.Point(5, 120);
			this.LabZip.Name = "LabZip";
			this.LabZip.Size = new System.Drawing.Size(135, 18);
			this.LabZip.TabIndex = 15;
			this.LabZip.Text = "Zip:";
			this.LabZip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TxtCompEmail
			// 
			this.TxtCompEmail.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (247)))), ((int) (((byte) (135)))));
			this.TxtCompEmail.ForeColor = System.Drawing.Color.Black;
			this.TxtCompEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TxtCompEmail.Location = new System.Drawing.Point(156, 88);
			this.TxtCompEmail.Name = "TxtCompEmail";
			this.TxtCompEmail.Size = new System.Drawing.Size(328, 20);
			this.TxtCompEmail.TabIndex = 14;
			// 
			// LabCompEmail
			// 
			this.LabCompEmail.AutoSize = true;
			this.LabCompEmail.ForeColor = System.Drawing.Color.Black;
			this.LabCompEmail.Location = new System.Drawing.Point(105, 90);
			this.LabCompEmail.Name = "LabCompEmail";
			this.LabCompEmail.Size = new System.Drawing.Size(35, 13);
			this.LabCompEmail.TabIndex = 13;
			this.LabCompEmail.Text = "Email:";
			this.LabCompEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TxtCompName
			// 
			this.TxtCompName.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (247)))), ((int) (((byte) (135)))));
			this.TxtCompName.ForeColor = System.Drawing.Color.Black;
			this.TxtCompName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TxtCompName.Location = new System.Drawing.Point(156, 36);
			this.TxtCompName.Name = "TxtCompName";
			this.TxtCompName.Size = new System.Drawing.Size(239, 20);
			this.TxtCompName.TabIndex = 11;
			// 
			// LabCompName
			// 
			this.LabCompName.AutoSize = true;
			this.LabCompName.ForeColor = System.Drawing.Color.Black;
			this.LabCompName.Location = new System.Drawing.Point(82, 38);
			this.LabCompName.Name = "LabCompName";
			this.LabCompName.Size = new System.Drawing.Size(58, 13);
			this.LabCompName.TabIndex = 12;
			this.LabCompName.Text = "Corporation name:";
			this.LabCompName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LocCtrl1
			// 
			this.LocCtrl1.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.LocCtrl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LocCtrl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.LocCtrl1.Location = new System.Drawing.Point(0, 191);
			this.LocCtrl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.LocCtrl1.Name = "LocCtrl1";
			this.LocCtrl1.Size = new System.Drawing.Size(552, 46);
			this.LocCtrl1.TabIndex = 1;
			this.LocCtrl1.C += new System.EventHandler(this.OnOK);
			// 
			// RegistrationDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(552, 237);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.LocCtrl1);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "RegForm";
			this.Text = "Registration";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
        
		#endregion
	}
}

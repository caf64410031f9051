/*
 * Shows a read-only summary of seven earnings rows, a student loan row and a total row, all read
 * from the TaxEngineManager given to the constructor, and lets the user tick one of eight boxes
 * whose key PK returns. OnFormLoad runs on the Load event. It fills the boxes, uses ProvSymbol to
 * show or hide the reference box and the seventh row, and swaps in translated captions.
 * OnTaxCodeCheckedChanged keeps the ticks mutually exclusive. OnButtonBarClicked, raised by the C
 * event of buttonBar, writes the reference text back to formData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	public class CN : System.Windows.Forms.Form
	{
		/// <summary>
		/// Source of every displayed value and target of the reference write-back; Dispose leaves
		/// it alone, so its lifetime belongs to the caller.
		/// </summary>
		private TaxEngineManager formData;
		private System.Windows.Forms.TextBox nameText0;
		private System.Windows.Forms.CheckBox codeCheck0;
		private System.Windows.Forms.TextBox taxText0;
		private System.Windows.Forms.TextBox earningsText0;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.GroupBox categoryGroup;
		private System.Windows.Forms.GroupBox nameGroup;
		private System.Windows.Forms.GroupBox earningsGroup;
		private System.Windows.Forms.GroupBox taxGroup;
		private System.Windows.Forms.GroupBox taxCodeGroup;
		private System.Windows.Forms.GroupBox totalGroup;
		private System.Windows.Forms.Label totalLabel;
		private System.Windows.Forms.TextBox nameText1;
		private System.Windows.Forms.TextBox nameText2;
		private System.Windows.Forms.TextBox nameText3;
		private System.Windows.Forms.TextBox nameText4;
		private System.Windows.Forms.TextBox nameText5;
		private System.Windows.Forms.TextBox earningsText1;
		private System.Windows.Forms.TextBox earningsText2;
		private System.Windows.Forms.TextBox earningsText3;
		private System.Windows.Forms.TextBox earningsText4;
		private System.Windows.Forms.TextBox earningsText5;
		private System.Windows.Forms.TextBox taxText1;
		private System.Windows.Forms.TextBox taxText2;
		private System.Windows.Forms.TextBox taxText3;
		private System.Windows.Forms.TextBox taxText4;
		private System.Windows.Forms.TextBox taxText5;
		private System.Windows.Forms.CheckBox codeCheck1;
		private System.Windows.Forms.CheckBox codeCheck2;
		private System.Windows.Forms.CheckBox codeCheck3;
		private System.Windows.Forms.CheckBox codeCheck4;
		private System.Windows.Forms.CheckBox codeCheck5;
		private System.Windows.Forms.TextBox totalEarningsText;
		private System.Windows.Forms.TextBox totalTaxText;
		private System.Windows.Forms.TextBox categoryText0;
		private System.Windows.Forms.TextBox categoryText1;
		private System.Windows.Forms.TextBox categoryText2;
		private System.Windows.Forms.TextBox categoryText3;
		private System.Windows.Forms.TextBox categoryText4;
		private System.Windows.Forms.TextBox categoryText5;
		private L buttonBar;
		private System.Windows.Forms.TextBox categoryText6;
		private System.Windows.Forms.TextBox nameText6;
		private System.Windows.Forms.TextBox earningsText6;
		private System.Windows.Forms.TextBox taxText6;
		private System.Windows.Forms.CheckBox codeCheck6;
		private System.Windows.Forms.GroupBox studentLoanGroup;
		private System.Windows.Forms.CheckBox studentLoanCheck;
		private System.Windows.Forms.Label studentLoanLabel;
		private System.Windows.Forms.TextBox studentLoanTaxText;
		private System.Windows.Forms.TextBox studentLoanEarningsText;
		private System.Windows.Forms.Panel contentPanel;
		private System.Windows.Forms.Label referenceLabel;
		private System.Windows.Forms.TextBox referenceText;
		private System.ComponentModel.Container components;
		/// <summary>
		/// True only between the two assignments to it in OnTaxCodeCheckedChanged; every nested
		/// call made while it is set returns at once.
		/// </summary>
		private bool updatingChecks;

		public CN(TaxEngineManager formData)
		{
			// formData is only read once Load fires, when the form is first shown, so assigning it
			// after the controls are built is enough.
			this.InitializeComponent();
			ShowInTaskbar = false;
			this.formData = formData;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds seven rows: control n of the category, name, earnings, tax and code-check groups
		/// sits at the same height in its group, so a control's number suffix is its row. All seven
		/// code boxes and studentLoanCheck are wired to OnTaxCodeCheckedChanged, which makes them
		/// exclusive. referenceLabel and referenceText start hidden, and referenceText takes at
		/// most 16 characters.
		/// </summary>
		private void InitializeComponent()
		{
			this.codeCheck0 = new System.Windows.Forms.CheckBox();
			this.taxText0 = new System.Windows.Forms.TextBox();
			this.earningsText0 = new System.Windows.Forms.TextBox();
			this.nameText0 = new System.Windows.Forms.TextBox();
			this.headerLabel = new System.Windows.Forms.Label();
			this.categoryGroup = new System.Windows.Forms.GroupBox();
			this.categoryText6 = new System.Windows.Forms.TextBox();
			this.categoryText5 = new System.Windows.Forms.TextBox();
			this.categoryText4 = new System.Windows.Forms.TextBox();
			this.categoryText3 = new System.Windows.Forms.TextBox();
			this.categoryText2 = new System.Windows.Forms.TextBox();
			this.categoryText1 = new System.Windows.Forms.TextBox();
			this.categoryText0 = new System.Windows.Forms.TextBox();
			this.nameGroup = new System.Windows.Forms.GroupBox();
			this.nameText6 = new System.Windows.Forms.TextBox();
			this.nameText5 = new System.Windows.Forms.TextBox();
			this.nameText4 = new System.Windows.Forms.TextBox();
			this.nameText3 = new System.Windows.Forms.TextBox();
			this.nameText2 = new System.Windows.Forms.TextBox();
			this.nameText1 = new System.Windows.Forms.TextBox();
			this.earningsGroup = new System.Windows.Forms.GroupBox();
			this.earningsText6 = new System.Windows.Forms.TextBox();
			this.earningsText5 = new System.Windows.Forms.TextBox();
			this.earningsText4 = new System.Windows.Forms.TextBox();
			this.earningsText3 = new System.Windows.Forms.TextBox();
			this.earningsText2 = new System.Windows.Forms.TextBox();
			this.earningsText1 = new System.Windows.Forms.TextBox();
			this.taxGroup = new System.Windows.Forms.GroupBox();
			this.taxText6 = new System.Windows.Forms.TextBox();
			this.taxText5 = new System.Windows.Forms.TextBox();
			this.taxText4 = new System.Windows.Forms.TextBox();
			this.taxText3 = new System.Windows.Forms.TextBox();
			this.taxText2 = new System.Windows.Forms.TextBox();
			this.taxText1 = new System.Windows.Forms.TextBox();
			this.taxCodeGroup = new System.Windows.Forms.GroupBox();
			this.codeCheck6 = new System.Windows.Forms.CheckBox();
			this.codeCheck5 = new System.Windows.Forms.CheckBox();
			this.codeCheck4 = new System.Windows.Forms.CheckBox();
			this.codeCheck3 = new System.Windows.Forms.CheckBox();
			this.codeCheck2 = new System.Windows.Forms.CheckBox();
			this.codeCheck1 = new System.Windows.Forms.CheckBox();
			this.totalGroup = new System.Windows.Forms.GroupBox();
			this.totalLabel = new System.Windows.Forms.Label();
			this.totalTaxText = new System.Windows.Forms.TextBox();
			this.totalEarningsText = new System.Windows.Forms.TextBox();
			this.buttonBar = new L();
			this.studentLoanGroup = new System.Windows.Forms.GroupBox();
			this.studentLoanCheck = new System.Windows.Forms.CheckBox();
			this.studentLoanLabel = new System.Windows.Forms.Label();
			this.studentLoanTaxText = new System.Windows.Forms.TextBox();
			this.studentLoanEarningsText = new System.Windows.Forms.TextBox();
			this.contentPanel = new System.Windows.Forms.Panel();
			this.referenceText = new System.Windows.Forms.TextBox();
			this.referenceLabel = new System.Windows.Forms.Label();
			this.categoryGroup.SuspendLayout();
			this.nameGroup.SuspendLayout();
			this.earningsGroup.SuspendLayout();
			this.taxGroup.SuspendLayout();
			this.taxCodeGroup.SuspendLayout();
			this.totalGroup.SuspendLayout();
			this.studentLoanGroup.SuspendLayout();
			this.contentPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// CD0
			// 
			this.codeCheck0.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(247)), ((byte)(135)));
			this.codeCheck0.ForeColor = System.Drawing.Color.Black;
			this.codeCheck0.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.codeCheck0.Location = new System.Drawing.Point(16, 32);
			this.codeCheck0.Name = "CD0";
			this.codeCheck0.Size = new System.Drawing.Size(23, 24);
			this.codeCheck0.TabIndex = 6;
			this.codeCheck0.UseVisualStyleBackColor = false;
			this.codeCheck0.CheckedChanged += new System.EventHandler(this.OnTaxCodeCheckedChanged);
			// 
			// I1
			// 
			this.taxText0.BackColor = System.Drawing.SystemColors.Window;
			this.taxText0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.taxText0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.taxText0.Location = new System.Drawing.Point(5, 32);
			this.taxText0.Name = "I1";
			this.taxText0.ReadOnly = true;
			this.taxText0.Size = new System.Drawing.Size(96, 22);
			this.taxText0.TabIndex = 4;
			this.taxText0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H1
			// 
			this.earningsText0.BackColor = System.Drawing.SystemColors.Window;
			this.earningsText0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.earningsText0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.earningsText0.Location = new System.Drawing.Point(5, 32);
			this.earningsText0.Name = "H1";
			this.earningsText0.ReadOnly = true;
			this.earningsText0.Size = new System.Drawing.Size(96, 22);
			this.earningsText0.TabIndex = 1;
			this.earningsText0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H7
			// 
			this.nameText0.BackColor = System.Drawing.SystemColors.Control;
			this.nameText0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nameText0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nameText0.Location = new System.Drawing.Point(5, 32);
			this.nameText0.Name = "H7";
			this.nameText0.ReadOnly = true;
			this.nameText0.Size = new System.Drawing.Size(336, 22);
			this.nameText0.TabIndex = 0;
			// 
			// label2
			// 
			this.headerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.headerLabel.Location = new System.Drawing.Point(3, 0);
			this.headerLabel.Name = "label2";
			this.headerLabel.Size = new System.Drawing.Size(504, 23);
			this.headerLabel.TabIndex = 2;
			this.headerLabel.Text = "Please complete these employment details before you continue";
			// 
			// H8
			// 
			this.categoryGroup.Controls.Add(this.categoryText6);
			this.categoryGroup.Controls.Add(this.categoryText5);
			this.categoryGroup.Controls.Add(this.categoryText4);
			this.categoryGroup.Controls.Add(this.categoryText3);
			this.categoryGroup.Controls.Add(this.categoryText2);
			this.categoryGroup.Controls.Add(this.categoryText1);
			this.categoryGroup.Controls.Add(this.categoryText0);
			this.categoryGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.categoryGroup.ForeColor = System.Drawing.Color.Blue;
			this.categoryGroup.Location = new System.Drawing.Point(3, 24);
			this.categoryGroup.Name = "H8";
			this.categoryGroup.Size = new System.Drawing.Size(64, 296);
			this.categoryGroup.TabIndex = 7;
			this.categoryGroup.TabStop = false;
			this.categoryGroup.Text = "NI CAT";
			// 
			// HZ16
			// 
			this.categoryText6.BackColor = System.Drawing.SystemColors.Control;
			this.categoryText6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.categoryText6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.categoryText6.Location = new System.Drawing.Point(3, 270);
			this.categoryText6.Name = "HZ16";
			this.categoryText6.ReadOnly = true;
			this.categoryText6.Size = new System.Drawing.Size(59, 22);
			this.categoryText6.TabIndex = 16;
			this.categoryText6.Text = "•";
			this.categoryText6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// HZ15
			// 
			this.categoryText5.BackColor = System.Drawing.SystemColors.Control;
			this.categoryText5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.categoryText5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.categoryText5.Location = new System.Drawing.Point(3, 232);
			this.categoryText5.Name = "HZ15";
			this.categoryText5.ReadOnly = true;
			this.categoryText5.Size = new System.Drawing.Size(59, 22);
			this.categoryText5.TabIndex = 15;
			this.categoryText5.Text = "N";
			this.categoryText5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// HZ14
			// 
			this.categoryText4.BackColor = System.Drawing.SystemColors.Control;
			this.categoryText4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.categoryText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.categoryText4.Location = new System.Drawing.Point(3, 192);
			this.categoryText4.Name = "HZ14";
			this.categoryText4.ReadOnly = true;
			this.categoryText4.Size = new System.Drawing.Size(59, 22);
			this.categoryText4.TabIndex = 14;
			this.categoryText4.Text = "M";
			this.categoryText4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// HZ13
			// 
			this.categoryText3.BackColor = System.Drawing.SystemColors.Control;
			this.categoryText3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.categoryText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.categoryText3.Location = new System.Drawing.Point(3, 152);
			this.categoryText3.Name = "HZ13";
			this.categoryText3.ReadOnly = true;
			this.categoryText3.Size = new System.Drawing.Size(59, 22);
			this.categoryText3.TabIndex = 13;
			this.categoryText3.Text = "L";
			this.categoryText3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// HZ12
			// 
			this.categoryText2.BackColor = System.Drawing.SystemColors.Control;
			this.categoryText2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.categoryText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.categoryText2.Location = new System.Drawing.Point(3, 112);
			this.categoryText2.Name = "HZ12";
			this.categoryText2.ReadOnly = true;
			this.categoryText2.Size = new System.Drawing.Size(59, 22);
			this.categoryText2.TabIndex = 12;
			this.categoryText2.Text = "J";
			this.categoryText2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// HZ11
			// 
			this.categoryText1.BackColor = System.Drawing.SystemColors.Control;
			this.categoryText1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.categoryText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.categoryText1.Location = new System.Drawing.Point(3, 72);
			this.categoryText1.Name = "HZ11";
			this.categoryText1.ReadOnly = true;
			this.categoryText1.Size = new System.Drawing.Size(59, 22);
			this.categoryText1.TabIndex = 11;
			this.categoryText1.Text = "K";
			this.categoryText1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// HZ7
			// 
			this.categoryText0.BackColor = System.Drawing.SystemColors.Control;
			this.categoryText0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.categoryText0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.categoryText0.Location = new System.Drawing.Point(3, 32);
			this.categoryText0.Name = "HZ7";
			this.categoryText0.ReadOnly = true;
			this.categoryText0.Size = new System.Drawing.Size(59, 22);
			this.categoryText0.TabIndex = 10;
			this.categoryText0.Text = "A";
			this.categoryText0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// H16
			// 
			this.nameGroup.Controls.Add(this.nameText6);
			this.nameGroup.Controls.Add(this.nameText5);
			this.nameGroup.Controls.Add(this.nameText4);
			this.nameGroup.Controls.Add(this.nameText3);
			this.nameGroup.Controls.Add(this.nameText2);
			this.nameGroup.Controls.Add(this.nameText1);
			this.nameGroup.Controls.Add(this.nameText0);
			this.nameGroup.Controls.Add(this.referenceLabel);
			this.nameGroup.Controls.Add(this.referenceText);
			this.nameGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.nameGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nameGroup.ForeColor = System.Drawing.Color.Blue;
			this.nameGroup.Location = new System.Drawing.Point(67, 24);
			this.nameGroup.Name = "H16";
			this.nameGroup.Size = new System.Drawing.Size(344, 296);
			this.nameGroup.TabIndex = 8;
			this.nameGroup.TabStop = false;
			this.nameGroup.Text = "Earnings at current rate";
			// 
			// H16
			// 
			this.nameText6.BackColor = System.Drawing.SystemColors.Control;
			this.nameText6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nameText6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nameText6.Location = new System.Drawing.Point(5, 270);
			this.nameText6.Name = "H16";
			this.nameText6.ReadOnly = true;
			this.nameText6.Size = new System.Drawing.Size(336, 22);
			this.nameText6.TabIndex = 6;
			// 
			// H15
			// 
			this.nameText5.BackColor = System.Drawing.SystemColors.Control;
			this.nameText5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nameText5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nameText5.Location = new System.Drawing.Point(5, 232);
			this.nameText5.Name = "H15";
			this.nameText5.ReadOnly = true;
			this.nameText5.Size = new System.Drawing.Size(336, 22);
			this.nameText5.TabIndex = 5;
			// 
			// H14
			// 
			this.nameText4.BackColor = System.Drawing.SystemColors.Control;
			this.nameText4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nameText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nameText4.Location = new System.Drawing.Point(5, 192);
			this.nameText4.Name = "H14";
			this.nameText4.ReadOnly = true;
			this.nameText4.Size = new System.Drawing.Size(336, 22);
			this.nameText4.TabIndex = 4;
			// 
			// H13
			// 
			this.nameText3.BackColor = System.Drawing.SystemColors.Control;
			this.nameText3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nameText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nameText3.Location = new System.Drawing.Point(5, 152);
			this.nameText3.Name = "H13";
			this.nameText3.ReadOnly = true;
			this.nameText3.Size = new System.Drawing.Size(336, 22);
			this.nameText3.TabIndex = 3;
			// 
			// H12
			// 
			this.nameText2.BackColor = System.Drawing.SystemColors.Control;
			this.nameText2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nameText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nameText2.Location = new System.Drawing.Point(5, 112);
			this.nameText2.Name = "H12";
			this.nameText2.ReadOnly = true;
			this.nameText2.Size = new System.Drawing.Size(336, 22);
			this.nameText2.TabIndex = 2;
			// 
			// H11
			// 
			this.nameText1.BackColor = System.Drawing.SystemColors.Control;
			this.nameText1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nameText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nameText1.Location = new System.Drawing.Point(5, 72);
			this.nameText1.Name = "H11";
			this.nameText1.ReadOnly = true;
			this.nameText1.Size = new System.Drawing.Size(336, 22);
			this.nameText1.TabIndex = 1;
			// 
			// H13
			// 
			this.earningsGroup.Controls.Add(this.earningsText6);
			this.earningsGroup.Controls.Add(this.earningsText5);
			this.earningsGroup.Controls.Add(this.earningsText4);
			this.earningsGroup.Controls.Add(this.earningsText3);
			this.earningsGroup.Controls.Add(this.earningsText2);
			this.earningsGroup.Controls.Add(this.earningsText1);
			this.earningsGroup.Controls.Add(this.earningsText0);
			this.earningsGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.earningsGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.earningsGroup.ForeColor = System.Drawing.Color.Blue;
			this.earningsGroup.Location = new System.Drawing.Point(411, 24);
			this.earningsGroup.Name = "H13";
			this.earningsGroup.Size = new System.Drawing.Size(104, 296);
			this.earningsGroup.TabIndex = 8;
			this.earningsGroup.TabStop = false;
			this.earningsGroup.Text = "Pension Earnings";
			// 
			// H13a
			// 
			this.earningsText6.BackColor = System.Drawing.SystemColors.Window;
			this.earningsText6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.earningsText6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.earningsText6.Location = new System.Drawing.Point(5, 270);
			this.earningsText6.Name = "H13a";
			this.earningsText6.ReadOnly = true;
			this.earningsText6.Size = new System.Drawing.Size(96, 22);
			this.earningsText6.TabIndex = 7;
			this.earningsText6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H13a
			// 
			this.earningsText5.BackColor = System.Drawing.SystemColors.Window;
			this.earningsText5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.earningsText5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.earningsText5.Location = new System.Drawing.Point(5, 232);
			this.earningsText5.Name = "H13a";
			this.earningsText5.ReadOnly = true;
			this.earningsText5.Size = new System.Drawing.Size(96, 22);
			this.earningsText5.TabIndex = 6;
			this.earningsText5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H13a
			// 
			this.earningsText4.BackColor = System.Drawing.SystemColors.Window;
			this.earningsText4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.earningsText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.earningsText4.Location = new System.Drawing.Point(5, 192);
			this.earningsText4.Name = "H13a";
			this.earningsText4.ReadOnly = true;
			this.earningsText4.Size = new System.Drawing.Size(96, 22);
			this.earningsText4.TabIndex = 5;
			this.earningsText4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H13a
			// 
			this.earningsText3.BackColor = System.Drawing.SystemColors.Window;
			this.earningsText3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.earningsText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.earningsText3.Location = new System.Drawing.Point(5, 152);
			this.earningsText3.Name = "H13a";
			this.earningsText3.ReadOnly = true;
			this.earningsText3.Size = new System.Drawing.Size(96, 22);
			this.earningsText3.TabIndex = 4;
			this.earningsText3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H13a
			// 
			this.earningsText2.BackColor = System.Drawing.SystemColors.Window;
			this.earningsText2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.earningsText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.earningsText2.Location = new System.Drawing.Point(5, 112);
			this.earningsText2.Name = "H13a";
			this.earningsText2.ReadOnly = true;
			this.earningsText2.Size = new System.Drawing.Size(96, 22);
			this.earningsText2.TabIndex = 3;
			this.earningsText2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H13a
			// 
			this.earningsText1.BackColor = System.Drawing.SystemColors.Window;
			this.earningsText1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.earningsText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.earningsText1.Location = new System.Drawing.Point(5, 72);
			this.earningsText1.Name = "H13a";
			this.earningsText1.ReadOnly = true;
			this.earningsText1.Size = new System.Drawing.Size(96, 22);
			this.earningsText1.TabIndex = 2;
			this.earningsText1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H14
			// 
			this.taxGroup.Controls.Add(this.taxText6);
			this.taxGroup.Controls.Add(this.taxText5);
			this.taxGroup.Controls.Add(this.taxText4);
			this.taxGroup.Controls.Add(this.taxText3);
			this.taxGroup.Controls.Add(this.taxText2);
			this.taxGroup.Controls.Add(this.taxText1);
			this.taxGroup.Controls.Add(this.taxText0);
			this.taxGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.taxGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.taxGroup.ForeColor = System.Drawing.Color.Blue;
			this.taxGroup.Location = new System.Drawing.Point(515, 24);
			this.taxGroup.Name = "H14";
			this.taxGroup.Size = new System.Drawing.Size(104, 296);
			this.taxGroup.TabIndex = 9;
			this.taxGroup.TabStop = false;
			this.taxGroup.Text = "Tax in Period";
			// 
			// H14a
			// 
			this.taxText6.BackColor = System.Drawing.SystemColors.Window;
			this.taxText6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.taxText6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.taxText6.Location = new System.Drawing.Point(5, 270);
			this.taxText6.Name = "H14a";
			this.taxText6.ReadOnly = true;
			this.taxText6.Size = new System.Drawing.Size(96, 22);
			this.taxText6.TabIndex = 10;
			this.taxText6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H14a
			// 
			this.taxText5.BackColor = System.Drawing.SystemColors.Window;
			this.taxText5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.taxText5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.taxText5.Location = new System.Drawing.Point(5, 232);
			this.taxText5.Name = "H14a";
			this.taxText5.ReadOnly = true;
			this.taxText5.Size = new System.Drawing.Size(96, 22);
			this.taxText5.TabIndex = 9;
			this.taxText5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H14a
			// 
			this.taxText4.BackColor = System.Drawing.SystemColors.Window;
			this.taxText4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.taxText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.taxText4.Location = new System.Drawing.Point(5, 192);
			this.taxText4.Name = "H14a";
			this.taxText4.ReadOnly = true;
			this.taxText4.Size = new System.Drawing.Size(96, 22);
			this.taxText4.TabIndex = 8;
			this.taxText4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H14a
			// 
			this.taxText3.BackColor = System.Drawing.SystemColors.Window;
			this.taxText3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.taxText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.taxText3.Location = new System.Drawing.Point(5, 152);
			this.taxText3.Name = "H14a";
			this.taxText3.ReadOnly = true;
			this.taxText3.Size = new System.Drawing.Size(96, 22);
			this.taxText3.TabIndex = 7;
			this.taxText3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H14a
			// 
			this.taxText2.BackColor = System.Drawing.SystemColors.Window;
			this.taxText2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.taxText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.taxText2.Location = new System.Drawing.Point(5, 112);
			this.taxText2.Name = "H14a";
			this.taxText2.ReadOnly = true;
			this.taxText2.Size = new System.Drawing.Size(96, 22);
			this.taxText2.TabIndex = 6;
			this.taxText2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H14a
			// 
			this.taxText1.BackColor = System.Drawing.SystemColors.Window;
			this.taxText1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.taxText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.taxText1.Location = new System.Drawing.Point(5, 72);
			this.taxText1.Name = "H14a";
			this.taxText1.ReadOnly = true;
			this.taxText1.Size = new System.Drawing.Size(96, 22);
			this.taxText1.TabIndex = 5;
			this.taxText1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H17
			// 
			this.taxCodeGroup.Controls.Add(this.codeCheck6);
			this.taxCodeGroup.Controls.Add(this.codeCheck5);
			this.taxCodeGroup.Controls.Add(this.codeCheck4);
			this.taxCodeGroup.Controls.Add(this.codeCheck3);
			this.taxCodeGroup.Controls.Add(this.codeCheck2);
			this.taxCodeGroup.Controls.Add(this.codeCheck1);
			this.taxCodeGroup.Controls.Add(this.codeCheck0);
			this.taxCodeGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.taxCodeGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.taxCodeGroup.ForeColor = System.Drawing.Color.Blue;
			this.taxCodeGroup.Location = new System.Drawing.Point(619, 24);
			this.taxCodeGroup.Name = "H17";
			this.taxCodeGroup.Size = new System.Drawing.Size(56, 296);
			this.taxCodeGroup.TabIndex = 8;
			this.taxCodeGroup.TabStop = false;
			this.taxCodeGroup.Text = "Tax Code";
			// 
			// D3
			// 
			this.codeCheck6.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(247)), ((byte)(135)));
			this.codeCheck6.ForeColor = System.Drawing.Color.Black;
			this.codeCheck6.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.codeCheck6.Location = new System.Drawing.Point(16, 268);
			this.codeCheck6.Name = "D3";
			this.codeCheck6.Size = new System.Drawing.Size(23, 24);
			this.codeCheck6.TabIndex = 12;
			this.codeCheck6.UseVisualStyleBackColor = false;
			this.codeCheck6.CheckedChanged += new System.EventHandler(this.OnTaxCodeCheckedChanged);
			// 
			// D3W
			// 
			this.codeCheck5.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(247)), ((byte)(135)));
			this.codeCheck5.ForeColor = System.Drawing.Color.Black;
			this.codeCheck5.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.codeCheck5.Location = new System.Drawing.Point(16, 232);
			this.codeCheck5.Name = "D3W";
			this.codeCheck5.Size = new System.Drawing.Size(23, 24);
			this.codeCheck5.TabIndex = 11;
			this.codeCheck5.UseVisualStyleBackColor = false;
			this.codeCheck5.CheckedChanged += new System.EventHandler(this.OnTaxCodeCheckedChanged);
			// 
			// D3M1
			// 
			this.codeCheck4.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(247)), ((byte)(135)));
			this.codeCheck4.ForeColor = System.Drawing.Color.Black;
			this.codeCheck4.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.codeCheck4.Location = new System.Drawing.Point(16, 192);
			this.codeCheck4.Name = "D3M1";
			this.codeCheck4.Size = new System.Drawing.Size(23, 24);
			this.codeCheck4.TabIndex = 10;
			this.codeCheck4.UseVisualStyleBackColor = false;
			this.codeCheck4.CheckedChanged += new System.EventHandler(this.OnTaxCodeCheckedChanged);
			// 
			// D3X
			// 
			this.codeCheck3.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(247)), ((byte)(135)));
			this.codeCheck3.ForeColor = System.Drawing.Color.Black;
			this.codeCheck3.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.codeCheck3.Location = new System.Drawing.Point(16, 152);
			this.codeCheck3.Name = "D3X";
			this.codeCheck3.Size = new System.Drawing.Size(23, 24);
			this.codeCheck3.TabIndex = 9;
			this.codeCheck3.UseVisualStyleBackColor = false;
			this.codeCheck3.CheckedChanged += new System.EventHandler(this.OnTaxCodeCheckedChanged);
			// 
			// H5
			// 
			this.codeCheck2.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(247)), ((byte)(135)));
			this.codeCheck2.ForeColor = System.Drawing.Color.Black;
			this.codeCheck2.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.codeCheck2.Location = new System.Drawing.Point(16, 112);
			this.codeCheck2.Name = "H5";
			this.codeCheck2.Size = new System.Drawing.Size(23, 24);
			this.codeCheck2.TabIndex = 8;
			this.codeCheck2.UseVisualStyleBackColor = false;
			this.codeCheck2.CheckedChanged += new System.EventHandler(this.OnTaxCodeCheckedChanged);
			// 
			// S
			// 
			this.codeCheck1.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(247)), ((byte)(135)));
			this.codeCheck1.ForeColor = System.Drawing.Color.Black;
			this.codeCheck1.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.codeCheck1.Location = new System.Drawing.Point(16, 70);
			this.codeCheck1.Name = "S";
			this.codeCheck1.Size = new System.Drawing.Size(23, 24);
			this.codeCheck1.TabIndex = 7;
			this.codeCheck1.UseVisualStyleBackColor = false;
			this.codeCheck1.CheckedChanged += new System.EventHandler(this.OnTaxCodeCheckedChanged);
			// 
			// H6
			// 
			this.totalGroup.Controls.Add(this.totalLabel);
			this.totalGroup.Controls.Add(this.totalTaxText);
			this.totalGroup.Controls.Add(this.totalEarningsText);

			this.totalGroup.Location = new System.Drawing.Point(3, 380);
			this.totalGroup.Name = "H6";
			this.totalGroup.Size = new System.Drawing.Size(672, 48);
			this.totalGroup.TabIndex = 10;
			this.totalGroup.TabStop = false;
			// 
			// label1
			// 
			this.totalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.totalLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.totalLabel.Location = new System.Drawing.Point(6, 20);
			this.totalLabel.Name = "label1";
			this.totalLabel.Size = new System.Drawing.Size(148, 23);
			this.totalLabel.TabIndex = 9;
			this.totalLabel.Text = "Tax deducted or Refunded";
			// 
			// H19
			// 
			this.totalTaxText.BackColor = System.Drawing.SystemColors.Window;
			this.totalTaxText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.totalTaxText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.totalTaxText.Location = new System.Drawing.Point(517, 18);
			this.totalTaxText.Name = "H19";
			this.totalTaxText.ReadOnly = true;
			this.totalTaxText.Size = new System.Drawing.Size(96, 22);
			this.totalTaxText.TabIndex = 8;
			this.totalTaxText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H18
			// 
			this.totalEarningsText.BackColor = System.Drawing.SystemColors.Window;
			this.totalEarningsText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.totalEarningsText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.totalEarningsText.Location = new System.Drawing.Point(413, 18);
			this.totalEarningsText.Name = "H18";
			this.totalEarningsText.ReadOnly = true;
			this.totalEarningsText.Size = new System.Drawing.Size(96, 22);
			this.totalEarningsText.TabIndex = 7;
			this.totalEarningsText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// hN0
			// 
			this.buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.buttonBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonBar.Location = new System.Drawing.Point(0, 461);
			this.buttonBar.Name = "hN0";
			this.buttonBar.Size = new System.Drawing.Size(706, 46);
			this.buttonBar.TabIndex = 11;
			this.buttonBar.C += new System.EventHandler(this.OnButtonBarClicked);
			// 
			// H4
			// 
			this.studentLoanGroup.Controls.Add(this.studentLoanCheck);
			this.studentLoanGroup.Controls.Add(this.studentLoanLabel);
			this.studentLoanGroup.Controls.Add(this.studentLoanTaxText);
			this.studentLoanGroup.Controls.Add(this.studentLoanEarningsText);

			this.studentLoanGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.studentLoanGroup.Location = new System.Drawing.Point(3, 326);
			this.studentLoanGroup.Name = "H4";
			this.studentLoanGroup.Size = new System.Drawing.Size(672, 48);
			this.studentLoanGroup.TabIndex = 12;
			this.studentLoanGroup.TabStop = false;
			this.studentLoanGroup.Text = "BL0";
			// 
			// D
			// 
			this.studentLoanCheck.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(247)), ((byte)(135)));
			this.studentLoanCheck.ForeColor = System.Drawing.Color.Black;
			this.studentLoanCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.studentLoanCheck.Location = new System.Drawing.Point(632, 16);
			this.studentLoanCheck.Name = "D";
			this.studentLoanCheck.Size = new System.Drawing.Size(23, 24);
			this.studentLoanCheck.TabIndex = 13;
			this.studentLoanCheck.UseVisualStyleBackColor = false;
			this.studentLoanCheck.CheckedChanged += new System.EventHandler(this.OnTaxCodeCheckedChanged);
			// 
			// label7
			// 
			this.studentLoanLabel.AutoSize = true;
			this.studentLoanLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.studentLoanLabel.Location = new System.Drawing.Point(6, 19);
			this.studentLoanLabel.Name = "label7";
			this.studentLoanLabel.Size = new System.Drawing.Size(204, 16);
			this.studentLoanLabel.TabIndex = 9;
			this.studentLoanLabel.Text = "Calculated by the Student Loan CLC";
			// 
			// H29a
			// 
			this.studentLoanTaxText.BackColor = System.Drawing.SystemColors.Window;
			this.studentLoanTaxText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.studentLoanTaxText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.studentLoanTaxText.Location = new System.Drawing.Point(517, 16);
			this.studentLoanTaxText.Name = "H29a";
			this.studentLoanTaxText.ReadOnly = true;
			this.studentLoanTaxText.Size = new System.Drawing.Size(96, 22);
			this.studentLoanTaxText.TabIndex = 8;
			this.studentLoanTaxText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// H29
			// 
			this.studentLoanEarningsText.BackColor = System.Drawing.SystemColors.Window;
			this.studentLoanEarningsText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.studentLoanEarningsText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.studentLoanEarningsText.Location = new System.Drawing.Point(413, 16);
			this.studentLoanEarningsText.Name = "H29";
			this.studentLoanEarningsText.ReadOnly = true;
			this.studentLoanEarningsText.Size = new System.Drawing.Size(96, 22);
			this.studentLoanEarningsText.TabIndex = 7;
			this.studentLoanEarningsText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// GLE
			// 
			this.contentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.contentPanel.AutoScroll = true;
			this.contentPanel.Controls.Add(this.headerLabel);
			this.contentPanel.Controls.Add(this.studentLoanGroup);
			this.contentPanel.Controls.Add(this.taxCodeGroup);
			this.contentPanel.Controls.Add(this.totalGroup);
			this.contentPanel.Controls.Add(this.taxGroup);
			this.contentPanel.Controls.Add(this.earningsGroup);
			this.contentPanel.Controls.Add(this.categoryGroup);
			this.contentPanel.Controls.Add(this.nameGroup);
			this.contentPanel.Location = new System.Drawing.Point(12, 12);
			this.contentPanel.Name = "GLE";
			this.contentPanel.Size = new System.Drawing.Size(687, 439);
			this.contentPanel.TabIndex = 13;
			// 
			// CD0Text
			// 
			this.referenceText.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(247)), ((byte)(135)));
			this.referenceText.ForeColor = System.Drawing.Color.Black;
			this.referenceText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.referenceText.Location = new System.Drawing.Point(156, 53);
			this.referenceText.MaxLength = 16;
			this.referenceText.Name = "CD0Text";
			this.referenceText.Size = new System.Drawing.Size(185, 22);
			this.referenceText.TabIndex = 11;
			this.referenceText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.referenceText.Visible = false;
			// 
			// label3
			// 
			this.referenceLabel.AutoSize = true;
			this.referenceLabel.ForeColor = System.Drawing.Color.Black;
			this.referenceLabel.Location = new System.Drawing.Point(4, 55);
			this.referenceLabel.Name = "label3";
			this.referenceLabel.Size = new System.Drawing.Size(146, 16);
			this.referenceLabel.TabIndex = 12;
			this.referenceLabel.Text = "Student Loan reference";
			this.referenceLabel.Visible = false;
			// 
			// BGF
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(706, 507);
			this.Controls.Add(this.contentPanel);
			this.Controls.Add(this.buttonBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "BGF";
			this.Text = "Student Loan";
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.categoryGroup.ResumeLayout(false);
			this.categoryGroup.PerformLayout();
			this.nameGroup.ResumeLayout(false);
			this.nameGroup.PerformLayout();
			this.earningsGroup.ResumeLayout(false);
			this.earningsGroup.PerformLayout();
			this.taxGroup.ResumeLayout(false);
			this.taxGroup.PerformLayout();
			this.taxCodeGroup.ResumeLayout(false);
			this.totalGroup.ResumeLayout(false);
			this.totalGroup.PerformLayout();
			this.studentLoanGroup.ResumeLayout(false);
			this.studentLoanGroup.PerformLayout();
			this.contentPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Fills the controls in a fixed order: the default tick, the names, the seven earnings and
		/// tax rows, the student loan row and the totals. It then applies the ProvSymbol-driven
		/// visibility and finally the captions.
		/// </summary>
		private void OnFormLoad(object sender, System.EventArgs args)
		{
			// Setting this before the form is shown fires OnTaxCodeCheckedChanged, which clears
			// every other box. The first code is therefore the default choice.
			this.codeCheck0.Checked = true;
			// Rows 0 to 5 take their names from indexes 0 to 5 of the "H" entry; the index passed
			// is the row number.
			this.nameText0.Text = this.formData.GetString("H",
									"FieldNameText",
									0);
			this.nameText1.Text = this.formData.GetString("H",
									"FieldNameText",
									1);
			this.nameText2.Text = this.formData.GetString("H",
									"FieldNameText",
									2);
			this.nameText3.Text = this.formData.GetString("H",
									"FieldNameText",
									3);
			this.nameText4.Text = this.formData.GetString("H",
									"FieldNameText",
									4);
			this.nameText5.Text = this.formData.GetString("H",
									"FieldNameText",
									5);
			// The seventh row reads "H8" through the overload without an index, so it does not
			// follow the "H" sequence above.
			this.nameText6.Text = this.formData.GetString("H8",
									 "FieldNameText");
			// Within each row, earnings come from "H" and tax from "H1" at the same index; for
			// example, row 2 reads index 2 of both.
			double earnings = this.formData.GetValue("H",
								 "FieldValue",
								 0);
			double tax = this.formData.GetValue("H1",
								 "FieldValue",
								 0);
			// A row whose earnings and tax are both within 0.001 of zero stays blank instead of
			// showing "0.00". The same rule applies to each row below and to the student loan and
			// total rows.
			if (this.IsNonZero(earnings) || this.IsNonZero(tax))
			{
				// "{0:0.00}" always shows two decimals, for example 1234.5 becomes "1234.50". The
				// decimal separator comes from the current culture.
				this.earningsText0.Text = string.Format("{0:0.00}",
											earnings);
				this.taxText0.Text = string.Format("{0:0.00}",
											tax);
			}
			earnings = this.formData.GetValue("H",
						  "FieldValue",
						  1);
			tax = this.formData.GetValue("H1",
						  "FieldValue",
						  1);
			if (this.IsNonZero(earnings) || this.IsNonZero(tax))
			{
				this.earningsText1.Text = string.Format("{0:0.00}",
											earnings);
				this.taxText1.Text = string.Format("{0:0.00}",
											 tax);
			}
			earnings = this.formData.GetValue("H",
						  "FieldValue",
						  2);
			tax = this.formData.GetValue("H1",
						  "FieldValue",
						  2);
			if (this.IsNonZero(earnings) || this.IsNonZero(tax))
			{
				this.earningsText2.Text = string.Format("{0:0.00}",
											 earnings);
				this.taxText2.Text = string.Format("{0:0.00}",
											 tax);
			}
			earnings = this.formData.GetValue("H",
						  "FieldValue",
						  3);
			tax = this.formData.GetValue("H1",
						  "FieldValue",
						  3);
			if (this.IsNonZero(earnings) || this.IsNonZero(tax))
			{
				this.earningsText3.Text = string.Format("{0:0.00}",
											 earnings);
				this.taxText3.Text = string.Format("{0:0.00}",
											 tax);
			}
			earnings = this.formData.GetValue("H",
						  "FieldValue",
						  4);
			tax = this.formData.GetValue("H1",
						  "FieldValue",
						  4);
			if (this.IsNonZero(earnings) || this.IsNonZero(tax))
			{
				this.earningsText4.Text = string.Format("{0:0.00}",
											 earnings);
				this.taxText4.Text = string.Format("{0:0.00}",
											 tax);
			}
			earnings = this.formData.GetValue("H",
						  "FieldValue",
						  5);
			tax = this.formData.GetValue("H1",
						  "FieldValue",
						  5);
			if (this.IsNonZero(earnings) || this.IsNonZero(tax))
			{
				this.earningsText5.Text = string.Format("{0:0.00}",
											 earnings);
				this.taxText5.Text = string.Format("{0:0.00}",
											 tax);
			}
			// Both values in the last row are read with the same arguments, so the earnings and
			// tax boxes show the same number.
			earnings = this.formData.GetValue("H8",
						  "FieldValue");
			tax = this.formData.GetValue("H8",
						  "FieldValue");
			if (this.IsNonZero(earnings) || this.IsNonZero(tax))
			{
				this.earningsText6.Text = string.Format("{0:0.00}",
											 earnings);
				this.taxText6.Text = string.Format("{0:0.00}",
											 tax);
			}
			// The student loan row uses GetMultiValue, reading earnings from "FieldValues" and tax
			// from "Item2" of the "BL0" entry, with the same blank-when-zero test.
			earnings = this.formData.GetMultiValue("BL0",
						  "FieldValues");
			tax = this.formData.GetMultiValue("BL0",
						  "Item2");
			if (this.IsNonZero(earnings) || this.IsNonZero(tax))
			{
				this.studentLoanEarningsText.Text = string.Format("{0:0.00}",
											 earnings);
				this.studentLoanTaxText.Text = string.Format("{0:0.00}",
											 tax);
			}
			// The total row reads "H14a" with the same two field names, but through GetValue
			// rather than GetMultiValue.
			earnings = this.formData.GetValue("H14a",
						  "FieldValues");
			tax = this.formData.GetValue("H14a",
						  "Item2");
			if (this.IsNonZero(earnings) || this.IsNonZero(tax))
			{
				this.totalEarningsText.Text = string.Format("{0:0.00}",
											 earnings);
				this.totalTaxText.Text = string.Format("{0:0.00}",
											 tax);
			}
			// BA is compared with Equals directly, so it must not be null when the form loads.
			string selectedField = this.formData.ProvSymbol;
			// Only the exact, case-sensitive key "CD0Text" shows the reference label and box; any
			// other value leaves them hidden as InitializeComponent set them.
			if (selectedField.Equals("CD0Text"))
			{
				this.referenceLabel.Visible = true;
				this.referenceText.Visible = true;
				// The reference box is filled from the same source as nameText0, and
				// OnButtonBarClicked writes it back to that same place.
				this.referenceText.Text = this.formData.GetString("H",
										 "FieldNameText",
										 0);
			}
			// The seventh row is hidden unless the selected field is one of these four keys. Once
			// hidden, the row's code box cannot be ticked by the user.
			if (!selectedField.Equals("D3")
				&& !selectedField.Equals("H7")
				&& !selectedField.Equals("H11")
				&& !selectedField.Equals("BL0"))
			{
				// codeCheck0 was ticked at the start of OnFormLoad, so codeCheck6 is already clear
				// when it is hidden, and the user can then never make PK return "D3".
				this.taxText6.Visible = false;
				this.earningsText6.Visible = false;
				this.nameText6.Visible = false;
				this.categoryText6.Visible = false;
				this.codeCheck6.Visible = false;
			}
			// The translated captions below are applied only when WZ differs from AUT. Otherwise
			// the designer captions stay as set.
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
			{
				return;
			}
			// Captions are overwritten in place; taxCodeGroup and totalLabel receive the same text
			// they already had, while categoryGroup's "NI CAT" is replaced.
			this.Text = "Student Loan [translated]";
			this.headerLabel.Text = "Please complete these employment details before you continue [translated]";
			this.categoryGroup.Text = "CLC status [translated]";
			this.nameGroup.Text = "Earnings at current rate [translated]";
			this.taxGroup.Text = "Tax in Period [translated]";
			this.earningsGroup.Text = "Pension Earnings [translated]";
			this.taxCodeGroup.Text = "Tax Code";
			this.studentLoanLabel.Text = "Calculated by the Student Loan CLC [translated]";
			this.totalLabel.Text = "Tax deducted or Refunded";
		}

		/// <summary>
		/// Both bounds are strict, so exactly 0.001 or -0.001 counts as non-zero while 0.0009
		/// counts as zero; a row with -0.002 earnings and 0 tax is still filled.
		/// </summary>
		private bool IsNonZero(double value)
		{
			// Treats any value at least 0.001 away from zero as non-zero, so rounding residue such
			// as 0.0004 counts as zero. NaN fails both comparisons and therefore counts as
			// non-zero.
			return !(value > -0.001) || !(value < 0.001);
		}
		private void OnTaxCodeCheckedChanged(object sender, System.EventArgs args)
		{
			// Unchecking the other boxes below raises CheckedChanged on each of them; this flag
			// stops those nested calls from running the exclusion loop again.
			if (this.updatingChecks)
			{
				return;
			}
			// Any sender that is not a CheckBox is ignored, so only the eight wired boxes, or a
			// direct call passing one, reach the exclusion below.
			CheckBox checkBox = sender as CheckBox;
			if (checkBox == null)
			{
				return;
			}
			// Unchecking a box never checks another, so all boxes can end up clear and PK then
			// returns an empty string.
			if (!checkBox.Checked)
			{
				return;
			}
			// The studentLoanCheck box shares this handler, so it takes part in the same
			// one-of-eight exclusion as the tax-code boxes.
			this.updatingChecks = true;
			// Trace: with codeCheck0 ticked, the user ticks codeCheck3. codeCheck0 is set false
			// and its nested event returns at the flag. The boxes already clear raise no change,
			// and codeCheck3 ends as the only tick.
			if (checkBox != this.codeCheck0)
			{
				this.codeCheck0.Checked = false;
			}
			if (checkBox != this.codeCheck1)
			{
				this.codeCheck1.Checked = false;
			}
			if (checkBox != this.codeCheck2)
			{
				this.codeCheck2.Checked = false;
			}
			if (checkBox != this.codeCheck3)
			{
				this.codeCheck3.Checked = false;
			}
			if (checkBox != this.codeCheck4)
			{
				this.codeCheck4.Checked = false;
			}
			if (checkBox != this.codeCheck5)
			{
				this.codeCheck5.Checked = false;
			}
			if (checkBox != this.codeCheck6)
			{
				this.codeCheck6.Checked = false;
			}
			if (checkBox != this.studentLoanCheck)
			{
				this.studentLoanCheck.Checked = false;
			}
			// By now every nested CheckedChanged has run inside its setter, so clearing the flag
			// lets the next user tick run the exclusion again.
			this.updatingChecks = false;
		}
		/// <summary>
		/// Returns the key of the first checked box in a fixed order. The handler keeps at most one
		/// box checked, so the order only matters if Checked is set elsewhere with updatingChecks
		/// raised. The keys returned do not always match the Name given to the box in
		/// InitializeComponent; codeCheck1 is named "S" but returns "S1".
		/// </summary>
		public string PK
		{
			get
			{
				if (this.codeCheck0.Checked)
				{
					return "CD0";
				}
				if (this.codeCheck1.Checked)
				{
					return "S1";
				}
				if (this.codeCheck2.Checked)
				{
					return "H5";
				}
				if (this.codeCheck3.Checked)
				{
					return "D3X";
				}
				if (this.codeCheck4.Checked)
				{
					return "D3M1";
				}
				if (this.codeCheck5.Checked)
				{
					return "D3W";
				}
				if (this.codeCheck6.Checked)
				{
					return "D3";
				}
				if (this.studentLoanCheck.Checked)
				{
					return "BL0";
				}
				// Reached after the user clears the one ticked box, because unchecking never ticks
				// another.
				return string.Empty;
			}
		}
		/// <summary>
		/// A C event from the button bar writes back the reference text when the selected field is
		/// the one that shows the reference box. The chosen tax code is not saved here; callers
		/// read it through PK.
		/// </summary>
		private void OnButtonBarClicked(object sender, System.EventArgs args)
		{
			// ProvSymbol is read again at click time rather than reusing the value seen in
			// OnFormLoad, so the write follows its current value.
			if (this.formData.ProvSymbol.Equals("CD0Text"))
			{
				// Writes to index 0 of "H" "FieldNameText", the slot read into nameText0 and
				// referenceText on load; nameText0 is not refreshed afterwards, and an empty
				// reference box writes an empty string.
				this.formData.SetData("H",
						  "FieldNameText",
						  0,
						  this.referenceText.Text);
			}
		}

	}
}

/*
 * Shows a dialog that takes four amounts (salary, loans, gifts, bonus) and shows, for each row, an
 * allowed value and a refund value, with a total for each column. The caps come from ANM fields.
 * The constructor reads two mode flags from the TaxEngineManager and then fills the inputs, which
 * raises TextChanged and so runs Recalculate. Recalculate also runs when the check box is toggled
 * and on Load. Input boxes filter keys through Amount_KeyPress, and on Leave an empty box becomes
 * "0" and whole numbers get ".00". Callers read the current inputs and the displayed totals back
 * through the public properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Summary description for AQ.
	/// </summary>
	public class AQ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used only in the constructor to derive annualMode and refundDisabled, so the two flags
		/// do not follow later changes to the engine data.
		/// </summary>
		private TaxEngineManager returnData;
		private bool annualMode;
		private bool refundDisabled;
		#region Constructor
		
		private System.Windows.Forms.GroupBox groupBoxAmounts;
		private System.Windows.Forms.Label labelEstimate;
		private System.Windows.Forms.Label labelGifts;
		private System.Windows.Forms.TextBox textGifts;
		private System.Windows.Forms.TextBox textBonus;
		private System.Windows.Forms.Label labelBonus;
		private System.Windows.Forms.Label labelLoans;
		private System.Windows.Forms.TextBox textLoans;
		private System.Windows.Forms.TextBox textTotalRefund;
		private System.Windows.Forms.TextBox textSalary;
		private System.Windows.Forms.Label labelSalary;
		private System.Windows.Forms.TextBox textTotalAllowed;
		private System.Windows.Forms.TextBox textSalaryAllowed;
		private System.Windows.Forms.TextBox textSalaryRefund;
		private System.Windows.Forms.TextBox textLoansAllowed;
		private System.Windows.Forms.TextBox textLoansRefund;
		private System.Windows.Forms.TextBox textGiftsAllowed;
		private System.Windows.Forms.TextBox textGiftsRefund;
		private System.Windows.Forms.TextBox textBonusAllowed;
		private System.Windows.Forms.TextBox textBonusRefund;
		private System.Windows.Forms.Label labelAllowedHeader;
		private System.Windows.Forms.Label labelRefundHeader;
		private System.Windows.Forms.GroupBox groupBoxNote;
		private System.Windows.Forms.Label labelNote;
		private L okPanel;
		private System.Windows.Forms.CheckBox checkNoLimit;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Builds the dialog from the given amounts. Setting the text boxes and the check box fires
		/// the recalculation handlers, so the mode flags must be set before them.
		/// </summary>
		public AQ(TaxEngineManager data, double salary, bool noLimit, double loans, double gifts, double bonus)
		{
			InitializeComponent();
			ShowInTaskbar = false;
			returnData = data;
			string modeSetting = returnData.GetData("270", "15120").ToString();
			// Annual mode applies only when the setting reads exactly "1". It changes how each
			// refund is limited.
			annualMode = modeSetting.Equals("1");
			// When this is set, every refund shows zero and the totals count no refund.
			refundDisabled = returnData.ProvSymbol.Equals("0");
			// Each assignment raises TextChanged, so Recalculate runs once per input box, with
			// that box as sender, before Load.
			textSalary.Text = salary.ToString();
			textLoans.Text = loans.ToString();
			textGifts.Text = gifts.ToString();
			textBonus.Text = bonus.ToString();
			// CheckedChanged fires only when the value actually changes, so passing false causes
			// no extra pass; AQ_Load recalculates anyway.
			checkNoLimit.Checked = noLimit;
		}

		private void ApplyPersianTexts()
		{
			// 
			// AQ
			// 
			Text = "محاسبه‌گر";
			// 
			// labelAllowedHeader
			// 
			labelAllowedHeader.Text = "حقوق و مزایا ماهانه";
			// 
			// labelRefundHeader
			// 
			labelRefundHeader.Text = "با معافیت مسکن و بن";
			// 
			// labelSalary
			// 
			labelSalary.Text = "حداکثربرگشت مالیات حقوق بر روی";
			// 
			// labelLoans
			// 
			labelLoans.Text = "ارزش  تسهیات پرداختی بلخاص بانک از محل صندوق پس اندازهای معاونت توسعه مدیریت و منابع انسانی";
			// 
			// labelGifts
			// 
			labelGifts.Text = "ارزش هدایای متعلقه برای ایام نوروز که از محل صندوق هدایای نوروزی توسط معاونت توسعه مدیریت و منابع انسانی پس دی";
			// 
			// labelBonus
			// 
			labelBonus.Text = "ارزش عیدی متعلقه که از محل صندوق پس انداز کارکنان توسط معاونت توسعه مدیریت و منابع انسانی پرداخت می گردد";
			// 
			// labelEstimate
			// 
			labelEstimate.Text = "برآورد مالیات";
			// 
			// labelNote
			// 
			labelNote.Text = "نوع مالیات مصوب"; 
		}
		/// <summary>
		/// Any failure to parse counts as zero, so bad input never raises out of the getters or the
		/// recalculation.
		/// </summary>
		private double ParseAmount(string value)
		{
			double result;
			try
			{
				result = JD.N(value);
			}
			catch (Exception)
			{
				result = 0.0;
			}
			return result;
		}
		/// <summary>
		/// Live state of the check box, which can differ from the value passed to the constructor.
		/// </summary>
		public bool DZ
		{
			get
			{
				return checkNoLimit.Checked;
			}
		}
		/// <summary>
		/// Salary as currently typed: an empty box gives 0 without parsing, and text that fails to
		/// parse gives 0 through ParseAmount.
		/// </summary>
		public double TZ
		{
			get
			{
				double result;
				if (textSalary.Text.Length != 0)
				{
					result = ParseAmount(textSalary.Text);
				}
				else
				{
					result = 0.0;
				}
				return result;
			}
		}
		/// <summary>
		/// Same rule as TZ, applied to the loans box.
		/// </summary>
		public double IZ
		{
			get
			{
				double result;
				if (textLoans.Text.Length != 0)
				{
					result = ParseAmount(textLoans.Text);
				}
				else
				{
					result = 0.0;
				}
				return result;
			}
		}
		/// <summary>
		/// Same rule as TZ, applied to the gifts box.
		/// </summary>
		public double YZ
		{
			get
			{
				double result;
				if (textGifts.Text.Length != 0)
				{
					result = ParseAmount(textGifts.Text);
				}
				else
				{
					result = 0.0;
				}
				return result;
			}
		}
		/// <summary>
		/// Same rule as TZ, applied to the bonus box.
		/// </summary>
		public double OZ
		{
			get
			{
				double result;
				if (textBonus.Text.Length != 0)
				{
					result = ParseAmount(textBonus.Text);
				}
				else
				{
					result = 0.0;
				}
				return result;
			}
		}
		/// <summary>
		/// Reads the displayed total back, so it reflects the last recalculation, not the current
		/// inputs.
		/// </summary>
		public double PZ
		{
			get
			{
				double result;
				if (textTotalAllowed.Text.Length != 0)
				{
					result = ParseAmount(textTotalAllowed.Text);
				}
				else
				{
					result = 0.0;
				}
				return result;
			}
		}
		/// <summary>
		/// Like PZ, this reads the displayed total refund, including any ".00" that Recalculate
		/// appended.
		/// </summary>
		public double CZ
		{
			get
			{
				double result;
				if (textTotalRefund.Text.Length != 0)
				{
					result = ParseAmount(textTotalRefund.Text);
				}
				else
				{
					result = 0.0;
				}
				return result;
			}
		}
		
		#endregion
		
		#region Dispose

		/// <summary>
		/// The container is released only on the disposing path; the base class then disposes the
		/// form's child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		/// <summary>
		/// Builds the controls between SuspendLayout and ResumeLayout. The four input boxes share
		/// the Recalculate, Amount_KeyPress and Amount_Leave handlers. The eight row result boxes
		/// and the two totals are read-only and start at "0", and Load is wired to AQ_Load.
		/// </summary>
		private void InitializeComponent()
		{
			groupBoxAmounts = new System.Windows.Forms.GroupBox();
			labelRefundHeader = new System.Windows.Forms.Label();
			labelAllowedHeader = new System.Windows.Forms.Label();
			textBonusRefund = new System.Windows.Forms.TextBox();
			textBonusAllowed = new System.Windows.Forms.TextBox();
			textGiftsRefund = new System.Windows.Forms.TextBox();
			textGiftsAllowed = new System.Windows.Forms.TextBox();
			textLoansRefund = new System.Windows.Forms.TextBox();
			textLoansAllowed = new System.Windows.Forms.TextBox();
			textSalaryRefund = new System.Windows.Forms.TextBox();
			textSalaryAllowed = new System.Windows.Forms.TextBox();
			textTotalAllowed = new System.Windows.Forms.TextBox();
			labelGifts = new System.Windows.Forms.Label();
			textGifts = new System.Windows.Forms.TextBox();
			textBonus = new System.Windows.Forms.TextBox();
			labelBonus = new System.Windows.Forms.Label();
			labelLoans = new System.Windows.Forms.Label();
			textLoans = new System.Windows.Forms.TextBox();
			textTotalRefund = new System.Windows.Forms.TextBox();
			labelEstimate = new System.Windows.Forms.Label();
			textSalary = new System.Windows.Forms.TextBox();
			labelSalary = new System.Windows.Forms.Label();
			groupBoxNote = new System.Windows.Forms.GroupBox();
			labelNote = new System.Windows.Forms.Label();
			okPanel = new L();
			checkNoLimit = new System.Windows.Forms.CheckBox();
			groupBoxAmounts.SuspendLayout();
			groupBoxNote.SuspendLayout();
			SuspendLayout();
			// 
			// groupBoxAmounts
			// 
			groupBoxAmounts.Controls.Add(checkNoLimit);
			groupBoxAmounts.Controls.Add(labelRefundHeader);
			groupBoxAmounts.Controls.Add(labelAllowedHeader);
			groupBoxAmounts.Controls.Add(textBonusRefund);
			groupBoxAmounts.Controls.Add(textBonusAllowed);
			groupBoxAmounts.Controls.Add(textGiftsRefund);
			groupBoxAmounts.Controls.Add(textGiftsAllowed);
			groupBoxAmounts.Controls.Add(textLoansRefund);
			groupBoxAmounts.Controls.Add(textLoansAllowed);
			groupBoxAmounts.Controls.Add(textSalaryRefund);
			groupBoxAmounts.Controls.Add(textSalaryAllowed);
			groupBoxAmounts.Controls.Add(textTotalAllowed);
			groupBoxAmounts.Controls.Add(labelGifts);
			groupBoxAmounts.Controls.Add(textGifts);
			groupBoxAmounts.Controls.Add(textBonus);
			groupBoxAmounts.Controls.Add(labelBonus);
			groupBoxAmounts.Controls.Add(labelLoans);
			groupBoxAmounts.Controls.Add(textLoans);
			groupBoxAmounts.Controls.Add(textTotalRefund);
			groupBoxAmounts.Controls.Add(labelEstimate);
			groupBoxAmounts.Controls.Add(textSalary);
			groupBoxAmounts.Controls.Add(labelSalary);
			groupBoxAmounts.FlatStyle = FlatStyle.System;
			groupBoxAmounts.Location = new System.Drawing.Point(16, 64);
			groupBoxAmounts.Name = KE.K(6166);
			groupBoxAmounts.Size = new System.Drawing.Size(592, 248);
			groupBoxAmounts.TabIndex = 1;
			groupBoxAmounts.TabStop = false;
			// 
			// labelRefundHeader
			// 
			labelRefundHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, (byte) 0);
			labelRefundHeader.ForeColor = System.Drawing.Color.Black;
			labelRefundHeader.Location = new System.Drawing.Point(520, 16);
			labelRefundHeader.Name = "label2";
			labelRefundHeader.Size = new System.Drawing.Size(64, 32);
			labelRefundHeader.TabIndex = 26;
			labelRefundHeader.Text = KE.K(322662);
			// 
			// labelAllowedHeader
			// 
			labelAllowedHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, (byte) 0);
			labelAllowedHeader.ForeColor = System.Drawing.Color.Black;
			labelAllowedHeader.Location = new System.Drawing.Point(424, 16);
			labelAllowedHeader.Name = "label1";
			labelAllowedHeader.Size = new System.Drawing.Size(56, 32);
			labelAllowedHeader.TabIndex = 25;
			labelAllowedHeader.Text = KE.K(322714);
			// 
			// textBonusRefund
			// 
			textBonusRefund.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textBonusRefund.Location = new System.Drawing.Point(504, 176);
			textBonusRefund.Name = KE.K(322741);
			textBonusRefund.ReadOnly = true;
			textBonusRefund.Size = new System.Drawing.Size(80, 20);
			textBonusRefund.TabIndex = 24;
			textBonusRefund.Text = "0";
			// 
			// textBonusAllowed
			// 
			textBonusAllowed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textBonusAllowed.Location = new System.Drawing.Point(416, 176);
			textBonusAllowed.Name = KE.K(322766);
			textBonusAllowed.ReadOnly = true;
			textBonusAllowed.Size = new System.Drawing.Size(80, 20);
			textBonusAllowed.TabIndex = 23;
			textBonusAllowed.Text = "0";
			// 
			// textGiftsRefund
			// 
			textGiftsRefund.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textGiftsRefund.Location = new System.Drawing.Point(504, 136);
			textGiftsRefund.Name = KE.K(322789);
			textGiftsRefund.ReadOnly = true;
			textGiftsRefund.Size = new System.Drawing.Size(80, 20);
			textGiftsRefund.TabIndex = 22;
			textGiftsRefund.Text = "0";
			// 
			// textGiftsAllowed
			// 
			textGiftsAllowed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textGiftsAllowed.Location = new System.Drawing.Point(416, 136);
			textGiftsAllowed.Name = KE.K(322812);
			textGiftsAllowed.ReadOnly = true;
			textGiftsAllowed.Size = new System.Drawing.Size(80, 20);
			textGiftsAllowed.TabIndex = 21;
			textGiftsAllowed.Text = "0";
			// 
			// textLoansRefund
			// 
			textLoansRefund.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textLoansRefund.Location = new System.Drawing.Point(504, 96);
			textLoansRefund.Name = KE.K(322833);
			textLoansRefund.ReadOnly = true;
			textLoansRefund.Size = new System.Drawing.Size(80, 20);
			textLoansRefund.TabIndex = 20;
			textLoansRefund.Text = "0";
			// 
			// textLoansAllowed
			// 
			textLoansAllowed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textLoansAllowed.Location = new System.Drawing.Point(416, 96);
			textLoansAllowed.Name = KE.K(322854);
			textLoansAllowed.ReadOnly = true;
			textLoansAllowed.Size = new System.Drawing.Size(80, 20);
			textLoansAllowed.TabIndex = 19;
			textLoansAllowed.Text = "0";
			// 
			// textSalaryRefund
			// 
			textSalaryRefund.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textSalaryRefund.Location = new System.Drawing.Point(504, 56);
			textSalaryRefund.Name = KE.K(322873);
			textSalaryRefund.ReadOnly = true;
			textSalaryRefund.Size = new System.Drawing.Size(80, 20);
			textSalaryRefund.TabIndex = 18;
			textSalaryRefund.Text = "0";
			// 
			// textSalaryAllowed
			// 
			textSalaryAllowed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textSalaryAllowed.Location = new System.Drawing.Point(416, 56);
			textSalaryAllowed.Name = KE.K(322900);
			textSalaryAllowed.ReadOnly = true;
			textSalaryAllowed.Size = new System.Drawing.Size(80, 20);
			textSalaryAllowed.TabIndex = 17;
			textSalaryAllowed.Text = "0";
			// 
			// textTotalAllowed
			// 
			textTotalAllowed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textTotalAllowed.Location = new System.Drawing.Point(416, 216);
			textTotalAllowed.Name = KE.K(322925);
			textTotalAllowed.ReadOnly = true;
			textTotalAllowed.Size = new System.Drawing.Size(80, 20);
			textTotalAllowed.TabIndex = 16;
			textTotalAllowed.Text = "0";
			// 
			// labelGifts
			// 
			labelGifts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, (byte) 0);
			labelGifts.ForeColor = System.Drawing.Color.Black;
			labelGifts.Location = new System.Drawing.Point(16, 136);
			labelGifts.Name = "label5";
			labelGifts.Size = new System.Drawing.Size(312, 32);
			labelGifts.TabIndex = 15;
			labelGifts.Text = KE.K(322963);
			// 
			// textGifts
			// 
			textGifts.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			textGifts.ForeColor = System.Drawing.Color.Black;
			textGifts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textGifts.Location = new System.Drawing.Point(336, 136);
			textGifts.Name = "textBox1";
			textGifts.Size = new System.Drawing.Size(72, 20);
			textGifts.TabIndex = 14;
			textGifts.Text = "0";
			textGifts.TextChanged += new System.EventHandler(Recalculate);
			textGifts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Amount_KeyPress);
			textGifts.Leave += new System.EventHandler(Amount_Leave);
			// 
			// textBonus
			// 
			textBonus.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			textBonus.ForeColor = System.Drawing.Color.Black;
			textBonus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textBonus.Location = new System.Drawing.Point(336, 176);
			textBonus.Name = "textBox2";
			textBonus.Size = new System.Drawing.Size(72, 20);
			textBonus.TabIndex = 13;
			textBonus.Text = "0";
			textBonus.TextChanged += new System.EventHandler(Recalculate);
			textBonus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Amount_KeyPress);
			textBonus.Leave += new System.EventHandler(Amount_Leave);
			// 
			// labelBonus
			// 
			labelBonus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, (byte) 0);
			labelBonus.ForeColor = System.Drawing.Color.Black;
			labelBonus.Location = new System.Drawing.Point(16, 176);
			labelBonus.Name = "label6";
			labelBonus.Size = new System.Drawing.Size(312, 23);
			labelBonus.TabIndex = 12;
			labelBonus.Text = KE.K(323146);
			// 
			// labelLoans
			// 
			labelLoans.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, (byte) 0);
			labelLoans.ForeColor = System.Drawing.Color.Black;
			labelLoans.Location = new System.Drawing.Point(16, 96);
			labelLoans.Name = "label4";
			labelLoans.Size = new System.Drawing.Size(320, 32);
			labelLoans.TabIndex = 9;
			labelLoans.Text = KE.K(323210);
			// 
			// textLoans
			// 
			textLoans.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			textLoans.ForeColor = System.Drawing.Color.Black;
			textLoans.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textLoans.Location = new System.Drawing.Point(336, 96);
			textLoans.Name = "textBox5";
			textLoans.Size = new System.Drawing.Size(72, 20);
			textLoans.TabIndex = 8;
			textLoans.Text = "0";
			textLoans.TextChanged += new System.EventHandler(Recalculate);
			textLoans.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Amount_KeyPress);
			textLoans.Leave += new System.EventHandler(Amount_Leave);
			// 
			// textTotalRefund
			// 
			textTotalRefund.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textTotalRefund.Location = new System.Drawing.Point(504, 216);
			textTotalRefund.Name = "textBox9";
			textTotalRefund.ReadOnly = true;
			textTotalRefund.Size = new System.Drawing.Size(80, 20);
			textTotalRefund.TabIndex = 7;
			textTotalRefund.Text = "0";
			// 
			// labelEstimate
			// 
			labelEstimate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, (byte) 0);
			labelEstimate.ForeColor = System.Drawing.Color.Black;
			labelEstimate.Location = new System.Drawing.Point(16, 216);
			labelEstimate.Name = "label7";
			labelEstimate.Size = new System.Drawing.Size(288, 23);
			labelEstimate.TabIndex = 6;
			labelEstimate.Text = "برآورد مالیات";
			// 
			// textSalary
			// 
			textSalary.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			textSalary.ForeColor = System.Drawing.Color.Black;
			textSalary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textSalary.Location = new System.Drawing.Point(336, 56);
			textSalary.Name = "textBox6";
			textSalary.Size = new System.Drawing.Size(72, 20);
			textSalary.TabIndex = 5;
			textSalary.Text = "0";
			textSalary.TextChanged += new System.EventHandler(Recalculate);
			textSalary.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Amount_KeyPress);
			textSalary.Leave += new System.EventHandler(Amount_Leave);
			// 
			// labelSalary
			// 
			labelSalary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, (byte) 0);
			labelSalary.ForeColor = System.Drawing.Color.Black;
			labelSalary.Location = new System.Drawing.Point(18, 19);
			labelSalary.Name = "label3";
			labelSalary.Size = new System.Drawing.Size(312, 57);
			labelSalary.TabIndex = 2;
			labelSalary.Text = "حد نصاب ماهانه بر اساس قانون معافیت مالیاتی سالانه";
			labelSalary.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxNote
			// 
			groupBoxNote.Controls.Add(labelNote);
			groupBoxNote.FlatStyle = FlatStyle.System;
			groupBoxNote.Location = new System.Drawing.Point(16, 16);
			groupBoxNote.Name = "groupBox2";
			groupBoxNote.Size = new System.Drawing.Size(592, 56);
			groupBoxNote.TabIndex = 3;
			groupBoxNote.TabStop = false;
			// 
			// labelNote
			// 
			labelNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, (byte) 0);
			labelNote.ForeColor = System.Drawing.Color.Black;
			labelNote.Location = new System.Drawing.Point(8, 16);
			labelNote.Name = "label8";
			labelNote.Size = new System.Drawing.Size(576, 32);
			labelNote.TabIndex = 3;
			labelNote.Text = "* در صورت انتخاب مالیات مصوب سالانه میزان حداکثر قابل برگشت برای ارزش تسهیلات، هدایای نوروزی و عیدی محاسبه می شود";
			// 
			// okPanel
			// 
			okPanel.BackColor = System.Drawing.Color.DeepSkyBlue;
			okPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			okPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			okPanel.Location = new System.Drawing.Point(0, 322);
			okPanel.Name = "ok1";
			okPanel.Size = new System.Drawing.Size(634, 46);
			okPanel.TabIndex = 4;
			// 
			// checkNoLimit
			// 
			checkNoLimit.AutoSize = true;
			checkNoLimit.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			checkNoLimit.ForeColor = System.Drawing.Color.Black;
			checkNoLimit.Location = new Point(336, 36);
			checkNoLimit.Name = "checkBox1";
			checkNoLimit.Size = new Size(15, 14);
			checkNoLimit.TabIndex = 41;
			checkNoLimit.UseVisualStyleBackColor =
			     false;
			checkNoLimit.CheckedChanged +=
			     new System.EventHandler(this.checkNoLimit_CheckedChanged);
			// 
			// AQ
			// 
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			BackColor = System.Drawing.SystemColors.Control;
			ClientSize = new System.Drawing.Size(634, 368);
			Controls.Add(okPanel);
			Controls.Add(groupBoxNote);
			Controls.Add(groupBoxAmounts);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			Name = "VolePolicyTool";
			ShowInTaskbar = false;
			Text = "نتیجه بررسی بازنگری";
			Load += new System.EventHandler(AQ_Load);
			groupBoxAmounts.ResumeLayout(false);
			groupBoxAmounts.PerformLayout();
			groupBoxNote.ResumeLayout(false);
			ResumeLayout(false);
		}

		/// <summary>
		/// Passes a null sender, so no input box is reset and only the rows and totals are
		/// recomputed.
		/// </summary>
		private void checkNoLimit_CheckedChanged(object sender, EventArgs e)
		{
			Recalculate(null, null);
		}

		/// <summary>
		/// Recomputes each row and the two totals. It runs on every keystroke in an input box, on
		/// the no-limit toggle and once on load. A null sender skips the input clean-up.
		/// </summary>
		private void Recalculate(object sender, EventArgs e)
		{
			// Totals restart at zero on each pass. Every row reuses amount, allowed and refund,
			// and each row assigns them before reading them.
			double totalAllowed = 0.0;
			double totalRefund = 0.0;
			double amount = 0.0;
			double allowed = 0.0;
			double refund = 0.0;
			// Any exception abandons the rest of the pass silently: rows already written keep
			// their new values, while later rows and both totals keep the old ones.
			try
			{
				TextBox textBox = sender as TextBox;
				if (textBox != null)
				{
					// The decimal point stays, so fractional amounts keep their value.
					double parsed;
					// An empty box also fails TryParse, so clearing a box turns it into "0" at
					// once. Assigning Text raises TextChanged again; the nested pass sees "0" and
					// makes no further change, and the outer pass then repeats the same
					// computation.
					if (!double.TryParse(textBox.Text, out parsed))
						textBox.Text = "0";
				}
				// An empty box leaves its row as it was and adds nothing to the totals.
				if (textSalary.Text.Length != 0)
				{
					amount = ParseAmount(textSalary.Text);
					// Allowed and refund both start from the capped amount. No-limit and annual
					// mode then override them in that order.
					double salaryCapped = (amount > ANM.N) ? ANM.N : amount;
					refund = salaryCapped;
					allowed = salaryCapped;
					// No-limit affects only the salary row. Loans and gifts stay capped whatever
					// the check box says.
					if (checkNoLimit.Checked)
					{
						allowed = (refund = amount);
					}
					// Annual mode limits the refund against its own threshold from the raw amount.
					// The allowed column keeps the first cap.
					if (annualMode)
					{
						// Traced: with annual mode alone, allowed stays min(amount, ANM.N) and
						// refund becomes min(amount, ANM.D), so the two columns can differ. With
						// both annual mode and no-limit set, both columns end as the raw amount.
						if (!checkNoLimit.Checked)
							refund = ((amount > ANM.D) ? ANM.D : amount);
						else
							refund = amount;
					}
					// Only the refund column is zeroed; allowed still feeds its column total.
					if (refundDisabled)
						refund = 0.0;
					totalRefund += refund;
					totalAllowed += allowed;
					textSalaryAllowed.Text = allowed.ToString();
					// Whole numbers get two decimals for display, so 1500 shows as "1500.00" while
					// 1500.5 stays "1500.5".
					if (textSalaryAllowed.Text.IndexOf(".") == -1)
					{
						textSalaryAllowed.Text += ".00";
					}
					textSalaryRefund.Text = refund.ToString();
					if (textSalaryRefund.Text.IndexOf(".") == -1)
					{
						textSalaryRefund.Text += ".00";
					}
				}
				if (textLoans.Text.Length != 0)
				{
					amount = ParseAmount(textLoans.Text);
					// Loans follow the salary pattern without the no-limit step. ANM.B caps both
					// columns, and annual mode re-caps the refund at ANM.T from the raw amount.
					// Only upper bounds apply, so a negative amount passes through unchanged.
					double loansCapped = (amount > ANM.B) ? ANM.B : amount;
					refund = loansCapped;
					allowed = loansCapped;
					if (annualMode)
					{
						refund = ((amount > ANM.T) ? ANM.T : amount);
					}
					if (refundDisabled)
						refund = 0.0;
					totalRefund += refund;
					totalAllowed += allowed;
					textLoansAllowed.Text = allowed.ToString();
					if (textLoansAllowed.Text.IndexOf(".") == -1)
					{
						textLoansAllowed.Text += ".00";
					}
					textLoansRefund.Text = refund.ToString();
					if (textLoansRefund.Text.IndexOf(".") == -1)
					{
						textLoansRefund.Text += ".00";
					}
				}
				if (textGifts.Text.Length != 0)
				{
					amount = ParseAmount(textGifts.Text);
					// Same two-step cap as loans, using ANM.W and, in annual mode, ANM.O.
					double giftsCapped = (amount > ANM.W) ? ANM.W : amount;
					refund = giftsCapped;
					allowed = giftsCapped;
					if (annualMode)
					{
						refund = ((amount > ANM.O) ? ANM.O : amount);
					}
					if (refundDisabled)
						refund = 0.0;
					totalRefund += refund;
					totalAllowed += allowed;
					textGiftsAllowed.Text = allowed.ToString();
					if (textGiftsAllowed.Text.IndexOf(".") == -1)
					{
						textGiftsAllowed.Text += ".00";
					}
					textGiftsRefund.Text = refund.ToString();
					if (textGiftsRefund.Text.IndexOf(".") == -1)
					{
						textGiftsRefund.Text += ".00";
					}
				}
				// The bonus has no cap. Its refund equals the entered value, and when refunds are
				// off it shows an empty box rather than zero.
				if (textBonus.Text.Length != 0)
				{
					// The totals use the parsed value, but both bonus boxes copy the typed text,
					// so this row gets no ".00" formatting.
					allowed = ParseAmount(textBonus.Text);
					totalAllowed += allowed;
					if (!refundDisabled)
						totalRefund += allowed;
					textBonusAllowed.Text = textBonus.Text;
					textBonusRefund.Text = (refundDisabled ? "" : textBonus.Text);
				}
				// Both totals are written even when every input is empty, showing "0.00" in that
				// case.
				textTotalAllowed.Text = totalAllowed.ToString();
				if (textTotalAllowed.Text.IndexOf(".") == -1)
				{
					textTotalAllowed.Text += ".00";
				}
				textTotalRefund.Text = totalRefund.ToString();
				if (textTotalRefund.Text.IndexOf(".") == -1)
				{
					textTotalRefund.Text += ".00";
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Whether the key goes through depends only on JD.M, given the box's current text and the
		/// pressed key. True lets the key in; anything else swallows it.
		/// </summary>
		private void Amount_KeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (!(sender is TextBox))
			{
				e.Handled = true;
			}
			if (JD.M(textBox.Text, e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			e.Handled = true;
		}

		/// <summary>
		/// Traced: "" becomes "0" and then "0.00", "12" becomes "12.00", and "12.5" is left alone.
		/// Each append raises TextChanged and so triggers another Recalculate.
		/// </summary>
		private void Amount_Leave(object sender, EventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox == null)
			{
				return;
			}
			// An emptied box becomes "0" so it never stays blank after focus leaves.
			if (textBox.Text.Length == 0)
			{
				textBox.Text += "0";
			}
			if (textBox.Text.IndexOf(".") == -1)
			{
				if (textBox.Text.Length != 0)
				{
					textBox.Text += ".00";
				}
			}
		}

		/// <summary>
		/// Persian labels replace the defaults only when that language is active. The recalculation
		/// then fills every row even if no input changed.
		/// </summary>
		private void AQ_Load(object sender, EventArgs e)
		{
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
			{
				ApplyPersianTexts();
			}
			Recalculate(null, null);
		}
	}
}

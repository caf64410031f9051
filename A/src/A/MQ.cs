/*
 * A Windows Forms dialog that shows and edits a description, three amounts and a whole-number
 * count, then hands them back as typed properties. The value-taking constructor formats its
 * arguments into the text boxes, and InitializeComponent builds the layout, attaches key filters
 * and hooks the Load handler. On load, label texts may be swapped by language setting. After the
 * user edits, callers read R, VZ and KZ through JD.N, AZ through Convert.ToInt32, and MZ as raw
 * text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace A
{
	public class MQ : Form
	{
		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.TextBox firstAmountTextBox;
		private System.Windows.Forms.Label firstAmountLabel;
		private System.Windows.Forms.TextBox descriptionTextBox;
		private System.Windows.Forms.TextBox countTextBox;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.Label countLabel;
		private  L buttonPanel;
		private System.Windows.Forms.Label secondAmountLabel;
		private System.Windows.Forms.TextBox secondAmountTextBox;
		private System.Windows.Forms.Label thirdAmountLabel;
		private System.Windows.Forms.TextBox thirdAmountTextBox;
		private System.ComponentModel.Container components;
		public MQ()
		{
			InitializeComponent();
			ShowInTaskbar = false;
		}
		/// <summary>
		/// All three amounts share one format, KE.K(17040), so they display alike.
		/// </summary>
		public MQ(string description, double firstAmount, double secondAmount, double thirdAmount, int count)
		{
			InitializeComponent();
			ShowInTaskbar = false;
			this.descriptionTextBox.Text = description;
			this.firstAmountTextBox.Text = string.Format(KE.K(17040), firstAmount);
			secondAmountTextBox.Text = string.Format(KE.K(17040), secondAmount);
			thirdAmountTextBox.Text = string.Format(KE.K(17040), thirdAmount);
			// The count uses its own format key, separate from the one the amounts share.
			this.countTextBox.Text = string.Format(KE.K(321450), count);
		}
		private void ApplyLanguageTexts()
		{
			firstAmountLabel.Text = KE.K(320541);
			descriptionLabel.Text = KE.K(324061);
			this.countLabel.Text = KE.K(320824);
			this.Text = KE.K(76353);
			this.secondAmountLabel.Text = KE.K(324341);
		}
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit Dispose call, not when disposing
			// is false.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Layout is suspended while the controls are added and resumed at the end, so it runs
		/// once. The three amount boxes share one KeyPress filter, the count box gets a digits-only
		/// filter, and the description box has none.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox = new GroupBox();
			this.secondAmountLabel = new Label();
			this.secondAmountTextBox = new TextBox();
			this.countLabel = new Label();
			this.descriptionLabel = new Label();
			this.countTextBox = new TextBox();
			this.descriptionTextBox = new TextBox();
			this.firstAmountTextBox = new TextBox();
			this.firstAmountLabel = new Label();
			this.buttonPanel = new L();
			this.thirdAmountLabel = new Label();
			this.thirdAmountTextBox = new TextBox();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			this.groupBox.Controls.Add(this.thirdAmountLabel);
			this.groupBox.Controls.Add(this.thirdAmountTextBox);
			this.groupBox.Controls.Add(this.secondAmountLabel);
			this.groupBox.Controls.Add(this.secondAmountTextBox);
			this.groupBox.Controls.Add(this.countLabel);
			this.groupBox.Controls.Add(this.descriptionLabel);
			this.groupBox.Controls.Add(this.countTextBox);
			this.groupBox.Controls.Add(this.descriptionTextBox);
			this.groupBox.Controls.Add(this.firstAmountTextBox);
			this.groupBox.Controls.Add(this.firstAmountLabel);
			this.groupBox.ForeColor = Color.Blue;
			this.groupBox.Location = new Point(16, 16);
			this.groupBox.Name = KE.K(6166);
			this.groupBox.Size = new Size(728, 104);
			this.groupBox.TabIndex = 0;
			this.groupBox.TabStop = false;
			this.secondAmountLabel.Font = new Font(KE.K(12925), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.secondAmountLabel.ForeColor = Color.Black;
			this.secondAmountLabel.Location = new Point(100, 24);
			this.secondAmountLabel.Name = KE.K(17921);
			this.secondAmountLabel.Size = new Size(90, 48);
			this.secondAmountLabel.TabIndex = 10;
			this.secondAmountLabel.Text = KE.K(324402);
			this.secondAmountTextBox.BackColor = Color.FromArgb(255, 247, 135);
			this.secondAmountTextBox.ForeColor = Color.Black;
			this.secondAmountTextBox.TextAlign = HorizontalAlignment.Right;
			this.secondAmountTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.secondAmountTextBox.Location = new Point(100, 75);
			this.secondAmountTextBox.Name = KE.K(324461);
			this.secondAmountTextBox.Size = new Size(73, 20);
			this.secondAmountTextBox.KeyPress += AmountTextBox_KeyPress;
			this.secondAmountTextBox.TabIndex = 9;
			this.countLabel.Font = new Font(KE.K(12925), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.countLabel.ForeColor = Color.Black;
			this.countLabel.Location = new Point(593, 16);
			this.countLabel.Name = KE.K(18042);
			this.countLabel.Size = new Size(128, 56);
			this.countLabel.TabIndex = 8;
			this.countLabel.Text = KE.K(320954);
			this.descriptionLabel.Font = new Font(KE.K(12925), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.descriptionLabel.ForeColor = Color.Black;
			this.descriptionLabel.Location = new Point(270, 16);
			this.descriptionLabel.Name = KE.K(17442);
			this.descriptionLabel.Size = new Size(307, 56);
			this.descriptionLabel.TabIndex = 7;
			this.descriptionLabel.Text = KE.K(324480);
			this.countTextBox.BackColor = Color.FromArgb(255, 247, 135);
			this.countTextBox.ForeColor = Color.Black;
			this.countTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.countTextBox.Location = new Point(596, 75);
			this.countTextBox.Name = KE.K(321331);
			this.countTextBox.Size = new Size(80, 20);
			this.countTextBox.TabIndex = 6;
			this.countTextBox.KeyPress += new KeyPressEventHandler(this.CountTextBox_KeyPress);
			this.descriptionTextBox.BackColor = Color.FromArgb(255, 247, 135);
			this.descriptionTextBox.ForeColor = Color.Black;
			this.descriptionTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.descriptionTextBox.Location = new Point(276, 75);
			this.descriptionTextBox.Name = KE.K(321348);
			this.descriptionTextBox.Size = new Size(299, 20);
			this.descriptionTextBox.TabIndex = 5;
			this.firstAmountTextBox.BackColor = Color.FromArgb(255, 247, 135);
			this.firstAmountTextBox.ForeColor = Color.Black;
			this.firstAmountTextBox.TextAlign = HorizontalAlignment.Right;
			this.firstAmountTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.firstAmountTextBox.Location = new Point(11, 75);
			this.firstAmountTextBox.Name = KE.K(321363);
			this.firstAmountTextBox.Size = new Size(73, 20);
			this.firstAmountTextBox.TabIndex = 3;
			this.firstAmountTextBox.KeyPress += AmountTextBox_KeyPress;
			this.firstAmountLabel.Font = new Font(KE.K(12925), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.firstAmountLabel.ForeColor = Color.Black;
			this.firstAmountLabel.Location = new Point(8, 24);
			this.firstAmountLabel.Name = KE.K(12966);
			this.firstAmountLabel.Size = new Size(90, 48);
			this.firstAmountLabel.TabIndex = 4;
			this.firstAmountLabel.Text = KE.K(324740);
			this.buttonPanel.BackColor = Color.DeepSkyBlue;
			this.buttonPanel.BorderStyle = BorderStyle.FixedSingle;
			this.buttonPanel.Dock = DockStyle.Bottom;
			this.buttonPanel.Location = new Point(0, 144);
			this.buttonPanel.Name = KE.K(6283);
			this.buttonPanel.Size = new Size(756, 46);
			this.buttonPanel.TabIndex = 1;
			this.thirdAmountLabel.Font = new Font(KE.K(12925), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.thirdAmountLabel.ForeColor = Color.Black;
			this.thirdAmountLabel.Location = new Point(184, 24);
			this.thirdAmountLabel.Name = KE.K(20859);
			this.thirdAmountLabel.Size = new Size(90, 48);
			this.thirdAmountLabel.TabIndex = 12;
			this.thirdAmountLabel.Text = KE.K(324789);
			this.thirdAmountTextBox.BackColor = Color.FromArgb(255, 247, 135);
			this.thirdAmountTextBox.ForeColor = Color.Black;
			this.thirdAmountTextBox.TextAlign = HorizontalAlignment.Right;
			this.thirdAmountTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.thirdAmountTextBox.Location = new Point(187, 75);
			this.thirdAmountTextBox.Name = KE.K(324842);
			this.thirdAmountTextBox.Size = new Size(73, 20);
			this.thirdAmountTextBox.KeyPress += AmountTextBox_KeyPress;
			this.thirdAmountTextBox.TabIndex = 11;
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(756, 190);
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.groupBox);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Name = KE.K(324863);
			ShowInTaskbar = false;
			this.Text = KE.K(321378);
			this.Load += new EventHandler(MQ_Load);
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			this.ResumeLayout(false);
		}
		private void MQ_Load(object sender, EventArgs e)
		{
			// With TaxApplication.taxFormLanguage at its default the designer texts stay; otherwise the labels are
			// replaced, the second and third amount labels by their own keys.
			if (TaxApplication.taxFormLanguage == default(TaxFormLanguage))
			{
				return;
			}
			firstAmountLabel.Text = KE.K(320541);
			descriptionLabel.Text = KE.K(324061);
			this.countLabel.Text = KE.K(320824);
			this.Text = KE.K(76353);
			this.secondAmountLabel.Text = KE.K(324900);
			thirdAmountLabel.Text = KE.K(324951);
		}
		private void AmountTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (!(sender is TextBox))
			{
				e.Handled = (true);
			}
			// KeyPress fires before the character is inserted, so JD.M judges the key against the
			// current text, and its answer alone decides acceptance.
			if (JD.M(textBox.Text, e.KeyChar))
			{
				// Setting Handled to false lets the character reach the box, while true drops it.
				e.Handled = (false);
			}
			else
			{
				e.Handled = (true);
			}
		}
		private void CountTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Control characters pass so Backspace keeps working.
			if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
			{
				e.Handled = (false);
			}
			else
			{
				// Marking the key handled drops it, so letters and punctuation never enter the
				// count box.
				e.Handled = (true);
			}
		}
		public double R
		{
			get
			{
				// An empty box reads as 0.0 without calling JD.N; VZ and KZ do the same.
				if (firstAmountTextBox.Text.Length == 0)
				{
					return 0.0;
				}
				// KeyPress filtering covers typed keys only, so JD.N receives whatever text the
				// box holds.
				return JD.N(firstAmountTextBox.Text);
			}
		}
		public double VZ
		{
			get
			{
				if (secondAmountTextBox.Text.Length == 0)
				{
					return 0.0;
				}
				return JD.N(secondAmountTextBox.Text);
			}
		}
		public double KZ
		{
			get
			{
				if (thirdAmountTextBox.Text.Length == 0)
				{
					return 0.0;
				}
				return JD.N(thirdAmountTextBox.Text);
			}
		}
		public int AZ
		{
			get
			{
				if (countTextBox.Text.Length == 0)
				{
					return 0;
				}
				// Empty reads as 0; a value past Int32.MaxValue, such as 3000000000, makes
				// Convert.ToInt32 throw OverflowException.
				return Convert.ToInt32(countTextBox.Text);
			}
		}
		public string MZ
		{
			get
			{
				// Returned as typed, possibly empty, with no filtering or trimming.
				return this.descriptionTextBox.Text;
			}
		}
	}
}

/*
 * Implements a dialog with five numeric amount fields. The first and second boxes are read-only
 * and filled from code through the write-only AZ and MZ. The third, fourth and fifth boxes are
 * highlighted and editable, and are read and written through KZ, R and VZ using JD.N and JD.U.
 * Typing in the editable boxes is filtered by JD.M, and leaving one adjusts its text. On load the
 * labels get placeholder substitution, and French mode re-labels everything; clicking the button
 * panel returns OK and hides the form.
 */
using System;
using System.Windows.Forms;
using A;

namespace TaxLibrary
{
	public class OQ : Form
	{
		private GroupBox amountsGroupBox;

		private Label firstAmountLabel;

		private Label secondAmountLabel;

		private TextBox fourthAmountTextBox;

		private L buttonPanel;

		private TextBox secondAmountTextBox;

		private TextBox firstAmountTextBox;

		private Label fourthAmountLabel;

		private TextBox fifthAmountTextBox;

		private Label fifthAmountLabel;

		private Label thirdAmountLabel;

		private TextBox thirdAmountTextBox;
		
		private global::System.ComponentModel.Container components;

		public OQ()
		{
			InitializeComponent();
			ShowInTaskbar = false;
		}

		private void ApplyLocalizedText()
		{
			amountsGroupBox.Text = KE.K(432665);
			secondAmountLabel.Text = KE.K(432869);
			// The year is spliced between two localized fragments.
			thirdAmountLabel.Text = KE.K(433017) + 2021.ToString() + KE.K(433149);
			// Chained assignment gives the window title and the group box caption the same text,
			// replacing the caption set two lines above.
			Text = (amountsGroupBox).Text = KE.K(433218);
			fourthAmountLabel.Text = KE.K(433331);
			fifthAmountLabel.Text = KE.K(433458);
			firstAmountLabel.Text = KE.K(433682);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			amountsGroupBox = new GroupBox();
			thirdAmountLabel = new Label();
			thirdAmountTextBox = new TextBox();
			fifthAmountTextBox = new TextBox();
			fifthAmountLabel = new Label();
			fourthAmountLabel = new Label();
			secondAmountTextBox = new TextBox();
			firstAmountTextBox = new TextBox();
			fourthAmountTextBox = new TextBox();
			secondAmountLabel = new Label();
			firstAmountLabel = new Label();
			buttonPanel = new L();
			this.amountsGroupBox.SuspendLayout();
			this.SuspendLayout();
			this.amountsGroupBox.Controls.Add(this.thirdAmountLabel);
			this.amountsGroupBox.Controls.Add(this.thirdAmountTextBox);
			this.amountsGroupBox.Controls.Add(this.fifthAmountTextBox);
			this.amountsGroupBox.Controls.Add(this.fifthAmountLabel);
			this.amountsGroupBox.Controls.Add(this.fourthAmountLabel);
			this.amountsGroupBox.Controls.Add(this.secondAmountTextBox);
			this.amountsGroupBox.Controls.Add(this.firstAmountTextBox);
			this.amountsGroupBox.Controls.Add(this.fourthAmountTextBox);
			this.amountsGroupBox.Controls.Add(this.secondAmountLabel);
			this.amountsGroupBox.Controls.Add(this.firstAmountLabel);
			this.amountsGroupBox.FlatStyle = FlatStyle.System;
			this.amountsGroupBox.Font = new System.Drawing.Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.amountsGroupBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.amountsGroupBox.Location = new System.Drawing.Point(16, 16);
			this.amountsGroupBox.Name = KE.K(433890);
			this.amountsGroupBox.Size = new System.Drawing.Size(673, 311);
			this.amountsGroupBox.TabIndex = 0;
			this.amountsGroupBox.TabStop = false;
			this.amountsGroupBox.Text = KE.K(433917);
			this.thirdAmountLabel.FlatStyle = FlatStyle.System;
			this.thirdAmountLabel.Location = new System.Drawing.Point(16, 130);
			this.thirdAmountLabel.Name = KE.K(18042);
			this.thirdAmountLabel.Size = new System.Drawing.Size(495, 35);
			this.thirdAmountLabel.TabIndex = 10;
			this.thirdAmountLabel.Text = KE.K(433992);
			this.thirdAmountTextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			this.thirdAmountTextBox.ForeColor = System.Drawing.Color.Black;
			this.thirdAmountTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.thirdAmountTextBox.Location = new System.Drawing.Point(547, 128);
			this.thirdAmountTextBox.MaxLength = 12;
			this.thirdAmountTextBox.Name = KE.K(430700);
			this.thirdAmountTextBox.Size = new System.Drawing.Size(120, 22);
			this.thirdAmountTextBox.TabIndex = 9;
			this.thirdAmountTextBox.TextAlign = HorizontalAlignment.Right;
			this.thirdAmountTextBox.KeyPress += OnAmountKeyPress;
			this.thirdAmountTextBox.Leave += OnAmountLeave;
			this.fifthAmountTextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			this.fifthAmountTextBox.ForeColor = System.Drawing.Color.Black;
			this.fifthAmountTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.fifthAmountTextBox.Location = new System.Drawing.Point(547, 231);
			this.fifthAmountTextBox.MaxLength = 12;
			this.fifthAmountTextBox.Name = KE.K(434204);
			this.fifthAmountTextBox.Size = new System.Drawing.Size(120, 22);
			this.fifthAmountTextBox.TabIndex = 8;
			this.fifthAmountTextBox.TextAlign = HorizontalAlignment.Right;
			this.fifthAmountTextBox.TextChanged += OnAmountTextChanged;
			this.fifthAmountTextBox.KeyPress += OnAmountKeyPress;
			this.fifthAmountTextBox.Leave += OnAmountLeave;
			this.fifthAmountLabel.FlatStyle = FlatStyle.System;
			this.fifthAmountLabel.Location = new System.Drawing.Point(16, 233);
			this.fifthAmountLabel.Name = KE.K(17442);
			this.fifthAmountLabel.Size = new System.Drawing.Size(495, 58);
			this.fifthAmountLabel.TabIndex = 7;
			this.fifthAmountLabel.Text = KE.K(434229);
			this.fourthAmountLabel.FlatStyle = FlatStyle.System;
			this.fourthAmountLabel.Location = new System.Drawing.Point(16, 179);
			this.fourthAmountLabel.Name = KE.K(12966);
			this.fourthAmountLabel.Size = new System.Drawing.Size(495, 35);
			this.fourthAmountLabel.TabIndex = 6;
			this.fourthAmountLabel.Text = KE.K(434491);
			this.secondAmountTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.secondAmountTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.secondAmountTextBox.Location = new System.Drawing.Point(547, 83);
			this.secondAmountTextBox.MaxLength = 12;
			this.secondAmountTextBox.Name = KE.K(434610);
			this.secondAmountTextBox.ReadOnly = true;
			this.secondAmountTextBox.Size = new System.Drawing.Size(120, 22);
			this.secondAmountTextBox.TabIndex = 5;
			this.secondAmountTextBox.TextAlign = HorizontalAlignment.Right;
			this.firstAmountTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.firstAmountTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.firstAmountTextBox.Location = new System.Drawing.Point(547, 31);
			this.firstAmountTextBox.MaxLength = 12;
			this.firstAmountTextBox.Name = KE.K(434631);
			this.firstAmountTextBox.ReadOnly = true;
			this.firstAmountTextBox.Size = new System.Drawing.Size(120, 22);
			this.firstAmountTextBox.TabIndex = 4;
			this.firstAmountTextBox.TextAlign = HorizontalAlignment.Right;
			this.fourthAmountTextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			this.fourthAmountTextBox.ForeColor = System.Drawing.Color.Black;
			this.fourthAmountTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.fourthAmountTextBox.Location = new System.Drawing.Point(547, 177);
			this.fourthAmountTextBox.MaxLength = 12;
			this.fourthAmountTextBox.Name = KE.K(434656);
			this.fourthAmountTextBox.Size = new System.Drawing.Size(120, 22);
			this.fourthAmountTextBox.TabIndex = 2;
			this.fourthAmountTextBox.TextAlign = HorizontalAlignment.Right;
			this.fourthAmountTextBox.TextChanged += OnAmountTextChanged;
			this.fourthAmountTextBox.KeyPress += OnAmountKeyPress;
			this.fourthAmountTextBox.Leave += OnAmountLeave;
			this.secondAmountLabel.FlatStyle = FlatStyle.System;
			this.secondAmountLabel.Location = new System.Drawing.Point(16, 85);
			this.secondAmountLabel.Name = KE.K(434681);
			this.secondAmountLabel.Size = new System.Drawing.Size(495, 35);
			this.secondAmountLabel.TabIndex = 1;
			this.secondAmountLabel.Text = KE.K(434708);
			this.firstAmountLabel.FlatStyle = FlatStyle.System;
			this.firstAmountLabel.Location = new System.Drawing.Point(16, 33);
			this.firstAmountLabel.Name = KE.K(434860);
			this.firstAmountLabel.Size = new System.Drawing.Size(525, 41);
			this.firstAmountLabel.TabIndex = 0;
			this.firstAmountLabel.Text = KE.K(434883);
			this.buttonPanel.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.buttonPanel.BorderStyle = BorderStyle.FixedSingle;
			this.buttonPanel.Dock = DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(0, 333);
			this.buttonPanel.Name = KE.K(6283);
			this.buttonPanel.Size = new System.Drawing.Size(701, 46);
			this.buttonPanel.TabIndex = 1;
			this.buttonPanel.C += OnButtonPanelClick;
			this.buttonPanel.Load += OnButtonPanelLoad;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(701, 379);
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.amountsGroupBox);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Name = KE.K(435057);
			this.ShowInTaskbar = false;
			this.Text = KE.K(435100);
			this.Load += OnFormLoad;
			this.amountsGroupBox.ResumeLayout(false);
			this.amountsGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}

		private bool IsZero(double value)
		{
			// Counts only values strictly inside ±0.000001 as zero: 5E-07 is zero, while exactly
			// 1E-06 is not.
			return value > -1E-06 && value < 1E-06;
		}

		private void OnAmountKeyPress(object sender, KeyPressEventArgs e)
		{
			var textBox = sender as TextBox;
			// A sender that is not a TextBox is ignored, and the key goes through unfiltered.
			if (null == textBox)
			{
				return;
			}

			// JD.M judges the key against the current text; a refused key is swallowed by setting
			// Handled.
			if (JD.M(textBox.Text, e.KeyChar))
			{
				// Leaving Handled false lets the TextBox insert the accepted character normally.
				e.Handled = false;
				return;
			}

			e.Handled = true;
		}

		private void OnAmountLeave(object sender, System.EventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (null == textBox)
			{
				return;
			}

			if (textBox.Text.Length == 0)
			{
				// An empty field gets a default text first, which then goes through the check
				// below as well.
				textBox.Text += KE.K(19957);
			}

			// Appended only when that text is absent, so leaving the field again adds nothing
			// more.
			if (textBox.Text.IndexOf(KE.K(652)) == -1 && textBox.Text.Length != 0)
			{
				textBox.Text += KE.K(324056);
			}
		}

		/// <summary>
		/// R, VZ and KZ pair with the fourth, fifth and third boxes respectively.
		/// </summary>
		public double R
		{
			get
			{
				// Empty text reads as 0.0, so JD.N never receives an empty string.
				if (fourthAmountTextBox.Text.Length != 0)
				{
					return JD.N(fourthAmountTextBox.Text);
				}

				return 0.0;
			}
			set
			{
				// Assigning Text here also raises the box's TextChanged event.
				fourthAmountTextBox.Text = JD.U(value);
			}
		}

		public double VZ
		{
			get
			{
				if (fifthAmountTextBox.Text.Length != 0)
				{
					return JD.N(fifthAmountTextBox.Text);
				}

				return 0.0;
			}
			set
			{
				fifthAmountTextBox.Text = JD.U(value);
			}
		}

		public double KZ
		{
			get
			{
				if (thirdAmountTextBox.Text.Length != 0)
				{
					return JD.N(thirdAmountTextBox.Text);
				}

				return 0.0;
			}
			set
			{
				thirdAmountTextBox.Text = JD.U(value);
			}
		}

		/// <summary>
		/// Write-only: this box is read-only and only filled from code.
		/// </summary>
		public double AZ
		{
			set
			{
				firstAmountTextBox.Text = JD.U(value);
			}
		}

		public double MZ
		{
			set
			{
				// Like AZ, this only fills a read-only box and offers no getter.
				secondAmountTextBox.Text = JD.U(value);
			}
		}

		private void OnFormLoad(object sender, System.EventArgs e)
		{
			// Both labels share the same placeholder text; the second label's is replaced with
			// another localized string, the third's with the year.
			secondAmountLabel.Text = secondAmountLabel.Text.Replace(KE.K(36363), KE.K(28183));
			thirdAmountLabel.Text = thirdAmountLabel.Text.Replace(KE.K(36363), Convert.ToString(2021));
			// Placeholders are replaced first; in the second language ApplyLocalizedText then
			// overwrites both labels, putting the year in directly.
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
			{
				ApplyLocalizedText();
			}
		}

		private void OnButtonPanelClick(object sender, System.EventArgs e)
		{
			// The OK result ends a modal ShowDialog; hiding rather than closing keeps the entered
			// values readable afterwards.
			DialogResult = DialogResult.OK;
			Hide();
		}

		private void OnAmountTextChanged(object sender, System.EventArgs e)
		{

		}

		private void OnButtonPanelLoad(object sender, System.EventArgs e)
		{

		}
	}
}

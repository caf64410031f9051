/*
 * A dialog for viewing and editing seven amount fields of one table in the tax return. On load, if
 * a flag on the current engine manager is unset, it returns at once and keeps the designer
 * defaults; otherwise it may lock every box, swap captions for French, and fill the boxes from the
 * return. Keystrokes are filtered through JD.M, and leaving a box fills in or completes its text.
 * On OK, the same flag decides whether all seven boxes are written back through JD.N, with
 * processing suspended around the writes, before the form hides.
 */
using System;
using System.Windows.Forms;

namespace A
{
	public class ZL : Form
	{
		/// <summary>
		/// The return that supplies values in Form_Load and receives them on OK; the flag checks
		/// use TaxApplication.CurrentEngineManager instead.
		/// </summary>
		private TaxEngineManager taxReturn;
		private GroupBox mainGroupBox;
		private TextBox line1TextBox;
		private Label line1Label;
		private Label line2Label;
		private TextBox line2TextBox;
		private Label totalLabel;
		private TextBox totalTextBox;
		private GroupBox detailsGroupBox;
		private L buttonPanel;
		private Label line3Label;
		private TextBox line3TextBox;
		private TextBox line4TextBox;
		private Label line4Label;
		private Label line6Label;
		private TextBox line6TextBox;
		private Label line5Label;
		private TextBox line5TextBox;
		private MX totalSeparator;
		private MX line6Separator;
		private MX line5Separator;
		private MX line4Separator;
		private MX line3Separator;
		private MX line2Separator;
		private MX line1Separator;
		private System.ComponentModel.Container components;

		public ZL(TaxEngineManager taxReturn)
		{
			this.InitializeComponent();
			base.ShowInTaskbar = false;
			this.taxReturn = taxReturn;
		}

		/// <summary>
		/// Replaces the window title, the total and six line captions, and the group caption; it
		/// runs from Form_Load before values are loaded.
		/// </summary>
		private void ApplyAlternateLanguageText()
		{
			this.Text = KE.K(445392);
			this.line1Label.Text = KE.K(445519);
			line2Label.Text = KE.K(445697);
			line3Label.Text = KE.K(445857);
			line6Label.Text = KE.K(446013);
			line4Label.Text = KE.K(446163);
			line5Label.Text = KE.K(446379);
			this.detailsGroupBox.Text = KE.K(446533);
			this.totalLabel.Text = KE.K(446729);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.mainGroupBox = new GroupBox();
			this.totalTextBox = new TextBox();
			this.totalLabel = new Label();
			this.detailsGroupBox = new GroupBox();
			this.line6Label = new Label();
			this.line6TextBox = new TextBox();
			this.line5Label = new Label();
			this.line5TextBox = new TextBox();
			this.line4TextBox = new TextBox();
			this.line4Label = new Label();
			this.line3Label = new Label();
			this.line3TextBox = new TextBox();
			this.line1TextBox = new TextBox();
			this.line2TextBox = new TextBox();
			this.line1Label = new Label();
			this.line2Label = new Label();
			this.buttonPanel = new L();
			this.totalSeparator = new MX();
			this.line1Separator = new MX();
			this.line2Separator = new MX();
			this.line3Separator = new MX();
			this.line4Separator = new MX();
			this.line5Separator = new MX();
			this.line6Separator = new MX();
			this.mainGroupBox.SuspendLayout();
			this.detailsGroupBox.SuspendLayout();
			base.SuspendLayout();
			this.mainGroupBox.Controls.Add(this.totalSeparator);
			this.mainGroupBox.Controls.Add(this.totalTextBox);
			this.mainGroupBox.Controls.Add(this.totalLabel);
			this.mainGroupBox.Controls.Add(this.detailsGroupBox);
			this.mainGroupBox.ForeColor = System.Drawing.Color.Blue;
			this.mainGroupBox.Location = new System.Drawing.Point(16, 8);
			this.mainGroupBox.Name = KE.K(6166);
			this.mainGroupBox.Size = new System.Drawing.Size(651, 271);
			this.mainGroupBox.TabIndex = 1;
			this.mainGroupBox.TabStop = false;
			this.totalTextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			this.totalTextBox.ForeColor = System.Drawing.Color.Black;
			this.totalTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.totalTextBox.Font = new System.Drawing.Font(KE.K(12925), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.totalTextBox.Location = new System.Drawing.Point(504, 16);
			this.totalTextBox.Name = KE.K(446875);
			this.totalTextBox.Size = new System.Drawing.Size(120, 21);
			this.totalTextBox.TabIndex = 13;
			this.totalTextBox.Text = KE.K(19957);
			this.totalTextBox.TextAlign = HorizontalAlignment.Right;
			this.totalTextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.totalTextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.totalLabel.Font = new System.Drawing.Font(KE.K(12925), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.totalLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.totalLabel.Location = new System.Drawing.Point(16, 16);
			this.totalLabel.Name = KE.K(446892);
			this.totalLabel.Size = new System.Drawing.Size(402, 23);
			this.totalLabel.TabIndex = 12;
			this.totalLabel.Text = KE.K(446915);
			this.detailsGroupBox.Controls.Add(this.line6Separator);
			this.detailsGroupBox.Controls.Add(this.line5Separator);
			this.detailsGroupBox.Controls.Add(this.line4Separator);
			this.detailsGroupBox.Controls.Add(this.line3Separator);
			this.detailsGroupBox.Controls.Add(this.line2Separator);
			this.detailsGroupBox.Controls.Add(this.line1Separator);
			this.detailsGroupBox.Controls.Add(this.line6Label);
			this.detailsGroupBox.Controls.Add(this.line6TextBox);
			this.detailsGroupBox.Controls.Add(this.line5Label);
			this.detailsGroupBox.Controls.Add(this.line5TextBox);
			this.detailsGroupBox.Controls.Add(this.line4TextBox);
			this.detailsGroupBox.Controls.Add(this.line4Label);
			this.detailsGroupBox.Controls.Add(this.line3Label);
			this.detailsGroupBox.Controls.Add(this.line3TextBox);
			this.detailsGroupBox.Controls.Add(this.line1TextBox);
			this.detailsGroupBox.Controls.Add(this.line2TextBox);
			this.detailsGroupBox.Controls.Add(this.line1Label);
			this.detailsGroupBox.Controls.Add(this.line2Label);
			this.detailsGroupBox.Font = new System.Drawing.Font(KE.K(12925), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.detailsGroupBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.detailsGroupBox.Location = new System.Drawing.Point(16, 54);
			this.detailsGroupBox.Name = KE.K(440413);
			this.detailsGroupBox.Size = new System.Drawing.Size(616, 203);
			this.detailsGroupBox.TabIndex = 3;
			this.detailsGroupBox.TabStop = false;
			this.detailsGroupBox.Text = KE.K(447024);
			this.line6Label.Font = new System.Drawing.Font(KE.K(12925), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.line6Label.Location = new System.Drawing.Point(6, 168);
			this.line6Label.Name = KE.K(17442);
			this.line6Label.Size = new System.Drawing.Size(420, 23);
			this.line6Label.TabIndex = 20;
			this.line6Label.Text = KE.K(447196);
			this.line6TextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			this.line6TextBox.ForeColor = System.Drawing.Color.Black;
			this.line6TextBox.BorderStyle = BorderStyle.FixedSingle;
			this.line6TextBox.Location = new System.Drawing.Point(488, 166);
			this.line6TextBox.Name = KE.K(447336);
			this.line6TextBox.Size = new System.Drawing.Size(120, 21);
			this.line6TextBox.TabIndex = 19;
			this.line6TextBox.Text = KE.K(19957);
			this.line6TextBox.TextAlign = HorizontalAlignment.Right;
			this.line6TextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.line6TextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.line5Label.Font = new System.Drawing.Font(KE.K(12925), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.line5Label.Location = new System.Drawing.Point(6, 141);
			this.line5Label.Name = KE.K(17921);
			this.line5Label.Size = new System.Drawing.Size(420, 23);
			this.line5Label.TabIndex = 18;
			this.line5Label.Text = KE.K(447355);
			this.line5TextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			this.line5TextBox.ForeColor = System.Drawing.Color.Black;
			this.line5TextBox.BorderStyle = BorderStyle.FixedSingle;
			this.line5TextBox.Location = new System.Drawing.Point(488, 139);
			this.line5TextBox.Name = KE.K(447454);
			this.line5TextBox.Size = new System.Drawing.Size(120, 21);
			this.line5TextBox.TabIndex = 17;
			this.line5TextBox.Text = KE.K(19957);
			this.line5TextBox.TextAlign = HorizontalAlignment.Right;
			this.line5TextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.line5TextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.line4TextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			this.line4TextBox.ForeColor = System.Drawing.Color.Black;
			this.line4TextBox.BorderStyle = BorderStyle.FixedSingle;
			this.line4TextBox.Location = new System.Drawing.Point(488, 112);
			this.line4TextBox.Name = KE.K(447467);
			this.line4TextBox.Size = new System.Drawing.Size(120, 21);
			this.line4TextBox.TabIndex = 16;
			this.line4TextBox.Text = KE.K(19957);
			this.line4TextBox.TextAlign = HorizontalAlignment.Right;
			this.line4TextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.line4TextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.line4Label.Font = new System.Drawing.Font(KE.K(12925), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.line4Label.Location = new System.Drawing.Point(6, 114);
			this.line4Label.Name = KE.K(18042);
			this.line4Label.Size = new System.Drawing.Size(420, 23);
			this.line4Label.TabIndex = 15;
			this.line4Label.Text = KE.K(447486);
			this.line3Label.Font = new System.Drawing.Font(KE.K(12925), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.line3Label.Location = new System.Drawing.Point(6, 85);
			this.line3Label.Name = KE.K(12966);
			this.line3Label.Size = new System.Drawing.Size(420, 23);
			this.line3Label.TabIndex = 13;
			this.line3Label.Text = KE.K(447589);
			this.line3TextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			this.line3TextBox.ForeColor = System.Drawing.Color.Black;
			this.line3TextBox.BorderStyle = BorderStyle.FixedSingle;
			this.line3TextBox.Location = new System.Drawing.Point(488, 85);
			this.line3TextBox.Name = KE.K(447690);
			this.line3TextBox.Size = new System.Drawing.Size(120, 21);
			this.line3TextBox.TabIndex = 12;
			this.line3TextBox.Text = KE.K(19957);
			this.line3TextBox.TextAlign = HorizontalAlignment.Right;
			this.line3TextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.line3TextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.line1TextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			this.line1TextBox.ForeColor = System.Drawing.Color.Black;
			this.line1TextBox.BorderStyle = BorderStyle.FixedSingle;
			this.line1TextBox.Location = new System.Drawing.Point(488, 33);
			this.line1TextBox.Name = KE.K(447705);
			this.line1TextBox.Size = new System.Drawing.Size(120, 21);
			this.line1TextBox.TabIndex = 8;
			this.line1TextBox.Text = KE.K(19957);
			this.line1TextBox.TextAlign = HorizontalAlignment.Right;
			this.line1TextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.line1TextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.line2TextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			this.line2TextBox.ForeColor = System.Drawing.Color.Black;
			this.line2TextBox.BorderStyle = BorderStyle.FixedSingle;
			this.line2TextBox.Location = new System.Drawing.Point(488, 59);
			this.line2TextBox.Name = KE.K(447724);
			this.line2TextBox.Size = new System.Drawing.Size(120, 21);
			this.line2TextBox.TabIndex = 11;
			this.line2TextBox.Text = KE.K(19957);
			this.line2TextBox.TextAlign = HorizontalAlignment.Right;
			this.line2TextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.line2TextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.line1Label.Font = new System.Drawing.Font(KE.K(12925), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.line1Label.Location = new System.Drawing.Point(6, 33);
			this.line1Label.Name = KE.K(447743);
			this.line1Label.Size = new System.Drawing.Size(520, 23);
			this.line1Label.TabIndex = 9;
			this.line1Label.Text = KE.K(447770);
			this.line2Label.Font = new System.Drawing.Font(KE.K(12925), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.line2Label.Location = new System.Drawing.Point(6, 59);
			this.line2Label.Name = KE.K(447900);
			this.line2Label.Size = new System.Drawing.Size(420, 23);
			this.line2Label.TabIndex = 10;
			this.line2Label.Text = KE.K(447925);
			this.buttonPanel.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.buttonPanel.BorderStyle = BorderStyle.FixedSingle;
			this.buttonPanel.Dock = DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(0, 293);
			this.buttonPanel.Name = KE.K(6283);
			this.buttonPanel.Size = new System.Drawing.Size(679, 46);
			this.buttonPanel.TabIndex = 2;
			this.buttonPanel.C += new EventHandler(this.ButtonPanel_OkClicked);
			this.totalSeparator.A = System.Drawing.Color.Black;
			this.totalSeparator.Location = new System.Drawing.Point(19, 36);
			this.totalSeparator.Name = KE.K(18709);
			this.totalSeparator.Size = new System.Drawing.Size(469, 1);
			this.totalSeparator.TabIndex = 39;
			this.totalSeparator.Text = KE.K(18709);
			this.line1Separator.A = System.Drawing.Color.Black;
			this.line1Separator.Location = new System.Drawing.Point(3, 53);
			this.line1Separator.Name = KE.K(18523);
			this.line1Separator.Size = new System.Drawing.Size(469, 1);
			this.line1Separator.TabIndex = 40;
			this.line1Separator.Text = KE.K(18523);
			this.line2Separator.A = System.Drawing.Color.Black;
			this.line2Separator.Location = new System.Drawing.Point(3, 79);
			this.line2Separator.Name = KE.K(18554);
			this.line2Separator.Size = new System.Drawing.Size(469, 1);
			this.line2Separator.TabIndex = 41;
			this.line2Separator.Text = KE.K(18554);
			this.line3Separator.A = System.Drawing.Color.Black;
			this.line3Separator.Location = new System.Drawing.Point(3, 105);
			this.line3Separator.Name = KE.K(18585);
			this.line3Separator.Size = new System.Drawing.Size(469, 1);
			this.line3Separator.TabIndex = 42;
			this.line3Separator.Text = KE.K(18585);
			this.line4Separator.A = System.Drawing.Color.Black;
			this.line4Separator.Location = new System.Drawing.Point(3, 132);
			this.line4Separator.Name = KE.K(18616);
			this.line4Separator.Size = new System.Drawing.Size(469, 1);
			this.line4Separator.TabIndex = 43;
			this.line4Separator.Text = KE.K(18616);
			this.line5Separator.A = System.Drawing.Color.Black;
			this.line5Separator.Location = new System.Drawing.Point(3, 159);
			this.line5Separator.Name = KE.K(18647);
			this.line5Separator.Size = new System.Drawing.Size(469, 1);
			this.line5Separator.TabIndex = 44;
			this.line5Separator.Text = KE.K(18647);
			this.line6Separator.A = System.Drawing.Color.Black;
			this.line6Separator.Location = new System.Drawing.Point(3, 186);
			this.line6Separator.Name = KE.K(18678);
			this.line6Separator.Size = new System.Drawing.Size(469, 1);
			this.line6Separator.TabIndex = 45;
			this.line6Separator.Text = KE.K(18678);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			base.ClientSize = new System.Drawing.Size(679, 339);
			base.Controls.Add(this.buttonPanel);
			base.Controls.Add(this.mainGroupBox);
			base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			base.Name = KE.K(448030);
			base.ShowInTaskbar = false;
			this.Text = KE.K(448051);
			base.Load += new EventHandler(this.Form_Load);
			this.mainGroupBox.ResumeLayout(false);
			this.mainGroupBox.PerformLayout();
			this.detailsGroupBox.ResumeLayout(false);
			this.detailsGroupBox.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// JD.M judges the key against the box's current text; a rejected key is marked handled, so
		/// the character never reaches the box.
		/// </summary>
		private void AmountTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox == null)
			{
				return;
			}
			if (JD.M(textBox.Text, e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			e.Handled = true;
		}

		private void AmountTextBox_Leave(object sender, EventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox == null)
			{
				return;
			}
			// An emptied box gets the same default text the designer sets.
			if (textBox.Text.Length == 0)
			{
				textBox.Text += KE.K(19957);
			}
			// A suffix is appended when the marker substring is missing, so typed values leave in
			// a consistent form.
			if (textBox.Text.IndexOf(KE.K(652)) == -1 && textBox.Text.Length != 0)
			{
				textBox.Text += KE.K(324056);
			}
		}

		private void Form_Load(object sender, EventArgs e)
		{
			// With this flag unset nothing is loaded or locked, and OK later hides without saving,
			// so the two checks must stay in step.
			if (!TaxApplication.CurrentEngineManager.IsChecked(KE.K(168794), KE.K(272649)))
			{
				return;
			}
			bool flag = !TaxApplication.CurrentEngineManager.IsChecked(KE.K(168794), KE.K(19693));
			// A linked return or an unset second flag locks all seven boxes; the Window colour
			// replaces the designer's input highlight.
			if (this.taxReturn.IsLinkedReturns || flag)
			{
				this.totalTextBox.ReadOnly = true;
				this.totalTextBox.BackColor = System.Drawing.SystemColors.Window;
				this.line1TextBox.ReadOnly = true;
				this.line1TextBox.BackColor = System.Drawing.SystemColors.Window;
				this.line3TextBox.ReadOnly = true;
				this.line3TextBox.BackColor = System.Drawing.SystemColors.Window;
				this.line4TextBox.ReadOnly = true;
				this.line4TextBox.BackColor = System.Drawing.SystemColors.Window;
				this.line2TextBox.ReadOnly = true;
				this.line2TextBox.BackColor = System.Drawing.SystemColors.Window;
				this.line5TextBox.ReadOnly = true;
				this.line5TextBox.BackColor = System.Drawing.SystemColors.Window;
				this.line6TextBox.ReadOnly = true;
				this.line6TextBox.BackColor = System.Drawing.SystemColors.Window;
			}
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
			{
				this.ApplyAlternateLanguageText();
			}
			// Stored values overwrite the default text, so each box starts with what the return
			// holds.
			this.totalTextBox.Text = this.taxReturn.GetData(KE.K(168794), KE.K(168921)).ToString();
			this.line1TextBox.Text = this.taxReturn.GetData(KE.K(168794), KE.K(448176)).ToString();
			this.line2TextBox.Text = this.taxReturn.GetData(KE.K(168794), KE.K(448191)).ToString();
			this.line3TextBox.Text = this.taxReturn.GetData(KE.K(168794), KE.K(448206)).ToString();
			this.line4TextBox.Text = this.taxReturn.GetData(KE.K(168794), KE.K(448221)).ToString();
			this.line5TextBox.Text = this.taxReturn.GetData(KE.K(168794), KE.K(448236)).ToString();
			this.line6TextBox.Text = this.taxReturn.GetData(KE.K(168794), KE.K(448251)).ToString();
		}

		private void ButtonPanel_OkClicked(object sender, EventArgs e)
		{
			// Same gate as Form_Load: boxes that were never loaded are never written back.
			if (!TaxApplication.CurrentEngineManager.IsChecked(KE.K(168794), KE.K(272649)))
			{
				base.Hide();
				return;
			}
			try
			{
				// Writes go in at index 0 after JD.N converts each box's text; the table is
				// refreshed only after processing resumes.
				this.taxReturn.SuspendProcessing(true);
				this.taxReturn.SetData(KE.K(168794), KE.K(168921), 0, JD.N(this.totalTextBox.Text));
				this.taxReturn.SetData(KE.K(168794), KE.K(448176), 0, JD.N(this.line1TextBox.Text));
				this.taxReturn.SetData(KE.K(168794), KE.K(448191), 0, JD.N(this.line2TextBox.Text));
				this.taxReturn.SetData(KE.K(168794), KE.K(448206), 0, JD.N(this.line3TextBox.Text));
				this.taxReturn.SetData(KE.K(168794), KE.K(448221), 0, JD.N(this.line4TextBox.Text));
				this.taxReturn.SetData(KE.K(168794), KE.K(448236), 0, JD.N(this.line5TextBox.Text));
				this.taxReturn.SetData(KE.K(168794), KE.K(448251), 0, JD.N(this.line6TextBox.Text));
				this.taxReturn.ResumeProcessing();
				this.taxReturn.RefreshTable(KE.K(168794));
			}
			catch (Exception ex)
			{
				// Resuming here too keeps a failed write from leaving processing suspended.
				this.taxReturn.ResumeProcessing();
				// The button bar has set OK already: None keeps the form open.
				base.DialogResult = DialogResult.None;
				MessageBox.Show(this, BZM.N(MSGID.ErrorDetails, ex.Message), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// Hide keeps the instance and its controls alive rather than disposing them.
			base.Hide();
		}
	}
}

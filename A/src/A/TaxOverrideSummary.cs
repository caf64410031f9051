/*
 * Shows a summary grid built from a string table: row 0 supplies the title and a shared data key,
 * and each later row becomes a description cell, a code cell and an amount editor, stacked 30
 * pixels apart. Amounts are read from taxData for the given index, and edits are written back
 * through OnAmountChanged. The constructor runs InitializeComponent first, then resizes the column
 * panels and fills them.
 */
namespace A
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class TaxOverrideSummary : Form
	{
		TaxEngineManager taxData;
		int index;
		/// <summary>
		/// Row 0 holds the title texts in columns 0 and 1, the data key in column 3 and a value
		/// passed to every amount editor in column 6; data rows start at 1.
		/// </summary>
		string[,] rows;
		private Panel codePanel;
		private Panel codeHeaderPanel;
		private Label codeHeaderLabel;
		private Panel descriptionPanel;
		private Panel descriptionHeaderPanel;
		private Label descriptionHeaderLabel;
		private Label amountHeaderLabel;
		private Panel titlePanel;
		private Label titleLabel;
		private Panel amountPanel;
		private Panel amountHeaderPanel;
		private Panel scrollPanel;
		private L statusBox;
		System.ComponentModel.Container components = null;

		public TaxOverrideSummary(TaxEngineManager taxData, int index, bool useSecondLanguage, string[,] rows)
		{
			this.taxData = taxData;
			this.index = index;
			this.rows = rows;
			this.InitializeComponent();
			ShowInTaskbar = false;
			statusBox.P = true;

			// The header shares row 0's 30-pixel slot, and the +2 covers the borders; for example,
			// 5 rows give panels 152 pixels high.
			int rowsHeight = this.rows.GetLength(0) * 30;
			this.descriptionPanel.Size = new Size(this.descriptionPanel.Size.Width, rowsHeight + 2);
			this.codePanel.Size = new Size(this.codePanel.Size.Width, rowsHeight + 2);
			amountPanel.Size = new Size(amountPanel.Size.Width + 2, rowsHeight + 2);

			if (useSecondLanguage)
			{
				titleLabel.Text = this.rows[0, 1];
			}
			else
			{
				titleLabel.Text = this.rows[0, 0];
			}

			AddDescriptionRows(useSecondLanguage);
			this.AddAmountRows();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.codePanel = new Panel();
			codeHeaderPanel = new Panel();
			codeHeaderLabel = new Label();
			this.descriptionPanel = new Panel();
			this.descriptionHeaderPanel = new Panel();
			this.descriptionHeaderLabel = new Label();
			amountPanel = new Panel();
			amountHeaderPanel = new Panel();
			amountHeaderLabel = new Label();
			titlePanel = new Panel();
			titleLabel = new Label();
			scrollPanel = new Panel();
			statusBox = new L();
			this.codePanel.SuspendLayout();
			codeHeaderPanel.SuspendLayout();
			this.descriptionPanel.SuspendLayout();
			this.descriptionHeaderPanel.SuspendLayout();
			amountPanel.SuspendLayout();
			amountHeaderPanel.SuspendLayout();
			titlePanel.SuspendLayout();
			scrollPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.codePanel.BorderStyle = BorderStyle.FixedSingle;
			this.codePanel.Controls.Add(codeHeaderPanel);
			this.codePanel.Location = new Point(320, 44);
			this.codePanel.Name = "panel2";
			this.codePanel.Size = new Size(45, 325);
			this.codePanel.TabIndex = 8;
			// 
			// panel3
			// 
			codeHeaderPanel.BackColor = SystemColors.Control;
			codeHeaderPanel.BorderStyle = BorderStyle.FixedSingle;
			codeHeaderPanel.Controls.Add(codeHeaderLabel);
			codeHeaderPanel.Location = new Point(-1, -1);
			codeHeaderPanel.Name = "panel3";
			codeHeaderPanel.Size = new Size(46, 30);
			codeHeaderPanel.TabIndex = 4;
			// 
			// label3
			// 
			codeHeaderLabel.Font = new Font(KE.K(12925), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			codeHeaderLabel.Location = new Point(7, 4);
			codeHeaderLabel.Name = "label3";
			codeHeaderLabel.Size = new Size(100, 23);
			codeHeaderLabel.TabIndex = 0;
			codeHeaderLabel.Text = "[Empty]";
			// 
			// panel1
			// 
			this.descriptionPanel.BorderStyle = BorderStyle.FixedSingle;
			this.descriptionPanel.Controls.Add(this.descriptionHeaderPanel);
			this.descriptionPanel.Location = new Point(19, 44);
			this.descriptionPanel.Name = "panel1";
			this.descriptionPanel.Size = new Size(301, 325);
			this.descriptionPanel.TabIndex = 7;
			// 
			// panel5
			// 
			this.descriptionHeaderPanel.BackColor = SystemColors.Control;
			this.descriptionHeaderPanel.BorderStyle = BorderStyle.FixedSingle;
			this.descriptionHeaderPanel.Controls.Add(this.descriptionHeaderLabel);
			this.descriptionHeaderPanel.Location = new Point(0, -1);
			this.descriptionHeaderPanel.Name = "panel5";
			this.descriptionHeaderPanel.Size = new Size(300, 30);
			this.descriptionHeaderPanel.TabIndex = 3;
			// 
			// label1
			// 
			this.descriptionHeaderLabel.Font = new Font(KE.K(12925), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.descriptionHeaderLabel.Location = new Point(7, 4);
			this.descriptionHeaderLabel.Name = "label1";
			this.descriptionHeaderLabel.Size = new Size(100, 23);
			this.descriptionHeaderLabel.TabIndex = 0;
			this.descriptionHeaderLabel.Text = "Description";
			// 
			// panel3
			// 
			amountPanel.BorderStyle = BorderStyle.FixedSingle;
			amountPanel.Controls.Add(amountHeaderPanel);
			amountPanel.Location = new Point(365, 44);
			amountPanel.Name = "panel3";
			amountPanel.Size = new Size(140, 323);
			amountPanel.TabIndex = 6;
			// 
			// panel4
			// 
			amountHeaderPanel.BackColor = SystemColors.Control;
			amountHeaderPanel.BorderStyle = BorderStyle.FixedSingle;
			amountHeaderPanel.Controls.Add(amountHeaderLabel);
			amountHeaderPanel.Location = new Point(-1, -1);
			amountHeaderPanel.Name = "panel4";
			amountHeaderPanel.Size = new Size(141, 30);
			amountHeaderPanel.TabIndex = 5;
			// 
			// label2
			// 
			amountHeaderLabel.Font = new Font(KE.K(12925), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			amountHeaderLabel.Location = new Point(7, 5);
			amountHeaderLabel.Name = "label2";
			amountHeaderLabel.Size = new Size(100, 23);
			amountHeaderLabel.TabIndex = 0;
			amountHeaderLabel.Text = "Amount";
			titlePanel.BackColor = Color.Lavender;
			titlePanel.BorderStyle = BorderStyle.FixedSingle;
			titlePanel.Controls.Add(titleLabel);
			titlePanel.Location = new Point(19, 13);
			titlePanel.Name = KE.K(525574);
			titlePanel.Size = new Size(488, 31);
			titlePanel.TabIndex = 5;
			// 
			// LB2
			// 
			titleLabel.Font = new Font(KE.K(12925), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			titleLabel.ForeColor = Color.Purple;
			titleLabel.Location = new Point(6, 4);
			titleLabel.Name = "LB2";
			titleLabel.Size = new Size(620, 17);
			titleLabel.TabIndex = 0;
			titleLabel.Text = "Tax Summary";
			// 
			// panel6
			// 
			scrollPanel.AutoScroll = true;
			scrollPanel.Controls.Add(titlePanel);
			scrollPanel.Controls.Add(amountPanel);
			scrollPanel.Controls.Add(this.descriptionPanel);
			scrollPanel.Controls.Add(this.codePanel);
			scrollPanel.Location = new Point(17, 15);
			scrollPanel.Name = "panel6";
			scrollPanel.Size = new Size(534, 409);
			scrollPanel.TabIndex = 9;
			// 
			// myStatusBox1
			// 
			statusBox.BackColor = Color.DeepSkyBlue;
			statusBox.BorderStyle = BorderStyle.FixedSingle;
			statusBox.Dock = DockStyle.Bottom;
			statusBox.Location = new Point(0, 440);
			statusBox.Name = "myStatusBox1";
			statusBox.Size = new Size(581, 46);
			statusBox.TabIndex = 10;
			statusBox.C += new EventHandler(OnStatusBoxClosed);
			// 
			// TaxOverrideSummary
			// 
			AutoScaleBaseSize = new Size(5, 13);
			ClientSize = new Size(581, 486);
			Controls.Add(statusBox);
			Controls.Add(scrollPanel);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			Name = KE.K(525657);
			ShowInTaskbar = false;
			Text = "Tax Change Summary";
			Load += new EventHandler(this.OnFormLoad);
			this.codePanel.ResumeLayout(false);
			codeHeaderPanel.ResumeLayout(false);
			this.descriptionPanel.ResumeLayout(false);
			this.descriptionHeaderPanel.ResumeLayout(false);
			amountPanel.ResumeLayout(false);
			amountHeaderPanel.ResumeLayout(false);
			titlePanel.ResumeLayout(false);
			scrollPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// If the language setting equals 1, the caption is replaced; the form is then kept above
		/// other windows.
		/// </summary>
		private void OnFormLoad(object sender, EventArgs e)
		{
			if (TaxApplication.taxFormLanguage == (TaxFormLanguage)1)
			{
				this.Text = KE.K(73591);
			}

			TopMost = true;
			this.BringToFront();
		}

		private void AddAmountRows()
		{
			int rowCount = rows.GetLength(0);
			// 29 places the first data row just under the 30-pixel header panel, which sits at -1.
			int top = 29;

			for (int row = 1; row < rowCount; row++)
			{
				string setting = taxData.GetString(KE.K(104912), KE.K(271319), index);
				bool isRestricted = rows[0, 3].StartsWith(KE.K(214320)) && taxData.GetString(KE.K(36372), KE.K(215438)).StartsWith(KE.K(19954));
				// A row is editable only when its column 6 matches a fixed marker, the setting
				// lacks a given text, and the restriction check is false.
				bool editable = rows[row, 6].Equals(KE.K(271562)) && !setting.Contains(KE.K(19954)) && !isRestricted;
				double amount = taxData.GetValue(rows[0, 3], rows[row, 3], index);
				// The row number passed here comes back in OnAmountChanged to pick rows[row, 3].
				BW amountBox = new BW(index, row, amount, editable, rows[0, 6]);
				amountBox.Location = new Point(0, top);
				amountPanel.Controls.Add(amountBox);
				amountBox.M += new BW.JW(OnAmountChanged);
				top += 30;
			}
		}

		private void AddDescriptionRows(bool useSecondLanguage)
		{
			int rowCount = rows.GetLength(0);
			int top = 29;

			for (int row = 1; row < rowCount; row++)
			{
				// Holds both language texts and shows the one selected.
				global::ZenleRex.Label cell = new global::ZenleRex.Label(rows[row, 0], rows[row, 1], ContentAlignment.MiddleLeft, false);
				cell.ChangeDisplayStatus(useSecondLanguage);
				cell.Location = new Point(0, top);
				this.descriptionPanel.Controls.Add(cell);

				cell = new global::ZenleRex.Label(rows[row, 2], rows[row, 2], ContentAlignment.MiddleCenter, true);
				cell.Size = new Size(this.codePanel.Size.Width, cell.Size.Height);
				cell.Location = new Point(0, top);
				this.codePanel.Controls.Add(cell);

				top += 30;
			}
		}

		/// <summary>
		/// Reads every value back from taxData, so edits already saved are included; with only the
		/// header row the total is 0.
		/// </summary>
		public double TotalAmount
		{
			get
			{
				double total = 0.0;
				int rowCount = rows.GetLength(0);
				for (int row = 1; row < rowCount; row++)
				{
					total += taxData.GetValue(rows[0, 3], rows[row, 3], index);
				}
				return total;
			}
		}

		private void OnAmountChanged(object sender, int column, int row, double amount)
		{
			this.taxData.SetData(this.rows[0, 3], this.rows[row, 3], column, amount);
		}

		private void OnStatusBoxClosed(object sender, System.EventArgs e)
		{
			// Hides instead of closing, so the form and its editors stay alive.
			this.Hide();
		}
	}
}

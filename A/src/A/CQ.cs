/*
 * Shows a dialog in which two base amounts, each reduced by a user-entered reduction, are added to
 * several further amounts to give a total, with values read from and written back to a
 * TaxEngineManager. FormLoad fills the boxes from the document and computes once. Every amount and
 * reduction box then runs RecalculateAmounts on TextChanged, which parses the texts with JD.N and
 * refreshes the nets and the total. The same boxes filter keystrokes through JD.M and refill
 * themselves when left empty. The button bar's accept event recalculates, writes the amounts
 * between SuspendProcessing and ResumeProcessing, writes the total, and hides the form.
 */
using System;
using System.Windows.Forms;

namespace A
{
	public class CQ : Form
	{
		/// <summary>
		/// Set once in the constructor; FormLoad reads from it and ButtonBarAccept writes to it,
		/// and no other member touches it.
		/// </summary>
		private TaxEngineManager document;

		private System.Windows.Forms.GroupBox amountsGroupBox;

		private System.Windows.Forms.TextBox totalTextBox;

		private System.Windows.Forms.Label totalLabel;

		private System.Windows.Forms.TextBox amount7TextBox;

		private System.Windows.Forms.TextBox amount2TextBox;

		private System.Windows.Forms.Label amount2Label;

		private System.Windows.Forms.TextBox amount1TextBox;

		private System.Windows.Forms.Label amount1Label;

		private System.Windows.Forms.TextBox amount3TextBox;

		private System.Windows.Forms.Label amount3Label;

		private System.Windows.Forms.Label amount4Label;

		private System.Windows.Forms.TextBox amount4TextBox;

		private System.Windows.Forms.TextBox firstBaseTextBox;

		private System.Windows.Forms.Label firstBaseLabel;

		private System.Windows.Forms.TextBox firstReductionTextBox;

		private System.Windows.Forms.TextBox firstNetTextBox;

		private System.Windows.Forms.TextBox firstNetAmountTextBox;

		private System.Windows.Forms.Label firstReductionLabel;

		private System.Windows.Forms.Label firstNetLabel;

		private System.Windows.Forms.Label secondNetLabel;

		private System.Windows.Forms.Label secondReductionLabel;

		private System.Windows.Forms.TextBox secondNetAmountTextBox;

		private System.Windows.Forms.Label secondBaseLabel;

		private System.Windows.Forms.TextBox secondBaseTextBox;

		private System.Windows.Forms.TextBox secondReductionTextBox;

		private System.Windows.Forms.TextBox secondNetTextBox;

		private System.Windows.Forms.TextBox amount5TextBox;

		private System.Windows.Forms.Label amount5Label;

		private System.Windows.Forms.TextBox amount6TextBox;

		private System.Windows.Forms.Label amount6Label;

		/// <summary>
		/// Its C event is the only route to ButtonBarAccept, so saving happens only through this
		/// bar.
		/// </summary>
		private L buttonBar;

		private MX separator1;

		private MX separator2;

		private MX separator3;

		private MX separator4;

		private MX separator5;

		private MX separator6;

		private MX separator7;

		private MX separator8;

		private MX separator9;

		private MX separator10;

		private MX separator11;

		private MX separator12;

		private MX separator14;

		private MX separator13;

		/// <summary>
		/// Clicking it opens a separate entry dialog whose accepted result replaces the text of
		/// amount7TextBox.
		/// </summary>
		private Crownwood.Magic.Controls.GlassButton amount7Button;

		private System.ComponentModel.Container components;

		public CQ(TaxEngineManager document)
		{
			// The controls must exist before anything else runs, because FormLoad and the handlers
			// use them as soon as the form loads.
			this.InitializeComponent();
			this.ShowInTaskbar = false;
			this.document = document;
		}

		/// <summary>
		/// Overwrites captions that InitializeComponent already set, and FormLoad calls it only for
		/// the French form language, so other languages keep the designer captions; amount4Label is
		/// not changed here.
		/// </summary>
		private void ApplyLocalizedTexts()
		{
			this.Text = KE.K(435199);
			this.amount2Label.Text = KE.K(435280);
			this.amount1Label.Text = KE.K(435343);
			this.firstReductionLabel.Text = KE.K(435408);
			this.firstBaseLabel.Text = KE.K(435471);
			this.firstNetLabel.Text = KE.K(435550);
			this.secondBaseLabel.Text = KE.K(435613);
			this.secondReductionLabel.Text = KE.K(435738);
			this.secondNetLabel.Text = KE.K(435857);
			this.amount3Label.Text = KE.K(435918);
			this.amount5Label.Text = KE.K(435985);
			this.amount6Label.Text = KE.K(436139);
			this.amount7Button.Text = KE.K(436188);
			this.totalLabel.Text = KE.K(13916);
		}

		/// <summary>
		/// Releases the component container only on explicit disposal; the child controls are
		/// released by the base Form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places labels at x 16, base, reduction and net boxes at x 408, and amount and total
		/// boxes at x 560. The yellow boxes accept input, and amount7TextBox is also editable with
		/// the default colour. amount1 to amount4 are read-only yet still carry the three handlers.
		/// Layout is suspended while the controls are added and resumed at the end, so positioning
		/// runs once.
		/// </summary>
		private void InitializeComponent()
		{
			this.amountsGroupBox = new System.Windows.Forms.GroupBox();
			this.amount6Label = new System.Windows.Forms.Label();
			this.amount6TextBox = new System.Windows.Forms.TextBox();
			this.amount5Label = new System.Windows.Forms.Label();
			this.amount5TextBox = new System.Windows.Forms.TextBox();
			this.secondNetLabel = new System.Windows.Forms.Label();
			this.secondReductionLabel = new System.Windows.Forms.Label();
			this.secondNetAmountTextBox = new System.Windows.Forms.TextBox();
			this.secondBaseLabel = new System.Windows.Forms.Label();
			this.secondBaseTextBox = new System.Windows.Forms.TextBox();
			this.secondReductionTextBox = new System.Windows.Forms.TextBox();
			this.secondNetTextBox = new System.Windows.Forms.TextBox();
			this.firstNetLabel = new System.Windows.Forms.Label();
			this.firstReductionLabel = new System.Windows.Forms.Label();
			this.firstNetAmountTextBox = new System.Windows.Forms.TextBox();
			this.amount7TextBox = new System.Windows.Forms.TextBox();
			this.amount4Label = new System.Windows.Forms.Label();
			this.amount4TextBox = new System.Windows.Forms.TextBox();
			this.totalTextBox = new System.Windows.Forms.TextBox();
			this.totalLabel = new System.Windows.Forms.Label();
			this.amount3TextBox = new System.Windows.Forms.TextBox();
			this.amount2TextBox = new System.Windows.Forms.TextBox();
			this.amount3Label = new System.Windows.Forms.Label();
			this.amount2Label = new System.Windows.Forms.Label();
			this.firstBaseLabel = new System.Windows.Forms.Label();
			this.amount1Label = new System.Windows.Forms.Label();
			this.firstBaseTextBox = new System.Windows.Forms.TextBox();
			this.firstReductionTextBox = new System.Windows.Forms.TextBox();
			this.firstNetTextBox = new System.Windows.Forms.TextBox();
			this.amount1TextBox = new System.Windows.Forms.TextBox();
			this.buttonBar = new L();
			this.amount7Button = new Crownwood.Magic.Controls.GlassButton();
			this.separator13 = new MX();
			this.separator14 = new MX();
			this.separator12 = new MX();
			this.separator11 = new MX();
			this.separator10 = new MX();
			this.separator9 = new MX();
			this.separator8 = new MX();
			this.separator7 = new MX();
			this.separator6 = new MX();
			this.separator5 = new MX();
			this.separator4 = new MX();
			this.separator3 = new MX();
			this.separator2 = new MX();
			this.separator1 = new MX();
			this.amountsGroupBox.SuspendLayout();
			base.SuspendLayout();
			this.amountsGroupBox.Controls.Add(this.separator1);
			this.amountsGroupBox.Controls.Add(this.separator2);
			this.amountsGroupBox.Controls.Add(this.separator3);
			this.amountsGroupBox.Controls.Add(this.separator4);
			this.amountsGroupBox.Controls.Add(this.separator5);
			this.amountsGroupBox.Controls.Add(this.separator6);
			this.amountsGroupBox.Controls.Add(this.separator7);
			this.amountsGroupBox.Controls.Add(this.separator8);
			this.amountsGroupBox.Controls.Add(this.separator9);
			this.amountsGroupBox.Controls.Add(this.separator10);
			this.amountsGroupBox.Controls.Add(this.separator11);
			this.amountsGroupBox.Controls.Add(this.separator12);
			this.amountsGroupBox.Controls.Add(this.separator14);
			this.amountsGroupBox.Controls.Add(this.separator13);
			this.amountsGroupBox.Controls.Add(this.amount7Button);
			this.amountsGroupBox.Controls.Add(this.amount6Label);
			this.amountsGroupBox.Controls.Add(this.amount6TextBox);
			this.amountsGroupBox.Controls.Add(this.amount5Label);
			this.amountsGroupBox.Controls.Add(this.amount5TextBox);
			this.amountsGroupBox.Controls.Add(this.secondNetLabel);
			this.amountsGroupBox.Controls.Add(this.secondReductionLabel);
			this.amountsGroupBox.Controls.Add(this.secondNetAmountTextBox);
			this.amountsGroupBox.Controls.Add(this.secondBaseLabel);
			this.amountsGroupBox.Controls.Add(this.secondBaseTextBox);
			this.amountsGroupBox.Controls.Add(this.secondReductionTextBox);
			this.amountsGroupBox.Controls.Add(this.secondNetTextBox);
			this.amountsGroupBox.Controls.Add(this.firstNetLabel);
			this.amountsGroupBox.Controls.Add(this.firstReductionLabel);
			this.amountsGroupBox.Controls.Add(this.firstNetAmountTextBox);
			this.amountsGroupBox.Controls.Add(this.amount7TextBox);
			this.amountsGroupBox.Controls.Add(this.amount4Label);
			this.amountsGroupBox.Controls.Add(this.amount4TextBox);
			this.amountsGroupBox.Controls.Add(this.totalTextBox);
			this.amountsGroupBox.Controls.Add(this.totalLabel);
			this.amountsGroupBox.Controls.Add(this.amount3TextBox);
			this.amountsGroupBox.Controls.Add(this.amount2TextBox);
			this.amountsGroupBox.Controls.Add(this.amount3Label);
			this.amountsGroupBox.Controls.Add(this.amount2Label);
			this.amountsGroupBox.Controls.Add(this.firstBaseLabel);
			this.amountsGroupBox.Controls.Add(this.amount1Label);
			this.amountsGroupBox.Controls.Add(this.firstBaseTextBox);
			this.amountsGroupBox.Controls.Add(this.firstReductionTextBox);
			this.amountsGroupBox.Controls.Add(this.firstNetTextBox);
			this.amountsGroupBox.Controls.Add(this.amount1TextBox);
			this.amountsGroupBox.ForeColor = System.Drawing.Color.Blue;
			this.amountsGroupBox.Location = new System.Drawing.Point(16, 24);
			this.amountsGroupBox.Name = KE.K(6166);
			this.amountsGroupBox.Size = new System.Drawing.Size(712, 488);
			this.amountsGroupBox.TabIndex = 1;
			this.amountsGroupBox.TabStop = false;
			this.amount6Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.amount6Label.Font = new System.Drawing.Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.amount6Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.amount6Label.Location = new System.Drawing.Point(16, 376);
			this.amount6Label.Name = KE.K(436297);
			this.amount6Label.Size = new System.Drawing.Size(456, 24);
			this.amount6Label.TabIndex = 31;
			this.amount6Label.Text = KE.K(436318);
			this.amount6TextBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			this.amount6TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.amount6TextBox.Location = new System.Drawing.Point(560, 376);
			this.amount6TextBox.Name = KE.K(436369);
			this.amount6TextBox.Size = new System.Drawing.Size(120, 20);
			this.amount6TextBox.TabIndex = 30;
			this.amount6TextBox.Text = KE.K(19957);
			this.amount6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.amount6TextBox.TextChanged += new System.EventHandler(this.RecalculateAmounts);
			this.amount6TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountKeyPress);
			this.amount6TextBox.Leave += new System.EventHandler(this.AmountLeave);
			this.amount5Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.amount5Label.Font = new System.Drawing.Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.amount5Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.amount5Label.Location = new System.Drawing.Point(16, 344);
			this.amount5Label.Name = KE.K(436384);
			this.amount5Label.Size = new System.Drawing.Size(512, 24);
			this.amount5Label.TabIndex = 29;
			this.amount5Label.Text = KE.K(436403);
			this.amount5TextBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			this.amount5TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.amount5TextBox.Location = new System.Drawing.Point(560, 344);
			this.amount5TextBox.Name = KE.K(436506);
			this.amount5TextBox.Size = new System.Drawing.Size(120, 20);
			this.amount5TextBox.TabIndex = 28;
			this.amount5TextBox.Text = KE.K(19957);
			this.amount5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.amount5TextBox.TextChanged += new System.EventHandler(this.RecalculateAmounts);
			this.amount5TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountKeyPress);
			this.amount5TextBox.Leave += new System.EventHandler(this.AmountLeave);
			this.secondNetLabel.Font = new System.Drawing.Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.secondNetLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.secondNetLabel.Location = new System.Drawing.Point(16, 176);
			this.secondNetLabel.Name = KE.K(436529);
			this.secondNetLabel.Size = new System.Drawing.Size(386, 23);
			this.secondNetLabel.TabIndex = 27;
			this.secondNetLabel.Text = KE.K(436548);
			this.secondReductionLabel.Font = new System.Drawing.Font(KE.K(12925), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.secondReductionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.secondReductionLabel.Location = new System.Drawing.Point(16, 144);
			this.secondReductionLabel.Name = KE.K(436609);
			this.secondReductionLabel.Size = new System.Drawing.Size(384, 23);
			this.secondReductionLabel.TabIndex = 26;
			this.secondReductionLabel.Text = KE.K(436630);
			this.secondNetAmountTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.secondNetAmountTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.secondNetAmountTextBox.Location = new System.Drawing.Point(560, 176);
			this.secondNetAmountTextBox.Name = KE.K(436760);
			this.secondNetAmountTextBox.ReadOnly = true;
			this.secondNetAmountTextBox.Size = new System.Drawing.Size(120, 20);
			this.secondNetAmountTextBox.TabIndex = 25;
			this.secondNetAmountTextBox.Text = KE.K(19957);
			this.secondNetAmountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.secondBaseLabel.Font = new System.Drawing.Font(KE.K(12925), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.secondBaseLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.secondBaseLabel.Location = new System.Drawing.Point(16, 112);
			this.secondBaseLabel.Name = KE.K(436777);
			this.secondBaseLabel.Size = new System.Drawing.Size(384, 32);
			this.secondBaseLabel.TabIndex = 22;
			this.secondBaseLabel.Text = KE.K(436792);
			this.secondBaseTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.secondBaseTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.secondBaseTextBox.Location = new System.Drawing.Point(408, 112);
			this.secondBaseTextBox.Name = KE.K(436905);
			this.secondBaseTextBox.ReadOnly = true;
			this.secondBaseTextBox.Size = new System.Drawing.Size(120, 20);
			this.secondBaseTextBox.TabIndex = 21;
			this.secondBaseTextBox.Text = KE.K(19957);
			this.secondBaseTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.secondReductionTextBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			this.secondReductionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.secondReductionTextBox.Location = new System.Drawing.Point(408, 144);
			this.secondReductionTextBox.Name = KE.K(436914);
			this.secondReductionTextBox.Size = new System.Drawing.Size(120, 20);
			this.secondReductionTextBox.TabIndex = 23;
			this.secondReductionTextBox.Text = KE.K(19957);
			this.secondReductionTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.secondReductionTextBox.TextChanged += new System.EventHandler(this.RecalculateAmounts);
			this.secondReductionTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountKeyPress);
			this.secondReductionTextBox.Leave += new System.EventHandler(this.AmountLeave);
			this.secondNetTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.secondNetTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.secondNetTextBox.Location = new System.Drawing.Point(408, 176);
			this.secondNetTextBox.Name = KE.K(436929);
			this.secondNetTextBox.ReadOnly = true;
			this.secondNetTextBox.Size = new System.Drawing.Size(120, 20);
			this.secondNetTextBox.TabIndex = 24;
			this.secondNetTextBox.Text = KE.K(19957);
			this.secondNetTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.firstNetLabel.Font = new System.Drawing.Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.firstNetLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.firstNetLabel.Location = new System.Drawing.Point(16, 80);
			this.firstNetLabel.Name = KE.K(436944);
			this.firstNetLabel.Size = new System.Drawing.Size(368, 23);
			this.firstNetLabel.TabIndex = 20;
			this.firstNetLabel.Text = KE.K(436967);
			this.firstReductionLabel.Font = new System.Drawing.Font(KE.K(12925), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.firstReductionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.firstReductionLabel.Location = new System.Drawing.Point(16, 48);
			this.firstReductionLabel.Name = KE.K(437006);
			this.firstReductionLabel.Size = new System.Drawing.Size(384, 23);
			this.firstReductionLabel.TabIndex = 19;
			this.firstReductionLabel.Text = KE.K(437029);
			this.firstNetAmountTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.firstNetAmountTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.firstNetAmountTextBox.Location = new System.Drawing.Point(560, 80);
			this.firstNetAmountTextBox.Name = KE.K(437080);
			this.firstNetAmountTextBox.ReadOnly = true;
			this.firstNetAmountTextBox.Size = new System.Drawing.Size(120, 20);
			this.firstNetAmountTextBox.TabIndex = 18;
			this.firstNetAmountTextBox.Text = KE.K(19957);
			this.firstNetAmountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.amount7TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.amount7TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.amount7TextBox.Location = new System.Drawing.Point(560, 408);
			this.amount7TextBox.Name = KE.K(437099);
			this.amount7TextBox.Size = new System.Drawing.Size(120, 20);
			this.amount7TextBox.TabIndex = 13;
			this.amount7TextBox.Text = KE.K(19957);
			this.amount7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.amount7TextBox.TextChanged += new System.EventHandler(this.RecalculateAmounts);
			this.amount7TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountKeyPress);
			this.amount7TextBox.Leave += new System.EventHandler(this.AmountLeave);
			this.amount4Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.amount4Label.Font = new System.Drawing.Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.amount4Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.amount4Label.Location = new System.Drawing.Point(16, 312);
			this.amount4Label.Name = KE.K(437118);
			this.amount4Label.Size = new System.Drawing.Size(288, 24);
			this.amount4Label.TabIndex = 9;
			this.amount4Label.Text = KE.K(437123);
			this.amount4TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.amount4TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.amount4TextBox.Location = new System.Drawing.Point(560, 312);
			this.amount4TextBox.Name = KE.K(437166);
			this.amount4TextBox.ReadOnly = true;
			this.amount4TextBox.Size = new System.Drawing.Size(120, 20);
			this.amount4TextBox.TabIndex = 8;
			this.amount4TextBox.Text = KE.K(19957);
			this.amount4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.amount4TextBox.TextChanged += new System.EventHandler(this.RecalculateAmounts);
			this.amount4TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountKeyPress);
			this.amount4TextBox.Leave += new System.EventHandler(this.AmountLeave);
			this.totalTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.totalTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.totalTextBox.Location = new System.Drawing.Point(560, 456);
			this.totalTextBox.Name = KE.K(437179);
			this.totalTextBox.ReadOnly = true;
			this.totalTextBox.Size = new System.Drawing.Size(120, 20);
			this.totalTextBox.TabIndex = 7;
			this.totalTextBox.Text = KE.K(19957);
			this.totalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.totalLabel.Font = new System.Drawing.Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.totalLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.totalLabel.Location = new System.Drawing.Point(16, 456);
			this.totalLabel.Name = KE.K(323474);
			this.totalLabel.Size = new System.Drawing.Size(288, 23);
			this.totalLabel.TabIndex = 6;
			this.totalLabel.Text = KE.K(13916);
			this.amount3TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.amount3TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.amount3TextBox.Location = new System.Drawing.Point(560, 280);
			this.amount3TextBox.Name = KE.K(437196);
			this.amount3TextBox.ReadOnly = true;
			this.amount3TextBox.Size = new System.Drawing.Size(120, 20);
			this.amount3TextBox.TabIndex = 5;
			this.amount3TextBox.Text = KE.K(19957);
			this.amount3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.amount3TextBox.TextChanged += new System.EventHandler(this.RecalculateAmounts);
			this.amount3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountKeyPress);
			this.amount3TextBox.Leave += new System.EventHandler(this.AmountLeave);
			this.amount2TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.amount2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.amount2TextBox.Location = new System.Drawing.Point(560, 248);
			this.amount2TextBox.Name = KE.K(437213);
			this.amount2TextBox.ReadOnly = true;
			this.amount2TextBox.Size = new System.Drawing.Size(120, 20);
			this.amount2TextBox.TabIndex = 3;
			this.amount2TextBox.Text = KE.K(19957);
			this.amount2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.amount2TextBox.TextChanged += new System.EventHandler(this.RecalculateAmounts);
			this.amount2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountKeyPress);
			this.amount2TextBox.Leave += new System.EventHandler(this.AmountLeave);
			this.amount3Label.Font = new System.Drawing.Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.amount3Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.amount3Label.Location = new System.Drawing.Point(16, 280);
			this.amount3Label.Name = KE.K(437232);
			this.amount3Label.Size = new System.Drawing.Size(288, 23);
			this.amount3Label.TabIndex = 2;
			this.amount3Label.Text = KE.K(437241);
			this.amount2Label.Font = new System.Drawing.Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.amount2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.amount2Label.Location = new System.Drawing.Point(16, 248);
			this.amount2Label.Name = KE.K(437288);
			this.amount2Label.Size = new System.Drawing.Size(288, 23);
			this.amount2Label.TabIndex = 0;
			this.amount2Label.Text = KE.K(437293);
			this.firstBaseLabel.Font = new System.Drawing.Font(KE.K(12925), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.firstBaseLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.firstBaseLabel.Location = new System.Drawing.Point(16, 16);
			this.firstBaseLabel.Name = KE.K(437336);
			this.firstBaseLabel.Size = new System.Drawing.Size(384, 23);
			this.firstBaseLabel.TabIndex = 15;
			this.firstBaseLabel.Text = KE.K(437353);
			this.amount1Label.Font = new System.Drawing.Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.amount1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.amount1Label.Location = new System.Drawing.Point(16, 216);
			this.amount1Label.Name = KE.K(437412);
			this.amount1Label.Size = new System.Drawing.Size(224, 23);
			this.amount1Label.TabIndex = 1;
			this.amount1Label.Text = KE.K(437419);
			this.firstBaseTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.firstBaseTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.firstBaseTextBox.Location = new System.Drawing.Point(408, 16);
			this.firstBaseTextBox.Name = KE.K(437460);
			this.firstBaseTextBox.ReadOnly = true;
			this.firstBaseTextBox.Size = new System.Drawing.Size(120, 20);
			this.firstBaseTextBox.TabIndex = 14;
			this.firstBaseTextBox.Text = KE.K(19957);
			this.firstBaseTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.firstReductionTextBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			this.firstReductionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.firstReductionTextBox.Location = new System.Drawing.Point(408, 48);
			this.firstReductionTextBox.Name = KE.K(437471);
			this.firstReductionTextBox.Size = new System.Drawing.Size(120, 20);
			this.firstReductionTextBox.TabIndex = 16;
			this.firstReductionTextBox.Text = KE.K(19957);
			this.firstReductionTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.firstReductionTextBox.TextChanged += new System.EventHandler(this.RecalculateAmounts);
			this.firstReductionTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountKeyPress);
			this.firstReductionTextBox.Leave += new System.EventHandler(this.AmountLeave);
			this.firstNetTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.firstNetTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.firstNetTextBox.Location = new System.Drawing.Point(408, 80);
			this.firstNetTextBox.Name = KE.K(437488);
			this.firstNetTextBox.ReadOnly = true;
			this.firstNetTextBox.Size = new System.Drawing.Size(120, 20);
			this.firstNetTextBox.TabIndex = 17;
			this.firstNetTextBox.Text = KE.K(19957);
			this.firstNetTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.amount1TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.amount1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.amount1TextBox.Location = new System.Drawing.Point(560, 216);
			this.amount1TextBox.Name = KE.K(437505);
			this.amount1TextBox.ReadOnly = true;
			this.amount1TextBox.Size = new System.Drawing.Size(120, 20);
			this.amount1TextBox.TabIndex = 4;
			this.amount1TextBox.Text = KE.K(19957);
			this.amount1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.amount1TextBox.TextChanged += new System.EventHandler(this.RecalculateAmounts);
			this.amount1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountKeyPress);
			this.amount1TextBox.Leave += new System.EventHandler(this.AmountLeave);
			this.buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.buttonBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonBar.Location = new System.Drawing.Point(0, 530);
			this.buttonBar.Name = KE.K(6283);
			this.buttonBar.Size = new System.Drawing.Size(754, 46);
			this.buttonBar.TabIndex = 2;
			this.buttonBar.C += new System.EventHandler(this.ButtonBarAccept);
			this.amount7Button.BackColor = System.Drawing.Color.Gray;
			this.amount7Button.Font = new System.Drawing.Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.amount7Button.ForeColor = System.Drawing.Color.Black;
			this.amount7Button.GlowColor = System.Drawing.Color.Red;
			this.amount7Button.Location = new System.Drawing.Point(19, 400);
			this.amount7Button.Name = KE.K(437526);
			this.amount7Button.Size = new System.Drawing.Size(334, 24);
			this.amount7Button.TabIndex = 32;
			this.amount7Button.Text = KE.K(437549);
			this.amount7Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.amount7Button.Click += new System.EventHandler(this.Amount7ButtonClick);
			this.separator13.A = System.Drawing.Color.Black;
			this.separator13.Location = new System.Drawing.Point(19, 427);
			this.separator13.Name = KE.K(18523);
			this.separator13.Size = new System.Drawing.Size(524, 1);
			this.separator13.TabIndex = 33;
			this.separator13.Text = KE.K(18523);
			this.separator14.A = System.Drawing.Color.Black;
			this.separator14.Location = new System.Drawing.Point(19, 475);
			this.separator14.Name = KE.K(18554);
			this.separator14.Size = new System.Drawing.Size(524, 1);
			this.separator14.TabIndex = 34;
			this.separator14.Text = KE.K(18554);
			this.separator12.A = System.Drawing.Color.Black;
			this.separator12.Location = new System.Drawing.Point(19, 393);
			this.separator12.Name = KE.K(18585);
			this.separator12.Size = new System.Drawing.Size(524, 1);
			this.separator12.TabIndex = 35;
			this.separator12.Text = KE.K(18585);
			this.separator11.A = System.Drawing.Color.Black;
			this.separator11.Location = new System.Drawing.Point(19, 363);
			this.separator11.Name = KE.K(18616);
			this.separator11.Size = new System.Drawing.Size(524, 1);
			this.separator11.TabIndex = 36;
			this.separator11.Text = KE.K(18616);
			this.separator10.A = System.Drawing.Color.Black;
			this.separator10.Location = new System.Drawing.Point(19, 331);
			this.separator10.Name = KE.K(18647);
			this.separator10.Size = new System.Drawing.Size(524, 1);
			this.separator10.TabIndex = 37;
			this.separator10.Text = KE.K(18647);
			this.separator9.A = System.Drawing.Color.Black;
			this.separator9.Location = new System.Drawing.Point(19, 299);
			this.separator9.Name = KE.K(18678);
			this.separator9.Size = new System.Drawing.Size(524, 1);
			this.separator9.TabIndex = 38;
			this.separator9.Text = KE.K(18678);
			this.separator8.A = System.Drawing.Color.Black;
			this.separator8.Location = new System.Drawing.Point(19, 267);
			this.separator8.Name = KE.K(18709);
			this.separator8.Size = new System.Drawing.Size(524, 1);
			this.separator8.TabIndex = 39;
			this.separator8.Text = KE.K(18709);
			this.separator7.A = System.Drawing.Color.Black;
			this.separator7.Location = new System.Drawing.Point(19, 235);
			this.separator7.Name = KE.K(430243);
			this.separator7.Size = new System.Drawing.Size(524, 1);
			this.separator7.TabIndex = 40;
			this.separator7.Text = KE.K(430243);
			this.separator6.A = System.Drawing.Color.Black;
			this.separator6.Location = new System.Drawing.Point(19, 195);
			this.separator6.Name = KE.K(430212);
			this.separator6.Size = new System.Drawing.Size(376, 1);
			this.separator6.TabIndex = 41;
			this.separator6.Text = KE.K(430212);
			this.separator5.A = System.Drawing.Color.Black;
			this.separator5.Location = new System.Drawing.Point(19, 163);
			this.separator5.Name = KE.K(430179);
			this.separator5.Size = new System.Drawing.Size(376, 1);
			this.separator5.TabIndex = 42;
			this.separator5.Text = KE.K(430179);
			this.separator4.A = System.Drawing.Color.Black;
			this.separator4.Location = new System.Drawing.Point(19, 131);
			this.separator4.Name = KE.K(430146);
			this.separator4.Size = new System.Drawing.Size(376, 1);
			this.separator4.TabIndex = 43;
			this.separator4.Text = KE.K(430146);
			this.separator3.A = System.Drawing.Color.Black;
			this.separator3.Location = new System.Drawing.Point(19, 99);
			this.separator3.Name = KE.K(430727);
			this.separator3.Size = new System.Drawing.Size(376, 1);
			this.separator3.TabIndex = 44;
			this.separator3.Text = KE.K(430727);
			this.separator2.A = System.Drawing.Color.Black;
			this.separator2.Location = new System.Drawing.Point(19, 67);
			this.separator2.Name = KE.K(437640);
			this.separator2.Size = new System.Drawing.Size(376, 1);
			this.separator2.TabIndex = 45;
			this.separator2.Text = KE.K(437640);
			this.separator1.A = System.Drawing.Color.Black;
			this.separator1.Location = new System.Drawing.Point(19, 35);
			this.separator1.Name = KE.K(437673);
			this.separator1.Size = new System.Drawing.Size(376, 1);
			this.separator1.TabIndex = 46;
			this.separator1.Text = KE.K(437673);
			base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			base.ClientSize = new System.Drawing.Size(754, 576);
			base.Controls.Add(this.buttonBar);
			base.Controls.Add(this.amountsGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = KE.K(291185);
			this.ShowInTaskbar = false;
			this.Text = KE.K(437706);
			this.Load += new System.EventHandler(this.FormLoad);
			this.amountsGroupBox.ResumeLayout(false);
			this.amountsGroupBox.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Recomputes both net amounts and the total from the current box texts. Each reduction is
		/// subtracted from its base and the result is floored at zero, so a reduction larger than
		/// its base only cancels that base. For example, base 500 and reduction 700 give a net of
		/// 0, not -200. Empty boxes count as zero.
		/// </summary>
		private void RecalculateAmounts(object sender, System.EventArgs e)
		{
			// Sums the two floored nets and the seven further amounts, starting from zero on every
			// call, so nothing carries over from earlier runs.
			double total = 0.0;
			// Any parse failure aborts the rest of the recalculation silently, so boxes after the
			// failing one keep their previous text.
			try
			{
				double amount = 0.0;
				double reduction = 0.0;
				if (this.firstBaseTextBox.Text.Length != 0)
				{
					amount = JD.N(this.firstBaseTextBox.Text);
				}
				if (this.firstReductionTextBox.Text.Length != 0)
				{
					reduction = JD.N(this.firstReductionTextBox.Text);
				}
				amount -= reduction;
				if (amount < 0.0)
				{
					amount = 0.0;
				}
				// The floored net enters the total, not the raw difference.
				total += amount;
				this.firstNetAmountTextBox.Text = amount.ToString();
				// The suffix is appended only when the formatted number lacks the marker, so whole
				// values and values that already carry it are displayed with a consistent form.
				if (this.firstNetAmountTextBox.Text.IndexOf(KE.K(652)) == -1)
				{
					this.firstNetAmountTextBox.Text += KE.K(324056);
				}
				// Both net boxes show the same value; the read-only pair only mirrors the computed
				// net.
				this.firstNetTextBox.Text = this.firstNetAmountTextBox.Text;
				// Reset both working values before the second pair, so an empty second base or
				// reduction counts as zero instead of reusing the first pair's figures.
				amount = (reduction = 0.0);
				if (this.secondBaseTextBox.Text.Length != 0)
				{
					amount = JD.N(this.secondBaseTextBox.Text);
				}
				if (this.secondReductionTextBox.Text.Length != 0)
				{
					reduction = JD.N(this.secondReductionTextBox.Text);
				}
				amount -= reduction;
				if (amount < 0.0)
				{
					amount = 0.0;
				}
				total += amount;
				this.secondNetAmountTextBox.Text = amount.ToString();
				if (this.secondNetAmountTextBox.Text.IndexOf(KE.K(652)) == -1)
				{
					this.secondNetAmountTextBox.Text += KE.K(324056);
				}
				this.secondNetTextBox.Text = this.secondNetAmountTextBox.Text;
				// The remaining amounts are added as entered, with no floor, so a negative entry
				// lowers the total.
				if (this.amount2TextBox.Text.Length != 0)
				{
					total += JD.N(this.amount2TextBox.Text);
				}
				if (this.amount1TextBox.Text.Length != 0)
				{
					total += JD.N(this.amount1TextBox.Text);
				}
				if (this.amount3TextBox.Text.Length != 0)
				{
					total += JD.N(this.amount3TextBox.Text);
				}
				if (this.amount4TextBox.Text.Length != 0)
				{
					total += JD.N(this.amount4TextBox.Text);
				}
				if (this.amount7TextBox.Text.Length != 0)
				{
					total += JD.N(this.amount7TextBox.Text);
				}
				if (this.amount5TextBox.Text.Length != 0)
				{
					total += JD.N(this.amount5TextBox.Text);
				}
				if (this.amount6TextBox.Text.Length != 0)
				{
					total += JD.N(this.amount6TextBox.Text);
				}
				// Example: first base 1000 less 200 gives 800, second base 300 less 500 gives 0,
				// and further amounts 50 and -20 give a total of 830.
				this.totalTextBox.Text = total.ToString();
				if (this.totalTextBox.Text.IndexOf(KE.K(652)) == -1)
				{
					this.totalTextBox.Text += KE.K(324056);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Recalculates first so the saved total matches the current entries, then writes each
		/// non-empty amount and the total into the document. When saving fails the error is shown
		/// and the dialog stays open.
		/// </summary>
		private void ButtonBarAccept(object sender, System.EventArgs e)
		{
			// One variable is reused for every field, so each SetData receives the value parsed
			// just before it.
			double amount = 0.0;
			try
			{
				// The recalculation swallows its own parse errors, so an unparsable box surfaces
				// below at its JD.N call and is reported there instead.
				this.RecalculateAmounts(sender, e);
				// Opens the batch of writes that the AU call closes; the catch block also calls AU
				// so the batch is never left open after an exception.
				this.document.SuspendProcessing(true);
				if (this.amount2TextBox.Text.Length != 0)
				{
					amount = JD.N(this.amount2TextBox.Text);
					// Each value is written only when its box is non-empty, so an empty box leaves
					// the stored value unchanged rather than clearing it.
					this.document.SetData(KE.K(437785), KE.K(437812), 0, amount);
				}
				if (this.amount1TextBox.Text.Length != 0)
				{
					amount = JD.N(this.amount1TextBox.Text);
					this.document.SetData(KE.K(437785), KE.K(437825), 0, amount);
				}
				if (this.amount3TextBox.Text.Length != 0)
				{
					amount = JD.N(this.amount3TextBox.Text);
					this.document.SetData(KE.K(437785), KE.K(437838), 0, amount);
				}
				if (this.amount4TextBox.Text.Length != 0)
				{
					amount = JD.N(this.amount4TextBox.Text);
					this.document.SetData(KE.K(437785), KE.K(437851), 0, amount);
				}
				if (this.amount7TextBox.Text.Length != 0)
				{
					amount = JD.N(this.amount7TextBox.Text);
					this.document.SetData(KE.K(437785), KE.K(437864), 0, amount);
				}
				if (this.amount5TextBox.Text.Length != 0)
				{
					amount = JD.N(this.amount5TextBox.Text);
					this.document.SetData(KE.K(437785), KE.K(437877), 0, amount);
				}
				// The reductions are stored rather than the net amounts; the nets are derived
				// again from the bases whenever the dialog loads.
				if (this.firstReductionTextBox.Text.Length != 0)
				{
					amount = JD.N(this.firstReductionTextBox.Text);
					this.document.SetData(KE.K(437785), KE.K(437890), 0, amount);
				}
				if (this.secondReductionTextBox.Text.Length != 0)
				{
					amount = JD.N(this.secondReductionTextBox.Text);
					this.document.SetData(KE.K(437785), KE.K(437907), 0, amount);
				}
				if (this.amount6TextBox.Text.Length != 0)
				{
					amount = JD.N(this.amount6TextBox.Text);
					this.document.SetData(KE.K(437785), KE.K(437922), 0, amount);
				}
				// The total is written after the batch closes and under a different group than the
				// entered amounts.
				this.document.ResumeProcessing();
				if (this.totalTextBox.Text.Length != 0)
				{
					amount = JD.N(this.totalTextBox.Text);
					// Uses the same key that FormLoad reads the first base from, but paired with a
					// different group.
					this.document.SetData(KE.K(14489), KE.K(437937), 0, amount);
				}
			}
			catch (Exception ex)
			{
				this.document.ResumeProcessing();
				// The button bar has set OK already: None keeps the dialog open.
				this.DialogResult = DialogResult.None;
				MessageBox.Show(this, BZM.N(MSGID.ErrorDetails, ex.Message), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// Reached only when every parse and write succeeded, because the error path returns
			// before it.
			this.Hide();
		}

		/// <summary>
		/// Keys rejected by JD.M are swallowed, so the box never receives them; accepted keys pass
		/// through unchanged.
		/// </summary>
		private void AmountKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// One handler serves every amount box, so the sender tells it which box's current text
			// JD.M checks against the typed key.
			System.Windows.Forms.TextBox textBox = sender as System.Windows.Forms.TextBox;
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

		/// <summary>
		/// On leaving, an empty box is refilled with the default text and given the same suffix
		/// used for computed values, so later parsing never meets an empty string from a box the
		/// user has left.
		/// </summary>
		private void AmountLeave(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox textBox = sender as System.Windows.Forms.TextBox;
			if (textBox == null)
			{
				return;
			}
			// Changing Text here fires TextChanged, so the total is recalculated with the refilled
			// value. Every box with this handler also has that event wired.
			if (textBox.Text.Length == 0)
			{
				textBox.Text += KE.K(19957);
			}
			if (textBox.Text.IndexOf(KE.K(652)) == -1)
			{
				if (textBox.Text.Length != 0)
				{
					textBox.Text += KE.K(324056);
				}
			}
		}

		/// <summary>
		/// Localized texts are applied before the values are loaded. Bases come from a different
		/// group (SF) than the entered amounts (QF), and the last step computes the nets and total
		/// once, because TextChanged recalculations during loading may run before every box is
		/// filled.
		/// </summary>
		private void FormLoad(object sender, System.EventArgs e)
		{
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
			{
				this.ApplyLocalizedTexts();
			}
			JD.A(this.amount7Button);
			this.amount2TextBox.Text = this.document.GetData(KE.K(437785), KE.K(437812)).ToString();
			this.amount1TextBox.Text = this.document.GetData(KE.K(437785), KE.K(437825)).ToString();
			this.amount3TextBox.Text = this.document.GetData(KE.K(437785), KE.K(437838)).ToString();
			this.amount4TextBox.Text = this.document.GetData(KE.K(437785), KE.K(437851)).ToString();
			this.amount7TextBox.Text = this.document.GetData(KE.K(437785), KE.K(437864)).ToString();
			this.firstReductionTextBox.Text = this.document.GetData(KE.K(437785), KE.K(437890)).ToString();
			this.secondReductionTextBox.Text = this.document.GetData(KE.K(437785), KE.K(437907)).ToString();
			// The base boxes are read-only and ButtonBarAccept never writes them back, so their
			// values always come from the document.
			this.firstBaseTextBox.Text = this.document.GetMultiValue(KE.K(17010), KE.K(437937)).ToString();
			this.secondBaseTextBox.Text = this.document.GetMultiValue(KE.K(17010), KE.K(437952)).ToString();
			this.amount5TextBox.Text = this.document.GetData(KE.K(437785), KE.K(437877)).ToString();
			this.amount6TextBox.Text = this.document.GetData(KE.K(437785), KE.K(437922)).ToString();
			// Null arguments are enough because RecalculateAmounts ignores its sender and event
			// data.
			this.RecalculateAmounts(null, null);
		}

		/// <summary>
		/// Lets the user enter amount7 in a separate dialog. JD.U turns the dialog's A value into
		/// the text for the box.
		/// </summary>
		private void Amount7ButtonClick(object sender, System.EventArgs e)
		{
			AN dialog = new AN(KE.K(437967));
			// The button caption, with the given substring removed, becomes the text shown in the
			// entry dialog.
			dialog.M = this.amount7Button.Text.Replace(KE.K(181441), "");
			if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				// Only an OK result replaces the amount; setting the text fires TextChanged, which
				// recalculates the total.
				this.amount7TextBox.Text = JD.U(dialog.A);
			}
		}
	}
}

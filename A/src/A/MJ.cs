/*
 * Shows a dialog where the user picks all, none, or a custom fraction between 0 and 1. It reads
 * the current choice from the TaxEngineManager on load and writes it back through SetData on OK.
 * The two radio buttons and the ratio box keep each other in sync: checking a button writes one of
 * two fixed texts into the box, and any other text in the box unchecks both buttons. Key presses
 * are filtered so that typed text stays a short decimal fraction. OK validates the ratio, stores a
 * mode, a ratio and one more field under the same group key, then hides the form instead of
 * closing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	public class MJ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Source of the values shown on load, target of every SetData on OK, and the channel that
		/// reports an out-of-range ratio.
		/// </summary>
		private TaxEngineManager returnData;

		private GroupBox groupBox;
		private RadioButton allRadioButton;
		private RadioButton noneRadioButton;
		private TextBox ratioTextBox;
		private Label ratioLabel;
		private Label headerLabel;
		private L buttonBar;
		private MX ratioUnderline;

		private System.ComponentModel.Container components;
		public MJ(TaxEngineManager returnData)
		{

			InitializeComponent();
			ShowInTaskbar = false;
			this.returnData = returnData;
		}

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
		private void InitializeComponent()
		{
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.headerLabel = new System.Windows.Forms.Label();
            this.ratioTextBox = new System.Windows.Forms.TextBox();
            this.noneRadioButton = new System.Windows.Forms.RadioButton();
            this.allRadioButton = new System.Windows.Forms.RadioButton();
            this.ratioLabel = new System.Windows.Forms.Label();
            this.buttonBar = new A.L();
            this.ratioUnderline = new A.MX();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.ratioUnderline);
            this.groupBox.Controls.Add(this.headerLabel);
            this.groupBox.Controls.Add(this.ratioTextBox);
            this.groupBox.Controls.Add(this.noneRadioButton);
            this.groupBox.Controls.Add(this.allRadioButton);
            this.groupBox.Controls.Add(this.ratioLabel);
            this.groupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox.ForeColor = System.Drawing.Color.Blue;
            this.groupBox.Location = new System.Drawing.Point(16, 16);
            this.groupBox.Name = A.KE.K(6166);
            this.groupBox.Size = new System.Drawing.Size(480, 176);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            // 
            // headerLabel
            // 
            this.headerLabel.Font = new System.Drawing.Font(A.KE.K(12925), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.ForeColor = System.Drawing.Color.Black;
            this.headerLabel.Location = new System.Drawing.Point(8, 16);
            this.headerLabel.Name = A.KE.K(12966);
            this.headerLabel.Size = new System.Drawing.Size(464, 23);
            this.headerLabel.TabIndex = 4;
            this.headerLabel.Text = A.KE.K(487799);
            // 
            // ratioTextBox
            // 
            this.ratioTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.ratioTextBox.ForeColor = System.Drawing.Color.Black;
            this.ratioTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ratioTextBox.Location = new System.Drawing.Point(368, 120);
            this.ratioTextBox.MaxLength = 5;
            this.ratioTextBox.Name = A.KE.K(487902);
            this.ratioTextBox.Size = new System.Drawing.Size(100, 20);
            this.ratioTextBox.TabIndex = 2;
            this.ratioTextBox.TextChanged += new System.EventHandler(OnRatioTextChanged);
            this.ratioTextBox.KeyPress += new KeyPressEventHandler(OnRatioKeyPress);
            // 
            // noneRadioButton
            // 
            this.noneRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.noneRadioButton.Font = new System.Drawing.Font(A.KE.K(12925), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noneRadioButton.ForeColor = System.Drawing.Color.Black;
            this.noneRadioButton.Location = new System.Drawing.Point(11, 78);
            this.noneRadioButton.Name = A.KE.K(487919);
            this.noneRadioButton.Size = new System.Drawing.Size(457, 34);
            this.noneRadioButton.TabIndex = 1;
            this.noneRadioButton.Text = A.KE.K(487940);
            this.noneRadioButton.UseVisualStyleBackColor = false;
            this.noneRadioButton.CheckedChanged += new System.EventHandler(OnRadioCheckedChanged);
            // 
            // allRadioButton
            // 
            this.allRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.allRadioButton.Font = new System.Drawing.Font(A.KE.K(12925), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.allRadioButton.ForeColor = System.Drawing.Color.Black;
            this.allRadioButton.Location = new System.Drawing.Point(11, 48);
            this.allRadioButton.Name = A.KE.K(488144);
            this.allRadioButton.Size = new System.Drawing.Size(457, 24);
            this.allRadioButton.TabIndex = 0;
            this.allRadioButton.Text = A.KE.K(488155);
            this.allRadioButton.UseVisualStyleBackColor = false;
            this.allRadioButton.CheckedChanged += new System.EventHandler(OnRadioCheckedChanged);
            // 
            // ratioLabel
            // 
            this.ratioLabel.Font = new System.Drawing.Font(A.KE.K(12925), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ratioLabel.ForeColor = System.Drawing.Color.Black;
            this.ratioLabel.Location = new System.Drawing.Point(8, 122);
            this.ratioLabel.Name = A.KE.K(488301);
            this.ratioLabel.Size = new System.Drawing.Size(344, 23);
            this.ratioLabel.TabIndex = 3;
            this.ratioLabel.Text = A.KE.K(488316);
            // 
            // buttonBar
            // 
            this.buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.buttonBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonBar.Location = new System.Drawing.Point(0, 218);
            this.buttonBar.Name = A.KE.K(6283);
            this.buttonBar.Size = new System.Drawing.Size(512, 46);
            this.buttonBar.TabIndex = 1;
            this.buttonBar.C += new System.EventHandler(OnOkClick);
            // 
            // ratioUnderline
            // 
            this.ratioUnderline.A = System.Drawing.Color.Black;
            this.ratioUnderline.Location = new System.Drawing.Point(11, 139);
            this.ratioUnderline.Name = A.KE.K(18523);
            this.ratioUnderline.Size = new System.Drawing.Size(348, 1);
            this.ratioUnderline.TabIndex = 18;
            this.ratioUnderline.Text = A.KE.K(18523);
            // 
            // MJ
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(512, 264);
            this.Controls.Add(this.buttonBar);
            this.Controls.Add(this.groupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = A.KE.K(488425);
            this.Text = A.KE.K(488448);
            this.Load += new System.EventHandler(OnFormLoad);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.ResumeLayout(false);

        }

		private void OnOkClick(object sender, EventArgs e)
		{
			if (ratioTextBox.Text.Length != 0)
			{
				// A non-empty ratio must parse to between 0 and 1 inclusive; otherwise the message
				// is raised, the text is reselected and nothing is saved or hidden.
				double ratio = JD.N(ratioTextBox.Text);
				// For example, 1.5 or -0.2 is rejected here, while 0 and 1 themselves pass.
				if (ratio < 0 || ratio > 1)
				{
					this.returnData.ReportError2((TaxEngineSeverity)2, (MSGID)32, KE.K(116584), KE.K(488529));
					ratioTextBox.Focus();
					ratioTextBox.SelectAll();
					return;
				}
			}
			
			// This field is set first; the last branch clears it again when neither a choice nor a
			// ratio was given.
			this.returnData.SetData(KE.K(41980), KE.K(488536), (object)KE.K(19954));
			// Radio buttons take priority over the box: with All checked the stored ratio is 1
			// whatever the box shows, and the mode strings written here are the ones OnFormLoad
			// compares against to recheck a button.
			if (allRadioButton.Checked)
			{
				this.returnData.SetData(KE.K(41980), KE.K(488555), (object)KE.K(21370));
				this.returnData.SetData(KE.K(41980), KE.K(488574), (object)1d);
			}
			else if (noneRadioButton.Checked)
			{
				this.returnData.SetData(KE.K(41980), KE.K(488555), (object)KE.K(21373));
				this.returnData.SetData(KE.K(41980), KE.K(488574), (object)0d);
			}
			else if (ratioTextBox.Text.Length != 0)
			{
				// An empty mode sends OnFormLoad to its fraction branch, which copies the stored
				// ratio back into the box.
				this.returnData.SetData(KE.K(41980), KE.K(488555), (object)"");
				this.returnData.SetData(KE.K(41980), KE.K(488574), (object)JD.N(ratioTextBox.Text));
			}
			else
			{
				// With no choice and no ratio, the stored ratio defaults to 1.
				this.returnData.SetData(KE.K(41980), KE.K(488555), (object)"");
				this.returnData.SetData(KE.K(41980), KE.K(488574), (object)1d);
				this.returnData.SetData(KE.K(41980), KE.K(488536), (object)"");
			}
			// Hide leaves the form undisposed, so the caller can still use it.
			Hide();
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			Hide();
		}

		private void OnRatioKeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox == null)
			{
				e.Handled = true;
			}

			// Control keys such as Backspace always pass, so entered text can still be edited.
			if (char.IsControl(e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			// Typed text must begin "0." and MaxLength 5 caps it at three decimals, e.g. "0.125";
			// JD.M judges every later character.
			if (textBox.Text.Length == 0)
			{
				if (e.KeyChar.Equals('0') == false)
				{
					e.Handled = true;
					return;
				}
			}
			if (textBox.Text.Length == 1)
			{
				if (e.KeyChar.Equals('.') == false)
				{
					e.Handled = true;
					return;
				}
			}
			if (JD.M(textBox.Text, e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			e.Handled = true;
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			// Both values pass through ToString, so a stored double such as 0.125 comes back as
			// text for the box.
			string mode = returnData.GetData(KE.K(41980), KE.K(488555)).ToString();
			string ratio = returnData.GetData(KE.K(41980), KE.K(488574)).ToString();
			// The box is cleared first because checking a radio button below fires
			// OnRadioCheckedChanged when the check state changes, and that fills the box with the
			// button's fixed text.
			ratioTextBox.Text = "";
			if (mode.Equals(KE.K(21370)))
			{
				allRadioButton.Checked = true;
			}
			else if (mode.Equals(KE.K(21373)))
			{
				noneRadioButton.Checked = true;
			}
			else
			{
				// In the fraction mode, stored ratio values equal to either of these two strings
				// leave the box empty.
				if (ratio.Equals(KE.K(488529)) == false)
				{
					if (ratio.Equals(KE.K(21370)) == false)
					{
						ratioTextBox.Text = ratio;
					}
				}
			}
			// When this holds, the designer texts are kept and the replacement texts below are
			// skipped.
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
			{
				return;
			}

            // Reached only for a language other than English: the radio, label, title and header
            // texts are replaced.
            allRadioButton.Text = KE.K(488593);
            noneRadioButton.Text = KE.K(488763);

            ratioLabel.Text = KE.K(488993);

            Text = KE.K(242237);

            headerLabel.Text = KE.K(489108);
		}

		/// <summary>
		/// Shared by both radio buttons; when neither is checked, the box is left as it is.
		/// </summary>
		private void OnRadioCheckedChanged(object sender, EventArgs e)
		{
			// These texts must match the ones OnRatioTextChanged ignores, or setting them would
			// uncheck the button just checked.
			if (allRadioButton.Checked)
			{
				ratioTextBox.Text = KE.K(488529);
				return;
			}
			if (noneRadioButton.Checked)
			{
				ratioTextBox.Text = KE.K(19957);
			}
		}

		/// <summary>
		/// Any other text means a custom fraction, so both radio buttons are cleared.
		/// </summary>
		private void OnRatioTextChanged(object sender, EventArgs e)
		{
			if (ratioTextBox.Text.Equals(KE.K(488529)) == false)
			{
				if (ratioTextBox.Text.Equals(KE.K(19957)) == false)
				{
					allRadioButton.Checked = false;
					noneRadioButton.Checked = false;
				}
			}
		}
	}
}

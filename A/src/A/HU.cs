/*
 * Shows two yes/no questions, where the second group appears only while the first answer is Yes.
 * Each answer change raises T with this control, and listeners call XZ to learn whether the
 * answers are complete. Choosing the second Yes opens a dialog that can open a help file, and it
 * shows a warning label. All texts come from KE.K lookups, and the constructor that takes an owner
 * adjusts them for the form language.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using Crownwood.Magic.Controls;



namespace A
{
	public class HU : UserControl, WLM
	{
		/// <summary>
		/// Set only by the constructor that takes an owner; the parameterless constructor leaves it
		/// null.
		/// </summary>
		private TaxEngineManager owner;

		private GlassButton backgroundButton;
		private GroupBox firstQuestionGroup;
		private Label firstQuestionLabel;
		private RadioButton firstNoRadio;
		private RadioButton firstYesRadio;
		private GroupBox secondQuestionGroup;
		private Label secondQuestionLabel;
		private RadioButton secondNoRadio;
		private RadioButton secondYesRadio;

		private Label warningLabel;

		private Container components;
		/// <summary>
		/// Raised with this control as the argument by the answer handlers below.
		/// </summary>
		public event NLM T
		{
			// Lock-free add: retries if another thread changed the handler list between the read
			// and the exchange.
			add
			{
				NLM current = answerChanged;
				NLM expected;
				do
				{
					expected = current;
					NLM updated = (NLM)Delegate.Combine(expected, value);
					current = System.Threading.Interlocked.CompareExchange<NLM>(ref answerChanged, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				NLM current = answerChanged;
				NLM expected;
				do
				{
					expected = current;
					NLM updated = (NLM)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<NLM>(ref answerChanged, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// Null while T has no subscribers, which is why every raise checks it first.
		/// </summary>
		private NLM answerChanged;

		public event JLM O
		{
			add
			{
				JLM current = secondaryHandler;
				JLM expected;
				do
				{
					expected = current;
					JLM updated = (JLM)Delegate.Combine(expected, value);
					current = System.Threading.Interlocked.CompareExchange<JLM>(ref secondaryHandler, updated, expected);
				}
				while (current != expected);
			}
			// If value was never added, Delegate.Remove returns the list unchanged and the loop
			// ends after one exchange.
			remove
			{
				JLM current = secondaryHandler;
				JLM expected;
				do
				{
					expected = current;
					JLM updated = (JLM)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<JLM>(ref secondaryHandler, updated, expected);
				}
				while (current != expected);
			}
		}
		private JLM secondaryHandler;

		/// <summary>
		/// Keeps the designer texts as they are and leaves owner null.
		/// </summary>
		public HU()
		{
			InitializeComponent();
		}

		public HU(TaxEngineManager owner)
		{
			InitializeComponent();

			this.owner = owner;



			// In this mode all texts are replaced. Otherwise only one substring of the designer
			// text is swapped.
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
			{
				this.firstQuestionLabel.Text = string.Format(KE.K(36021), KE.K(28183));
				this.secondQuestionLabel.Text = string.Format(KE.K(36183), KE.K(28183));
				warningLabel.Text = KE.K(36286);
				// The chained assignment gives both No buttons the same text, and the same goes
				// for the Yes buttons below.
				firstNoRadio.Text = this.secondNoRadio.Text = KE.K(36349);
				firstYesRadio.Text = secondYesRadio.Text = KE.K(36356);
			}
			else
			{
				// Replace swaps every occurrence; if the substring is absent the text stays
				// unchanged.
				this.firstQuestionLabel.Text = this.firstQuestionLabel.Text.Replace(KE.K(36363), KE.K(28183));
				this.secondQuestionLabel.Text = this.secondQuestionLabel.Text.Replace(KE.K(36363), KE.K(28183));
			}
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
		/// The second group and the warning label start hidden. The background button fills the
		/// control and is added last, so it sits behind both groups.
		/// </summary>
		private void InitializeComponent()
		{
			backgroundButton = new GlassButton();
			firstQuestionGroup = new GroupBox();
			firstQuestionLabel = new Label();
			firstNoRadio = new RadioButton();
			firstYesRadio = new RadioButton();
			secondQuestionGroup = new GroupBox();
			warningLabel = new Label();
			secondQuestionLabel = new Label();
			secondNoRadio = new RadioButton();
			secondYesRadio = new RadioButton();

			firstQuestionGroup.SuspendLayout();
			secondQuestionGroup.SuspendLayout();
			SuspendLayout();

			backgroundButton.BackColor = SystemColors.Control;
			backgroundButton.CornerRadius = 10;
			backgroundButton.Dock = DockStyle.Fill;
			backgroundButton.Font = new Font(KE.K(12925), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			backgroundButton.InnerBorderColor = Color.LightBlue;
			backgroundButton.Location = new Point(0, 0);
			backgroundButton.Name = KE.K(33413);
			backgroundButton.OuterBorderColor = Color.LightBlue;
			backgroundButton.ShineColor = SystemColors.Control;
			backgroundButton.Size = new Size(740, 100);
			backgroundButton.TabIndex = 2;

			firstQuestionGroup.Controls.Add(firstQuestionLabel);
			firstQuestionGroup.Controls.Add(firstNoRadio);
			firstQuestionGroup.Controls.Add(firstYesRadio);
			firstQuestionGroup.Location = new Point(16, 7);
			firstQuestionGroup.Name = KE.K(6166);
			firstQuestionGroup.Size = new Size(288, 85);
			firstQuestionGroup.TabIndex = 3;
			firstQuestionGroup.TabStop = false;

			firstQuestionLabel.Font = new Font(KE.K(12925), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			firstQuestionLabel.ForeColor = Color.Blue;
			firstQuestionLabel.Location = new Point(6, 11);
			firstQuestionLabel.Name = KE.K(12966);
			firstQuestionLabel.Size = new Size(209, 58);
			firstQuestionLabel.TabIndex = 2;
			firstQuestionLabel.Text = KE.K(33438);
			firstQuestionLabel.TextAlign = ContentAlignment.MiddleLeft;

			firstNoRadio.AutoSize = true;
			firstNoRadio.Location = new Point(221, 42);
			firstNoRadio.Name = KE.K(33576);
			firstNoRadio.Size = new Size(39, 17);
			firstNoRadio.TabIndex = 1;
			firstNoRadio.TabStop = true;
			firstNoRadio.Text = KE.K(33599);
			firstNoRadio.UseVisualStyleBackColor = true;
			firstNoRadio.CheckedChanged += OnFirstNoCheckedChanged;

			firstYesRadio.AutoSize = true;
			firstYesRadio.Location = new Point(221, 19);
			firstYesRadio.Name = KE.K(33604);
			firstYesRadio.Size = new Size(43, 17);
			firstYesRadio.TabIndex = 0;
			firstYesRadio.TabStop = true;
			firstYesRadio.Text = KE.K(27363);
			firstYesRadio.UseVisualStyleBackColor = true;
			firstYesRadio.CheckedChanged += OnFirstYesCheckedChanged;

			secondQuestionGroup.Controls.Add(warningLabel);
			secondQuestionGroup.Controls.Add(secondQuestionLabel);
			secondQuestionGroup.Controls.Add(secondNoRadio);
			secondQuestionGroup.Controls.Add(secondYesRadio);
			secondQuestionGroup.Location = new Point(310, 7);
			secondQuestionGroup.Name = KE.K(13309);
			secondQuestionGroup.Size = new Size(261, 85);
			secondQuestionGroup.TabIndex = 4;
			secondQuestionGroup.TabStop = false;
			secondQuestionGroup.Visible = false;

			warningLabel.AutoSize = true;
			warningLabel.Font = new Font(KE.K(12925), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			warningLabel.ForeColor = Color.Blue;
			warningLabel.Location = new Point(16, 66);
			warningLabel.Name = KE.K(18042);
			warningLabel.Size = new Size(157, 15);
			warningLabel.TabIndex = 3;
			warningLabel.Text = KE.K(33629);
			warningLabel.Visible = false;

			secondQuestionLabel.Font = new Font(KE.K(12925), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			secondQuestionLabel.ForeColor = Color.Blue;
			secondQuestionLabel.Location = new Point(16, 11);
			secondQuestionLabel.Name = KE.K(17442);
			secondQuestionLabel.Size = new Size(174, 58);
			secondQuestionLabel.TabIndex = 2;
			secondQuestionLabel.Text = KE.K(33676);
			secondQuestionLabel.TextAlign = ContentAlignment.MiddleLeft;

			secondNoRadio.AutoSize = true;
			secondNoRadio.Location = new Point(196, 42);
			secondNoRadio.Name = KE.K(33769);
			secondNoRadio.Size = new Size(39, 17);
			secondNoRadio.TabIndex = 1;
			secondNoRadio.TabStop = true;
			secondNoRadio.Text = KE.K(33599);
			secondNoRadio.UseVisualStyleBackColor = true;
			secondNoRadio.CheckedChanged += OnSecondNoCheckedChanged;

			secondYesRadio.AutoSize = true;
			secondYesRadio.Location = new Point(196, 19);
			secondYesRadio.Name = KE.K(33792);
			secondYesRadio.Size = new Size(43, 17);
			secondYesRadio.TabIndex = 0;
			secondYesRadio.TabStop = true;
			secondYesRadio.Text = KE.K(27363);
			secondYesRadio.UseVisualStyleBackColor = true;
			secondYesRadio.CheckedChanged += OnSecondYesCheckedChanged;

			BackColor = SystemColors.Control;
			Controls.Add(secondQuestionGroup);
			Controls.Add(firstQuestionGroup);
			Controls.Add(backgroundButton);
			Name = KE.K(33817);
			Size = new Size(740, 100);

			firstQuestionGroup.ResumeLayout(false);
			firstQuestionGroup.PerformLayout();
			secondQuestionGroup.ResumeLayout(false);
			secondQuestionGroup.PerformLayout();
			ResumeLayout(false);
		}

		/// <summary>
		/// The 1x1 bitmap serves only as a surface from which to get a Graphics for MeasureString.
		/// </summary>
		private SizeF MeasureText(string text, Font font)
		{
			Image image = new Bitmap(1, 1);
			Graphics graphics = Graphics.FromImage(image);
			return graphics.MeasureString(text, font);
		}

		/// <summary>
		/// True outside ±1E-06, so 5E-07 counts as zero. NaN fails both comparisons and counts as
		/// non-zero.
		/// </summary>
		private bool IsNonZero(double value)
		{
			return !(value > -1E-06) || !(value < 1E-06);
		}

		/// <summary>
		/// The panel is complete when the first answer is No, or when it is Yes and the second is
		/// No. A second Yes, or no answer yet, leaves it incomplete.
		/// </summary>
		public bool XZ()
		{
			// For example, first No gives true, first Yes with second No gives true, and nothing
			// checked gives false.
			if (!firstNoRadio.Checked)
			{
				return firstYesRadio.Checked && secondNoRadio.Checked;
			}
			return true;
		}


		private void OnFirstYesCheckedChanged(object sender, EventArgs e)
		{
			// Only checking Yes notifies, because unchecking Yes comes with checking No, whose
			// handler notifies.
			secondQuestionGroup.Visible = firstYesRadio.Checked;
			if (firstYesRadio.Checked && answerChanged != null)
			{
				answerChanged(this);
			}
		}

		private void OnFirstNoCheckedChanged(object sender, EventArgs e)
		{
			secondQuestionGroup.Visible = !firstNoRadio.Checked;
			if (firstNoRadio.Checked)
			{
				if (answerChanged != null)
				{
					answerChanged(this);
				}
				// This clears the hidden second answer, so it starts blank if Yes is picked again.
				// Unchecking a checked No raises CheckedChanged, so listeners are notified a
				// second time.
				secondNoRadio.Checked = (secondYesRadio.Checked = false);
			}
		}

		private void OnSecondYesCheckedChanged(object sender, EventArgs e)
		{
			if (secondYesRadio.Checked)
			{
				// Picks both the dialog text and the help target.
				bool isAlternateMode = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
				// Only a Yes in the dialog opens help; otherwise the dialog just closes.
				if (MessageBox.Show(isAlternateMode ? KE.K(34354) : KE.K(33862), KE.K(34970), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					if (isAlternateMode)
					{
						Help.ShowHelp(this, KE.K(34989));
					}
					else
					{
						Help.ShowHelp(this, KE.K(35531));
					}
				}
			}
			// The warning follows the second Yes whatever the user answers in the dialog.
			warningLabel.Visible = secondYesRadio.Checked;
		}
		/// <summary>
		/// Radio buttons raise this on both check and uncheck, so picking Yes also notifies.
		/// Listeners should call XZ to learn whether the panel is complete.
		/// </summary>
		private void OnSecondNoCheckedChanged(object sender, EventArgs e)
		{
			if (answerChanged != null)
			{
				answerChanged(this);
			}
		}
	}
}

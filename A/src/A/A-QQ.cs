/*
 * Fetches a remote text and stores a flag when the body is long enough, and provides a panel (NQ)
 * that shows and edits fields of one TaxEngineManager return. The constructor builds the controls,
 * keeps the return and calls SZ, which copies stored values into the controls. Because the
 * handlers are wired before SZ runs, each assignment SZ makes can fire a handler that writes the
 * value back. Handlers store changes through SetData or BU, and some raise XZ so a listener can
 * re-read CZ, which decides from the controls whether the panel is complete.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZenleRex.TaxEngine2021;
using System.Net.Http;

namespace A
{
	public partial class QQ : Form, LLM
	{
		/// <summary>
		/// This is async void, so callers cannot await it. Every failure is swallowed and leaves
		/// the flag unset.
		/// </summary>
		private async void CheckRemoteStatus()
		{
			try
			{
				string address = KE.K(664862);
				// Each call builds its own HttpClient, and the nested using blocks dispose the
				// client, response and content once the body is read or an exception reaches the
				// catch.
				using (HttpClient client = new HttpClient())
				{
					using (HttpResponseMessage response = await client.GetAsync(address))
					{
						using (HttpContent content = response.Content)
						{
							string result = await content.ReadAsStringAsync();
							if (result != null)
							{
								// The status code is not checked. The flag is stored only when the
								// body is at least 30 characters long, whatever the response was.
								if (result.Length >= 30)
								{
									// Both the storage key and the stored value come from KE.K
									// lookups. A body of 29 characters writes nothing, and one of
									// 30 writes the flag.
									ApplicationStorage.AZ(KE.K(664961), KE.K(27363));
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}
	}

    public class NQ : UserControl
    {
        /// <summary>
        /// The return this panel reads in SZ and writes in every handler. It is set once, in the
        /// constructor.
        /// </summary>
        private TaxEngineManager data;
        private GroupBox mainGroupBox;
        private CheckBox optionCheckBox;
        private GroupBox choiceGroupBox;
        private RadioButton lowerRadioButton;
        private RadioButton upperRadioButton;
        private GroupBox amountGroupBox;
        private Label amountLabel;
        private Label prefixLabel;
        private Label amountNoteLabel;
        private CheckBox amountCheckBox;
        private TextBox amountTextBox;
        private GroupBox otherGroupBox;
        private CheckBox otherCheckBox;
        private GroupBox primaryGroupBox;
        private CheckBox secondaryCheckBox;
        private CheckBox primaryCheckBox;
        private Label amountMarkerLabel;
        private Label choiceMarkerLabel;
        private Label otherNoteLabel;
        private GroupBox selectionGroupBox;
        private TextBox selectionTextBox;
        private Crownwood.Magic.Controls.GlassButton selectButton;
        private Label selectionNoteLabel;
        private System.ComponentModel.Container components;
        public delegate void LQ(NQ sender);
        /// <summary>
        /// Raised by the amount box, amount text and both radio handlers. It is raised after the
        /// value is stored, so a listener reading CZ sees the new state.
        /// </summary>
        public event LQ XZ;
        /// <summary>
        /// InitializeComponent must run before SZ, which reads the controls, and data must be set
        /// first. No listener can be attached yet, so the writes made while loading raise XZ to
        /// nobody.
        /// </summary>
        public NQ(TaxEngineManager data)
        {
            this.InitializeComponent();
            this.data = data;
            this.SZ();
        }
        /// <summary>
        /// Called from SZ only for French forms. It runs after the substitution at the top of SZ,
        /// so the two amount texts it sets do not receive that substitution.
        /// </summary>
        private void ApplyLocalizedTexts()
        {
            mainGroupBox.Text = KE.K(379928);
            primaryGroupBox.Text = KE.K(380049);
            secondaryCheckBox.Text = KE.K(380187);
            primaryCheckBox.Text = KE.K(380399);
            otherGroupBox.Text = KE.K(380537);
            otherCheckBox.Text = KE.K(380598);
            amountCheckBox.Text = KE.K(380713);
            this.amountLabel.Text = KE.K(380812);
            this.choiceGroupBox.Text = KE.K(380982);
            optionCheckBox.Text = KE.K(381025);
            this.otherNoteLabel.Text = KE.K(381146);
            amountNoteLabel.Text = KE.K(381414);
            lowerRadioButton.Text = KE.K(381794);
            upperRadioButton.Text = KE.K(381805);
            selectionGroupBox.Text = KE.K(381816);
            selectionNoteLabel.Text = KE.K(381857);
            selectButton.Text = KE.K(80320);
            this.prefixLabel.Text = KE.K(64269);
        }
        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal go ahead when no container was created.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the nested group boxes and wires every handler while layout is suspended. The
        /// secondary box starts disabled. The selection box is read-only with at most 80
        /// characters, so its text changes only through code.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainGroupBox = new System.Windows.Forms.GroupBox();
            this.selectionGroupBox = new System.Windows.Forms.GroupBox();
            this.selectionNoteLabel = new System.Windows.Forms.Label();
            this.selectButton = new Crownwood.Magic.Controls.GlassButton();
            this.selectionTextBox = new System.Windows.Forms.TextBox();
            this.primaryGroupBox = new System.Windows.Forms.GroupBox();
            this.secondaryCheckBox = new System.Windows.Forms.CheckBox();
            this.primaryCheckBox = new System.Windows.Forms.CheckBox();
            this.otherGroupBox = new System.Windows.Forms.GroupBox();
            this.otherNoteLabel = new System.Windows.Forms.Label();
            this.otherCheckBox = new System.Windows.Forms.CheckBox();
            this.amountGroupBox = new System.Windows.Forms.GroupBox();
            this.amountMarkerLabel = new System.Windows.Forms.Label();
            this.prefixLabel = new System.Windows.Forms.Label();
            this.amountCheckBox = new System.Windows.Forms.CheckBox();
            this.amountTextBox = new System.Windows.Forms.TextBox();
            this.amountNoteLabel = new System.Windows.Forms.Label();
            this.amountLabel = new System.Windows.Forms.Label();
            this.choiceGroupBox = new System.Windows.Forms.GroupBox();
            this.choiceMarkerLabel = new System.Windows.Forms.Label();
            this.lowerRadioButton = new System.Windows.Forms.RadioButton();
            this.upperRadioButton = new System.Windows.Forms.RadioButton();
            this.optionCheckBox = new System.Windows.Forms.CheckBox();
            this.mainGroupBox.SuspendLayout();
            this.selectionGroupBox.SuspendLayout();
            this.primaryGroupBox.SuspendLayout();
            this.otherGroupBox.SuspendLayout();
            this.amountGroupBox.SuspendLayout();
            this.choiceGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.mainGroupBox.Controls.Add(this.selectionGroupBox);
            this.mainGroupBox.Controls.Add(this.primaryGroupBox);
            this.mainGroupBox.Controls.Add(this.otherGroupBox);
            this.mainGroupBox.Controls.Add(this.amountGroupBox);
            this.mainGroupBox.Controls.Add(this.choiceGroupBox);
            this.mainGroupBox.Controls.Add(this.optionCheckBox);
            this.mainGroupBox.Font = new System.Drawing.Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.mainGroupBox.ForeColor = System.Drawing.Color.Black;
            this.mainGroupBox.Location = new System.Drawing.Point(16, 3);
            this.mainGroupBox.Name = KE.K(382109);
            this.mainGroupBox.Size = new System.Drawing.Size(676, 398);
            this.mainGroupBox.TabIndex = 0;
            this.mainGroupBox.TabStop = false;
            this.mainGroupBox.Text = KE.K(382132);
            this.selectionGroupBox.Controls.Add(this.selectionNoteLabel);
            this.selectionGroupBox.Controls.Add(this.selectButton);
            this.selectionGroupBox.Controls.Add(this.selectionTextBox);
            this.selectionGroupBox.Location = new System.Drawing.Point(7, 223);
            this.selectionGroupBox.Name = KE.K(13523);
            this.selectionGroupBox.Size = new System.Drawing.Size(658, 73);
            this.selectionGroupBox.TabIndex = 23;
            this.selectionGroupBox.TabStop = false;
            this.selectionGroupBox.Text = KE.K(382191);
            this.selectionNoteLabel.Font = new System.Drawing.Font(KE.K(12834), 9.75f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.selectionNoteLabel.Location = new System.Drawing.Point(6, 42);
            this.selectionNoteLabel.Name = KE.K(18042);
            this.selectionNoteLabel.Size = new System.Drawing.Size(637, 27);
            this.selectionNoteLabel.TabIndex = 25;
            this.selectionNoteLabel.Text = KE.K(382218);
            this.selectionNoteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton.AlternativeFocusBorderColor = System.Drawing.Color.DodgerBlue;
            this.selectButton.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.selectButton.ForeColor = System.Drawing.Color.Black;
            this.selectButton.GlowColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.selectButton.InnerBorderColor = System.Drawing.Color.Khaki;
            this.selectButton.Location = new System.Drawing.Point(9, 19);
            this.selectButton.Name = KE.K(33413);
            this.selectButton.ShineColor = System.Drawing.Color.Snow;
            this.selectButton.Size = new System.Drawing.Size(318, 22);
            this.selectButton.TabIndex = 24;
            this.selectButton.Text = KE.K(382422);
            this.selectButton.Click += new System.EventHandler(this.SelectButton_Click);
            this.selectionTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.selectionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.selectionTextBox.Location = new System.Drawing.Point(333, 19);
            this.selectionTextBox.MaxLength = 80;
            this.selectionTextBox.Name = KE.K(88218);
            this.selectionTextBox.ReadOnly = true;
            this.selectionTextBox.Size = new System.Drawing.Size(241, 22);
            this.selectionTextBox.TabIndex = 23;
            this.selectionTextBox.TextChanged += new System.EventHandler(this.SelectionTextBox_TextChanged);
            this.primaryGroupBox.Controls.Add(this.secondaryCheckBox);
            this.primaryGroupBox.Controls.Add(this.primaryCheckBox);
            this.primaryGroupBox.Location = new System.Drawing.Point(195, 47);
            this.primaryGroupBox.Name = KE.K(13309);
            this.primaryGroupBox.Size = new System.Drawing.Size(470, 89);
            this.primaryGroupBox.TabIndex = 2;
            this.primaryGroupBox.TabStop = false;
            this.primaryGroupBox.Text = KE.K(382493);
            this.secondaryCheckBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            this.secondaryCheckBox.Enabled = false;
            this.secondaryCheckBox.Font = new System.Drawing.Font(KE.K(12834), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.secondaryCheckBox.ForeColor = System.Drawing.Color.Black;
            this.secondaryCheckBox.Location = new System.Drawing.Point(6, 53);
            this.secondaryCheckBox.Name = KE.K(382618);
            this.secondaryCheckBox.Size = new System.Drawing.Size(458, 30);
            this.secondaryCheckBox.TabIndex = 6;
            this.secondaryCheckBox.Text = KE.K(382659);
            this.secondaryCheckBox.UseVisualStyleBackColor = false;
            this.secondaryCheckBox.CheckedChanged += new System.EventHandler(SecondaryCheckBox_CheckedChanged);
            this.primaryCheckBox.AutoSize = true;
            this.primaryCheckBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            this.primaryCheckBox.Font = new System.Drawing.Font(KE.K(12834), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.primaryCheckBox.ForeColor = System.Drawing.Color.Black;
            this.primaryCheckBox.Location = new System.Drawing.Point(6, 27);
            this.primaryCheckBox.Name = KE.K(382809);
            this.primaryCheckBox.Size = new System.Drawing.Size(304, 20);
            this.primaryCheckBox.TabIndex = 5;
            this.primaryCheckBox.Text = KE.K(382844);
            this.primaryCheckBox.UseVisualStyleBackColor = false;
            this.primaryCheckBox.CheckedChanged += new System.EventHandler(this.PrimaryCheckBox_CheckedChanged);
            this.otherGroupBox.Controls.Add(this.otherNoteLabel);
            this.otherGroupBox.Controls.Add(this.otherCheckBox);
            this.otherGroupBox.Location = new System.Drawing.Point(7, 142);
            this.otherGroupBox.Name = KE.K(6166);
            this.otherGroupBox.Size = new System.Drawing.Size(658, 75);
            this.otherGroupBox.TabIndex = 2;
            this.otherGroupBox.TabStop = false;
            this.otherGroupBox.Text = KE.K(382945);
            this.otherNoteLabel.Font = new System.Drawing.Font(KE.K(12834), 9.75f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.otherNoteLabel.Location = new System.Drawing.Point(3, 40);
            this.otherNoteLabel.Name = KE.K(17442);
            this.otherNoteLabel.Size = new System.Drawing.Size(637, 32);
            this.otherNoteLabel.TabIndex = 22;
            this.otherNoteLabel.Text = KE.K(382988);
            this.otherCheckBox.AutoSize = true;
            this.otherCheckBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            this.otherCheckBox.Font = new System.Drawing.Font(KE.K(12834), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.otherCheckBox.ForeColor = System.Drawing.Color.Black;
            this.otherCheckBox.Location = new System.Drawing.Point(6, 18);
            this.otherCheckBox.Name = KE.K(383204);
            this.otherCheckBox.Size = new System.Drawing.Size(311, 20);
            this.otherCheckBox.TabIndex = 3;
            this.otherCheckBox.Text = KE.K(383227);
            this.otherCheckBox.UseVisualStyleBackColor = false;
            this.otherCheckBox.CheckedChanged += new System.EventHandler(OtherCheckBox_CheckedChanged);
            this.amountGroupBox.Controls.Add(this.amountMarkerLabel);
            this.amountGroupBox.Controls.Add(this.prefixLabel);
            this.amountGroupBox.Controls.Add(this.amountCheckBox);
            this.amountGroupBox.Controls.Add(this.amountTextBox);
            this.amountGroupBox.Controls.Add(this.amountNoteLabel);
            this.amountGroupBox.Controls.Add(this.amountLabel);
            this.amountGroupBox.Location = new System.Drawing.Point(7, 295);
            this.amountGroupBox.Name = KE.K(96676);
            this.amountGroupBox.Size = new System.Drawing.Size(658, 103);
            this.amountGroupBox.TabIndex = 29;
            this.amountGroupBox.TabStop = false;
            this.amountMarkerLabel.Font = new System.Drawing.Font(KE.K(12834), 20.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.amountMarkerLabel.ForeColor = System.Drawing.Color.Firebrick;
            this.amountMarkerLabel.Location = new System.Drawing.Point(628, 43);
            this.amountMarkerLabel.Name = KE.K(12966);
            this.amountMarkerLabel.Size = new System.Drawing.Size(24, 23);
            this.amountMarkerLabel.TabIndex = 23;
            this.amountMarkerLabel.Text = KE.K(86075);
            this.prefixLabel.AutoSize = true;
            this.prefixLabel.Location = new System.Drawing.Point(6, 40);
            this.prefixLabel.Name = KE.K(97208);
            this.prefixLabel.Size = new System.Drawing.Size(28, 16);
            this.prefixLabel.TabIndex = 6;
            this.prefixLabel.Text = KE.K(97239);
            this.amountCheckBox.AutoSize = true;
            this.amountCheckBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            this.amountCheckBox.Font = new System.Drawing.Font(KE.K(12834), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.amountCheckBox.ForeColor = System.Drawing.Color.Black;
            this.amountCheckBox.Location = new System.Drawing.Point(40, 40);
            this.amountCheckBox.Name = KE.K(96717);
            this.amountCheckBox.Size = new System.Drawing.Size(440, 20);
            this.amountCheckBox.TabIndex = 2;
            this.amountCheckBox.Text = KE.K(383330);
            this.amountCheckBox.UseVisualStyleBackColor = false;
            this.amountCheckBox.CheckedChanged += new System.EventHandler(this.AmountCheckBox_CheckedChanged);
            this.amountTextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            this.amountTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.amountTextBox.ForeColor = System.Drawing.Color.Black;
            this.amountTextBox.Location = new System.Drawing.Point(528, 18);
            this.amountTextBox.Name = KE.K(97573);
            this.amountTextBox.Size = new System.Drawing.Size(115, 22);
            this.amountTextBox.TabIndex = 1;
            this.amountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amountTextBox.TextChanged += new System.EventHandler(AmountTextBox_TextChanged);
            this.amountTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountTextBox_KeyPress);
            this.amountNoteLabel.Font = new System.Drawing.Font(KE.K(12834), 8.25f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.amountNoteLabel.Location = new System.Drawing.Point(6, 65);
            this.amountNoteLabel.Name = KE.K(97244);
            this.amountNoteLabel.Size = new System.Drawing.Size(637, 34);
            this.amountNoteLabel.TabIndex = 21;
            this.amountNoteLabel.Text = KE.K(97259);
            this.amountLabel.Location = new System.Drawing.Point(6, 15);
            this.amountLabel.Name = KE.K(96962);
            this.amountLabel.Size = new System.Drawing.Size(516, 22);
            this.amountLabel.TabIndex = 0;
            this.amountLabel.Text = KE.K(383470);
            this.amountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.choiceGroupBox.Controls.Add(this.choiceMarkerLabel);
            this.choiceGroupBox.Controls.Add(this.lowerRadioButton);
            this.choiceGroupBox.Controls.Add(this.upperRadioButton);
            this.choiceGroupBox.Location = new System.Drawing.Point(7, 47);
            this.choiceGroupBox.Name = KE.K(383636);
            this.choiceGroupBox.Size = new System.Drawing.Size(165, 89);
            this.choiceGroupBox.TabIndex = 1;
            this.choiceGroupBox.TabStop = false;
            this.choiceGroupBox.Text = KE.K(383665);
            this.choiceMarkerLabel.Font = new System.Drawing.Font(KE.K(12834), 20.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.choiceMarkerLabel.ForeColor = System.Drawing.Color.Firebrick;
            this.choiceMarkerLabel.Location = new System.Drawing.Point(126, 23);
            this.choiceMarkerLabel.Name = KE.K(86060);
            this.choiceMarkerLabel.Size = new System.Drawing.Size(24, 23);
            this.choiceMarkerLabel.TabIndex = 23;
            this.choiceMarkerLabel.Text = KE.K(86075);
            this.lowerRadioButton.AutoSize = true;
            this.lowerRadioButton.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            this.lowerRadioButton.ForeColor = System.Drawing.Color.Black;
            this.lowerRadioButton.Location = new System.Drawing.Point(27, 57);
            this.lowerRadioButton.Name = KE.K(383702);
            this.lowerRadioButton.Size = new System.Drawing.Size(72, 20);
            this.lowerRadioButton.TabIndex = 1;
            this.lowerRadioButton.TabStop = true;
            this.lowerRadioButton.Text = KE.K(383725);
            this.lowerRadioButton.UseVisualStyleBackColor = false;
            this.lowerRadioButton.CheckedChanged += new System.EventHandler(this.LowerRadioButton_CheckedChanged);
            this.upperRadioButton.AutoSize = true;
            this.upperRadioButton.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            this.upperRadioButton.ForeColor = System.Drawing.Color.Black;
            this.upperRadioButton.Location = new System.Drawing.Point(27, 26);
            this.upperRadioButton.Name = KE.K(383738);
            this.upperRadioButton.Size = new System.Drawing.Size(56, 20);
            this.upperRadioButton.TabIndex = 0;
            this.upperRadioButton.TabStop = true;
            this.upperRadioButton.Text = KE.K(383757);
            this.upperRadioButton.UseVisualStyleBackColor = false;
            this.upperRadioButton.CheckedChanged += new System.EventHandler(this.UpperRadioButton_CheckedChanged);
            this.optionCheckBox.AutoSize = true;
            this.optionCheckBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            this.optionCheckBox.ForeColor = System.Drawing.Color.Black;
            this.optionCheckBox.Location = new System.Drawing.Point(13, 21);
            this.optionCheckBox.Name = KE.K(383766);
            this.optionCheckBox.Size = new System.Drawing.Size(342, 20);
            this.optionCheckBox.TabIndex = 0;
            this.optionCheckBox.Text = KE.K(383805);
            this.optionCheckBox.UseVisualStyleBackColor = false;
            this.optionCheckBox.CheckedChanged += new System.EventHandler(this.OptionCheckBox_CheckedChanged);
            this.Controls.Add(this.mainGroupBox);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = KE.K(383930);
            this.Size = new System.Drawing.Size(703, 416);
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            this.selectionGroupBox.ResumeLayout(false);
            this.selectionGroupBox.PerformLayout();
            this.primaryGroupBox.ResumeLayout(false);
            this.primaryGroupBox.PerformLayout();
            this.otherGroupBox.ResumeLayout(false);
            this.otherGroupBox.PerformLayout();
            this.amountGroupBox.ResumeLayout(false);
            this.amountGroupBox.PerformLayout();
            this.choiceGroupBox.ResumeLayout(false);
            this.choiceGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        private void AmountTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            System.Windows.Forms.TextBox textBox = sender as System.Windows.Forms.TextBox;
            // A sender that is not a TextBox leaves Handled at its default, so the key goes
            // through.
            if (textBox == null)
            {
                return;
            }
            // JD.M judges the key against the current text. A rejected key is swallowed.
            if (JD.M(textBox.Text, e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }
        private void AmountCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            TaxEngineManager returnData = this.data;
            string group = KE.K(17181);
            string key = KE.K(383953);
            object value;
            // An unchecked box is stored as an empty string and a checked one as the marker that
            // SZ compares against when loading.
            if (!amountCheckBox.Checked)
            {
                value = "";
            }
            else
            {
                value = KE.K(19954);
            }
            // Checked and unchecked states go through BU, where the text and radio handlers use
            // SetData.
            returnData.BU(group, key, value);
            if (this.XZ != null)
            {
                this.XZ(this);
            }
        }
        private void AmountTextBox_TextChanged(object sender, EventArgs e)
        {
            if (amountTextBox.Text.Length != 0)
            {
                // JD.N is the same conversion CZ applies. Typing 12 stores twice, first for 1 and
                // then for 12, and raises XZ after each keystroke.
                this.data.SetData(KE.K(17181), KE.K(383962), JD.N(amountTextBox.Text));
            }
            else
            {
                // Empty text is stored as 0.0 rather than being parsed.
                this.data.SetData(KE.K(17181), KE.K(383962), 0.0);
            }
            if (this.XZ != null)
            {
                this.XZ(this);
            }
        }
        private void OtherCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            TaxEngineManager returnData = this.data;
            // SZ reads this group and key back with StartsWith rather than Equals.
            string group = KE.K(383975);
            string key = KE.K(17116);
            object value;
            if (!otherCheckBox.Checked)
            {
                value = "";
            }
            else
            {
                value = KE.K(19954);
            }
            // Unlike the amount and choice handlers, this does not raise XZ.
            returnData.BU(group, key, value);
        }
        private void SecondaryCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            TaxEngineManager returnData = this.data;
            string group = KE.K(383986);
            string key = KE.K(383995);
            object value;
            if (!secondaryCheckBox.Checked)
            {
                value = "";
            }
            else
            {
                value = KE.K(19954);
            }
            // This also runs when the primary handler clears the box, and it raises no XZ.
            returnData.BU(group, key, value);
        }
        private void PrimaryCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            TaxEngineManager returnData = this.data;
            string group = KE.K(383986);
            string key = KE.K(384006);
            object value;
            if (!primaryCheckBox.Checked)
            {
                value = "";
            }
            else
            {
                value = KE.K(19954);
            }
            // The primary and secondary values share one group and differ only by key.
            returnData.BU(group, key, value);
            // The secondary box is usable only while the primary is ticked. Unticking the primary
            // clears the secondary, whose own handler then saves an empty value for it.
            this.secondaryCheckBox.Enabled = this.primaryCheckBox.Checked;
            if (!this.secondaryCheckBox.Enabled)
            {
                // CheckedChanged fires only on a real change, so an already cleared secondary box
                // causes no second write.
                this.secondaryCheckBox.Checked = false;
            }
        }
        /// <summary>
        /// This runs on both check and uncheck, so switching the choice raises XZ twice. Only the
        /// newly checked button writes.
        /// </summary>
        private void LowerRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.lowerRadioButton.Checked)
            {
                // Both radios write to one key. Upper stores the marker SZ tests at 560, and lower
                // the one SZ tests at 561.
                this.data.SetData(KE.K(17181), KE.K(384017), KE.K(21373));
            }
            if (this.XZ != null)
            {
                this.XZ(this);
            }
        }
        private void UpperRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.upperRadioButton.Checked)
            {
                this.data.SetData(KE.K(17181), KE.K(384017), KE.K(21370));
            }
            if (this.XZ != null)
            {
                this.XZ(this);
            }
        }
        private void OptionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The checked value is the same marker the upper radio stores, but under a different
            // key. No XZ is raised.
            this.data.SetData(KE.K(17181), KE.K(346298), (object)(this.optionCheckBox.Checked ? KE.K(21370) : ""));
        }
        /// <summary>
        /// Used only by CZ, to test the parsed amount.
        /// </summary>
        private bool IsNonZero(double value)
        {
            // A value strictly between -0.000001 and 0.000001 counts as zero, so 0.0000005 is zero
            // and 0.01 is not. NaN fails both comparisons and counts as nonzero.
            return !(value > -1E-06) || !(value < 1E-06);
        }
        /// <summary>
        /// The panel is complete once either choice is picked. When IK is set and AA is not, the
        /// amount box is shown, so a zero amount also needs the waiver box ticked.
        /// </summary>
        public bool CZ
        {
            get
            {
                if (this.lowerRadioButton.Checked || this.upperRadioButton.Checked)
                {
                    if (this.data.IK)
                    {
                        if (!this.data.AA)
                        {
                            // With IK true, AA false and the box holding 0, the result is the
                            // waiver box's state. With 250, it is true.
                            if (!this.IsNonZero(JD.N(this.amountTextBox.Text)))
                            {
                                return this.amountCheckBox.Checked;
                            }
                        }
                    }
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Public, so it can be called again to reload. Each call repeats the substitutions and the
        /// writes its assignments trigger.
        /// </summary>
        public void SZ()
        {
            this.amountCheckBox.Text = this.amountCheckBox.Text.Replace(KE.K(36363), KE.K(28183));
            this.amountLabel.Text = this.amountLabel.Text.Replace(KE.K(36363), KE.K(28183));
            // This is the same IK and AA test CZ uses to require an amount, so a hidden amount is
            // never required.
            if (!this.data.IK || this.data.AA)
            {
                this.amountGroupBox.Visible = false;
            }
            // This field is cleared every time the panel loads, and again after each dialog
            // selection.
            this.data.SetData(KE.K(17181), KE.K(384024), "");
            // An exact match is needed, so any other stored text loads as unchecked.
            this.optionCheckBox.Checked = this.data.GetData(KE.K(17181), KE.K(346298)).ToString().Equals(KE.K(21370));
            this.upperRadioButton.Checked = this.data.GetData(KE.K(17181), KE.K(384017)).ToString().Equals(KE.K(21370));
            // A stored value that matches neither marker leaves both radios unchecked, which lets
            // the default block below run.
            this.lowerRadioButton.Checked = this.data.GetData(KE.K(17181), KE.K(384017)).ToString().Equals(KE.K(21373));
            // Primary is loaded before secondary so that its handler, if it runs, can enable the
            // secondary box before that box takes its stored state.
            this.primaryCheckBox.Checked = this.data.GetData(KE.K(383986), KE.K(384006)).ToString().Equals(KE.K(19954));
            this.secondaryCheckBox.Checked = this.data.GetData(KE.K(383986), KE.K(383995)).ToString().Equals(KE.K(19954));
            // Unlike the other boxes, this matches any stored value that begins with the marker.
            this.otherCheckBox.Checked = this.data.GetData(KE.K(383975), KE.K(17116)).ToString().StartsWith(KE.K(19954));
            // Setting Text runs AmountTextBox_TextChanged, which parses the text and stores the
            // amount again.
            this.amountTextBox.Text = JD.U(this.data.GetValue(KE.K(17181), KE.K(383962)));
            this.amountCheckBox.Checked = this.data.GetData(KE.K(17181), KE.K(383953)).ToString().Equals(KE.K(19954));
            // The selection is loaded directly. Apart from the dialog, this is the only writer of
            // the read-only box.
            this.selectionTextBox.Text = this.data.GetString(KE.K(17181), KE.K(207623));
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
            {
                this.ApplyLocalizedTexts();
            }
            // When the return holds neither choice, a default is taken from another stored field.
            // Upper is picked on either of two values and lower on anything else. Setting Checked
            // runs the radio handlers, so the default is saved.
            if (!this.upperRadioButton.Checked && !this.lowerRadioButton.Checked)
            {
                string text = this.data.GetString(KE.K(72), KE.K(116550));
                // An empty stored value leaves both radios unchecked, so CZ stays false until the
                // user picks one.
                if (text.Length != 0)
                {
                    // Both radios sit in one group box, so checking one clears the other. When
                    // upper is set to true, the next line assigns a lower value that is already
                    // false and fires nothing.
                    this.upperRadioButton.Checked = (text.Equals(KE.K(87519)) || text.Equals(KE.K(58094)));
                    this.lowerRadioButton.Checked = !this.upperRadioButton.Checked;
                }
            }
        }
        private void SelectButton_Click(object sender, EventArgs e)
        {
            OL dialog = new OL();
            dialog.D = this.selectionTextBox.Text;
            // The stored flag reads as true only when it equals the string written at 601 for a
            // true result.
            dialog.T = this.data.GetString(KE.K(17181), KE.K(384033)).Equals(KE.K(27363));
            // Values are written only on OK. Cancel leaves the stored selection, and the stored
            // flag, as they were.
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.selectionTextBox.Text = dialog.D;
                this.data.SetData(KE.K(17181), KE.K(207623), this.selectionTextBox.Text);
                this.data.SetData(KE.K(17181), KE.K(384024), "");
                // The flag is stored as one of two strings. Only the first reads back as true.
                this.data.SetData(KE.K(17181), KE.K(384033), (object)(dialog.T ? KE.K(27363) : KE.K(33599)));
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // on both OK and Cancel.
            dialog.Dispose();
        }
        private void SelectionTextBox_TextChanged(object sender, EventArgs e)
        {
        }
    }
}

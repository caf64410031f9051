/*
 * A user control with four Yes/No radio pairs, each in its own panel so that the pair excludes
 * itself. Questions 2 and 4 are enabled only while the Yes of question 1 or 3 is selected, and
 * they are cleared otherwise. FZ saves all four answers, XZ restores them and reruns both
 * dependency handlers, and GZ relabels by language. The first two keys are the ones GL and QL also
 * use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
    public class JL : System.Windows.Forms.UserControl, XL
    {
        private TaxEngineManager dataManager = null;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox;
        private Label noteLabel;
        private Label question3Label;
        private Label question2Label;
        private Label question1Label;
        private Panel question4Panel;
        private RadioButton question4NoRadioButton;
        private RadioButton question4YesRadioButton;
        private Panel question3Panel;
        private RadioButton question3NoRadioButton;
        private RadioButton question3YesRadioButton;
        private Panel question2Panel;
        private RadioButton question2NoRadioButton;
        private RadioButton question2YesRadioButton;
        private Panel question1Panel;
        private RadioButton question1NoRadioButton;
        private RadioButton question1YesRadioButton;
        private Label question4Label;
        private TableLayoutPanel tableLayoutPanel;
        public JL(TaxEngineManager dataManager)
        {
            this.InitializeComponent();
            this.dataManager = dataManager;
        }
        /// <summary>
        /// Each answer is stored as KE.K(27363) for Yes, KE.K(33599) for No, or KE.K(19662) when
        /// neither button is selected, as with a cleared dependent question. Questions 1 and 2 go
        /// under KE.K(72), and questions 3 and 4 under KE.K(116).
        /// </summary>
        public void FZ()
        {
            dataManager.SetData(KE.K(72), KE.K(453529), (Object)(question1YesRadioButton.Checked ?
                    KE.K(27363) : question1NoRadioButton.Checked ? KE.K(33599) : KE.K(19662)));

            dataManager.SetData(KE.K(72), KE.K(454346), (Object)(
                    this.question2YesRadioButton.Checked ? KE.K(27363) :
                    this.question2NoRadioButton.Checked ? KE.K(33599) : KE.K(19662)));

            dataManager.SetData(KE.K(116), KE.K(456210), (Object)(
                    question3YesRadioButton.Checked ? KE.K(27363) :
                    question3NoRadioButton.Checked ? KE.K(33599) : KE.K(19662)));

            dataManager.SetData(KE.K(116), KE.K(456219), (Object)(
                    question4YesRadioButton.Checked ? KE.K(27363) :
                    question4NoRadioButton.Checked ? KE.K(33599) : KE.K(19662)));
        }
        /// <summary>
        /// A dependent answer is read only when its parent's stored text starts with KE.K(19954).
        /// Otherwise the parent's No is set from a KE.K(116140) prefix and the dependent pair is
        /// left untouched.
        /// </summary>
        public void XZ()
        {
            string tmp = dataManager.GetData(KE.K(72), KE.K(453529)).ToString();
            if (tmp.StartsWith(KE.K(19954)))
            {
                question1YesRadioButton.Checked = true;
                tmp = dataManager.GetData(KE.K(72), KE.K(454346)).ToString();
                this.question2YesRadioButton.Checked = tmp.StartsWith(KE.K(19954));
                this.question2NoRadioButton.Checked = tmp.StartsWith(KE.K(116140));
            }
            else
                question1NoRadioButton.Checked = tmp.StartsWith(KE.K(116140));
            tmp = dataManager.GetData(KE.K(116), KE.K(456210)).ToString();
            if (tmp.StartsWith(KE.K(19954)))
            {
                question3YesRadioButton.Checked = true;
                tmp = dataManager.GetData(KE.K(116), KE.K(456219)).ToString();
                question4YesRadioButton.Checked = tmp.StartsWith(KE.K(19954));
                question4NoRadioButton.Checked = tmp.StartsWith(KE.K(116140));
            }
            else
                question3NoRadioButton.Checked = tmp.StartsWith(KE.K(116140));
            // Called directly because CheckedChanged fires only when Checked actually changes; if
            // question 1 Yes was already unchecked, nothing else would disable the question 2
            // buttons.
            Question1YesRadioButton_CheckedChanged(null, null);
            Question3YesRadioButton_CheckedChanged(null, null);
        }
        public void GZ()
        {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
            {
                question1Label.Text = KE.K(456230);
                question2Label.Text = KE.K(456337);
                question3Label.Text = KE.K(456434);
                question4Label.Text = KE.K(456547);
                noteLabel.Text = KE.K(456660);
            }
            else
            {
                groupBox.Text = KE.K(19441);
                question1Label.Text = KE.K(456876);
                question2Label.Text = KE.K(456991);
                question3Label.Text = KE.K(457092);
                question4Label.Text = KE.K(457219);
                noteLabel.Text = KE.K(457342);
            }
        }
        /// <summary>
        /// Starts both dependent pairs with neither button selected when the control loads.
        /// </summary>
        private void JL_Load(object sender, EventArgs e)
        {
            question2YesRadioButton.Checked = question2NoRadioButton.Checked = false;
            question4YesRadioButton.Checked = question4NoRadioButton.Checked = false;
        }
        /// <summary>
        /// Wired only to the Yes button. Selecting No unchecks Yes within the same panel, which
        /// raises this event too, so while Yes is off the question 2 pair is cleared and disabled
        /// and FZ saves it as the neither value.
        /// </summary>
        private void Question1YesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!question1YesRadioButton.Checked)
            {
                question2YesRadioButton.Checked = question2NoRadioButton.Checked = false;
            }
            question2YesRadioButton.Enabled = question2NoRadioButton.Enabled = question1YesRadioButton.Checked;
        }
        /// <summary>
        /// Applies the same rule to question 4 under question 3.
        /// </summary>
        private void Question3YesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!question3YesRadioButton.Checked)
            {
                question4YesRadioButton.Checked = question4NoRadioButton.Checked = false;
            }
            question4YesRadioButton.Enabled = question4NoRadioButton.Enabled = question3YesRadioButton.Checked;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Only the question 1 and question 3 Yes buttons get handlers. Labels sit in column 0,
        /// radio panels in the fixed 71-wide column 1, and the note is alone in row 4.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = new System.Windows.Forms.GroupBox();
            tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.noteLabel = new System.Windows.Forms.Label();
            question1YesRadioButton = new System.Windows.Forms.RadioButton();
            question1Panel = new System.Windows.Forms.Panel();
            question1NoRadioButton = new System.Windows.Forms.RadioButton();
            question2Panel = new System.Windows.Forms.Panel();
            question2NoRadioButton = new System.Windows.Forms.RadioButton();
            question2YesRadioButton = new System.Windows.Forms.RadioButton();
            question3Panel = new System.Windows.Forms.Panel();
            question3NoRadioButton = new System.Windows.Forms.RadioButton();
            question3YesRadioButton = new System.Windows.Forms.RadioButton();
            question4Panel = new System.Windows.Forms.Panel();
            question4NoRadioButton = new System.Windows.Forms.RadioButton();
            question4YesRadioButton = new System.Windows.Forms.RadioButton();
            question1Label = new System.Windows.Forms.Label();
            question2Label = new System.Windows.Forms.Label();
            question3Label = new System.Windows.Forms.Label();
            question4Label = new System.Windows.Forms.Label();
            groupBox.SuspendLayout();
            tableLayoutPanel.SuspendLayout();
            this.question1Panel.SuspendLayout();
            this.question2Panel.SuspendLayout();
            this.question3Panel.SuspendLayout();
            this.question4Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            groupBox.Controls.Add(this.tableLayoutPanel);
            groupBox.Font = new System.Drawing.Font(KE.K(12834), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupBox.ForeColor = System.Drawing.Color.Black;
            groupBox.Location = new System.Drawing.Point(9, 50);
            groupBox.Name = KE.K(454142);
            groupBox.Padding = new System.Windows.Forms.Padding(10);
            groupBox.Size = new System.Drawing.Size(638, 257);
            groupBox.TabIndex = 1;
            groupBox.TabStop = false;
            groupBox.Text = KE.K(454175);
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 071.0F));
            tableLayoutPanel.Controls.Add(question4Label, 0, 3);
            tableLayoutPanel.Controls.Add(question3Label, 0, 2);
            tableLayoutPanel.Controls.Add(question2Label, 0, 1);
            tableLayoutPanel.Controls.Add(question1Label, 0, 0);
            tableLayoutPanel.Controls.Add(question4Panel, 1, 3);
            tableLayoutPanel.Controls.Add(question3Panel, 1, 2);
            tableLayoutPanel.Controls.Add(question2Panel, 1, 1);
            tableLayoutPanel.Controls.Add(this.noteLabel, 0, 4);
            tableLayoutPanel.Controls.Add(this.question1Panel, 1, 0);
            tableLayoutPanel.Location = new System.Drawing.Point(3, 20);
            tableLayoutPanel.Name = KE.K(456052);
            tableLayoutPanel.RowCount = 5;
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel.Size = new System.Drawing.Size(622, 227);
            tableLayoutPanel.TabIndex = 1;
            // 
            // noteLabel
            // 
            this.noteLabel.Location = new System.Drawing.Point(3, 171);
            this.noteLabel.Margin = new System.Windows.Forms.Padding(3);
            this.noteLabel.Name = KE.K(457616);
            this.noteLabel.Size = new System.Drawing.Size(479, 56);
            this.noteLabel.TabIndex = 0;
            this.noteLabel.Text = KE.K(456660);
            // 
            // question1YesRadioButton
            // 
            question1YesRadioButton.AutoSize = true;
            question1YesRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            question1YesRadioButton.Location = new System.Drawing.Point(3, 7);
            question1YesRadioButton.Name = KE.K(457643);
            question1YesRadioButton.Size = new System.Drawing.Size(47, 20);
            question1YesRadioButton.TabIndex = 5;
            question1YesRadioButton.TabStop = true;
            question1YesRadioButton.Text = KE.K(27363);
            question1YesRadioButton.UseVisualStyleBackColor = false;
            question1YesRadioButton.CheckedChanged += new System.EventHandler(this.Question1YesRadioButton_CheckedChanged);
            // 
            // question1Panel
            // 
            this.question1Panel.Controls.Add(this.question1NoRadioButton);
            this.question1Panel.Controls.Add(question1YesRadioButton);
            this.question1Panel.Location = new System.Drawing.Point(488, 3);
            this.question1Panel.Name = KE.K(52637);
            this.question1Panel.Size = new System.Drawing.Size(131, 36);
            this.question1Panel.TabIndex = 6;
            // 
            // question1NoRadioButton
            // 
            this.question1NoRadioButton.AutoSize = true;
            this.question1NoRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.question1NoRadioButton.Location = new System.Drawing.Point(81, 7);
            this.question1NoRadioButton.Name = KE.K(457672);
            this.question1NoRadioButton.Size = new System.Drawing.Size(41, 20);
            this.question1NoRadioButton.TabIndex = 6;
            this.question1NoRadioButton.TabStop = true;
            this.question1NoRadioButton.Text = KE.K(33599);
            this.question1NoRadioButton.UseVisualStyleBackColor = false;
            // 
            // question2Panel
            // 
            this.question2Panel.Controls.Add(this.question2NoRadioButton);
            this.question2Panel.Controls.Add(this.question2YesRadioButton);
            this.question2Panel.Location = new System.Drawing.Point(488, 45);
            this.question2Panel.Name = KE.K(457699);
            this.question2Panel.Size = new System.Drawing.Size(131, 36);
            this.question2Panel.TabIndex = 7;
            // 
            // question2NoRadioButton
            // 
            this.question2NoRadioButton.AutoSize = true;
            this.question2NoRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.question2NoRadioButton.Location = new System.Drawing.Point(81, 7);
            this.question2NoRadioButton.Name = KE.K(457712);
            this.question2NoRadioButton.Size = new System.Drawing.Size(41, 20);
            this.question2NoRadioButton.TabIndex = 6;
            this.question2NoRadioButton.TabStop = true;
            this.question2NoRadioButton.Text = KE.K(33599);
            this.question2NoRadioButton.UseVisualStyleBackColor = false;
            // 
            // question2YesRadioButton
            // 
            this.question2YesRadioButton.AutoSize = true;
            this.question2YesRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.question2YesRadioButton.Location = new System.Drawing.Point(3, 7);
            this.question2YesRadioButton.Name = KE.K(457739);
            this.question2YesRadioButton.Size = new System.Drawing.Size(47, 20);
            this.question2YesRadioButton.TabIndex = 5;
            this.question2YesRadioButton.TabStop = true;
            this.question2YesRadioButton.Text = KE.K(27363);
            this.question2YesRadioButton.UseVisualStyleBackColor = false;
            // 
            // question3Panel
            // 
            this.question3Panel.Controls.Add(this.question3NoRadioButton);
            this.question3Panel.Controls.Add(this.question3YesRadioButton);
            this.question3Panel.Location = new System.Drawing.Point(488, 87);
            this.question3Panel.Name = KE.K(457768);
            this.question3Panel.Size = new System.Drawing.Size(131, 36);
            this.question3Panel.TabIndex = 7;
            // 
            // question3NoRadioButton
            // 
            this.question3NoRadioButton.AutoSize = true;
            this.question3NoRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.question3NoRadioButton.Location = new System.Drawing.Point(81, 7);
            this.question3NoRadioButton.Name = KE.K(457781);
            this.question3NoRadioButton.Size = new System.Drawing.Size(41, 20);
            this.question3NoRadioButton.TabIndex = 6;
            this.question3NoRadioButton.TabStop = true;
            this.question3NoRadioButton.Text = KE.K(33599);
            this.question3NoRadioButton.UseVisualStyleBackColor = false;
            // 
            // question3YesRadioButton
            // 
            this.question3YesRadioButton.AutoSize = true;
            this.question3YesRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.question3YesRadioButton.Location = new System.Drawing.Point(3, 7);
            this.question3YesRadioButton.Name = KE.K(457806);
            this.question3YesRadioButton.Size = new System.Drawing.Size(47, 20);
            this.question3YesRadioButton.TabIndex = 5;
            this.question3YesRadioButton.TabStop = true;
            this.question3YesRadioButton.Text = KE.K(27363);
            this.question3YesRadioButton.UseVisualStyleBackColor = false;
            this.question3YesRadioButton.CheckedChanged += new System.EventHandler(this.Question3YesRadioButton_CheckedChanged);
            // 
            // question4Panel
            // 
            this.question4Panel.Controls.Add(this.question4NoRadioButton);
            this.question4Panel.Controls.Add(this.question4YesRadioButton);
            this.question4Panel.Location = new System.Drawing.Point(488, 129);
            this.question4Panel.Name = KE.K(457833);
            this.question4Panel.Size = new System.Drawing.Size(131, 36);
            this.question4Panel.TabIndex = 8;
            // 
            // question4NoRadioButton
            // 
            this.question4NoRadioButton.AutoSize = true;
            this.question4NoRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.question4NoRadioButton.Location = new System.Drawing.Point(81, 7);
            this.question4NoRadioButton.Name = KE.K(457846);
            this.question4NoRadioButton.Size = new System.Drawing.Size(41, 20);
            this.question4NoRadioButton.TabIndex = 6;
            this.question4NoRadioButton.TabStop = true;
            this.question4NoRadioButton.Text = KE.K(33599);
            this.question4NoRadioButton.UseVisualStyleBackColor = false;
            // 
            // question4YesRadioButton
            // 
            this.question4YesRadioButton.AutoSize = true;
            this.question4YesRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.question4YesRadioButton.Location = new System.Drawing.Point(3, 7);
            this.question4YesRadioButton.Name = KE.K(457871);
            this.question4YesRadioButton.Size = new System.Drawing.Size(47, 20);
            this.question4YesRadioButton.TabIndex = 5;
            this.question4YesRadioButton.TabStop = true;
            this.question4YesRadioButton.Text = KE.K(27363);
            this.question4YesRadioButton.UseVisualStyleBackColor = false;
            // 
            // question1Label
            // 
            question1Label.Location = new System.Drawing.Point(3, 3);
            question1Label.Margin = new System.Windows.Forms.Padding(3);
            question1Label.Name = KE.K(457898);
            question1Label.Size = new System.Drawing.Size(479, 36);
            question1Label.TabIndex = 9;
            question1Label.Text = KE.K(456230);
            question1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // question2Label
            // 
            question2Label.Location = new System.Drawing.Point(3, 45);
            question2Label.Margin = new System.Windows.Forms.Padding(3);
            question2Label.Name = KE.K(457923);
            question2Label.Size = new System.Drawing.Size(479, 36);
            question2Label.TabIndex = 10;
            question2Label.Text = KE.K(456337);
            question2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // question3Label
            // 
            this.question3Label.Location = new System.Drawing.Point(3, 87);
            this.question3Label.Margin = new System.Windows.Forms.Padding(3);
            this.question3Label.Name = KE.K(457948);
            this.question3Label.Size = new System.Drawing.Size(479, 36);
            this.question3Label.TabIndex = 11;
            this.question3Label.Text = KE.K(456434);
            this.question3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // question4Label
            // 
            question4Label.Location = new System.Drawing.Point(3, 129);
            question4Label.Margin = new System.Windows.Forms.Padding(3);
            question4Label.Name = KE.K(457973);
            question4Label.Size = new System.Drawing.Size(479, 36);
            question4Label.TabIndex = 12;
            question4Label.Text = KE.K(456547);
            question4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // JL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(groupBox);
            this.Name = KE.K(457998);
            this.Size = new System.Drawing.Size(666, 314);
            this.Load += new System.EventHandler(this.JL_Load);
            groupBox.ResumeLayout(false);
            tableLayoutPanel.ResumeLayout(false);
            this.question1Panel.ResumeLayout(false);
            this.question1Panel.PerformLayout();
            this.question2Panel.ResumeLayout(false);
            this.question2Panel.PerformLayout();
            this.question3Panel.ResumeLayout(false);
            this.question3Panel.PerformLayout();
            this.question4Panel.ResumeLayout(false);
            this.question4Panel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

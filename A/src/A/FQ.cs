/*
 * Edits values held in a TaxEngineManager through a WinForms panel. The constructor builds the
 * controls, then loads each stored value into its control. That load raises the change handlers,
 * which write the value straight back through SetData. Three text boxes store numbers converted
 * with JD.N. The check box and the two radio buttons each store one of two KE.K strings. Selecting
 * radioButton1 also shows label5 and linkLabel1. Control texts come from KE.K and are replaced
 * when the language is not English.
 */
namespace A {
    using forms = System.Windows.Forms;

    /// <summary>
    /// Settings panel bound to one TaxEngineManager. Every edit is written to it at once through BU, with no
    /// separate save step.
    /// </summary>
    public class FQ:forms::UserControl {
        /// <summary>
        /// Every handler reads and writes this field. No control value may change before the
        /// constructor assigns it, or a handler would dereference null.
        /// </summary>
        private TaxEngineManager taxData;

        private forms::GroupBox groupBox1;

        private forms::TextBox textBox1;

        private forms::Label label1;

        private forms::GroupBox groupBox2;

        private forms::TextBox textBox2;

        private forms::Label label2;

        private forms::Label label3;

        private forms::GroupBox groupBox3;

        private forms::Label label4;

        private forms::CheckBox checkBox1;

        private forms::GroupBox groupBox4;

        private forms::LinkLabel linkLabel1;

        private forms::Label label5;

        private forms::RadioButton radioButton2;

        private forms::RadioButton radioButton1;

        private forms::Label label6;

        private forms::GroupBox groupBox5;

        private forms::TextBox textBox3;

        private forms::Label label7;

        private System.ComponentModel.Container components;

        public FQ(TaxEngineManager taxData) {
            // This must run first because it creates the controls and wires their handlers.
            // Because of that wiring, the assignments below fire those handlers and write each
            // loaded value straight back.
            InitializeComponent();
            this.taxData = taxData;
            // The stored value is turned into text with JD.U. Setting Text raises
            // textBox1_TextChanged, which converts it back with JD.N and stores it again.
            textBox1.Text = JD.U(this.taxData.GetValue(KE.K(40992), KE.K(329722)));
            textBox2.Text = JD.U(this.taxData.GetValue(KE.K(40992), KE.K(329737)));
            this.textBox3.Text = JD.U(this.taxData.GetValue(KE.K(40992), KE.K(329767)));
            // If the stored state is unchecked, no CheckedChanged is raised, so nothing is written
            // back.
            checkBox1.Checked = this.taxData.IsChecked(KE.K(158897), KE.K(329752));
            // If the stored string matches neither KE.K(27363) nor KE.K(33599), both buttons stay
            // unchecked and no radio handler writes anything.
            radioButton1.Checked = this.taxData.GetString(KE.K(158886), KE.K(273470)).Equals(KE.K(27363));
            // When the stored string is KE.K(33599), radioButton1 is already unchecked. Only
            // radioButton2's handler fires, and it writes KE.K(33599).
            radioButton2.Checked = this.taxData.GetString(KE.K(158886), KE.K(273470)).Equals(KE.K(33599));
            // Setting Checked to false on a button that is already unchecked raises no
            // CheckedChanged, so the visibility is set here. When the button is checked, its
            // handler sets it.
            if(!radioButton1.Checked)
                label5.Visible = linkLabel1.Visible = radioButton1.Checked;
            // This runs last, so translated texts replace the texts set in InitializeComponent.
            ApplyLanguage();
        }

        /// <summary>
        /// Called only from ApplyLanguage. When label5.Text is set twice, the later assignment is
        /// the one that remains.
        /// </summary>
        private void ApplyTranslatedText() {
            groupBox2.Text = KE.K(325611);
            label2.Text = KE.K(325749);
            label3.Text = KE.K(325901);
            label6.Text = KE.K(326107);
            radioButton2.Text = KE.K(36349);
            radioButton1.Text = KE.K(36356);
            label5.Text = KE.K(512);
            groupBox4.Text = KE.K(326301);
            label5.Text = KE.K(326378);
            linkLabel1.Text = KE.K(326702);
            label1.Text = KE.K(326864);
            groupBox1.Text = KE.K(326977);
            groupBox3.Text = KE.K(327056);
            label4.Text = KE.K(327159);
            groupBox5.Text = KE.K(327403);
            label7.Text = KE.K(327502);
        }

        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the panel and every group box while controls are placed, then
        /// resumed at the end. The key filter is attached to textBox1 and textBox2 but not to
        /// textBox3.
        /// </summary>
        private void InitializeComponent() {
            groupBox1 = new forms::GroupBox();
            textBox1 = new forms::TextBox();
            label1 = new forms::Label();
            groupBox2 = new forms::GroupBox();
            textBox2 = new forms::TextBox();
            label2 = new forms::Label();
            label3 = new forms::Label();
            groupBox3 = new forms::GroupBox();
            checkBox1 = new forms::CheckBox();
            label4 = new forms::Label();
            groupBox4 = new forms::GroupBox();
            linkLabel1 = new forms::LinkLabel();
            label5 = new forms::Label();
            radioButton2 = new forms::RadioButton();
            radioButton1 = new forms::RadioButton();
            label6 = new forms::Label();
            groupBox5 = new forms::GroupBox();
            textBox3 = new forms::TextBox();
            label7 = new forms::Label();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(textBox1);
            groupBox1.Controls.Add(label1);
            groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            groupBox1.Font = new System.Drawing.Font(KE.K(12925),9.75F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,(byte)0);
            groupBox1.ForeColor = System.Drawing.Color.Blue;
            groupBox1.Location = new System.Drawing.Point(43,139);
            groupBox1.Name = KE.K(6166);
            groupBox1.Size = new System.Drawing.Size(616,55);
            groupBox1.TabIndex = 5;
            groupBox1.TabStop = false;
            groupBox1.Text = KE.K(327728);
            // 
            // textBox1
            // 
            textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(247)))),((int)(((byte)(135)))));
            textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox1.ForeColor = System.Drawing.Color.Black;
            textBox1.Location = new System.Drawing.Point(496,21);
            textBox1.Name = KE.K(327799);
            textBox1.Size = new System.Drawing.Size(100,22);
            textBox1.TabIndex = 1;
            textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            textBox1.TextChanged += new System.EventHandler(textBox1_TextChanged);
            textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NumericTextBox_KeyPress);
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.SystemColors.Control;
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(16,23);
            label1.Name = KE.K(17921);
            label1.Size = new System.Drawing.Size(472,24);
            label1.TabIndex = 0;
            label1.Text = KE.K(327822);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(textBox2);
            groupBox2.Controls.Add(label2);
            groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            groupBox2.Font = new System.Drawing.Font(KE.K(12925),9.75F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,(byte)0);
            groupBox2.ForeColor = System.Drawing.Color.Blue;
            groupBox2.Location = new System.Drawing.Point(43,200);
            groupBox2.Name = KE.K(13309);
            groupBox2.Size = new System.Drawing.Size(616,56);
            groupBox2.TabIndex = 4;
            groupBox2.TabStop = false;
            groupBox2.Text = KE.K(327941);
            // 
            // textBox2
            // 
            textBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(247)))),((int)(((byte)(135)))));
            textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox2.ForeColor = System.Drawing.Color.Black;
            textBox2.Location = new System.Drawing.Point(496,21);
            textBox2.Name = KE.K(328040);
            textBox2.Size = new System.Drawing.Size(100,22);
            textBox2.TabIndex = 1;
            textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            textBox2.TextChanged += new System.EventHandler(textBox2_TextChanged);
            textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NumericTextBox_KeyPress);
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.SystemColors.Control;
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Location = new System.Drawing.Point(16,23);
            label2.Name = KE.K(12966);
            label2.Size = new System.Drawing.Size(504,23);
            label2.TabIndex = 0;
            label2.Text = KE.K(328063);
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font(KE.K(12925),9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,(byte)0);
            label3.ForeColor = System.Drawing.Color.Black;
            label3.Location = new System.Drawing.Point(28,413);
            label3.Name = KE.K(17617);
            label3.Size = new System.Drawing.Size(631,42);
            label3.TabIndex = 6;
            label3.Text = KE.K(328164);
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(checkBox1);
            groupBox3.Controls.Add(label4);
            groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            groupBox3.Font = new System.Drawing.Font(KE.K(12925),9.75F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,(byte)0);
            groupBox3.ForeColor = System.Drawing.Color.Blue;
            groupBox3.Location = new System.Drawing.Point(43,13);
            groupBox3.Name = KE.K(13523);
            groupBox3.Size = new System.Drawing.Size(616,61);
            groupBox3.TabIndex = 7;
            groupBox3.TabStop = false;
            groupBox3.Text = KE.K(328342);
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(247)))),((int)(((byte)(135)))));
            checkBox1.ForeColor = System.Drawing.Color.Black;
            checkBox1.Location = new System.Drawing.Point(581,25);
            checkBox1.Name = KE.K(40557);
            checkBox1.Size = new System.Drawing.Size(30,20);
            checkBox1.TabIndex = 1;
            checkBox1.Text = KE.K(19719);
            checkBox1.UseVisualStyleBackColor = false;
            checkBox1.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
            // 
            // label4
            // 
            label4.BackColor = System.Drawing.SystemColors.Control;
            label4.ForeColor = System.Drawing.Color.Black;
            label4.Location = new System.Drawing.Point(16,18);
            label4.Name = KE.K(18042);
            label4.Size = new System.Drawing.Size(541,35);
            label4.TabIndex = 0;
            label4.Text = KE.K(328399);
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(linkLabel1);
            groupBox4.Controls.Add(label5);
            groupBox4.Controls.Add(radioButton2);
            groupBox4.Controls.Add(radioButton1);
            groupBox4.Controls.Add(label6);
            groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            groupBox4.Font = new System.Drawing.Font(KE.K(12925),9.75F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,(byte)0);
            groupBox4.ForeColor = System.Drawing.Color.Blue;
            groupBox4.Location = new System.Drawing.Point(43,262);
            groupBox4.Name = KE.K(13662);
            groupBox4.Size = new System.Drawing.Size(616,125);
            groupBox4.TabIndex = 5;
            groupBox4.TabStop = false;
            groupBox4.Text = KE.K(328603);
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new System.Drawing.Point(16,99);
            linkLabel1.Name = KE.K(328666);
            linkLabel1.Size = new System.Drawing.Size(507,16);
            linkLabel1.TabIndex = 4;
            linkLabel1.TabStop = true;
            linkLabel1.Text = KE.K(328703);
            linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            // 
            // label5
            // 
            label5.BackColor = System.Drawing.SystemColors.Control;
            label5.ForeColor = System.Drawing.Color.Black;
            label5.Location = new System.Drawing.Point(16,61);
            label5.Name = KE.K(20859);
            label5.Size = new System.Drawing.Size(594,38);
            label5.TabIndex = 3;
            label5.Text = KE.K(328869);
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new System.Drawing.Point(552,21);
            radioButton2.Name = KE.K(329161);
            radioButton2.Size = new System.Drawing.Size(44,20);
            radioButton2.TabIndex = 2;
            radioButton2.TabStop = true;
            radioButton2.Text = KE.K(33599);
            radioButton2.UseVisualStyleBackColor = true;
            radioButton2.CheckedChanged += new System.EventHandler(radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Location = new System.Drawing.Point(496,21);
            radioButton1.Name = KE.K(329182);
            radioButton1.Size = new System.Drawing.Size(50,20);
            radioButton1.TabIndex = 1;
            radioButton1.TabStop = true;
            radioButton1.Text = KE.K(27363);
            radioButton1.UseVisualStyleBackColor = true;
            radioButton1.CheckedChanged += new System.EventHandler(radioButton1_CheckedChanged);
            // 
            // label6
            // 
            label6.BackColor = System.Drawing.SystemColors.Control;
            label6.ForeColor = System.Drawing.Color.Black;
            label6.Location = new System.Drawing.Point(16,23);
            label6.Name = KE.K(17442);
            label6.Size = new System.Drawing.Size(472,38);
            label6.TabIndex = 0;
            label6.Text = KE.K(329205);
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(textBox3);
            groupBox5.Controls.Add(label7);
            groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            groupBox5.Font = new System.Drawing.Font(KE.K(12925),9.75F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,(byte)0);
            groupBox5.ForeColor = System.Drawing.Color.Blue;
            groupBox5.Location = new System.Drawing.Point(43,80);
            groupBox5.Name = KE.K(329377);
            groupBox5.Size = new System.Drawing.Size(616,55);
            groupBox5.TabIndex = 8;
            groupBox5.TabStop = false;
            groupBox5.Text = KE.K(329410);
            // 
            // textBox3
            // 
            textBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(247)))),((int)(((byte)(135)))));
            textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox3.ForeColor = System.Drawing.Color.Black;
            textBox3.Location = new System.Drawing.Point(496,21);
            textBox3.Name = KE.K(329479);
            textBox3.Size = new System.Drawing.Size(100,22);
            textBox3.TabIndex = 1;
            textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            textBox3.TextChanged += new System.EventHandler(textBox3_TextChanged);
            // 
            // label7
            // 
            label7.BackColor = System.Drawing.SystemColors.Control;
            label7.ForeColor = System.Drawing.Color.Black;
            label7.Location = new System.Drawing.Point(16,23);
            label7.Name = KE.K(329506);
            label7.Size = new System.Drawing.Size(490,29);
            label7.TabIndex = 0;
            label7.Text = KE.K(329529);
            // 
            // FQ
            // 
            Controls.Add(groupBox5);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(label3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Name = KE.K(329697);
            Size = new System.Drawing.Size(693,468);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ResumeLayout(false);

        }

        /// <summary>
        /// JD.M gets the current text and the typed character. If it returns false, Handled is set
        /// to true and the key is not entered.
        /// </summary>
        private void NumericTextBox_KeyPress(object sender,forms::KeyPressEventArgs e) {
            forms::TextBox textBox;
            textBox = sender as forms::TextBox;
            if(textBox == null)
                return;
            if(JD.M(textBox.Text,e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// True when the magnitude is at least 0.000001, e.g. 0.0000005 gives false and 0.000001
        /// gives true. NaN gives true.
        /// </summary>
        protected bool IsNonZero(double value) {
            // The comparisons are negated, so NaN, which fails both comparisons, counts as
            // nonzero.
            return !(value > -0.000001) || !(value < 0.000001);
        }

        private void ApplyLanguage() {
            // When TaxApplication.taxFormLanguage equals TaxFormLanguage.English, the texts set in InitializeComponent stay as they are.
            if(TaxApplication.taxFormLanguage == TaxFormLanguage.English)
                return;
            ApplyTranslatedText();
        }

        private void textBox1_TextChanged(object sender,System.EventArgs e) {
            try {
                // An empty box stores 0. Any exception here is caught and ignored, so the user
                // sees no error.
                if(textBox1.Text.Length != 0)
                    this.taxData.SetData(KE.K(40992),KE.K(329722),JD.N(textBox1.Text));
                else
                    this.taxData.SetData(KE.K(40992),KE.K(329722),0d);
            } catch(System.Exception) {
            }
        }

        /// <summary>
        /// Works like textBox1_TextChanged but stores under KE.K(329737). An exception leaves the
        /// previous stored value unchanged.
        /// </summary>
        private void textBox2_TextChanged(object sender,System.EventArgs e) {
            try {
                if(textBox2.Text.Length != 0)
                    this.taxData.SetData(KE.K(40992),KE.K(329737),JD.N(textBox2.Text));
                else
                    this.taxData.SetData(KE.K(40992),KE.K(329737),0d);
            } catch(System.Exception) {
            }
        }

        /// <summary>
        /// Also fires during construction when the stored state is checked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender,System.EventArgs e) {
            try {
                // Unchecked stores KE.K(116140) and checked stores KE.K(19954).
                this.taxData.SetData(KE.K(158897),KE.K(329752),(!checkBox1.Checked)?KE.K(116140):KE.K(19954));
            } catch(System.Exception) {
            }
        }

        private void radioButton1_CheckedChanged(object sender,System.EventArgs e) {
            // A switch raises both radio handlers. Each one writes the value for the new
            // selection, so their order does not matter.
            this.taxData.SetData(KE.K(158886),KE.K(273470),(!radioButton1.Checked)?KE.K(33599):KE.K(27363));
            label5.Visible = linkLabel1.Visible = radioButton1.Checked;
        }

        private void radioButton2_CheckedChanged(object sender,System.EventArgs e) {
            this.taxData.SetData(KE.K(158886),KE.K(273470),(radioButton2.Checked)?KE.K(33599):KE.K(27363));
            // Visibility follows radioButton1 in both handlers.
            label5.Visible = linkLabel1.Visible = radioButton1.Checked;
        }

        /// <summary>
        /// Opens KE.K(34989) when the language is French and KE.K(35531) for any other language.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender,forms::LinkLabelLinkClickedEventArgs e) {
            if(TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                forms::Help.ShowHelp(this,KE.K(34989));
            else
                forms::Help.ShowHelp(this,KE.K(35531));
        }

        /// <summary>
        /// textBox3 has no key filter, so any typed text reaches JD.N. If that throws, the
        /// exception is swallowed and the stored value keeps its previous content.
        /// </summary>
        private void textBox3_TextChanged(object sender,System.EventArgs e) {
            try {
                if(textBox3.Text.Length != 0)
                    this.taxData.SetData(KE.K(40992),KE.K(329767),JD.N(textBox3.Text));
                else
                    this.taxData.SetData(KE.K(40992),KE.K(329767),0d);
            } catch(System.Exception) {
            }
        }
    }
}

/*
 * Edits two Form7619 values held by a TaxEngineManager: a yes/no permission flag and a count. The
 * constructor builds the controls, loads both values, applies the linked-returns rule and then
 * sets the captions. Loading runs the same CheckedChanged and TextChanged handlers that user edits
 * run, so the document is written during construction as well. After that, every edit is written
 * through at once. The flag field is one that XB also reads and writes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace A
{
    /// <summary>
    /// Panel for blank sample booklets on Form7619. It holds a permission flag in Field500026 and a
    /// count in Field383962.
    /// </summary>
    public class FB : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set once in the constructor and used by every handler; it is still null while
        /// InitializeComponent runs.
        /// </summary>
        TaxEngineManager document;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.GroupBox permissionGroupBox;
        private System.Windows.Forms.CheckBox allowedCheckBox;
        private System.Windows.Forms.Label allowedLabel;
        private System.Windows.Forms.TextBox countTextBox;
        private System.Windows.Forms.Label countLabel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FB(TaxEngineManager document)
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();

            // Assigning Checked the value it already holds raises no CheckedChanged, so a flag
            // that does not start with "1" writes nothing on load.
            this.document = document;
            // The flag is read through XF and counts as set when the value starts with "1", so "1"
            // followed by other characters also loads checked. The handler writes back exactly "1"
            // or "0".
            this.allowedCheckBox.Checked = this.document.GetString("Form7619",
                "Field500026").StartsWith("1");
            // Assigning Text raises TextChanged, which parses the text with JD.N and rewrites
            // Field383962 at once.
            this.countTextBox.Text = JD.U(this.document.GetValue("Form7619",
                "Field383962"));
            // This runs after loading so it overrides the stored flag. Without IK the permission
            // is forced on, which raises the handler and writes "1", and the count is locked.
            if(!this.document.IsLinkedReturns)
            {
                // Only the count box is disabled; the checkbox stays enabled, so the user can
                // still clear the forced permission.
                this.countTextBox.Enabled = false;
                // For example, a stored "0" loads unchecked, this line checks it, and the handler
                // stores "1".
                this.allowedCheckBox.Checked = true;
            }
            this.ApplyLanguage();
        }

        /// <summary>
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary>
        /// Sets no Checked or Text on the checkbox or the count box, so no handler fires here while
        /// document is still null.
        /// </summary>
        private void InitializeComponent()
        {
            this.permissionGroupBox = new System.Windows.Forms.GroupBox();
            this.allowedCheckBox = new System.Windows.Forms.CheckBox();
            this.allowedLabel = new System.Windows.Forms.Label();
            this.countTextBox = new System.Windows.Forms.TextBox();
            this.countLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.permissionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // permissionGroupBox
            // 
            this.permissionGroupBox.Controls.Add(this.allowedCheckBox);
            this.permissionGroupBox.Controls.Add(this.allowedLabel);
            this.permissionGroupBox.Controls.Add(this.countTextBox);
            this.permissionGroupBox.Controls.Add(this.countLabel);
            this.permissionGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.permissionGroupBox.ForeColor = System.Drawing.Color.Black;
            this.permissionGroupBox.Location = new System.Drawing.Point(16, 64);
            this.permissionGroupBox.Name = "_GB7619F";
            this.permissionGroupBox.Size = new System.Drawing.Size(584, 128);
            this.permissionGroupBox.TabIndex = 0;
            this.permissionGroupBox.TabStop = false;
            this.permissionGroupBox.Text = "Забрана/позволена работа с празни книжки за образци";
            // 
            // allowedCheckBox
            // 
            this.allowedCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.allowedCheckBox.ForeColor = System.Drawing.Color.Black;
            this.allowedCheckBox.Location = new System.Drawing.Point(440, 24);
            this.allowedCheckBox.Name = "_RB500026";
            this.allowedCheckBox.Size = new System.Drawing.Size(16, 24);
            this.allowedCheckBox.TabIndex = 6;
            this.allowedCheckBox.UseVisualStyleBackColor = false;
            this.allowedCheckBox.CheckedChanged += this.AllowedCheckBox_CheckedChanged;
            // 
            // allowedLabel
            // 
            this.allowedLabel.Location = new System.Drawing.Point(16, 32);
            this.allowedLabel.Name = "_LB7619F1";
            this.allowedLabel.Size = new System.Drawing.Size(416, 23);
            this.allowedLabel.TabIndex = 4;
            this.allowedLabel.Text = "Празни книжки за образци (Да/Не)";
            // 
            // countTextBox
            // 
            this.countTextBox.SetBounds(440, 64, 100, 22);
            this.countTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.countTextBox.ForeColor = System.Drawing.Color.Black;
            this.countTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.countTextBox.Name = "_ST_7619F";
            this.countTextBox.TabIndex = 3;
            this.countTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CountTextBox_KeyPress);
            this.countTextBox.TextChanged += this.CountTextBox_TextChanged;
            // 
            // countLabel
            // 
            this.countLabel.Location = new System.Drawing.Point(16, 64);
            this.countLabel.Name = "_LB7619F";
            this.countLabel.Size = new System.Drawing.Size(408, 48);
            this.countLabel.TabIndex = 2;
            this.countLabel.Text = "Брой на празни книжки за образци, които е разрешено да се отпечатват";
            // 
            // titleLabel
            // 
            this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = System.Drawing.Color.Black;
            this.titleLabel.Location = new System.Drawing.Point(24, 16);
            this.titleLabel.Name = "_L7618_SS_T";
            this.titleLabel.Size = new System.Drawing.Size(568, 48);
            this.titleLabel.TabIndex = 8;
            this.titleLabel.Text = "Заявете дали е разрешено да се работи с празни книжки за образци. Ако е разрешен" +
                "о задължително въведете и броя на празните книжки за образци, които е разрешен" +
                "о да се отпечатват";
            // 
            // FB
            // 
            this.Controls.Add(this.permissionGroupBox);
            this.Controls.Add(this.titleLabel);
            this.Name = "FormF7619A";
            this.Size = new System.Drawing.Size(616, 416);
            this.permissionGroupBox.ResumeLayout(false);
            this.permissionGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Setting Handled to true drops the key that JD.M rejects.
        /// </summary>
        private void CountTextBox_KeyPress(System.Object sender,System.Windows.Forms.KeyPressEventArgs e)
        {
            // A sender that is not a TextBox returns with Handled left false, so the key is kept.
            System.Windows.Forms.TextBox textBox = sender as System.Windows.Forms.TextBox;
            if(textBox == null)
            {
                return;
            }
            if(JD.M(textBox.Text,e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Runs for user clicks and for the constructor's assignments alike; it writes only to the
        /// document and shows no Да/Не text.
        /// </summary>
        private void AllowedCheckBox_CheckedChanged(System.Object sender,System.EventArgs e)
        {
            if(this.allowedCheckBox.Checked == true)
            {
                this.document.SetData("Form7619","Field500026","1");
            }
            else
            {
                this.document.SetData("Form7619","Field500026","0");
            }
        }

        /// <summary>
        /// Empty text stores 0 and does not call JD.N.
        /// </summary>
        private void CountTextBox_TextChanged(System.Object sender,System.EventArgs e)
        {
            // The handler runs on each text change, so typing 12 writes the JD.N result for "1"
            // and then for "12".
            if(this.countTextBox.Text.Length!=0)
            {
                this.document.SetData("Form7619","Field383962",JD.N(this.countTextBox.Text));
            }
            else
            {
                this.document.SetData("Form7619","Field383962",0.0);
            }
        }

        private void ApplyLanguage()
        {
            // Read only when the constructor calls this, so a later language change does not
            // refresh these captions.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
            {
                return;
            }

            // These are the same Bulgarian strings the designer sets, so the non-English path
            // shows the same captions as the designer text.
            this.permissionGroupBox.Text = "Забрана/позволена работа с празни книжки за образци";
            this.allowedLabel.Text = "Празни книжки за образци (Да/Не)";
            this.countLabel.Text = "Брой на празни книжки за образци, които е разрешено да се отпечатват";
            this.titleLabel.Text = "Заявете дали е разрешено да се работи с празни книжки за образци. Ако е разрешено з" +
                "адължително въведете и броя на празните книжки за образци, които е разрешено д" +
                "а се отпечатват";
        }
    }
    // End of class FB
}

/*
 * Shows an integer amount for one slip line as a bold, right-aligned label and, unless read-only,
 * lets the user click it to edit the number in a TextBox. A mouse press on the label or panel
 * calls labelTw_MouseDown, which replaces the label with a TextBox filtered to digits. When that
 * box loses focus, textBoxTw_Leave parses the text, rebuilds the label, stores the amount in _Text
 * and raises OnTwValue. The Value property changes the amount from code without raising the event,
 * and a zero amount is shown as blank.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using ZenleRex;
using A;

namespace ZenleRex
{
    public class TaxAmount : UserControl
    {
        #region Internals
        public delegate void TW(object sender, int tSlipId, int lineNumber, int amount);
        public event TW OnTwValue;
        int _TSlipId;
        int _LineNumber;
        int _Text;
        #endregion
        #region Controls
        private System.Windows.Forms.Panel panelTw;
        private System.Windows.Forms.TextBox textBoxTw;
        private System.Windows.Forms.Label _labelTw;
        private System.ComponentModel.Container components = null;
        #endregion
        #region Constructors / Destructors


        /// <summary>
        /// Read-only boxes get a green label and no mouse handlers, so they never enter edit mode;
        /// editable ones are blue and hook both the label and the panel. For example, val 0 gives
        /// textCheck "" and an empty label, while val 250 shows 250.
        /// </summary>
        public TaxAmount(int taxSlipId, int lineNumber, int val, bool readOnly)
        {
            this._TSlipId = taxSlipId;
            this._LineNumber = lineNumber;
            this._Text = val;
            
            InitializeComponent();
            string textCheck = "";
            if (val != 0)
            {
                textCheck = Convert.ToString(val);
            }
            if (readOnly == true)
            {
                CreateTw(textCheck, true);
                this._labelTw.ForeColor = Color.Green;
            }
            else
            {
                CreateTw(textCheck, false);

                this._labelTw.ForeColor = Color.Blue;
                //event handlers
                this.panelTw.MouseDown += new MouseEventHandler(labelTw_MouseDown);
            }
        }

        bool IsNumber(string e, char ab)
        {
            return (Char.IsDigit(ab) || Char.IsControl(ab));
        }

        
        /// <summary>
        /// Lets through only digits and control characters such as Backspace, so typing 'a', '-' or
        /// '.' is dropped and negative or decimal amounts cannot be typed.
        /// </summary>
        void Tw_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                e.Handled = true;
            }
            if (IsNumber(tb.Text, e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Builds a new label on each call and clears the panel first, which also removes any
        /// TextBox still shown; the MouseDown hook is left off when isLocked is true.
        /// </summary>
        void CreateTw(string aValue, bool isLocked)
        {
            this._labelTw = new System.Windows.Forms.Label();
            this._labelTw.Text = GetTaxText(aValue);
            this._labelTw.Location = new System.Drawing.Point(0, 6);
            this._labelTw.Name = KE.K(524487);
            this._labelTw.Size = new System.Drawing.Size(124, 14);
            this._labelTw.Font = new System.Drawing.Font(KE.K(12925), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTw.TabIndex = 0; // line label
            this._labelTw.TextAlign = ContentAlignment.MiddleRight;
            //event handlers

            if (isLocked == false)
            {
                this._labelTw.MouseDown += new MouseEventHandler(labelTw_MouseDown);
            }
            this.panelTw.Controls.Clear();
            this.panelTw.Controls.Add(this._labelTw);
        }

        public int Value
        {
            // Updates the stored amount and the label only, without raising OnTwValue; setting 0
            // blanks the label and setting 75 shows 75.
            set
            {
                string newValue = "";
                this._Text = value;
                if (value != 0)
                {
                    newValue = Convert.ToString(this._Text);
                }
                if (this._labelTw != null)
                {
                    this._labelTw.Text = GetTaxText(newValue);
                }
            }
            get
            {
                return this._Text;
            }
        }

        /// <summary>
        /// Maps an empty string, or one equal to the resource string compared here, to an empty
        /// display; any other text passes through unchanged.
        /// </summary>
        string GetTaxText(string aValue)
        {
            string sReturnText = aValue;

            if (aValue.Length == 0 || aValue.Equals(KE.K(116584)))
            {
                return "";
            }
            return sReturnText;
        }

        /// <summary>
        /// When the box has text, the label is rebuilt from that text and the number is parsed.
        /// Text that Convert.ToInt32 cannot read, such as 99999999999 which exceeds the int range,
        /// becomes 0, and an empty box also leaves bInt at 0. In every case _Text is set and
        /// subscribers are told, and any exception they throw is swallowed.
        /// </summary>
        void textBoxTw_Leave(object sender, EventArgs e)
        {
            int bInt = 0;
            var tb = sender as TextBox;
            if (tb == null) return;


            if (tb.Text.Length > 0 && tb.Text != "")
            {
                this.panelTw.Controls.Remove(textBoxTw);
                CreateTw(tb.Text, false);
                this._labelTw.ForeColor = System.Drawing.Color.Blue;
                try
                {
                    bInt = Convert.ToInt32(tb.Text);
                }
                catch (Exception ex)
                {
                    bInt = 0;
                }
            }
            this._Text = bInt;
            try
            {
                if (OnTwValue != null)
                {
                    OnTwValue(this, _TSlipId, _LineNumber, bInt);
                }
            }
            catch (Exception exp) { }
        }

        void labelTw_MouseDown(object sender, MouseEventArgs e)
        {
            this.textBoxTw = new System.Windows.Forms.TextBox();
            this.textBoxTw.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxTw.Location = new System.Drawing.Point(3, 6);
            this.textBoxTw.Name = KE.K(524502);
            this.textBoxTw.Size = new System.Drawing.Size(124, 14);
            this.textBoxTw.TabIndex = 0;
            this.textBoxTw.Text = GetTaxText(Convert.ToString(this._Text));
            this.textBoxTw.Font = new System.Drawing.Font(KE.K(12925), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTw.ForeColor = Color.Blue;
            //event handlers
            this.textBoxTw.KeyPress += new KeyPressEventHandler(Tw_KeyPress);
            this.textBoxTw.Leave += new EventHandler(textBoxTw_Leave);
            this.textBoxTw.TextAlign = HorizontalAlignment.Right;
            this.panelTw.Controls.Clear();
            this.panelTw.Controls.Add(this.textBoxTw);
            // Focus makes the later Leave event possible, and SelectAll lets the first keystroke
            // replace the old amount.
            this.textBoxTw.Focus();
            this.textBoxTw.SelectAll();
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
        #endregion
        #region Designer methods
        private void InitializeComponent()
        {
            this.panelTw = new System.Windows.Forms.Panel();
            this.panelTw.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTw
            // 
            this.panelTw.BackColor = System.Drawing.SystemColors.Window;
            this.panelTw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTw.Location = new System.Drawing.Point(0, 0);
            this.panelTw.Name = KE.K(52637);
            this.panelTw.Size = new System.Drawing.Size(140, 31);
            this.panelTw.TabIndex = 0;

            // 
            // TaxAmount
            // 
            this.Controls.Add(this.panelTw);
            this.Name = KE.K(524515);
            this.Size = new System.Drawing.Size(140, 31);
            this.panelTw.ResumeLayout(false);

            this.ResumeLayout(false);

        }

        #endregion


    }
}

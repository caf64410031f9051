/*
 * Shows one true/false entry of a slip line as a bold label, and swaps in a real CheckBox when the
 * user clicks it. The constructor stores the slip id, line number and starting value, then
 * CreateTw builds the label. A mouse press on the label or on the panel replaces the label with a
 * CheckBox. That box's CheckedChanged updates _Value and raises OnTwValue, and its Leave rebuilds
 * the label. _Value is the state both views read, so each new label or box starts from the last
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using ZenleRex;
using A;

namespace ZenleRex
{
    public class CheckBoxDataEntrybox : UserControl
    {
        #region Internals
        /// <summary>
        /// Signature of the change notice: the sender is this control, followed by the slip id and
        /// line number given to the constructor and the new checked state.
        /// </summary>
        public delegate void TW(object sender, int tSlipId, int lineNumber, bool val);
        public event TW OnTwValue;
        int _TSlipId;
        int _LineNumber;
        bool _Value=false;
        #endregion
        #region Controls
        private System.Windows.Forms.CheckBox cb_Val;
        private System.Windows.Forms.Label lbl_Text;
        private System.Windows.Forms.Panel panelTw;
        private System.ComponentModel.Container components = null;
        #endregion
        #region Constructors / Destructors

        /// <summary>
        /// The fields are set before CreateTw runs, because the label text built there is chosen
        /// from _Value.
        /// </summary>
        public CheckBoxDataEntrybox(int taxSlipId, int lineNumber, bool val)
        {
            this._TSlipId = taxSlipId;
            this._LineNumber = lineNumber;
            this._Value = val;

            InitializeComponent();
            CreateTw();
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

        #region Properties
        /// <summary>
        /// Text for both the label and the CheckBox caption, picked from two resource strings by
        /// the current _Value; it is read again after each change of value.
        /// </summary>
        string _Text
        {
            get
            {
                if (_Value)
                {
                    return KE.K(27363);
                }
                else
                {
                    return KE.K(33599);
                }
            }
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Returns the control to its display state: it drops any label or CheckBox from the panel,
        /// then builds a new label whose MouseDown starts editing.
        /// </summary>
        void CreateTw()
        {
            try
            {
                if (lbl_Text != null)
                {
                    if (this.panelTw.Controls.Contains(lbl_Text))
                    {
                        this.panelTw.Controls.Remove(lbl_Text);
                    }
                }
                if (cb_Val != null)
                {
                    if (this.panelTw.Controls.Contains(cb_Val))
                    {
                        this.panelTw.Controls.Remove(cb_Val);
                    }
                }
            }
            catch (Exception ex)
            {
            }

            //label
            this.lbl_Text = new System.Windows.Forms.Label();
            this.lbl_Text.Text = _Text;
            this.lbl_Text.Location = new System.Drawing.Point(0, 6);
            this.lbl_Text.Name = KE.K(524487);
            this.lbl_Text.Size = new System.Drawing.Size(124, 14);
            this.lbl_Text.Font = new System.Drawing.Font(KE.K(12925), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Text.TabIndex = 0;
            // The Parent set here is replaced by the Controls.Add below, which moves the label
            // into the panel.
            this.lbl_Text.Parent = this;
            this.lbl_Text.TextAlign = ContentAlignment.MiddleCenter;
            //event handlers
            this.lbl_Text.MouseDown += new MouseEventHandler(lbl_Text_MouseDown);
            try { this.panelTw.Controls.Clear(); }
            catch (Exception ex) { }
            this.panelTw.Controls.Add(this.lbl_Text);
        }

        /// <summary>
        /// Enters edit mode; it is also wired to the panel's MouseDown, so a press anywhere in the
        /// box opens the CheckBox.
        /// </summary>
        void lbl_Text_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (lbl_Text != null)
                {
                    if (this.panelTw.Controls.Contains(lbl_Text))
                    {
                        this.panelTw.Controls.Remove(lbl_Text);
                    }
                }

                if (cb_Val != null)
                {
                    if (this.panelTw.Controls.Contains(cb_Val))
                    {
                        this.panelTw.Controls.Remove(cb_Val);
                    }
                }
            }
            catch (Exception ex)
            {
            }


            this.cb_Val = new CheckBox();
            this.cb_Val.Location = new System.Drawing.Point(25, 4);
            this.cb_Val.Name = KE.K(40557);
            this.cb_Val.TabIndex = 0;
            this.cb_Val.Parent = this;
            // Checked is set before CheckedChanged is hooked, so loading the current value does
            // not raise OnTwValue.
            this.cb_Val.Checked = _Value;

            this.cb_Val.Leave += new EventHandler(tb_Val_Leave);
            this.cb_Val.CheckedChanged += new EventHandler(tb_Val_CheckedChanged);
            this.cb_Val.Text = _Text;

            try { this.panelTw.Controls.Clear(); }
            catch (Exception ex) { }

            this.panelTw.Controls.Add(this.cb_Val);
            // Focus goes to the CheckBox so that moving focus elsewhere fires Leave and restores
            // the label.
            var bo = this.cb_Val.Focus();
        }
        void tb_Val_Leave(object sender, EventArgs e)
        {
            CreateTw();
        }

        /// <summary>
        /// Stores the new state, refreshes the caption and tells subscribers; an exception thrown
        /// by a subscriber is caught and dropped here.
        /// </summary>
        void tb_Val_CheckedChanged(object sender, EventArgs e)
        {
            if(sender!=null){
                CheckBox cb = sender as CheckBox;
                if (cb == null) return;
                _Value = cb.Checked;
                cb.Text = _Text;
                
                try
                {
                    if (OnTwValue != null)
                    {
                        OnTwValue(this, _TSlipId, _LineNumber, _Value);
                    }
                }
                catch (Exception exp) { }
            }
        }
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
            this.panelTw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Text_MouseDown);
            // 
            // CheckBoxDataEntrybox
            // 
            this.Controls.Add(this.panelTw);
            this.Name = KE.K(524881);
            this.Size = new System.Drawing.Size(140, 31);
            this.panelTw.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #endregion

		
	}
}

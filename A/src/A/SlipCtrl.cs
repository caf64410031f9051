/*
 * Two WinForms pieces that display slip lines. LineTextBox shows one line's text as a bold label
 * in a bordered panel. Unless it was built as the cursor line, a click swaps the label for a
 * borderless TextBox that filters keys by an edit-type string and raises SimpleEditUpdated with
 * the slip id, line number and new text when it loses focus. SlipCtrl owns a hidden refresh button
 * and one current ZD inside a parent control. Its loaders pass a TSlipDefinitions table to
 * BuildSlipUI, which replaces the earlier ZD and resizes the parent. It also listens on the static
 * ZD.M event, maps the received tag to a loader, and unhooks itself when the parent is disposed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Crownwood.Magic.Controls;

namespace A
{
	/// <summary>
	/// Summary description for LineTextBox. 
	/// Control socket for XtraSlip lines
	/// </summary>
    public class LineTextBox : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Subscribers get this control as sender, the slip id and line number fixed at
        /// construction, and the edit box text as it stood when focus left it.
        /// </summary>
        public delegate void SimpleEditHandler(object sender, int tSlipId, int lineNumber, string txt);
        public event SimpleEditHandler SimpleEditUpdated;

        #region members
        // Members
        private int tSlipId;
        /// <summary>
        /// Copied from the constructor and sent back unchanged in SimpleEditUpdated; nothing in
        /// this class alters it.
        /// </summary>
        private int lineNumber;
        /// <summary>
        /// Shown in the label and preloaded into each new edit box. An edit reported through
        /// SimpleEditUpdated does not change it, so a later edit box starts from the old text
        /// unless the owner writes the new one back through Txt.
        /// </summary>
        private string txt;
        /// <summary>
        /// Serves both as a length limit and as a format selector in OnKeyPress. Its length caps
        /// the character count, and its leading prefix picks the letter or digit rule; an empty
        /// string lifts every limit.
        /// </summary>
        private string editType;

        private System.Windows.Forms.Panel containerPanel;
        /// <summary>
        /// Recreated on every click that opens editing, so it holds only the most recent edit box.
        /// </summary>
        private System.Windows.Forms.TextBox txt_;
        private System.Windows.Forms.Label labelControl;
        private System.ComponentModel.Container components = null;
        #endregion

        /// <summary>
        /// With isCursor true the line is green and read-only, because the constructor returns
        /// before wiring the panel click and LoadLabel skips the label click. Otherwise it is blue,
        /// and a click on either the panel or the label opens an edit box.
        /// </summary>
        public LineTextBox(int tSlipId, int lineNumber, 
            string txt, string editType, bool isCursor)
        {
            this.tSlipId = tSlipId;
            this.lineNumber = lineNumber;
            this.txt = txt;
            this.editType = editType;
            // Must run before LoadLabel, which adds the label into containerPanel; the panel is
            // only created here, so swapping the order would reach a null panel.
            InitializeComponent();
            string displayedText = (txt);
            if (isCursor)
            {
                this.LoadLabel(displayedText, true);
                this.labelControl.ForeColor = Color.Green;
                return;
            }
            this.LoadLabel(displayedText, false);
            this.labelControl.ForeColor = Color.Blue;
            this.containerPanel.MouseDown 
                += new System.Windows.Forms.MouseEventHandler(OnContainerPanelMouseDown);
        }

        // Preset label value
        private void LoadLabel(string txt, bool isCursor)
        {
            // A fresh label is built on each call and the panel is cleared first, so whatever it
            // held, including an open edit box, is dropped and only this label remains. Size and
            // bold 9-point font match the edit box built on click.
            this.labelControl = new System.Windows.Forms.Label();
            // 
            // labelControl
            // 
            this.labelControl.Text = txt;
            this.labelControl.Location = new System.Drawing.Point(0, 6);
            this.labelControl.Name = KE.K(524487);
            this.labelControl.Size = new System.Drawing.Size(124, 14);
            labelControl.Font = new Font( KE.K(12925), 9.0F,  FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.labelControl.TabIndex = 0;
            this.labelControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            if (!isCursor)
            {
                this.labelControl.MouseDown += new System.Windows.Forms.MouseEventHandler(OnContainerPanelMouseDown);
            }

            this.containerPanel.Controls.Clear();
            this.containerPanel.Controls.Add(this.labelControl);
        }

        public string Txt
        {
            get { return txt; }
            // While an edit box has replaced the label, this changes the stored text and the
            // detached label, not what the box shows; the next edit box opens with the new value.
            set 
            { 
                txt = value;
                this.labelControl.Text = txt;
            }
        }

        /// <summary>
        /// Runs on the edit box's Leave event, so it fires once when focus moves away, not on each
        /// keystroke. Anything a subscriber throws is caught and discarded, so a failing handler
        /// does not interrupt the focus change.
        /// </summary>
        private void OnUpdate(Object sender, System.EventArgs e)
        {
            TextBox txtCtrl = sender as TextBox;
            if (txtCtrl == null) { return; }

            string result = txtCtrl.Text;

            try
            {
                // With no subscribers the edit goes nowhere, and the stored txt is not updated
                // here either.
                if (SimpleEditUpdated != null)
                {
                    SimpleEditUpdated(this, tSlipId, lineNumber, result);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Accepts or refuses each character by setting e.Handled before it reaches the box.
        /// Control characters such as Backspace pass every rule. Length is measured on the whole
        /// current text, not on the caret position or the selection.
        /// </summary>
        private void OnKeyPress(Object sender, KeyPressEventArgs e)
        {
            TextBox txtCtrl = sender as TextBox;
            if (txtCtrl == null) { e.Handled = true; }
            if (editType.Length == 0) { e.Handled = false; return; }
            // Length cap from editType: with a 6-character editType, a sixth character is accepted
            // while the text is 5 long and a seventh is refused. Because the whole text counts, a
            // full-length text that is entirely selected still refuses printable keys until
            // Backspace shortens it.
            if (txtCtrl.Text.Length >= editType.Length && !char.IsControl(e.KeyChar)) { e.Handled = true; return; }
            // Two-letters-then-digits rule. Position is judged by the current text length, so once
            // the text is "AB" any further printable key must be a digit, even with the caret at
            // the start.
            if ( editType.StartsWith( KE.K( 524968 ) ) )
            {
                if ( txtCtrl.Text.Length < 2 )
                {
                    if ( !Char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar) )
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (txtCtrl.Text.Length >= 2)
                {
                    if (!Char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }    
            else if ( editType.StartsWith( KE.K(116140) ) )
            {
                if (!Char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Replaces the label with a new borderless TextBox showing the stored txt in the same blue
        /// bold style. It wires Leave to OnUpdate and KeyPress to OnKeyPress, then focuses the box
        /// and selects all, so the first key typed replaces the old text, subject to OnKeyPress's
        /// length rule.
        /// </summary>
        private void OnContainerPanelMouseDown(Object sender, MouseEventArgs e)
        {
            txt_ = new System.Windows.Forms.TextBox();
            // 
            // txt_
            // 
            txt_.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txt_.Location = new System.Drawing.Point(3, 6);
            txt_.Name = KE.K(524502);
            txt_.Size = new System.Drawing.Size(124, 14);
            txt_.TabIndex = 0;
            txt_.Text = txt;
            txt_.Font = new Font( KE.K( 12925 ), 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            txt_.ForeColor = Color.Blue;
            txt_.Leave += new System.EventHandler(this.OnUpdate);
            txt_.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            txt_.TextAlign = HorizontalAlignment.Left;

            // Clearing removes the label, so the panel holds only the edit box until LoadLabel
            // runs again.
            this.containerPanel.Controls.Clear();
            this.containerPanel.Controls.Add(txt_);
            bool focusOk = txt_.Focus();
            txt_.SelectAll();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer
            // path.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.containerPanel = new System.Windows.Forms.Panel();
            this.containerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.containerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.containerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.containerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerPanel.Location = new System.Drawing.Point(0, 0);
            this.containerPanel.Name = KE.K( 52637 );
            this.containerPanel.Size = new System.Drawing.Size(140, 31);
            this.containerPanel.TabIndex = 0;
            this.Controls.Add(this.containerPanel);
            // 
            // LineTextBox
            // 
            this.Name = KE.K( 524515 );
            this.Size = new System.Drawing.Size(140, 31);
            this.containerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }

	/// <summary>
	/// Summary description for SlipCtrl.
	/// Container for XtraSlip Lines of various XtraSlip types
	/// </summary>
    public class SlipCtrl
    {
        #region members
        // Container controls
        ZD slipUI;
        /// <summary>
        /// Starts hidden; BuildSlipUI shows it only when the current engine manager reports linked
        /// returns and the loader asked for a button, as T5 and LoadT3 do.
        /// </summary>
        GlassButton cmdRefresh;

        /// <summary>
        /// Hosts both the refresh button and the current ZD; every BuildSlipUI call resets its
        /// height.
        /// </summary>
        private Control ParentCtrl;
        #endregion members

        // Constructor
        public SlipCtrl(TaxEngineManager aForm, Control tCtrl)
        {
            ParentCtrl = tCtrl;
            #region cmdRefresh
            this.cmdRefresh = new Crownwood.Magic.Controls.GlassButton();
            this.cmdRefresh.BackColor = Color.Gray;
            this.cmdRefresh.Font = new Font( KE.K( 12925 ), 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0 );
            this.cmdRefresh.ForeColor = System.Drawing.Color.Black;
            this.cmdRefresh.GlowColor = System.Drawing.Color.Red;
            this.cmdRefresh.Name = KE.K( 525176 );
            this.cmdRefresh.Size = new System.Drawing.Size( 350, 24 );
            this.cmdRefresh.TextAlign = ContentAlignment.MiddleCenter;
            // The language is read once here, so a later change of TaxApplication.taxFormLanguage
            // does not relabel an existing button.
            this.cmdRefresh.Text = TaxApplication.taxFormLanguage != TaxFormLanguage.French
                ? KE.K( 525209 ) : KE.K( 525286 );
            this.cmdRefresh.Tag = 0;
            this.cmdRefresh.Click += new System.EventHandler(this.RefreshClick);
            this.cmdRefresh.Visible = false;
            tCtrl.Controls.Add(this.cmdRefresh);
            #endregion cmdRefresh
            #region Events
            // ZD.M is static, so it keeps a reference to this SlipCtrl until the parent control
            // is disposed, when the handler is removed again.
            ZD.M += new ZD.VD(OnPopulateSlipEvent);
            tCtrl.Disposed += new System.EventHandler(this.OnParentDisposed);
            #endregion
        }

        #region Size And Position
        // Layout management
        private static Point StandardSlipSize = new Point(0, 0);
        #endregion

        #region Properties
        public string Txt
        {
            get
            {
                // Gives an empty string rather than null before any slip is built or after
                // ClearXtraSlipTemplate; Tag below follows the same rule.
                if (slipUI == null) { return ""; }
                return slipUI.WZ;
            }
        }

        public string Tag
        {
            get
            {
                if (slipUI == null) { return ""; }
                return slipUI.VK;
            }
        }

        /// <summary>
        /// This reads TaxApplication.PK, not the TaxEngineManager handed to the constructor.
        /// </summary>
        private TaxEngineManager Form
        {
            get
            {
                // Resolved on each access, so every build uses whichever engine manager is current
                // at that moment.
                return TaxApplication.CurrentEngineManager;
            }
        }
        #endregion

        #region Utilities
        /// <summary>
        /// Overload for loaders that never show the refresh button.
        /// </summary>
        private void BuildSlipUI(string[,] slipProperties)
        {
            this.BuildSlipUI(slipProperties, false);
        }

        /// <summary>
        /// Rebuild sequence: take ZD children off the parent, decide button visibility and the
        /// slip's start point, create a new ZD, and call BZ with the engine manager, table, start
        /// point, parent height and a French flag. The parent height is then set from BZ's result.
        /// Layout is suspended throughout, so the parent lays out once at ResumeLayout.
        /// </summary>
        private void BuildSlipUI(string[,] slipProperties, bool withButton)
        {
            Point SPoint = StandardSlipSize;
            ParentCtrl.SuspendLayout();
            foreach (Object control in ParentCtrl.Controls)
            {
                // Only ZD children are removed and disposed; the refresh button and any other
                // controls stay in the parent.
                ZD tSlipUI = control as ZD;
                if (tSlipUI != null)
                {
                    // Clean up
                    ParentCtrl.Controls.Remove(tSlipUI);
                    tSlipUI.Dispose();
                }
            }
            // The button only applies in linked-returns mode; otherwise it is hidden even when
            // withButton is true.
            if (this.Form.IsLinkedReturns)
            {
                this.cmdRefresh.Visible = withButton;
                if (withButton)
                {
                    this.cmdRefresh.Location =
                        new System.Drawing.Point(StandardSlipSize.X, StandardSlipSize.Y);
                    // Worked example: with the origin at (0,0) the button sits at (0,0) and, being
                    // 24 high, the slip starts at (0,30), leaving a 6-pixel gap.
                    SPoint = new System.Drawing.Point
                        (StandardSlipSize.X, StandardSlipSize.Y + 30);
                }
            }
            else
            {
                this.cmdRefresh.Visible = false;
            }
            // Replacing slipUI here makes Txt, Tag and RefreshVisible act on the new instance from
            // now on.
            slipUI = new ZD();
            int newHeight = slipUI.BZ(this.Form, slipProperties,
                SPoint, ParentCtrl.Size.Height,
                TaxApplication.taxFormLanguage == TaxFormLanguage.French);
            // Height becomes BZ's return value plus 200, and the width is kept; a return of 600
            // gives a parent 800 high.
            ParentCtrl.Size = new Size(ParentCtrl.Size.Width,
                newHeight + 200);
            ParentCtrl.Controls.Add(slipUI);
            ParentCtrl.ResumeLayout();
        }
        #endregion

        #region create new XtraSlip  event handlers/button click events
        private void OnParentDisposed(object sender, EventArgs e)
        {
            // Removal works with a newly built delegate because delegates compare equal by target
            // and method, so this matches the one added in the constructor.
            ZD.M -= new ZD.VD(OnPopulateSlipEvent);
        }

        /// <summary>
        /// Maps the tag received through ZD.M to a loader, always passing true so the shared origin
        /// is kept. A tag that matches none of the keys falls back to the T4 layout.
        /// </summary>
        private void OnPopulateSlipEvent(string slipIUDTag, int tSlipId) 
        {
            if (slipIUDTag == KE.K( 16992 )) { this.T4(true); }
            else if (slipIUDTag == KE.K( 17010 )) { this.T4a(true); }
            else if (slipIUDTag == KE.K( 104735 )) { this.LoadT4E(true); }
            else if (slipIUDTag == KE.K( 271565 )) { this.T4rap(true); }
            else if (slipIUDTag == KE.K( 104753 )) { this.LoadT4rif(true); }
            else if (slipIUDTag == KE.K( 272916 )) { this.T4arca(true); }
            else if (slipIUDTag == KE.K( 524973 )) { this.T4PS(true); }
            else if (slipIUDTag == KE.K( 104723 )) { this.LoadT3(true); }
            else if (slipIUDTag == KE.K( 104803 )) { this.T5(true); }
            else if (slipIUDTag == KE.K( 104808 )) { this.T5007(true); }
            else if (slipIUDTag == KE.K( 104819 )) { this.LoadT5008(true); }
            else { this.T4(true); }
        }

        /// <summary>
        /// Only informs the user: one of two messages, picked by the static ZD.Z flag, in an OK
        /// dialog; nothing is rebuilt here.
        /// </summary>
        private void RefreshClick(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(ZD.Z
                ? KE.K( 525087 ) : KE.K( 524982 ),
                KE.K( 34970 ), MessageBoxButtons.OK, 
                MessageBoxIcon.Asterisk);
        }
        #endregion

        #region Public
        // Refresh button enable/disable
        public bool RefreshVisible
        {
            // Forwards to ZK on the current ZD; with no slip built, the value is dropped rather
            // than kept for the next build.
            set
            {
                if ( slipUI != null)
                {
                    slipUI.ZK(value);
                }
            }
        }
        /// <summary>
        /// Detaches the current ZD from the parent without disposing it and nulls slipUI. Txt and
        /// Tag then return "", and RefreshVisible does nothing until a loader runs again.
        /// </summary>
        public void ClearXtraSlipTemplate()
        {
            if (slipUI != null)
                ParentCtrl.Controls.Remove(this.slipUI);
            this.slipUI = null;
        }

        /// <summary>
        /// Pattern shared by the loaders below: save the static origin, zero it when V is false,
        /// build, then restore it. Because the origin is static and shared, the restore keeps a
        /// V=false build from shifting slips built later by any SlipCtrl.
        /// </summary>
        public void T4(bool V)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T4Def);
            SlipCtrl.StandardSlipSize = thisPoint;
        }

        public void T4a(bool V)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T4ADef);
            SlipCtrl.StandardSlipSize = thisPoint;
        }

        public void LoadT4E(bool V)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T4EDef);
            SlipCtrl.StandardSlipSize = thisPoint;
        }

        public void LoadT4arsp(bool V)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T4RSPDef);
            SlipCtrl.StandardSlipSize = thisPoint;
        }

        public void LoadT4rif(bool V)
        {
            Point thisPoint = StandardSlipSize;
            if ( ! V) { StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T4RIFDef);
            StandardSlipSize = thisPoint;
        }

        public void T4PS(bool V)
        {
            Point thisPoint = StandardSlipSize;
            if ( ! V) { StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T4PSDef);
            StandardSlipSize = thisPoint;
        }

        public void LoadT4AOAS(bool V)
        {
            Point thisPoint = StandardSlipSize;
            if ( ! V) { StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T4AOASDef);
            StandardSlipSize = thisPoint;
        }

        public void T4rap(bool V)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T4APDef);
            SlipCtrl.StandardSlipSize = thisPoint;
        }

        /// <summary>
        /// Asks BuildSlipUI for the refresh button, which appears only in linked-returns mode.
        /// </summary>
        public void T5(bool V)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T5Def, true);
            SlipCtrl.StandardSlipSize = thisPoint;
        }

        public void T5006(bool V)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V ) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T5006Def);
            SlipCtrl.StandardSlipSize = thisPoint;
        }

        public void T5007(bool V)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T5007Def);
            SlipCtrl.StandardSlipSize = thisPoint;
        }
        
        public void T10(bool V)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T10Def);
            SlipCtrl.StandardSlipSize = thisPoint;
        }
        
        public void LoadT2202(bool V)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T2202Def);
            SlipCtrl.StandardSlipSize = thisPoint;
        }
        
        public void T4arca(bool V)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T4ARCA);
            SlipCtrl.StandardSlipSize = thisPoint;
        }


        public void LoadT5008(bool V)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T5008Def);
            SlipCtrl.StandardSlipSize = thisPoint;
        }

        /// <summary>
        /// Also requests the refresh button, like T5.
        /// </summary>
        public void LoadT3(bool V)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T3Def, true);
            SlipCtrl.StandardSlipSize = thisPoint;
        }

        public void LoadRC62(bool V)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.RC62Def);
            SlipCtrl.StandardSlipSize = thisPoint;
        }


        public void T5013(bool V)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            this.BuildSlipUI(ZenleRex.TSlipDefinitions.T5013Def);
            SlipCtrl.StandardSlipSize = thisPoint;
        }

        /// <summary>
        /// Picks one of the RL or Alimony tables by comparing the id against fixed keys. An id
        /// matching none builds nothing, so the previous slip stays on screen, and the origin is
        /// still restored.
        /// </summary>
        public void SelectProfile(bool V, string xtraSlipID)
        {
            Point thisPoint = SlipCtrl.StandardSlipSize;
            if ( ! V) { SlipCtrl.StandardSlipSize = new Point(0, 0); }
            if (xtraSlipID == KE.K( 104912 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL1Def); }
            else if (xtraSlipID == KE.K( 121413 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL2Def); }
            else if (xtraSlipID == KE.K( 121420 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL3Def); }
            else if (xtraSlipID == KE.K( 121427 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL4Def); }
            else if (xtraSlipID == KE.K( 121434 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL5Def); }
            else if (xtraSlipID == KE.K( 121441 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL6Def); }
            else if (xtraSlipID == KE.K( 190425 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL7Def); }
            else if (xtraSlipID == KE.K( 190432 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL8Def); }
            else if (xtraSlipID == KE.K( 190439 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL10Def); }
            else if (xtraSlipID == KE.K( 121448 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL16Def); }
            else if (xtraSlipID == KE.K( 121457 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL18Def); }
            else if (xtraSlipID == KE.K( 190448 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL19Def); }
            else if (xtraSlipID == KE.K( 190457 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL20Def); }
            else if (xtraSlipID == KE.K( 121466 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL22Def); }
            else if (xtraSlipID == KE.K( 121475 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL25Def); }
            else if (xtraSlipID == KE.K( 190475 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.RL26Def); }
            else if (xtraSlipID == KE.K( 192661 )) { this.BuildSlipUI(ZenleRex.TSlipDefinitions.Alimony); }
            SlipCtrl.StandardSlipSize = thisPoint;
        }

        /// <summary>
        /// Static pass-through to the definition table; it needs no SlipCtrl instance and builds
        /// nothing.
        /// </summary>
        public static string[,] RL1ODef
        {
            get { return ZenleRex.TSlipDefinitions._RL1ODef; }
        } 
        #endregion
    }     
}

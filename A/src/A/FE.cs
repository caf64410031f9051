/*
 * Four WinForms dialogs: a topic help window, a set-password dialog, a password prompt and an
 * about box. Each builds its controls in InitializeComponent, called first from its constructor,
 * and then fills the visible text in its constructor or Load handler from KE.K lookups. A second
 * set of strings is chosen when TaxApplication.taxFormLanguage is French. Callers get results
 * through DialogResult and read-only properties. The OK and Cancel handlers call Hide rather than
 * Close, so the form and its properties stay available after ShowDialog returns.
 */
namespace A {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Topic help window. The section and detail passed to the constructor choose the title and
    /// message when the form loads.
    /// </summary>
    public class HN : Form {
        /// <summary>
        /// Only the constructor sets these, and only HandleLoad reads them, so the text is chosen
        /// once, at the first Load.
        /// </summary>
        private string section;
        private string detail;
        private Label messageLabel;
        private PictureBox iconPictureBox;
        private L buttonBar;
        private Container components;

        /// <summary>
        /// The fields are stored before InitializeComponent runs, and nothing reads them until the
        /// Load event.
        /// </summary>
        public HN(string section, string detail) {
            this.section = section;
            this.detail = detail;
            this.InitializeComponent();
            ShowInTaskbar = false;
            buttonBar.P = true;
        }

        /// <summary>
        /// Child controls in the Controls collection are disposed by the base Form. The components
        /// container is disposed only when it exists.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while properties are set and resumes without a forced layout
        /// pass. BeginInit and EndInit bracket the icon's image setup. The 570x444 client area ends
        /// in a 46-high bar docked at the bottom (398 + 46 = 444). The message label fills the area
        /// from y=39 down to that bar.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HN));
            messageLabel = new Label();
            iconPictureBox = new PictureBox();
            buttonBar = new L();
            ((ISupportInitialize)this.iconPictureBox).BeginInit();
            SuspendLayout();
            messageLabel.BackColor = SystemColors.ControlLightLight;
            messageLabel.Font =
                new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            messageLabel.ForeColor = Color.Black;
            messageLabel.Location = new Point(0, 39);
            messageLabel.Name = KE.K(473799);
            messageLabel.Size = new Size(570, 356);
            messageLabel.TabIndex = 0;
            iconPictureBox.Image = (Image) resources.GetObject(KE.K(353854));
            iconPictureBox.Location = new Point(12, 3);
            iconPictureBox.Name = KE.K(19418);
            iconPictureBox.Size = new Size(32, 32);
            iconPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            iconPictureBox.TabIndex = 4;
            iconPictureBox.TabStop = false;
            buttonBar.BackColor = Color.DeepSkyBlue;
            buttonBar.BorderStyle = BorderStyle.FixedSingle;
            buttonBar.Dock = DockStyle.Bottom;
            buttonBar.Location = new Point(0, 398);
            buttonBar.Name = KE.K(6283);
            buttonBar.Size = new Size(570, 46);
            buttonBar.TabIndex = 5;
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(570, 444);
            Controls.Add((Control) messageLabel);
            Controls.Add((Control) buttonBar);
            Controls.Add((Control) iconPictureBox);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = KE.K(473820);
            ShowInTaskbar = false;
            Load += HandleLoad;
            ((ISupportInitialize)this.iconPictureBox).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Setting DialogResult on a modal form makes ShowDialog return Cancel. Hide keeps the
        /// instance so the caller can still dispose or reuse it.
        /// </summary>
        private void OnCancel(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        private void ShowMessage1() {
            // Each ShowMessage method sets the title and message together. One pair is used when
            // TaxApplication.taxFormLanguage is TaxFormLanguage.FAS, the other pair in every other case.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) {
                Text = KE.K(473837);
                messageLabel.Text = KE.K(293876);
            } else {
                Text = KE.K(473880);
                messageLabel.Text = KE.K(295373);
            }
        }

        /// <summary>
        /// ShowMessage2 to ShowMessage6 follow the same pattern as ShowMessage1, each with its own
        /// pair of keys. The French branch always sets both the title and the label.
        /// </summary>
        private void ShowMessage2() {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) {
                Text = KE.K(296547);
                messageLabel.Text = KE.K(296578);
            } else {
                Text = KE.K(297846);
                messageLabel.Text = KE.K(473911);
            }
        }

        private void ShowMessage3() {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) {
                Text = KE.K(299941);
                messageLabel.Text = KE.K(299970);
            } else {
                Text = KE.K(300836);
                messageLabel.Text = KE.K(300855);
            }
        }

        private void ShowMessage4() {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) {
                Text = KE.K(301511);
                messageLabel.Text = KE.K(475987);
            } else {
                Text = KE.K(302154);
                messageLabel.Text = KE.K(302187);
            }
        }

        private void ShowMessage5() {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) {
                Text = KE.K(302911);
                messageLabel.Text = KE.K(302988);
            } else {
                Text = KE.K(303514);
                messageLabel.Text = KE.K(303573);
            }
        }

        private void ShowMessage6() {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) {
                Text = KE.K(304053);
                messageLabel.Text = KE.K(304140);
            } else {
                Text = KE.K(304486);
                messageLabel.Text = KE.K(304549);
            }
        }

        /// <summary>
        /// A section that matches no key leaves the title and message as the designer set them. The
        /// first section shows text only when detail also matches.
        /// </summary>
        private void HandleLoad(object sender, EventArgs e) {
            // Sections are tested from top to bottom with string equality, so at most one
            // ShowMessage method runs per load. For example, a section equal to KE.K(41396) runs
            // ShowMessage3, whatever the detail is.
            if (section == KE.K(116)) {
                if (detail == KE.K(304899)) {
                    ShowMessage1();
                }
            } else if (section == KE.K(168794)) {
                ShowMessage2();
            } else if (section == KE.K(41396)) {
                ShowMessage3();
            } else if (section == KE.K(41473)) {
                ShowMessage4();
            } else if (section == KE.K(40992)) {
                ShowMessage5();
            } else if (section == KE.K(72)) {
                ShowMessage6();
            }
        }
    }

    /// <summary>
    /// Dialog for setting a password. After it closes, callers read P for the text and C for the
    /// opt-out.
    /// </summary>
    public class EN : Form {
        private GroupBox mainGroupBox;
        private Label infoLabel;
        private PictureBox iconPictureBox;
        private Label introLabel;
        private Label passwordLabel;
        private Label confirmLabel;
        private TextBox passwordTextBox;
        private TextBox confirmTextBox;
        private GroupBox passwordGroupBox;
        private CheckBox noPasswordCheckBox;
        private L buttonBar;
        private MX confirmLine;
        private MX passwordLine;
        private Container components;

        /// <summary>
        /// Both boxes start empty, so OnOk's comparison always begins from a known state.
        /// </summary>
        public EN() {
            InitializeComponent();
            ShowInTaskbar = false;
            passwordTextBox.Text = "";
            confirmTextBox.Text = "";
            buttonBar.B = true;
        }

        /// <summary>
        /// Returns the raw text even when the checkbox is ticked. Callers must test C before they
        /// use P.
        /// </summary>
        public string P => passwordTextBox.Text;

        /// <summary>
        /// Reflects the opt-out box directly. OnOk never reads it, so its meaning is left to the
        /// caller.
        /// </summary>
        public bool C => noPasswordCheckBox.Checked;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Both password boxes mask input with '*' and accept at most 8 characters. They sit inside
        /// passwordGroupBox, so disabling that group in OnNoPasswordCheckedChanged also disables
        /// them and their labels. The opt-out checkbox sits in mainGroupBox instead.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EN));
            mainGroupBox = new GroupBox();
            noPasswordCheckBox = new CheckBox();
            passwordGroupBox = new GroupBox();
            passwordTextBox = new TextBox();
            passwordLabel = new Label();
            confirmTextBox = new TextBox();
            infoLabel = new Label();
            confirmLabel = new Label();
            introLabel = new Label();
            iconPictureBox = new PictureBox();
            buttonBar = new L();
            passwordLine = new MX();
            confirmLine = new MX();
            mainGroupBox.SuspendLayout();
            passwordGroupBox.SuspendLayout();
            ((ISupportInitialize)this.iconPictureBox).BeginInit();
            SuspendLayout();
            mainGroupBox.Controls.Add((Control) noPasswordCheckBox);
            mainGroupBox.Controls.Add((Control) passwordGroupBox);
            mainGroupBox.Controls.Add((Control) introLabel);
            mainGroupBox.Controls.Add((Control) iconPictureBox);
            mainGroupBox.Location = new Point(8, 8);
            mainGroupBox.Name = KE.K(6166);
            mainGroupBox.Size = new Size(456, 240);
            mainGroupBox.TabIndex = 0;
            mainGroupBox.TabStop = false;
            noPasswordCheckBox.AutoSize = true;
            noPasswordCheckBox.BackColor = Color.FromArgb(255, 247, 135);
            noPasswordCheckBox.ForeColor = Color.Black;
            noPasswordCheckBox.Font =
                new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            noPasswordCheckBox.ForeColor = Color.Black;
            noPasswordCheckBox.Location = new Point(32, 88);
            noPasswordCheckBox.Name = KE.K(476565);
            noPasswordCheckBox.Size = new Size(241, 20);
            noPasswordCheckBox.TabIndex = 18;
            noPasswordCheckBox.Text = KE.K(476592);
            noPasswordCheckBox.UseVisualStyleBackColor = false;
            noPasswordCheckBox.CheckedChanged += OnNoPasswordCheckedChanged;
            passwordGroupBox.Controls.Add((Control) confirmLine);
            passwordGroupBox.Controls.Add((Control) passwordLine);
            passwordGroupBox.Controls.Add((Control) passwordTextBox);
            passwordGroupBox.Controls.Add((Control) passwordLabel);
            passwordGroupBox.Controls.Add((Control) confirmTextBox);
            passwordGroupBox.Controls.Add((Control) infoLabel);
            passwordGroupBox.Controls.Add((Control) confirmLabel);
            passwordGroupBox.Font = new Font(KE.K(12925), 9F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            passwordGroupBox.ForeColor = Color.Black;
            passwordGroupBox.Location = new Point(8, 120);
            passwordGroupBox.Name = KE.K(476661);
            passwordGroupBox.Size = new Size(432, 112);
            passwordGroupBox.TabIndex = 17;
            passwordGroupBox.TabStop = false;
            passwordGroupBox.Text = KE.K(476690);
            passwordTextBox.BackColor = Color.FromArgb(255, 247, 135);
            passwordTextBox.ForeColor = Color.Black;
            passwordTextBox.BorderStyle = BorderStyle.FixedSingle;
            passwordTextBox.Location = new Point(288, 48);
            passwordTextBox.MaxLength = 8;
            passwordTextBox.Name = KE.K(476743);
            passwordTextBox.PasswordChar = '*';
            passwordTextBox.Size = new Size(122, 21);
            passwordTextBox.TabIndex = 15;
            passwordLabel.Font = new Font(KE.K(12925), 9.75F,
                FontStyle.Regular, GraphicsUnit.Point, 0);
            passwordLabel.ForeColor = Color.Black;
            passwordLabel.Location = new Point(8, 48);
            passwordLabel.Name = KE.K(476770);
            passwordLabel.Size = new Size(288, 24);
            passwordLabel.TabIndex = 13;
            passwordLabel.Text = KE.K(476799);
            confirmTextBox.BackColor = Color.FromArgb(255, 247, 135);
            confirmTextBox.ForeColor = Color.Black;
            confirmTextBox.BorderStyle = BorderStyle.FixedSingle;
            confirmTextBox.Location = new Point(288, 80);
            confirmTextBox.MaxLength = 8;
            confirmTextBox.Name = KE.K(476846);
            confirmTextBox.PasswordChar = '*';
            confirmTextBox.Size = new Size(122, 21);
            confirmTextBox.TabIndex = 16;
            infoLabel.Font = new Font(KE.K(12925), 9.75F,
                FontStyle.Regular, GraphicsUnit.Point, 0);
            infoLabel.ForeColor = Color.Black;
            infoLabel.Location = new Point(8, 24);
            infoLabel.Name = KE.K(476873);
            infoLabel.Size = new Size(392, 32);
            infoLabel.TabIndex = 0;
            infoLabel.Text = KE.K(476902);
            confirmLabel.Font = new Font(KE.K(12925), 9.75F,
                FontStyle.Regular, GraphicsUnit.Point, 0);
            confirmLabel.ForeColor = Color.Black;
            confirmLabel.Location = new Point(8, 80);
            confirmLabel.Name = KE.K(12966);
            confirmLabel.Size = new Size(280, 24);
            confirmLabel.TabIndex = 14;
            confirmLabel.Text = KE.K(476993);
            introLabel.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            introLabel.ForeColor = Color.Black;
            introLabel.Location = new Point(24, 24);
            introLabel.Name = KE.K(477052);
            introLabel.Size = new Size(424, 56);
            introLabel.TabIndex = 12;
            introLabel.Text = KE.K(477083);
            iconPictureBox.Image = (Image) resources.GetObject(KE.K(353854));
            iconPictureBox.Location = new Point(8, 24);
            iconPictureBox.Name = KE.K(19418);
            iconPictureBox.Size = new Size(16, 16);
            iconPictureBox.TabIndex = 11;
            iconPictureBox.TabStop = false;
            buttonBar.BackColor = Color.DeepSkyBlue;
            buttonBar.BorderStyle = BorderStyle.FixedSingle;
            buttonBar.Dock = DockStyle.Bottom;
            buttonBar.Location = new Point(0, 258);
            buttonBar.Name = KE.K(6283);
            buttonBar.Size = new Size(472, 46);
            buttonBar.TabIndex = 1;
            buttonBar.C += OnOk;
            passwordLine.A = Color.Black;
            passwordLine.Location = new Point(11, 68);
            passwordLine.Name = KE.K(18523);
            passwordLine.Size = new Size(266, 1);
            passwordLine.TabIndex = 17;
            passwordLine.Text = KE.K(18523);
            confirmLine.A = Color.Black;
            confirmLine.Location = new Point(11, 100);
            confirmLine.Name = KE.K(18554);
            confirmLine.Size = new Size(266, 1);
            confirmLine.TabIndex = 18;
            confirmLine.Text = KE.K(18554);
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(472, 304);
            Controls.Add((Control) buttonBar);
            Controls.Add((Control) mainGroupBox);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = KE.K(477447);
            ShowInTaskbar = false;
            Text = KE.K(477476);
            Load += HandleLoad;
            mainGroupBox.ResumeLayout(false);
            mainGroupBox.PerformLayout();
            passwordGroupBox.ResumeLayout(false);
            passwordGroupBox.PerformLayout();
            ((ISupportInitialize)this.iconPictureBox).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// There are three outcomes. For example, "abc" with an empty confirmation takes the first
        /// branch, "abc" with "abd" takes the mismatch branch, and "abc" with "abc" returns OK.
        /// Only a match closes the dialog. The two error branches leave it open.
        /// </summary>
        private void OnOk(object sender, EventArgs e) {
            // A password with an empty confirmation gets its own message, and focus moves to the
            // confirmation box. Both boxes are cleared first, so the user types both again.
            if (passwordTextBox.Text.Length > 0 && confirmTextBox.Text.Length == 0) {
                if (TaxApplication.taxFormLanguage != TaxFormLanguage.French) {
                    DialogResult dialogResult = MessageBox.Show(this,
                        KE.K(477525),
                        KE.K(477592), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                } else {
                    DialogResult dialogResult = MessageBox.Show(this,
                        KE.K(477621),
                        KE.K(170460), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                passwordTextBox.Text = "";
                confirmTextBox.Text = "";
                bool flag = confirmTextBox.Focus();
            } else {
                // Ticking the checkbox does not skip this comparison. Two empty boxes count as
                // equal, so the dialog returns OK with an empty P.
                if (!passwordTextBox.Text.Equals(confirmTextBox.Text)) {
                    if (TaxApplication.taxFormLanguage != TaxFormLanguage.French) {
                        DialogResult dialogResult = MessageBox.Show(this,
                            KE.K(477696),
                            KE.K(170868), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    } else {
                        MessageBox.Show(this, KE.K(477862),
                            KE.K(170460), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    // The mismatch path clears both boxes but, unlike the empty-confirmation path,
                    // leaves focus where it was.
                    passwordTextBox.Text = "";
                    confirmTextBox.Text = "";
                } else {
                    DialogResult = DialogResult.OK;
                    // The form is hidden, not disposed, so P and C stay readable once ShowDialog
                    // returns.
                    Hide();
                }
            }
        }

        private void OnCancel(object sender, EventArgs e) {
            // Clears the text so P returns an empty string after a cancel.
            passwordTextBox.Text = "";
            confirmTextBox.Text = "";
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        /// <summary>
        /// Disables the whole password group. Both boxes keep their text, and that text is still
        /// compared on OK.
        /// </summary>
        private void OnNoPasswordCheckedChanged(object sender, EventArgs e) {
            // Because the checkbox lives outside passwordGroupBox, it stays enabled and can be
            // unticked again to restore the group.
            if (noPasswordCheckBox.Checked) {
                passwordGroupBox.Enabled = false;
            } else {
                passwordGroupBox.Enabled = true;
            }
        }

        /// <summary>
        /// Other languages keep the strings assigned in InitializeComponent, since nothing else
        /// changes them.
        /// </summary>
        private void HandleLoad(object sender, EventArgs e) {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) {
                noPasswordCheckBox.Text = KE.K(478030);
                passwordGroupBox.Text = KE.K(478125);
                confirmLabel.Text = KE.K(478194);
                passwordLabel.Text = KE.K(478275);
                infoLabel.Text = KE.K(478342);
                introLabel.Text = KE.K(478457);
                Text = KE.K(478867);
            }
        }
    }

    /// <summary>
    /// Password prompt. Set L, N and B before the form is shown, because HandleLoad reads the error
    /// text to choose the height.
    /// </summary>
    public class RN : Form {
        private GroupBox mainGroupBox;
        private Label promptLabel;
        private TextBox passwordTextBox;
        private L buttonBar;
        private Label errorLabel;
        private LinkLabel retryLinkLabel;
        private Container components;

        public RN() {
            InitializeComponent();
            ShowInTaskbar = false;
            passwordTextBox.Text = "";
            // The link stays blank unless B supplies text.
            retryLinkLabel.Text = "";
        }

        /// <summary>
        /// L, N and B are write-only and set the label text immediately. If set after Load, the new
        /// text shows, but the height HandleLoad chose from N stays as it was.
        /// </summary>
        public string L {
            set => promptLabel.Text = value;
        }

        public string N {
            set => errorLabel.Text = value;
        }

        public string B {
            set => retryLinkLabel.Text = value;
        }

        /// <summary>
        /// Reads the box at the moment of the call, so after OK or Enter it holds what the user
        /// typed.
        /// </summary>
        public string W => passwordTextBox.Text;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The password box takes at most 12 characters, and Enter is handled through its KeyPress
        /// event. The error label aligns its text to the bottom left of a 56-high area. The retry
        /// link sits below it at y=115.
        /// </summary>
        private void InitializeComponent() {
            mainGroupBox = new GroupBox();
            retryLinkLabel = new LinkLabel();
            errorLabel = new Label();
            passwordTextBox = new TextBox();
            promptLabel = new Label();
            buttonBar = new L();
            mainGroupBox.SuspendLayout();
            SuspendLayout();
            mainGroupBox.Controls.Add((Control) retryLinkLabel);
            mainGroupBox.Controls.Add((Control) errorLabel);
            mainGroupBox.Controls.Add((Control) passwordTextBox);
            mainGroupBox.Controls.Add((Control) promptLabel);
            mainGroupBox.Location = new Point(8, 8);
            mainGroupBox.Name = KE.K(6166);
            mainGroupBox.Size = new Size(590, 138);
            mainGroupBox.TabIndex = 0;
            mainGroupBox.TabStop = false;
            retryLinkLabel.AutoSize = true;
            retryLinkLabel.Location = new Point(6, 115);
            retryLinkLabel.Name = KE.K(32181);
            retryLinkLabel.Size = new Size(76, 13);
            retryLinkLabel.TabIndex = 17;
            retryLinkLabel.TabStop = true;
            retryLinkLabel.Text = KE.K(478948);
            retryLinkLabel.LinkClicked += OnRetryLinkClicked;
            errorLabel.Font = new Font(KE.K(12925), 9.75F,
                FontStyle.Regular, GraphicsUnit.Point, 0);
            errorLabel.ForeColor = Color.Red;
            errorLabel.Location = new Point(9, 54);
            errorLabel.Name = KE.K(33318);
            errorLabel.Size = new Size(575, 56);
            errorLabel.TabIndex = 16;
            errorLabel.TextAlign = ContentAlignment.BottomLeft;
            passwordTextBox.BackColor = Color.FromArgb(255, 247, 135);
            passwordTextBox.ForeColor = Color.Black;
            passwordTextBox.BorderStyle = BorderStyle.FixedSingle;
            passwordTextBox.Location = new Point(440, 16);
            passwordTextBox.MaxLength = 12;
            passwordTextBox.Name = KE.K(476743);
            passwordTextBox.PasswordChar = '*';
            passwordTextBox.Size = new Size(144, 20);
            passwordTextBox.TabIndex = 15;
            passwordTextBox.KeyPress += OnPasswordKeyPress;
            promptLabel.Font = new Font(KE.K(12925), 9.75F,
                FontStyle.Regular, GraphicsUnit.Point, 0);
            promptLabel.ForeColor = Color.Black;
            promptLabel.Location = new Point(6, 16);
            promptLabel.Name = KE.K(476770);
            promptLabel.Size = new Size(409, 38);
            promptLabel.TabIndex = 13;
            promptLabel.Text = KE.K(478977);
            buttonBar.BackColor = Color.DeepSkyBlue;
            buttonBar.BorderStyle = BorderStyle.FixedSingle;
            buttonBar.Dock = DockStyle.Bottom;
            buttonBar.Location = new Point(0, 184);
            buttonBar.Name = KE.K(6283);
            buttonBar.Size = new Size(610, 46);
            buttonBar.TabIndex = 1;
            buttonBar.C += OnOk;
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(610, 230);
            Controls.Add((Control) buttonBar);
            Controls.Add((Control) mainGroupBox);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = KE.K(479100);
            ShowInTaskbar = false;
            Text = KE.K(479123);
            Load += HandleLoad;
            mainGroupBox.ResumeLayout(false);
            mainGroupBox.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Any text is accepted, empty included. Checking the password is left to the caller, which
        /// reads W.
        /// </summary>
        private void OnOk(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            Hide();
        }

        private void OnCancel(object sender, EventArgs e) {
            // Clears the text so W returns an empty string after a cancel.
            passwordTextBox.Text = "";
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        private void HandleLoad(object sender, EventArgs e) {
            // An error of 10 characters or fewer gets the compact height of 134. A longer one gets
            // 222, so the red error label and the link show.
            if (errorLabel.Text.Length <= 10) {
                // Form.Size includes the title bar and borders, so 134 and 222 are outer heights.
                // The width set by the designer is kept.
                Size = new Size(Size.Width, 134);
            } else {
                Size = new Size(Size.Width, 222);
            }

            // Under TaxFormLanguage.FAS the prompt is replaced here, which overwrites any value set through L.
            if (TaxApplication.taxFormLanguage != TaxFormLanguage.French) {
                return;
            }

            promptLabel.Text = KE.K(479164);
            Text = KE.K(479324);
        }

        private void OnPasswordKeyPress(object sender, KeyPressEventArgs e) {
            // Character 13 is Enter, which accepts like OK. OnOk ignores its arguments, so passing
            // null is fine.
            if (e.KeyChar == 13) {
                OnOk(null, null);
            }
        }

        private void OnRetryLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Retry is a third outcome next to OK and Cancel. The caller has to handle it on its
            // own.
            DialogResult = DialogResult.Retry;
            Hide();
        }
    }

    /// <summary>
    /// About box with version details and a website link.
    /// </summary>
    public class VJ : Form {
        private GroupBox mainGroupBox;
        private Label titleLabel;
        private LinkLabel webLinkLabel;
        private RichTextBox descriptionTextBox;
        private Label firstInfoLabel;
        private PictureBox bannerPictureBox;
        private L buttonBar;
        private Label secondInfoLabel;
        private Label runtimeLabel;
        private Label thirdInfoLabel;
        private Container components;

        /// <summary>
        /// The info labels are filled here, before Load. HandleLoad then sets the window title and
        /// runtime line, and in French it also replaces the title label and description.
        /// </summary>
        public VJ() {
            InitializeComponent();
            ShowInTaskbar = false;
            buttonBar.P = true;
            firstInfoLabel.Text = KE.K(481028) + TaxFormProcessor.CurrentVersion;
            // Each label joins a fixed prefix to a value from TaxFormProcessor. Only the prefix depends on
            // TaxApplication.taxFormLanguage.
            if (TaxApplication.taxFormLanguage != TaxFormLanguage.French) {
                firstInfoLabel.Text = KE.K(481028) + TaxFormProcessor.CurrentVersion;
                secondInfoLabel.Text = KE.K(481067) + TaxFormProcessor.BuildNumber;
                thirdInfoLabel.Text = KE.K(481092) + TaxFormProcessor.BuildDate;
            } else {
                firstInfoLabel.Text = KE.K(481121) + TaxFormProcessor.CurrentVersion;
                secondInfoLabel.Text = KE.K(481168) + TaxFormProcessor.BuildNumber;
                thirdInfoLabel.Text = KE.K(481181) + TaxFormProcessor.BuildDate;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// mainGroupBox starts at (-16, 80), so its top edge lies under the 96-high banner at (0,
        /// 0). Earlier additions to Controls come first in z-order, so the banner is drawn over the
        /// group box where the two overlap.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VJ));
            mainGroupBox = new GroupBox();
            thirdInfoLabel = new Label();
            runtimeLabel = new Label();
            firstInfoLabel = new Label();
            descriptionTextBox = new RichTextBox();
            webLinkLabel = new LinkLabel();
            titleLabel = new Label();
            secondInfoLabel = new Label();
            bannerPictureBox = new PictureBox();
            buttonBar = new L();
            mainGroupBox.SuspendLayout();
            ((ISupportInitialize)this.bannerPictureBox).BeginInit();
            SuspendLayout();
            mainGroupBox.Controls.Add((Control) thirdInfoLabel);
            mainGroupBox.Controls.Add((Control) runtimeLabel);
            mainGroupBox.Controls.Add((Control) firstInfoLabel);
            mainGroupBox.Controls.Add((Control) descriptionTextBox);
            mainGroupBox.Controls.Add((Control) webLinkLabel);
            mainGroupBox.Controls.Add((Control) titleLabel);
            mainGroupBox.Controls.Add((Control) secondInfoLabel);
            mainGroupBox.Location = new Point(-16, 80);
            mainGroupBox.Name = KE.K(6166);
            mainGroupBox.Size = new Size(608, 259);
            mainGroupBox.TabIndex = 2;
            mainGroupBox.TabStop = false;
            thirdInfoLabel.Location = new Point(349, 99);
            thirdInfoLabel.Name = KE.K(479383);
            thirdInfoLabel.Size = new Size(231, 22);
            thirdInfoLabel.TabIndex = 6;
            thirdInfoLabel.Text = KE.K(479412);
            runtimeLabel.Location = new Point(40, 99);
            runtimeLabel.Name = KE.K(479447);
            runtimeLabel.Size = new Size(303, 23);
            runtimeLabel.TabIndex = 5;
            runtimeLabel.Text = KE.K(479482);
            firstInfoLabel.Location = new Point(40, 67);
            firstInfoLabel.Name = KE.K(479539);
            firstInfoLabel.Size = new Size(303, 22);
            firstInfoLabel.TabIndex = 3;
            firstInfoLabel.Text = KE.K(479560);
            descriptionTextBox.BackColor = SystemColors.Menu;
            descriptionTextBox.Font =
                new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            descriptionTextBox.Location = new Point(20, 125);
            descriptionTextBox.Name = KE.K(174328);
            descriptionTextBox.Size = new Size(560, 128);
            descriptionTextBox.TabIndex = 2;
            descriptionTextBox.Text = resources.GetString(KE.K(479587));
            webLinkLabel.Location = new Point(456, 34);
            webLinkLabel.Name = KE.K(32181);
            webLinkLabel.Size = new Size(136, 23);
            webLinkLabel.TabIndex = 1;
            webLinkLabel.TabStop = true;
            webLinkLabel.Text = KE.K(479622);
            webLinkLabel.LinkClicked += OnWebLinkClicked;
            titleLabel.Font = new Font(KE.K(12834), 9.75F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(40, 32);
            titleLabel.Name = KE.K(12966);
            titleLabel.Size = new Size(536, 23);
            titleLabel.TabIndex = 0;
            titleLabel.Text = KE.K(479663);
            secondInfoLabel.Location = new Point(349, 67);
            secondInfoLabel.Name = KE.K(479795);
            secondInfoLabel.Size = new Size(227, 22);
            secondInfoLabel.TabIndex = 4;
            secondInfoLabel.Text = KE.K(479812);
            bannerPictureBox.BorderStyle = BorderStyle.Fixed3D;
            bannerPictureBox.Image = (Image) resources.GetObject(KE.K(353854));
            bannerPictureBox.Location = new Point(0, 0);
            bannerPictureBox.Name = KE.K(19418);
            bannerPictureBox.Size = new Size(580, 96);
            bannerPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            bannerPictureBox.TabIndex = 0;
            bannerPictureBox.TabStop = false;
            buttonBar.BackColor = Color.DeepSkyBlue;
            buttonBar.BorderStyle = BorderStyle.FixedSingle;
            buttonBar.Dock = DockStyle.Bottom;
            buttonBar.Location = new Point(0, 345);
            buttonBar.Name = KE.K(6283);
            buttonBar.Size = new Size(576, 46);
            buttonBar.TabIndex = 3;
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(576, 391);
            Controls.Add((Control) buttonBar);
            Controls.Add((Control) bannerPictureBox);
            Controls.Add((Control) mainGroupBox);
            Icon = (Icon) resources.GetObject(KE.K(115583));
            Name = KE.K(479857);
            Text = KE.K(479876);
            Load += HandleLoad;
            mainGroupBox.ResumeLayout(false);
            ((ISupportInitialize)this.bannerPictureBox).EndInit();
            ResumeLayout(false);
        }

        private void OnNothing(object sender, EventArgs e) { }

        private void HandleLoad(object sender, EventArgs e) {
            // Environment.Version is the version of the runtime the program is running on, not the
            // version of the application.
            runtimeLabel.Text = KE.K(479907) +
                     Environment.Version;
            // The title is a prefix, then one of two middle strings picked by ZW.FA, then a fixed
            // suffix. The TaxFormLanguage.FAS branch builds it again with its own prefix.
            Text = KE.K(479944) + (ZW.FA ? KE.K(479977) : KE.K(19719)) +
                   KE.K(28183);
            // Besides rebuilding the title, the French branch replaces the title label and the
            // description that InitializeComponent took from resources.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) {
                Text = KE.K(480000) +
                       (ZW.FA ? KE.K(479977) : KE.K(19719)) +
                       KE.K(28183);
                titleLabel.Text = KE.K(480045);
                descriptionTextBox.Text = KE.K(480177);
            }
        }

        private void OnClose(object sender, EventArgs e) {
            Hide();
        }

        /// <summary>
        /// Any exception from Start is caught and dropped, so a click that cannot open the target
        /// shows nothing to the user.
        /// </summary>
        private void OnWebLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            try {
                // With UseShellExecute the target is opened by whatever the shell has registered
                // for it.
                ProcessStartInfo startInfo = new ProcessStartInfo()
                    {FileName = KE.K(480973), UseShellExecute = true, RedirectStandardOutput = false};
                // Output redirection is off, as Process requires when UseShellExecute is true. The
                // Process object is not kept after Start.
                new Process() {
                    StartInfo = startInfo
                }.Start();
            } catch (Exception) { }
        }
    }
}

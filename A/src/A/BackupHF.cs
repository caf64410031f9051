/*
 * Edits two dates that are kept in the current engine manager's data store, and defines three
 * small data types. HF shows each date as a year text box plus month and day combo boxes. On Load
 * it fills the lists and then selects any stored eight-character value into them. The action
 * panel's C event runs OnAccept, which rebuilds each date string from the controls and writes it
 * back under the same key pair it was read from. RF is a record that can be cleared with N, VX is
 * a set of flags and amounts that T copies, and ZX is a list of RF.
 */
using A;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// The form keeps no date state of its own. The controls hold the values between the read on
    /// load and the write on accept.
    /// </summary>
    public class HF : Form
    {
        private IContainer components;
        /// <summary>
        /// Its C event is wired to OnAccept in InitializeComponent, so it is the only trigger for
        /// saving.
        /// </summary>
        private L actionPanel;
        private GroupBox firstDateGroup;
        private ComboBox firstDayCombo;
        private ComboBox firstMonthCombo;
        private TextBox firstYearText;
        private Label firstYearLabel;
        private Label firstMonthLabel;
        private Label firstDayLabel;
        private Label firstMarkerLabel;
        private GroupBox secondDateGroup;
        private ComboBox secondDayCombo;
        private ComboBox secondMonthCombo;
        private TextBox secondYearText;
        private Label secondYearLabel;
        private Label secondMonthLabel;
        private Label secondDayLabel;
        private Label secondMarkerLabel;
        private Label instructionLabel;
        // This copy reads hidden strings with a second, unused argument; the id still reads as itself.
        static class KE { internal static string K(int id, string unused = null) => A.KE.K(id); }

        /// <summary>
        /// InitializeComponent must run first, because it creates every control and attaches the
        /// Load handler that fills them.
        /// </summary>
        public HF()
        {
            InitializeComponent();
            ShowInTaskbar = false;
        }

        /// <summary>
        /// The array is static and shared by every HF instance, and AddRange copies its entries
        /// into both month combos. It is used when the form language is 0.
        /// </summary>
        internal static object[] PrimaryMonthNames = new object[]
        {
            "", KE.K(142215,""), KE.K(142230,""), KE.K(142247,""), KE.K(142258,""), KE.K(142269,""), KE.K(142276,""), KE.K(142285,""), KE.K(142294,""), KE.K(142307,""), KE.K(142326,""), KE.K(142341,""), KE.K(142358,"")
        };

        /// <summary>
        /// Used for every non-zero form language, with the same index-equals-month layout as the
        /// primary list.
        /// </summary>
        internal static object[] SecondaryMonthNames = new object[]
        {
            "", KE.K(142375,""), KE.K(142390,""), KE.K(142405,""), KE.K(142414,""), KE.K(142425,""), KE.K(142432,""), KE.K(142441,""), KE.K(142456,""), KE.K(142465,""), KE.K(142484,""), KE.K(142499,""), KE.K(142516,"")
        };

        /// <summary>
        /// Both dates use the same first key, and the second key chooses which date is meant.
        /// </summary>
        private static TaxEngineManager DataStore
        {
            get
            {
                // Reads TaxApplication.PK on every access instead of keeping its own reference.
                return TaxApplication.CurrentEngineManager;
            }
        }

        /// <summary>
        /// Example: year 2024, month index 3 and day index 15 give "2024", then the prefix and "3",
        /// then "15". Month 12 and day 31 get no prefix and give "20241231".
        /// </summary>
        private void OnAccept(object sender, System.EventArgs e)
        {
            string text = "";
            // A year that is not exactly four characters, or an unselected month or day, leaves
            // text empty. The empty value is still written, which clears the stored date.
            if (this.firstYearText.Text.Length == 4)
            {
                if (this.firstMonthCombo.SelectedIndex != -1 && this.firstDayCombo.SelectedIndex != -1)
                {
                    // Both month and day combos hold an empty item at index 0, so SelectedIndex
                    // equals the month or day number. Indices under 10 get a prefix so that month
                    // starts at offset 4 and day at offset 6, the positions OnFormLoad reads back.
                    string text2 = (this.firstMonthCombo.SelectedIndex < 10) ? KE.K(116584,"") : "";
                    text2 += Convert.ToString(this.firstMonthCombo.SelectedIndex);
                    string text3 = (this.firstDayCombo.SelectedIndex < 10) ? KE.K(116584,"") : "";
                    text3 += Convert.ToString(this.firstDayCombo.SelectedIndex);
                    text = this.firstYearText.Text + text2 + text3;
                }
            }
            // OnFormLoad reads this same key pair back, so the two keys must stay in step.
            DataStore.SetData(KE.K(172201,""), KE.K(172208,""), 0, text);
            // The reset means an invalid second date is saved as empty rather than as the first
            // date's value.
            text = "";
            if (this.secondYearText.Text.Length == 4)
            {
                if (this.secondMonthCombo.SelectedIndex != -1)
                {
                    if (this.secondDayCombo.SelectedIndex != -1)
                    {
                        string text2 = (this.secondMonthCombo.SelectedIndex < 10) ? KE.K(116584,"") : "";
                        text2 += Convert.ToString(this.secondMonthCombo.SelectedIndex);
                        string text3 = (this.secondDayCombo.SelectedIndex < 10) ? KE.K(116584,"") : "";
                        text3 += Convert.ToString(this.secondDayCombo.SelectedIndex);
                        text = this.secondYearText.Text + text2 + text3;
                    }
                }
            }
            // The second date is written even when the first one was cleared, because the two
            // writes are independent.
            DataStore.SetData(KE.K(172201,""), KE.K(172225,""), 0, text);
        }

        /// <summary>
        /// The order matters. Month lists and captions come first, then day lists, and only then
        /// are the stored values selected, since SelectedIndex needs the items to exist.
        /// </summary>
        private void OnFormLoad(object sender, System.EventArgs e)
        {
            // Both branches load a 13-item list whose first entry is empty, which keeps index
            // equal to month number. Only the non-zero branch rewrites labels and captions; the
            // zero branch keeps the designer text.
            if (TaxApplication.taxFormLanguage == (TaxFormLanguage)0)
            {
                this.firstMonthCombo.Items.Clear();
                this.firstMonthCombo.Items.AddRange(PrimaryMonthNames);
                this.secondMonthCombo.Items.Clear();
                this.secondMonthCombo.Items.AddRange(PrimaryMonthNames);
            }
            else
            {
                this.firstMonthCombo.Items.Clear();
                this.firstMonthCombo.Items.AddRange(SecondaryMonthNames);
                this.secondMonthCombo.Items.Clear();
                this.secondMonthCombo.Items.AddRange(SecondaryMonthNames);
                // The chained assignment runs right to left, so all four combo boxes end up with
                // the same caption text.
                this.secondMonthCombo.Text = (this.secondDayCombo.Text = (this.firstMonthCombo.Text = this.firstDayCombo.Text = KE.K(64345,"")));
                this.secondDayLabel.Text = (this.firstDayLabel.Text = KE.K(172242,""));
                this.secondMonthLabel.Text = (this.firstMonthLabel.Text = KE.K(172281,""));
                this.secondYearLabel.Text = (this.firstYearLabel.Text = KE.K(172320,""));
                this.firstDateGroup.Text = KE.K(172357,"");
                this.secondDateGroup.Text = KE.K(172422,"");
                this.instructionLabel.Text = KE.K(172497,"");
                this.Text = KE.K(172763,"");
            }
            // Index 0 is a placeholder so each later index equals its day number. The lists must
            // be filled before the stored values below select into them.
            this.firstDayCombo.Items.Clear();
            this.secondDayCombo.Items.Clear();
            // Both day lists get the same placeholder, which keeps day index 1 equal to day 1.
            this.firstDayCombo.Items.Add(KE.K(19719,""));
            this.secondDayCombo.Items.Add(KE.K(19719,""));
            // The same 31 days are offered for every month and year. OnAccept stores whatever
            // index is chosen.
            for (int i = 1; i <= 31; i++)
            {
                this.firstDayCombo.Items.Add(i);
                this.secondDayCombo.Items.Add(i);
            }
            // Any other length, including an empty value, leaves the year, month and day controls
            // at their designer defaults.
            string empty = DataStore.GetString(KE.K(172201,""), KE.K(172208,""));
            if (empty.Length == 8)
            {
                this.firstYearText.Text = empty.Substring(0, 4);
                // Example: a stored 20240315 gives year 2024, month index 3 and day index 15.
                // Convert.ToInt32 or SelectedIndex throws if a part is not numeric, or if a month
                // is above 12 or a day above 31.
                this.firstMonthCombo.SelectedIndex = Convert.ToInt32(empty.Substring(4, 2));
                this.firstDayCombo.SelectedIndex = Convert.ToInt32(empty.Substring(6, 2));
            }
            // The second date is parsed the same way, from the same offsets.
            string empty2 = DataStore.GetString(KE.K(172201,""), KE.K(172225,""));
            if (empty2.Length == 8)
            {
                this.secondYearText.Text = empty2.Substring(0, 4);
                this.secondMonthCombo.SelectedIndex = Convert.ToInt32(empty2.Substring(4, 2));
                this.secondDayCombo.SelectedIndex = Convert.ToInt32(empty2.Substring(6, 2));
            }
        }

        /// <summary>
        /// Both year text boxes share this handler through their KeyPress events.
        /// </summary>
        private void OnYearKeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters stay allowed so Backspace and Ctrl+V work. Pasted text is not
            // filtered here; OnAccept only takes a year of exactly four characters.
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            // Setting Handled swallows the key, so letters and symbols never reach the text box.
            e.Handled = true;
        }

        /// <summary>
        /// Only a non-null container is disposed, and the base Form disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are built and resumed at the end. Three handlers
        /// are attached: the panel's C event to OnAccept, both year boxes' KeyPress to
        /// OnYearKeyPress, and Load to OnFormLoad.
        /// </summary>
        private void InitializeComponent()
        {
            this.actionPanel = new L();
            this.firstDateGroup = new GroupBox();
            this.firstDayCombo = new ComboBox();
            this.firstMonthCombo = new ComboBox();
            this.firstYearText = new TextBox();
            this.firstYearLabel = new Label();
            this.firstMonthLabel = new Label();
            this.firstDayLabel = new Label();
            this.firstMarkerLabel = new Label();
            this.secondDateGroup = new GroupBox();
            this.secondDayCombo = new ComboBox();
            this.secondMonthCombo = new ComboBox();
            this.secondYearText = new TextBox();
            this.secondYearLabel = new Label();
            this.secondMonthLabel = new Label();
            this.secondDayLabel = new Label();
            this.secondMarkerLabel = new Label();
            this.instructionLabel = new Label();
            this.firstDateGroup.SuspendLayout();
            this.secondDateGroup.SuspendLayout();
            this.SuspendLayout();
            this.actionPanel.BackColor = Color.DeepSkyBlue;
            this.actionPanel.BorderStyle = BorderStyle.FixedSingle;
            this.actionPanel.Dock = DockStyle.Bottom;
            this.actionPanel.Location = new Point(0, 205);
            this.actionPanel.Name = KE.K(6283,"");
            this.actionPanel.Size = new Size(550, 46);
            this.actionPanel.TabIndex = 0;
            this.actionPanel.C += delegate(object sender, System.EventArgs e)
            {
                this.OnAccept(sender, e);
            };
            this.firstDateGroup.Controls.Add(this.firstDayCombo);
            this.firstDateGroup.Controls.Add(this.firstMonthCombo);
            this.firstDateGroup.Controls.Add(this.firstYearText);
            this.firstDateGroup.Controls.Add(this.firstYearLabel);
            this.firstDateGroup.Controls.Add(this.firstMonthLabel);
            this.firstDateGroup.Controls.Add(this.firstDayLabel);
            this.firstDateGroup.Controls.Add(this.firstMarkerLabel);
            this.firstDateGroup.Font = new Font(KE.K(12834,""), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.firstDateGroup.ForeColor = Color.Black;
            this.firstDateGroup.Location = new Point(15, 57);
            this.firstDateGroup.Name = KE.K(13523,"");
            this.firstDateGroup.Size = new Size(246, 132);
            this.firstDateGroup.TabIndex = 23;
            this.firstDateGroup.TabStop = false;
            this.firstDateGroup.Text = KE.K(172774,"");
            this.firstDayCombo.BackColor = Color.FromArgb(255, 247, 135);
            this.firstDayCombo.ForeColor = Color.Black;
            this.firstDayCombo.FlatStyle = FlatStyle.System;
            this.firstDayCombo.Location = new Point(113, 101);
            this.firstDayCombo.Name = KE.K(172823,"");
            this.firstDayCombo.Size = new Size(109, 24);
            this.firstDayCombo.TabIndex = 14;
            this.firstDayCombo.Text = KE.K(13796,"");
            this.firstMonthCombo.BackColor = Color.FromArgb(255, 247, 135);
            this.firstMonthCombo.ForeColor = Color.Black;
            this.firstMonthCombo.FlatStyle = FlatStyle.System;
            this.firstMonthCombo.Font = new Font(KE.K(12834,""), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.firstMonthCombo.ItemHeight = 16;
            this.firstMonthCombo.Location = new Point(113, 65);
            this.firstMonthCombo.Name = KE.K(172838,"");
            this.firstMonthCombo.Size = new Size(109, 24);
            this.firstMonthCombo.TabIndex = 13;
            this.firstMonthCombo.Text = KE.K(13796,"");
            this.firstYearText.BackColor = Color.FromArgb(255, 247, 135);
            this.firstYearText.ForeColor = Color.Black;
            this.firstYearText.BorderStyle = BorderStyle.FixedSingle;
            this.firstYearText.Location = new Point(113, 31);
            this.firstYearText.MaxLength = 4;
            this.firstYearText.Name = KE.K(172857,"");
            this.firstYearText.Size = new Size(109, 22);
            this.firstYearText.TabIndex = 12;
            this.firstYearText.TextAlign = HorizontalAlignment.Center;
            this.firstYearText.KeyPress += delegate(object sender, KeyPressEventArgs e)
            {
                this.OnYearKeyPress(sender, e);
            };
            this.firstYearLabel.Font = new Font(KE.K(12834,""), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.firstYearLabel.Location = new Point(11, 27);
            this.firstYearLabel.Name = KE.K(87110,"");
            this.firstYearLabel.Size = new Size(95, 30);
            this.firstYearLabel.TabIndex = 23;
            this.firstYearLabel.Text = KE.K(87131,"");
            this.firstYearLabel.TextAlign = ContentAlignment.MiddleRight;
            this.firstMonthLabel.Font = new Font(KE.K(12834,""), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.firstMonthLabel.ForeColor = Color.Black;
            this.firstMonthLabel.Location = new Point(13, 57);
            this.firstMonthLabel.Name = KE.K(87154,"");
            this.firstMonthLabel.Size = new Size(93, 38);
            this.firstMonthLabel.TabIndex = 25;
            this.firstMonthLabel.Text = KE.K(87171,"");
            this.firstMonthLabel.TextAlign = ContentAlignment.MiddleRight;
            this.firstDayLabel.Font = new Font(KE.K(12834,""), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.firstDayLabel.Location = new Point(13, 95);
            this.firstDayLabel.Name = KE.K(87198,"");
            this.firstDayLabel.Size = new Size(94, 34);
            this.firstDayLabel.TabIndex = 27;
            this.firstDayLabel.Text = KE.K(87217,"");
            this.firstDayLabel.TextAlign = ContentAlignment.MiddleRight;
            this.firstMarkerLabel.Font = new Font(KE.K(12834,""), 20.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.firstMarkerLabel.ForeColor = Color.Firebrick;
            this.firstMarkerLabel.Location = new Point(619, 18);
            this.firstMarkerLabel.Name = KE.K(87240,"");
            this.firstMarkerLabel.Size = new Size(24, 23);
            this.firstMarkerLabel.TabIndex = 29;
            this.firstMarkerLabel.Text = KE.K(86075,"");
            this.secondDateGroup.Controls.Add(this.secondDayCombo);
            this.secondDateGroup.Controls.Add(this.secondMonthCombo);
            this.secondDateGroup.Controls.Add(this.secondYearText);
            this.secondDateGroup.Controls.Add(this.secondYearLabel);
            this.secondDateGroup.Controls.Add(this.secondMonthLabel);
            this.secondDateGroup.Controls.Add(this.secondDayLabel);
            this.secondDateGroup.Controls.Add(this.secondMarkerLabel);
            this.secondDateGroup.Font = new Font(KE.K(12834,""), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.secondDateGroup.ForeColor = Color.Black;
            this.secondDateGroup.Location = new Point(294, 57);
            this.secondDateGroup.Name = KE.K(6166,"");
            this.secondDateGroup.Size = new Size(246, 132);
            this.secondDateGroup.TabIndex = 24;
            this.secondDateGroup.TabStop = false;
            this.secondDateGroup.Text = KE.K(172874,"");
            this.secondDayCombo.BackColor = Color.FromArgb(255, 247, 135);
            this.secondDayCombo.ForeColor = Color.Black;
            this.secondDayCombo.FlatStyle = FlatStyle.System;
            this.secondDayCombo.Location = new Point(113, 101);
            this.secondDayCombo.Name = KE.K(172927,"");
            this.secondDayCombo.Size = new Size(109, 24);
            this.secondDayCombo.TabIndex = 14;
            this.secondDayCombo.Text = KE.K(13796,"");
            this.secondMonthCombo.BackColor = Color.FromArgb(255, 247, 135);
            this.secondMonthCombo.ForeColor = Color.Black;
            this.secondMonthCombo.FlatStyle = FlatStyle.System;
            this.secondMonthCombo.Font = new Font(KE.K(12834,""), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.secondMonthCombo.ItemHeight = 16;
            this.secondMonthCombo.Location = new Point(113, 65);
            this.secondMonthCombo.Name = KE.K(172944,"");
            this.secondMonthCombo.Size = new Size(109, 24);
            this.secondMonthCombo.TabIndex = 13;
            this.secondMonthCombo.Text = KE.K(13796,"");
            this.secondYearText.BackColor = Color.FromArgb(255, 247, 135);
            this.secondYearText.ForeColor = Color.Black;
            this.secondYearText.BorderStyle = BorderStyle.FixedSingle;
            this.secondYearText.Location = new Point(113, 31);
            this.secondYearText.MaxLength = 4;
            this.secondYearText.Name = KE.K(172965,"");
            this.secondYearText.Size = new Size(109, 22);
            this.secondYearText.TabIndex = 12;
            this.secondYearText.TextAlign = HorizontalAlignment.Center;
            this.secondYearText.KeyPress += delegate(object sender, KeyPressEventArgs e)
            {
                this.OnYearKeyPress(sender, e);
            };
            this.secondYearLabel.Font = new Font(KE.K(12834,""), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.secondYearLabel.Location = new Point(11, 27);
            this.secondYearLabel.Name = KE.K(12966,"");
            this.secondYearLabel.Size = new Size(95, 30);
            this.secondYearLabel.TabIndex = 23;
            this.secondYearLabel.Text = KE.K(87131,"");
            this.secondYearLabel.TextAlign = ContentAlignment.MiddleRight;
            this.secondMonthLabel.Font = new Font(KE.K(12834,""), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.secondMonthLabel.ForeColor = Color.Black;
            this.secondMonthLabel.Location = new Point(13, 57);
            this.secondMonthLabel.Name = KE.K(17442,"");
            this.secondMonthLabel.Size = new Size(93, 38);
            this.secondMonthLabel.TabIndex = 25;
            this.secondMonthLabel.Text = KE.K(87171,"");
            this.secondMonthLabel.TextAlign = ContentAlignment.MiddleRight;
            this.secondDayLabel.Font = new Font(KE.K(12834,""), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.secondDayLabel.Location = new Point(13, 95);
            this.secondDayLabel.Name = KE.K(18042,"");
            this.secondDayLabel.Size = new Size(94, 34);
            this.secondDayLabel.TabIndex = 27;
            this.secondDayLabel.Text = KE.K(87217,"");
            this.secondDayLabel.TextAlign = ContentAlignment.MiddleRight;
            this.secondMarkerLabel.Font = new Font(KE.K(12834,""), 20.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.secondMarkerLabel.ForeColor = Color.Firebrick;
            this.secondMarkerLabel.Location = new Point(619, 18);
            this.secondMarkerLabel.Name = KE.K(17921,"");
            this.secondMarkerLabel.Size = new Size(24, 23);
            this.secondMarkerLabel.TabIndex = 29;
            this.secondMarkerLabel.Text = KE.K(86075,"");
            this.instructionLabel.Font = new Font(KE.K(12925,""), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.instructionLabel.Location = new Point(12, 13);
            this.instructionLabel.Name = KE.K(20859,"");
            this.instructionLabel.Size = new Size(528, 34);
            this.instructionLabel.TabIndex = 25;
            this.instructionLabel.Text = KE.K(172984,"");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(550, 251);
            this.Controls.Add(this.instructionLabel);
            this.Controls.Add(this.secondDateGroup);
            this.Controls.Add(this.firstDateGroup);
            this.Controls.Add(this.actionPanel);
            this.Name = KE.K(173248,"");
            this.Text = KE.K(173267,"");
            this.Load += delegate(object sender, System.EventArgs e)
            {
                this.OnFormLoad(sender, e);
            };
            this.firstDateGroup.ResumeLayout(false);
            this.firstDateGroup.PerformLayout();
            this.secondDateGroup.ResumeLayout(false);
            this.secondDateGroup.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    public class RF
    {
        /// <summary>
        /// This field is static, so a single value is shared by all RF instances. Nothing in this
        /// file assigns it.
        /// </summary>
        public static int V;
        public double Z;
        public double K;
        public double A;
        public string M;
        public int U;
        public int Q;
        public bool L;

        /// <summary>
        /// L is not set here and so keeps its default of false.
        /// </summary>
        public RF()
        {
            // Q starts at -1, while every other field starts at zero or empty.
            this.Q = -1;
            this.Z = 0.0;
            this.K = 0.0;
            this.A = 0.0;
            this.M = "";
            this.U = 0;
        }

        /// <summary>
        /// Parameters map by position, not by name: V to Q, Z to M, K to U, A to Z, M to K, U to A.
        /// </summary>
        public RF(int V, string Z, int K, double A, double M, double U)
        {
            // Q takes the first argument, so a caller that passes -1 matches the parameterless
            // default.
            this.Q = V;
            this.Z = A;
            this.K = M;
            this.A = U;
            this.M = Z;
            this.U = K;
        }

        /// <summary>
        /// Clears the values and sets L, but leaves Q unchanged.
        /// </summary>
        public void N()
        {
            // No other code in this file sets L to true, so after N the item can be told apart
            // from a new one even though Q still holds its old value.
            this.L = true;
            this.Z = 0.0;
            this.K = 0.0;
            this.A = 0.0;
            this.M = "";
            this.U = 0;
        }
    }

    /// <summary>
    /// Holds five bools and seven doubles, and all of them start as false or zero.
    /// </summary>
    public class VX
    {
        public bool V;
        public double Z;
        public bool K;
        public double A;
        public bool M;
        public double U;
        public double Q;
        public double L;
        public bool N;
        public double B;
        public bool W;
        public double D;

        /// <summary>
        /// These assignments match the runtime defaults, so an instance starts the same as one
        /// built without them.
        /// </summary>
        public VX()
        {
            this.V = false;
            this.Z = 0.0;
            this.K = false;
            this.A = 0.0;
            this.M = false;
            this.U = 0.0;
            this.Q = 0.0;
            this.L = 0.0;
            this.N = false;
            this.B = 0.0;
            this.W = false;
            this.D = 0.0;
        }

        /// <summary>
        /// Copies field by field. All fields are value types, so the copy shares no state with this
        /// instance.
        /// </summary>
        public VX T()
        {
            // Any field added to VX must also be listed here, or copies will hold its default
            // value.
            return new VX
            {
                V = this.V,
                Z = this.Z,
                K = this.K,
                A = this.A,
                M = this.M,
                U = this.U,
                Q = this.Q,
                L = this.L,
                N = this.N,
                B = this.B,
                W = this.W,
                D = this.D
            };
        }
    }

    /// <summary>
    /// Typed access covers only adding and reading. Count, RemoveAt and Clear come from
    /// CollectionBase and work on the same inner list.
    /// </summary>
    public class ZX : CollectionBase
    {
        public ZX()
        {
        }

        /// <summary>
        /// Adding goes through CollectionBase's IList, whose default validation rejects null with
        /// ArgumentNullException. The same RF reference can be added more than once.
        /// </summary>
        public virtual void V(RF V)
        {
            int id = this.List.Add(V);
        }

        /// <summary>
        /// Other .NET languages see this indexer under the name Z. The cast throws
        /// InvalidCastException if the list holds anything other than an RF.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Z")]
        public virtual RF this[int V]
        {
            // An index below 0 or at or above Count throws ArgumentOutOfRangeException from the
            // inner list. There is no setter, so items are replaced only through List.
            get
            {
                return (RF)this.List[V];
            }
        }
    }
}

/*
 * A dialog that edits a five-column list of attachment lines kept in the tax engine under one
 * section key, using only cached FS12Att rows whose Seq is above 15. VZ loads those rows into the
 * grid, and UpdateTotal sums the amount column into the read-only total box and raises Z. Editing
 * an amount cell or removing a row recomputes the total. On OK, R clears every stored line above
 * 15 and writes the grid back from Seq 16 onward, then stores the total and refreshes the section.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZenleRex.TaxEngine2021;

namespace A
{
    public class EG : Form
    {
        public delegate void HG(object sender);
        /// <summary>
        /// This is the backing delegate for the Z event; UpdateTotal invokes it with this form as
        /// sender.
        /// </summary>
        private HG totalChanged;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox;
        private DataGridView grid;
        private DataGridViewTextBoxColumn spareAmountColumn;
        private DataGridViewTextBoxColumn spareTextColumn;
        private Label totalLabel;
        private TextBox totalTextBox;
        private L buttonBar;
        private TextBox testRowCountTextBox;
        private Button fillTestRowsButton;
        private DataGridViewTextBoxColumn firstColumn;
        private DataGridViewTextBoxColumn secondColumn;
        private DataGridViewTextBoxColumn thirdColumn;
        private DataGridViewTextBoxColumn fourthColumn;
        private DataGridViewTextBoxColumn amountColumn;
        /// <summary>
        /// Every engine read and write in this form uses this section key; the bool constructor
        /// replaces it before anything is loaded.
        /// </summary>
        private string sectionKey = KE.K(290474);
        public EG()
        {
            this.InitializeComponent();
            this.ShowInTaskbar = false;
            // The test-fill controls are hidden in both constructors, so the test filler is not
            // reachable through the UI.
            this.fillTestRowsButton.Visible = false;
            this.testRowCountTextBox.Visible = false;
            this.VZ(0.0);
        }
        /// <summary>
        /// The alternative section key is set before InitializeComponent and VZ, so the first load
        /// already reads from that section.
        /// </summary>
        public EG(bool V)
        {
            this.sectionKey = KE.K(290489);
            this.InitializeComponent();
            this.ShowInTaskbar = false;
            this.fillTestRowsButton.Visible = false;
            this.testRowCountTextBox.Visible = false;
            this.VZ(0.0);
        }
        /// <summary>
        /// The add and remove accessors combine or remove the handler against a snapshot and
        /// publish it with CompareExchange only if the field still holds that snapshot, retrying
        /// otherwise, so concurrent subscriptions are not lost.
        /// </summary>
        public event EG.HG Z
        {
            add
            {
                EG.HG hG = this.totalChanged;
                EG.HG hG2;
                do
                {
                    hG2 = hG;
                    EG.HG value2 = (EG.HG)Delegate.Combine(hG2, value);
                    hG = Interlocked.CompareExchange<EG.HG>(ref this.totalChanged, value2, hG2);
                }
                while (hG != hG2);
            }
            remove
            {
                EG.HG hG = this.totalChanged;
                EG.HG hG2;
                do
                {
                    hG2 = hG;
                    EG.HG value2 = (EG.HG)Delegate.Remove(hG2, value);
                    hG = Interlocked.CompareExchange<EG.HG>(ref this.totalChanged, value2, hG2);
                }
                while (hG != hG2);
            }
        }
        /// <summary>
        /// Each access reads the application's current engine manager again, so the form always
        /// talks to whichever manager is current at that moment.
        /// </summary>
        private TaxEngineManager Data
        {
            get
            {
                return TaxApplication.CurrentEngineManager;
            }
        }
        public void R()
        {
            try
            {
                // Processing stays suspended for the whole bulk write and is resumed in finally,
                // even when a write throws.
                this.Data.SuspendProcessing(true);
                foreach (TaxDataRep.FS12AttRow hQA in this.Data.DataCache.FS12Att.Rows)
                {
                    // Existing lines are blanked first so that rows deleted in the grid do not
                    // survive; the grid rows below then overwrite from 16 up.
                    if ((int)hQA.Seq > 15)
                    {
                        int k = (int)hQA.Seq;
                        this.Data.SetData(this.sectionKey, KE.K(313967), k, "");
                        this.Data.SetData(this.sectionKey, KE.K(313972), k, "");
                        this.Data.SetData(this.sectionKey, KE.K(313983), k, "");
                        this.Data.SetData(this.sectionKey, KE.K(143393), k, "");
                        this.Data.SetData(this.sectionKey, KE.K(145737), k, 0.0);
                    }
                }
                // EndEdit commits the cell still being edited so its value is included in the
                // save.
                bool flag = this.grid.EndEdit();
                for (int i = 0; i < this.grid.Rows.Count; i++)
                {
                    DataGridViewRow dataGridViewRow = this.grid.Rows[i];
                    // Grid row i maps to Seq i+16, for example row 0 to 16 and row 3 to 19,
                    // matching the above-15 filter in VZ.
                    int k2 = i + 16;
                    // Null cells are skipped, so they keep the empty value written by the clearing
                    // pass.
                    if (dataGridViewRow.Cells[0].Value != null)
                    {
                        this.Data.SetData(this.sectionKey, KE.K(313967), k2, dataGridViewRow.Cells[0].Value.ToString());
                    }
                    if (dataGridViewRow.Cells[1].Value != null)
                    {
                        this.Data.SetData(this.sectionKey, KE.K(313972), k2, dataGridViewRow.Cells[1].Value.ToString());
                    }
                    if (dataGridViewRow.Cells[2].Value != null)
                    {
                        this.Data.SetData(this.sectionKey, KE.K(313983), k2, dataGridViewRow.Cells[2].Value.ToString());
                    }
                    if (dataGridViewRow.Cells[3].Value != null)
                    {
                        this.Data.SetData(this.sectionKey, KE.K(143393), k2, dataGridViewRow.Cells[3].Value.ToString());
                    }
                    if (dataGridViewRow.Cells[4].Value != null)
                    {
                        double num;
                        // An amount that does not parse is skipped and stays at the 0.0 written
                        // earlier.
                        if (double.TryParse(dataGridViewRow.Cells[4].Value.ToString(), out num))
                        {
                            this.Data.SetData(this.sectionKey, KE.K(145737), k2, num);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this.Data.ResumeProcessing();
                // The total box text, passed through JD.N, is stored under its own section and
                // field, outside this grid's section.
                this.Data.SetData(KE.K(313992), KE.K(314001), JD.N(this.totalTextBox.Text));
                this.Data.RefreshTable(this.sectionKey);
            }
        }
        /// <summary>
        /// The grid is rebuilt in cache row order, with one row per FS12Att row above Seq 15;
        /// values come from the engine, not from the cache row.
        /// </summary>
        public void VZ(double V)
        {
            this.grid.Rows.Clear();
            // One array is reused for every row because Rows.Add copies its values into the new
            // row's cells.
            string[] array = new string[]
            {
                "",
                "",
                "",
                "",
                ""
            };
            foreach (TaxDataRep.FS12AttRow hQA in this.Data.DataCache.FS12Att.Rows)
            {
                if ((int)hQA.Seq > 15)
                {
                    int k = (int)hQA.Seq;
                    array[0] = this.Data.GetString(this.sectionKey, KE.K(313967), k);
                    array[1] = this.Data.GetString(this.sectionKey, KE.K(313972), k);
                    array[2] = this.Data.GetString(this.sectionKey, KE.K(313983), k);
                    array[3] = this.Data.GetString(this.sectionKey, KE.K(143393), k);
                    array[4] = JD.U(this.Data.GetValue(this.sectionKey, KE.K(145737), k));
                    this.grid.Rows.Add(array);
                }
            }
            this.UpdateTotal();
        }
        /// <summary>
        /// Column 4 is summed, and blank or unparsable cells count as zero. For example, 10, "abc"
        /// and 2.5 give 12.5. The result is shown through JD.U and Z is raised.
        /// </summary>
        private void UpdateTotal()
        {
            double num = 0.0;
            foreach (DataGridViewRow dataGridViewRow in (System.Collections.IEnumerable)this.grid.Rows)
            {
                double num2 = 0.0;
                if (dataGridViewRow.Cells[4].Value != null)
                {
                    double.TryParse(dataGridViewRow.Cells[4].Value.ToString(), out num2);
                }
                num += num2;
            }
            this.totalTextBox.Text = JD.U(num);
            // The event is raised only when at least one handler is subscribed.
            if (this.totalChanged != null)
            {
                this.totalChanged(this);
            }
        }
        /// <summary>
        /// Only the amount column, index 4, affects the total, so edits to the other columns skip
        /// the recompute.
        /// </summary>
        private void GridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4)
            {
                this.UpdateTotal();
            }
        }
        private void GridRowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            this.UpdateTotal();
        }
        /// <summary>
        /// Hide rather than Close keeps this form instance alive for the caller to show again.
        /// </summary>
        private void OkClicked(object sender, EventArgs e)
        {
            this.R();
            this.Hide();
        }
        private void FormLoad(object sender, EventArgs e)
        {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
            {
                return;
            }
            this.Text = KE.K(314012);
        }
        private void FillTestRowsClicked(object sender, EventArgs e)
        {
            string[] array = new string[]
            {
                "",
                "",
                "",
                "",
                ""
            };
            this.grid.Rows.Clear();
            int num = 0;
            // If the count text does not parse, TryParse leaves 0 and no rows are added.
            int.TryParse(this.testRowCountTextBox.Text, out num);
            // The fixed seed produces the same amount sequence on every run.
            Random random = new Random(1000);
            for (int i = 0; i < num; i++)
            {
                array[0] = KE.K(314115);
                array[1] = KE.K(314140) + i.ToString();
                // The third column gets 1900 plus the row index, so row 5 gets "1905".
                array[2] = Convert.ToString(1900 + i);
                array[3] = KE.K(314219);
                array[4] = JD.U(random.NextDouble() * 100.0);
                this.grid.Rows.Add(array);
            }
            this.UpdateTotal();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The AddRange order fixes cell indices 0 to 4, which R, VZ and UpdateTotal rely on, with
        /// the amount column at index 4. The grid's CellValueChanged and RowsRemoved handlers and
        /// the button bar's C event for OK are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            this.groupBox = new GroupBox();
            this.testRowCountTextBox = new TextBox();
            this.fillTestRowsButton = new Button();
            this.totalLabel = new Label();
            this.totalTextBox = new TextBox();
            this.grid = new DataGridView();
            this.spareAmountColumn = new DataGridViewTextBoxColumn();
            this.spareTextColumn = new DataGridViewTextBoxColumn();
            this.buttonBar = new L();
            this.firstColumn = new DataGridViewTextBoxColumn();
            this.secondColumn = new DataGridViewTextBoxColumn();
            this.thirdColumn = new DataGridViewTextBoxColumn();
            this.fourthColumn = new DataGridViewTextBoxColumn();
            this.amountColumn = new DataGridViewTextBoxColumn();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.grid).BeginInit();
            base.SuspendLayout();
            this.groupBox.Controls.Add(this.testRowCountTextBox);
            this.groupBox.Controls.Add(this.fillTestRowsButton);
            this.groupBox.Controls.Add(this.totalLabel);
            this.groupBox.Controls.Add(this.totalTextBox);
            this.groupBox.Controls.Add(this.grid);
            this.groupBox.Location = new Point(3, 3);
            this.groupBox.Name = KE.K(6166);
            this.groupBox.Size = new Size(882, 351);
            this.groupBox.TabIndex = 19;
            this.groupBox.TabStop = false;
            this.testRowCountTextBox.BackColor = SystemColors.Window;
            this.testRowCountTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.testRowCountTextBox.Location = new Point(107, 320);
            this.testRowCountTextBox.Name = KE.K(145648);
            this.testRowCountTextBox.Size = new Size(97, 20);
            this.testRowCountTextBox.TabIndex = 27;
            this.testRowCountTextBox.TextAlign = HorizontalAlignment.Right;
            this.fillTestRowsButton.Location = new Point(26, 317);
            this.fillTestRowsButton.Name = KE.K(145679);
            this.fillTestRowsButton.Size = new Size(75, 23);
            this.fillTestRowsButton.TabIndex = 26;
            this.fillTestRowsButton.Text = KE.K(145694);
            this.fillTestRowsButton.UseVisualStyleBackColor = true;
            this.fillTestRowsButton.Click += new EventHandler(this.FillTestRowsClicked);
            this.totalLabel.Font = new Font(KE.K(12925), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.totalLabel.Location = new Point(610, 317);
            this.totalLabel.Name = KE.K(314286);
            this.totalLabel.Size = new Size(149, 16);
            this.totalLabel.TabIndex = 24;
            this.totalLabel.Text = KE.K(314305);
            this.totalLabel.TextAlign = ContentAlignment.MiddleRight;
            this.totalTextBox.BackColor = SystemColors.Window;
            this.totalTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.totalTextBox.Location = new Point(765, 316);
            this.totalTextBox.Name = KE.K(314322);
            this.totalTextBox.ReadOnly = true;
            this.totalTextBox.Size = new Size(97, 20);
            this.totalTextBox.TabIndex = 23;
            this.totalTextBox.TextAlign = HorizontalAlignment.Right;
            dataGridViewCellStyle.BackColor = Color.FromArgb(255, 255, 192);
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font(KE.K(12925), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.Format = KE.K(145711);
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new DataGridViewColumn[]
            {
                this.firstColumn,
                this.secondColumn,
                this.thirdColumn,
                this.fourthColumn,
                this.amountColumn
            });
            this.grid.Location = new Point(6, 13);
            this.grid.Name = KE.K(145716);
            this.grid.RowHeadersWidth = 24;
            this.grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grid.RowTemplate.DefaultCellStyle.Format = KE.K(145711);
            this.grid.RowTemplate.DefaultCellStyle.NullValue = null;
            this.grid.ScrollBars = ScrollBars.Vertical;
            this.grid.Size = new Size(870, 293);
            this.grid.TabIndex = 19;
            this.grid.CellValueChanged += new DataGridViewCellEventHandler(this.GridCellValueChanged);
            this.grid.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.GridRowsRemoved);
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(255, 247, 135);
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.Format = KE.K(145711);
            dataGridViewCellStyle3.NullValue = KE.K(19957);
            this.spareAmountColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.spareAmountColumn.HeaderText = KE.K(145737);
            this.spareAmountColumn.Name = KE.K(145750);
            dataGridViewCellStyle4.BackColor = Color.FromArgb(255, 247, 135);
            dataGridViewCellStyle4.ForeColor = Color.Black;
            this.spareTextColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.spareTextColumn.HeaderText = KE.K(145803);
            this.spareTextColumn.Name = KE.K(145826);
            this.spareTextColumn.Width = 360;
            this.buttonBar.BackColor = Color.DeepSkyBlue;
            this.buttonBar.BorderStyle = BorderStyle.FixedSingle;
            this.buttonBar.Dock = DockStyle.Bottom;
            this.buttonBar.Location = new Point(0, 366);
            this.buttonBar.Name = KE.K(6283);
            this.buttonBar.Size = new Size(897, 46);
            this.buttonBar.TabIndex = 20;
            this.buttonBar.C += new EventHandler(this.OkClicked);
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(255, 247, 135);
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.Format = KE.K(314337);
            dataGridViewCellStyle5.NullValue = KE.K(19957);
            this.firstColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.firstColumn.FillWeight = 53.6758f;
            this.firstColumn.HeaderText = KE.K(314342);
            this.firstColumn.MaxInputLength = 20;
            this.firstColumn.Name = KE.K(271651);
            this.firstColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.firstColumn.Width = 90;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(255, 247, 135);
            dataGridViewCellStyle6.ForeColor = Color.Black;
            this.secondColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.secondColumn.FillWeight = 239.4714f;
            this.secondColumn.HeaderText = KE.K(314403);
            this.secondColumn.MaxInputLength = 64;
            this.secondColumn.Name = KE.K(272625);
            this.secondColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.secondColumn.Width = 250;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(255, 247, 135);
            dataGridViewCellStyle7.ForeColor = Color.Black;
            this.thirdColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.thirdColumn.FillWeight = 55.02107f;
            this.thirdColumn.HeaderText = KE.K(314458);
            this.thirdColumn.MaxInputLength = 12;
            this.thirdColumn.Name = KE.K(291954);
            this.thirdColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.thirdColumn.Width = 120;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.FromArgb(255, 247, 135);
            dataGridViewCellStyle8.ForeColor = Color.Black;
            this.fourthColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.fourthColumn.HeaderText = KE.K(145951);
            this.fourthColumn.Name = KE.K(143393);
            this.fourthColumn.Width = 290;
            this.amountColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.BackColor = Color.FromArgb(255, 247, 135);
            dataGridViewCellStyle9.ForeColor = Color.Black;
            dataGridViewCellStyle9.Format = KE.K(145711);
            dataGridViewCellStyle9.NullValue = null;
            this.amountColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.amountColumn.FillWeight = 82.80441f;
            this.amountColumn.HeaderText = KE.K(314525);
            this.amountColumn.Name = KE.K(145737);
            this.amountColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(897, 412);
            base.Controls.Add(this.buttonBar);
            base.Controls.Add(this.groupBox);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Text = KE.K(314612);
            base.Load += new EventHandler(this.FormLoad);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.grid).EndInit();
            base.ResumeLayout(false);
        }
    }
}

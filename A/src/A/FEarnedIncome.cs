/*
 * Shows one of several row tables as an editable grid and writes the edits back through the
 * current tax engine manager. A constructor picks the table, sets how many amount columns it has
 * and removes the extra grid columns. LoadData then fills the grid from the engine, the Load
 * handler sets the combo items and headers, and confirming runs SaveData before hiding the form.
 * While rows are edited, amount cells are rounded to whole numbers, and changes to column 4 or row
 * removals raise TotalChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZenleRex.TaxEngine2021;

namespace A
{
    public partial class FEarnedIncome : Form
    {
        /// <summary>
        /// Used without a table key: rowsTable stays null until LoadData falls back to the first
        /// table, all seven grid columns are kept, and the generate button and row count box stay
        /// visible.
        /// </summary>
        public FEarnedIncome()
        {
            InitializeComponent();
            this.ShowInTaskbar = false;

            // The argument to LoadData is not read by it.
            LoadData(0);
        }

        /// <summary>
        /// Used for a known table key: the generate controls are hidden, and the key decides both
        /// the source DataTable and how many amount columns (3 to 5) follow the two text columns.
        /// </summary>
        public FEarnedIncome(String tableKey)
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
            this.generateButton.Visible = false;
            this.rowCountTextBox.Visible = false;

            this.tableKey = tableKey;
            if (this.tableKey == KE.K(143601))
            {
                this.rowsTable = DataManager.DataCache.T1135_AT1;
                this.amountColumnCount = 3;
            }
            else if (this.tableKey == KE.K(143620))
            {
                this.rowsTable = DataManager.DataCache.T1135_AT2;
                this.amountColumnCount = 4;
            }
            else if (this.tableKey == KE.K(143639))
            {
                this.rowsTable = DataManager.DataCache.T1135_AT3;
                this.amountColumnCount = 4;
            }
            else if (this.tableKey == KE.K(143658))
            {
                this.rowsTable = DataManager.DataCache.T1135_AT4;
                this.amountColumnCount = 5;
            }
            else if (this.tableKey == KE.K(143677))
            {
                this.rowsTable = DataManager.DataCache.T1135_AT5;
                this.amountColumnCount = 4;
            }
            else if (this.tableKey == KE.K(143696))
            {
                this.rowsTable = DataManager.DataCache.T1135_AT6;
                this.amountColumnCount = 4;
            }
            else if (this.tableKey == KE.K(143715))
            {
                this.rowsTable = DataManager.DataCache.T1135_AT7;
                this.amountColumnCount = 4;
            }
            // The designer grid has seven columns: name, country combo, then five amounts at
            // indexes 2 to 6. Index 6 is removed before index 5 because removing 5 first would
            // shift the last column down to 5. With 3 amounts, both go and five columns are left.
            if (this.amountColumnCount < 5)
            {
                this.dataGridView.Columns.RemoveAt(6);
            }

            if (this.amountColumnCount < 4)
            {
                this.dataGridView.Columns.RemoveAt(5);
            }

            LoadData(0);
        }

        /// <summary>
        /// Every access reads TaxApplication.PK again; nothing is cached.
        /// </summary>
        private TaxEngineManager DataManager
        {
            get
            {
                return TaxApplication.CurrentEngineManager;
            }
        }

        /// <summary>
        /// Works in two passes inside a suspended-processing block. The first pass resets every row
        /// number listed in rowsTable to empty text and zero amounts, so grid rows deleted by the
        /// user leave no old values behind. The second pass writes each grid row, using its grid
        /// index as the row number.
        /// </summary>
        public void SaveData()
        {
            try
            {
                // Processing stays suspended until the finally block, so the engine sees the whole
                // batch of resets and writes before it resumes and refreshes the table, even if a
                // write throws.
                DataManager.SuspendProcessing(true);

                foreach (DataRow row in this.rowsTable.Rows)
                {
                    // Row numbers come from a column of the cached table rather than from the
                    // row's position, so the reset pass clears the rows the engine actually holds.
                    var rowNumber = Convert.ToInt32(row[KE.K(143386)]);
                    DataManager.SetData(this.tableKey, KE.K(143393), rowNumber, "");
                    DataManager.SetData(this.tableKey, KE.K(143402), rowNumber, "");
                    DataManager.SetData(this.tableKey, KE.K(143411), rowNumber, 0.0);
                    DataManager.SetData(this.tableKey, KE.K(143420), rowNumber, 0.0);
                    DataManager.SetData(this.tableKey, KE.K(143429), rowNumber, 0.0);

                    // Only the amount fields this table has are reset: 3 always, a fourth when the
                    // count is 4 or 5, a fifth only when it is 5.
                    if (this.amountColumnCount > 3)
                    {
                        DataManager.SetData(this.tableKey, KE.K(143438), rowNumber, 0.0);
                    }
                    if (this.amountColumnCount > 4)
                    {
                        DataManager.SetData(this.tableKey, KE.K(143447), rowNumber, 0.0);
                    }
                }

                // Commits any cell still being edited, so its typed text is in Value before the
                // rows are read.
                this.dataGridView.EndEdit();
                for (int index = 0; index < this.dataGridView.Rows.Count; index++)
                {
                    DataGridViewRow gridRow = this.dataGridView.Rows[index];
                    int rowNumber = index;

                    DataManager.SetData(this.tableKey, KE.K(143393), rowNumber, (gridRow.Cells[0].Value != null) ? gridRow.Cells[0].Value.ToString() : "");
                    if (gridRow.Cells[1].Value != null)
                    {
                        String countryCode = gridRow.Cells[1].Value.ToString();
                        // The combo shows the full list entry that LoadData matched by its first
                        // three characters, so only that three-character prefix is stored back.
                        if (countryCode.Length > 3)
                        {
                            countryCode = countryCode.Substring(0, 3);
                        }

                        DataManager.SetData(this.tableKey, KE.K(143402), rowNumber, countryCode);
                    }
                    if (gridRow.Cells[2].Value != null)
                    {
                        double amount;
                        // Text that does not parse is skipped, so that field keeps whatever the
                        // reset pass wrote for this row number.
                        if (double.TryParse(gridRow.Cells[2].Value.ToString(), out amount))
                        {
                            DataManager.SetData(this.tableKey, KE.K(143411), rowNumber, amount);
                        }
                    }
                    if (gridRow.Cells[3].Value != null)
                    {
                        double amount;
                        if (double.TryParse(gridRow.Cells[3].Value.ToString(), out amount))
                        {
                            DataManager.SetData(this.tableKey, KE.K(143420), rowNumber, amount);
                        }
                    }
                    if (gridRow.Cells[4].Value != null)
                    {
                        double amount;
                        if (double.TryParse(gridRow.Cells[4].Value.ToString(), out amount))
                        {
                            DataManager.SetData(this.tableKey, KE.K(143429), rowNumber, amount);
                        }
                    }
                    if (this.amountColumnCount > 3)
                    {
                        if (gridRow.Cells[5].Value != null)
                        {
                            double amount;
                            if (double.TryParse(gridRow.Cells[5].Value.ToString(), out amount))
                            {
                                DataManager.SetData(this.tableKey, KE.K(143438), rowNumber, amount);
                            }
                        }
                    }
                    if (this.amountColumnCount > 4)
                    {
                        if (gridRow.Cells[6].Value != null)
                        {
                            double amount;
                            if (double.TryParse(gridRow.Cells[6].Value.ToString(), out amount))
                            {
                                DataManager.SetData(this.tableKey, KE.K(143447), rowNumber, amount);
                            }
                        }

                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                DataManager.ResumeProcessing();
                DataManager.RefreshTable(this.tableKey);
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch. For each row number in rowsTable it reads two strings
        /// and 3 to 5 amounts into one reused array and adds it as a grid row.
        /// </summary>
        public void LoadData(double value)
        {
            // English uses list S and every other language uses list C, which matches the Load
            // handler's choice of items for the combo column.
            String[] countries = TaxApplication.taxFormLanguage==TaxFormLanguage.English ? ANM.S : ANM.C;
            // No key matched (or none given): the default table, as tableKey and amountColumnCount default to the first.
            if (this.rowsTable == null) this.rowsTable = DataManager.DataCache.T1135_AT1;
            this.dataGridView.Rows.Clear();
            // The array has two text slots plus one per amount, e.g. 3 + 3 = 6 for the first
            // table. Cells past the array's length in a grid row are left empty.
            String[] values = new String[amountColumnCount+3];

            foreach (DataRow row in this.rowsTable.Rows)
            {
                var rowNumber = Convert.ToInt32(row[KE.K(143386)]);

                values[0] = DataManager.GetString(this.tableKey, KE.K(143393), rowNumber);
                values[1] = DataManager.GetString(this.tableKey, KE.K(143402), rowNumber);

                // A stored three-character code is replaced by the first list entry that starts
                // with it, so the value shown in the combo is a full entry. If nothing matches,
                // the bare code is kept.
                if (values[1].Length == 3)
                {
                    foreach (String country in countries)
                    {
                        if (country.StartsWith(values[1]))
                        {
                            values[1] = country;

                            break;
                        }
                    }
                }

                values[2] = JD.U(DataManager.GetValue(this.tableKey, KE.K(143411), rowNumber));
                values[3] = JD.U(DataManager.GetValue(this.tableKey, KE.K(143420), rowNumber));
                values[4] = JD.U(DataManager.GetValue(this.tableKey, KE.K(143429), rowNumber));

                if (this.amountColumnCount > 3)
                {
                    values[5] = JD.U(DataManager.GetValue(this.tableKey, KE.K(143438), rowNumber));
                }
                if (this.amountColumnCount > 4)
                {
                    values[6] = JD.U(DataManager.GetValue(this.tableKey, KE.K(143447), rowNumber));
                }

                this.dataGridView.Rows.Add(values);
            }

        }

        /// <summary>
        /// Adds up column 4 over every grid row, counting null or unparsable cells as 0, then
        /// notifies subscribers. Handlers receive only the form as sender.
        /// </summary>
        private void RaiseTotalChanged()
        {
            double total = 0;
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                double amount = 0;
                if (row.Cells[4].Value != null)
                {
                    double.TryParse(row.Cells[4].Value.ToString(), out amount);
                }
                total += amount;
            }
            if (this.TotalChanged != null)
            {
                this.TotalChanged(this);
            }
        }

        /// <summary>
        /// Rounds any edited amount cell (indexes 2 to 6) to a whole number and writes it back
        /// through JD.U. For example, 12.6 becomes 13, and because Math.Round rounds halves to
        /// even, 12.5 becomes 12. Unparsable text becomes 0.
        /// </summary>
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row, which holds no amount.
            if (e.RowIndex != -1)
            {
                switch (e.ColumnIndex)
                {
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        // Indexes 5 and 6 may have been removed by the constructor, so the index
                        // is checked against the current column count.
                        if (e.ColumnIndex < this.dataGridView.ColumnCount)
                        {
                            double amount = 0;
                            double.TryParse(this.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out amount);
                            this.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = JD.U(Math.Round(amount, 0));
                        }
                        break;
                    default:
                        break;
                }
            }
            
            // Only column 4 feeds the total, so edits in other columns do not notify TotalChanged
            // subscribers.
            if (e.ColumnIndex == 4)
            {
                RaiseTotalChanged();
            }
        }

        /// <summary>
        /// Deleting rows can drop amounts from column 4, so the total is raised again.
        /// </summary>
        private void dataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            RaiseTotalChanged();
        }
        /// <summary>
        /// Saves first, then hides instead of closing, so the form and its grid stay alive and the
        /// same instance can be shown again.
        /// </summary>
        private void okPanel_Confirm(object sender, EventArgs e)
        {
            SaveData();

            this.Hide();            
        }

        private void FEarnedIncome_Load(object sender, EventArgs e)
        {
            // Any language other than French counts as English here: it gets list S in the combo
            // and English header texts.
            bool isFrench = (TaxApplication.taxFormLanguage == TaxFormLanguage.French);

            this.countryCodeColumn.Items.AddRange(isFrench ? ANM.C : ANM.S);

            // The title is replaced only for English, so the French title keeps the one set in the
            // designer.
            if (!isFrench)
            {
                this.Text = KE.K(143456);
            } 

            // Headers are set by index, and each branch names only the columns its table keeps.
            // For example, the 5-amount table goes up to index 6, while the 3-amount table stops
            // at index 4.
            this.dataGridView.Columns[1].HeaderText = isFrench ? KE.K(143576) : KE.K(143551);
            if (this.tableKey == KE.K(143601))
            {
                this.dataGridView.Columns[0].HeaderText = isFrench ? KE.K(143855) : KE.K(143734);
                this.dataGridView.Columns[2].HeaderText = isFrench ? KE.K(144049) : KE.K(143942);
                this.dataGridView.Columns[3].HeaderText = isFrench ? KE.K(144185) : KE.K(144118);
                this.dataGridView.Columns[4].HeaderText = isFrench ? KE.K(144243) : KE.K(144230);
            }
            else if (this.tableKey == KE.K(143620))
            {
                this.dataGridView.Columns[0].HeaderText = isFrench ? KE.K(144291) : KE.K(144256);
                this.dataGridView.Columns[2].HeaderText = isFrench ? KE.K(144411) : KE.K(144330);
                this.dataGridView.Columns[3].HeaderText = isFrench ? KE.K(144547) : KE.K(144482);
                this.dataGridView.Columns[4].HeaderText = isFrench ? KE.K(144243) : KE.K(144230);
                this.dataGridView.Columns[5].HeaderText = isFrench ? KE.K(144675) : KE.K(144594);
            }
            else if (this.tableKey == KE.K(143639))
            {
                this.dataGridView.Columns[0].HeaderText = isFrench ? KE.K(144767) : KE.K(144728);
                this.dataGridView.Columns[2].HeaderText = isFrench ? KE.K(144411) : KE.K(144330);
                this.dataGridView.Columns[3].HeaderText = isFrench ? KE.K(144547) : KE.K(144482);
                this.dataGridView.Columns[4].HeaderText = isFrench ? KE.K(144243) : KE.K(144230);
                this.dataGridView.Columns[5].HeaderText = isFrench ? KE.K(144675) : KE.K(144594);
            }
            else if (this.tableKey == KE.K(143658))
            {
                this.dataGridView.Columns[0].HeaderText = isFrench ? KE.K(144857) : KE.K(144822);
                this.dataGridView.Columns[2].HeaderText = isFrench ? KE.K(144411) : KE.K(144330);
                this.dataGridView.Columns[3].HeaderText = isFrench ? KE.K(144547) : KE.K(144482);
                this.dataGridView.Columns[4].HeaderText = isFrench ? KE.K(144907) : KE.K(144884);
                this.dataGridView.Columns[5].HeaderText = isFrench ? KE.K(144963) : KE.K(144938);
                this.dataGridView.Columns[6].HeaderText = isFrench ? KE.K(144675) : KE.K(144594);
            }
            else if (this.tableKey == KE.K(143677))
            {
                this.dataGridView.Columns[0].HeaderText = isFrench ? KE.K(144996) : KE.K(144728);
                this.dataGridView.Columns[2].HeaderText = isFrench ? KE.K(144411) : KE.K(144330);
                this.dataGridView.Columns[3].HeaderText = isFrench ? KE.K(144547) : KE.K(144482);
                this.dataGridView.Columns[4].HeaderText = isFrench ? KE.K(144243) : KE.K(144230);
                this.dataGridView.Columns[5].HeaderText = isFrench ? KE.K(144675) : KE.K(144594);
            }
            else if (this.tableKey == KE.K(143696))
            {
                this.dataGridView.Columns[0].HeaderText = isFrench ? KE.K(144996) : KE.K(144728);
                this.dataGridView.Columns[2].HeaderText = isFrench ? KE.K(144411) : KE.K(144330);
                this.dataGridView.Columns[3].HeaderText = isFrench ? KE.K(144547) : KE.K(144482);
                this.dataGridView.Columns[4].HeaderText = isFrench ? KE.K(144243) : KE.K(144230);
                this.dataGridView.Columns[5].HeaderText = isFrench ? KE.K(144675) : KE.K(144594);
            }
            else if (this.tableKey == KE.K(143715))
            {
                this.dataGridView.Columns[0].HeaderText = isFrench ? KE.K(145177) : KE.K(145043);
                this.dataGridView.Columns[2].HeaderText = isFrench ? KE.K(145393) : KE.K(145292);
                this.dataGridView.Columns[3].HeaderText = isFrench ? KE.K(145561) : KE.K(145476);
                this.dataGridView.Columns[4].HeaderText = isFrench ? KE.K(144243) : KE.K(144230);
                this.dataGridView.Columns[5].HeaderText = isFrench ? KE.K(144675) : KE.K(144594);
            }
        }

        /// <summary>
        /// Fills the grid with generated rows without touching the engine. Its controls are visible
        /// only when the form is built without a table key.
        /// </summary>
        private void generateButton_Click(object sender, EventArgs e)
        {
            String[] values = new String[amountColumnCount+3];

            this.dataGridView.Rows.Clear();
            int rowCount = 0;
            // Text that does not parse gives a count of 0, so the grid is just cleared.
            int.TryParse(this.rowCountTextBox.Text, out rowCount);

            // The fixed seed gives the same sequence of amounts on every click, each one in the
            // range 0 to under 1000 before JD.U formats it.
            Random random = new Random(10000);
            for (int index = 0; index < rowCount; index++)
            {
                values[0] = KE.K(145620);
                values[1] = KE.K(145641);
                values[2] = JD.U((random.NextDouble() * 1000));
                values[3] = JD.U((random.NextDouble() * 1000));
                values[4] = JD.U((random.NextDouble() * 1000));
                if (this.amountColumnCount > 3)
                {
                    values[5] = JD.U((random.NextDouble() * 1000));
                }
                if (this.amountColumnCount > 4)
                {
                    values[6] = JD.U((random.NextDouble() * 1000));
                }

                this.dataGridView.Rows.Add(values);
            }
        }
    }
}

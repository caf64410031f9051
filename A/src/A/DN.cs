/*
 * A WinForms control that loads the rows of a named table from the current tax engine manager into
 * a grid of amount and description cells, shows a running total, and writes the edits back. UZ
 * fills the grid and adds a hidden id column, cell edits assign ids and refresh the total, and MZ
 * saves every valid row and blanks rows the user removed. The optional column added by KZ shifts
 * the description and id columns one place right, so every index lookup checks hasExtraColumn. The
 * nextId counter is read in UZ and stored again in MZ.
 */
using System;

namespace A
{
    using A;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class DN : UserControl
    {
        private string tableName;
        private double baseAmount;
        private DataGridViewTextBoxColumn extraColumn;
        private bool hasExtraColumn;
        private string extraFieldName;
        /// <summary>
        /// Snapshot of the table taken in UZ; ClearRemovedRows compares it with the grid to find
        /// deleted ids.
        /// </summary>
        private DataTable loadedRows;
        /// <summary>
        /// True while UZ fills the grid, so Grid_CellValueChanged ignores the rows it adds.
        /// </summary>
        private bool isLoading;
        private IContainer components;
        private GroupBox groupBox;
        private DataGridView grid;
        private Label totalLabel;
        private TextBox totalTextBox;
        private DataGridViewTextBoxColumn spareAmountColumn;
        private DataGridViewTextBoxColumn spareDescriptionColumn;
        private DataGridViewTextBoxColumn amountColumn;
        private DataGridViewTextBoxColumn descriptionColumn;
        /// <summary>
        /// Id given to the next new grid row; it only moves upward while the control is in use.
        /// </summary>
        private int nextId = -1;

        public DN()
        {
            this.baseAmount = 0.0;
            this.InitializeComponent();
            // In French only the amount header changes; the description header keeps its designer
            // text.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
            {
                this.amountColumn.HeaderText = KE.K(0x734ED);
            }
            this.hasExtraColumn = false;
        }

        public DN(string tableName)
        {
            this.tableName = tableName;
            this.baseAmount = 0.0;
            this.InitializeComponent();
            this.hasExtraColumn = false;
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
            {
                this.amountColumn.HeaderText = KE.K(0x734ED);
            }
        }

        public delegate void WN(object sender);

        public event WN U;

        /// <summary>
        /// Read on every access, so each call goes to whatever engine manager is current at that
        /// moment.
        /// </summary>
        private TaxEngineManager ReturnData => TaxApplication.CurrentEngineManager;

        public string VZ
        {
            set
            {
                this.tableName = value;
            }
        }

        /// <summary>
        /// Inserts a column at index 1 that maps to fieldName. Column layout without it: 0 amount,
        /// 1 description, 2 hidden id. With it: 0 amount, 1 extra, 2 description, 3 id.
        /// </summary>
        public void KZ(string fieldName, string headerText)
        {
            this.extraColumn = new DataGridViewTextBoxColumn();
            this.extraColumn.DefaultCellStyle = this.descriptionColumn.DefaultCellStyle;
            this.extraColumn.HeaderText = headerText;
            this.extraColumn.Name = KE.K(0x73478);
            this.grid.Columns.Insert(1, this.extraColumn);
            this.hasExtraColumn = true;
            this.extraFieldName = fieldName;
        }

        /// <summary>
        /// For each loaded row whose id is no longer in the grid, blanks its stored description and
        /// extra field and sets its amount to 0, rather than deleting the record.
        /// </summary>
        private void ClearRemovedRows()
        {
            int idColumn = this.hasExtraColumn ? 3 : 2;
            foreach (DataRow row in this.loadedRows.Rows)
            {
                int id = (int)row[KE.K(0x2301A)];
                bool stillPresent = false;
                for (int index = 0; index < this.grid.Rows.Count; ++index)
                {
                    DataGridViewRow gridRow = this.grid.Rows[index];
                    // Row ids are kept as strings in the hidden cell, so they are converted before
                    // being compared.
                    if (gridRow.Cells[0].Value != null && id == Convert.ToInt32(gridRow.Cells[idColumn].Value.ToString()))
                    {
                        stillPresent = true;
                        break;
                    }
                }
                if (!stillPresent)
                {
                    this.ReturnData.SetData(this.tableName, KE.K(0x23021), id, "");
                    this.ReturnData.SetData(this.tableName, KE.K(0x23949), id, 0.0);
                    if (this.hasExtraColumn)
                        this.ReturnData.SetData(this.tableName, this.extraFieldName, id, "");
                }
            }
        }

        /// <summary>
        /// Saves the grid to the table while engine processing is suspended, then refreshes the
        /// table.
        /// </summary>
        public void MZ()
        {
            try
            {
                this.ReturnData.SuspendProcessing();
                // Stores the id counter for this table so a later UZ starts above every id handed
                // out here.
                this.ReturnData.SetData(KE.K(0x73487), this.tableName, this.nextId);
                // Runs before the save loop, so ids still in the grid are written afresh.
                this.ClearRemovedRows();
                for (int index = 0; index < this.grid.Rows.Count; ++index)
                {
                    DataGridViewRow row = this.grid.Rows[index];
                    string amountText = KE.K(0x1C768);
                    // An empty amount cell falls back to a fixed text; whether that text parses
                    // decides if the row is saved.
                    if (row.Cells[0].Value != null && row.Cells[0].Value.ToString().Length > 0)
                        amountText = JD.L(row.Cells[0].Value.ToString()).Replace(KE.K(0x28F), "");
                    // Rows without an id are skipped (rowId -1). Such a row has had no edit,
                    // because Grid_CellValueChanged assigns an id on the first edit.
                    int rowId = this.hasExtraColumn ? (row.Cells[3].Value != null ? Convert.ToInt32(row.Cells[3].Value.ToString()) : -1) : (row.Cells[2].Value != null ? Convert.ToInt32(row.Cells[2].Value.ToString()) : -1);
                    double amount;
                    // A row is written only when it has an id and a parseable amount; any other
                    // row keeps its stored values.
                    if (rowId != -1 && double.TryParse(amountText, out amount))
                    {
                        int descriptionIndex = 1;
                        if (this.hasExtraColumn)
                        {
                            if (row.Cells[1].Value != null)
                            {
                                string extraValue = row.Cells[1].Value.ToString();
                                // Extra values are cut to 32 characters before storing; for
                                // example, a 40-character entry keeps its first 32.
                                if (extraValue.Length > 32)
                                    extraValue = extraValue.Substring(0, 32);
                                this.ReturnData.SetData(this.tableName, this.extraFieldName, rowId, extraValue);
                            }
                            descriptionIndex = 2;
                        }
                        if (row.Cells[descriptionIndex].Value != null)
                        {
                            string description = row.Cells[descriptionIndex].Value.ToString();
                            // Descriptions are cut to 127 characters.
                            if (description.Length > 127)
                                description = description.Substring(0, 127);
                            this.ReturnData.SetData(this.tableName, KE.K(0x23021), rowId, description);
                        }
                        this.ReturnData.SetData(this.tableName, KE.K(0x23949), rowId, amount);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Resumes processing in finally, so a failed write cannot leave the engine
                // suspended.
                this.ReturnData.ResumeProcessing();
            }
            // Reached only when the save succeeded.
            this.ReturnData.RefreshTable(this.tableName);
        }

        /// <summary>
        /// Loads the table into the grid. startAmount becomes the base that UpdateTotal adds the
        /// row amounts to.
        /// </summary>
        public void UZ(double startAmount)
        {
            this.isLoading = true;
            this.grid.Rows.Clear();
            // Leaves a gap of 10 above the stored counter; a stored 5 makes the first new row id
            // 15.
            this.nextId = this.ReturnData.GetInt(KE.K(0x73487), this.tableName) + 10;
            DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.DefaultCellStyle = this.descriptionColumn.DefaultCellStyle;
            textBoxColumn.HeaderText = KE.K(0x2301A);
            textBoxColumn.Name = KE.K(0x2301A);
            textBoxColumn.Visible = false;
            DataGridViewColumnCollection columns = this.grid.Columns;
            int columnIndex = this.hasExtraColumn ? 3 : 2;
            // The hidden id column goes after the description, at 3 if KZ ran and at 2 otherwise.
            columns.Insert(columnIndex, textBoxColumn);
            this.baseAmount = startAmount;
            string[] values = new string[3]
            {
                "",
                "",
                ""
            };
            DataTable data = this.ReturnData.GetTable(this.tableName);
            // Copied before any edits, so ClearRemovedRows sees the ids exactly as loaded.
            this.loadedRows = data.Copy();
            for (int index = 0; index < data.Rows.Count; ++index)
            {
                int id = (int)data.Rows[index][KE.K(0x2301A)];
                // Cell order must match the column layout: amount, optional extra, description,
                // id.
                if (this.hasExtraColumn)
                {
                    values = new string[4]
                    {
                      "",
                      "",
                      "",
                      ""
                    };
                    values[1] = this.ReturnData.GetString(this.tableName, this.extraFieldName, id);
                    values[2] = this.ReturnData.GetString(this.tableName, KE.K(0x23021), id);
                    values[3] = Convert.ToString(id);
                }
                else
                {
                    values[1] = this.ReturnData.GetString(this.tableName, KE.K(0x23021), id);
                    values[2] = Convert.ToString(id);
                }
                values[0] = this.ReturnData.GetValue(this.tableName, KE.K(0x23949), id).ToString();
                this.grid.Rows.Add(values);
            }
            this.UpdateTotal();
            this.isLoading = false;
        }

        /// <summary>
        /// Total = baseAmount + every parseable amount cell; cells that do not parse are blanked.
        /// Base 100 with cells "50", "abc" and "25" shows 175 and clears "abc".
        /// </summary>
        private void UpdateTotal()
        {
            double d = this.baseAmount;
            foreach (DataGridViewRow row in this.grid.Rows)
            {
                if (row.Cells[0].Value != null)
                {
                    double result;
                    if (!double.TryParse(JD.L(row.Cells[0].Value.ToString()).Replace(KE.K(0x28F), ""), out result))
                        row.Cells[0].Value = "";
                    else
                        d += result;
                }
            }
            this.totalTextBox.Text = string.Format(KE.K(0x4290), d);
            // Raises U after every recalculation, including the one at the end of UZ.
            if (this.U != null)
                this.U(this);
        }

        /// <summary>
        /// Parses the total back from the text box and returns 0 if that text does not parse.
        /// </summary>
        public double XZ
        {
            get
            {
                double result;
                if (double.TryParse(this.totalTextBox.Text, out result))
                    return result;
                return 0.0;
            }
        }

        /// <summary>
        /// Gives a row its id on its first edit and recalculates the total only when column 0
        /// (amount) changed.
        /// </summary>
        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.isLoading || e.RowIndex < 0 || e.RowIndex >= this.grid.Rows.Count)
                return;
            DataGridViewRow row = this.grid.Rows[e.RowIndex];
            int index = this.hasExtraColumn ? 3 : 2;
            if (row.Cells[index].Value == null)
            {
                // Example: nextId 15 gives this row "15" and moves the counter to 16.
                row.Cells[index].Value = Convert.ToString(this.nextId++);
            }
            else
            {
                int id = Convert.ToInt32(row.Cells[index].Value);
                // Keeps nextId above any id already in the grid; editing a row with id 20 while
                // nextId is 16 raises it to 21.
                if (id >= this.nextId)
                    this.nextId = id + 1;
            }
            if (e.ColumnIndex != 0)
                return;
            this.UpdateTotal();
        }

        private void DN_Load(object sender, EventArgs e)
        {
            // Skips loading when an explicit UZ call already ran before the control was shown.
            if (this.grid.Columns.Contains(KE.K(0x2301A)))
                return;
            this.UZ(0.0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle5 = new DataGridViewCellStyle();
            this.groupBox = new GroupBox();
            this.totalLabel = new Label();
            this.totalTextBox = new TextBox();
            this.grid = new DataGridView();
            this.spareAmountColumn = new DataGridViewTextBoxColumn();
            this.spareDescriptionColumn = new DataGridViewTextBoxColumn();
            this.amountColumn = new DataGridViewTextBoxColumn();
            this.descriptionColumn = new DataGridViewTextBoxColumn();
            this.groupBox.SuspendLayout();
            ((ISupportInitialize)this.grid).BeginInit();
            this.SuspendLayout();
            this.groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox.Controls.Add(totalLabel);
            this.groupBox.Controls.Add(totalTextBox);
            this.groupBox.Controls.Add(grid);
            this.groupBox.Location = new System.Drawing.Point(3, 3);
            this.groupBox.Name = KE.K(0x1816);
            this.groupBox.Size = new System.Drawing.Size(490, 188);
            this.groupBox.TabIndex = 19;
            this.groupBox.TabStop = false;
            this.totalLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.totalLabel.AutoSize = true;
            this.totalLabel.Font = new System.Drawing.Font(KE.K(0x327D), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.totalLabel.Location = new System.Drawing.Point(6, 161);
            this.totalLabel.Name = KE.K(0x4EF92);
            this.totalLabel.Size = new System.Drawing.Size(39, 16);
            this.totalLabel.TabIndex = 21;
            this.totalLabel.Text = KE.K(0x365C);
            this.totalTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.totalTextBox.BackColor = SystemColors.Window;
            this.totalTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.totalTextBox.Location = new System.Drawing.Point(51, 161);
            this.totalTextBox.Name = KE.K(0x734A6);
            this.totalTextBox.ReadOnly = true;
            this.totalTextBox.Size = new System.Drawing.Size(97, 20);
            this.totalTextBox.TabIndex = 20;
            this.totalTextBox.TextAlign = HorizontalAlignment.Right;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridViewCellStyle1.BackColor = SystemColors.Control;
            gridViewCellStyle1.Font = new System.Drawing.Font(KE.K(0x327D), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            gridViewCellStyle1.ForeColor = SystemColors.WindowText;
            gridViewCellStyle1.Format = KE.K(0x2392F);
            gridViewCellStyle1.NullValue = null;
            gridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            gridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            gridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = gridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(amountColumn, descriptionColumn);
            this.grid.Location = new System.Drawing.Point(6, 13);
            this.grid.Name = KE.K(0x23934);
            this.grid.RowHeadersWidth = 24;
            this.grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grid.RowTemplate.DefaultCellStyle.Format = KE.K(0x2392F);
            this.grid.RowTemplate.DefaultCellStyle.NullValue = null;
            this.grid.Size = new System.Drawing.Size(477, 138);
            this.grid.TabIndex = 19;
            this.grid.CellValueChanged += new DataGridViewCellEventHandler(this.Grid_CellValueChanged);
            gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridViewCellStyle2.BackColor = Color.FromArgb(byte.MaxValue, 247, 135);
            gridViewCellStyle2.ForeColor = Color.Black;
            gridViewCellStyle2.Format = KE.K(0x2392F);
            gridViewCellStyle2.NullValue = KE.K(0x4DF5);
            this.spareAmountColumn.DefaultCellStyle = gridViewCellStyle2;
            this.spareAmountColumn.HeaderText = KE.K(0x23949);
            this.spareAmountColumn.Name = KE.K(0x23956);
            gridViewCellStyle3.BackColor = Color.FromArgb(byte.MaxValue, 247, 135);
            gridViewCellStyle3.ForeColor = Color.Black;
            this.spareDescriptionColumn.DefaultCellStyle = gridViewCellStyle3;
            this.spareDescriptionColumn.HeaderText = KE.K(0x2398B);
            this.spareDescriptionColumn.Name = KE.K(0x239A2);
            this.spareDescriptionColumn.Width = 360;
            gridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridViewCellStyle4.BackColor = Color.FromArgb(byte.MaxValue, 247, 135);
            gridViewCellStyle4.ForeColor = Color.Black;
            gridViewCellStyle4.Format = KE.K(0x2392F);
            gridViewCellStyle4.NullValue = KE.K(0x4DF5);
            this.amountColumn.DefaultCellStyle = gridViewCellStyle4;
            this.amountColumn.HeaderText = KE.K(0x23949);
            this.amountColumn.Name = KE.K(0x23949);
            gridViewCellStyle5.BackColor = Color.FromArgb(byte.MaxValue, 247, 135);
            gridViewCellStyle5.ForeColor = Color.Black;
            this.descriptionColumn.DefaultCellStyle = gridViewCellStyle5;
            this.descriptionColumn.HeaderText = KE.K(0x2398B);
            this.descriptionColumn.Name = KE.K(0x734B1);
            this.descriptionColumn.Width = 360;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(groupBox);
            this.Name = KE.K(0x734C8);
            this.Size = new System.Drawing.Size(501, 202);
            this.Load += new EventHandler(this.DN_Load);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((ISupportInitialize)this.grid).EndInit();
            this.ResumeLayout(false);
        }
    }
}

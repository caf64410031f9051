/*
 * Shows one stored table as an editable grid whose columns are built at run time from a string
 * matrix. GZ takes the matrix, adds one typed grid column per definition row and calls FillRows,
 * which reads the table from the engine manager and copies non-blank values into the cells. Edits
 * flow back through OnCellValueChanged, which converts each cell by its column's type key, writes
 * it with SetData and, for some tables, recomputes a row total or shows a notice. The isLoading
 * flag, set at the start of GZ and cleared at the end of FillRows, keeps that programmatic filling
 * from being written back or relabelling rows. Definition row 0 holds table-level values: the
 * row-label prefix in slot 2 and the table name in slot 3. Grid column 0 is a frozen label column,
 * so grid column n is read against definition row n.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace A
{
    /// <summary>
    /// In the definitions matrix, slot 0 and slot 1 of each row are alternative texts chosen by
    /// usePrimaryText, slot 2 feeds the header, and slot 3 is both the data field name and the grid
    /// column name. Slot 4 is the type key, slot 5 is an optional item source for
    /// CreateYesNoColumn, and slot 6 is compared in OnCellClick and OnKeyDown.
    /// </summary>
    public class EX : UserControl
    {
        // members ///////////////////////////////////////////////////////////////////////////////

        private string[,] columnDefinitions;
        /// <summary>
        /// Put in front of slot 2 in GetColumnHeader; the constructor swaps it for the
        /// alternate-language prefix.
        /// </summary>
        private string headerPrefix = KE.K(271932);
        /// <summary>
        /// Picks slot 0 (true) or slot 1 (false) of a definition row for tooltips and some headers;
        /// it becomes false only in the constructor's alternate-language branch.
        /// </summary>
        private bool usePrimaryText = true;

        /// <summary>
        /// Captured once in the constructor; every read and SetData in this control goes through
        /// it. The Entry* properties in OnCellValueChanged are set on
        /// TaxApplication.CurrentEngineManager instead.
        /// </summary>
        private TaxEngineManager dataStore;
        /// <summary>
        /// Starts true so no handler writes to the store before GZ has run. GZ sets it true again
        /// and FillRows clears it, so CellValueChanged and RowsAdded events raised while filling
        /// are ignored.
        /// </summary>
        private bool isLoading = true;


        /// <summary>
        /// Last cell entered, recorded by OnCellEnter so OnKeyDown, which gets no cell in its
        /// arguments, knows which definition row and data row it applies to. Both fields stay 0
        /// until a cell is first entered.
        /// </summary>
        private int currentColumn;
        private int currentRow;

        private IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn rowLabelColumn;
        private DataGridViewTextBoxColumn shortValueColumn;
        private DataGridViewTextBoxColumn numberValueColumn;
        private DataGridViewTextBoxColumn longValueColumn;
        private DataGridViewTextBoxColumn decimalValueColumn;
        private DataGridViewTextBoxColumn moneyValueColumn;
        private DataGridViewTextBoxColumn rowIdColumn;
        private DataGridViewTextBoxColumn shortColumn;
        private DataGridViewTextBoxColumn numberColumn;
        private DataGridViewTextBoxColumn longColumn;
        private DataGridViewTextBoxColumn decimalColumn;
        private DataGridViewButtonColumn buttonColumn;
        private DataGridViewComboBoxColumn choiceColumn;
        private DataGridViewTextBoxColumn moneyColumn;

        // dialog methods ////////////////////////////////////////////////////////////////////////

        public EX()
        {
            // Must run first: the designer fields used below, such as dataGridView and
            // rowLabelColumn, exist only after it.
            InitializeComponent();
            // Read once, so a later change of TaxApplication.CurrentEngineManager does not reach
            // this control's reads and writes.
            dataStore = TaxApplication.CurrentEngineManager;
            // These two handlers are wired here; the rest are wired inside InitializeComponent.
            this.dataGridView.CellContentClick += new DataGridViewCellEventHandler(OnCellContentClick);
            this.dataGridView.DataError += new DataGridViewDataErrorEventHandler(OnDataError);

            // Row and alternating-row backgrounds; the cell styles that GZ's column builders set
            // take precedence for their own columns.
            this.dataGridView.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 250, 215);
            this.dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(255, 250, 190);

            // For French forms, swaps the header prefix and label header and makes every later
            // tooltip and header read slot 1.
            if (IsAlternateLanguage)
            {
                headerPrefix = KE.K(271941);
                rowLabelColumn.HeaderText = KE.K(271952);
                usePrimaryText = false;
            }
        }
        /// <summary>
        /// Evaluated on each call, so a language change after construction affects headers, lists
        /// and translations built afterwards, but not the headerPrefix and usePrimaryText values
        /// chosen in the constructor.
        /// </summary>
        private bool IsAlternateLanguage { get { return TaxApplication.taxFormLanguage == TaxFormLanguage.French; } }
        // event handlers ////////////////////////////////////////////////////////////////////////

        private void OnDataError(Object sender, DataGridViewDataErrorEventArgs e)
        {
            // Raised by the grid when an edited value can't be converted to the column's
            // ValueType. The definition row is taken from the grid column index, so it relies on
            // grid and definition indices lining up.
            string type = columnDefinitions[e.ColumnIndex, 4];
            // The date key only warns; the money, number and text keys reset the cell to 0.0, 0 or
            // an empty string; any other key shows a warning that ends with the exception message.
            if (type == KE.K(270882))
            {
                System.Windows.Forms.DialogResult result = MessageBox.Show(IsAlternateLanguage ? KE.K(271003) : KE.K(270890), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (type == KE.K(12845))
            {
                // e.Cancel = false lets the edit end instead of keeping the user in the cell.
                dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0.0;
                e.Cancel = false;
            }
            else if (type == KE.K(270887))
            {
                dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                e.Cancel = false;
            }
            else if (type == KE.K(147784))
            {
                dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                e.Cancel = false;
            }
            else
            {
                System.Windows.Forms.DialogResult result = MessageBox.Show( 
                    (IsAlternateLanguage ? KE.K(271186) : KE.K(271141)) +
                    e.Exception.Message, KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Runs after every branch, so the cell's final value is null whichever branch ran.
            dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
        }


        private void OnCellContentClick(Object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                int row = e.RowIndex;
            }
        }
        // public methods ////////////////////////////////////////////////////////////////////////

        public void GZ(string[,] definitions)
        {
            // Raised again before the rebuild, so the CellValueChanged and RowsAdded events caused
            // by adding columns and rows are ignored until FillRows clears the flag.
            isLoading = true;

            // fill columns
            columnDefinitions = definitions;
            // Removes the placeholder columns made in InitializeComponent along with any columns
            // from an earlier call.
            dataGridView.Columns.Clear();

            // row id
            DataGridViewTextBoxColumn id_column = new DataGridViewTextBoxColumn();
            // Frozen label column. Its name matches the key FillRows and OnRowsAdded use to write
            // each row's label text.
            id_column.DefaultCellStyle = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                BackColor = SystemColors.WindowFrame,
                Font = new Font(KE.K(12925), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0),
                ForeColor = Color.DarkBlue
            };
            
            // The header text follows the form language; the cell style is the same for both
            // languages.
            id_column.HeaderText = IsAlternateLanguage ? KE.K(72963) : KE.K(271251);
            id_column.Name = KE.K(271264);
            id_column.Width = 70;
            id_column.ReadOnly = true;
            id_column.Frozen = true;
            id_column.SortMode = DataGridViewColumnSortMode.NotSortable;
            int index = dataGridView.Columns.Add(id_column);

            // Starts at 1 because row 0 holds table-level values. A definition row whose type key
            // matches no case adds no column, which shifts every later grid column off its
            // definition row.
            for (int column = 1; column < this.columnDefinitions.GetLength(0); ++column)
            {
                // VE.K(type) picks the case, and the string comparison inside each case must also
                // match before a column is added. The same ten case values and keys appear in
                // FillRows and OnCellValueChanged and have to stay in step with these.
                string type = this.columnDefinitions[column, 4]; uint hash = VE.K(type);
                switch (hash)
                {
                // Each builder names its column after slot 3, so FillRows can address cells by
                // data field name.
                case 3775669363: if (type == KE.K(271280)) { dataGridView.Columns.Add(CreateDecimalColumn(column)); } break;
                case 3507227459: if (type == KE.K(147784)) { dataGridView.Columns.Add(CreateTextColumn(column)); } break;
                case 989862043:  if (type == KE.K(271286)) { dataGridView.Columns.Add(CreateListColumn(column)); } break;
                case 3960223172: if (type == KE.K(270887)) { dataGridView.Columns.Add(CreateNumberColumn(column)); } break;
                case 1020165877: if (type == KE.K(270882)) { dataGridView.Columns.Add(CreateDateColumn(column)); } break;
                case 3876335077: if (type == KE.K(157650)) { dataGridView.Columns.Add(CreateYesNoColumn(column)); } break;
                case 537692064:  if (type == KE.K(271283)) { dataGridView.Columns.Add(CreateLongDecimalColumn(column)); } break;
                case 1072072852: if (type == KE.K(271291)) { dataGridView.Columns.Add(CreateChoiceColumn(column)); } break;
                case 554469683:  if (type == KE.K(12845)) { dataGridView.Columns.Add(CreateMoneyColumn(column)); } break;
                case 4175240819: if (type == KE.K(271275)) { dataGridView.Columns.Add(CreateButtonColumn(column)); } break;
                }
            }

            // fill rows
            FillRows();
        }

        // private methods ///////////////////////////////////////////////////////////////////////

        bool IsNearlyEqual(double a, double b) 
        { 
            // Exclusive band of 0.0001 around b. For example, 0.00005 counts as equal to 0.0, so
            // FillRows leaves such a value blank, while 0.0002 is shown.
            return a > (b - 0.0001) && a < (b + 0.0001); 
        }

        /// <summary>
        /// Adds enough rows for the highest stored row index, then labels rows and copies cell
        /// values from each data row. It ends by clearing isLoading, so it must be the last step of
        /// GZ.
        /// </summary>
        void FillRows()
        {
            // Slot 3 of definition row 0 is the table name that every GetTable, GetString and
            // SetData call in this control uses.
            string TN = columnDefinitions[0, 3];
            DataTable dt = dataStore.GetTable(TN);

            // First pass finds the highest row index. For example, data rows with indices 0 and 2
            // give RN = 2, and the loop below adds three grid rows, so rows missing from the table
            // still get grid rows.
            int RN = 0;
            foreach (DataRow dr in dt.Rows)
            {
                int rowIndex = (int)dr[KE.K(143386)];    
                if (RN < rowIndex)
                {
                    RN = rowIndex;
                }
            }    

            for (int i = 0; i <= RN; ++i)
            {
                dataGridView.Rows.Add();
            }

            // isLastRowEmpty turns false at the first non-null field and is never reset, so from
            // then on each data row also labels the row after it.
            bool isLastRowEmpty = true;
            // rowRangeIndexHolder advances only inside the gap loop below. Data rows 0 then 2
            // leave it at 0 after row 0, so row 2 labels rows 0 and 1 before labelling itself.
            int rowIndexHolder = -1, rowRangeIndexHolder = 0;

            foreach (DataRow dr in dt.Rows)
            {
                int rowIndex = (int)dr[KE.K(143386)];
                rowIndexHolder = rowIndex;

                // Labels any rows skipped between the last labelled position and this data row.
                // The loop doesn't run when the index is lower than the holder, so out-of-order
                // rows add no labels.
                if (rowRangeIndexHolder != rowIndexHolder)
                {
                    for (; rowRangeIndexHolder < rowIndexHolder; ++rowRangeIndexHolder)
                    {
                        dataGridView.Rows[rowRangeIndexHolder].Cells[KE.K(271264)].Value = columnDefinitions[0, 2] + KE.K(271296) + (rowRangeIndexHolder + 1).ToString() + KE.K(148309);
                    }
                }

                // Label is the slot-2 prefix, a separator, the one-based row number and a suffix;
                // row index 2 is shown with the number 3.
                dataGridView.Rows[rowIndex].Cells[KE.K(271264)].Value = columnDefinitions[0, 2] + KE.K(271296) + (rowIndex + 1).ToString() + KE.K(148309);
                for (int column = 1; column < columnDefinitions.GetLength(0); ++column)
                {
                    // Null fields are skipped, so those cells stay empty.
                    if (dr.IsNull(columnDefinitions[column, 3]))
                        continue;
                    // A field that trims to nothing is treated as 0, 0.0 or an empty string in the
                    // cases below.
                    string valueIsEmpty = dr[columnDefinitions[column, 3]].ToString().Trim();
                    bool isValueEmpty = valueIsEmpty.Length == 0;
                    isLastRowEmpty = false;

                    string type = columnDefinitions[column, 4];                    
                    uint hash = VE.K(type);
                    switch (hash)
                    {
                    case 3775669363:
                        if (type == KE.K(271280))
                        {
                            // Decimal, long-decimal, money and button values within 0.0001 of zero
                            // are not written, so they show as blank cells rather than 0.
                            double moneyShortValue = !isValueEmpty ? Convert.ToDouble(dr[columnDefinitions[column, 3]]) : 0.0;
                            if (!IsNearlyEqual(moneyShortValue, 0.0))
                            {
                                dataGridView.Rows[rowIndex].Cells[columnDefinitions[column, 3]].Value = moneyShortValue;
                            }
                        }
                        break;
                    case 3507227459:
                        if (type == KE.K(147784))
                        {
                            // Text values are written even when empty.
                            string textValue = !isValueEmpty ? Convert.ToString(dr[columnDefinitions[column, 3]]) : "";
                            dataGridView.Rows[rowIndex].Cells[columnDefinitions[column, 3]].Value = textValue;
                        }
                        break;
                    case 989862043:
                        if (type == KE.K(271286))
                        {
                            string listValue = !isValueEmpty ? Convert.ToString(dr[columnDefinitions[column, 3]]) : "";
                            // The stored string is shown through ZD.OZ; OnCellValueChanged writes
                            // the selected string back unchanged.
                            dataGridView.Rows[rowIndex].Cells[columnDefinitions[column, 3]].Value = ZD.OZ(listValue);
                        }
                        break;
                    case 3960223172:
                        if (type == KE.K(270887))
                        {
                            // A stored 0 leaves the cell blank. The continue moves to the next
                            // column, which here acts like the break.
                            long longValue = !isValueEmpty ? Convert.ToInt64(dr[columnDefinitions[column, 3]]) : 0;
                            if(longValue==0)
                                continue;
                            dataGridView.Rows[rowIndex].Cells[columnDefinitions[column, 3]].Value = longValue;
                        }
                        break;
                    case 537692064:
                        if (type == KE.K(271283))
                        {
                            double numericLongValue = !isValueEmpty ? Convert.ToDouble(dr[columnDefinitions[column, 3]]) : 0.0;
                            if (!IsNearlyEqual(numericLongValue, 0.0))
                            {
                                dataGridView.Rows[rowIndex].Cells[columnDefinitions[column, 3]].Value = numericLongValue;
                            }
                        }
                        break;
                    case 1020165877:
                        if (type == KE.K(270882))
                        {
                            string dateValue = !isValueEmpty ? Convert.ToString(dr[columnDefinitions[column, 3]]) : "";
                            // Only eight-character strings are shown. The separator goes in at
                            // index 4, then at index 7 of the lengthened string;
                            // OnCellValueChanged removes it again before storing.
                            if (dateValue.Length == 8)
                            {
                                dateValue = dateValue.Insert(4, KE.K(271299));
                                dateValue = dateValue.Insert(7, KE.K(271299));
                                dataGridView.Rows[rowIndex].Cells[columnDefinitions[column, 3]].Value = dateValue;
                            }
                        }
                        break;
                    case 1072072852:
                        if (type == KE.K(271291))
                        {
                            string timeValue = !isValueEmpty ? Convert.ToString(dr[columnDefinitions[column, 3]]) : "";
                            // Shown through ZD.IZ; OnCellValueChanged stores the edit through
                            // ZD.YZ.
                            dataGridView.Rows[rowIndex].Cells[columnDefinitions[column, 3]].Value = ZD.IZ(timeValue);
                        }
                        break;
                    case 554469683:
                        if (type == KE.K(12845))
                        {
                            double moneyValue = !isValueEmpty ? Convert.ToDouble(dr[columnDefinitions[column, 3]]) : 0.0;
                            if (!IsNearlyEqual(moneyValue, 0.0))
                            {
                                dataGridView.Rows[rowIndex].Cells[columnDefinitions[column, 3]].Value = moneyValue;
                            }
                        }
                        break;
                    case 3876335077:
                        if (type == KE.K(157650))
                        {
                            string value = !isValueEmpty ? Convert.ToString(dr[columnDefinitions[column, 3]]) : "";
                            // Values shorter than four characters are matched on their start
                            // against the two stored codes and shown as the language's pair of
                            // item texts. An unmatched short value leaves the cell unset, and
                            // values of four or more characters are shown as stored.
                            if (value.Length < 4)
                            {
                                string translation = "";
                                if (value.StartsWith(KE.K(19954)))
                                {
                                    translation = IsAlternateLanguage ? KE.K(36356) : KE.K(27363);
                                }
                                else if (value.StartsWith(KE.K(116140)))
                                {
                                    translation = IsAlternateLanguage ? KE.K(36349) : KE.K(33599);
                                }

                                if (translation.Length == 0)
                                    continue;

                                dataGridView.Rows[rowIndex].Cells[columnDefinitions[column, 3]].Value = translation;
                            }
                            else
                            {
                                dataGridView.Rows[rowIndex].Cells[columnDefinitions[column, 3]].Value = value;
                            }
                        }
                        break;
                    case 4175240819:
                        if (type == KE.K(271275))
                        {
                            double buttonValue = !isValueEmpty ? Convert.ToDouble(dr[columnDefinitions[column, 3]]) : 0.0;
                            if (!IsNearlyEqual(buttonValue, 0.0))
                            {
                                dataGridView.Rows[rowIndex].Cells[columnDefinitions[column, 3]].Value = buttonValue;
                            }
                        }
                        break;
                    }
                }

                // The row after the last data row gets a label too, so the next empty row is
                // already numbered. With RN + 1 rows added, index rowIndexHolder + 1 can go past
                // those rows when rowIndexHolder equals RN.
                if (!isLastRowEmpty)
                {
                    dataGridView.Rows[rowIndexHolder + 1].Cells[KE.K(271264)].Value = columnDefinitions[0, 2] + KE.K(271296) + (rowIndexHolder + 2).ToString() + KE.K(148309);
                }
            }

            // Handlers start writing back from here on.
            isLoading = false;
        }

        /// <summary>
        /// Writes one edited cell back to the table: the definition row is chosen by the grid
        /// column index and the data row by the grid row index. A value whose type doesn't match
        /// what its branch accepts is not written.
        /// </summary>
        void OnCellValueChanged(Object sender, DataGridViewCellEventArgs e)
        {
            if (isLoading)
                return;

            var cellValue = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // Null and whitespace-only cells both count as cleared.
            var isEmpty = cellValue == null || cellValue.ToString().Trim().Length == 0;
            // The table, field and row are set on TaxApplication.PK before any value is written.
            TaxApplication.CurrentEngineManager.EntryTableName = columnDefinitions[0, 3];
            TaxApplication.CurrentEngineManager.EntryColumnName = columnDefinitions[e.ColumnIndex, 3];
            TaxApplication.CurrentEngineManager.EntryColIndex = e.RowIndex;

            string type = columnDefinitions[e.ColumnIndex, 4];
            uint hash = VE.K(type);
            // Dispatch mirrors GZ and FillRows, with the string check guarding each case.
            switch (hash)
            {
            case 1020165877:
                if (type == KE.K(270882))
                {
                    // A date cell can hold a string or a DateTime; a cleared cell stores an empty
                    // date. The string path strips separators and stores only eight-character
                    // results.
                    if (isEmpty)
                    {
                        dataStore.SetData(columnDefinitions[0, 3], columnDefinitions[e.ColumnIndex, 3], e.RowIndex, "");
                    }
                    else if (cellValue is string)
                    {
                        // Strips the separator FillRows inserted, so a displayed value with its
                        // separators becomes eight characters again and is stored; text of any
                        // other length after stripping is ignored.
                        string value = cellValue.ToString().Replace(KE.K(271299), "");
                        if (value.Length == 8)
                        {
                            dataStore.SetData(columnDefinitions[0, 3], columnDefinitions[e.ColumnIndex, 3], e.RowIndex, value);
                        }
                    }
                    else if (cellValue is DateTime)
                    {
                        DateTime date = (DateTime)cellValue;
                        // A DateTime value is formatted with the KE.K(271302) format string before
                        // storing.
                        String valueString = date.ToString(KE.K(271302));
                        dataStore.SetData(columnDefinitions[0, 3], columnDefinitions[e.ColumnIndex, 3], e.RowIndex, valueString);
                    }
                }
                break;
            case 3876335077:
                if (type == KE.K(157650))
                {
                    if (cellValue is string)
                    {
                        // Either language's display text maps back to the same stored code,
                        // matching the translation in FillRows. Any other string, such as an item
                        // taken from AD.U, is stored as it is.
                        bool isTrue = ((string)cellValue).Equals(KE.K(27363)) || ((string)cellValue).Equals(KE.K(36356));
                        bool isFalse = ((string)cellValue).Equals(KE.K(33599)) || ((string)cellValue).Equals(KE.K(36349));

                        if (isTrue || isFalse)
                        {
                            dataStore.SetData(columnDefinitions[0, 3], columnDefinitions[e.ColumnIndex, 3], e.RowIndex, isTrue ? KE.K(19954) : KE.K(116140));
                        }
                        else
                        {
                            dataStore.SetData(columnDefinitions[0, 3], columnDefinitions[e.ColumnIndex, 3], e.RowIndex, cellValue as string);
                        }
                    }
                }
                break;
            case 3775669363:
                if (type == KE.K(271280))
                {
                    // A cleared cell holds no value and stores 0.
                    if (isEmpty || cellValue is double || cellValue is decimal)
                    {
                        // The decimal-key columns have ValueType decimal, so an accepted edit
                        // arrives as decimal and is stored as double. A value of any other type is
                        // not stored.
                        dataStore.SetData(columnDefinitions[0, 3], columnDefinitions[e.ColumnIndex, 3], e.RowIndex, !isEmpty ? Convert.ToDouble(cellValue) : 0.0);
                    }
                }
                break;
            case 3507227459:
                if (type == KE.K(147784))
                {
                    // A cleared cell stores the Convert.ToString result of null or blank text.
                    if (isEmpty || cellValue is string)
                    {
                        dataStore.SetData(columnDefinitions[0, 3], columnDefinitions[e.ColumnIndex, 3], e.RowIndex, Convert.ToString(cellValue));
                    }
                }
                break;
            case 989862043:
                if (type == KE.K(271286))
                {
                    // The selected item string is stored with no conversion; a cleared cell, whose
                    // value isn't a string, writes nothing.
                    if (cellValue is string)
                    {
                        dataStore.SetData(columnDefinitions[0, 3], columnDefinitions[e.ColumnIndex, 3], e.RowIndex, (string)cellValue);
                    }
                }
                break;
            case 3960223172:
                if (type == KE.K(270887))
                {
                    // Integer and double values are converted to long, so 3.7 is rounded by
                    // Convert.ToInt64 to 4. A cleared cell stores 0.
                    if (isEmpty || cellValue is int || cellValue is long || cellValue is double)
                    {
                        dataStore.SetData(columnDefinitions[0, 3], columnDefinitions[e.ColumnIndex, 3], e.RowIndex, !isEmpty ? Convert.ToInt64(cellValue) : 0);
                    }
                }
                break;
            case 537692064:
                if (type == KE.K(271283))
                {
                    if (isEmpty || cellValue is double || cellValue is decimal)
                    {
                        dataStore.SetData(columnDefinitions[0, 3], columnDefinitions[e.ColumnIndex, 3], e.RowIndex, !isEmpty ? Convert.ToDouble(cellValue) : 0.0);
                    }
                }
                break;
            case 554469683:
                if (type == KE.K(12845))
                {
                    if (isEmpty || cellValue is double || cellValue is decimal)
                    {
                        dataStore.SetData(columnDefinitions[0, 3], columnDefinitions[e.ColumnIndex, 3], e.RowIndex, !isEmpty ? Convert.ToDouble(cellValue) : 0.0);
                    }
                }
                break;
            case 1072072852:
                if (type == KE.K(271291))
                {
                    if (cellValue is string)
                    {
                        // Only string values are passed through ZD.YZ and stored.
                        dataStore.SetData(columnDefinitions[0, 3], columnDefinitions[e.ColumnIndex, 3], e.RowIndex, ZD.YZ((string)cellValue));
                    }
                }
                break;
            }

            // Runs after the write above, so the sum below includes the value just entered. The
            // fields are read from the fixed table KE.K(117833), which this check requires the
            // current table name to end with.
            if (columnDefinitions[0, 3].EndsWith(KE.K(117833)))
            {
                // If the KE.K(271319) field starts with the KE.K(19954) code, the total is left as
                // stored. OnCellClick and OnKeyDown test the same field the same way.
                string itRegimeValue = dataStore.GetString(KE.K(117833), KE.K(271319), e.RowIndex);
                if (!itRegimeValue.StartsWith(KE.K(19954)))
                {
                    // Adds six fields of the same row. For example, values 100, 0, 25, 0, 0 and 10
                    // give 135, which is stored and also shown in the KE.K(177165) cell.
                    double SubTotal =
                        dataStore.GetValue(KE.K(117833), KE.K(271330), e.RowIndex) +
                        dataStore.GetValue(KE.K(117833), KE.K(271343), e.RowIndex) +
                        dataStore.GetValue(KE.K(117833), KE.K(271356), e.RowIndex) +
                        dataStore.GetValue(KE.K(117833), KE.K(271369), e.RowIndex) +
                        dataStore.GetValue(KE.K(117833), KE.K(271382), e.RowIndex) +
                        dataStore.GetValue(KE.K(117833), KE.K(271395), e.RowIndex);

                    dataStore.SetData(KE.K(117833), KE.K(177165), e.RowIndex, SubTotal);
                    // Setting the cell raises CellValueChanged for that cell, so this handler runs
                    // again for it while isLoading is false.
                    dataGridView.Rows[e.RowIndex].Cells[KE.K(177165)].Value = SubTotal;
                }
            }

            // For this one table, an information message is shown after each edit while its
            // KE.K(271408) field is still empty.
            if (columnDefinitions[0, 3].Equals(KE.K(16992)))
            {
                string verificationCodeValue = dataStore.GetString(KE.K(16992), KE.K(271408), e.RowIndex);
                if (verificationCodeValue.Length == 0)
                {
                    string errorMessage = BZM.L(MSGID.KQK);
                    DialogResult errorResult = MessageBox.Show(this, errorMessage, KE.K(34970), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// The builders share one pattern: a fresh column and cell style, header from
        /// GetColumnHeader, tooltip from slot 0 or 1, name from slot 3, and no sorting. Width,
        /// format and ValueType vary by type.
        /// </summary>
        DataGridViewTextBoxColumn CreateMoneyColumn(int column)
        {
            DataGridViewTextBoxColumn moneyColumnStyle = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle moneyCellStyle = new DataGridViewCellStyle();

            moneyCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            moneyCellStyle.BackColor = Color.FromArgb(255, 247, 135);
            moneyCellStyle.ForeColor = Color.FromArgb(0, 0, 192);
            moneyCellStyle.Format = KE.K(145711);
            moneyCellStyle.NullValue = null;
            // The grid parses typed text into this ValueType; text that doesn't parse raises
            // DataError and reaches OnDataError.
            moneyColumnStyle.ValueType = typeof(decimal);

            moneyColumnStyle.DefaultCellStyle = moneyCellStyle;
            moneyColumnStyle.HeaderText = GetColumnHeader(column);
            moneyColumnStyle.ToolTipText = columnDefinitions[column, usePrimaryText ? 0 : 1];
            moneyColumnStyle.Name = columnDefinitions[column, 3];
            moneyColumnStyle.Width = 80;
            moneyColumnStyle.SortMode = DataGridViewColumnSortMode.NotSortable;
            return moneyColumnStyle;
        }

        /// <summary>
        /// Button columns get no style or width. OnCellContentClick reads only the row index for
        /// them.
        /// </summary>
        DataGridViewButtonColumn CreateButtonColumn(int column)
        {
            DataGridViewButtonColumn buttonColumnStyle = new DataGridViewButtonColumn();

            buttonColumnStyle.HeaderText = GetColumnHeader(column);
            buttonColumnStyle.ToolTipText = columnDefinitions[column, usePrimaryText ? 0 : 1];
            buttonColumnStyle.Name = columnDefinitions[column, 3];
            buttonColumnStyle.SortMode = DataGridViewColumnSortMode.NotSortable;
            return buttonColumnStyle;
        }

        /// <summary>
        /// ValueType long makes OnCellValueChanged receive long values for this column.
        /// </summary>
        DataGridViewTextBoxColumn CreateNumberColumn(int column)
        {
            DataGridViewTextBoxColumn numberColumnStype = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle numberCellStyle = new DataGridViewCellStyle();

            numberCellStyle.Format = KE.K(271421);
            numberCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            numberCellStyle.BackColor = Color.FromArgb(255, 247, 135);
            numberCellStyle.ForeColor = Color.FromArgb(0, 0, 192);
            numberCellStyle.NullValue = null;
            numberColumnStype.ValueType = typeof(long);

            numberColumnStype.DefaultCellStyle = numberCellStyle;
            numberColumnStype.HeaderText = GetColumnHeader(column);
            numberColumnStype.ToolTipText = columnDefinitions[column, usePrimaryText ? 0 : 1];
            numberColumnStype.Name = columnDefinitions[column, 3];
            numberColumnStype.Width = 60;
            numberColumnStype.SortMode = DataGridViewColumnSortMode.NotSortable;
            return numberColumnStype;
        }

        /// <summary>
        /// Same as CreateNumberColumn apart from the format string, the decimal value type and a
        /// width of 70.
        /// </summary>
        DataGridViewTextBoxColumn CreateDecimalColumn(int column)
        {
            DataGridViewTextBoxColumn numberColumnStype = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle numberCellStyle = new DataGridViewCellStyle();

            numberCellStyle.Format = KE.K(271426);
            numberCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            numberCellStyle.BackColor = Color.FromArgb(255, 247, 135);
            numberCellStyle.ForeColor = Color.FromArgb(0, 0, 192);
            numberCellStyle.NullValue = null;
            numberColumnStype.ValueType = typeof(decimal);

            numberColumnStype.DefaultCellStyle = numberCellStyle;
            numberColumnStype.HeaderText = GetColumnHeader(column);
            numberColumnStype.ToolTipText = columnDefinitions[column, usePrimaryText ? 0 : 1];
            numberColumnStype.Name = columnDefinitions[column, 3];
            numberColumnStype.Width = 70;
            numberColumnStype.SortMode = DataGridViewColumnSortMode.NotSortable;
            return numberColumnStype;
        }

        /// <summary>
        /// Same as CreateDecimalColumn apart from its format string.
        /// </summary>
        DataGridViewTextBoxColumn CreateLongDecimalColumn(int column)
        {
            DataGridViewTextBoxColumn moneyColumnStyle = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle moneyCellStyle = new DataGridViewCellStyle();

            moneyCellStyle.Format = KE.K(271431);
            moneyCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            moneyCellStyle.BackColor = Color.FromArgb(255, 247, 135);
            moneyCellStyle.ForeColor = Color.FromArgb(0, 0, 192);
            moneyCellStyle.NullValue = null;
            moneyColumnStyle.DefaultCellStyle = moneyCellStyle;
            moneyColumnStyle.ValueType = typeof(decimal);

            moneyColumnStyle.HeaderText = GetColumnHeader(column);
            moneyColumnStyle.ToolTipText = columnDefinitions[column, usePrimaryText ? 0 : 1];
            moneyColumnStyle.Width = 70;
            moneyColumnStyle.Name = columnDefinitions[column, 3];
            moneyColumnStyle.SortMode = DataGridViewColumnSortMode.NotSortable;
            return moneyColumnStyle;
        }

        /// <summary>
        /// With ValueType DateTime, a parsed edit reaches OnCellValueChanged as a DateTime, while
        /// FillRows writes a string; both paths are handled there.
        /// </summary>
        DataGridViewTextBoxColumn CreateDateColumn(int column)
        {
            DataGridViewTextBoxColumn dateColumnStype = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle dateCellStyle = new DataGridViewCellStyle();

            dateCellStyle.Format = KE.K(271444);
            dateCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dateCellStyle.BackColor = Color.FromArgb(255, 247, 135);
            dateCellStyle.ForeColor = Color.FromArgb(0, 0, 192);
            dateCellStyle.NullValue = null;
            dateColumnStype.ValueType = typeof(DateTime);

            dateColumnStype.DefaultCellStyle = dateCellStyle;
            dateColumnStype.HeaderText = GetColumnHeader(column);
            dateColumnStype.ToolTipText = columnDefinitions[column, usePrimaryText ? 0 : 1];
            dateColumnStype.Name = columnDefinitions[column, 3];
            dateColumnStype.SortMode = DataGridViewColumnSortMode.NotSortable;
            return dateColumnStype;
        }

        /// <summary>
        /// Both lists hold fifteen items. They differ only in positions one to four, ten and
        /// eleven; the other nine keys are shared.
        /// </summary>
        DataGridViewComboBoxColumn CreateListColumn(int column)
        {
            DataGridViewComboBoxColumn comboBoxColumnStype = new DataGridViewComboBoxColumn();
            DataGridViewCellStyle comboBoxCellStyle = new DataGridViewCellStyle();

            comboBoxCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            comboBoxCellStyle.BackColor = Color.FromArgb(255, 247, 135);
            comboBoxCellStyle.ForeColor = Color.FromArgb(0, 0, 192);
            comboBoxColumnStype.DefaultCellStyle = comboBoxCellStyle;

            comboBoxColumnStype.HeaderText = GetColumnHeader(column);
            comboBoxColumnStype.ToolTipText = columnDefinitions[column, usePrimaryText ? 0 : 1];
            comboBoxColumnStype.Name = columnDefinitions[column, 3];
            comboBoxColumnStype.Width = 80;
            comboBoxColumnStype.SortMode = DataGridViewColumnSortMode.NotSortable;

            if (!IsAlternateLanguage)
            {
                comboBoxColumnStype.Items.AddRange(new object[] { KE.K(442), KE.K(493), KE.K(534), KE.K(557), KE.K(2602), KE.K(2540), KE.K(2570), KE.K(2626), KE.K(2555), KE.K(409), KE.K(584), KE.K(2615), KE.K(2587), KE.K(2535), KE.K(2651) });
            }
            else
            {
                comboBoxColumnStype.Items.AddRange(new object[] { KE.K(202), KE.K(249), KE.K(292), KE.K(323), KE.K(2602), KE.K(2540), KE.K(2570), KE.K(2626), KE.K(2555), KE.K(161), KE.K(358), KE.K(2615), KE.K(2587), KE.K(2535), KE.K(2651) });
            }
            return comboBoxColumnStype;
        }

        /// <summary>
        /// Slot 5, when not empty, supplies the items through AD.U; otherwise the two display texts
        /// of the form language are used. These are the texts that FillRows shows and
        /// OnCellValueChanged maps back to stored codes.
        /// </summary>
        DataGridViewComboBoxColumn CreateYesNoColumn(int column)
        {
            DataGridViewComboBoxColumn comboBoxColumnStype = new DataGridViewComboBoxColumn();
            DataGridViewCellStyle comboBoxCellStyle = new DataGridViewCellStyle();

            comboBoxCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            comboBoxCellStyle.BackColor = Color.FromArgb(255, 247, 135);
            comboBoxCellStyle.ForeColor = Color.FromArgb(0, 0, 192);
            comboBoxColumnStype.DefaultCellStyle = comboBoxCellStyle;

            comboBoxColumnStype.HeaderText = GetColumnHeader(column);
            comboBoxColumnStype.ToolTipText = columnDefinitions[column, usePrimaryText ? 0 : 1];
            comboBoxColumnStype.Name = columnDefinitions[column, 3];
            comboBoxColumnStype.Width = 60;
            comboBoxColumnStype.SortMode = DataGridViewColumnSortMode.NotSortable;

            if (columnDefinitions[column, 5].Length == 0)
            {
                if (!IsAlternateLanguage)
                {
                    comboBoxColumnStype.Items.AddRange(new object[] { KE.K(27363), KE.K(33599) });
                }
                else
                {
                    comboBoxColumnStype.Items.AddRange(new object[] { KE.K(36356), KE.K(36349) });
                }
            }
            else
            {
                comboBoxColumnStype.Items.AddRange(AD.U(columnDefinitions[column, 5]));
            }
            return comboBoxColumnStype;
        }


        /// <summary>
        /// Three language-specific items plus an empty string, which lets the user pick a blank
        /// value.
        /// </summary>
        DataGridViewComboBoxColumn CreateChoiceColumn(int column)
        {
            DataGridViewComboBoxColumn comboBoxColumnStype = new DataGridViewComboBoxColumn();
            DataGridViewCellStyle comboBoxCellStyle = new DataGridViewCellStyle();

            comboBoxCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            comboBoxCellStyle.BackColor = Color.FromArgb(255, 247, 135);
            comboBoxCellStyle.ForeColor = Color.FromArgb(0, 0, 192);
            comboBoxColumnStype.DefaultCellStyle = comboBoxCellStyle;

            comboBoxColumnStype.HeaderText = GetColumnHeader(column);
            comboBoxColumnStype.ToolTipText = columnDefinitions[column, usePrimaryText ? 0 : 1];
            comboBoxColumnStype.Name = columnDefinitions[column, 3];
            comboBoxColumnStype.Width = 60;
            comboBoxColumnStype.SortMode = DataGridViewColumnSortMode.NotSortable;
            if(!IsAlternateLanguage)
            {
                comboBoxColumnStype.Items.AddRange(new object[] { KE.K(22486), KE.K(271465), KE.K(271498), "" });
            }
            else
            {
                comboBoxColumnStype.Items.AddRange(new object[] { KE.K(271515), KE.K(271522), KE.K(271551), "" });
            }

            return comboBoxColumnStype;
        }

        /// <summary>
        /// Text columns have no format or value type, so edits arrive as strings.
        /// </summary>
        DataGridViewTextBoxColumn CreateTextColumn(int column)
        {
            DataGridViewTextBoxColumn textBoxColumnStype = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle textBoxCellStyle = new DataGridViewCellStyle();

            textBoxCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            textBoxCellStyle.BackColor = Color.FromArgb(255, 247, 135);
            textBoxCellStyle.ForeColor = Color.FromArgb(0, 0, 192);
            textBoxCellStyle.NullValue = null;
            textBoxColumnStype.DefaultCellStyle = textBoxCellStyle;

            textBoxColumnStype.HeaderText = GetColumnHeader(column);
            textBoxColumnStype.ToolTipText = columnDefinitions[column, usePrimaryText ? 0 : 1];
            textBoxColumnStype.Name = columnDefinitions[column, 3];
            textBoxColumnStype.SortMode = DataGridViewColumnSortMode.NotSortable;

            return textBoxColumnStype;
        }

        /// <summary>
        /// Labels a row added after loading, such as when the user starts a new row, with the same
        /// prefix, separator and one-based number that FillRows uses.
        /// </summary>
        void OnRowsAdded(Object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (isLoading)
                return;

            int row = e.RowIndex;
            dataGridView.Rows[e.RowIndex].Cells[KE.K(271264)].Value = columnDefinitions[0, 2] + KE.K(271296) + (row + 1).ToString() + KE.K(148309);
        }

        /// <summary>
        /// If slot 2 contains KE.K(54698), the header is the row's primary or alternate text;
        /// otherwise it is headerPrefix followed by slot 2. Text longer than ten characters is cut
        /// to ten and given the KE.K(181441) suffix, so a 14-character header keeps its first 10.
        /// </summary>
        private string GetColumnHeader(int column) 
        {
            string headerText = columnDefinitions[column, 2].Contains(KE.K(54698)) ? columnDefinitions[column, usePrimaryText ? 0 : 1] : headerPrefix + columnDefinitions[column, 2];
            if (headerText.Length > 10)
            {
                headerText = headerText.Substring(0, 10) + KE.K(181441);
            }
            return headerText;
        }

        /// <summary>
        /// Acts only on columns whose slot 6 matches KE.K(271562). For five listed tables, it stops
        /// when the row's KE.K(271319) field starts with the KE.K(19954) code and otherwise sets
        /// the flag passed to NW.
        /// </summary>
        private void OnCellClick(Object sender, DataGridViewCellEventArgs e)
        {
            // Column index -1 is the row header, which has no definition row.
            if (e.ColumnIndex == -1)
                return;

            if (!columnDefinitions[e.ColumnIndex, 6].Equals(KE.K(271562)))
                return;

            var isCN213320002 = false;
            if (columnDefinitions[0, 3].Equals(KE.K(117833)) || columnDefinitions[0, 3].Equals(KE.K(121413)) || columnDefinitions[0, 3].Equals(KE.K(121420)) || columnDefinitions[0, 3].Equals(KE.K(121448)) || columnDefinitions[0, 3].Equals(KE.K(121434)))
            {
                string itRegimeValue = dataStore.GetString(columnDefinitions[0, 3], KE.K(271319), e.RowIndex);
                if (itRegimeValue.StartsWith(KE.K(19954)))
                    return;
                isCN213320002 = true;
            }

            // For tables whose name starts with KE.K(214320) or ends with KE.K(271565), creates NW
            // with the flag and N set to the table name, then calls Show without waiting. Other
            // tables pass the checks above and open nothing.
            if (columnDefinitions[0, 3].StartsWith(KE.K(214320)) || columnDefinitions[0, 3].EndsWith(KE.K(271565)))
            {
                (new NW(isCN213320002) { N = columnDefinitions[0, 3] }).Show();
            }
        }

        /// <summary>
        /// Records the position that OnKeyDown uses.
        /// </summary>
        void OnCellEnter(Object sender, DataGridViewCellEventArgs e)
        {
            currentColumn = e.ColumnIndex;
            currentRow = e.RowIndex;
        }

        /// <summary>
        /// For columns whose slot 6 matches KE.K(271562), keys are marked handled unless the row's
        /// KE.K(271319) field starts with the KE.K(19954) code, following the same rule as
        /// OnCellClick. Other columns pass keys through.
        /// </summary>
        void OnKeyDown(Object sender, KeyEventArgs e)
        {
            if (!columnDefinitions[currentColumn, 6].Equals(KE.K(271562)))
            {
                e.Handled = false;
                return;
            }
            string itRegimeValue = dataStore.GetString(columnDefinitions[0, 3], KE.K(271319), currentRow);
            e.Handled = !itRegimeValue.StartsWith(KE.K(19954));
        }

        /// <summary>
        /// Disposes the designer component container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with placeholder columns that GZ clears before adding its own. It also
        /// wires the click, enter, value-changed, rows-added and key handlers. BeginInit/EndInit
        /// and SuspendLayout/ResumeLayout group the setup so the grid and layout update once at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle choiceStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowLabelStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle shortValueStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle numberValueStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle longValueStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle decimalValueStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle moneyValueStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowIdStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle shortStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle numberStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle longStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle decimalStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle moneyStyle = new DataGridViewCellStyle();
            this.dataGridView = new DataGridView();
            this.buttonColumn = new DataGridViewButtonColumn();
            this.choiceColumn = new DataGridViewComboBoxColumn();
            this.rowLabelColumn = new DataGridViewTextBoxColumn();
            this.shortValueColumn = new DataGridViewTextBoxColumn();
            this.numberValueColumn = new DataGridViewTextBoxColumn();
            this.longValueColumn = new DataGridViewTextBoxColumn();
            this.decimalValueColumn = new DataGridViewTextBoxColumn();
            this.moneyValueColumn = new DataGridViewTextBoxColumn();
            this.rowIdColumn = new DataGridViewTextBoxColumn();
            this.shortColumn = new DataGridViewTextBoxColumn();
            this.numberColumn = new DataGridViewTextBoxColumn();
            this.longColumn = new DataGridViewTextBoxColumn();
            this.decimalColumn = new DataGridViewTextBoxColumn();
            this.moneyColumn = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.dataGridView).BeginInit();
            this.SuspendLayout();
            // dataGridView
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] { this.rowIdColumn, this.shortColumn, this.numberColumn, this.longColumn, this.decimalColumn, this.buttonColumn, this.choiceColumn, this.moneyColumn });
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Location = new Point(0, 0);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = KE.K(271574);
            this.dataGridView.Size = new Size(531, 329);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellClick += new DataGridViewCellEventHandler(this.OnCellClick);
            this.dataGridView.CellEnter += new DataGridViewCellEventHandler(this.OnCellEnter);
            this.dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.OnCellValueChanged);
            this.dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(this.OnRowsAdded);
            this.dataGridView.KeyDown += new KeyEventHandler(this.OnKeyDown);
            // buttonColumn
            this.buttonColumn.HeaderText = KE.K(271601);
            this.buttonColumn.Name = KE.K(271601);
            // choiceColumn
            choiceStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            choiceStyle.BackColor = Color.FromArgb(255, 247, 135);
            choiceStyle.ForeColor = Color.FromArgb(0, 0, 192);
            this.choiceColumn.DefaultCellStyle = choiceStyle;
            this.choiceColumn.HeaderText = KE.K(271614);
            this.choiceColumn.Items.AddRange(new object[] { KE.K(2540), KE.K(2555), KE.K(2570), KE.K(271627) });
            this.choiceColumn.Name = KE.K(271640);
            // rowLabelColumn
            rowLabelStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowLabelStyle.BackColor = SystemColors.ControlLight;
            rowLabelStyle.ForeColor = Color.Black;
            this.rowLabelColumn.DefaultCellStyle = rowLabelStyle;
            this.rowLabelColumn.HeaderText = KE.K(271251);
            this.rowLabelColumn.Name = KE.K(145750);
            this.rowLabelColumn.ReadOnly = true;
            // shortValueColumn
            shortValueStyle.Format = KE.K(271280);
            shortValueStyle.NullValue = null;
            this.shortValueColumn.DefaultCellStyle = shortValueStyle;
            this.shortValueColumn.HeaderText = KE.K(271651);
            this.shortValueColumn.Name = KE.K(145826);
            // numberValueColumn
            numberValueStyle.Format = KE.K(271421);
            numberValueStyle.NullValue = null;
            this.numberValueColumn.DefaultCellStyle = numberValueStyle;
            this.numberValueColumn.HeaderText = KE.K(271660);
            this.numberValueColumn.Name = KE.K(145898);
            // longValueColumn
            longValueStyle.Format = KE.K(271673);
            longValueStyle.NullValue = null;
            this.longValueColumn.DefaultCellStyle = longValueStyle;
            this.longValueColumn.HeaderText = KE.K(271684);
            this.longValueColumn.Name = KE.K(271705);
            // decimalValueColumn
            decimalValueStyle.Format = KE.K(271426);
            decimalValueStyle.NullValue = null;
            this.decimalValueColumn.DefaultCellStyle = decimalValueStyle;
            this.decimalValueColumn.HeaderText = KE.K(271758);
            this.decimalValueColumn.Name = KE.K(271773);
            // moneyValueColumn
            moneyValueStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            moneyValueStyle.BackColor = Color.FromArgb(255, 247, 135);
            moneyValueStyle.ForeColor = Color.FromArgb(0, 0, 192);
            moneyValueStyle.Format = KE.K(145711);
            moneyValueStyle.NullValue = null;
            this.moneyValueColumn.DefaultCellStyle = moneyValueStyle;
            this.moneyValueColumn.HeaderText = KE.K(271826);
            this.moneyValueColumn.Name = KE.K(271839);
            this.moneyValueColumn.Width = 80;
            // rowIdColumn
            rowIdStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowIdStyle.BackColor = SystemColors.WindowFrame;
            rowIdStyle.Font = new Font(KE.K(12925), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            rowIdStyle.ForeColor = Color.White;
            this.rowIdColumn.DefaultCellStyle = rowIdStyle;
            this.rowIdColumn.HeaderText = KE.K(271251);
            this.rowIdColumn.Name = KE.K(271264);
            this.rowIdColumn.ReadOnly = true;
            // shortColumn
            shortStyle.Format = KE.K(271280);
            shortStyle.NullValue = null;
            this.shortColumn.DefaultCellStyle = shortStyle;
            this.shortColumn.HeaderText = KE.K(271651);
            this.shortColumn.Name = KE.K(271651);
            // numberColumn
            numberStyle.Format = KE.K(271421);
            numberStyle.NullValue = null;
            this.numberColumn.DefaultCellStyle = numberStyle;
            this.numberColumn.HeaderText = KE.K(271660);
            this.numberColumn.Name = KE.K(271660);
            // longColumn
            longStyle.Format = KE.K(271673);
            longStyle.NullValue = null;
            this.longColumn.DefaultCellStyle = longStyle;
            this.longColumn.HeaderText = KE.K(271684);
            this.longColumn.Name = KE.K(271684);
            // decimalColumn
            decimalStyle.Format = KE.K(271426);
            decimalStyle.NullValue = null;
            this.decimalColumn.DefaultCellStyle = decimalStyle;
            this.decimalColumn.HeaderText = KE.K(271758);
            this.decimalColumn.Name = KE.K(271758);
            // moneyColumn
            moneyStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            moneyStyle.BackColor = Color.FromArgb(255, 247, 135);
            moneyStyle.ForeColor = Color.FromArgb(0, 0, 192);
            moneyStyle.Format = KE.K(145711);
            moneyStyle.NullValue = KE.K(19957);
            this.moneyColumn.DefaultCellStyle = moneyStyle;
            this.moneyColumn.HeaderText = KE.K(271826);
            this.moneyColumn.Name = KE.K(271892);
            this.moneyColumn.Width = 80;
            // EX
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = KE.K(271903);
            this.Size = new Size(531, 329);
            ((ISupportInitialize)this.dataGridView).EndInit();
            this.ResumeLayout(false);
        }
    }
}

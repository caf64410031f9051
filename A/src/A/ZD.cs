/*
 * Shows one slip as a set of side-by-side grids: descriptions and codes, one editable value
 * column, and per-row totals. It reads and writes every value through the engine manager. BZ takes
 * a definition table whose row 0 is a header (two language titles, a slip label, the engine table
 * name) and whose later rows each describe one field (two descriptions, a code, the engine column
 * name, a kind). Grid row r always matches definition row r + 1. Changing the slip-number box runs
 * LoadSlip, which formats engine data into the value grid through PZ. Edits go back through
 * OnValueCellChanged, which parses the text by kind, stores it and recomputes totals.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing.Drawing2D;


namespace A
{
    public partial class ZD : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Count of value columns plus one: BZ adds columnCount - 1 columns to valueGrid, so the
        /// value 2 it sets gives one editable column.
        /// </summary>
        private int columnCount;

        /// <summary>
        /// Static language flag shared by every ZD and by the static helpers IZ, YZ, OZ and PZ; BZ
        /// and ZK set it from their french argument, so the last control configured decides the
        /// language for all.
        /// </summary>
        public static bool Z;

        /// <summary>
        /// Slip layout passed to BZ. Row 0: [0,0] and [0,1] are the titles in each language, [0,2]
        /// the slip label, [0,3] the engine table name. Each later row holds: two descriptions, a
        /// code, the engine column name, and a kind that picks the formatting and parsing path.
        /// </summary>
        private string[,] definition;

        /// <summary>
        /// Index of the value column whose header is painted highlighted; -1 means none.
        /// OnValueCellEnter sets it to the current slip number minus one.
        /// </summary>
        private int activeColumn;

        /// <summary>
        /// True when every definition row has an empty code; TranslateHeader then blanks the code
        /// and total headers.
        /// </summary>
        private bool allCodesEmpty;

        /// <summary>
        /// Set by LoadSlip while it writes engine values into the grid, so OnValueCellChanged
        /// ignores those programmatic changes instead of writing them straight back.
        /// </summary>
        private bool suppressChanges;

        /// <summary>
        /// Set by LoadSlip from its clear argument; while true, OnValueCellChanged skips the
        /// missing-linked-slip warning. It keeps its value after LoadSlip returns.
        /// </summary>
        private bool clearing;

        // Delegates and Events
        public delegate void VD(string tsName, int tsId);

        /// <summary>
        /// Static event shared by all instances; raised only through JZ.
        /// </summary>
        public static event VD M;

        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed on another
        /// thread between the check and the call cannot cause a null invocation.
        /// </summary>
        public static void JZ(string name, int id)
        {
            VD e = M; 
            if ((e != null))
            {
                e(name, id);
            }
        }

        /// <summary>
        /// The designer layout starts with 20 as the column count; BZ later overwrites it.
        /// activeColumn starts at -1 so no header is highlighted before a cell is entered.
        /// </summary>
        public ZD()
        {
            columnCount = 20;
            InitializeComponent();
            activeColumn = -1;
        }

        /// <summary>
        /// Configures the control for one slip definition and returns the height of the grid rows
        /// plus the header. Example: 10 rows of 22 pixels with the 25-pixel header give 245.
        /// valueGrid becomes 250 high and the control 55 + 245 + 200 = 500. The definition needs at
        /// least one field row, because Rows[0] is read for the row height.
        /// </summary>
        public int BZ(TaxEngineManager engine, string[,] slipDefinition, System.Drawing.Point location, int index, bool french)
        {
            this.definition = slipDefinition;
            Location = location;
            this.activeColumn = -1;
            ZD.Z = french;
            columnCount = 2;
            // All three branches and the default assign the same count, so the slip label in [0,2]
            // does not change the number of value columns here.
            if ((this.definition[0, 2].Equals(KE.K(104803)) || (this.definition[0, 2].Equals(KE.K(104723)) || (this.definition[0, 2].Equals(KE.K(104728))))))
            {
                columnCount = 2;
            }
            else if ((this.definition[0, 2].Equals(KE.K(104819)) || this.definition[0, 2].Equals(KE.K(121457))))
            {
                columnCount = 2;
            }
            else if (this.definition[0, 2].Equals(KE.K(271565)))
            {
                columnCount = 2;
            }
            // Replaces the designer's value column with KD columns typed as double, named by a
            // fixed prefix plus i + 1, so the first added column is named with suffix 2.
            this.valueGrid.Columns.Clear();
            for (int i = 1; i < columnCount; i++)
            {
                KD column = new KD();
                column.Name = KE.K(525715) + (i + 1).ToString();
                column.ValueType = typeof(double);
                this.valueGrid.Columns.Add(column);
            }
            // The three grids are cleared together, because FillRows adds the same number of rows
            // to each and later code indexes them in step.
            this.valueGrid.Rows.Clear();
            this.descriptionGrid.Rows.Clear();
            this.totalGrid.Rows.Clear();
            FillRows(this.definition, french);
            int gridHeight = (valueGrid.Rows[0].Cells[0].Size.Height * valueGrid.Rows.Count + valueGrid.ColumnHeadersHeight);
            valueGrid.Size = new System.Drawing.Size(valueGrid.Size.Width, gridHeight + 5);
            descriptionGrid.Size = new System.Drawing.Size(descriptionGrid.Size.Width, gridHeight);
            totalGrid.Size = new System.Drawing.Size(totalGrid.Size.Width, gridHeight);
            Size = new Size(Size.Width, valueGrid.Location.Y + gridHeight + 200);
            // These handlers are attached after FillRows, so the rows created while filling do not
            // run OnValueCellChanged. They are attached each time BZ runs.
            valueGrid.CellValueChanged += new DataGridViewCellEventHandler(OnValueCellChanged);
            valueGrid.CellEnter += new DataGridViewCellEventHandler(this.OnValueCellEnter);
            // Applies the language to descriptions and captions and computes allCodesEmpty before
            // the headers are next painted.
            ZK(french);
            return gridHeight;
        }

        /// <summary>
        /// Engine table name taken from the definition header, column 3.
        /// </summary>
        public string WZ
        {
            get
            {
                return definition[0, 3];
            }
        }

        /// <summary>
        /// Records the current slip's column as active and repaints, so PaintHeaderCell redraws the
        /// value header with the highlight. Returning early when it is already active avoids a full
        /// Refresh on every cell move.
        /// </summary>
        private void OnValueCellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            int slipColumn = CurrentSlipNumber - 1;
            if (this.activeColumn == slipColumn)
            {
                return;
            }
            this.activeColumn = slipColumn;
            this.Refresh();
        }

        /// <summary>
        /// Every read and write goes through the application-wide current engine manager at call
        /// time, not through the engine passed to BZ.
        /// </summary>
        private TaxEngineManager Engine
        {
            get
            {
                return TaxApplication.CurrentEngineManager;
            }
        }

        /// <summary>
        /// Turns one of three stored codes into its display text in the current language; any other
        /// input gives an empty string. YZ performs the reverse mapping.
        /// </summary>
        internal static string IZ(string value)
        {
            if (!(ZD.Z))
            {
                if (value == KE.K(525728))
                {
                    return KE.K(22486);
                }
                else if (value == KE.K(525735))
                {
                    return KE.K(271465);
                }
                else if (value == KE.K(525742))
                {
                    return KE.K(271498);
                }
            }
            else
            {
                if (value == KE.K(525728))
                {
                    return KE.K(271515);
                }
                else if (value == KE.K(525735))
                {
                    return KE.K(271522);
                }
                else if (value == KE.K(525742))
                {
                    return KE.K(271551);
                }
            }
            return "";
        }

        /// <summary>
        /// Reverse of IZ: maps display text in the current language back to the stored code. Unlike
        /// IZ, an unmatched value is returned unchanged, so stored codes pass through as they are.
        /// </summary>
        internal static string YZ(string value)
        {
            if (!(ZD.Z))
            {
                if (value == KE.K(22486))
                {
                    return KE.K(525728);
                }
                else if (value == KE.K(271465))
                {
                    return KE.K(525735);
                }
                else if (value == KE.K(271498))
                {
                    return KE.K(525742);
                }
            }
            else
            {
                if (value == KE.K(271515))
                {
                    return KE.K(525728);
                }
                else if (value == KE.K(271522))
                {
                    return KE.K(525735);
                }
                else if (value == KE.K(271551))
                {
                    return KE.K(525742);
                }
            }

            return value;
        }

        /// <summary>
        /// Swaps between two parallel sets of six values. When Z is false it maps the first set to
        /// the second; when Z is true it maps the second set back to the first. A value outside the
        /// set being mapped is returned unchanged.
        /// </summary>
        internal static string OZ(string value)
        {
            if (!(ZD.Z))
            {
                if (value == KE.K(161))
                {
                    return KE.K(409);
                }
                else if (value == KE.K(202))
                {
                    return KE.K(442);
                }
                else if (value == KE.K(249))
                {
                    return KE.K(493);
                }
                else if (value == KE.K(292))
                {
                    return KE.K(534);
                }
                else if (value == KE.K(323))
                {
                    return KE.K(557);
                }
                else if (value == KE.K(358))
                {
                    return KE.K(584);
                }
            }
            else
            {
                if (value == KE.K(409))
                {
                    return KE.K(161);
                }
                else if (value == KE.K(442))
                {
                    return KE.K(202);
                }
                else if (value == KE.K(493))
                {
                    return KE.K(249);
                }
                else if (value == KE.K(534))
                {
                    return KE.K(292);
                }
                else if (value == KE.K(557))
                {
                    return KE.K(323);
                }
                else if (value == KE.K(584))
                {
                    return KE.K(358);
                }
            }
            return value;
        }

        /// <summary>
        /// Formats an engine value for display by field kind. Null always gives an empty string.
        /// The numeric kinds also give an empty string for zero or for values that are neither int
        /// nor double, so empty cells and zero amounts look the same. Text kinds go through OZ or
        /// IZ, and any unknown kind falls back to ToString.
        /// </summary>
        public static string PZ(string format, object value)
        {
            if ((value == null))
            {
                return "";
            }
            if ((format == KE.K(12845)) || (format == KE.K(271275)))
            {
                if ((((value is int) || (value is double)) 
                               && (JD.N(value) != 0)))
                {
                    return string.Format(CultureInfo.InvariantCulture, KE.K(525749), JD.N(value));
                }
                return "";
            }
            if (format == KE.K(271280))
            {
                if ((((value is int) || (value is double)) 
                               && (JD.N(value) != 0)))
                {
                    return string.Format(CultureInfo.InvariantCulture, KE.K(525776), JD.N(value));
                }
                return "";
            }
            // Whole-number kind: Convert.ToInt32 rounds a double to the nearest integer, with
            // halves going to the even neighbour, so 2.5 shows as 2 and 3.5 as 4.
            if (format == KE.K(270887))
            {
                if ((((value is int) || (value is double)) 
                               && (System.Convert.ToInt32(value) != 0)))
                {
                    return string.Format(KE.K(525801), System.Convert.ToInt32(value));
                }
                return "";
            }
            // Percentage kind: the kind string itself is appended after the number, so the stored
            // value is not divided by 100 for display.
            if (format == KE.K(271283))
            {
                if ((((value is int) || (value is double)) 
                               && (JD.N(value) != 0)))
                {
                    return (string.Format(KE.K(525812), JD.N(value)) 
                                + KE.K(271283));
                }
                return "";
            }
            if (format == KE.K(271286))
            {
                return OZ(value.ToString());
            }
            if (format == KE.K(271291))
            {
                return IZ(value.ToString());
            }
            // Codes shorter than four characters that start with one of two prefixes are shown as
            // a language-specific word. OnValueCellChanged maps those words back to the prefixes
            // when storing.
            if (format == KE.K(157650))
            {
                string code;
                code = value.ToString();
                if ((code.Length < 4))
                {
                    if (code.StartsWith(KE.K(19954)))
                    {
                        if ((!(ZD.Z)))
                        {
                            return KE.K(27363);
                        }
                        else
                        {
                            return KE.K(36356);
                        }
                    }
                    else if (code.StartsWith(KE.K(116140)))
                    {
                        if ((!(ZD.Z)))
                        {
                            return KE.K(33599);
                        }
                        else
                        {
                            return KE.K(36349);
                        }
                    }
                }
                return code;
            }
            // An 8-character stored value gets the separator inserted at position 4 and then at
            // position 7. With a one-character separator this splits it 4, 2, 2, because the first
            // insert shifts the later positions by one. DateTime values are formatted with a fixed
            // pattern instead.
            if (format == KE.K(270882))
            {
                string date;
                date = value.ToString();
                if ((date.Length == 8))
                {
                    date = date.Insert(4, KE.K(271299));
                    date = date.Insert(7, KE.K(271299));
                }
                else if ((value is System.DateTime))
                {
                    date = ((System.DateTime)(value)).ToString(KE.K(271444));
                }
                return date;
            }
            return value.ToString();
        }

        /// <summary>
        /// Tolerance comparison: true when value lies strictly within 0.0001 of target, for example
        /// 0.00005 matches 0.
        /// </summary>
        protected bool CZ(double value, double target)
        {
            return ((value > (target - 0.0001))
                        && (value < (target + 0.0001)));
        }

        /// <summary>
        /// Sums one column over every row of an engine table, weighting each value by its row's
        /// percentage share and, optionally, a multiplier column. Example: a value of 1000 with a
        /// share of 40 and a multiplier of 2 adds 1000 × 0.4 × 2 = 800. A missing table gives 0.
        /// </summary>
        private double SumWeightedColumn(string tableName, string column, bool useMultiplier)
        {
            double sum;
            double share;
            double multiplier;
            sum = 0;
            share = 1;
            multiplier = 1;
            System.Data.DataTable table;
            table = Engine.GetTable(tableName);
            if ((table == null))
            {
                return 0;
            }
            foreach (System.Data.DataRow row in table.Rows) {
                try
                {
                    share = 1;
                    // A null share column counts as 100 percent, since share was reset to 1 for
                    // this row above.
                    if ((!(row.IsNull(KE.K(525833)))))
                    {
                        share = (((double)(row[KE.K(525833)]))
                                    / 100);
                    }

                    // Clamps the share. A negative share becomes 0; a share of about 0, or above
                    // 1, becomes 1. So 0 percent and 150 percent both count in full, while -10
                    // percent drops the row.
                    if ((share < 0))
                    {
                        share = 0;
                    }
                    else if ((CZ(share, 0) || (share > 1)))
                    {
                        share = 1;
                    }

                    multiplier = 1;
                    if (useMultiplier)
                    {
                        if ((!(row.IsNull(KE.K(525842)))))
                        {
                            multiplier = ((double)(row[KE.K(525842)]));
                        }
                        // A multiplier of zero or below is treated as 1, so it can never zero out
                        // or flip the sign of a row.
                        if ((multiplier <= 0))
                        {
                            multiplier = 1;
                        }
                    }
                    // The sum is only updated at this last step, so a row whose cast throws adds
                    // nothing. The catch below then moves on to the next row.
                    if ((!(row.IsNull(column))))
                    {
                        sum = (sum 
                                    + (((double)(row[column])) 
                                    * share * multiplier));
                    }
                }
                catch (System.Exception) {
                }
            }
            return sum;
        }

        /// <summary>
        /// Slip number typed in the masked box; empty, unparsable or values below 1 all read as 1,
        /// so callers always get a usable 1-based number.
        /// </summary>
        private int CurrentSlipNumber
        {
            get
            {
                int result;
                if ((int.TryParse(slipNumberTextBox.Text, out result)
                            && (result >= 1)))
                {
                    return result;
                }

                return 1;
            }
        }

        /// <summary>
        /// Writes one edited cell back to the engine for the current slip, parsing it according to
        /// the row's kind, and then refreshes dependent totals and cells. Header-row events and
        /// changes made by LoadSlip are ignored.
        /// </summary>
        private void OnValueCellChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (suppressChanges || (e.RowIndex == -1))
            {
                return;
            }
            int index;
            index = (CurrentSlipNumber - 1);
            object value;
            value = valueGrid.Rows[e.RowIndex].Cells[0].Value;
            // The context fields on TaxApplication.PK name the table, column and slip being written so the
            // engine can see which box triggered the change; they are reset to "", "" and -1 at
            // the end of this handler.
            TaxApplication.CurrentEngineManager.EntryColumnName = definition[(e.RowIndex + 1), 3];
            TaxApplication.CurrentEngineManager.EntryTableName = definition[0, 3];
            TaxApplication.CurrentEngineManager.EntryColIndex = index;
            string kind;
            kind = definition[(e.RowIndex + 1), 4];
            // Currency kind. The dollar sign and a fixed substring are stripped, and text that
            // does not parse stores 0. Three tables recompute the row total as a weighted sum; one
            // of them sums without the multiplier. The other tables ask the engine for the
            // combined value across slips.
            if (kind == KE.K(12845))
            {
                if ((value is string))
                {
                    string amountText;
                    amountText = JD.L(((string)(value)).Replace('$', ' ')).Replace(KE.K(655), "");
                    double amount = 0;
                    double.TryParse(amountText, out amount);
                    Engine.SetData(definition[0, 3], definition[(e.RowIndex + 1), 3], index, amount);
                    double total = 0;
                    if (definition[0, 3].Equals(KE.K(104803)) || definition[0, 3].Equals(KE.K(117850)) || definition[0, 3].Equals(KE.K(104819)))
                    {
                        total = SumWeightedColumn(definition[0, 3], definition[(e.RowIndex + 1), 3], !(definition[0, 3].Equals(KE.K(117850))));
                        // Entering this particular amount also stores a fixed code in the field
                        // three rows above. Grid row e.RowIndex - 3 matches definition row
                        // e.RowIndex - 2. The grid write raises CellValueChanged again for that
                        // row, because suppressChanges is not set here.
                        if (definition[0, 3].Equals(KE.K(104803)) && definition[(e.RowIndex + 1), 3].Equals(KE.K(271356)))
                        {
                            Engine.SetData(definition[0, 3], definition[(e.RowIndex - 2), 3], index, KE.K(525728));
                            valueGrid.Rows[(e.RowIndex - 3)].Cells[0].Value = IZ(KE.K(525728));
                        }
                        // The same pattern with fixed targets: a fixed engine column is stored and
                        // grid rows 5, 8 and 34 are overwritten. These assume that row layout in
                        // the matching definitions.
                        if (definition[0, 3].Equals(KE.K(117850)) && definition[(e.RowIndex + 1), 3].Equals(KE.K(461366)))
                        {
                            Engine.SetData(definition[0, 3], KE.K(525855), index, KE.K(525735));
                            valueGrid.Rows[5].Cells[0].Value = IZ(KE.K(525735));
                        }
                    }
                    else if (definition[0, 3].Equals(KE.K(117795)))
                    {
                        total = Engine.GetMultiValue(definition[0, 3], definition[(e.RowIndex + 1), 3]);
                        if (definition[(e.RowIndex + 1), 3].Equals(KE.K(14441)))
                        {
                            Engine.SetData(definition[0, 3], KE.K(525855), index, KE.K(525728));
                            valueGrid.Rows[8].Cells[0].Value = IZ(KE.K(525728));
                        }
                    }
                    else if (definition[0, 3].Equals(KE.K(13984)))
                    {
                        total = Engine.GetMultiValue(definition[0, 3], definition[(e.RowIndex + 1), 3]);
                        if (definition[(e.RowIndex + 1), 3].Equals(KE.K(525866)))
                        {
                            Engine.SetData(definition[0, 3], KE.K(525855), index, KE.K(525728));
                            valueGrid.Rows[34].Cells[0].Value = IZ(KE.K(525728));
                        }
                    }
                    else
                    {
                        total = Engine.GetMultiValue(definition[0, 3], definition[(e.RowIndex + 1), 3]);
                    }
                    // For this table, an edit while its link field is empty for the current slip
                    // shows a warning naming slip index + 1. While clearing, the warning is
                    // skipped.
                    if (definition[0, 3].Equals(KE.K(16992)) && !clearing)
                    {
                        if (Engine.GetString(KE.K(16992), KE.K(271408), index).Length == 0)
                        {
                            MessageBox.Show(this, BZM.N(MSGID.LinkedSlipMissing, System.Convert.ToString(index + 1)), KE.K(34970), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    totalGrid.Rows[e.RowIndex].Cells[0].Value = PZ(KE.K(12845), total);
                    // When the flag field does not start with the given prefix, six amount fields
                    // are added and stored in a seventh. Grid row 6 is refreshed with the result,
                    // which raises another CellValueChanged for that row.
                    if (definition[0, 3].Equals(KE.K(117833)) && !Engine.GetString(KE.K(117833), KE.K(271319), index).StartsWith(KE.K(19954)))
                    {
                        total = Engine.GetValue(KE.K(117833), KE.K(271330), index) + Engine.GetValue(KE.K(117833), KE.K(271343), index) + Engine.GetValue(KE.K(117833), KE.K(271356), index) + Engine.GetValue(KE.K(117833), KE.K(271369), index) + Engine.GetValue(KE.K(117833), KE.K(271382), index) + Engine.GetValue(KE.K(117833), KE.K(271395), index);
                        Engine.SetData(KE.K(117833), KE.K(177165), index, total);
                        valueGrid.Rows[6].Cells[0].Value = PZ(KE.K(12845), total);
                    }
                }
            }
            else if (kind == KE.K(271280))
            {
                if ((value is string))
                {
                    double number;
                    double.TryParse(JD.L((string)(value)).Replace(KE.K(655), ""), out number);
                    Engine.SetData(definition[0, 3], definition[(e.RowIndex + 1), 3], index, number);
                    if (definition[(e.RowIndex + 1), 3].Equals(KE.K(525842)))
                    {
                        int count = (definition.GetLength(0) - 1);
                        for (int row = 0; row < count; row++)
                        {
                            if (definition[(row + 1), 4].Equals(KE.K(12845)))
                            {
                                double total = SumWeightedColumn(definition[0, 3], definition[(row + 1), 3], !(definition[0, 3].Equals(KE.K(117850))));
                                totalGrid.Rows[row].Cells[0].Value = PZ(KE.K(12845), total);
                            }
                        }
                    }
                }
            }
            else if (kind == KE.K(271283))
            {
                if ((value is string))
                {
                    double percent;
                    double.TryParse(JD.L(((string)(value)).Replace('%', ' ')).Replace(KE.K(655), ""), out percent);
                    Engine.SetData(definition[0, 3], definition[(e.RowIndex + 1), 3], index, percent);
                    if (definition[(e.RowIndex + 1), 3].Equals(KE.K(525833)) 
                                && (definition[0, 3].Equals(KE.K(104803)) 
                                || definition[0, 3].Equals(KE.K(117850)) 
                                || definition[0, 3].Equals(KE.K(104819))))
                    {
                        int count = (definition.GetLength(0) - 1);
                        for (int row = 0; row < count; row++)
                        {
                            if (definition[(row + 1), 4].Equals(KE.K(12845)))
                            {
                                double total = SumWeightedColumn(definition[0, 3], definition[(row + 1), 3], !(definition[0, 3].Equals(KE.K(117850))));
                                totalGrid.Rows[row].Cells[0].Value = PZ(KE.K(12845), total);
                            }
                        }
                    }
                }
            }
            else if (kind == KE.K(270887))
            {
                if ((value is string))
                {
                    int number;
                    int.TryParse(JD.L((string)(value)).Replace(KE.K(655), ""), out number);
                    Engine.SetData(definition[0, 3], definition[(e.RowIndex + 1), 3], index, number);
                }
                else if ((value is int))
                {
                    Engine.SetData(definition[0, 3], definition[(e.RowIndex + 1), 3], index, value);
                }
                else if ((value is double))
                {
                    Engine.SetData(definition[0, 3], definition[(e.RowIndex + 1), 3], index, ((int)((double)(value))));
                }
            }
            else if (kind == KE.K(157650))
            {
                if ((value is string))
                {
                    string code = (string)(value);
                    bool firstSpecial = code.Equals(KE.K(27363)) || code.Equals(KE.K(36356));
                    bool secondSpecial = code.Equals(KE.K(33599)) || code.Equals(KE.K(36349));
                    if (firstSpecial || secondSpecial)
                    {
                        Engine.SetData(definition[0, 3], definition[(e.RowIndex + 1), 3], index, (firstSpecial ? KE.K(19954) : KE.K(116140)));
                    }
                    else
                    {
                        Engine.SetData(definition[0, 3], definition[(e.RowIndex + 1), 3], index, code);
                    }
                    // For these four tables the engine may change amounts when the code changes,
                    // so every currency row is reread for this slip and written back into the
                    // grid.
                    if (definition[0, 3].Equals(KE.K(121413)) || definition[0, 3].Equals(KE.K(121420)) || definition[0, 3].Equals(KE.K(121448)) || definition[0, 3].Equals(KE.K(121434)))
                    {
                        int count = (definition.GetLength(0) - 1);
                        for (int row = 0; row < count; row++)
                        {
                            if (definition[(row + 1), 4].Equals(KE.K(12845)))
                            {
                                double amount = Engine.GetValue(definition[0, 3], definition[(row + 1), 3], index);
                                valueGrid.Rows[row].Cells[0].Value = PZ(KE.K(12845), amount);
                            }
                        }
                    }
                    if (definition[0, 3].Equals(KE.K(117833)) && !Engine.GetString(KE.K(117833), KE.K(271319), index).StartsWith(KE.K(19954)))
                    {
                        double total = Engine.GetValue(KE.K(117833), KE.K(271330), index) + Engine.GetValue(KE.K(117833), KE.K(271343), index) + Engine.GetValue(KE.K(117833), KE.K(271356), index) + Engine.GetValue(KE.K(117833), KE.K(271369), index) + Engine.GetValue(KE.K(117833), KE.K(271382), index) + Engine.GetValue(KE.K(117833), KE.K(271395), index);
                        Engine.SetData(KE.K(117833), KE.K(177165), index, total);
                        valueGrid.Rows[6].Cells[0].Value = PZ(KE.K(12845), total);
                    }
                }
            }
            else if ((kind == KE.K(271286)) || (kind == KE.K(273452)) || (kind == KE.K(147784)))
            {
                if ((value is string))
                {
                    Engine.SetData(definition[0, 3], definition[(e.RowIndex + 1), 3], index, ((string)(value)));
                }
                totalGrid.Rows[e.RowIndex].Cells[0].Style.BackColor = Color.LightGray;
            }
            else if (kind == KE.K(271291))
            {
                if ((value is string))
                {
                    Engine.SetData(definition[0, 3], definition[(e.RowIndex + 1), 3], index, YZ(((string)(value))));
                }
                totalGrid.Rows[e.RowIndex].Cells[0].Style.BackColor = Color.LightGray;
            }
            else if (kind == KE.K(270882))
            {
                if ((value is string))
                {
                    string G;
                    G = value.ToString().Replace(KE.K(271299), "");
                    if ((G.Length == 8))
                    {
                        Engine.SetData(definition[0, 3], definition[(e.RowIndex + 1), 3], index, G);
                    }
                    valueGrid.Rows[e.RowIndex].Cells[0].Value = value.ToString();
                }
                else if ((value is System.DateTime))
                {
                    System.DateTime Y = ((System.DateTime)(value));
                    string F;
                    F = Y.ToString(KE.K(271302));
                    // For this table, a formatted date whose first four characters differ from a
                    // fixed value is blanked. The engine then receives an empty string and the
                    // cell is cleared.
                    if (definition[0, 3].Equals(KE.K(104819)))
                    {
                        if ((F.Length == 8))
                        {
                            if ((!(F.Substring(0, 4).Equals(KE.K(28183)))))
                            {
                                F = "";
                            }
                        }
                    }
                    Engine.SetData(definition[0, 3], definition[(e.RowIndex + 1), 3], index, F);
                    valueGrid.Rows[e.RowIndex].Cells[0].Value = ((F != "") 
                                    ? Y.ToString(KE.K(271444))
                                    : "");
                }
            }
            else if (kind == KE.K(271275))
            {
                double calculated = 0;
                calculated = Engine.GetMultiValue(definition[0, 3], definition[(e.RowIndex + 1), 3]);
                totalGrid.Rows[e.RowIndex].Cells[0].Value = PZ(KE.K(12845), calculated);
            }
            TaxApplication.CurrentEngineManager.EntryColumnName = "";
            TaxApplication.CurrentEngineManager.EntryTableName = "";
            TaxApplication.CurrentEngineManager.EntryColIndex = -1;
        }

        /// <summary>
        /// Slip title in the current language, taken from the definition header.
        /// </summary>
        public string VK
        {
            get
            {
                if ((!(Z)))
                {
                    return definition[0, 0];
                }
                else {
                    return definition[0, 1];
                }
            }
        }

        /// <summary>
        /// Applies the language to the row descriptions and the header captions. First it scans the
        /// code column: a single non-empty code clears allCodesEmpty, which TranslateHeader uses to
        /// decide whether the code and total headers stay visible. descriptionGrid must already
        /// have one row per definition row.
        /// </summary>
        public void ZK(bool french)
        {
            allCodesEmpty = true;
            int count;
            count = (definition.GetLength(0) - 1);
            int J;
            J = 0;
            while ((J < count))
            {
                if ((definition[(J + 1), 2].Length != 0))
                {
                    allCodesEmpty = false;
                    break;
                }

                J = (J + 1);
            }

            Z = french;
            int Q;
            Q = 0;
            while ((Q < count))
            {
                descriptionGrid.Rows[Q].Cells[0].Value = definition[(Q + 1), (Z ? 1 : 0)];
                Q = (Q + 1);
            }

            if (french)
            {
                slipNumberLabel.Text = KE.K(525888);
                filledSlipsLabel.Text = KE.K(525945);
                findFilledButton.Text = KE.K(526054);
                nextButton.Text = KE.K(526077);
                previousButton.Text = KE.K(526092);
                this.clearButton.Text = KE.K(526111);
            }
            else
            {
                slipNumberLabel.Text = KE.K(526126);
                filledSlipsLabel.Text = KE.K(526169);
                findFilledButton.Text = KE.K(482146);
                nextButton.Text = KE.K(526252);
                previousButton.Text = KE.K(526261);
                this.clearButton.Text = KE.K(526278);
            }
        }

        /// <summary>
        /// Creates one row per field in each of the three grids and fills descriptions, codes,
        /// starting totals and alternating row colours. The value cells stay empty until a slip is
        /// loaded.
        /// </summary>
        private void FillRows(string[,] rows, bool french)
        {
            int count;
            count = (rows.GetLength(0) - 1);
            // Selection is cleared on every change, so the description and total grids never show
            // a selected cell; only valueGrid can.
            descriptionGrid.SelectionChanged += new System.EventHandler(this.ClearSelection);
            totalGrid.SelectionChanged += new System.EventHandler(this.ClearSelection);
            valueGrid.Rows.Add(count);
            descriptionGrid.Rows.Add(count);
            totalGrid.Rows.Add(count);
            int rowIndex = 0;
            while ((rowIndex < count))
            {
                // Only currency and calculated rows get a total; every other row has its total
                // cell greyed out.
                if ((rows[(rowIndex + 1), 4].Equals(KE.K(12845)) 
                            || rows[(rowIndex + 1), 4].Equals(KE.K(271275))))
                {
                    double total;
                    total = 0;
                    if ((rows[0, 3].Equals(KE.K(104803)) 
                                || rows[0, 3].Equals(KE.K(117850)) 
                                || rows[0, 3].Equals(KE.K(104819))))
                    {
                        total = SumWeightedColumn(rows[0, 3], rows[(rowIndex + 1), 3], !(rows[0, 3].Equals(KE.K(117850))));
                    }
                    else
                    {
                        total = Engine.GetMultiValue(rows[0, 3], rows[(rowIndex + 1), 3]);
                    }

                    totalGrid.Rows[rowIndex].Cells[0].Value = PZ(KE.K(12845), total);
                }
                else
                {
                    totalGrid.Rows[rowIndex].Cells[0].Style.BackColor = Color.LightGray;
                }

                descriptionGrid.Rows[rowIndex].Cells[0].Value = rows[(rowIndex + 1), (ZD.Z ? 1 : 0)];
                descriptionGrid.Rows[rowIndex].Cells[1].Value = rows[(rowIndex + 1), 2];
                descriptionGrid.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Black;
                totalGrid.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Black;
                // Odd rows get the lighter tint and even rows the stronger one, so the stripes
                // line up across all three grids.
                if (((rowIndex % 2) 
                            != 0))
                {
                    descriptionGrid.Rows[rowIndex].DefaultCellStyle.BackColor = Color.FromArgb(230, 245, 255);
                    valueGrid.Rows[rowIndex].DefaultCellStyle.BackColor = Color.FromArgb(255, 250, 215);
                    totalGrid.Rows[rowIndex].DefaultCellStyle.BackColor = Color.FromArgb(230, 245, 255);
                }
                else
                {
                    descriptionGrid.Rows[rowIndex].DefaultCellStyle.BackColor = Color.FromArgb(200, 240, 255);
                    valueGrid.Rows[rowIndex].DefaultCellStyle.BackColor = Color.FromArgb(255, 250, 190);
                    totalGrid.Rows[rowIndex].DefaultCellStyle.BackColor = Color.FromArgb(200, 240, 255);
                }

                rowIndex = (rowIndex + 1);
            }

            // Setting the slip text raises TextChanged when the text changes, which runs
            // OnSlipNumberChanged and so LoadSlip for the first slip. The filled-slip list stays
            // disabled until a search finds entries.
            filledSlipsComboBox.Items.Clear();
            filledSlipsComboBox.Enabled = false;
            slipNumberTextBox.Text = KE.K(21370);
        }

        /// <summary>
        /// Shows slip index in the value column: sets its header and optional tooltip, then fills
        /// each cell from the engine through PZ. With suppress true, these writes do not reach
        /// OnValueCellChanged. With suppress false, as in OnClearClick, each write runs that
        /// handler and is stored again.
        /// </summary>
        private void LoadSlip(int index, bool suppress = true, bool clear = false)
        {
            try
            {
                int count;
                count = (this.definition.GetLength(0) - 1);
                suppressChanges = suppress;
                this.clearing = clear;
                // The header and the tooltips use CurrentSlipNumber, while the cell values use the
                // index argument; callers pass CurrentSlipNumber - 1 so the two agree.
                valueGrid.Columns[0].HeaderText = this.definition[0, 2] 
                                + KE.K(271296) + CurrentSlipNumber.ToString() + KE.K(148309);
                valueGrid.Columns[0].ToolTipText = "";
                valueGrid.ShowCellToolTips = false;
                // Tooltips naming a linked slip are built only for one engine jurisdiction symbol.
                // In each case the link field holds a 1-based slip number, so minus one gives the
                // index.
                if (Engine.ProvSymbol.Equals(KE.K(2520)))
                {
                    if (definition[0, 3].StartsWith(KE.K(214320)))
                    {
                        int N;
                        string M;
                        N = (Engine.GetInt(definition[0, 3], KE.K(526289), (CurrentSlipNumber - 1)) - 1);
                        M = Engine.GetString(definition[0, 3], KE.K(526298), (CurrentSlipNumber - 1));
                        // The tooltip appears only when a link exists, the slip's flag field does
                        // not start with the prefix, and a global flag does not start with it
                        // either.
                        if ((N >= 0))
                        {
                            if (!Engine.GetString(definition[0, 3], KE.K(271319), (CurrentSlipNumber - 1)).StartsWith(KE.K(19954)))
                            {
                                if ((!(Engine.GetString(KE.K(36372), KE.K(215438)).StartsWith(KE.K(19954)))))
                                {
                                    valueGrid.Columns[0].ToolTipText = ((ZD.Z 
                                                    ? KE.K(526332)
                                                    : KE.K(526311)) 
                                                    + AD.Q(M) 
                                                    + KE.K(271296) 
                                                    + (N + 1).ToString() 
                                                    + KE.K(148309));
                                    valueGrid.ShowCellToolTips = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        int N;
                        string M;
                        M = definition[0, 3];
                        if (M == KE.K(16992))
                        {
                            N = (Engine.GetInt(definition[0, 3], KE.K(526359), (CurrentSlipNumber - 1)) - 1);
                            ShowLinkedToolTip(N, KE.K(104912));
                        }
                        else if (M == KE.K(17010))
                        {
                            // This table links to one of two tables. It uses the second only when
                            // that table's slip at N points back to this table and to this slip
                            // number; otherwise it uses the first.
                            N = (Engine.GetInt(definition[0, 3], KE.K(526359), (CurrentSlipNumber - 1)) - 1);
                            string linkedTable = KE.K(121413);
                            if (Engine.GetString(KE.K(104912), KE.K(526298), N).Equals(definition[0, 3]) 
                                        && Engine.GetInt(KE.K(104912), KE.K(526289), N).Equals(CurrentSlipNumber))
                            {
                                linkedTable = KE.K(104912);
                            }
                            ShowLinkedToolTip(N, linkedTable);
                        }
                        else if ((M == KE.K(117833)) || (M == KE.K(117742)) || (M == KE.K(117776)) || (M == KE.K(117757)))
                        {
                            N = (Engine.GetInt(definition[0, 3], KE.K(526359), (CurrentSlipNumber - 1)) - 1);
                            ShowLinkedToolTip(N, KE.K(121413));
                        }
                        else if (M == KE.K(117795))
                        {
                            N = (Engine.GetInt(definition[0, 3], KE.K(526359), (CurrentSlipNumber - 1)) - 1);
                            ShowLinkedToolTip(N, KE.K(121475));
                        }
                        else if (M == KE.K(104723))
                        {
                            N = (Engine.GetInt(definition[0, 3], KE.K(526359), (CurrentSlipNumber - 1)) - 1);
                            ShowLinkedToolTip(N, KE.K(121448));
                        }
                        else if (M == KE.K(104803))
                        {
                            N = (Engine.GetInt(definition[0, 3], KE.K(526359), (CurrentSlipNumber - 1)) - 1);
                            ShowLinkedToolTip(N, KE.K(121420));
                        }
                        else if (M == KE.K(117712))
                        {
                            N = (Engine.GetInt(definition[0, 3], KE.K(526359), (CurrentSlipNumber - 1)) - 1);
                            ShowLinkedToolTip(N, KE.K(121434));
                        }
                        else if (M == KE.K(104819))
                        {
                            N = (Engine.GetInt(definition[0, 3], KE.K(526359), (CurrentSlipNumber - 1)) - 1);
                            ShowLinkedToolTip(N, KE.K(121457));
                        }
                    }
                }
                // Only cells of type AD are filled; they also receive the definition, the engine
                // and the slip number. Any other cell type keeps its old value.
                int R;
                R = 0;
                while ((R < count))
                {
                    AD cell;
                    cell = (valueGrid.Rows[R].Cells[0] as AD);
                    if ((cell != null))
                    {
                        cell.A = definition;
                        cell.M = Engine;
                        cell.CurrentID = CurrentSlipNumber;
                        cell.Value = PZ(definition[(R + 1), 4], Engine.GetData(definition[0, 3], definition[(R + 1), 3], index));
                    }
                    R = (R + 1);
                }

            }
            finally
            {
                // Always re-enables change handling, even if the load throws. clearing is not
                // reset here.
                suppressChanges = false;
            }
        }

        /// <summary>
        /// Shows a tooltip naming the linked table and slip when index is a valid link, the linked
        /// slip's flag field does not start with the prefix, and the global flag does not start
        /// with it either. A negative index, meaning no link, shows nothing.
        /// </summary>
        private void ShowLinkedToolTip(int index, string tableName)
        {
            if (((index >= 0) 
                        && (tableName.Length > 0)))
            {
                if (!Engine.GetString(tableName, KE.K(271319), index).StartsWith(KE.K(19954)))
                {
                    if ((!(Engine.GetString(KE.K(36372), KE.K(215438)).StartsWith(KE.K(19954)))))
                    {
                        valueGrid.Columns[0].ToolTipText = (((ZD.Z) 
                                    ? KE.K(526332) 
                                    : KE.K(526311)) 
                                    + AD.Q(tableName) + KE.K(271296) 
                                    + (index + 1).ToString() + KE.K(148309));
                        valueGrid.ShowCellToolTips = true;
                    }
                }
            }
        }

        private void ClearSelection(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DataGridView grid;
            grid = (sender as System.Windows.Forms.DataGridView);
            if ((grid != null))
            {
                foreach (DataGridViewCell cell in grid.SelectedCells)
                {
                    cell.Selected = false;
                }
            }
        }

        /// <summary>
        /// When a typed value cannot be converted to the column type, the cell is replaced with
        /// fixed text instead of showing the default error dialog. Any exception from that
        /// assignment is swallowed.
        /// </summary>
        private void OnValueGridDataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            try
            {
                e.Cancel = false;
                valueGrid.Rows[e.RowIndex].Cells[0].Value = KE.K(116584);
            }
            catch (System.Exception) {
            }
        }

        /// <summary>
        /// Moves the selection one row down or up, wrapping at the ends. Example: with 10 rows,
        /// forward from row 9 goes to row 0, and back from row 0 goes to row 9. It marks the cell
        /// as selected without changing CurrentCell.
        /// </summary>
        private void MoveSelection(bool forward)
        {
            int row;
            if (forward)
            {
                row = (valueGrid.CurrentCell.RowIndex + 1);
                if ((row >= valueGrid.Rows.Count))
                {
                    row = 0;
                }

                valueGrid.Rows[row].Cells[0].Selected = true;
            }
            else
            {
                row = (valueGrid.CurrentCell.RowIndex - 1);
                if ((row < 0))
                {
                    row = (valueGrid.Rows.Count - 1);
                }

                valueGrid.Rows[row].Cells[0].Selected = true;
            }

        }

        /// <summary>
        /// Tab moves forward and Ctrl+Tab moves back within the value grid, wrapping at the ends.
        /// Returning true consumes the key, so focus never leaves the control this way.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if ((keyData == System.Windows.Forms.Keys.Tab))
            {
                MoveSelection(true);
                return true;
            }
            else if ((keyData == (System.Windows.Forms.Keys.Tab | System.Windows.Forms.Keys.Control)))
            {
                MoveSelection(false);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Once rows exist, lays the three grids out side by side at fixed positions. All three
        /// take the value grid's current height, and the control is shrunk to end two pixels below
        /// the grid rows. An empty grid leaves the designer layout unchanged.
        /// </summary>
        private void OnControlLoad(object sender, System.EventArgs e)
        {
            if ((valueGrid.Rows.Count == 0))
            {
                return;
            }
            int gridHeight = (valueGrid.Rows[0].Cells[0].Size.Height * valueGrid.Rows.Count + valueGrid.ColumnHeadersHeight);
            descriptionGrid.Location = new Point(0, 55);
            descriptionGrid.Size = new Size(450, valueGrid.Size.Height);
            valueGrid.Location = new Point(441, 55);
            valueGrid.Size = new Size(103, valueGrid.Size.Height);
            totalGrid.Location = new Point(535, 55);
            totalGrid.Size = new Size(113, valueGrid.Size.Height);
            headerPanel.Size = new Size(Size.Width - 4, headerPanel.Size.Height);
            Size = new Size(Size.Width - 4, valueGrid.Location.Y + gridHeight + 2);
        }

        private void OnDescriptionCellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            PaintHeaderCell(e, false);
        }

        /// <summary>
        /// Header text for painting: the code and total headers are blanked when no row has a code.
        /// In the second language the code header uses different text; any other header passes
        /// through unchanged.
        /// </summary>
        private string TranslateHeader(string text)
        {
            if ((ZD.Z))
            {
                if ((text.Equals(KE.K(525442))))
                {
                    if ((!(allCodesEmpty)))
                    {
                        return KE.K(526368);
                    }
                    else
                    {
                        return "";
                    }
                }
                else if ((text.Equals(KE.K(13916))))
                {
                    if ((!(allCodesEmpty)))
                    {
                        return KE.K(13916);
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            else
            {
                if ((text.Equals(KE.K(525442))))
                {
                    if ((!(allCodesEmpty)))
                    {
                        return KE.K(525442);
                    }
                    else
                    {
                        return "";
                    }
                }
                else if ((text.Equals(KE.K(13916))))
                {
                    if ((!(allCodesEmpty)))
                    {
                        return KE.K(13916);
                    }
                    else
                    {
                        return "";
                    }
                }
            }

            return text;
        }

        /// <summary>
        /// Paints only column headers (RowIndex below 0): a black fill, then a vertical
        /// white-to-navy gradient one pixel narrower, so the black shows as a divider on the right.
        /// When highlight is set and the column is activeColumn, the gradient ends in red and the
        /// text is navy. Handled = true stops the default header drawing.
        /// </summary>
        private void PaintHeaderCell(System.Windows.Forms.DataGridViewCellPaintingEventArgs args, bool highlight)
        {
            if ((args.RowIndex < 0))
            {
                System.Drawing.StringFormat format;
                format = new System.Drawing.StringFormat();
                format.Alignment = System.Drawing.StringAlignment.Center;
                format.LineAlignment = System.Drawing.StringAlignment.Center;
                System.Drawing.Rectangle bounds;
                bounds = new System.Drawing.Rectangle(args.CellBounds.Location.X, args.CellBounds.Location.Y, (args.CellBounds.Size.Width - 1), args.CellBounds.Size.Height);
                System.Drawing.SolidBrush background;
                background = new System.Drawing.SolidBrush(Color.Black);
                args.Graphics.FillRectangle(background, args.CellBounds);
                Color endColor;
                endColor = Color.Navy;
                if ((args.ColumnIndex == activeColumn) 
                            && highlight)
                {
                    endColor = Color.Red;
                }

                System.Drawing.Brush gradient;
                gradient = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, Color.White, endColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                args.Graphics.FillRectangle(gradient, bounds);
                System.Drawing.Font font;
                font = new System.Drawing.Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold);
                if ((args.ColumnIndex == activeColumn) 
                            && highlight)
                {
                    args.Graphics.DrawString(TranslateHeader(args.Value.ToString()), font, Brushes.Navy, args.CellBounds, format);
                }
                else
                {
                    args.Graphics.DrawString(TranslateHeader(args.Value.ToString()), font, Brushes.White, args.CellBounds, format);
                }

                args.Handled = true;
                font.Dispose();
                gradient.Dispose();
                background.Dispose();
            }
        }

        /// <summary>
        /// Only the value grid passes highlight = true, so it is the only grid whose header marks
        /// the active slip column.
        /// </summary>
        private void OnValueCellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            PaintHeaderCell(e, true);
        }

        private void OnTotalCellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            PaintHeaderCell(e, false);
        }

        private void OnHeaderPanelPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        /// <summary>
        /// Moves to the next slip. Setting the text also raises TextChanged, which runs LoadSlip
        /// again through OnSlipNumberChanged. Previous is disabled on slip 1.
        /// </summary>
        private void OnNextClick(object sender, System.EventArgs e)
        {
            int part = CurrentSlipNumber;
            part++;
            slipNumberTextBox.Text = part.ToString();
            LoadSlip(part - 1, true, false);
            previousButton.Enabled = part > 1;
        }

        /// <summary>
        /// Moves back one slip. The Previous button is disabled whenever the slip number is 1 or
        /// less, which keeps the number from going below 1 through this button.
        /// </summary>
        private void OnPreviousClick(object sender, System.EventArgs e)
        {
            int part = CurrentSlipNumber;
            part--;
            slipNumberTextBox.Text = part.ToString();
            LoadSlip(part - 1, true, false);
            previousButton.Enabled = part > 1;
        }

        /// <summary>
        /// Lists the slips that already have data for this slip label, as label plus 1-based id.
        /// Selecting the first entry raises SelectedIndexChanged and so loads that slip. If the
        /// lookup returns null, returns nothing, or throws, the list is left empty and disabled.
        /// </summary>
        private void OnFindFilledClick(object sender, System.EventArgs e)
        {
            filledSlipsComboBox.Items.Clear();
            try
            {
                ZenleRex.CP_TslipInfo tsFilledInfoList = ZenleRex.TSlipDefinitions.TslipFilledInfoList(definition[0, 2]);
                if (tsFilledInfoList == null)
                {
                    return;
                }
                if (tsFilledInfoList.idList.Count == 0)
                    return;
                foreach (var iItem in tsFilledInfoList.idList)
                {
                    int tsIndex = (int)iItem;
                    filledSlipsComboBox.Items.Add(definition[0, 2] + KE.K(42018) + (tsIndex + 1).ToString() + KE.K(42021));
                }
                if (filledSlipsComboBox.Items.Count <= 0)
                    return;
                filledSlipsComboBox.Enabled = true;
                filledSlipsComboBox.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        private void OnSlipNumberMaskRejected(object sender, System.Windows.Forms.MaskInputRejectedEventArgs e)
        {
        }

        /// <summary>
        /// Every text change, whether typed or set in code, reloads the value column for the parsed
        /// slip number. An invalid entry loads slip 1.
        /// </summary>
        private void OnSlipNumberChanged(object sender, System.EventArgs e)
        {
            int part = CurrentSlipNumber;
            LoadSlip(part - 1, true, false);
            previousButton.Enabled = part > 1;
        }

        /// <summary>
        /// The slip number becomes the selected entry's position in the list plus one, not the id
        /// shown in its text.
        /// </summary>
        private void OnFilledSlipSelected(object sender, System.EventArgs e)
        {
            slipNumberTextBox.Text = Convert.ToString(filledSlipsComboBox.SelectedIndex + 1);
        }

        /// <summary>
        /// After an OK/Cancel confirmation, blanks every column of the current slip's engine row,
        /// skipping six key or link columns. For one table under the jurisdiction symbol, a second
        /// table's row is cleared too. Reloading with suppress off and clear on sends the blanked
        /// values through OnValueCellChanged without the linked-slip warning.
        /// </summary>
        private void OnClearClick(object sender, System.EventArgs e)
        {
            System.Data.DataTable table;
            table = Engine.GetTable(definition[0, 3]);
            if ((table == null))
            {
                return;
            }
            int index;
            index = CurrentSlipNumber - 1;
            if ((index < 0))
            {
                return;
            }
            string slip;
            slip = string.Format(KE.K(526377), definition[0, 2], CurrentSlipNumber);
            if ((MessageBox.Show(this, ((!(ZD.Z)) 
                                ? KE.K(526501) + slip
                                : KE.K(526394) + slip), KE.K(34970), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel))
            {
                return;
            }
            if (table.TableName.Equals(KE.K(104912)))
            {
                if (Engine.ProvSymbol.Equals(KE.K(2520)))
                {
                    ClearLinkedTable(index);
                }
            }
            foreach (DataColumn column in table.Columns)
            {
                if ((!(column.ColumnName.Equals(KE.K(54603)))))
                {
                    if ((!(column.ColumnName.Equals(KE.K(143386)))))
                    {
                        if ((!(column.ColumnName.Equals(KE.K(526588)))))
                        {
                            if (!column.ColumnName.Equals(KE.K(526289)))
                            {
                                if (!column.ColumnName.Equals(KE.K(526298)))
                                {
                                    if ((!(column.ColumnName.Equals(KE.K(271319)))))
                                    {
                                        Engine.SetData(table, column.ColumnName, index, "");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            LoadSlip(index, false, true);
        }

        /// <summary>
        /// Blanks the given row of a fixed engine table, skipping three columns; the table is not
        /// checked for null before its columns are read.
        /// </summary>
        private void ClearLinkedTable(int index)
        {
            System.Data.DataTable table;
            table = Engine.GetTable(KE.K(525879));
            foreach (System.Data.DataColumn column in table.Columns)
            {
                if (!(column.ColumnName.Equals(KE.K(143386))))
                {
                    if (!(column.ColumnName.Equals(KE.K(54603))))
                    {
                        if (!(column.ColumnName.Equals(KE.K(271319))))
                        {
                            Engine.SetData(table, column.ColumnName, index, "");
                        }
                    }
                }
            }
        }
    }
}

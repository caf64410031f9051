/*
 * Gives each row of a grid column its own editor and value type, chosen by a kind string read from
 * a definition table. In that table, row 0 holds a section key and each later row describes one
 * grid row. InitializeEditingControl reads the row's kind and sets up whichever control EditType
 * picked: an XD, MD, FD, GD or UD. It loads that control's text, choice list or date from the cell
 * value. Locked amount boxes and UD events open modal dialogs that read from or write to the
 * TaxEngineManager, then push the result back into column 0 of the grid. The A and M setters must
 * run before editing, because EditType and ValueType index definitions without a null check.
 */
using System;
using System.Windows.Forms;

namespace A {
public class AD : DataGridViewTextBoxCell {
    /// <summary>
    /// Column 3 of row 0 is the section key passed to basket. Row r + 1 describes grid row r:
    /// column 3 is its field key, column 4 its kind, column 5 a default date or a list run through
    /// U, and column 6 a lock marker.
    /// </summary>
    private string[,] definitions = null;
    /// <summary>
    /// Read through GetString and GetInt and written through SetData. It is not null-checked, so
    /// the lock checks and both dialog handlers need it set through M.
    /// </summary>
    private TaxEngineManager basket = null;
    /// <summary>
    /// Stored 1-based. Basket calls use CurrentID - 1, either directly or through the W value
    /// handed to UD boxes.
    /// </summary>
    private int currentId;
    public AD() {
    Style.Alignment = DataGridViewContentAlignment.MiddleRight;
}
 public string[,] A {
        set {
            definitions = value;
        }
    }
    public TaxEngineManager M {
        set {
            basket = value;
        }
    }

    public int CurrentID {
        get {
            return currentId;
        }
        set {
            currentId = value;
        }
    }

    /// <summary>
    /// Takes the part of text before the first KE.K(120740), or, when ZD.Z is true, the part from
    /// that marker to the end, and splits it on ';'. When the marker is absent, IndexOf gives -1
    /// and Substring throws. Example with ZD.Z false: "a;b;c" followed by the marker and more text
    /// gives {"a", "b", "c"}.
    /// </summary>
    internal static string[] U(string text) {
        string list = text.Substring(0, text.IndexOf(KE.K(120740)));
        if (ZD.Z) {
            // list.Length equals the marker's index, so this length runs from the marker to the
            // end of text.
            int length = text.Length - list.Length;
            list = text.Substring(text.IndexOf(KE.K(120740)), length);
        }
        char[] split = new char[1];
        split[0] = ';';
        return list.Split(split);
    }

    /// <summary>
    /// The grid creates the control chosen by EditType before calling this, so each cast below
    /// matches the type EditType returns for the same kind. rowIndex + 1 skips the header row of
    /// definitions.
    /// </summary>
    public override void InitializeEditingControl (int rowIndex, Object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle) {
        base. InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
        // Without definitions there is no kind to read, so only the base setup applies.
        if (definitions == null) {
            return;
        }
        int index = CurrentID - 1;
        bool editAllowed = false;
        string lockedValue;

        // Only these nine section keys can unlock an amount. Editing is allowed when the section
        // starts with KE.K(214320) and the basket value (KE.K(36372), KE.K(215438)) starts with
        // KE.K(19954). It is also allowed when this record's KE.K(271319) value starts with
        // KE.K(19954), or when the section is KE.K(121413) and ProvSymbol differs from KE.K(2520).
        // Any other section leaves editAllowed false.
        if (definitions[0, 3].Equals(KE.K(117833)) || definitions[0, 3].Equals(KE.K(121413)) || definitions[0, 3].Equals(KE.K(121420)) || definitions[0, 3].Equals(KE.K(121448)) || definitions[0, 3].Equals(KE.K(121434)) || definitions[0, 3].Equals(KE.K(121475)) || definitions[0, 3].Equals(KE.K(104912)) || definitions[0, 3].Equals(KE.K(121441)) || definitions[0, 3].Equals(KE.K(121457))) {
            lockedValue = basket.GetString(definitions[0, 3], KE.K(271319), index);
            editAllowed = (definitions[0, 3].StartsWith(KE.K(214320)) && basket.GetString(KE.K(36372), KE.K(215438)).StartsWith(KE.K(19954)))
                || lockedValue.StartsWith(KE.K(19954))
                || (definitions[0, 3].Equals(KE.K(121413)) && !basket.ProvSymbol.Equals(KE.K(2520)));
        }

        string kind = definitions[rowIndex + 1, 4];

        // Amount kind. The box is made read-only only when column 6 equals KE.K(271562) and
        // editAllowed is false.
        if (kind == KE.K(12845)) {
            XD textBox = this.DataGridView.EditingControl as XD;
            textBox.U = '$';
            if (this.Value == null)
            {
                textBox.Text = "";
            }
            else
            {
                textBox.Text = Convert.ToString(this.Value);
            }
            this.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The grid can reuse one editing control for later cells. Removing the handler first
            // stops it from stacking, and it is added back only for a locked box.
            textBox.KeyDown -= OnLockedKeyDown;
            if (definitions[rowIndex + 1, 6].Equals(KE.K(271562)) && !editAllowed)
            {
                textBox.ReadOnly = true;
                textBox.Cursor = Cursors.No;
                textBox.KeyDown += OnLockedKeyDown;
                // The Tag carries the lock state to OnLockedKeyDown, which returns at once when
                // the Tag equals KE.K(19954).
                textBox.Tag = KE.K(116140);
            }
            else
            {
                textBox.Tag = KE.K(19954);
                textBox.ReadOnly = false;
                textBox.Cursor = Cursors.IBeam;
            }
            textBox.SelectAll();
        }
        else if (kind == KE.K(270882)) {
            // Date kind. An empty cell takes its default from column 5, parsed with the
            // KE.K(271444) pattern, and stores that text in the cell. An empty column 5 leaves the
            // picker as it was.
            System.Globalization.DateTimeFormatInfo format = new System.Globalization.DateTimeFormatInfo();
            format.FullDateTimePattern = KE.K(271302);
            MD picker = this.DataGridView.EditingControl as MD;
            if (this.Value == null || this.Value.ToString().Length == 0)
            {
                if (definitions[rowIndex + 1, 5].Length != 0)
                {
                    picker.Value = DateTime.ParseExact(definitions[rowIndex + 1, 5], KE.K(271444), format);
                    this.Value = definitions[rowIndex + 1, 5];
                }
            }
            else if (this.Value is string && this.Value.ToString().Length == 10)
            {
                // A 10-character string is parsed with one of two patterns, chosen by whether it
                // contains KE.K(54698). A value that is neither such a string nor a DateTime
                // leaves the picker unchanged.
                if (this.Value.ToString().Contains(KE.K(54698)))
                {
                    picker.Value = DateTime.ParseExact(this.Value.ToString(), KE.K(137972), format);
                }
                else
                {
                    picker.Value = DateTime.ParseExact(this.Value.ToString(), KE.K(271444), format);
                }
            }
            else if (this.Value is DateTime)
            {
                picker.Value = (DateTime)this.Value;
            }
        }
        else if (kind == KE.K(271283)) {
            // Percent kind. ReadOnly, Tag and Cursor are reset because the reused XD may still
            // carry a lock set by an amount cell.
            XD percentBox = this.DataGridView.EditingControl as XD;
            percentBox.ReadOnly = false;
            percentBox.Tag = KE.K(19954);
            percentBox.U = '%';
            percentBox.Cursor = Cursors.IBeam;
            if (this.Value == null)
            {
                percentBox.Text = KE.K(19957);
            }
            else
            {
                percentBox.Text = (string)this.Value;
            }
            this.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            percentBox.SelectAll();
        }
        else if (kind == KE.K(271280)) {
            // Decimal kind, reset the same way as the percent box so no earlier lock carries over.
            XD decimalBox = this.DataGridView.EditingControl as XD;
            decimalBox.ReadOnly = false;
            decimalBox.Tag = KE.K(19954);
            decimalBox.Cursor = Cursors.IBeam;
            decimalBox.U = 'd';
            if (this.Value == null)
            {
                decimalBox.Text = KE.K(19957);
            }
            else
            {
                decimalBox.Text = (string)this.Value;
            }
            this.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            decimalBox.SelectAll();
        }
        else if (kind == KE.K(157650)) {
            // Choice kind. When column 5 is empty, the items are a fixed three-entry list chosen
            // by ZD.Z. Otherwise they come from U applied to column 5.
            FD choiceBox = this.DataGridView.EditingControl as FD;
            choiceBox.Items.Clear();
            if (definitions[rowIndex + 1, 5].Length == 0)
            {
                if (!ZD.Z)
                {
                    Object[] items = new object[]
                    {
                        KE.K(27363),
                        KE.K(33599),
                        KE.K(19719)
                    };
                    choiceBox.Items.AddRange(items);
                }
                else
                {
                    Object[] items = new object[]
                    {
                        KE.K(36356),
                        KE.K(36349),
                        KE.K(19719)
                    };
                    choiceBox.Items.AddRange(items);
                }
            }
            else
            {
                choiceBox.Items.AddRange(AD.U(definitions[rowIndex + 1, 5]));
            }
            if (this.Value != null)
            {
                string text = this.Value.ToString();
                // Stored values starting with KE.K(19954) or KE.K(116140) select the first or
                // second entry even when their text differs from it. Any other value is matched as
                // an item.
                if (text.StartsWith(KE.K(19954)))
                {
                    choiceBox.SelectedIndex = 0;
                }
                else if (text.StartsWith(KE.K(116140)))
                {
                    choiceBox.SelectedIndex = 1;
                }
                else
                {
                    choiceBox.SelectedItem = this.Value;
                }
            }
            // DropDownList stops free typing, so only listed items can be chosen.
            choiceBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Style.Format = "";
            this.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        else if (kind == KE.K(270887)) {
            // Integer kind. An empty cell starts at KE.K(116584), and the cell format is set to
            // KE.K(468877).
            XD integerBox = this.DataGridView.EditingControl as XD;
            integerBox.ReadOnly = false;
            integerBox.Tag = KE.K(19954);
            integerBox.Cursor = Cursors.IBeam;
            integerBox.U = 'i';
            if (this.Value == null)
            {
                integerBox.Text = KE.K(116584);
            }
            else
            {
                integerBox.Text = this.Value.ToString();
            }
            this.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Style.Format = KE.K(468877);
            integerBox.SelectAll();
        }
        else if (kind == KE.K(147784)) {
            // Plain text kind, left-aligned with no lock handling.
            GD textBox = this.DataGridView.EditingControl as GD;
            textBox.ReadOnly = false;
            textBox.Cursor = Cursors.IBeam;
            if (this.Value == null)
            {
                textBox.Text = "";
            }
            else
            {
                textBox.Text = (string)this.Value;
            }
            this.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            textBox.SelectAll();
        }
        else if (kind == KE.K(271275)) {
            // Lookup kind. T gets the numeric value: '$' is replaced by a space, the result goes
            // through JD.L, KE.K(655) is removed, and the text is parsed. Text that cannot be
            // parsed gives 0.0.
            UD numberBox = this.DataGridView.EditingControl as UD;
            if (this.Value == null)
            {
                numberBox.Text = KE.K(181441);
                numberBox.T = 0.0;
            }
            else
            {
                numberBox.Text = Convert.ToString(this.Value);
                double amount;
                if (double.TryParse(JD.L(numberBox.Text.Replace('$', ' ')).Replace(KE.K(655), ""), out amount))
                {
                    numberBox.T = amount;
                }
                else
                {
                    numberBox.T = 0.0;
                }
            }
            // W gets the record index and D the definition row. Both handlers index definitions
            // with their row argument and the grid with row - 1.
            numberBox.W = index;
            numberBox.D = this.RowIndex + 1;
            // The grid reuses this control for later cells, so E keeps the two handlers from being
            // subscribed more than once per control. Both handlers run on every U event.
            // OnTableLookup acts only on a matching column 5, and OnDetailsRequested only on the
            // detail kind in column 4.
            if (!numberBox.E)
            {
                numberBox.U += OnTableLookup;
                numberBox.U += OnDetailsRequested;
            }
            numberBox.E = true;
        }
        else if (kind == KE.K(271286)) {
            // Status kind. A fixed sixteen-entry list is chosen by ZD.Z, and the stored value is
            // matched as an item.
            FD statusBox = this.DataGridView.EditingControl as FD;
            statusBox.Items.Clear();
            if (!ZD.Z)
            {
                Object[] items = new object[]
                {
                    KE.K(442),
                    KE.K(493),
                    KE.K(534),
                    KE.K(557),
                    KE.K(2602),
                    KE.K(2540),
                    KE.K(2570),
                    KE.K(2626),
                    KE.K(2555),
                    KE.K(409),
                    KE.K(584),
                    KE.K(2615),
                    KE.K(2587),
                    KE.K(2535),
                    KE.K(2651),
                    KE.K(19719)
                };
                statusBox.Items.AddRange(items);
            }
            else
            {
                Object[] items = new object[]
                {
                    KE.K(202),
                    KE.K(249),
                    KE.K(292),
                    KE.K(323),
                    KE.K(2602),
                    KE.K(2540),
                    KE.K(2570),
                    KE.K(2626),
                    KE.K(2555),
                    KE.K(161),
                    KE.K(358),
                    KE.K(2615),
                    KE.K(2587),
                    KE.K(2535),
                    KE.K(2651),
                    KE.K(19719)
                };
                statusBox.Items.AddRange(items);
            }
            if (this.Value != null)
            {
                statusBox.SelectedItem = this.Value;
            }
            statusBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Style.Format = "";
            this.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        else if (kind == KE.K(271291)) {
            // Three fixed entries plus an empty string, so a blank value can still be selected.
            FD citizenshipBox = this.DataGridView.EditingControl as FD;
            citizenshipBox.Items.Clear();
            if (!ZD.Z)
            {
                Object[] items = new object[]
                {
                    KE.K(22486),
                    KE.K(271465),
                    KE.K(271498),
                    ""
                };
                citizenshipBox.Items.AddRange(items);
            }
            else
            {
                Object[] items = new object[]
                {
                    KE.K(271515),
                    KE.K(271522),
                    KE.K(271551),
                    ""
                };
                citizenshipBox.Items.AddRange(items);
            }
            if (this.Value != null)
            {
                citizenshipBox.SelectedItem = this.Value;
            }
            citizenshipBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Style.Format = "";
            this.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        else if (kind == KE.K(273452)) {
            // Detail kind. An empty cell shows KE.K(181441) as its text, while P receives an empty
            // string.
            UD detailBox = this.DataGridView.EditingControl as UD;
            if (this.Value == null)
            {
                detailBox.Text = KE.K(181441);
                detailBox.P("");
            }
            else
            {
                detailBox.Text = this.Value.ToString();
                detailBox.P(detailBox.Text);
            }
            detailBox.W = index;
            detailBox.D = this.RowIndex + 1;
            // Same one-time subscription of both handlers as the lookup branch.
            if (!detailBox.E)
            {
                detailBox.U += OnTableLookup;
                detailBox.U += OnDetailsRequested;
            }
            detailBox.E = true;
        }
    }

    /// <summary>
    /// Maps two specific keys to fixed replacements. Other text loses everything before the first
    /// KE.K(147784), or is returned unchanged when that marker is absent. It formats the reference
    /// name in OnLockedKeyDown's message.
    /// </summary>
    internal static string Q(string text) {
        if (text == KE.K(117833))
        {
            return KE.K(104790);
        }
        if (text == KE.K(117812))
        {
            return KE.K(104773);
        }
        if (!text.Contains(KE.K(147784)))
        {
            return text;
        }
        return text.Substring(text.IndexOf(KE.K(147784)));
    }

   /// <summary>
   /// Attached only to locked amount boxes. On a key press it may swallow the key, show an NW
   /// dialog that can name a referenced record, and on OK with a reference pass that record to
   /// ZD.JZ.
   /// </summary>
   private void OnLockedKeyDown(object sender, KeyEventArgs e) 
   {
           XD textBox = sender as XD;

            // The Tag becomes KE.K(19954) once the dialog has shown, so later keys in the same
            // edit pass without reopening it. InitializeEditingControl resets the Tag for the next
            // edit.
            if (textBox.Tag.ToString().Equals(KE.K(19954)))
            {
                return;            
            }
            // Sections outside these two key patterns get no dialog, and the key is not marked
            // handled.
            if (this.definitions[0, 3].StartsWith(KE.K(214320)) || this.definitions[0, 3].EndsWith(KE.K(271565))) 
            {
                bool isWorksheetLine;
                // isWorksheetLine is true for exactly five section keys and is passed to NW's
                // constructor.
                if (this.definitions[0, 3].Equals(KE.K(104912)) || this.definitions[0, 3].Equals(KE.K(121413)) || this.definitions[0, 3].Equals(KE.K(121420)) || this.definitions[0, 3].Equals(KE.K(121448)))
                {
                    isWorksheetLine = true;
                }
                else
                {
                    isWorksheetLine = this.definitions[0, 3].Equals(KE.K(121434));
                }
                NW nw = new NW(isWorksheetLine);
                nw.N = this.definitions[0, 3];
                int referenceId = -1;
                string referenceName = "";
                // Re-checks the unlock conditions, leaving out the ProvSymbol case, so a record
                // unlocked after the editor opened gets no dialog.
                bool lineUnlocked = this.basket.GetString(this.definitions[0, 3], KE.K(271319), this.CurrentID - 1).StartsWith(KE.K(19954));
                if ((this.definitions[0, 3].StartsWith(KE.K(214320)) && this.basket.GetString(KE.K(36372), KE.K(215438)).StartsWith(KE.K(19954))) || lineUnlocked)
                {
                    return;
                }
                if (this.definitions[0, 3].StartsWith(KE.K(214320)))
                {
                    // GF is 1-based. A result of 0 gives -1, which hasReference below treats as no
                    // reference.
                    referenceId = this.basket.GetInt(this.definitions[0, 3], KE.K(526289), this.CurrentID - 1) - 1;
                    referenceName = this.basket.GetString(this.definitions[0, 3], KE.K(526298), this.CurrentID - 1);
                }
                // A reference needs an id other than -1 and a non-empty name. Sections not
                // starting with KE.K(214320) keep the defaults and never have one.
                bool hasReference = referenceId != -1 && !string.IsNullOrEmpty(referenceName);
                nw.W = hasReference;
                if (hasReference)
                {
                    if (!ZD.Z)
                    {
                        // The message shows referenceId + 1, the 1-based value, beside the 1-based
                        // CurrentID.
                        nw.B = KE.K(527663) + this.definitions[0, 3] + KE.K(42018) + this.CurrentID.ToString() + KE.K(527674) + AD.Q(referenceName) + KE.K(42018) + (referenceId + 1).ToString() + KE.K(527729);
                    }
                    else
                    {
                        nw.B = KE.K(527189) + this.definitions[0, 3] + KE.K(42018) + this.CurrentID.ToString() + KE.K(527212) + AD.Q(referenceName) + KE.K(42018) + (referenceId + 1).ToString() + KE.K(527277);
                    }
                }
                // The key is swallowed and the Tag flipped before the modal dialog opens.
                e.Handled = true;
                textBox.Tag = KE.K(19954);
                 // The single '&' does not short-circuit, so the dialog always shows before hasReference
                 // is checked.
                 if (nw.ShowDialog() == DialogResult.OK & hasReference)
                {
                    ZD.JZ(referenceName, referenceId);
                }
            }
    }

        /// <summary>
        /// Acts only when column 5 of the definition row equals KE.K(525879), using
        /// SlipCtrl.RL1ODef as the table. It shows TaxOverrideSummary modally for the record and
        /// stores its TotalAmount in basket under the section and field keys. It then hands the
        /// amount to the sender's O and writes a formatted copy into column 0 of grid row row - 1.
        /// The amount is stored whatever the dialog returns, and any exception ends the method
        /// silently.
        /// </summary>
        private void OnTableLookup(object sender, int index, int row) {
            try {
                string[,] table = null;
                if (this.definitions[row, 5] == KE.K(525879))
                {
                     table = SlipCtrl.RL1ODef;
                }
                if (table != null)
                {
                    TaxOverrideSummary lookup = new TaxOverrideSummary(this.basket, index, ZD.Z, table);
                    DialogResult dialogResult = lookup.ShowDialog(this.DataGridView);
                    // UD derives from DW, so a UD sender passes this check.
                    DW box = sender as DW;
                    if (box != null)
                    {
                        double amount = lookup.TotalAmount;
                        this.basket.SetData(this.definitions[0, 3], this.definitions[row, 3], index, amount);
                        box.O(amount);
                        this.DataGridView.Rows[row - 1].Cells[0].Value = ZD.PZ(KE.K(12845), amount);
                    }
                    lookup.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

           /// <summary>
           /// Runs only for the detail kind. After UX closes, it reads the field back from basket
           /// and shows it in column 0 of grid row row - 1 and in the sender box, with P updated to
           /// match.
           /// </summary>
           private void OnDetailsRequested(object sender, int index, int row) {
            if (this.definitions[row, 4] != KE.K(273452))
            {
                return;
            }
            UX details = new UX(this.definitions[0, 3], this.definitions[row, 3], index);
            DialogResult dialogResult = details.ShowDialog(this.DataGridView);
            details.Dispose();
            UD box = sender as UD;
            string text = this.basket.GetString(this.definitions[0, 3], this.definitions[row, 3], index);
            this.DataGridView.Rows[row - 1].Cells[0].Value = text;
            if (box != null) 
            {
                box.Text = text;
                box.P(text);
            }
        }

        /// <summary>
        /// Maps the row's kind to an editor type: XD serves four kinds, FD three, UD two, and MD
        /// and GD one each. Unknown kinds fall back to the base text box.
        /// </summary>
        public override Type EditType {
            get {
                string kind = definitions[this.RowIndex + 1, 4];
                if (kind == KE.K(12845) || kind == KE.K(271283) || kind == KE.K(271280) || kind == KE.K(270887))
                {
                    return typeof(XD);
                }
                if (kind == KE.K(270882))
                {
                    return typeof(MD);
                }
                if (kind == KE.K(157650))
                {
                    return typeof(FD);
                }
                if (kind == KE.K(147784))
                {
                    return typeof(GD);
                }
                if (kind == KE.K(273452) || kind == KE.K(271275))
                {
                    return typeof(UD);
                }
                if (kind == KE.K(271286) || kind == KE.K(271291))
                {
                    return typeof(FD);
                }
                return base.EditType;
            }
        }

        /// <summary>
        /// Dates are DateTime and the integer kind is int. The nine other listed kinds are strings,
        /// and an unknown kind is treated as double.
        /// </summary>
        public override Type ValueType {   
            get {
                string kind = definitions[this.RowIndex + 1, 4];
                if (kind == KE.K(270882))
                {
                    return typeof(DateTime);
                }
                if (kind == KE.K(270887))
                {
                    return typeof(int);
                }
                if (kind == KE.K(12845) || kind == KE.K(271283) || kind == KE.K(271280) || kind == KE.K(157650) || kind == KE.K(147784) || kind == KE.K(273452) || kind == KE.K(271275) || kind == KE.K(271286) || kind == KE.K(271291))
                {
                    return typeof(string);
                }
                return typeof(double);
            }
        }

        /// <summary>
        /// New rows start with an empty string instead of null.
        /// </summary>
        public override Object DefaultNewRowValue {
            get {
                return "";
            }
        }
    }
}

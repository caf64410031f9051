/*
 * Edits numeric amounts for a DataGridView cell, right-aligned, and keeps the typed text parsed
 * into a double. The format character set through U decides how that double is shown: '$' by
 * default, 'i' for whole numbers, '%' with a suffix, and anything else as plain text. Each text
 * change strips the format symbol, normalises separators through JD.L, parses the amount again and
 * marks the grid's current cell dirty. The grid then reads EditingControlFormattedValue, which is
 * rebuilt from the parsed amount rather than from Text.
 */
using System.Windows.Forms;

namespace A
{
    internal class XD : System.Windows.Forms.TextBox, System.Windows.Forms.IDataGridViewEditingControl
    {
        private DataGridView dataGridView;

        private bool valueChanged;
        private int rowIndex;
        /// <summary>
        /// Last parsed value. It is 0 both for a real zero and for text that failed to parse, since
        /// TryParse writes 0 on failure.
        /// </summary>
        private double amount;
        /// <summary>
        /// Display mode chosen through U, and '$' unless U sets another.
        /// </summary>
        private char format;

        public XD()
        {
            amount = 0;
            TextAlign = HorizontalAlignment.Right;
            format = '$';
        }

        public char U
        {
            set
            {
                format = value;
            }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                // Zero is shown as empty text, so a cleared cell and a zero amount look the same.
                if (amount != 0)
                {
                    if (format == '$')
                    {
                        // Only the '$' format uses the invariant culture; the other branches
                        // format with the current culture.
                        return string.Format(System.Globalization.CultureInfo.InvariantCulture, KE.K(525749), amount);
                    }
                    else if (format == 'i')
                    {
                        // Convert.ToInt32 rounds to the nearest integer and sends halves to the
                        // even neighbour, so 2.5 becomes 2 and 3.5 becomes 4.
                        return string.Format(KE.K(525801), System.Convert.ToInt32(amount));
                    }
                    else if (format == '%')
                    {
                        return string.Format(KE.K(525812), amount) + KE.K(271283);
                    }
                    else
                    {
                        return amount.ToString();
                    }
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Values that are neither strings nor doubles, including null, leave amount
                // unchanged.
                if (value is string)
                {
                    var sTemp = value.ToString();
                    if (format == '$')
                    {
                        // The symbol is replaced with a space rather than removed, and the final
                        // Trim in JD.L drops that space when the symbol was leading or trailing,
                        // so "$12" ends up as "12".
                        sTemp = sTemp.Replace('$', ' ');
                    }
                    else if (format == '%')
                    {
                        sTemp = sTemp.Replace('%', ' ');
                    }
                    sTemp = JD.L(sTemp).Replace(KE.K(655), "");

                    // The return value is ignored, so text that does not parse sets amount to 0.
                    double.TryParse(sTemp, out amount);
                }
                else if (value is double)
                {
                    // Doubles skip parsing and are stored as given.
                    amount = System.Convert.ToDouble(value);
                }
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            BackColor = dataGridViewCellStyle.BackColor;
            ForeColor = dataGridViewCellStyle.ForeColor;
        }

        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Masking drops the modifier bits, so Shift+Right still counts as Right.
            var keyCode = key & Keys.KeyCode;
            switch (keyCode)
            {
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    {
                            // Navigation keys move the caret inside the amount instead of leaving
                            // the cell.
                            return true;
                    }

                default:
                    {
                        // Other keys go to the control only when the grid does not want them.
                        return !dataGridViewWantsInputKey;
                    }
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }

        protected override void OnTextChanged(System.EventArgs eventargs)
        {
            // Parses the same way as the EditingControlFormattedValue setter, so amount follows
            // every keystroke.
            var sTemp = Text;
            if (format == '$')
            {
                sTemp = sTemp.Replace('$', ' ');
            }
            else if (format == '%')
            {
                sTemp = sTemp.Replace('%', ' ');
            }
            sTemp = JD.L(sTemp).Replace(KE.K(655), "");

            // On failure amount is already 0 before the message check runs.
            if (!double.TryParse(sTemp, out amount))
            {
                // A message appears only when the text does not parse and contains KE.K(42018),
                // and its wording depends on ZD.Z. It is shown again on each text change that
                // still meets this condition.
                if (sTemp.Contains(KE.K(42018)))
                {
                    System.Windows.Forms.MessageBox.Show(this, ZD.Z ? KE.K(528117) : KE.K(527959), KE.K(34970), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            valueChanged = true;
            // Marks the cell dirty so the grid treats it as holding uncommitted changes. The grid
            // must be assigned before Text changes.
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnTextChanged(eventargs);
        }

        public System.Windows.Forms.Cursor EditingPanelCursor
        {
            get
            {
                return Cursor;
            }
        }
    }
}

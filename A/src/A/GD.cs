/*
 * Hosts plain text for a DataGridView cell while it is being edited, showing the value
 * left-aligned as typed. The grid assigns the owning grid and row through the interface
 * properties, passes values in through EditingControlFormattedValue and reads them back the same
 * way. Each text change flags the control as changed and marks the grid's current cell dirty, so
 * the grid must be assigned before any text is changed.
 */
using System.Windows.Forms;

namespace A
{
    internal class GD : System.Windows.Forms.TextBox, System.Windows.Forms.IDataGridViewEditingControl
    {
        /// <summary>
        /// Grid that hosts this control, set by the grid through EditingControlDataGridView and
        /// used in OnTextChanged to report edits.
        /// </summary>
        private DataGridView dataGridView;

        /// <summary>
        /// Set on each text change and cleared by the grid through EditingControlValueChanged.
        /// </summary>
        private bool valueChanged;
        private int rowIndex;
        private int settingValue;

        public GD()
        {
            // Alignment is fixed here because ApplyCellStyleToEditingControl copies only the font
            // and colours, not the cell style's alignment.
            TextAlign = HorizontalAlignment.Left;
        }

        public int M
        {
            set
            {
                settingValue = value;
            }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                return Text;
            }
            set
            {
                // Values that are not strings, including null, are ignored and leave the current
                // text in place.
                if (value is string)
                {
                    Text = (string)value;
                }
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // The context is ignored, so the same text is returned whether the grid is formatting,
            // committing or reporting an error.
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
            // Masking with KeyCode drops the modifier bits, so Shift+Left or Ctrl+Home still match
            // the cases below.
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
                        // Caret and paging keys stay in the text box instead of moving the grid to
                        // another cell.
                        return true;
                    }

                default:
                    {
                        // For any other key, the control takes it only when the grid does not
                        // claim it.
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
                // The grid leaves the control where it is when the value changes.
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
            // Notify the DataGridView that the contents of the cell
            // have changed.
            valueChanged = true;
            // Marks the cell dirty so the grid treats it as holding uncommitted changes, which are
            // later read back through EditingControlFormattedValue.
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

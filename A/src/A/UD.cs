/*
 * Turns DW into a grid editing control that AD uses for lookup and detail rows, with its Text as
 * the formatted value. E is a flag the class only stores. AD sets it after subscribing its two
 * handlers to the U event, so that a reused control is not subscribed again.
 */
using System;
using System.Windows.Forms;

namespace A {
    internal class UD : DW, IDataGridViewEditingControl {
        /// <summary>
        /// Starts false for each new control. AD reads it to decide whether its handlers still need
        /// to be subscribed.
        /// </summary>
        private bool handlerAttached;
        private DataGridView dataGridView;
        private bool valueChanged;
        private int rowIndex;

        public UD() {
            handlerAttached = false;
        }

        public bool E {
            get {
                return handlerAttached;
            }
            set {
                handlerAttached = value;
            }
        }
        public Object EditingControlFormattedValue {
            get {
               return this.Text;
            }
            // value must not be null.
            set {
                this.Text = value.ToString();
            }
        }
        public Object GetEditingControlFormattedValue (DataGridViewDataErrorContexts context) {
            return EditingControlFormattedValue;
        }

        /// <summary>
        /// Only the font follows the cell style, and the colours stay as DW sets them.
        /// </summary>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)  {
            this.Font = dataGridViewCellStyle.Font;
        }

        public int EditingControlRowIndex {
            get
            {
                return this.rowIndex;
            }
            set
            {
                this.rowIndex = value;
            }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)  {
            Keys _key = key & Keys.KeyCode;
            switch (_key)  {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll) {
            // no preparation needed
        }

        public bool RepositionEditingControlOnValueChange {
            get {
                return false;
            }
        }

        public DataGridView EditingControlDataGridView {
            get {
                return this.dataGridView;
            }
            set {
                this.dataGridView = value;
            }
        }    

        /// <summary>
        /// Only this setter changes valueChanged, because the class overrides no change event to
        /// set it.
        /// </summary>
        public bool EditingControlValueChanged {
            get {
                return this.valueChanged;
            }
            set {
                this.valueChanged = value;
            }
        }

        public Cursor EditingPanelCursor {
            get {
                return Cursor;
            }
         }
      }
    }

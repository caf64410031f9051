/*
 * A date picker that the grid hosts as AD's editor for date rows. It displays and returns dates in
 * the KE.K(271444) pattern, the same pattern AD uses to parse column 5 defaults. Each value change
 * marks the grid cell dirty.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace A {
		 
    internal class MD : DateTimePicker, IDataGridViewEditingControl {
        private DataGridView dataGridView;
        private bool valueChanged;
        private int rowIndex;
        public MD() {
            Format = DateTimePickerFormat.Custom;
            // Matches the pattern used by the EditingControlFormattedValue getter, so the cell
            // receives exactly the text the picker shows.
            CustomFormat = KE.K(271444);
        }
        public Object EditingControlFormattedValue {
            get {
                DateTime dat = Value;
                return dat.ToString(KE.K(271444));
            }
            // Only strings are applied, and other values leave the picker unchanged. Parse uses a
            // format info whose FullDateTimePattern is KE.K(271302) and throws on text it cannot
            // read.
            set {
                 if (value is string)
                {
                    DateTimeFormatInfo fmt = new DateTimeFormatInfo();
                    fmt.FullDateTimePattern = KE.K(271302);
                    Value = DateTime.Parse((string)value, fmt);
                }
            }
        }
        public Object GetEditingControlFormattedValue (DataGridViewDataErrorContexts context) {
            return EditingControlFormattedValue;
        }

        /// <summary>
        /// Only the font and the calendar colours follow the cell style.
        /// </summary>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle) {
            Font = dataGridViewCellStyle.Font;
            CalendarForeColor = dataGridViewCellStyle.ForeColor;
            CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex {
            get {
                return rowIndex;
            }
            set {
                rowIndex = value;
            }
        }
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)	{
            // Same key split as FD: navigation keys move within the date fields, and other keys go
            // to the grid when it wants them.
            Keys _key = key & Keys.KeyCode;

            // Let the DateTimePicker handle the keys listed.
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

        public void PrepareEditingControlForEdit (bool selectAll) {                      
            // No preparation needs to be done.
        }

        public bool RepositionEditingControlOnValueChange {
            get {
                return false;
            }
        }

        public DataGridView EditingControlDataGridView {
            get {
                return dataGridView;
            }
            set {
                dataGridView = value;
            }
        }
        public bool EditingControlValueChanged {                                                
            get {
                return valueChanged;
            }
            set {
                valueChanged = value;
            }
        }

        public Cursor EditingPanelCursor {
            get {
                return Cursor;
            }
        }
        /// <summary>
        /// Like FD, this relies on the grid having set EditingControlDataGridView before the value
        /// changes.
        /// </summary>
        protected override void OnValueChanged (EventArgs eventargs) {
            // Notify the DataGridView that the contents of the cell have changed.
            valueChanged = true;
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
  }
}

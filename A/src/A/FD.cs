/*
 * A drop-down list that the grid hosts as AD's editor for choice, status and citizenship rows. Its
 * formatted value is the text of the selected item. Every selection change marks the grid cell
 * dirty so that the grid commits the choice.
 */
using System;
using System.Windows.Forms;

namespace A {
 
    internal class FD : ComboBox, IDataGridViewEditingControl {
        private DataGridView dataGridView;
        private bool valueChanged;
        private int rowIndex;

        public FD() {
        }
        /// <summary>
        /// Returns an empty string when nothing is selected.
        /// </summary>
        public Object EditingControlFormattedValue {
            get {
                if (SelectedIndex != -1)
                {
                    return Items[SelectedIndex].ToString();
                }
                else
                {
                    return "";
                }
            }
           // Text shorter than 4 characters that starts with KE.K(19954) or KE.K(116140) is
           // replaced by the first or second fixed choice for the current ZD.Z mode. These are the
           // same entries AD adds for choice rows without a column 5 list. value must not be null.
           set { 
                string text = value.ToString();
                if (text.Length < 4) 
                {
                    if (text.StartsWith(KE.K(19954)))
                    {
                        SelectedText = ((ZD.Z) ? KE.K(36356) : KE.K(27363));
                        return;
                    }
                    if (text.StartsWith(KE.K(116140)))
                    {
                        SelectedText = ((ZD.Z) ? KE.K(36349) : KE.K(33599));
                        return;
                    }
                }
                SelectedText = text;
            }
        }

        public Object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) {
            return   EditingControlFormattedValue;
        }
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle) {
            Font = dataGridViewCellStyle.Font;
            BackColor = dataGridViewCellStyle.BackColor;
            ForeColor = dataGridViewCellStyle.ForeColor;
        }
        public int EditingControlRowIndex {
            get {
                return rowIndex;
            }
            set {
                rowIndex = value;
            }
        }

        /// <summary>
        /// Navigation keys stay with the list. Other keys go to the grid whenever the grid asks for
        /// them.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key,bool dataGridViewWantsInputKey) {
            Keys _key = key & Keys.KeyCode;
            switch (_key) { 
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

        public bool EditingControlValueChanged  {
            get {
                return valueChanged;
            }
            set {
                valueChanged = value;
            }
        }

        /// <summary>
        /// Relies on EditingControlDataGridView already being set by the grid before any selection
        /// changes.
        /// </summary>
        protected override void OnSelectedValueChanged(EventArgs eventargs) {
            // Notify the DataGridView that the contents of the cell have changed.
            valueChanged = true;
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnSelectedValueChanged(eventargs);
        }

        public Cursor EditingPanelCursor {
            get {
                return Cursor; 
            }
        }
    }
}

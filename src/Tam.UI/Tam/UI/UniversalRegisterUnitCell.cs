/*
 * Combo box cell whose shown value is the format type of the row's
 * UniversalRegisterValueConverter, taken from the IRegisterComponent in the row's Tag rather than
 * from a stored cell value. Choosing another type reads the numbers in columns 2 and 1 under the
 * old format, switches the converter, and writes them back formatted under the new one, so the
 * numbers stay while their display changes. Hidden columns are skipped.
 */
using System;
using System.Windows.Forms;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.UI {
    /// <summary>
    /// Provides a DataGridViewComboBoxCell that is switches the
    /// type of the cell based on the value in the represented row.
    /// </summary>
    sealed class UniversalRegisterUnitCell : DataGridViewComboBoxCell {
        public UniversalRegisterUnitCell() {
            DataSource = Enum.GetValues(typeof(UniversalRegisterType));
            DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            ValueType = typeof(UniversalRegisterType);
        }

        public override Type EditType {
            get { return typeof(Windows.Forms.DataGridViewComboBoxImmediateCommitEditingControl); }
        }

        protected override void OnMouseEnter(int rowIndex) {
            // Hovering clears any read-only state, so the combo box is editable whenever the
            // pointer is over it.
            if (ReadOnly)
                ReadOnly = false;

            base.OnMouseEnter(rowIndex);
        }

        /// <summary>
        /// Inside a grid the converter supplies the value, so whatever the base stored is ignored.
        /// </summary>
        protected override object GetValue(int rowIndex) {
            var dataGrid = DataGridView;
            if (dataGrid != null) {
                var row = dataGrid.Rows[rowIndex];
                var converter = GetConverter(row);
                return converter.FormatType;
            } else {
                return base.GetValue(rowIndex);
            }
        }

        protected override bool SetValue(int rowIndex, object value) {
            // The converter is touched only after the base has accepted the value.
            var success = base.SetValue(rowIndex, value);
            var dataGrid = DataGridView;
            if (success && dataGrid != null) {
                var row = dataGrid.Rows[rowIndex];
                var converter = GetConverter(row);
                var formatType = (UniversalRegisterType)value;
                if (formatType != converter.FormatType) {
                    var columns = dataGrid.Columns;
                    const int RawColumnIndex = 2;
                    const int UnitColumnIndex = 1;
                    // Both numbers are read before the switch so they are parsed under the old
                    // format.
                    int rawValue = GetRawValue(columns, row, converter, RawColumnIndex);
                    int unitValue = GetRawValue(columns, row, converter, UnitColumnIndex);
                    // A TimeoutException makes SetValue return false and leaves columns 2 and 1
                    // unchanged.
                    try {
                        converter.SetFormatType(formatType);
                    } catch (TimeoutException exception) {
                        success = false;
                        Melbenex.Diagnostics.Log.Complain("Failed to set universal register format type.", exception);
                    }
                    if (success) {
                        SetValue(columns, row, converter, RawColumnIndex, rawValue);
                        SetValue(columns, row, converter, UnitColumnIndex, unitValue);
                    }
                }
            }
            return success;
        }

        static UniversalRegisterValueConverter GetConverter(DataGridViewRow row) {
            // A Tag that is not an IRegisterComponent fails in the cast; any other converter type
            // throws NotSupportedException.
            var converter = ((IRegisterComponent)row.Tag).Converter;
            var unitRegisterConverter = converter as UniversalRegisterValueConverter;
            if (unitRegisterConverter == null)
                throw new NotSupportedException("UniversalRegisterUnitCell doesn't support " + converter.GetType().AssemblyQualifiedName + ".");
            return unitRegisterConverter;
        }

        static int GetRawValue(DataGridViewColumnCollection columns, DataGridViewRow row, UniversalRegisterValueConverter converter, int columnIndex) {
            // A hidden column reads as 0 here and is not written by SetValue.
            if (columns[columnIndex].Visible) {
                var cell = row.Cells[columnIndex];
                return converter.Parse(cell.Value);
            }
            return 0;
        }

        static void SetValue(DataGridViewColumnCollection columns, DataGridViewRow row, UniversalRegisterValueConverter converter, int columnIndex, int value) {
            if (columns[columnIndex].Visible) {
                var cell = row.Cells[columnIndex];
                cell.Value = converter.Format(value);
            }
        }
    }
}

/*
 * A text box column whose header clicks cycle through ascending, descending and unsorted order.
 * The constructor installs the nested header cell and switches the column to programmatic sorting;
 * the cell's click handler reads its own sort glyph as the current state, moves to the next state,
 * and either asks the grid to sort or clears the sort on the grid's BindingSource.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Melbenex.Windows.Forms {
    /// <summary>
    /// <see cref="DataGridViewTextBoxColumn"/> that supports resetting sorting.
    /// </summary>
    sealed class SortOrderResettingDataGridViewTextBoxColumn : DataGridViewTextBoxColumn {
        /// <summary>
        /// Initializes an instance of <see cref="SortOrderResettingDataGridViewTextBoxColumn"/>.
        /// </summary>
        public SortOrderResettingDataGridViewTextBoxColumn() {
            // New header cells for this column become the nested cell, whose click handler drives
            // the sorting.
            DefaultHeaderCellType = typeof(SortOrderResettingDataGridViewColumnHeaderCell);
            // Programmatic mode stops the grid from sorting on header clicks by itself, leaving
            // the three-step cycle to the header cell.
            SortMode = DataGridViewColumnSortMode.Programmatic;
        }

        sealed class SortOrderResettingDataGridViewColumnHeaderCell : DataGridViewColumnHeaderCell {
            protected override void OnClick(DataGridViewCellEventArgs e) {
                switch (SortGlyphDirection) {
                    case SortOrder.None:
                        SortGlyphDirection = SortOrder.Ascending;
                        OwningColumn.DataGridView.Sort(OwningColumn, ListSortDirection.Ascending);
                        break;
                    case SortOrder.Ascending:
                        SortGlyphDirection = SortOrder.Descending;
                        OwningColumn.DataGridView.Sort(OwningColumn, ListSortDirection.Descending);
                        break;
                    case SortOrder.Descending:
                        // Unsorting requires the grid's DataSource to be a BindingSource,
                        // otherwise the cast throws; an empty sort string returns the rows to
                        // source order.
                        SortGlyphDirection = SortOrder.None;
                        ((BindingSource)OwningColumn.DataGridView.DataSource).Sort = String.Empty;
                        break;
                    default:
                        break;
                }
                base.OnClick(e);
            }
        }
    }
}

/*
 * A double-buffered grid that turns Return into Tab while a cell in the last row is being edited.
 * A combo-box editing control is paired with it.
 */
using System.Windows.Forms;

namespace Melbenex.Windows.Forms {
	sealed class PerfectDataGridView : DataGridView {
		public PerfectDataGridView() {
			DoubleBuffered = true;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// The key is replaced only when an editing control exists and the current cell is in
			// the final row. Other keys and rows go to the base handling.
			if (keyData == Keys.Return && EditingControl != null && CurrentCell.RowIndex == RowCount - 1) {
				SendKeys.Send("{TAB}");
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}

	sealed class DataGridViewComboBoxImmediateCommitEditingControl : DataGridViewComboBoxEditingControl {
		/// <inheritdoc/>
		protected override void OnSelectedIndexChanged(System.EventArgs e) {
			base.OnSelectedIndexChanged(e);
			var dataGridView = EditingControlDataGridView;
			// The edit is committed only when the cell is dirty, so each new selection reaches the
			// cell value at once.
			if (dataGridView != null && dataGridView.IsCurrentCellDirty) {
				dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}
	}
}

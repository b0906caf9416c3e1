using System;
using System.Windows.Forms;

namespace Melbenex.Windows.Forms {
	/// <summary> An infilling list view. </summary>
	class InfillingListView : FlickerFreeListView {

		/// <summary>
		/// Set while resizing so the size change this causes does not start another resize.
		/// </summary>
		private bool _isAutoResizing;

		private void SetLastColumnAutoSized() {
			_isAutoResizing = true;
			// Assumes at least one column.
			Columns[Columns.Count - 1].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
			_isAutoResizing = false;
		}

		/// <inheritdoc/>
		protected override void OnClientSizeChanged(EventArgs e) {
			base.OnClientSizeChanged(e);
			if (!_isAutoResizing && !DesignMode) {
                // BeginInvoke defers the resize until layout settles. It needs a handle, so before
                // one exists the resize runs at once.
                if (IsHandleCreated) {
                    // use invoke for stable layout
                    BeginInvoke(new Action(SetLastColumnAutoSized));
                } else {
                    SetLastColumnAutoSized();
                }
			}
		}
	}
}

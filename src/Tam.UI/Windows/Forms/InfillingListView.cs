using System;
using System.Linq;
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
			// Assumes at least one column. Like AutoResize(HeaderSize) on the last column: it fills the
			// remaining width, but never gets narrower than its header. (Mono's AutoResize reads the items,
			// which a virtual list does not hand out.)
			var last = Columns[Columns.Count - 1];
			var othersWidth = Columns.Cast<ColumnHeader>().Where(column => column != last).Sum(column => column.Width);
			last.Width = Math.Max(ClientSize.Width - othersWidth, TextRenderer.MeasureText(last.Text, Font).Width + 2 * SystemInformation.Border3DSize.Width);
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

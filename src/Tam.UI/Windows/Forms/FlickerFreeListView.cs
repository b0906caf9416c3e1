using System.Diagnostics;
using System.Windows.Forms;

namespace Melbenex.Windows.Forms {
	/// <summary> Implements the <see cref="ListView"/> with improved drawing performance. </summary>
	class FlickerFreeListView : ListView {
		/// <summary> Initializes a new instance of the <see cref="FlickerFreeListView"/> class. </summary>
		public FlickerFreeListView() {
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
			// OnNotifyMessage is called only with this style set.
			SetStyle(ControlStyles.EnableNotifyMessage, true);
		}

		/// <inheritdoc />
		[DebuggerStepThrough]
		protected override void OnNotifyMessage(Message m) {
			// Erase-background notifications are withheld from the base handler; all others pass
			// through.
			if (m.Msg != NativeMethods.WmEraseBkGnd) {
				base.OnNotifyMessage(m);
			}
		}
	}
}

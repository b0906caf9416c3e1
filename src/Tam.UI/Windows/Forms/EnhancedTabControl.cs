using Melbenex.Tam.UI.Native;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Melbenex.Windows.Forms {
	/// <summary> An enhanced <see cref="TabControl"/> with extended selection options. </summary>
	sealed class EnhancedTabControl : TabControl {

		private bool _isAutomaticSelection;

		/// <summary> Gets or sets the last manually selected tab page. </summary>
		/// <value> The last manually selected tab page. </value>
		[Category("Appearance")]
		[Description("Initial value for the default tab page to show.")]
		[DisplayName("FirstSelectedTabPage")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public TabPage LastManuallySelectedTabPage { get; set; }

		/// <summary> Selects the last manually selected tab page. </summary>
		public void SelectLastManuallySelectedTabPage() {
			var tabPage = LastManuallySelectedTabPage;
			if (tabPage != null) {
				SelectTabFocusAgnostic(tabPage);
			}
		}

		/// <summary> Selects the specified tab page with maintaining the focus. </summary>
		/// <param name="page"> The tab page. </param>
		/// <exception cref="ArgumentNullException">
		///   <paramref name="page" /> is <c>null</c>.
		/// </exception>
		public void SelectTabFocusAgnostic(TabPage page) {
			if (page == null) {
				throw new ArgumentNullException(nameof(page));
			}
			if (SelectedTab != page) {
				// Focus is captured before SelectTab, which may move it to the new page.
				var focused = NativeMethods.GetFocusedControl();
                _isAutomaticSelection = true;
				try {
					SelectTab(page);
				} finally {
					// Reset in finally so an exception still lets later user selections be
					// recorded.
					_isAutomaticSelection = false;
				}
				var focusedAfter = NativeMethods.GetFocusedControl();
				// Focus is restored only when something had it and SelectTab moved it.
				if (focusedAfter != focused && focused != null) {
					focused.Focus();
				}
			}
		}

		/// <inheritdoc/>
		protected override void OnSelectedIndexChanged(EventArgs e) {
			base.OnSelectedIndexChanged(e);
			// Programmatic selections through SelectTabFocusAgnostic are not recorded.
			if (!DesignMode && !_isAutomaticSelection) {
				LastManuallySelectedTabPage = SelectedTab;
			}
		}
	}
}

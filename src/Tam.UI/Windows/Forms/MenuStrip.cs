using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;
using System.Windows.Forms;
using static System.ComponentModel.EditorBrowsableState;

namespace Melbenex.Windows.Forms {
	/// <summary>TAM enhanced <see cref="System.Windows.Forms.MenuStrip" />.</summary>
	[EditorBrowsable(Never)]
	public class MenuStrip : System.Windows.Forms.MenuStrip {
		const bool DEFAULT_CLICK_THROUGH = true;
		const int WmMouseMove = 0x200;
		const int WmMouseActivate = 0x21;
		const int MaActivate = 1;
		const int MaActivateAndEat = 2;

		/// <summary> Determines whether the control honors item clicks when its containing form does not have input focus. </summary>
		[Category("Behavior")]
		[DefaultValue(DEFAULT_CLICK_THROUGH)]
		[Description("Indicates whether the control honors item clicks when its containing form does not have input focus.")]
		public bool ClickThrough { get; set; } = DEFAULT_CLICK_THROUGH;

		[DebuggerStepThrough]
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref Message m) {
			// When ClickThrough is off and the window lacks focus, mouse moves are dropped, so
			// items do not highlight on hover.
			if (m.Msg != WmMouseMove || ClickThrough || TopLevelControl.ContainsFocus) {
				base.WndProc(ref m);
				// Turning activate-and-eat into activate lets the first click on an inactive
				// window activate it and also reach the item.
				if (m.Msg == WmMouseActivate && ClickThrough &&
				    m.Result == new IntPtr(MaActivateAndEat)) {
					// To allow the click-through activate the control
					m.Result = new IntPtr(MaActivate);
				}
			}
		}
	}
}

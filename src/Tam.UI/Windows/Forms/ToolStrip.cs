/*
 * A ToolStrip that accepts clicks while its form is inactive. It changes the mouse-activate reply
 * from activate-and-eat to activate, so the first click reaches the items.
 */
using System;
using System.Diagnostics;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Melbenex.Windows.Forms {
	class ToolStrip : System.Windows.Forms.ToolStrip {
		const bool DEFAULT_CLICK_THROUGH = true;
		const int WmMouseMove = 0x200;
		const int WmMouseActivate = 0x21;
		const int MaActivate = 1;
		const int MaActivateAndEat = 2;
		/// <summary>
		/// This field is never reassigned, so click-through is always on here.
		/// </summary>
		readonly bool _clickThrough = DEFAULT_CLICK_THROUGH;

		[DebuggerStepThrough]
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref Message m) {
			// With _clickThrough true, the condition holds for every message. Mouse moves would be
			// dropped only if it were false and the form lacked focus.
			if (m.Msg != WmMouseMove || _clickThrough || TopLevelControl.ContainsFocus) {
				base.WndProc(ref m);
				if (m.Msg == WmMouseActivate && _clickThrough &&
				    m.Result == new IntPtr(MaActivateAndEat)) {
					// To allow the click-through activate the control
					m.Result = new IntPtr(MaActivate);
				}
			}
		}
	}
}

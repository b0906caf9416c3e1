/*
 * Adapts WinForms arguments to the COM drop-target helper. Points become Win32Point, effects
 * become int, and data objects are cast to the COM IDataObject. The cast throws
 * InvalidCastException for data that does not implement that interface.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Melbenex.Runtime.InteropServices;

namespace Melbenex.Windows.Forms {
	internal static class FormDropTargetHelperExtensions {

		public static void DragEnter(this IDropTargetHelper dropHelper, Control control, IDataObject data, Point cursorOffset, DragDropEffects effect) {
			// A null control passes a zero window handle. Reading Handle on a control can create
			// its window.
			var handle = control?.Handle ?? IntPtr.Zero;
			var pt = cursorOffset.ToWin32Point();
			try {
				dropHelper.DragEnter(handle, (System.Runtime.InteropServices.ComTypes.IDataObject)data, ref pt, (int)effect);
			} catch (COMException ex) {
				// COM Exception IDropTargetHelper.DragEnter: 'Error 0x80040204 - no description available'
				// can't repro - ignore and let's see if it happens again
				if (ex.ErrorCode != unchecked((int)0x80040204)) {
					// Any other HRESULT is rethrown by throw, which keeps the original stack
					// trace.
					throw;
				}
			}
		}
		public static void DragOver(this IDropTargetHelper dropHelper, Point cursorOffset, DragDropEffects effect) {
			var pt = cursorOffset.ToWin32Point();
			dropHelper.DragOver(ref pt, (int)effect);
		}
		public static void Drop(this IDropTargetHelper dropHelper, IDataObject data, Point cursorOffset, DragDropEffects effect) {
			var pt = cursorOffset.ToWin32Point();
			dropHelper.Drop((System.Runtime.InteropServices.ComTypes.IDataObject)data, ref pt, (int)effect);
		}
	}
}

/*
 * Copies a System.Drawing point into the Win32Point struct passed by reference to the helper.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Melbenex.Runtime.InteropServices;

namespace Melbenex.Windows.Forms {
	internal static class FormDragDropExtensions {
		public static Win32Point ToWin32Point(this System.Drawing.Point pt) => new Win32Point {
			x = pt.X,
			y = pt.Y
		};
	}

}

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Melbenex.Tam.UI.Native;

namespace Melbenex {
	/// <summary>
	/// Calls into the Windows controls used by the explorer controls.
	/// </summary>
	/// <remarks>
	/// Stands for Tam's class of the same name within this assembly.
	/// </remarks>
	static class NativeMethods {
		/// <summary>
		/// The message by which a window erases its background.
		/// </summary>
		internal const int WmEraseBkGnd = 0x0014;

		[DllImport("user32.dll", EntryPoint = "SendMessageW", CharSet = CharSet.Unicode)]
		static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref TreeViewItem lParam);

		/// <summary>
		/// Gets the control that has the keyboard focus within the active form; or <see langword="null"/>.
		/// </summary>
		internal static Control GetFocusedControl() {
			Control control = Form.ActiveForm;
			while (control is ContainerControl container && container.ActiveControl != null) {
				control = container.ActiveControl;
			}
			return control;
		}

		/// <summary>
		/// Sets the attributes of a tree view item (TVM_SETITEMW).
		/// </summary>
		/// <remarks>
		/// Where the tree view is not a native control (Mono), it draws its nodes from their fields, so
		/// it is only repainted.
		/// </remarks>
		internal static void TreeView_SetItem(TreeView treeView, ref TreeViewItem item) {
			try {
				SendMessage(treeView.Handle, (int)TreeViewMessage.SetItem, IntPtr.Zero, ref item);
			} catch (DllNotFoundException) {
				treeView.Invalidate();
			} catch (EntryPointNotFoundException) {
				treeView.Invalidate();
			}
		}
	}
}

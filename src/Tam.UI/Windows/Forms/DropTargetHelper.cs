/*
 * Connects WinForms drag-and-drop events to the shell drop-target helper, which draws the drag
 * image over the target. A drag is expected to run DragEnter, then repeated DragOver, then either
 * DragLeave or Drop. A static dictionary shared by all controls holds the data object from each
 * DragEnter until the matching leave or drop.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Melbenex.Runtime.InteropServices;

namespace Melbenex.Windows.Forms {
	internal static class DropTargetHelper {
		/// <summary>
		/// A single helper object serves every control, and all methods forward to it.
		/// </summary>
		private static readonly IDropTargetHelper Instance = (IDropTargetHelper)new DragDropHelper();

		/// <summary>
		/// Each entry is added on enter and removed on leave or drop. A later enter on the same
		/// control overwrites its entry.
		/// </summary>
		private static readonly IDictionary<Control, IDataObject> DataContext = new Dictionary<Control, IDataObject>();

		public static void OnDragEnterEx(this Control control, DragEventArgs args) {
			Instance.DragEnter(control, args.Data, new Point(args.X, args.Y), args.Effect);
			DataContext[control] = args.Data;
		}

		public static void OnDragEnterEx(this Control control, DragEventArgs args, string descriptionMessage, string descriptionInsert) {
			// The description is set on the data object before the helper is called. The drag
			// effect is cast to DropImageType so the icon matches the current effect.
			args.Data.SetDropDescription((DropImageType)args.Effect, descriptionMessage, descriptionInsert);
			control.OnDragEnterEx(args);
		}

		public static void OnDragOver(this DragEventArgs args) {
			Instance.DragOver(new Point(args.X, args.Y), args.Effect);
		}

		public static void OnDragOver(this DragEventArgs args, string descriptionMessage, string descriptionInsert) {
			args.Data.SetDropDescription((DropImageType)args.Effect, descriptionMessage, descriptionInsert);
			args.OnDragOver();
		}

		public static void OnDragLeave() {
			Instance.DragLeave();
		}

		public static IDataObject OnDragLeave(this Control control) {
			IDataObject data;
			// If the control has no entry, data stays null and null is returned.
			if (DataContext.TryGetValue(control, out data)) {
				data.SetDropDescription(DropImageType.Invalid);
				DataContext.Remove(control);
			}
			DropTargetHelper.OnDragLeave();
			return data;
		}

		public static void Drop(this DragEventArgs args) {
			// The drop arguments carry no control, so the entry is found by its data object. Only
			// the first match is removed, and the break ends the loop before the modified
			// dictionary is enumerated again.
			foreach (var item in DataContext) {
				if (item.Value == args.Data) {
					DataContext.Remove(item);
					break;
				}
			}
			Instance.Drop(args.Data, new Point(args.X, args.Y), args.Effect);
		}

		public static void Show(bool show) {
			Instance.Show(show);
		}

	}
}

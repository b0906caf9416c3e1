/*
 * Shows a multi-select open-file dialog with filters, a pinned default place and an Append/Replace
 * radio group, then returns the chosen paths and whether Replace was picked. Callers set the
 * properties first and may hook Decorator to adjust the dialog just before it is shown.
 */
using Microsoft.WindowsAPICodePack.Dialogs;
using Microsoft.WindowsAPICodePack.Dialogs.Controls;
using Microsoft.WindowsAPICodePack.Shell;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Melbenex.Windows.Forms {
	internal sealed class AppendOpenFileDialog {
		public IWin32Window? Owner { get; set; }

		public string? Title { get; set; }

		public string? InitialDirectory { get; set; }

		public string? DefaultDirectory { get; set; }

		public string? Filter { get; set; }

		public bool AppendEnabled { get; set; }

		public bool DefaultReplace { get; set; }

		public event Action<CommonOpenFileDialog>? Decorator;

		public IEnumerable<string>? ShowDialog(out bool replace) {
			using var commonDialog = new CommonOpenFileDialog {
				Title = Title,
				CookieIdentifier = new Guid("A5131BB1-1139-4cda-B462-4735D20BC020"),
				InitialDirectory = InitialDirectory,
				EnsureFileExists = true,
				Multiselect = true,
			};

			// Filter must hold an even number of '|'-separated parts, read as name/pattern pairs,
			// so "Text|*.txt|All|*.*" yields two filters.
			var filters = Filter!.Split('|');
			for (var i = 0; i < filters.Length; i += 2) {
				commonDialog.Filters.Add(new CommonFileDialogFilter(filters[i], filters[i + 1]));
			}
			// If adding the place fails, the error is logged and the dialog still opens.
			try {
				commonDialog.AddPlace(DefaultDirectory!, FileDialogAddPlaceLocation.Top);
			} catch (Microsoft.WindowsAPICodePack.Controls.CommonControlException e) {
				Diagnostics.Log.Complain("GUI: Failed adding common place.", e);
			}

			var groupBox = new CommonFileDialogGroupBox("Data");
			var replaceList = new CommonFileDialogRadioButtonList();
			replaceList.Items.Add(new CommonFileDialogRadioButtonListItem("Append"));
			replaceList.Items.Add(new CommonFileDialogRadioButtonListItem("Replace"));
			groupBox.Items.Add(replaceList);
			commonDialog.Controls.Add(groupBox);

			// Index 0 is Append and 1 is Replace; with append disabled, the list is locked on
			// Replace.
			if (AppendEnabled) {
				replaceList.SelectedIndex = DefaultReplace ? 1 : 0;
			} else {
				replaceList.Enabled = false;
				replaceList.SelectedIndex = 1;
			}

			Decorator?.Invoke(commonDialog);

			CommonFileDialogResult result;
			// A COM failure while showing is handled as a cancel.
			try {
				result = commonDialog.ShowDialog(Owner!.Handle);
			} catch (COMException) {
				result = CommonFileDialogResult.Cancel;
			}

			IEnumerable<string>? fileNames;
			// replace is false unless the dialog was confirmed; a null result means the dialog was
			// cancelled.
			replace = result == CommonFileDialogResult.Ok && replaceList.SelectedIndex == 1;
			if (result == CommonFileDialogResult.Ok) {
				fileNames = commonDialog.FileNames;
			} else {
				fileNames = null;
			}
			return fileNames;
		}
	}
}

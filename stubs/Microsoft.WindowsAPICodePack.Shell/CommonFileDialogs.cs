// Stand-in for the outside library Microsoft.WindowsAPICodePack.Shell: only the members this
// project calls. The common open file dialog is a thin wrapper over the Windows Forms
// OpenFileDialog; its custom controls (radio button lists in group boxes) are asked in a small
// follow-up form after the files were chosen.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Controls;
using Microsoft.WindowsAPICodePack.Dialogs.Controls;
using Microsoft.WindowsAPICodePack.Shell;

namespace Microsoft.WindowsAPICodePack.Dialogs {
	/// <summary>The outcome of a common file dialog.</summary>
	public enum CommonFileDialogResult {
		/// <summary>Not shown.</summary>
		None,
		/// <summary>Confirmed.</summary>
		Ok,
		/// <summary>Cancelled.</summary>
		Cancel,
	}

	/// <summary>A file type filter: a name and a ';'-separated list of patterns.</summary>
	public class CommonFileDialogFilter {
		/// <summary>Creates a filter.</summary>
		public CommonFileDialogFilter(string displayName, string extensionList) {
			DisplayName = displayName ?? string.Empty;
			ExtensionList = extensionList ?? string.Empty;
		}

		internal string DisplayName { get; }

		internal string ExtensionList { get; }
	}

	/// <summary>A dialog to open one or more files.</summary>
	public class CommonOpenFileDialog : IDisposable {
		static readonly Dictionary<Guid, string> LastFolders = new Dictionary<Guid, string>();
		readonly List<string> _places = new List<string>();
		string[] _fileNames = new string[0];

		/// <summary>The window title.</summary>
		public string Title { get; set; }

		/// <summary>Identifies the remembered folder of this kind of dialog.</summary>
		public Guid CookieIdentifier { get; set; }

		/// <summary>The folder shown first.</summary>
		public string InitialDirectory { get; set; }

		/// <summary>Whether only existing files may be chosen.</summary>
		public bool EnsureFileExists { get; set; }

		/// <summary>Whether several files may be chosen.</summary>
		public bool Multiselect { get; set; }

		/// <summary>The file type filters.</summary>
		public Collection<CommonFileDialogFilter> Filters { get; } = new Collection<CommonFileDialogFilter>();

		/// <summary>The custom controls.</summary>
		public Collection<CommonFileDialogControl> Controls { get; } = new Collection<CommonFileDialogControl>();

		/// <summary>The chosen files.</summary>
		public IEnumerable<string> FileNames => _fileNames;

		/// <summary>Adds a folder to the places bar; throws <see cref="CommonControlException"/> for a folder that does not exist.</summary>
		public void AddPlace(string path, FileDialogAddPlaceLocation location) {
			if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) throw new CommonControlException("The place " + (path ?? "(null)") + " cannot be added: no such folder.");
			if (location == FileDialogAddPlaceLocation.Top) _places.Insert(0, path);
			else _places.Add(path);
		}

		/// <summary>Shows the dialog over the window <paramref name="ownerWindowHandle"/>.</summary>
		public CommonFileDialogResult ShowDialog(IntPtr ownerWindowHandle) {
			using (var dialog = new OpenFileDialog {
				Title = Title ?? string.Empty,
				Multiselect = Multiselect,
				CheckFileExists = EnsureFileExists,
				Filter = string.Join("|", Filters.Select(f => f.DisplayName + "|" + f.ExtensionList)),
			}) {
				var initial = InitialDirectory;
				if (string.IsNullOrEmpty(initial) && CookieIdentifier != Guid.Empty) {
					lock (LastFolders) LastFolders.TryGetValue(CookieIdentifier, out initial);
				}
				if (!string.IsNullOrEmpty(initial)) dialog.InitialDirectory = initial;
				foreach (var place in _places) dialog.CustomPlaces.Add(place);
				var owner = ownerWindowHandle == IntPtr.Zero ? null : new WindowHandle(ownerWindowHandle);
				var result = owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
				if (result != DialogResult.OK) {
					_fileNames = new string[0];
					return CommonFileDialogResult.Cancel;
				}
				_fileNames = dialog.FileNames;
				if (CookieIdentifier != Guid.Empty && _fileNames.Length > 0) {
					lock (LastFolders) LastFolders[CookieIdentifier] = Path.GetDirectoryName(_fileNames[0]);
				}
				if (Controls.Count > 0 && !AskControls(owner)) {
					_fileNames = new string[0];
					return CommonFileDialogResult.Cancel;
				}
				return CommonFileDialogResult.Ok;
			}
		}

		/// <summary>Shows the custom controls in a small form; false when it was cancelled.</summary>
		bool AskControls(IWin32Window owner) {
			using (var form = new Form { Text = Title ?? string.Empty, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink })
			using (var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(10), WrapContents = false }) {
				var commits = new List<System.Action>();
				foreach (var control in Controls) panel.Controls.Add(control.CreateControl(commits));
				var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
				var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
				var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
				buttons.Controls.Add(ok);
				buttons.Controls.Add(cancel);
				panel.Controls.Add(buttons);
				form.Controls.Add(panel);
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				var result = owner == null ? form.ShowDialog() : form.ShowDialog(owner);
				if (result != DialogResult.OK) return false;
				foreach (var commit in commits) commit();
				return true;
			}
		}

		/// <summary>Nothing to release.</summary>
		public void Dispose() { }

		sealed class WindowHandle : IWin32Window {
			public WindowHandle(IntPtr handle) {
				Handle = handle;
			}

			public IntPtr Handle { get; }
		}
	}
}

namespace Microsoft.WindowsAPICodePack.Dialogs.Controls {
	/// <summary>A custom control of a common file dialog.</summary>
	public abstract class CommonFileDialogControl {
		/// <summary>Whether the control can be used.</summary>
		public bool Enabled { get; set; } = true;

		/// <summary>Creates the Windows Forms control; <paramref name="commits"/> collects what to store on OK.</summary>
		internal abstract Control CreateControl(List<System.Action> commits);
	}

	/// <summary>A group box holding other custom controls.</summary>
	public class CommonFileDialogGroupBox : CommonFileDialogControl {
		/// <summary>Creates a group box with the title <paramref name="text"/>.</summary>
		public CommonFileDialogGroupBox(string text) {
			Text = text ?? string.Empty;
		}

		internal string Text { get; }

		/// <summary>The controls in the group box.</summary>
		public Collection<CommonFileDialogControl> Items { get; } = new Collection<CommonFileDialogControl>();

		internal override Control CreateControl(List<System.Action> commits) {
			var box = new GroupBox { Text = Text, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Enabled = Enabled };
			// Placed, not docked: Mono sizes a group box by its filling child's bounds, so the box grew by its caption on each layout.
			var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Location = box.DisplayRectangle.Location, WrapContents = false };
			foreach (var item in Items) panel.Controls.Add(item.CreateControl(commits));
			box.Controls.Add(panel);
			return box;
		}
	}

	/// <summary>A list of radio buttons.</summary>
	public class CommonFileDialogRadioButtonList : CommonFileDialogControl {
		/// <summary>The items.</summary>
		public Collection<CommonFileDialogRadioButtonListItem> Items { get; } = new Collection<CommonFileDialogRadioButtonListItem>();

		/// <summary>The index of the chosen item, or -1.</summary>
		public int SelectedIndex { get; set; } = -1;

		internal override Control CreateControl(List<System.Action> commits) {
			var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Enabled = Enabled };
			var buttons = new List<RadioButton>();
			for (var i = 0; i < Items.Count; i++) {
				var button = new RadioButton { Text = Items[i].Text, AutoSize = true, Checked = i == SelectedIndex };
				buttons.Add(button);
				panel.Controls.Add(button);
			}
			commits.Add(() => SelectedIndex = buttons.FindIndex(b => b.Checked));
			return panel;
		}
	}

	/// <summary>An item of a radio button list.</summary>
	public class CommonFileDialogRadioButtonListItem {
		/// <summary>Creates an item with <paramref name="text"/>.</summary>
		public CommonFileDialogRadioButtonListItem(string text) {
			Text = text ?? string.Empty;
		}

		internal string Text { get; }
	}
}

namespace Microsoft.WindowsAPICodePack.Controls {
	/// <summary>A common control could not be changed as asked.</summary>
	[Serializable]
	public class CommonControlException : Exception {
		/// <summary>Creates the exception.</summary>
		public CommonControlException(string message) : base(message) { }

		/// <summary>Deserializes the exception.</summary>
		protected CommonControlException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
}

namespace Microsoft.WindowsAPICodePack.Shell {
	/// <summary>Where a place goes in the places bar.</summary>
	public enum FileDialogAddPlaceLocation {
		/// <summary>At the end.</summary>
		Bottom,
		/// <summary>At the start.</summary>
		Top,
	}
}

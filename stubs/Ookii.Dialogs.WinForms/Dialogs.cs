// Stand-in for the outside library Ookii.Dialogs.WinForms: only the members this project calls,
// as thin wrappers over plain Windows Forms dialogs and forms.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Ookii.Dialogs.WinForms {
	/// <summary>A form that can use the system message font.</summary>
	public class ExtendedForm : Form {
		bool _useSystemFont;

		/// <summary>Whether the form uses the system message box font; it is applied when the form loads
		/// (or at once on a loaded form), so that the controls of the form exist when the font changes.</summary>
		[DefaultValue(false)]
		public bool UseSystemFont {
			get => _useSystemFont;
			set {
				_useSystemFont = value;
				if (IsHandleCreated) ApplySystemFont();
			}
		}

		/// <inheritdoc />
		protected override void OnLoad(EventArgs e) {
			ApplySystemFont();
			base.OnLoad(e);
		}

		void ApplySystemFont() {
			if (_useSystemFont && SystemFonts.MessageBoxFont != null) Font = SystemFonts.MessageBoxFont;
		}
	}

	/// <summary>A folder browser dialog over <see cref="FolderBrowserDialog"/>.</summary>
	public sealed class VistaFolderBrowserDialog {
		/// <summary>The chosen (or starting) folder.</summary>
		public string SelectedPath { get; set; } = string.Empty;

		/// <summary>Whether the user may create folders.</summary>
		public bool ShowNewFolderButton { get; set; } = true;

		/// <summary>Whether the description is used as the window title (kept for callers; the plain dialog has none).</summary>
		public bool UseDescriptionForTitle { get; set; }

		/// <summary>Shows the dialog.</summary>
		public DialogResult ShowDialog() => ShowDialog(null);

		/// <summary>Shows the dialog over <paramref name="owner"/>.</summary>
		public DialogResult ShowDialog(IWin32Window owner) {
			using (var dialog = new FolderBrowserDialog { SelectedPath = SelectedPath ?? string.Empty, ShowNewFolderButton = ShowNewFolderButton }) {
				var result = owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
				if (result == DialogResult.OK) SelectedPath = dialog.SelectedPath;
				return result;
			}
		}
	}

	/// <summary>The kind of a task dialog button.</summary>
	public enum ButtonType {
		/// <summary>A button with its own text.</summary>
		Custom,
		/// <summary>The Cancel button.</summary>
		Cancel,
	}

	/// <summary>How task dialog buttons look.</summary>
	public enum TaskDialogButtonStyle {
		/// <summary>Push buttons in a row.</summary>
		Standard,
		/// <summary>Large buttons with a note, one per line.</summary>
		CommandLinks,
	}

	/// <summary>Icons of a task dialog.</summary>
	public enum TaskDialogIcon {
		/// <summary>No icon.</summary>
		Custom,
		/// <summary>Information.</summary>
		Information,
		/// <summary>Warning.</summary>
		Warning,
	}

	/// <summary>A hyperlink in a task dialog was clicked.</summary>
	public class HyperlinkClickedEventArgs : EventArgs {
		/// <summary>Creates the arguments.</summary>
		public HyperlinkClickedEventArgs(string href) {
			Href = href;
		}

		/// <summary>The link target.</summary>
		public string Href { get; }
	}

	/// <summary>A task dialog button was clicked; cancel to keep the dialog open.</summary>
	public class TaskDialogItemClickedEventArgs : CancelEventArgs {
		/// <summary>Creates the arguments.</summary>
		public TaskDialogItemClickedEventArgs(TaskDialogButton item) {
			Item = item;
		}

		/// <summary>The button.</summary>
		public TaskDialogButton Item { get; }
	}

	/// <summary>A button of a <see cref="TaskDialog"/>.</summary>
	public class TaskDialogButton : Component {
		/// <summary>Creates a button.</summary>
		public TaskDialogButton() { }

		/// <summary>Creates a button held by <paramref name="container"/>.</summary>
		public TaskDialogButton(IContainer container) {
			container?.Add(this);
		}

		/// <summary>Custom or Cancel.</summary>
		public ButtonType ButtonType { get; set; }

		/// <summary>The button text.</summary>
		public string Text { get; set; } = string.Empty;

		/// <summary>The note under a command link.</summary>
		public string CommandLinkNote { get; set; } = string.Empty;

		/// <summary>Whether this is the default button.</summary>
		public bool Default { get; set; }

		/// <summary>Whether the button can be clicked.</summary>
		public bool Enabled { get; set; } = true;

		internal TaskDialog Owner { get; set; }

		/// <summary>Clicks the button of the showing dialog.</summary>
		public void Click() {
			var owner = Owner ?? throw new InvalidOperationException("The button belongs to no task dialog.");
			owner.ClickButton(this);
		}
	}

	/// <summary>A task dialog shown as a plain Windows Forms dialog.</summary>
	public class TaskDialog : Component, IWin32Window {
		Form _form;
		TaskDialogButton _result;

		/// <summary>Creates a dialog.</summary>
		public TaskDialog() {
			Buttons = new ButtonCollection(this);
		}

		/// <summary>Creates a dialog held by <paramref name="container"/>.</summary>
		public TaskDialog(IContainer container) : this() {
			container?.Add(this);
		}

		/// <summary>The buttons.</summary>
		public Collection<TaskDialogButton> Buttons { get; }

		/// <summary>Whether closing the window counts as Cancel.</summary>
		public bool AllowDialogCancellation { get; set; }

		/// <summary>How the buttons look.</summary>
		public TaskDialogButtonStyle ButtonStyle { get; set; }

		/// <summary>The window title.</summary>
		public string WindowTitle { get; set; } = string.Empty;

		/// <summary>The main instruction, in bold.</summary>
		public string MainInstruction { get; set; } = string.Empty;

		/// <summary>The content text.</summary>
		public string Content { get; set; } = string.Empty;

		/// <summary>Text shown below the content.</summary>
		public string ExpandedInformation { get; set; } = string.Empty;

		/// <summary>Whether the expanded information goes to the footer (it is shown below the content here).</summary>
		public bool ExpandFooterArea { get; set; }

		/// <summary>The footer text.</summary>
		public string Footer { get; set; } = string.Empty;

		/// <summary>The footer icon.</summary>
		public TaskDialogIcon FooterIcon { get; set; }

		/// <summary>The main icon.</summary>
		public TaskDialogIcon MainIcon { get; set; }

		/// <summary>A custom main icon.</summary>
		public Icon CustomMainIcon { get; set; }

		/// <summary>Whether &lt;a href="..."&gt; links in texts are shown as links.</summary>
		public bool EnableHyperlinks { get; set; }

		/// <summary>Raised when a button was clicked, before the dialog closes.</summary>
		public event EventHandler<TaskDialogItemClickedEventArgs> ButtonClicked;

		/// <summary>Raised when a link was clicked.</summary>
		public event EventHandler<HyperlinkClickedEventArgs> HyperlinkClicked;

		/// <summary>The window handle while the dialog shows, else zero.</summary>
		public IntPtr Handle => _form != null && _form.IsHandleCreated ? _form.Handle : IntPtr.Zero;

		/// <summary>Shows the dialog and returns the clicked button (null when closed otherwise).</summary>
		public TaskDialogButton ShowDialog() => ShowDialog(null);

		/// <summary>Shows the dialog over <paramref name="owner"/> and returns the clicked button (null when closed otherwise).</summary>
		public TaskDialogButton ShowDialog(IWin32Window owner) {
			if (_form != null) throw new InvalidOperationException("The task dialog is already showing.");
			_result = null;
			using (var form = BuildForm()) {
				_form = form;
				try {
					if (owner == null) form.ShowDialog();
					else form.ShowDialog(owner);
				} finally {
					_form = null;
				}
			}
			if (_result == null && AllowDialogCancellation) {
				foreach (var button in Buttons) {
					if (button.ButtonType == ButtonType.Cancel) return button;
				}
			}
			return _result;
		}

		internal void ClickButton(TaskDialogButton button) {
			var form = _form ?? throw new InvalidOperationException("The task dialog is not showing.");
			if (!button.Enabled) return;
			var e = new TaskDialogItemClickedEventArgs(button);
			ButtonClicked?.Invoke(this, e);
			if (!e.Cancel && _form == form && !form.IsDisposed && form.Visible) {
				_result = button;
				form.Close();
			}
		}

		Form BuildForm() {
			var form = new Form {
				Text = WindowTitle,
				FormBorderStyle = FormBorderStyle.FixedDialog,
				StartPosition = FormStartPosition.CenterParent,
				MinimizeBox = false,
				MaximizeBox = false,
				ShowInTaskbar = false,
				AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				ControlBox = AllowDialogCancellation || Buttons.Count == 0,
			};
			var panel = new FlowLayoutPanel {
				FlowDirection = FlowDirection.TopDown,
				AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				Padding = new Padding(10),
				WrapContents = false,
			};
			if (MainInstruction.Length > 0) {
				panel.Controls.Add(new Label { Text = MainInstruction, AutoSize = true, MaximumSize = new Size(460, 0), Font = new Font(form.Font.FontFamily, form.Font.Size * 1.2f, FontStyle.Bold) });
			}
			AddText(panel, Content);
			AddText(panel, ExpandedInformation);
			var buttonPanel = new FlowLayoutPanel {
				FlowDirection = ButtonStyle == TaskDialogButtonStyle.CommandLinks ? FlowDirection.TopDown : FlowDirection.LeftToRight,
				AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				WrapContents = false,
			};
			foreach (var taskButton in Buttons) {
				var commandLink = ButtonStyle == TaskDialogButtonStyle.CommandLinks && taskButton.ButtonType != ButtonType.Cancel;
				var text = taskButton.ButtonType == ButtonType.Cancel && taskButton.Text.Length == 0 ? "Cancel" : taskButton.Text;
				if (commandLink && taskButton.CommandLinkNote.Length > 0) text += Environment.NewLine + taskButton.CommandLinkNote;
				var button = new Button {
					Text = text,
					Enabled = taskButton.Enabled,
					AutoSize = true,
					MaximumSize = commandLink ? new Size(460, 0) : Size.Empty,
					MinimumSize = commandLink ? new Size(460, 0) : new Size(75, 0),
					TextAlign = commandLink ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter,
				};
				var captured = taskButton;
				button.Click += (s, e) => ClickButton(captured);
				buttonPanel.Controls.Add(button);
				if (taskButton.Default) form.AcceptButton = button;
				if (taskButton.ButtonType == ButtonType.Cancel) form.CancelButton = button;
			}
			panel.Controls.Add(buttonPanel);
			AddText(panel, Footer);
			form.Controls.Add(panel);
			return form;
		}

		void AddText(Control panel, string text) {
			if (string.IsNullOrEmpty(text)) return;
			if (!EnableHyperlinks || text.IndexOf("<a", StringComparison.OrdinalIgnoreCase) < 0) {
				panel.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(460, 0) });
				return;
			}
			var label = new LinkLabel { AutoSize = true, MaximumSize = new Size(460, 0) };
			var plain = new System.Text.StringBuilder();
			var links = new System.Collections.Generic.List<Tuple<int, int, string>>();
			var position = 0;
			foreach (Match match in Regex.Matches(text, "<a\\s+href\\s*=\\s*\"([^\"]*)\"\\s*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline)) {
				plain.Append(text, position, match.Index - position);
				links.Add(Tuple.Create(plain.Length, match.Groups[2].Value.Length, match.Groups[1].Value));
				plain.Append(match.Groups[2].Value);
				position = match.Index + match.Length;
			}
			plain.Append(text.Substring(position));
			label.Text = plain.ToString();
			label.Links.Clear();
			foreach (var link in links) label.Links.Add(link.Item1, link.Item2, link.Item3);
			label.LinkClicked += (s, e) => HyperlinkClicked?.Invoke(this, new HyperlinkClickedEventArgs((string)e.Link.LinkData));
			panel.Controls.Add(label);
		}

		sealed class ButtonCollection : Collection<TaskDialogButton> {
			readonly TaskDialog _owner;

			public ButtonCollection(TaskDialog owner) {
				_owner = owner;
			}

			protected override void InsertItem(int index, TaskDialogButton item) {
				if (item == null) throw new ArgumentNullException(nameof(item));
				item.Owner = _owner;
				base.InsertItem(index, item);
			}

			protected override void SetItem(int index, TaskDialogButton item) {
				if (item == null) throw new ArgumentNullException(nameof(item));
				this[index].Owner = null;
				item.Owner = _owner;
				base.SetItem(index, item);
			}

			protected override void RemoveItem(int index) {
				this[index].Owner = null;
				base.RemoveItem(index);
			}

			protected override void ClearItems() {
				foreach (var item in this) item.Owner = null;
				base.ClearItems();
			}
		}
	}

	/// <summary>A dialog asking for one line of text.</summary>
	public class InputDialog : Component {
		/// <summary>Creates a dialog.</summary>
		public InputDialog() { }

		/// <summary>Creates a dialog held by <paramref name="container"/>.</summary>
		public InputDialog(IContainer container) {
			container?.Add(this);
		}

		/// <summary>The window title.</summary>
		public string WindowTitle { get; set; } = string.Empty;

		/// <summary>The main instruction, in bold.</summary>
		public string MainInstruction { get; set; } = string.Empty;

		/// <summary>The content text.</summary>
		public string Content { get; set; } = string.Empty;

		/// <summary>The text the user typed (the initial text before showing).</summary>
		public string Input { get; set; } = string.Empty;

		/// <summary>Shows the dialog over <paramref name="owner"/>.</summary>
		public DialogResult ShowDialog(IWin32Window owner) {
			using (var form = new Form { Text = WindowTitle, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink })
			using (var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(10), WrapContents = false }) {
				if (MainInstruction.Length > 0) panel.Controls.Add(new Label { Text = MainInstruction, AutoSize = true, MaximumSize = new Size(460, 0), Font = new Font(form.Font, FontStyle.Bold) });
				if (Content.Length > 0) panel.Controls.Add(new Label { Text = Content, AutoSize = true, MaximumSize = new Size(460, 0) });
				var textBox = new TextBox { Text = Input, Width = 460 };
				panel.Controls.Add(textBox);
				var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
				var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
				var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
				buttons.Controls.Add(ok);
				buttons.Controls.Add(cancel);
				panel.Controls.Add(buttons);
				form.Controls.Add(panel);
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				var result = owner == null ? form.ShowDialog() : form.ShowDialog(owner);
				if (result == DialogResult.OK) Input = textBox.Text;
				return result;
			}
		}
	}

	/// <summary>A dialog asking for a user name and a password. Nothing is stored: saved credentials are never offered.</summary>
	public class CredentialDialog : Component {
		/// <summary>Creates a dialog.</summary>
		public CredentialDialog() { }

		/// <summary>Creates a dialog held by <paramref name="container"/>.</summary>
		public CredentialDialog(IContainer container) {
			container?.Add(this);
		}

		/// <summary>The main instruction, in bold.</summary>
		public string MainInstruction { get; set; } = string.Empty;

		/// <summary>The content text.</summary>
		public string Content { get; set; } = string.Empty;

		/// <summary>Whether a "remember" check box is shown.</summary>
		public bool ShowSaveCheckBox { get; set; }

		/// <summary>Whether the dialog shows even for saved credentials (there are none here, so it always shows).</summary>
		public bool ShowUIForSavedCredentials { get; set; }

		/// <summary>The name the credentials would be saved under.</summary>
		public string Target { get; set; } = string.Empty;

		/// <summary>The user name entered.</summary>
		public string UserName { get; private set; } = string.Empty;

		/// <summary>The password entered.</summary>
		public string Password { get; private set; } = string.Empty;

		/// <summary>Shows the dialog.</summary>
		public DialogResult ShowDialog() => ShowDialog(null);

		/// <summary>Shows the dialog over <paramref name="owner"/>.</summary>
		public DialogResult ShowDialog(IWin32Window owner) {
			using (var form = new Form { Text = Target, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink })
			using (var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(10), WrapContents = false }) {
				if (MainInstruction.Length > 0) panel.Controls.Add(new Label { Text = MainInstruction, AutoSize = true, MaximumSize = new Size(400, 0), Font = new Font(form.Font, FontStyle.Bold) });
				if (Content.Length > 0) panel.Controls.Add(new Label { Text = Content, AutoSize = true, MaximumSize = new Size(400, 0) });
				panel.Controls.Add(new Label { Text = "User name:", AutoSize = true });
				var user = new TextBox { Width = 400 };
				panel.Controls.Add(user);
				panel.Controls.Add(new Label { Text = "Password:", AutoSize = true });
				var password = new TextBox { Width = 400, UseSystemPasswordChar = true };
				panel.Controls.Add(password);
				if (ShowSaveCheckBox) panel.Controls.Add(new CheckBox { Text = "Remember my credentials", AutoSize = true });
				var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
				var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
				var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
				buttons.Controls.Add(ok);
				buttons.Controls.Add(cancel);
				panel.Controls.Add(buttons);
				form.Controls.Add(panel);
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				var result = owner == null ? form.ShowDialog() : form.ShowDialog(owner);
				if (result == DialogResult.OK) {
					UserName = user.Text;
					Password = password.Text;
				} else {
					UserName = string.Empty;
					Password = string.Empty;
				}
				return result;
			}
		}

		/// <summary>Reports whether the entered credentials were valid; there is no credential store here, so nothing is saved.</summary>
		public void ConfirmCredentials(bool confirm) { }
	}

	/// <summary>A progress dialog that runs <see cref="DoWork"/> on a background worker.</summary>
	public class ProgressDialog : Component {
		readonly BackgroundWorker _worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
		Form _form;
		ProgressBar _bar;

		/// <summary>Creates a dialog.</summary>
		public ProgressDialog() {
			_worker.DoWork += (s, e) => DoWork?.Invoke(this, e);
			_worker.ProgressChanged += (s, e) => {
				if (_bar != null && !_bar.IsDisposed) _bar.Value = Math.Max(_bar.Minimum, Math.Min(_bar.Maximum, e.ProgressPercentage));
			};
			_worker.RunWorkerCompleted += (s, e) => {
				var form = _form;
				_form = null;
				_bar = null;
				if (form != null && !form.IsDisposed) {
					form.Close();
					form.Dispose();
				}
				RunWorkerCompleted?.Invoke(this, e);
			};
		}

		/// <summary>Creates a dialog held by <paramref name="container"/>.</summary>
		public ProgressDialog(IContainer container) : this() {
			container?.Add(this);
		}

		/// <summary>The window title.</summary>
		public string Text { get; set; } = string.Empty;

		/// <summary>The text above the progress bar.</summary>
		public string Description { get; set; } = string.Empty;

		/// <summary>Runs on the background worker.</summary>
		public event DoWorkEventHandler DoWork;

		/// <summary>Raised on the showing thread after the work ended.</summary>
		public event RunWorkerCompletedEventHandler RunWorkerCompleted;

		/// <summary>Whether the user asked to cancel.</summary>
		public bool CancellationPending => _worker.CancellationPending;

		/// <summary>Sets the progress bar to <paramref name="percentProgress"/>.</summary>
		public void ReportProgress(int percentProgress) => _worker.ReportProgress(percentProgress);

		/// <summary>Shows the dialog over <paramref name="owner"/> and starts the work; returns at once.</summary>
		public void ShowDialog(IWin32Window owner) {
			if (_worker.IsBusy) throw new InvalidOperationException("The progress dialog is already running.");
			var form = new Form { Text = Text, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, ControlBox = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
			var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(10), WrapContents = false };
			if (Description.Length > 0) panel.Controls.Add(new Label { Text = Description, AutoSize = true, MaximumSize = new Size(400, 0) });
			var bar = new ProgressBar { Width = 400, Minimum = 0, Maximum = 100 };
			panel.Controls.Add(bar);
			var cancel = new Button { Text = "Cancel" };
			cancel.Click += (s, e) => {
				_worker.CancelAsync();
				cancel.Enabled = false;
			};
			panel.Controls.Add(cancel);
			form.Controls.Add(panel);
			_form = form;
			_bar = bar;
			if (owner == null) form.Show();
			else form.Show(owner);
			_worker.RunWorkerAsync();
		}

		/// <inheritdoc/>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				_form?.Dispose();
				_worker.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

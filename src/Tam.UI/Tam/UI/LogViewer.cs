/*
 * A WinForms user control that shows trace output in a virtual list view. A TraceListener
 * registered with the application log turns each trace event into one or more entries, wrapping
 * long text, and pushes them into a locked sync buffer. A UI timer drains that buffer into a
 * capacity-limited, level-filtered queue, grows the list's virtual size, scrolls to the end and
 * tunes its own interval. The list view gets its rows through cache and retrieve handlers that
 * index the filtered queue. Setup waits for the parent form's Shown event, and the control also
 * offers level choice, pause, copy, clear and zipping the log directory into a report.
 */
using Microsoft.AppCenter.Crashes;
using Ookii.Dialogs.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Melbenex.Collections;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.IO;
using Melbenex.Tam.UI.Forms;
using Melbenex.Tam.UI.Properties;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.UI {

	/// <summary>A control displaying the log.</summary>
	[DefaultEvent(nameof(CreatingReport))]
	public sealed class LogViewer : UserControl {
		/// <summary>
		/// Queue of log entries filtered by a chosen level; at Verbose filtering is switched off
		/// entirely, and for any lower level it is switched back on with the new level.
		/// </summary>
		private sealed class LogItemQueue : FilteredLimitedQueue<LogItem> {

			private TraceEventType _level;

			public LogItemQueue(int capacity)
				: base(capacity) {
			}

			public TraceEventType Level {
				get { return _level; }
				set {
					// Only Error (2), Warning (4), Information (8) and Verbose (16) pass: values
					// above 16, undefined values such as 0 or 3, and Critical (1) all throw.
					if (
						((int)value) > (int)TraceEventType.Verbose ||
						!Enum.IsDefined(typeof(TraceEventType), value) ||
						value == TraceEventType.Critical
					) {
						throw new ArgumentOutOfRangeException(nameof(value), value, "Log level must be Error, Warning, Information or Verbose.");
					}
					if (_level != value) {
						_level = value;
						FilterEnabled = false;
						if (_level < TraceEventType.Verbose) {
							FilterEnabled = true;
						}
					}
				}
			}

			/// <summary>
			/// Lower TraceEventType values are more severe, so level Warning (4) keeps Critical,
			/// Error and Warning entries and drops Information and Verbose ones.
			/// </summary>
			protected override bool Filter(LogItem item) => item.IsIncludedInLevel(Level);
		}

		/// <summary>
		/// Forwards every trace event to the owning viewer. Write calls only collect text, which
		/// the next WriteLine emits together with its own message as a single Information event.
		/// </summary>
		private sealed class LogViewListener : TraceListener {
			private readonly LogViewer _viewer;
			private readonly StringBuilder _sb = new StringBuilder();

			public LogViewListener(LogViewer viewer) {
				_viewer = viewer;
			}

			public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message) {
				_viewer.Trace(eventCache, eventType, message);
			}

			/// <summary>
			/// With null args the format string is used verbatim, so braces in it are not treated
			/// as placeholders.
			/// </summary>
			public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args) {
				if (args != null) {
					TraceEvent(eventCache, source, eventType, id, string.Format(CultureInfo.InvariantCulture, format, args));
				} else {
					TraceEvent(eventCache, source, eventType, id, format);
				}
			}

			public override void Write(string message) {
				_sb.Append(message);
			}

			public override void WriteLine(string message) {
				// A null event cache makes the viewer stamp the entry with the current local time.
				TraceEvent(null, null, TraceEventType.Information, 0, _sb.ToString() + message);
				_sb.Length = 0;
			}
		}

		/// <summary>
		/// One immutable log entry; a default date marks a continuation line produced by wrapping a
		/// long message.
		/// </summary>
		private sealed class LogItem {
			private const string DateFormat = "HH':'mm':'ss";
			private const string FullDateFormat = "yyyy'-'MM'-'dd HH':'mm':'ss'.'ff";

			private readonly DateTime _date;
			private readonly TraceEventType _eventType;
			private readonly string _message;

			public LogItem(DateTime date, TraceEventType eventType, string message) {
				_date = date;
				_eventType = eventType;
				_message = message;
			}

			public string FullDateMessage
				=> string.Format(
					CultureInfo.CurrentCulture, "{0} {1}: {2}",
					_date.ToString(FullDateFormat, CultureInfo.CurrentCulture),
					_eventType, _message
				);

			private string FormatDate() => _date.ToString(DateFormat, CultureInfo.CurrentCulture);

			public bool IsIncludedInLevel(TraceEventType level)
				=> _eventType <= level;

			/// <summary>
			/// The image indices follow the order images are added in the constructor. Types
			/// without a case of their own fall through to the Information styling, and
			/// continuation lines get neither icon nor time.
			/// </summary>
			public ListViewItem CreateView() {
				bool timeless = _date == default;
				int imageIndex;
				Color foreColor;
				switch (_eventType) {
					case TraceEventType.Critical:
						imageIndex = 0;
						foreColor = Color.Crimson;
						break;
					case TraceEventType.Error:
						imageIndex = 1;
						foreColor = Color.Crimson;
						break;
					case TraceEventType.Warning:
						imageIndex = 2;
						foreColor = Color.DarkOrange;
						break;
					case TraceEventType.Information:
					default:
						imageIndex = 3;
						foreColor = SystemColors.ControlText;
						break;
					case TraceEventType.Verbose:
						foreColor = Color.DimGray;
						imageIndex = 4;
						break;
				}
				ListViewItem item;
				if (timeless) {
					item = new ListViewItem();
				} else {
					item = new ListViewItem(string.Empty, imageIndex);
				}
				item.ForeColor = foreColor;
				ListViewItem.ListViewSubItemCollection subItems = item.SubItems;
				if (timeless) {
					subItems.Add(string.Empty);
				} else {
					subItems.Add(FormatDate());
				}
				subItems.Add(_message);
				return item;
			}

			public override string ToString()
				=> string.Format(CultureInfo.CurrentCulture, "{0} {1}: {2}", FormatDate(), _eventType, _message);
		}

		/// <summary>
		/// The timer interval moves between 100 and 1000 ms in steps of 100; messages longer than
		/// 170 characters are wrapped into several entries.
		/// </summary>
		private const int TimerIntervalMinimum = 100, TimerIntervalMaximum = 1000;
		private const int TimerIntervalAdjust = 100;
		private const int MaximumMessageCharCount = 170;
		private static readonly string[] NewLineSplitter = new[] { Environment.NewLine };

		/// <summary>
		/// The filtered queue read by the UI; written only from the timer tick.
		/// </summary>
		private LogItemQueue _log;
		/// <summary>
		/// Filled by the listener under a lock on itself and drained by the timer under the same
		/// lock.
		/// </summary>
		private ILimitedQueue<LogItem> _syncBuffer;
		private LogViewListener _listener;
		/// <summary>
		/// Prebuilt rows starting at list index _cacheIndex; _discardCountOnCache is the log's
		/// discard count when the cache was built.
		/// </summary>
		private ListViewItem[] _cache;
		private int _cacheIndex;
		private int _discardCountOnCache;

		private System.ComponentModel.IContainer components;
		private Melbenex.Windows.Forms.InfillingListView _list;
		private System.Windows.Forms.ImageList _imageList;
		private System.Windows.Forms.ToolStripDropDownButton _toolStripDropDownLevel;
		private Melbenex.Tam.UI.Forms.PauseButton _toolStripButtonPause;
		private System.Windows.Forms.Timer _timer;
		private System.Windows.Forms.ColumnHeader _columnHeaderTime;
		private Ookii.Dialogs.WinForms.InputDialog _reportDialog;
		private Ookii.Dialogs.WinForms.ProgressDialog _createReportProgressDialog;
		private System.Windows.Forms.MenuStrip _menuStrip;

		/// <summary>Initializes a new instance of the <see cref="LogViewer" /> class.</summary>
		public LogViewer() {
			// The order matters: CreateView uses indices 0 and 1 for the error image, 2 warning, 3
			// info and 4 verbose.
			InitializeComponent();
			_imageList.Images.Add(Resources.Error);
			_imageList.Images.Add(Resources.Error);
			_imageList.Images.Add(Resources.Warning);
			_imageList.Images.Add(Resources.Info);
			_imageList.Images.Add(Resources.Verbose);
		}

		/// <summary>A reference to the main menu used by the top-level form</summary>
		[Category("Behavior")]
		[Description("A reference to the main menu used by the top-level form")]
		[DefaultValue((string)null)]
		public System.Windows.Forms.ToolStrip MainMenu { get; set; }

		/// <summary>
		/// Raised from the report worker with the log directory path, before that directory is
		/// compressed.
		/// </summary>
		[Category("Behavior")]
		[Description("Called before a report archive is generated from a specified directory.")]
		public event EventHandler<CreatingReportEventArgs> CreatingReport;

		private ListViewItem CreateListViewItem(int index) {
			return _log[index].CreateView();
		}

		/// <summary>
		/// Entries arriving while paused are dropped, not buffered. The time comes from the event
		/// cache converted to local time, or from now when there is none.
		/// </summary>
		private void Trace(TraceEventCache eventCache, TraceEventType eventType, string message) {
			if (!_toolStripButtonPause.Paused) {
				DateTime dateTime = eventCache == null ? DateTime.Now : eventCache.DateTime.ToLocalTime();
				lock (_syncBuffer) {
					if (message.Length <= MaximumMessageCharCount) {
						_syncBuffer.Enqueue(new LogItem(dateTime, eventType, message));
					} else {
						// split long message into lines
						var date = dateTime;
						// null splits at any white-space character
						string[] whitespace = null;
						// Long messages are split first at line breaks and then at white space;
						// only the first emitted piece keeps the timestamp.
						var splitter = NewLineSplitter;
						// RemoveEmptyEntries leaves each line with at least one character for the
						// tab check; a message made only of line breaks yields no entry.
						foreach (string line in message.Split(splitter, StringSplitOptions.RemoveEmptyEntries)) {
							var sb = new StringBuilder();
							// cheap indentation which might suffice in majority of cases
							if (line[0] == '\t') {
								sb.Append("    ");
							}

							// split line into words
							foreach (string word in line.Split(whitespace, StringSplitOptions.RemoveEmptyEntries)) {
								// Example: with 165 characters collected and a 10-character word,
								// 175 exceeds 170, so the collected text plus that word goes out
								// as one entry, which can therefore be longer than the limit.
								if (sb.Length + word.Length > MaximumMessageCharCount) {
									// overflow: issue big message as is
									_syncBuffer.Enqueue(new LogItem(date, eventType, sb.ToString() + word));
									// Every later piece of this message becomes a continuation
									// line without icon or time.
									date = default;
									// start a new one with whitespace
									sb.Length = 0;
								} else {
									// compose message line by words
									sb.Append(word + " ");
								}
							}
							// issue rest of words of line
							if (sb.Length > 0) {
								// Emits the words left over at the end of the line, including the
								// trailing space added after each.
								_syncBuffer.Enqueue(new LogItem(date, eventType, sb.ToString()));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs once the form is visible and does nothing in the designer. The log and sync buffer
		/// must exist before the listener is added, since Trace locks the buffer as soon as events
		/// arrive.
		/// </summary>
		private void OnFormShown(object sender, EventArgs e) {
			if (!this.IsInDesignMode()) {
				_log = UserSettings.Validate(
					Melbenex.Tam.UI.Properties.Settings.Instance,
					nameof(Melbenex.Tam.UI.Properties.Settings.LogViewerCapacity),
					(int capacity) => new LogItemQueue(capacity)
				);
				// The sync buffer gets the same capacity as the filtered log.
				_syncBuffer = new Melbenex.Collections.LimitedQueue<LogItem>(_log.Capacity);
				UserSettings.Validate(
					Melbenex.Tam.UI.Properties.Settings.Instance,
					nameof(Melbenex.Tam.UI.Properties.Settings.LogViewerLevel),
					(TraceEventType level) => {
						_log.Level = level;
					}
				);

				_listener = new LogViewListener(this);

				// Menu item names are "toolStripMenuItem" plus the level name, e.g.
				// "toolStripMenuItemWarning", so the dropdown shows the icon of the stored level.
				var menuItem = _toolStripDropDownLevel.DropDownItems["toolStripMenuItem" + _log.Level];
				if (menuItem != null) {
					_toolStripDropDownLevel.Image = menuItem.Image;
				}

				Melbenex.Diagnostics.Log.Add(_listener);
				_timer.Start();
				if (MainMenu != null) {
					_menuStrip.Merge(MainMenu);
				}
			}
		}

		/// <summary>
		/// The log's discard count recorded when the cache was built is turned into an offset,
		/// which is subtracted from both ends of the requested range along with _cacheIndex.
		/// Example: cache at index 10 with 20 rows and a request for 12..20 with no offset gives
		/// 2..10, which lies inside, so the cache is kept.
		/// </summary>
		private void OnCacheVirtualItems(object sender, CacheVirtualItemsEventArgs e) {
			int discardOffset = _log.SubtractDiscardCount(_discardCountOnCache);
			int cacheStartIndex = e.StartIndex - _cacheIndex - discardOffset;
			int cacheEndIndex = e.EndIndex - _cacheIndex - discardOffset;
			// We want to cache all items in the displayed range
			if (_cache == null || cacheStartIndex < 0 || cacheEndIndex > _cache.Length) {
				// A rebuild records the current discard count so later offsets are measured from
				// this point.
				_discardCountOnCache = _log.DiscardCount;
				_cacheIndex = e.StartIndex;

				// +1 beacause cache is inclusive.
				int size = e.EndIndex - e.StartIndex + 1;
				_cache = new ListViewItem[size];
				for (var i = 0; i < size; ++i) {
					_cache[i] = CreateListViewItem(_cacheIndex + i);
				}
			}
		}

		/// <summary>
		/// Rows outside the cached range are built on demand from the log.
		/// </summary>
		private void OnRetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
			int index = e.ItemIndex - _cacheIndex;
			if (_cache != null && index >= 0 && index < _cache.Length) {
				e.Item = _cache[index];
			} else {
				e.Item = CreateListViewItem(e.ItemIndex);
			}
		}

		/// <summary>
		/// Copies the selected rows, or every row when nothing is selected, each with its full
		/// date. An empty log copies nothing, and clipboard failures are shown to the user instead
		/// of thrown.
		/// </summary>
		private void CopyTextToClipboard(ListView listView) {
			ListView.SelectedIndexCollection selection = listView.SelectedIndices;
			StringBuilder sb = new StringBuilder();
			IEnumerable<int> indices;
			if (selection.Count > 0) {
				indices = selection.Cast<int>();
			} else {
				indices = Enumerable.Range(0, listView.VirtualListSize);
			}
			foreach (int i in indices) {
				sb.AppendLine(_log[i].FullDateMessage);
			}
			if (sb.Length > 0) {
				try {
					Clipboard.SetText(sb.ToString());
				} catch (ExternalException ex) {
					this.ShowFailure("Copying Log", ex);
				}
			}
		}

		private void SetVirtualListSize(int newValue) {
			try {
				_list.VirtualListSize = newValue;
			} catch (NullReferenceException) {
				// This is a workaround for a .NET bug. 
				// Can happen when listView is not visible.
			}
		}
		#region Event Handlers

		/// <summary>
		/// Ctrl+A adds each index to the selection one by one; Ctrl+C copies through the same path
		/// as the toolbar button.
		/// </summary>
		private void OnListKeyDown(object sender, KeyEventArgs e) {
			if (e.Control) {
				switch (e.KeyCode) {
					case Keys.A:
						_list.SelectedIndices.Clear();
						for (var i = 0; i < _list.VirtualListSize; ++i) {
							_list.SelectedIndices.Add(i);
						}
						e.SuppressKeyPress = false;
						break;
					case Keys.C:
						var listView = (ListView)sender;
						CopyTextToClipboard(listView);
						e.SuppressKeyPress = false;
						break;
				}
			}
		}

		private void OnToolStripMenuItemLevelClick(object sender, EventArgs e) {
			var menuItem = (ToolStripItem)sender;
			// The menu item's tag holds the enum name, e.g. "Warning".
			var level = (TraceEventType)Enum.Parse(typeof(TraceEventType), (string)menuItem.Tag);
			if (level != _log.Level) {
				Melbenex.Tam.UI.Properties.Settings.Instance.LogViewerLevel = level;

				_log.Level = level;

				// Dropping the size to zero and clearing the cache before setting the new count
				// makes the list fetch every row again from the refiltered log.
				SetVirtualListSize(0);
				_cache = null;
				SetVirtualListSize(_log.Count);
			}
			// The dropdown icon is updated even when the level did not change.
			_toolStripDropDownLevel.Image = menuItem.Image;
		}

		/// <summary>
		/// Pausing stops the timer and drops anything still buffered, so resuming shows only
		/// entries traced after it.
		/// </summary>
		private void OnPauseChanged(object sender, EventArgs e) {
			var paused = ((PauseButton)sender).Paused;
			_timer.Enabled = !paused;
			if (paused) {
				lock (_syncBuffer)
					_syncBuffer.Clear();
			}
		}

		private void OnCopyButtonClick(object sender, EventArgs e) {
			CopyTextToClipboard(_list);
		}

		private void OnClearLogClick(object sender, EventArgs e) {
			_log.Clear();
			SetVirtualListSize(0);
			_cache = null;
		}

		/// <summary>
		/// Shows the input dialog on the owner's thread, marshalling through Invoke when needed,
		/// and returns whether the user pressed OK. On OK, the description is logged and the log
		/// flushed before the progress dialog starts.
		/// </summary>
		private bool CreateReport(Control owner, bool waitForTermination = false) {
			DialogResult dialogResult;
			bool invokeRequired = owner?.InvokeRequired ?? false;
			if (invokeRequired) {
				dialogResult = (DialogResult)owner.Invoke(new Func<IWin32Window, DialogResult>(_reportDialog.ShowDialog), owner);
			} else {
				dialogResult = _reportDialog.ShowDialog(owner);
			}
			bool createReport = dialogResult == DialogResult.OK;
			if (createReport) {
				Log.Inform("Create issue report. {0}", _reportDialog.Input);
				Log.Flush();

				var terminated = false;
				if (waitForTermination) {
					// Declared before assignment so the handler can unsubscribe itself after the
					// first completion.
					RunWorkerCompletedEventHandler onCompleted = null;
					onCompleted = (s, e) => {
						terminated = true;
						_createReportProgressDialog.RunWorkerCompleted -= onCompleted;
					};
					_createReportProgressDialog.RunWorkerCompleted += onCompleted;
				}

				var doEvents = false;
				if (invokeRequired) {
					owner.Invoke(new Action<IWin32Window>(_createReportProgressDialog.ShowDialog), owner);
				} else {
					doEvents = true;
					_createReportProgressDialog.ShowDialog(owner);
				}

				if (waitForTermination) {
					// This loop spins until the worker completes; message pumping happens only
					// when the dialog was shown without Invoke.
					while (!terminated) {
						if (doEvents) {
							Application.DoEvents();
						}
					}
				}
			}
			return createReport;
		}

		private void OnCreateReportClick(object sender, EventArgs e) {
			CreateReport(this);
		}

		/// <summary>
		/// Passes the compressor's percentage to the dialog and cancels the compressor once the
		/// user asks to cancel.
		/// </summary>
		private void OnCompressorProgressUpdated(object sender, ProgressChangedEventArgs e) {
			_createReportProgressDialog.ReportProgress(e.ProgressPercentage);
			if (_createReportProgressDialog.CancellationPending) {
				((Compressor)sender).Cancel();
			}
		}

		/// <summary>
		/// Zips the log directory into a fresh temporary folder and opens that folder unless the
		/// user cancelled. A missing log directory is reported as an error and nothing is created.
		/// </summary>
		private void OnCreateReportDoWork(object sender, DoWorkEventArgs e) {
			string logPath = Workspace.Current.LogPath;
			if (Directory.Exists(logPath)) {
				CreatingReport?.Invoke(this, new CreatingReportEventArgs(logPath));
				string reportDirectory;
				var compressor = new Compressor();
				compressor.ProgressChanged += OnCompressorProgressUpdated;
				try {
					// A unique folder path is obtained by creating a temporary file, deleting it
					// and creating a directory at the same path.
					reportDirectory = Path.GetTempFileName();
					File.Delete(reportDirectory);
					Directory.CreateDirectory(reportDirectory);
					string zipFileName = Path.Combine(reportDirectory, Workspace.AddDateTime("Report") + @".zip");
					compressor.Compress(logPath, zipFileName, null);
				} catch (IOException ex) {
					this.ShowFailure("Creating Report", ex);
					// An I/O failure ends the work here, so the folder is not opened.
					return;
				}
				if (!_createReportProgressDialog.CancellationPending) {
					try {
						Process.Start(reportDirectory);
					} catch (Win32Exception ex) {
						this.ShowFailure("Creating Report", ex);
					}
				}
			} else {
				this.ShowLogMessage(TraceEventType.Error, "Creating Report", "Log directory does not exist.");
			}
		}

		/// <summary>
		/// Drains the sync buffer into the filtered log, summing Enqueue's return values as the
		/// number of new rows, then updates the list inside BeginUpdate and EndUpdate.
		/// </summary>
		private void OnTimerTick(object sender, EventArgs e) {
			int discardCount = _log.DiscardCount;
			var newItemCount = 0;
			lock (_syncBuffer) {
				for (; ; ) {
					var item = _syncBuffer.Dequeue();
					if (item == null)
						break;
					newItemCount += _log.Enqueue(item);
				}
			}
			_list.BeginUpdate();
			SetVirtualListSize(_list.VirtualListSize + newItemCount);
			var discardOffset = _log.SubtractDiscardCount(discardCount);
			// When no rows were added but older ones were discarded, shrinking and regrowing the
			// size by one forces the list to redraw its rows.
			if (newItemCount == 0) {
				if (discardOffset > 0) {
					//Force redraw.                       
					SetVirtualListSize(_list.VirtualListSize - 1);
					SetVirtualListSize(_list.VirtualListSize + 1);
				}
			} else if (_list.VirtualListSize > 0) {
				_list.EnsureVisible(_list.VirtualListSize - 1);
			}

			_list.EndUpdate();

			// Adjust the timer interval such that the control updates itself
			// when necessary and does not when not necessary.
			var timer = (System.Windows.Forms.Timer)sender;
			// More than one change shortens the interval and none lengthens it; exactly one leaves
			// it alone. Example: at 1000 ms, nine busy ticks in a row bring it down to 100 ms.
			int itemCount = newItemCount + discardOffset;
			if (itemCount > 1) {
				if (timer.Interval > TimerIntervalMinimum) {
					timer.Interval -= TimerIntervalAdjust;
				}
			} else {
				if (itemCount == 0) {
					if (timer.Interval < TimerIntervalMaximum) {
						timer.Interval += TimerIntervalAdjust;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Builds a throwaway viewer only for its dialogs. The method waits until the report has
		/// been written before returning, so the viewer outlives the work.
		/// </summary>
		public static bool ShowReportFailureDialog(Control owner, Exception failure, bool recoverable) {
			// The viewer is never placed on a shown form, so only its dialogs are used. The prompt
			// joins the failure text, the dialog's existing content and an introduction that
			// depends on whether the failure is recoverable; the result is true when the user
			// pressed OK.
			using (LogViewer logViewer = new LogViewer()) {
				string mainInstruction = "An unexpected failure occurred";
				if (!recoverable) {
					mainInstruction += " and the application is being restarted";
				}
				mainInstruction += ". " + failure.FullMessage();
				string introduction = "You may describe what you did before the failure occurred.";
				if (!recoverable) {
					introduction += " Press OK to create the report and restart the application, or Cancel to only exit the application.";
				} else {
					introduction += " Additionally, consider restarting the application as soon as possible since internal state is possibly corrupted.";
				}
				logViewer._reportDialog.MainInstruction = "We need your feedback";
				logViewer._reportDialog.Content = mainInstruction + Environment.NewLine + Environment.NewLine + logViewer._reportDialog.Content + Environment.NewLine + Environment.NewLine + introduction;

				return logViewer.CreateReport(owner, waitForTermination: true);
			}
		}

		#region Implementation
		#region Overriden

		/// <summary>
		/// Setup is deferred to the form's Shown event; a viewer not placed on a form never starts
		/// listening.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			Form form = FindForm();
			if (form != null) {
				form.Shown += new EventHandler(OnFormShown);
			}
		}

		/// <summary>
		/// On the first scaling only, the icon size is scaled by the factor, e.g. 16x16 at 1.5
		/// becomes 24x24, and the list is attached to the image list.
		/// </summary>
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified) {
			base.ScaleControl(factor, specified);

			if (_list.SmallImageList == null) {
				Size imageSize = _imageList.ImageSize;
				_imageList.ImageSize = new SizeF(imageSize.Width * factor.Width, imageSize.Height * factor.Height).ToSize();
				_list.SmallImageList = _imageList;
				_list.LargeImageList = _imageList;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// The listener is removed from the log before it is disposed, so no further events
			// reach this control.
			if (disposing) {
				if (_listener != null) {
					Melbenex.Diagnostics.Log.Remove(_listener);
					_listener.Dispose();
				}

				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripSeparator toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			System.Windows.Forms.ToolStripMenuItem createReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ColumnHeader columnHeaderIcon = new System.Windows.Forms.ColumnHeader();
			this._columnHeaderTime = new System.Windows.Forms.ColumnHeader();
			System.Windows.Forms.ColumnHeader columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
			Melbenex.Windows.Forms.ToolStrip toolStrip = new Melbenex.Windows.Forms.ToolStrip();
			this._toolStripDropDownLevel = new System.Windows.Forms.ToolStripDropDownButton();
			System.Windows.Forms.ToolStripMenuItem toolStripMenuItemError = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWarning = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInformation = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVerbose = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripSeparator toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this._toolStripButtonPause = new Melbenex.Tam.UI.Forms.PauseButton();
			System.Windows.Forms.ToolStripSeparator toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			System.Windows.Forms.ToolStripButton toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
			System.Windows.Forms.ToolStripButton toolStripButtonClear = new System.Windows.Forms.ToolStripButton();
			System.Windows.Forms.ToolStripSeparator toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			System.Windows.Forms.ToolStripButton toolStripButtonCreateReport = new System.Windows.Forms.ToolStripButton();
			this._timer = new System.Windows.Forms.Timer(this.components);
			this._imageList = new System.Windows.Forms.ImageList(this.components);
			this._reportDialog = new Ookii.Dialogs.WinForms.InputDialog(this.components);
			this._createReportProgressDialog = new Ookii.Dialogs.WinForms.ProgressDialog(this.components);
			this._menuStrip = new System.Windows.Forms.MenuStrip();
			this._list = new Melbenex.Windows.Forms.InfillingListView();
			toolStrip.SuspendLayout();
			this._menuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// helpToolStripMenuItem
			// 
			helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripSeparator4,
            createReportToolStripMenuItem});
			helpToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			helpToolStripMenuItem.Text = "&Help";
			// 
			// toolStripSeparator4
			// 
			toolStripSeparator4.MergeAction = System.Windows.Forms.MergeAction.Insert;
			toolStripSeparator4.MergeIndex = 2;
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new System.Drawing.Size(152, 6);
			// 
			// createReportToolStripMenuItem
			// 
			createReportToolStripMenuItem.Image = global::Melbenex.Tam.UI.Properties.Resources.CreateReport;
			createReportToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
			createReportToolStripMenuItem.MergeIndex = 3;
			createReportToolStripMenuItem.Name = "createReportToolStripMenuItem";
			createReportToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			createReportToolStripMenuItem.Text = "&Create Report…";
			createReportToolStripMenuItem.Click += new System.EventHandler(this.OnCreateReportClick);
			// 
			// columnHeaderIcon
			// 
			columnHeaderIcon.Text = "";
			columnHeaderIcon.Width = 20;
			// 
			// columnHeaderTime
			// 
			this._columnHeaderTime.Text = "Time";
			// 
			// columnHeaderMessage
			// 
			columnHeaderMessage.Text = "Message";
			columnHeaderMessage.Width = 350;
			// 
			// toolStrip
			// 
			toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripDropDownLevel,
            toolStripSeparator1,
            this._toolStripButtonPause,
            toolStripSeparator2,
            toolStripButtonCopy,
            toolStripButtonClear,
            toolStripSeparator3,
            toolStripButtonCreateReport});
			toolStrip.Location = new System.Drawing.Point(0, 0);
			toolStrip.Name = "toolStrip";
			toolStrip.Size = new System.Drawing.Size(438, 25);
			toolStrip.TabIndex = 1;
			toolStrip.Text = "toolStrip";
			// 
			// _toolStripDropDownLevel
			// 
			this._toolStripDropDownLevel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._toolStripDropDownLevel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItemError,
            toolStripMenuItemWarning,
            toolStripMenuItemInformation,
            toolStripMenuItemVerbose});
			this._toolStripDropDownLevel.Name = "_toolStripDropDownLevel";
			this._toolStripDropDownLevel.Size = new System.Drawing.Size(13, 22);
			this._toolStripDropDownLevel.ToolTipText = "Click to select which information to show.";
			// 
			// toolStripMenuItemError
			// 
			toolStripMenuItemError.Image = global::Melbenex.Tam.UI.Properties.Resources.Error;
			toolStripMenuItemError.Name = "toolStripMenuItemError";
			toolStripMenuItemError.Size = new System.Drawing.Size(152, 22);
			toolStripMenuItemError.Tag = "Error";
			toolStripMenuItemError.Text = "&Errors";
			toolStripMenuItemError.ToolTipText = "Show only errors.";
			toolStripMenuItemError.Click += new System.EventHandler(this.OnToolStripMenuItemLevelClick);
			// 
			// toolStripMenuItemWarning
			// 
			toolStripMenuItemWarning.Image = global::Melbenex.Tam.UI.Properties.Resources.Warning;
			toolStripMenuItemWarning.Name = "toolStripMenuItemWarning";
			toolStripMenuItemWarning.Size = new System.Drawing.Size(152, 22);
			toolStripMenuItemWarning.Tag = "Warning";
			toolStripMenuItemWarning.Text = "&Warnings";
			toolStripMenuItemWarning.ToolTipText = "Show only errors and warnings.";
			toolStripMenuItemWarning.Click += new System.EventHandler(this.OnToolStripMenuItemLevelClick);
			// 
			// toolStripMenuItemInformation
			// 
			toolStripMenuItemInformation.Image = global::Melbenex.Tam.UI.Properties.Resources.Info;
			toolStripMenuItemInformation.Name = "toolStripMenuItemInformation";
			toolStripMenuItemInformation.Size = new System.Drawing.Size(152, 22);
			toolStripMenuItemInformation.Tag = "Information";
			toolStripMenuItemInformation.Text = "&Messages";
			toolStripMenuItemInformation.ToolTipText = "Show errors, warnings and messages.";
			toolStripMenuItemInformation.Click += new System.EventHandler(this.OnToolStripMenuItemLevelClick);
			// 
			// toolStripMenuItemVerbose
			// 
			toolStripMenuItemVerbose.Image = global::Melbenex.Tam.UI.Properties.Resources.Verbose;
			toolStripMenuItemVerbose.Name = "toolStripMenuItemVerbose";
			toolStripMenuItemVerbose.Size = new System.Drawing.Size(152, 22);
			toolStripMenuItemVerbose.Tag = "Verbose";
			toolStripMenuItemVerbose.Text = "&All";
			toolStripMenuItemVerbose.ToolTipText = "Show anything.";
			toolStripMenuItemVerbose.Click += new System.EventHandler(this.OnToolStripMenuItemLevelClick);
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// _toolStripButtonPause
			// 
			this._toolStripButtonPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._toolStripButtonPause.Name = "_toolStripButtonPause";
			this._toolStripButtonPause.RecordsWhenNotPaused = true;
			this._toolStripButtonPause.Size = new System.Drawing.Size(23, 22);
			this._toolStripButtonPause.PauseChanged += new System.EventHandler(this.OnPauseChanged);
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonCopy
			// 
			toolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonCopy.Image = global::Melbenex.Tam.UI.Properties.Resources.Copy;
			toolStripButtonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonCopy.Name = "toolStripButtonCopy";
			toolStripButtonCopy.Size = new System.Drawing.Size(23, 22);
			toolStripButtonCopy.Text = "Copy (Ctrl+C)";
			toolStripButtonCopy.Click += new System.EventHandler(this.OnCopyButtonClick);
			// 
			// toolStripButtonClear
			// 
			toolStripButtonClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonClear.Image = global::Melbenex.Tam.UI.Properties.Resources.ClearLog;
			toolStripButtonClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonClear.Name = "toolStripButtonClear";
			toolStripButtonClear.Size = new System.Drawing.Size(23, 22);
			toolStripButtonClear.Text = "Clear All";
			toolStripButtonClear.Click += new System.EventHandler(this.OnClearLogClick);
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonCreateReport
			// 
			toolStripButtonCreateReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonCreateReport.Image = global::Melbenex.Tam.UI.Properties.Resources.CreateReport;
			toolStripButtonCreateReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonCreateReport.Name = "toolStripButtonCreateReport";
			toolStripButtonCreateReport.Size = new System.Drawing.Size(23, 22);
			toolStripButtonCreateReport.Text = "Create Report";
			toolStripButtonCreateReport.Click += new System.EventHandler(this.OnCreateReportClick);
			// 
			// _timer
			// 
			this._timer.Interval = 1000;
			this._timer.Tick += new System.EventHandler(this.OnTimerTick);
			// 
			// _imageList
			// 
			this._imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this._imageList.ImageSize = new System.Drawing.Size(16, 16);
			this._imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _reportDialog
			// 
			this._reportDialog.Content = "The relevant files will be packed into a compressed archive, whose containing fol" +
    "der will be opened. Please send an e-mail to info@vendor.example with the report as" +
    " attachment.";
			this._reportDialog.Input = "Issue Description";
			this._reportDialog.MainInstruction = "What do you want to report?";
			this._reportDialog.WindowTitle = "Create Report";
			// 
			// _createReportProgressDialog
			// 
			this._createReportProgressDialog.Description = "A compressed archive is being created.";
			this._createReportProgressDialog.Text = "Creating Report";
			this._createReportProgressDialog.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnCreateReportDoWork);
			// 
			// _menuStrip
			// 
			this._menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            helpToolStripMenuItem});
			this._menuStrip.Location = new System.Drawing.Point(0, 0);
			this._menuStrip.Name = "_menuStrip";
			this._menuStrip.Size = new System.Drawing.Size(438, 24);
			this._menuStrip.TabIndex = 2;
			this._menuStrip.Visible = false;
			// 
			// _list
			// 
			this._list.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeaderIcon,
            this._columnHeaderTime,
            columnHeaderMessage});
			this._list.Dock = System.Windows.Forms.DockStyle.Fill;
			this._list.FullRowSelect = true;
			this._list.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this._list.Location = new System.Drawing.Point(0, 25);
			this._list.Name = "_list";
			this._list.Size = new System.Drawing.Size(438, 281);
			this._list.TabIndex = 0;
			this._list.UseCompatibleStateImageBehavior = false;
			this._list.View = System.Windows.Forms.View.Details;
			this._list.VirtualMode = true;
			this._list.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.OnCacheVirtualItems);
			this._list.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.OnRetrieveVirtualItem);
			this._list.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnListKeyDown);
			// 
			// LogViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._list);
			this.Controls.Add(toolStrip);
			this.Controls.Add(this._menuStrip);
			this.Name = "LogViewer";
			this.Size = new System.Drawing.Size(438, 306);
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			this._menuStrip.ResumeLayout(false);
			this._menuStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		#endregion

	}
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melbenex.Collections;
using Melbenex.Diagnostics;
using Melbenex.Tam.Diagnostics;
using Melbenex.Threading;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.UI {
	sealed class TriaLinkMonitor : UserControl {

		private TamLink _link;
		private static readonly DataGridViewCellStyle WarningStyle = new DataGridViewCellStyle { BackColor = TamRegisterView.ModifiedColor };
		private static readonly DataGridViewCellStyle ErrorStyle = new DataGridViewCellStyle { BackColor = System.Drawing.Color.OrangeRed };
		private StationMonitor[] _monitors;
		private bool _refreshing;
		private IContainer components;
		private PerfectDataGridView _grid;
		private Timer _timer;

		#region Initialization

		public TriaLinkMonitor() {
			InitializeComponent();

			_timer.Interval = (int)Properties.Settings.Instance.RefreshPeriod.TotalMilliseconds;
		}

		/// <summary>
		/// Create monitors, synchronously refresh all monitors, then bind
		/// grid and start timer.
		/// </summary>
		/// <remarks>Refresh is done synchronously so that grid has data
		/// when bound.</remarks>
		private async Task CreateMonitors() {
			// Each station and the adapter get a monitor, and Create may return null, so null
			// results are dropped. Rows are sorted by phase deviation, then reordered by position
			// with the ring comparer.
			_monitors = _link
				.Select(station => StationMonitor.Create(station))
				.Concat(StationMonitor.Create(_link.Adapter))
				.Where(m => m != null)
				.OrderByDescending(m => m.PhaseDeviation)
				.Select((m, i) => new { m, i })
				.OrderBy(m => m.i, new TriaLinkRingPhaseDeviationComparer())
				.Select(m => m.m)
				.ToArray();

			// The refresh finishes before binding so the grid gets filled rows. Without it, the
			// first display would show only null values.
			await RefreshMonitors().ConfigureAwait(false);

			// After ConfigureAwait(false) this may run on a pool thread, so binding and starting
			// the timer must go through the UI thread.
			if (InvokeRequired) {
				Invoke((Action)Bind);
			} else {
				Bind();
			}
		}

		/// <summary>
		/// Binds the grid to the monitors, formats its columns and starts the timer. Mono
		/// generates the columns anew on each binding (.NET keeps those of the same properties),
		/// so they are formatted after each one, also after the link booted again.
		/// </summary>
		private void Bind() {
			_grid.DataSource = _monitors;
			NameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			NameColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			FrequencyDeviationColumn.DefaultCellStyle.Format = "F1";
			_timer.Enabled = true;
		}

		/// <summary>
		/// Sort the rings so that they form a "circle" when concatenated.
		/// </summary>
		internal sealed class TriaLinkRingPhaseDeviationComparer : IComparer<int> {
			private static bool IsOdd(int x) { return x % 2 == 0; }

			public int Compare(int x, int y) {
				bool xIsOdd = IsOdd(x);
				bool yIsOdd = IsOdd(y);
				var result = xIsOdd == yIsOdd ? -x.CompareTo(y) : 1;
				if (xIsOdd) {
					result = -result;
				}
				return result;
			}
		}

		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (_link != null) {
					_link.Booting -= OnLinkBooting;
					_link.Booted -= OnLinkBooted;
				}
				components?.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			var buttonReset = new System.Windows.Forms.Button();
			var cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			_grid = new PerfectDataGridView();
			_timer = new System.Windows.Forms.Timer(components);
			((System.ComponentModel.ISupportInitialize)(_grid)).BeginInit();
			SuspendLayout();
			// 
			// buttonReset
			// 
			buttonReset.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			buttonReset.Location = new System.Drawing.Point(393, 250);
			buttonReset.Name = "buttonReset";
			buttonReset.Size = new System.Drawing.Size(75, 23);
			buttonReset.TabIndex = 1;
			buttonReset.Text = "&Reset";
			buttonReset.UseVisualStyleBackColor = true;
			buttonReset.Click += OnButtonResetClick;
			// 
			// _grid
			// 
			_grid.AllowUserToAddRows = false;
			_grid.AllowUserToDeleteRows = false;
			_grid.AllowUserToResizeColumns = false;
			_grid.AllowUserToResizeRows = false;
			_grid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			_grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			_grid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
			_grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			_grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
			_grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
			_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			cellStyle.NullValue = "n/a";
			_grid.DefaultCellStyle.ApplyStyle(cellStyle);
			_grid.Location = new System.Drawing.Point(3, 3);
			_grid.Name = "_grid";
			_grid.ReadOnly = true;
			_grid.RowHeadersVisible = false;
			_grid.Size = new System.Drawing.Size(465, 241);
			_grid.TabIndex = 0;
			_grid.CellFormatting += OnCellFormatting;
			// 
			// timer
			// 
			_timer.Tick += OnTimerTick;
			// 
			// TriaLinkMonitor
			// 
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			Controls.Add(buttonReset);
			Controls.Add(_grid);
			Name = "TriaLinkMonitor";
			Size = new System.Drawing.Size(471, 276);
			((System.ComponentModel.ISupportInitialize)(_grid)).EndInit();
			ResumeLayout(false);
		}

		#endregion

		#region Grid

		// Found by their property: Mono names the generated columns after the display name ("Station", "PPM").
		private DataGridViewColumn NameColumn { get { return _grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DataPropertyName == "Name"); } }
		private DataGridViewColumn FrequencyDeviationColumn { get { return _grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DataPropertyName == "FrequencyDeviation"); } }

		#endregion

		public async Task AssignLink(TamLink link) {
			_link = link;
			_link.Booting += OnLinkBooting;
			_link.Booted += OnLinkBooted;

			await CreateMonitors().ConfigureAwait(true);
		}

		private void OnLinkBooting(object sender, BootingEventArgs e) {
			// Polling stops while the link boots, unless the boot is cancelled. OnLinkBooted
			// rebuilds the monitors and starts the timer again.
			_timer.Enabled = e.Cancel;
		}

		private async void OnLinkBooted(object sender, BootedEventArgs e) {
			await CreateMonitors().ConfigureAwait(false);
		}

		/// <summary>
		/// Refresh all monitors concurrently.
		/// </summary>
		private async Task RefreshMonitors() {
			if (!await Task.Run(() => _link.IsClosed).ConfigureAwait(false)) {
				return;
			}
			string message;
			bool error;
			try {
				var results = await Task.WhenAll(
					from sm in _monitors
					select Task.Run(sm.Refresh)).NoSwallow().Execute<TamException>().ConfigureAwait(false);
				// A result with a null message has nothing to report. The log entry is an error if
				// any reporting monitor flags one, otherwise a warning.
				var validResults = results.Where(m => m.Item1 != null).ToArray();
				message = string.Join("; ", validResults.Select(m => m.Item1));
				error = validResults.Any(m => m.Item2);
			} catch (AggregateException aex) {
				// Timeouts alone are expected while stations are slow and are not logged.
				if (aex.InnerExceptions.Any(inner => !(inner is TimeoutException))) {
					Log.Complain("TriaLinkMonitor:", aex);
				}
				message = string.Empty;
				error = false;
			}
			if (message.Length > 0) {
				message = "TriaLinkMonitor: " + message;
				if (error) {
					Log.Complain(message);
				} else {
					Log.Warn(message);
				}
			}
		}

		/// <summary>
		/// Refresh the monitors when the timer ticks.
		/// Refresh up to once per tick.
		/// </summary>
		private async void OnTimerTick(object sender, EventArgs e) {
			// Ticks keep firing while an earlier async refresh is still awaited, so this flag lets
			// only one run at a time. It is only touched on the UI thread.
			if (_refreshing) {
				return;
			}
			_refreshing = true;
			// ConfigureAwait(true) brings control back to the UI thread, which the grid calls
			// below need.
			await RefreshMonitors().ConfigureAwait(true);
			var nameColumn = NameColumn;
			if (nameColumn != null) {
				_grid.AutoResizeColumn(nameColumn.Index);
				_grid.Invalidate();
			}
			_refreshing = false;
		}

		/// <summary>
		/// Reset all monitors.
		/// </summary>
		private async void OnButtonResetClick(object sender, EventArgs e) {
			try {
				await Task.WhenAll(
					from sm in _monitors
					select Task.Run(sm.Reset)).NoSwallow<TamException>().ConfigureAwait(false);
			} catch (AggregateException aex) {
				FormsExtensions.ShowFailure(this, "Resetting Counters", aex, false, false);
			}
		}

		/// <summary>
		/// Set row background to warning if there were CRC errors.
		/// </summary>
		private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			// Mono shows a missing value as an empty text, whatever the NullValue of the cell style.
			if (e.Value == null) {
				e.Value = _grid.DefaultCellStyle.NullValue;
				e.FormattingApplied = true;
			}
			// The grid is bound directly to _monitors, so a row index is also an index into that
			// array.
			if (e.RowIndex < 0) {
				return;
			}
			var monitor = _monitors[e.RowIndex];
			var row = _grid.Rows[e.RowIndex];
			switch (monitor.CounterState) {
				case StationHealthCounterState.Normal:
					// CellFormatting fires for every cell, so the style is assigned only when it
					// changes, not on each call.
					if (row.HasDefaultCellStyle) {
						row.DefaultCellStyle = null;
					}
					break;
				case StationHealthCounterState.Error:
					// Receive errors get the warning colour. Every other state gets the error
					// colour.
					if (!ReferenceEquals(row.DefaultCellStyle, WarningStyle)) {
						row.DefaultCellStyle = WarningStyle;
					}
					break;
				default:
					if (!ReferenceEquals(row.DefaultCellStyle, ErrorStyle)) {
						row.DefaultCellStyle = ErrorStyle;
					}
					break;
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Melbenex.Collections;
using Melbenex.Diagnostics;
using Melbenex.Tam.Diagnostics;
using Melbenex.Tam.UI.Properties;
using Melbenex.Threading;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.UI {
	/// <summary>
	/// A panel for monitoring the health of TriaLink.
	/// </summary>
	internal sealed class LinkHealthMonitor : UserControl {
		private TamLink? _link;
		private StationMonitor[]? _monitors;
		private bool _refreshing;

		private DataGridViewColumn NameColumn => _grid.Columns["Name"];
		private DataGridViewColumn FrequencyDeviationColumn => _grid.Columns["FrequencyDeviation"];

		public LinkHealthMonitor() {
			InitializeComponent();
			_timer.Interval = (int)Settings.Instance.RefreshPeriod.TotalMilliseconds;
		}

		private async Task RefreshMonitors() {
			if (await Task.Run(() => _link!.IsClosed).ConfigureAwait(false)) {
				string message;
				bool error;
				try {
					///////////
					// the complains propagate to an AggregateException
					// https://stackoverflow.com/questions/5901679/tasks-within-tasks-unhandled-exceptions
					// https://stackoverflow.com/questions/7443816/tasks-and-exception-handling
					///////////

					var messages = await Task.WhenAll(from sm in _monitors!
						select Task.Run(new Func<Tuple<string?, bool>>(sm.Refresh))
					).NoSwallow().Execute<TamException>().ConfigureAwait(false);

					var actualMessages = messages.Where(m => m.Item1 is not null).ToArray();

					message = string.Join("; ", from m in actualMessages select m.Item1!);
					error = actualMessages.Any(m => m.Item2 /* escalate */);
				} catch (AggregateException exception) {
					if (exception.InnerExceptions.Any(inner => inner is not TimeoutException)) Log.Complain("LinkHealthMonitor:", exception);
					message = string.Empty;
					error = false;
				}

				if (message.Length > 0) {
					const string Prefix = "LinkHealthMonitor: ";
					if (error) Log.Complain(Prefix + message);
					else Log.Warn(Prefix + message);
				}
			}
		}

		void OnLinkBooting(object sender, BootingEventArgs e) {
			_timer.Enabled = e.Cancel;
		}

		async void OnLinkBooted(object? sender, BootedEventArgs e) {
			await CreateMonitors().ConfigureAwait(false);
		}

		async void OnTimerTick(object? sender, EventArgs e) {
			if (!_refreshing) {
				_refreshing = true;

				await RefreshMonitors().ConfigureAwait(true);

				var nameColumn = NameColumn;
				if (nameColumn is not null) {
					_grid.AutoResizeColumn(nameColumn.Index);
					_grid.Invalidate();
				}

				_refreshing = false;
			}
		}

		private static readonly DataGridViewCellStyle WarningStyle = new DataGridViewCellStyle() { BackColor = TamRegisterView.ModifiedColor };
		private static readonly DataGridViewCellStyle ErrorStyle = new DataGridViewCellStyle() { BackColor = Color.OrangeRed };

		async void OnButtonResetClick(object? sender, EventArgs e) {
			try {
				await Task.WhenAll(from sm in _monitors! select Task.Run(new Action(sm.Reset))).NoSwallow<TamException>().ConfigureAwait(false);
			} catch (AggregateException exception) {
				this.ShowFailure("Resetting Counters", exception, false, false);
			}
		}

		void OnCellFormatting(object? sender, DataGridViewCellFormattingEventArgs e) {
			if (e.RowIndex < 0) return;
			var station = _monitors![e.RowIndex];
			var row = _grid.Rows[e.RowIndex];
			switch (station.CounterState) {
			case StationHealthCounterState.Normal:
				if (row.HasDefaultCellStyle) row.DefaultCellStyle = null;
				break;
			case StationHealthCounterState.Error:
				if (row.DefaultCellStyle != WarningStyle) row.DefaultCellStyle = WarningStyle;
				break;
			default:
				if (row.DefaultCellStyle != ErrorStyle) row.DefaultCellStyle = ErrorStyle;
				break;
			}
		}

		internal sealed class TriaLinkRingPhaseDeviationComparer : IComparer<int> {
			/// <summary>
			/// Indicates whether the argument is even.
			/// </summary>
			/// <param name="x">The value to test.</param>
			/// <returns>
			/// Returns <see langword="true"/> when x is even.
			/// </returns>
			static bool IsOdd(int x) => x % 2 == 0;

			/// <summary>
			/// Compares two integers interleaving odd and even values by
			/// magnitude.
			/// </summary>
			/// <param name="x">The first argument to compare.</param>
			/// <param name="y">The scond argument to compare.</param>
			/// <returns>
			/// Returns a positive value when x is ahead of y.
			/// </returns>
			public int Compare(int x, int y) {
				bool xOdd = IsOdd(x);
				bool yOdd = IsOdd(y);

				int result = xOdd == yOdd ? -x.CompareTo(y) : 1;

				// Circumgate the odd stations for better locality in grid.
				if (xOdd)
					result = -result;
				return result;
			}
		}

		async Task CreateMonitors() {
			_monitors = (from m in ( // Construct which stations to monitor, for stations on TriaLink and station where adapter is plugged in.
				from station in _link!
				select StationMonitor.Create(station)).Concat(StationMonitor.Create(_link.Adapter))
				where m is not null
				orderby m.PhaseDeviation descending
				select m).Select((m, i) => new { m, i }) // Number stations in order.
			.OrderBy(m => m.i, new TriaLinkRingPhaseDeviationComparer()) // Restore ring link order.
			.Select(m => m.m).ToArray();

			await RefreshMonitors().ConfigureAwait(false);

			if (InvokeRequired) {
				BeginInvoke(new Action(DisplayMonitors));
			} else {
				DisplayMonitors();
			}
		}

		public async Task AssignLink(TamLink link) {
			_link = link;
			_link.Booting += OnLinkBooting;
			_link.Booted += OnLinkBooted;
			await CreateMonitors().ConfigureAwait(true);
			NameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			NameColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			FrequencyDeviationColumn.DefaultCellStyle.Format = "F1";
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				_link!.Booting -= OnLinkBooting;
				_link.Booted -= OnLinkBooted;
				components?.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;

		private PerfectDataGridView _grid;
		private System.Windows.Forms.Timer _timer;

		private void DisplayMonitors() {
			_grid.DataSource = _monitors;
			_timer.Enabled = true;
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this._grid = new Melbenex.Windows.Forms.PerfectDataGridView();
			this._timer = new System.Windows.Forms.Timer(this.components);
			var buttonReset = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonReset
			// 
			buttonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
			this._grid.AllowUserToAddRows = false;
			this._grid.AllowUserToDeleteRows = false;
			this._grid.AllowUserToResizeColumns = false;
			this._grid.AllowUserToResizeRows = false;
			this._grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this._grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this._grid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
			this._grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
			this._grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
			this._grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.NullValue = "n/a";
			this._grid.DefaultCellStyle.ApplyStyle(dataGridViewCellStyle1);
			this._grid.Location = new System.Drawing.Point(3, 3);
			this._grid.Name = "_grid";
			this._grid.ReadOnly = true;
			this._grid.RowHeadersVisible = false;
			this._grid.Size = new System.Drawing.Size(465, 241);
			this._grid.TabIndex = 0;
			this._grid.CellFormatting += OnCellFormatting;
			// 
			// _timer
			// 
			this._timer.Tick += OnTimerTick;
			// 
			// LinkHealthMonitor
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(buttonReset);
			this.Controls.Add(this._grid);
			this.Name = "LinkHealthMonitor";
			this.Size = new System.Drawing.Size(471, 276);
			((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}

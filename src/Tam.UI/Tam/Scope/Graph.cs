/*
 * Runs scope capture for a GraphControl owner and feeds the acquired samples into its plots. Plot
 * colors are borrowed from a reserve keyed by unit and handed back when a plot is disposed. When
 * the first hot plot is added, its link and adapter are watched, so a boot, reset or link disposal
 * stops capture and clears all plots. StartCapture creates a nested Acquisition that repeatedly
 * requests takes asynchronously, plots each take through Plot, and disposes itself when done or
 * stopped. StopCapture escalates Stop to StopImmediately, and configurations are auto-saved to,
 * and auto-loaded from, a folder in each workspace.
 */
using Melbenex.Acquisitions;
using Melbenex.Collections;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Tam.Acquisitions;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;
using Melbenex.Telemetry;
using Melbenex.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NationalInstruments.UI;
using Action = System.Action;

namespace Melbenex.Tam.Scope {

	[DefaultProperty("Downsampling")]
	sealed class Graph : Component {
		/// <summary>
		/// Starting value of SamplingTime, which the setter later pushes onto every hot plot.
		/// </summary>
		internal static readonly TimeSpan DefaultSamplingTime = TimeSpan.FromMilliseconds(1);
		const string AutoSaveConfigurationPrincipalFolderName = "AutoSave";
		const int AutoSaveConfigurationMaxFileCount = 20;
		/// <summary>
		/// Used in two ways: as seconds for the initial RollingBoundary, and as a factor on the
		/// time-axis interval when StopCapture arms the stop timer.
		/// </summary>
		const double DefaultRollingBoundary = 1.2;

		/// <summary>
		/// 416666 ticks of 100 ns each is about 41.7 ms. This is the initial RefreshTime.
		/// </summary>
		static readonly TimeSpan DefaultRefreshTime = TimeSpan.FromTicks(416666);

		/// <summary>
		/// Holds colors under unit keys. AutoFormatPlot borrows from it using the plot's unit, or
		/// an empty string when the unit is null. OnPlotDisposed passes the color back.
		/// </summary>
		readonly GenerationalLibrary<Color> _plotColorReserve = new GenerationalLibrary<Color>();

		GraphSourceBehavior _sourceBehavior;

		bool _scopeCharting;
		bool _autoSaveEnabled;
		bool _workspaceChanging;
		TimeSpan _defaultSamplingTime = DefaultSamplingTime;
		StopCommand _stopCommand;

		/// <summary>
		/// Static, so the count-mismatch warning in Plot is logged once per process across all
		/// Graph instances.
		/// </summary>
		static bool _variableCountInconsistencyLogged;
		private System.Windows.Forms.Timer _stopTimer;
		System.ComponentModel.IContainer _components;

		public GraphStreamingProperties StreamingProperties { get; } = new GraphStreamingProperties();

		bool AutoSaveConfigurationSupported => _sourceBehavior.IsRealTime;

		/// <summary>
		/// Is "AutoSave" when the workspace file is the default file in the workspace path.
		/// Otherwise the workspace file name without extension is appended, so a workspace file
		/// "Bench.xml" gives "AutoSave.Bench".
		/// </summary>
		static string AutoSaveConfigurationFolderName {
			get {
				var name = AutoSaveConfigurationPrincipalFolderName;
				var workspace = Workspace.Current;
				var workspaceFile = workspace.WorkspaceFile;
				if (!Melbenex.IO.PathTools.ArePathsEqual(workspaceFile, Path.Combine(workspace.WorkspacePath, Workspace.DefaultWorkspaceFileName)))
					name += "." + Path.GetFileNameWithoutExtension(workspaceFile);
				return name;
			}
		}

		/// <summary>
		/// Saves a new timestamped file, then compares it with the snapshot taken before the save.
		/// A copy identical to the newest earlier file is deleted. Otherwise, when the snapshot
		/// already held 20 or more files, the oldest is deleted. For example, with 20 files and a
		/// changed configuration, one file is added and the oldest removed, leaving 20.
		/// </summary>
		void AutoSaveConfigurationCore() {
			var extension = ".TAMsco";
			var directory = Path.Combine(Workspace.Current.ConfigurationPath, AutoSaveConfigurationFolderName);
			if (!Directory.Exists(directory))
				Directory.CreateDirectory(directory);

			// The snapshot is taken before saving, so it never contains the new file. It is
			// ordered oldest first.
			var fileInfos =
				Directory.EnumerateFiles(directory, "*" + extension)
				.Select(fileName => new FileInfo(fileName))
				.OrderBy(file => file.LastWriteTime)
				.ToArray();
			var lastConfig = fileInfos.LastOrDefault();
			var firstConfig = fileInfos.FirstOrDefault();

			var savedConfigCount = fileInfos.Length;
			var configName = Path.Combine(directory, Workspace.AddDateTime("auto-saved") + extension);
			Owner.SaveConfiguration(configName, true, true);
			var savedConfig = new FileInfo(configName);

			// Cleanup is skipped when there were no earlier files, or when the saved path equals
			// the oldest or the newest file in the snapshot, because then the save wrote over an
			// existing file.
			if ((savedConfigCount > 0) && (savedConfig.FullName != firstConfig.FullName) && (lastConfig.FullName != savedConfig.FullName)) {
				// The cheap length check runs first, so the files are only read line by line when
				// their sizes match.
				var sameConfig =
					(savedConfig.Length == lastConfig.Length) &&
					File.ReadLines(configName).SequenceEqual(File.ReadLines(lastConfig.FullName));

				if (sameConfig)
					File.Delete(configName);
				else if (savedConfigCount >= AutoSaveConfigurationMaxFileCount)
					firstConfig.Delete();
			}
		}

		/// <summary>
		/// The setting is only touched for real-time source behaviors. OnPlotsChanged calls this
		/// when the first hot plot is added.
		/// </summary>
		void EnableAutoLoad() {
			if (AutoSaveConfigurationSupported)
				UI.Properties.Settings.Instance.ScopeAutoLoadEnabled = true;
		}

		internal void DisableAutoLoad() {
			if (AutoSaveConfigurationSupported)
				UI.Properties.Settings.Instance.ScopeAutoLoadEnabled = false;
		}

		/// <summary>
		/// Runs only when there is at least one plot. IO, access and configuration failures are
		/// logged and swallowed, and any other exception propagates.
		/// </summary>
		internal void AutoSaveConfiguration() {
			if (Owner.Plots.Count > 0 && AutoSaveConfigurationSupported) {
				try {
					AutoSaveConfigurationCore();
				} catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException || exception is ConfigurationException) {
					Log.Complain("Auto-Save failed.", exception);
				}
			}
		}

		/// <summary>
		/// Loads the newest auto-saved file by last write time, and only into an empty graph with
		/// the setting enabled. Enumeration errors are logged. Configuration errors from loading
		/// end the method silently.
		/// </summary>
		internal void AutoLoad() {
			if (Owner.Plots.Count == 0 && UI.Properties.Settings.Instance.ScopeAutoLoadEnabled) {
				var extension = ".TAMsco";
				var directory = Path.Combine(Workspace.Current.ConfigurationPath, AutoSaveConfigurationFolderName);
				if (Directory.Exists(directory)) {
					FileInfo savedConfig;
					try {
						savedConfig =
							Directory.EnumerateFiles(directory, "*" + extension)
							.Select(fileName => new FileInfo(fileName))
							.OrderByDescending(file => file.LastWriteTime)
							.FirstOrDefault();
					} catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException) {
						Log.Complain("Auto-Load failed.", exception);
						return;
					}
					if (savedConfig != null) {
						try {
							Deserializer<Scope.Configuration.TamScope>.Load(savedConfig.FullName, this.Owner);
						} catch (ConfigurationException) {
							return;
						}
					}
				}
			}
		}

		public event EventHandler<RunningStateChangedEventArgs> RunningStateChanged;
		public event EventHandler<StopCommandChangedEventArgs> StopCommandChanged;
		public event EventHandler SourceBehaviorChanged;
		public event EventHandler<GapEventArgs> GapDetected;
		public event EventHandler ScopeChartingChanged;
		public event EventHandler AutoSaveEnabledChanged;

		/// <summary>
		/// Registers this component with the container before anything else, and subscribes to
		/// workspace events that Dispose later removes.
		/// </summary>
		public Graph(GraphControl owner, IContainer container) {
			if (container == null)
				throw new ArgumentNullException(nameof(container));
			InitializeComponent();
			container.Add(this);
			Owner = owner ?? throw new ArgumentNullException(nameof(owner));
			owner.PlotsChanged += OnPlotsChanged;
			RefreshTime = DefaultRefreshTime;
			RollingBoundary = TimeSpan.FromSeconds(DefaultRollingBoundary);
			_sourceBehavior = new GraphTopologySourceBehavior(this);
			_plotColorReserve.AddRange(
				Color.FromArgb(000, 000, 000),  // black
				Color.FromArgb(230, 159, 000),  // orange
				Color.FromArgb(210, 200, 058),  // yellow
				Color.FromArgb(161, 161, 161)   // bright gray
				);
			_plotColorReserve.AddRange("A",
				Color.FromArgb(213, 094, 000),  // vermillion
				Color.FromArgb(204, 121, 167),  // reddish purple
				Color.FromArgb(122, 054, 000),  // brown
				Color.FromArgb(124, 000, 069)   // dark reddish purple
				);
			_plotColorReserve.AddRange("V",
				Color.FromArgb(000, 114, 178),  // blue
				Color.FromArgb(086, 180, 233),  // sky blue
				Color.FromArgb(044, 091, 118)   // sky blue dark
				);
			_plotColorReserve.AddRange("u",
				Color.FromArgb(000, 158, 115),  // bluish green
				Color.FromArgb(000, 121, 088),  // bluish green dark
				Color.FromArgb(000, 228, 166)   // bluish green bright
				);

			Workspace.Changing += OnWorkspaceChanging;
			Workspace.Changed += OnWorkspaceChanged;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				_components?.Dispose();

				// Plots are cleared and disposed while OnPlotDisposed is still subscribed on them,
				// so their borrowed colors return to the reserve.
				ClearAllPlots();

				Owner.PlotsChanged -= OnPlotsChanged;
				_sourceBehavior.Dispose();

				Workspace.Changing -= OnWorkspaceChanging;
				Workspace.Changed -= OnWorkspaceChanged;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Taken from the first hot plot, and null when the graph has none.
		/// </summary>
		internal TamLink Link => Owner.Plots.OfType<HotPlot>().FirstOrDefault()?.Register.Station.Link;

		internal ITamClock Clock {
			get;
			set;
		}

		internal ICollection<string> PlotNames =>
			Owner.Plots.OfType<Plot>().Select(plot => plot.Identity.DisplayName).ToArray();

		internal RunningState State {
			get;
			private set;
		}

		internal StopCommand StopCommand {
			get => _stopCommand;
			set {
				if (value != _stopCommand) {
					_stopCommand = value;
					StopCommandChanged?.Invoke(this, new StopCommandChangedEventArgs(value));
				}
			}
		}

		/// <summary>
		/// The window span is the axis maximum when the trigger is active and the axis interval
		/// otherwise, multiplied by the axis scale to give seconds. For example, interval 2 and
		/// scale 1 give 2 s, which is above the 1.2 s default boundary, so the graph is rolling.
		/// </summary>
		internal bool IsRolling {
			get {
				if (_sourceBehavior.RollingEnabled && !Owner.IsDisposed) {
					var timeAxis = Owner.TimeAxis;
					var range = timeAxis.Range;
					var triggerActive = Owner.Trigger.Active;
					var windowSpanSeconds = (triggerActive ? range.Maximum : range.Interval) * timeAxis.Scale;
					return windowSpanSeconds > RollingBoundary.TotalSeconds;
				}
				else
					return false;
			}
		}

		/// <summary>
		/// With an active trigger, the history is the axis span before zero. An axis minimum of
		/// -0.5 gives the duration of 0.5 axis units. A positive minimum is clamped to zero.
		/// </summary>
		internal TimeSpan History {
			get {
				if (Owner.Trigger.Active) {
					var timeAxis = Owner.TimeAxis;
					var history = timeAxis.GetDuration(-timeAxis.Range.Minimum);
					if (history < TimeSpan.Zero)
						history = TimeSpan.Zero;
					return history;
				}
				else
					return TimeSpan.Zero;
			}
		}

		internal GraphSourceBehavior SourceBehavior {
			get => _sourceBehavior;
			set {
				if (value == null)
					throw new ArgumentNullException(nameof(value));
				if (value != _sourceBehavior) {
					_sourceBehavior = value;
					SourceBehaviorChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Plots that are not hot plots are always included. Hot plots are left out only when
		/// muted.
		/// </summary>
		public IEnumerable<Plot> ActivePlots {
			get {
				return Owner.Plots.OfType<Plot>().Where(plot => (plot as HotPlot)?.IsMuted != true);
			}
		}

		public TimeSpan RefreshTime { get; set; }
		public TimeSpan RollingBoundary { get; set; }

		public bool ScopeCharting {
			get => _scopeCharting;
			set {
				if (value != _scopeCharting) {
					_scopeCharting = value;
					ScopeChartingChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		public bool AutoSaveEnabled {
			get => _autoSaveEnabled;
			set {
				if (value != _autoSaveEnabled) {
					_autoSaveEnabled = value;
					AutoSaveEnabledChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The getter returns the last value set. The setter also overwrites the sampling time of
		/// every hot plot currently present.
		/// </summary>
		public TimeSpan SamplingTime {
			get => _defaultSamplingTime;
			set {
				_defaultSamplingTime = value;
				foreach (var plot in Owner.Plots.OfType<HotPlot>())
					plot.SamplingTime = value;
			}
		}

		public GraphControl Owner { get; }

		private void InitializeComponent() {
			this._components = new System.ComponentModel.Container();
			this._stopTimer = new System.Windows.Forms.Timer(this._components);
			this._stopTimer.Tick += this.OnStopTimerElapsed;
		}

		/// <summary>
		/// Color.Empty means nothing could be borrowed. The plot then keeps its own color and gets
		/// no Disposed handler, so nothing is passed back for it.
		/// </summary>
		void AutoFormatPlot(Plot plot) {
			var color = _plotColorReserve.Borrow(plot.Variable.Info.Unit ?? "");
			if (color != Color.Empty) {
				plot.OriginalColor = color;
				plot.Disposed += OnPlotDisposed;
			}
		}

		void OnPlotDisposed(object sender, EventArgs e) {
			var plot = (Plot)sender;
			if (plot.OriginalColor != Color.Empty) {
				_plotColorReserve.PassBack(plot.OriginalColor);
				plot.Disposed -= OnPlotDisposed;
			}
		}

		void OnRunningStateChanged(RunningStateChangedEventArgs e) {
			State = e.State;
			RunningStateChanged?.Invoke(this, e);
			if (e.State == RunningState.Stopped)
				this._stopTimer.Enabled = false;
		}

		/// <summary>
		/// The link comes from the plot being added or removed. Its events are subscribed when a
		/// hot-plot add leaves exactly one plot, and unsubscribed when a hot-plot change leaves
		/// none. Non-hot elements reset Clock unless the action is a removal.
		/// </summary>
		void OnPlotsChanged(object sender, CollectionChangeEventArgs e) {
			if (e.Element is HotPlot plot) {
				var link = plot.Register.Device.Station.Link;
				var count = Owner.Plots.Count;
				if (count == 0) {
					link.Booting -= OnLinkBooting;
					link.Booted -= OnLinkBooted;
					link.Adapter.Resetting -= OnAdapterResetting;
					link.Adapter.ResetCompleted -= OnAdapterResetCompleted;
					link.Disposed -= OnLinkDisposed;
				}
				else if (count == 1 && e.Action == CollectionChangeAction.Add) {
					link.Booting += OnLinkBooting;
					link.Booted += OnLinkBooted;
					link.Adapter.Resetting += OnAdapterResetting;
					link.Adapter.ResetCompleted += OnAdapterResetCompleted;
					link.Disposed += OnLinkDisposed;
					EnableAutoLoad();
				}
			}
			else if (e.Action != CollectionChangeAction.Remove)
				Clock = null;
		}

		/// <summary>
		/// If capture is running, waits until Stopped is reported, then auto-saves. State is
		/// checked again after subscribing, so a stop that happens in between is not missed. A
		/// non-UI caller blocks on the event. On the UI thread, messages are pumped every 10 ms so
		/// queued UI work keeps running while waiting.
		/// </summary>
		void ShutDown() {
			if (State != RunningState.Stopped) {
				using (var stoppedSignal = new ManualResetEvent(false)) {
					void OnRunningStateChanged(object s, RunningStateChangedEventArgs a) {
						if (a.State == RunningState.Stopped)
							stoppedSignal.Set();
					}
					try {
						RunningStateChanged += OnRunningStateChanged;
						if (State != RunningState.Stopped) {
							StopCapture(true);
							if (Owner.InvokeRequired)
								stoppedSignal.WaitOne();
							else {
								while (!stoppedSignal.WaitOne(10))
									Application.DoEvents();
							}
						}
					} finally {
						RunningStateChanged -= OnRunningStateChanged;
					}
				}
			}

			// The auto-save is marshalled to the UI thread, and is skipped while a workspace
			// change is in progress.
			if (!_workspaceChanging && !Owner.IsDisposed) {
				if (Owner.InvokeRequired)
					Owner.Invoke(new Action(AutoSaveConfiguration));
				else
					AutoSaveConfiguration();
			}
		}

		/// <summary>
		/// ShutDown runs before the flag is set, so its auto-save still targets the old workspace.
		/// The flag suppresses later auto-saves until OnWorkspaceChanged clears it.
		/// </summary>
		void OnWorkspaceChanging(object sender, WorkspaceChangingEventArgs e) {
			if (!e.Cancel) {
				ShutDown();
				_workspaceChanging = true;
			}
		}

		void OnWorkspaceChanged(object sender, WorkspaceEventArgs e) {
			_workspaceChanging = false;
		}

		void OnBeforeSystemChange(System.ComponentModel.CancelEventArgs e) {
			if (!e.Cancel)
				ShutDown();
		}

		/// <summary>
		/// Re-enters itself through BeginInvoke when called off the UI thread, so ClearAllPlots
		/// always runs on the owner's thread.
		/// </summary>
		void OnAfterSystemChange() {
			if (Owner.InvokeRequired)
				Owner.BeginInvoke(new Action(OnAfterSystemChange));
			else
				ClearAllPlots();
		}

		void OnAdapterResetting(object sender, ResettingEventArgs e) {
			OnBeforeSystemChange(e);
		}

		void OnLinkBooting(object sender, BootingEventArgs e) {
			OnBeforeSystemChange(e);
		}

		void OnAdapterResetCompleted(object sender, ResetCompletedEventArgs e) {
			OnAfterSystemChange();
		}

		void OnLinkBooted(object sender, BootedEventArgs e) {
			OnAfterSystemChange();
		}

		/// <summary>
		/// Runs both halves of a system change back to back, with a fresh, uncancelled argument.
		/// </summary>
		void OnLinkDisposed(object sender, System.EventArgs e) {
			OnBeforeSystemChange(new CancelEventArgs());
			OnAfterSystemChange();
		}

		void OnGap(double firstLostValue, double lastLostValue) {
			GapDetected?.Invoke(this, new GapEventArgs(firstLostValue, lastLostValue));
		}

		/// <summary>
		/// Copies each dated segment of the variable into the plot and returns true once the window
		/// up to end is filled. plot.NextTime tracks where the next sample belongs. A segment
		/// starting later than NextTime is a gap. Otherwise the samples are appended as droplets.
		/// </summary>
		bool Plot(DateTime origin, DateTime end, Plot plot, IVariable<double> variable) {
			if (Owner.IsDisposed)
				return false;

			var charting = CheckStripCharting();
			var done = false;
			var samplingTime = variable.SamplingTime;

			// Work with all segments that are not yet plotted.
			foreach (var segment in variable.Segments) {
				var startTime = segment.StartTime;
				if (startTime != default(DateTime)) {

					// Copy data samples from the variable into a local array.
					var samples = new double[segment.Count];
					var valueCount = 0;
					foreach (var sample in segment) {
						if (valueCount >= samples.Length) {
							if (!_variableCountInconsistencyLogged) {
								Log.Warn(
									"Variable delivers {0} instead of the advertised {1} values.",
									segment.Count(),
									samples.Length);
								_variableCountInconsistencyLogged = true;
							}
							break;
						}
						var value = sample;
						samples[valueCount++] = value;
						if (double.IsNaN(value) || double.IsNegativeInfinity(value) || double.IsPositiveInfinity(value))
							plot.ProcessSpecialValues = true;
					}

					if (samples.Length > 0) {
						int downsampledCount;
						if (charting)
							downsampledCount = samples.Length;
						else {
							// Outside charting, the count is the number of sample periods still
							// missing up to end. For example, 10 ms left at a 1 ms sampling time
							// gives 10. It is at least 1.
							downsampledCount = Math.Max(1, (int)Math.Round((double)(end - plot.NextTime).Ticks / samplingTime.Ticks));
						}

						// Plot droplets or gap.
						var overlap = startTime - plot.NextTime;
						if (overlap > TimeSpan.Zero) {
							// Gap.
							if (_stopCommand == StopCommand.None) {
								var timeAxis = plot.XAxis;
								var timeScale = 1 / timeAxis.Scale;
								// Start of the segment minus one period, relative to origin,
								// converted to axis units. For example, 0.5 s after origin at 1 ms
								// sampling gives 0.499 s, which becomes 499 with an axis scale of
								// 0.001.
								var lastLostTime = (startTime - samplingTime - origin).TotalSeconds * timeScale;
								double plotTime;
								if (charting)
									plotTime = lastLostTime;
								else {
									var range = timeAxis.Range;
									plotTime = Math.Min(lastLostTime, range.Maximum);
								}
								OnGap((plot.NextTime - origin).TotalSeconds * timeScale, plotTime);
							}

							// Samples lost in the gap no longer need room in the window. For
							// example, 10 missing minus a 3 ms gap at 1 ms leaves 7.
							if (!charting)
								downsampledCount -= (int)(overlap.Ticks / samplingTime.Ticks);

							if (downsampledCount > 0)
								plot.ProcessGap(samples, downsampledCount, overlap);
						}
						else {
							// Droplets.
							plot.PlotAppend(samples, 0, Math.Min(downsampledCount, samples.Length));
						}

						// Advances past this segment, whether or not all of its samples were
						// drawn.
						plot.NextTime = startTime + samplingTime.Multiply(samples.Length);

						if (charting)
							done = end - plot.NextTime <= TimeSpan.Zero;		// Only first segment is relevant in scope charting.
						else if (downsampledCount <= samples.Length) {
							done = true;
							break;												// The first segment is enough to fill the window.
						}
					}
				}
			}
			return done;
		}

		void Acquire() {
			Acquisition.Create(this).Acquire();
		}

		void OnStopTimerElapsed(object sender, EventArgs e) {
			this._stopTimer.Enabled = false;
			this.StopCapture();
		}

		/// <summary>
		/// Strip charting needs scope charting on, a rolling window, auto-save off and no active
		/// trigger. The axis mode is switched to match, and this runs on start, in every Plot call
		/// and after each charting restart.
		/// </summary>
		bool CheckStripCharting() {
			// The time axis mode "strip" cannot be a condition on its own.
			var charting = _scopeCharting && IsRolling && !_autoSaveEnabled && !Owner.Trigger.Active;
			var timeAxis = Owner.TimeAxis;
			var mode = timeAxis.Mode;
			var desiredMode = charting ? AxisMode.StripChart : AxisMode.Fixed;
			if (mode != desiredMode)
				timeAxis.Mode = desiredMode;
			return charting;
		}

		/// <summary>
		/// Zero is rejected explicitly. The checked cast rejects negatives and values above 65535,
		/// and any failure is reported as out of range.
		/// </summary>
		internal static void CheckDownsampling(int value) {
			if (value == 0)
				throw new ArgumentOutOfRangeException(nameof(value), "Downsampling must be real positive");
			try {
				value = checked((ushort)value);
			} catch {
				throw new ArgumentOutOfRangeException(nameof(value), "Downsampling must be a real positive ushort value");
			}
		}

		/// <summary>
		/// The plot is added at once. Trigger and cursors are assigned later on the UI thread, and
		/// only where still empty, so the first plot added becomes their default.
		/// </summary>
		public void AddPlot(Plot result) {
			AutoFormatPlot(result);
			Owner.Plots.Add(result);
			Owner.BeginInvoke(new Action(() => {
				if (Owner.Trigger.Plot == null)
					Owner.Trigger.Plot = result;
				if (Owner.FirstCursor.Plot == null)
					Owner.FirstCursor.Plot = result;
				if (Owner.SecondCursor.Plot == null)
					Owner.SecondCursor.Plot = result;
			}));
		}

		/// <summary>
		/// Started is raised before acquiring so handlers see the running state. If acquisition
		/// fails to start, Stopped is raised and the exception rethrown.
		/// </summary>
		public void StartCapture() {
			StopCommand = StopCommand.None;

			Owner.Trigger.SynchronizeRanges(true, false, true);

			OnRunningStateChanged(new RunningStateChangedEventArgs(RunningState.Started));
			CheckStripCharting();
			try {
				Acquire();
			}
			catch (AcquisitionException) {
				OnRunningStateChanged(new RunningStateChangedEventArgs(RunningState.Stopped));
				throw;
			}
		}

		/// <summary>
		/// A first request on a non-rolling graph sets Stop and arms a timer that calls back here
		/// to escalate. A repeated request, or any request while rolling, sets StopImmediately,
		/// which makes the acquisition dispose itself. The timer interval is the axis interval
		/// times 1.2, clamped to 800–2000 ms. For example, 1000 gives 1200, and 100 gives 800.
		/// </summary>
		public void StopCapture() {
			if (State != RunningState.Stopped) {
				if (_stopCommand == StopCommand.Stop || IsRolling)
					StopCommand = StopCommand.StopImmediately;
				else {
					StopCommand = StopCommand.Stop;
					_stopTimer.Interval = Math.Min(Math.Max((int)(Owner.TimeAxis.Range.Interval * DefaultRollingBoundary), 800), 2000 /* milliseconds */);
					_stopTimer.Enabled = true;
				}
			}
		}

		/// <summary>
		/// The second call escalates a pending Stop to StopImmediately.
		/// </summary>
		public void StopCapture(bool immediately) {
			StopCapture();
			if (immediately)
				StopCapture();
		}

		/// <summary>
		/// Plots are copied, then removed from the collection, and only then disposed.
		/// </summary>
		public void ClearAllPlots() {
			var plots = Owner.Plots;
			var savedPlots = new ArrayList(plots);
			plots.Clear();
			foreach (IDisposable plot in savedPlots)
				plot.Dispose();
		}

		public override string ToString() => "graph";

		/// <summary>
		/// One capture run. Create hooks it to form closing and stop-command changes, and Dispose
		/// unhooks both. The constructor chains the source's acquisition through an optional
		/// streaming wrapper and an optional once-trigger wrapper.
		/// </summary>
		sealed class Acquisition : IDisposable {
			static readonly TimeSpan RollingRefreshTime = TimeSpan.FromSeconds(.25);

			readonly Graph _owner;
			readonly Plot[] _plots;
			readonly Trigger _trigger;
			readonly IAcquisition<IVariable<double>> _acquisition;
			readonly OnceTriggerAcquisition _triggerAcquisition;
			readonly Stream _logStream;

			DateTime _origin, _end;
			TimeSpan _totalDuration, _duration;

			bool _isSubsequentTake;
			bool _done;
			bool _disposed;

			Acquisition(Graph owner) {
				_owner = owner;
				_origin = default(DateTime);
				_end = default(DateTime);
				_trigger = owner.Owner.Trigger;
				var processor = owner.SourceBehavior;
				// Fills _plots in the same order as the acquisition's variables. Entries may be
				// null and are skipped later.
				var acq = processor.GetAcquisition(out _plots);

				if (processor.SupportStreaming)
					try {
						_logStream = _owner.StreamingProperties.CreateStream();
					} catch (AcquisitionException exception) {
						_owner.Owner.ShowFailure("Creating Scope Stream", exception, false, false);
					}

				if (_logStream != null) {
					Analytics.TrackEvent(nameof(Scope), new Dictionary<string, string> { { "Feature", "stream" } });

					var compConfig = Scope.Configuration.TamScope.GetCompanionConfig(owner.StreamingProperties.FilePath);

					try {
						owner.Owner.SaveConfiguration(compConfig, true, false);
					}catch (ConfigurationException error) {
						owner.Owner.ShowFailure("Auto-saving Scope Configuration With Streaming.", error, false, false);
					}

					IVariable<double>[] varsToSerialize = acq.Rename(_plots.Select(plot => plot.Identity)).ToArray();
					// Each notification writes the renamed variables to the stream. The lock is
					// shared with Dispose, so writing and disposing the stream cannot overlap.
					acq = acq.AsNotifying((s, e) => { lock (_logStream) { Protobuf.Serialize(_logStream, varsToSerialize); } });

					var longAcquisition = acq.LongLived();
					longAcquisition.OmitDisable = true;
					longAcquisition.OmitDispose = false;
					acq = longAcquisition;
				}

				if (_trigger.Active) {
					// Wraps the chain so the take keeps the graph's History before the trigger
					// point, and sets the trigger condition on the trigger plot's variable.
					_triggerAcquisition = new OnceTriggerAcquisition(acq, owner.History);
					TriggerVariable.Trigger = _trigger.TriggerInstance.Condition;
					_acquisition = _triggerAcquisition;
				}
				else
					_acquisition = acq;
			}

			public static Acquisition Create(Graph owner) {
				var result = new Acquisition(owner);
				var parentForm = owner.Owner.FindForm();
				parentForm.FormClosing += result.OnFormDisposing;
				owner.StopCommandChanged += result.OnStopCommandChanged;
				return result;
			}

			/// <summary>
			/// Runs once. The disable callback disposes the acquisition and the stream, sets _done,
			/// which releases OnFormDisposing, and only then reports Stop and Stopped.
			/// </summary>
			public void Dispose() {
				if (!_disposed) {
					_disposed = true;
					var parentForm = _owner.Owner.FindForm();
					parentForm.FormClosing -= OnFormDisposing;
					_owner.StopCommandChanged -= OnStopCommandChanged;
					_acquisition.DisableAsync(ex => {
						if (ex != null) {
							_owner.Owner.ShowFailure("Stopping Scope", ex, false, false);
						}
						_acquisition.Dispose();
						if (_logStream != null)
							lock (_logStream) {
								GraphStreamingProperties.DisposeStreamOwner(_logStream);
							}
						_done = true;
						_owner.StopCommand = StopCommand.Stop;
						_owner.OnRunningStateChanged(new RunningStateChangedEventArgs(RunningState.Stopped));
					});
				}
			}

			/// <summary>
			/// Finds the trigger plot's position in _plots and returns the trigger acquisition's
			/// variable at that index.
			/// </summary>
			ITriggerVariable TriggerVariable {
				get {
					int plotIndex;
					for (plotIndex = 0; plotIndex < _plots.Length; ++plotIndex) {
						if (_trigger.Plot == _plots[plotIndex])
							break;
					}
					return _triggerAcquisition[plotIndex];
				}
			}

			/// <summary>
			/// The total duration is the axis interval as a duration plus the largest sampling time
			/// among the plots. For example, 1 s and 1 ms give 1.001 s. Rolling real-time capture
			/// asks for RefreshTime per take, raised to 0.25 s once a plot's history is full. Other
			/// capture asks for the whole window in one take.
			/// </summary>
			void AcquireB() {
				var timeAxis = _owner.Owner.TimeAxis;
				_totalDuration =
					timeAxis.GetDuration(timeAxis.Range.Interval) +
					_plots.Max(plot => plot == null ? TimeSpan.Zero : plot.Variable.SamplingTime);
				if (_owner.IsRolling && _owner.SourceBehavior.IsRealTime) {
					var refreshTime = _owner.RefreshTime;
					if (_plots.Any(plot => plot != null && plot.HistoryCount >= plot.HistoryCapacity)
						&& RollingRefreshTime > refreshTime)
						_duration = RollingRefreshTime;
					else
						_duration = _owner.RefreshTime;
				}
				else
					_duration = _totalDuration;
				// Each completed take starts the next one until AcquireC reports completion, which
				// disposes this acquisition. A take that comes in after the disable callback has
				// marked the acquisition done is dropped, so it cannot follow Stopped with FirstTake.
				_acquisition.AcquireAsync(_duration, (hasMore, ex) => { if (_done) return; if (!AcquireC(hasMore, ex)) AcquireB(); else Dispose(); });
			}

			/// <summary>
			/// Returns true when the run should end. StopImmediately ends it only after the first
			/// take. The first dated take fixes the origin from the earliest start and the axis
			/// minimum times the scale, sets end to start plus the total duration, and raises
			/// FirstTake. Without repeat, the run ends after plotting that take.
			/// </summary>
			bool AcquireC(bool hasMore, AcquisitionException ex) {
				_done |= !hasMore;

				if (ex != null) {
					_owner.StopCommand = StopCommand.Stop;
					_owner.Owner.ShowFailure("Scoping Error", ex, false, false);
				}

				var source = _owner.SourceBehavior;
				if (_owner.StopCommand == StopCommand.StopImmediately && _isSubsequentTake) {
					source.OnPlottingCompleted();
					return true;
				}

				_isSubsequentTake = true;

				int count = Math.Min(_plots.Length, _acquisition.Count);

				// Establish origin of curves with the first curve change in the bunch.
				if (_origin == default(DateTime)) {
					var startTime = _acquisition.Min(var => var.StartTime);
					if (startTime != default(DateTime)) {
						// Calculate the time of the bunch minus the history.
						var timeAxis = _owner.Owner.TimeAxis;
						_origin = startTime - TimeSpan.FromSeconds(
							timeAxis.Range.Minimum * timeAxis.Scale);
						_end = startTime + _totalDuration;

						_owner.OnRunningStateChanged(new RunningStateChangedEventArgs(RunningState.FirstTake));

						_done = !source.RepeatEnabled;
						for (int index = 0; index < count; ++index) {
							var plot = _plots[index];
							if (plot != null) {
								var variable = _acquisition[index];
								if (variable.StartTime != DateTime.MinValue) {
									plot.Prepare(startTime, _end, variable);
									_done |= _owner.Plot(_origin, _end, plot, variable);
								}
							}
						}

						// Plots on the graph that are not part of this run are reset.
						var plotsToReset = _owner.Owner.Plots.OfType<Plot>().Except(_plots);
						foreach (var plot in plotsToReset)
							plot.Reset();
					}
				}
				else {
					for (int index = 0; index < count; ++index) {
						var plot = _plots[index];
						if (plot != null)
							_done |= _owner.Plot(_origin, _end, plot, _acquisition[index]);
					}
				}
				_owner.Owner.Update();

				// Stopping incomplete charting acquisition
				if (_done && _owner._scopeCharting && _owner.StopCommand == StopCommand.None) {
					if (!_owner.IsRolling && _duration < _owner.RefreshTime)
						Thread.Sleep(_owner.RefreshTime - _duration);
					if (_trigger.Active) {
						_triggerAcquisition.Disable();
						((ITrigger)TriggerVariable.Trigger.Target).Reset();
					}
					_done = false;
					if (!_owner.CheckStripCharting()) {
						_origin = default(DateTime);
						_owner.OnRunningStateChanged(new RunningStateChangedEventArgs(RunningState.ChartingReset));
					}
				}

				// The non-short-circuit | makes OnPlottingCompleted run on every take, even when
				// _done is already true.
				return _done | source.OnPlottingCompleted() || _owner.StopCommand != StopCommand.None;
			}

			/// <summary>
			/// Does nothing when a stop command is already set.
			/// </summary>
			public void Acquire() {
				if (_owner.StopCommand == StopCommand.None)
					AcquireB();
			}

			void OnStopCommandChanged(object sender, StopCommandChangedEventArgs args) {
				if (args.Command == StopCommand.StopImmediately)
					Dispose();
			}

			/// <summary>
			/// Unless Windows is shutting down or the close is cancelled, stops immediately and
			/// pumps messages every 20 ms until _done is set, either by AcquireC or by the disable
			/// callback in Dispose.
			/// </summary>
			void OnFormDisposing(object sender, FormClosingEventArgs args) {
				if (args.CloseReason != CloseReason.WindowsShutDown && !args.Cancel) {
					_owner.StopCapture(true);
					while (!_done) {
						// A short sleep keeps the CPU load small together with an acceptable shut-down time.
						Thread.Sleep(20);
						Application.DoEvents();
					}
				}
			}
		}
	}
}

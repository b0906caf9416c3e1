using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Melbenex.Acquisitions;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Tam.UI.Properties;
using Melbenex.UI.Scope.Forms;
using Melbenex.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace Melbenex.Tam.Scope {
	/// <summary>
	/// The waveform graph of the scope: one time axis, value axes, the plots, a trigger and two cursors, and the
	/// <see cref="Scope.Graph"/> that acquires the data of the plots.
	/// </summary>
	sealed class GraphControl : BetterWaveformGraph {
		/// <summary>
		/// The scope configuration a data folder may hold for all data files in it that have no companion
		/// configuration of their own.
		/// </summary>
		internal const string SharedCompanionConfigurationFileName = "Scope.auto." + Configuration.TamScope.ConfigurationFileExtension;

		/// <summary>
		/// The ranges <see cref="ResetZoomPan(bool)"/> returns to once the zoom history is empty.
		/// </summary>
		readonly Dictionary<Axis, Range> _savedRanges = new Dictionary<Axis, Range>();
		readonly IContainer components;
		Trigger _trigger;
		ReferenceCursor _firstCursor;
		RelativeCursor _secondCursor;
		Point _mouseDownLocation;
		SizeF _scalingFactor = new SizeF(1, 1);
		int _imageWidth = 1600;

		/// <summary>
		/// Creates a graph with a time axis, a value axis, the trigger and both cursors.
		/// </summary>
		public GraphControl() {
			components = new Container();
			// The graph comes first: the cursors listen to its running state as soon as they join the control.
			Graph = new Graph(this, components);
			XAxes.Add(new XAxis());
			YAxes.Add(new YAxis());
			_trigger = new Trigger();
			_firstCursor = new ReferenceCursor();
			_secondCursor = new RelativeCursor { Reference = _firstCursor };
			Cursors.AddRange(new XYCursor[] { _trigger, _firstCursor, _secondCursor });
		}

		/// <summary>Raised before <see cref="FirstCursor"/> is replaced.</summary>
		public event EventHandler FirstCursorChanging;

		/// <summary>Raised after <see cref="FirstCursor"/> was replaced.</summary>
		public event EventHandler FirstCursorChanged;

		/// <summary>Raised before <see cref="SecondCursor"/> is replaced.</summary>
		public event EventHandler SecondCursorChanging;

		/// <summary>Raised after <see cref="SecondCursor"/> was replaced.</summary>
		public event EventHandler SecondCursorChanged;

		/// <summary>Raised when the mouse is pressed and released without moving in between.</summary>
		public event MouseEventHandler SimpleClick;

		/// <summary>The acquisition model of this graph.</summary>
		internal Graph Graph { get; }

		/// <summary>The time axis: the first x axis.</summary>
		internal XAxis TimeAxis => XAxes.OfType<XAxis>().FirstOrDefault();

		/// <summary>The trigger of the acquisition.</summary>
		internal Trigger Trigger {
			get => _trigger;
			set => _trigger = value;
		}

		/// <summary>The cursor that marks the start of the analysis range.</summary>
		internal ReferenceCursor FirstCursor {
			get => _firstCursor;
			set {
				if (value != _firstCursor) {
					FirstCursorChanging?.Invoke(this, EventArgs.Empty);
					_firstCursor = value;
					if (_secondCursor != null)
						_secondCursor.Reference = value;
					FirstCursorChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>The cursor that marks the end of the analysis range.</summary>
		internal RelativeCursor SecondCursor {
			get => _secondCursor;
			set {
				if (value != _secondCursor) {
					SecondCursorChanging?.Invoke(this, EventArgs.Empty);
					_secondCursor = value;
					if (value != null && value.Reference == null)
						value.Reference = _firstCursor;
					SecondCursorChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>The width in pixels of saved images when <see cref="UseCustomImageWidth"/> is set.</summary>
		[DefaultValue(1600)]
		public int ImageWidth {
			get => _imageWidth;
			// Widths below 320 are ignored, as the configuration describes.
			set => _imageWidth = value < 320 ? _imageWidth : value;
		}

		/// <summary>Whether saved images take <see cref="ImageWidth"/> instead of the width on screen.</summary>
		[DefaultValue(false)]
		public bool UseCustomImageWidth { get; set; }

		/// <summary>A text printed at the bottom of printouts and images.</summary>
		[DefaultValue(null)]
		public string PrintFooter { get; set; }

		/// <summary>The factor the control was scaled with for the screen resolution.</summary>
		internal SizeF ScalingFactor => _scalingFactor;

		/// <summary>The space between plots, as fractions of the plot area width and height.</summary>
		internal PointF InterspaceVirtual => this.GetInterspaceVirtual();

		/// <summary>
		/// The local time of the origin (0) of the time axis in the latest capture, or <c>default</c> when no
		/// plot holds data.
		/// </summary>
		internal DateTime GetOriginLocalTime() {
			var timeAxis = TimeAxis;
			foreach (var plot in Plots.OfType<Plot>()) {
				var timing = plot.DefaultTiming;
				if (timing != null && timing.StartTime != default(DateTime) && plot.HistoryCount > 0 && timeAxis != null) {
					// The first sample lies at DefaultStart on the axis, so the origin is that many axis units
					// before the start of the series.
					var origin = timing.StartTime - TimeSpan.FromSeconds(plot.DefaultStart * timeAxis.Scale);
					return origin.ToLocalTime();
				}
			}
			return default(DateTime);
		}

		#region Zoom and pan

		/// <summary>
		/// Forgets the zoom and pan history. With <paramref name="restore"/> the ranges before the first zoom
		/// (or those saved by <see cref="SaveZoomPan"/>) are restored; otherwise the current ranges stay and the
		/// saved ranges are forgotten too.
		/// </summary>
		internal void ResetZoomPan(bool restore) {
			if (restore) {
				var hadHistory = InteractionHistoryCount > 0;
				ResetZoomPan();
				if (!hadHistory)
					RestoreSavedRanges();
			} else {
				var current = GetRanges();
				ResetZoomPan();
				SetRanges(current);
				_savedRanges.Clear();
			}
		}

		/// <summary>
		/// Makes the current ranges the ones <see cref="ResetZoomPan(bool)"/> returns to.
		/// </summary>
		/// <param name="clearHistory">Whether the zoom and pan history is dropped as well, so the current view
		/// becomes the start of a new history.</param>
		/// <param name="clearSaved">Whether ranges saved earlier for axes that no longer exist are dropped.</param>
		internal void SaveZoomPan(bool clearHistory, bool clearSaved) {
			var current = GetRanges();
			if (clearHistory && InteractionHistoryCount > 0) {
				ResetZoomPan();
				SetRanges(current);
			}
			if (clearSaved)
				_savedRanges.Clear();
			foreach (var pair in current)
				_savedRanges[pair.Key] = pair.Value;
		}

		Dictionary<Axis, Range> GetRanges() =>
			XAxes.Cast<Axis>().Concat(YAxes).ToDictionary(axis => axis, axis => axis.Range);

		void SetRanges(Dictionary<Axis, Range> ranges) {
			BeginUpdate();
			try {
				foreach (var pair in ranges) {
					if (!pair.Key.IsDisposed)
						pair.Key.Range = pair.Value;
				}
			} finally {
				EndUpdate();
			}
		}

		void RestoreSavedRanges() {
			SetRanges(_savedRanges.Where(pair => !pair.Key.IsDisposed && (XAxes.Contains(pair.Key as NationalInstruments.UI.XAxis) || YAxes.Contains(pair.Key as NationalInstruments.UI.YAxis))).ToDictionary(pair => pair.Key, pair => pair.Value));
		}

		/// <summary>
		/// Sets the range of every value axis to the visible data of its plots.
		/// </summary>
		internal void Scale() {
			BeginUpdate();
			try {
				foreach (var axis in YAxes.ToArray())
					FitToData(axis, plot => plot.YAxis == axis, false);
			} finally {
				EndUpdate();
			}
		}

		/// <summary>
		/// Zooms to the whole data of all visible plots, in the directions the zoom mode allows.
		/// </summary>
		internal void ZoomToPlot() {
			var mode = InteractionMode;
			var zoomX = (mode & GraphInteractionModes.ZoomX) != 0 || (mode & (GraphInteractionModes.ZoomX | GraphInteractionModes.ZoomY)) == 0;
			var zoomY = (mode & GraphInteractionModes.ZoomY) != 0 || (mode & (GraphInteractionModes.ZoomX | GraphInteractionModes.ZoomY)) == 0;
			BeginUpdate();
			try {
				if (zoomX && TimeAxis != null)
					FitToData(TimeAxis, plot => true, true);
				if (zoomY) {
					foreach (var axis in YAxes.ToArray())
						FitToData(axis, plot => plot.YAxis == axis, false);
				}
			} finally {
				EndUpdate();
			}
		}

		/// <summary>
		/// Stacks the value axes that have visible plots, so that the data of each fills its own band of the
		/// plot area, the first axis at the top.
		/// </summary>
		internal void ArrangePlots() {
			var axes = YAxes.Where(axis => axis.Visible && VisiblePlots(plot => plot.YAxis == axis).Any()).ToArray();
			var count = axes.Length;
			if (count == 0)
				return;
			var interspace = count > 1 ? InterspaceVirtual.Y : 0;
			// Each band takes an equal share of the height, less the space between bands.
			var band = Math.Max((1.0 - interspace * (count - 1)) / count, 1e-3);
			BeginUpdate();
			try {
				for (var i = 0; i < count; i++) {
					var axis = axes[i];
					if (!TryGetExtent(VisiblePlots(plot => plot.YAxis == axis), false, out var min, out var max))
						continue;
					if (min == max) {
						min -= 0.5;
						max += 0.5;
					}
					var interval = (max - min) / band;
					// Band i starts this far below the top, as a fraction of the height.
					var top = i * (band + interspace);
					var rangeMax = max + top * interval;
					axis.Range = new Range(rangeMax - interval, rangeMax);
				}
			} finally {
				EndUpdate();
			}
		}

		/// <summary>
		/// Shows the grid of <paramref name="axis"/> only, unless a value axis keeps its grid sticky.
		/// </summary>
		internal void ChooseGrid(YAxis axis) {
			var yAxes = YAxes.OfType<YAxis>().ToArray();
			if (yAxes.Any(yAxis => yAxis.IsGridSticky))
				return;
			foreach (var yAxis in yAxes)
				yAxis.MajorDivisions.GridVisible = yAxis == axis;
		}

		IEnumerable<Plot> VisiblePlots(Func<Plot, bool> filter) =>
			Plots.OfType<Plot>().Where(plot => plot.Visible && plot.HistoryCount > 0 && filter(plot));

		void FitToData(Axis axis, Func<Plot, bool> filter, bool x) {
			if (TryGetExtent(VisiblePlots(filter), x, out var min, out var max)) {
				if (min == max) {
					var delta = min == 0 ? 1 : Math.Abs(min) * 0.1;
					min -= delta;
					max += delta;
				} else if (!x) {
					// A small margin keeps the extreme values off the border of the plot area.
					var margin = (max - min) * 0.05;
					min -= margin;
					max += margin;
				}
				axis.Range = new Range(min, max);
			}
		}

		static bool TryGetExtent(IEnumerable<Plot> plots, bool x, out double min, out double max) {
			min = double.PositiveInfinity;
			max = double.NegativeInfinity;
			foreach (var plot in plots) {
				var values = x ? plot.GetXData() : plot.GetYData();
				foreach (var value in values) {
					if (double.IsNaN(value) || double.IsInfinity(value))
						continue;
					min = Math.Min(min, value);
					max = Math.Max(max, value);
				}
			}
			return min <= max;
		}

		#endregion Zoom and pan

		#region Configuration and data files

		/// <summary>
		/// Loads a scope configuration and applies it to this graph.
		/// </summary>
		/// <param name="path">The configuration file; with <see langword="null"/> or empty and
		/// <paramref name="useUi"/> the user chooses one.</param>
		/// <param name="useUi">Whether the user may be asked and is told of failures; otherwise failures are only
		/// logged.</param>
		internal void LoadConfiguration(string path, bool useUi) {
			if (string.IsNullOrEmpty(path)) {
				if (!useUi)
					return;
				using (var dialog = new OpenFileDialog {
					Title = "Load Scope Configuration",
					Filter = "Scope Configurations (*." + Configuration.TamScope.ConfigurationFileExtension + ")|*." + Configuration.TamScope.ConfigurationFileExtension + "|All Files (*.*)|*.*",
					InitialDirectory = Settings.Instance.GetLastPath(typeof(Configuration.TamScope)),
					RestoreDirectory = true,
				}) {
					if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
						return;
					path = dialog.FileName;
				}
				Settings.Instance.SetLastPath(typeof(Configuration.TamScope), Path.GetDirectoryName(path));
			}
			try {
				Deserializer<Configuration.TamScope>.Load(path, this);
			} catch (ConfigurationException exception) {
				if (useUi)
					this.ShowFailure("Loading Scope Configuration", exception, false, false);
				else
					Log.Complain("Loading scope configuration " + path + " failed.", exception);
			}
		}

		/// <summary>
		/// Saves the scope configuration of this graph.
		/// </summary>
		/// <param name="path">The configuration file; with <see langword="null"/> or empty the user chooses one
		/// unless <paramref name="silent"/>.</param>
		/// <param name="silent">Whether the user is never asked.</param>
		/// <param name="roundTrip">Whether the file leaves out what changes from save to save (the save date),
		/// so that saving the same setup twice writes the same file.</param>
		/// <exception cref="ConfigurationException">The configuration could not be written.</exception>
		internal void SaveConfiguration(string path, bool silent, bool roundTrip) {
			if (string.IsNullOrEmpty(path)) {
				if (silent)
					return;
				using (var dialog = new SaveFileDialog {
					Title = "Save Scope Configuration",
					FileName = Workspace.AddDateTime("scope"),
					DefaultExt = Configuration.TamScope.ConfigurationFileExtension,
					Filter = "Scope Configurations (*." + Configuration.TamScope.ConfigurationFileExtension + ")|*." + Configuration.TamScope.ConfigurationFileExtension,
					InitialDirectory = Settings.Instance.GetLastPath(typeof(Configuration.TamScope)),
					RestoreDirectory = true,
				}) {
					if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
						return;
					path = dialog.FileName;
				}
				Settings.Instance.SetLastPath(typeof(Configuration.TamScope), Path.GetDirectoryName(path));
			}
			using (var configuration = new Configuration.TamScope(this, roundTrip)) {
				Serializer.Save(path, configuration);
			}
		}

		/// <summary>
		/// Writes the data of all plots to a CSV file, with a time column in front, and the scope configuration
		/// as <paramref name="companion"/> says.
		/// </summary>
		/// <exception cref="IOException">The file could not be written.</exception>
		/// <exception cref="ConfigurationException">The companion configuration could not be written.</exception>
		internal void SaveCsv(string path, CompanionConfigCreation companion) {
			var plots = Plots.OfType<Plot>().Where(plot => plot.HistoryCount > 0).ToArray();
			IVariableFactory timeBarFactory;
			if (plots.Length > 0 && plots.All(plot => plot is ColdPlot))
				timeBarFactory = new ColdPlotTimeBarFactory();
			else if (Graph.Clock != null)
				timeBarFactory = new TimestampTimeBarFactory(Graph.Clock);
			else
				timeBarFactory = new SecondsTimeBarFactory();
			new CsvExporter().ExportTo(plots.Select(plot => plot.DataVariable), path, timeBarFactory);
			switch (companion) {
				case CompanionConfigCreation.Standard:
					SaveConfiguration(Configuration.TamScope.GetCompanionConfig(path), true, false);
					break;
				case CompanionConfigCreation.Shared:
					SaveConfiguration(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), SharedCompanionConfigurationFileName), true, false);
					break;
			}
		}

		#endregion Configuration and data files

		#region Overrides

		/// <inheritdoc/>
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified) {
			base.ScaleControl(factor, specified);
			_scalingFactor = new SizeF(_scalingFactor.Width * factor.Width, _scalingFactor.Height * factor.Height);
		}

		/// <inheritdoc/>
		protected override void OnMouseDown(MouseEventArgs e) {
			_mouseDownLocation = e.Location;
			base.OnMouseDown(e);
		}

		/// <inheritdoc/>
		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			var drag = SystemInformation.DragSize;
			if (Math.Abs(e.X - _mouseDownLocation.X) <= drag.Width / 2 && Math.Abs(e.Y - _mouseDownLocation.Y) <= drag.Height / 2)
				SimpleClick?.Invoke(this, e);
		}

		/// <inheritdoc/>
		protected override void Dispose(bool disposing) {
			if (disposing)
				components.Dispose();
			base.Dispose(disposing);
		}

		#endregion Overrides
	}
}

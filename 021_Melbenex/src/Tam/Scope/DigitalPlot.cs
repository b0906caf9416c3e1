/*
 * Stacks boolean plots of a graph as separate lanes on one main Y axis. Each bit plot gets its own
 * invisible Y axis, whose range is the main range shifted by the plot's lane offset. Three custom
 * divisions on the main axis carry each plot's name label and level ticks, and plot index i always
 * owns bit axis i and divisions 3i to 3i+2. Initialize hooks the graph's events, new bit plots
 * enter through PlotAdding or PlotsChanged, and plot property changes keep the labels in sync.
 * Lane spacing is recomputed once the form is shown, which is also when the main axis joins the
 * graph; Position and Scale expose the main range, and ArrangeY restores it.
 */
using Microsoft.WindowsAPICodePack.Taskbar;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.Scope {
	/// <summary>
	/// Plot for displaying digital signals.
	/// </summary>
	internal sealed class DigitalPlot : Component {

		/// <summary>
		/// Constructs an empty plot.
		/// </summary>
		public DigitalPlot() {
			_plots = new List<ControlEntity>();
			_bitAxes = new List<YAxis>();
			// The main axis stays hidden until the first bit plot is added. InitialRange acts as a
			// marker, so OnFormShown can tell whether anything set a range before the form
			// appeared.
			_mainAxis = new YAxis { Position = YAxisPosition.LeftAndRight, Range = InitialRange, Visible = false };
			// This is a placeholder lane spacing in main-axis units, where one lane is 1 unit
			// high; OnFormShown replaces it using the pixel settings.
			_distance = 1.2;
			InitializeComponent();
			_mainAxis.AutoSpacing = false;
			_mainAxis.CaptionVisible = false;
			_mainAxis.MajorDivisions.GridLineStyle = LineStyle.Dot;
			_mainAxis.MajorDivisions.TickVisible = false;
			_mainAxis.MinorDivisions.TickVisible = false;
			_mainAxis.MajorDivisions.LabelVisible = false;
			_mainAxis.RangeChanged += OnMainAxisRangeChanged;
		}

		/// <summary>
		/// Constructs an empty plot.
		/// </summary>
		public DigitalPlot(IContainer container) : this() {
			container.Add(this);
		}

		/// <summary>
		/// This is the fraction of the plot area height that one lane should take. It is the larger
		/// of the configured plot space and the height of a full-block glyph in the label font.
		/// </summary>
		private double DefaultMinimumPlotHeightVirtual {
			get {
				int minimumHeight = TextRenderer.MeasureText("█", _mainAxis.MajorDivisions.LabelFont).Height;
				return _graph.GetMinYSpaceVirtual(minimumHeight);
			}
		}

		/// <summary>
		/// This is the main-axis interval at which one lane gets that fraction; a fraction of 0.05
		/// gives 20 units.
		/// </summary>
		private double DefaultInterval => 1 / DefaultMinimumPlotHeightVirtual;

		private const int DivisionPerPlotCount = 3;
		private readonly IList<ControlEntity> _plots;
		private readonly IList<YAxis> _bitAxes;
		private readonly YAxis _mainAxis;
		private double _distance;
		private GraphControl _graph;
		private IContainer components;

		private static readonly Range InitialRange = new Range(-4711, 4711);

		internal double Position => _mainAxis.Range.Minimum;

		internal double Scale => _mainAxis.Range.Interval;

		/// <summary>
		/// A plot counts as a bit plot when it, or its data source, has bool values.
		/// </summary>
		private static bool IsBitPlot(Plot plot) {
			if (plot.ValueType == typeof(bool))
				return true;
			return plot.GetSource()?.ValueType == typeof(bool);
		}

		/// <summary>
		/// Gives the lane offset of a plot index: with a distance of 1.2, index 2 sits 2.4 units
		/// below index 0.
		/// </summary>
		private double GetPosition(int index) => _distance * index;

		/// <summary>
		/// Returns the label division followed by the two level-tick divisions, or a tuple of nulls
		/// when the list holds too few divisions.
		/// </summary>
		private (AxisCustomDivision position, AxisCustomDivision highLevel, AxisCustomDivision lowLevel) GetDivisions(int index) {
			index *= DivisionPerPlotCount;
			var divisions = _mainAxis.CustomDivisions;
			if (divisions.Count < index + DivisionPerPlotCount)
				return default;
			return (divisions[index], divisions[index + 1], divisions[index + 2]);
		}

		private void UpdateLabelTickWidth(int index) {
			var (position, _, _) = GetDivisions(index);
			if (position is null)
				return;
			var height = _graph.PlotAreaBounds.Height;
			// Makes the label tick as thick as one lane in pixels, with a minimum of 1: a 400 px
			// plot area with an interval of 20 gives 20 px.
			position.LineWidth = Math.Max(1, (int)Math.Round(height / _mainAxis.Range.Interval));
		}

		private void UpdateEndTickWidth(NationalInstruments.UI.Plot plot) {
			var index = _plots.IndexOf(plot);
			var (_, high, low) = GetDivisions(index);
			var width = plot.LineWidth;
			high.LineWidth = width;
			low.LineWidth = width;
		}

		private void UpdateBitAxisRange(int bitAxisIndex) {
			var mainRange = _mainAxis.Range;
			var axis = _bitAxes[bitAxisIndex];
			var position = GetPosition(bitAxisIndex);
			// Shifting the bit axis by the lane offset puts each bit value v at the screen height
			// of v minus the offset on the main axis, so value 0 of plot i lands at -i*distance.
			axis.Range = new Range(mainRange.Minimum + position, mainRange.Maximum + position);
			UpdateLabelTickWidth(bitAxisIndex);
		}

		private void UpdateLabelValue(int index) {
			var position = GetPosition(index);
			var (center, high, low) = GetDivisions(index);
			// Places the divisions on the main axis where this plot's 0 and 1 values appear: for
			// offset 2.4, the label sits at -1.9 and the ticks at -2.4 and -1.4.
			var range = -position;
			center.Value = range + .5;
			high.Value = range;
			low.Value = range + 1;
		}

		private void UpdateLabelColor(NationalInstruments.UI.Plot plot) {
			var index = _plots.IndexOf(plot);
			var (position, high, low) = GetDivisions(index);
			var color = plot.LineColor;
			position.LabelForeColor = color;
			position.TickColor = color;
			high.TickColor = color;
			low.TickColor = color;
		}

		private void UpdateLabelText(Plot plot) =>
			GetDivisions(_plots.IndexOf(plot)).position.Text = plot.Name;

		private void EnsureMainAxisVisible() {
			// Plot i occupies main-axis values from -i*distance to -i*distance+1, and position is
			// the offset of one lane past the last one.
			if (_plots.Count > 0) {
				var range = _mainAxis.Range;
				var modifyInterval = range.Interval < _distance;
				var interval = modifyInterval ? _distance : range.Interval;
				var position = GetPosition(_plots.Count);
				bool? resetCenter = null;
				// A minimum above .5 means the view starts past the middle of the top lane, and a
				// maximum below the middle of the bottom lane means it ends past that lane. In
				// either case the view snaps to the top lane's top edge or to the bottom lane's
				// bottom edge, depending on how its interval compares to the stack height.
				if (range.Minimum > .5)
					resetCenter = interval <= position;
				else if (range.Maximum < _distance - position + .5)
					resetCenter = interval >= position;
				if (resetCenter != null) {
					if (resetCenter.Value) {
						_mainAxis.Range = new Range(1 - interval, 1);
					} else {
						var bottom = _distance - position;
						_mainAxis.Range = new Range(bottom, bottom + interval);
					}
				} else if (modifyInterval) {
					// Otherwise, a view narrower than one lane spacing is only widened to exactly
					// that spacing, around its current center.
					var center = range.Minimum + range.Interval / 2;
					var halfInterval = _distance / 2;
					_mainAxis.Range = new Range(center - halfInterval, center + halfInterval);
				}
			}
		}

		private void Add(Plot plot) {
			if (_plots.Count == 0)
				_mainAxis.Visible = true;
			// A plot's index in _plots must match its bit axis and its division block, so plots,
			// axes and divisions are appended together.
			_plots.Add(plot);

			var bitAxis = new YAxis {
				AutoSpacing = false,
				Mode = AxisMode.Fixed,
				Visible = false,
			};
			bitAxis.MajorDivisions.GridLineStyle = LineStyle.Dot;
			bitAxis.MajorDivisions.Interval = 1e9;
			_bitAxes.Add(bitAxis);
			_graph.YAxes.Add(bitAxis);
			plot.YAxis = bitAxis;

			var divisions = _mainAxis.CustomDivisions;
			var width = (float)_graph.DefaultLineWidth;
			// The order matters here, because GetDivisions reads the first division as the label
			// and the next two as the level ticks.
			divisions.Add(new AxisCustomDivision { GridVisible = false, TickLength = 1 * width });
			divisions.Add(new AxisCustomDivision { GridVisible = false, TickLength = 2 * width });
			divisions.Add(new AxisCustomDivision { GridVisible = false, TickLength = 2 * width });

			// The new plot's index is the last one, and every update below relies on the divisions
			// just added.
			var index = _bitAxes.Count - 1;
			UpdateBitAxisRange(index);
			UpdateEndTickWidth(plot);
			UpdateLabelValue(index);
			UpdateLabelColor(plot);
			UpdateLabelText(plot);

			plot.PropertyChanged += OnPlotPropertyChanged;
		}

		private void Remove(int indexOfDisposingPlot) {
			var plot = _plots[indexOfDisposingPlot];
			plot.PropertyChanged -= OnPlotPropertyChanged;
			_plots.RemoveAt(indexOfDisposingPlot);
			var bitAxis = _bitAxes[indexOfDisposingPlot];
			_bitAxes.RemoveAt(indexOfDisposingPlot);
			var divisions = _mainAxis.CustomDivisions;
			var index = indexOfDisposingPlot * DivisionPerPlotCount;
			// The three removals use the same index, because each removal shifts the following
			// divisions down.
			divisions.RemoveAt(index);
			divisions.RemoveAt(index);
			divisions.RemoveAt(index);
			bitAxis.Dispose();
			if (_plots.Count == 0) {
				_mainAxis.Visible = false;
			} else {
				// Later plots have moved up one index, so their axis offsets and division values
				// are recomputed.
				for (var i = indexOfDisposingPlot; i < _bitAxes.Count; ++i) {
					UpdateBitAxisRange(i);
					UpdateLabelValue(i);
				}
			}
			// With fewer lanes, the view may now lie beyond the stack.
			EnsureMainAxisVisible();
		}

		private void UnlistenGraph() {
			_graph.Disposed -= OnGraphDisposed;
			_graph.Graph.PlotAdding -= OnAddingPlot;
			_graph.PlotsChanged -= OnPlotsChanged;
			_graph.PlotAreaBoundsChanged -= OnPlotAreaBoundsChanged;
			_graph.Reset -= OnGraphReset;
		}

		private void ResetZoom() {
			// Shows the top lane at the top with the default interval: distance 1.2 and interval
			// 20 give a range of -18.8 to 1.2.
			_mainAxis.Range = new Range(_distance - DefaultInterval, _distance);
		}

		private void OnGraphReset(object sender, EventArgs e) {
			ResetZoom();
		}

		private void OnPlotAreaBoundsChanged(object sender, EventArgs e) {
			for (var i = 0; i < _plots.Count; ++i)
				UpdateLabelTickWidth(i);
		}

		private void OnPlotsChanged(object sender, CollectionChangeEventArgs e) {
			if (e.Element is Plot plot) {
				switch (e.Action) {
					case CollectionChangeAction.Add:
						// This catches bit plots added to the collection without passing through
						// PlotAdding; plots that are already tracked are skipped.
						if (!_plots.Contains(plot)) {
							if (IsBitPlot(plot))
								Add(plot);
						}
						break;
					case CollectionChangeAction.Remove: {
							var index = _plots.IndexOf(plot);
							// Plots that are not bit plots were never tracked, so they are ignored
							// here.
							if (index >= 0)
								Remove(index);
							break;
						}
				}
			}
		}

		private void OnPlotPropertyChanged(object sender, PropertyChangedEventArgs e) {
			switch (e.PropertyName) {
				case nameof(XYPlot.Name):
					UpdateLabelText((Plot)sender);
					break;
				case nameof(XYPlot.LineColor):
					UpdateLabelColor((NationalInstruments.UI.Plot)sender);
					break;
				case nameof(XYPlot.LineWidth):
					UpdateEndTickWidth((NationalInstruments.UI.Plot)sender);
					break;
				case nameof(XYPlot.YAxis):
					var plot = (XYPlot)sender;
					var index = _plots.IndexOf(plot);
					// When a plot moves off its bit axis, its label and ticks are hidden. The
					// divisions stay, so the indices of later plots remain aligned.
					if (plot.YAxis != _bitAxes[index]) {
						var (position, high, low) = GetDivisions(index);
						position.LabelVisible = false;
						position.TickVisible = false;
						high.TickVisible = false;
						low.TickVisible = false;
					}
					break;
			}
		}

		private void OnMainAxisRangeChanged(object sender, EventArgs e) {
			// Setting the range inside EnsureMainAxisVisible raises this event again and re-enters
			// the check. The bit axes are updated later through BeginInvoke, using whatever the
			// main range is by then.
			EnsureMainAxisVisible();
			_graph.BeginInvoke(new Action(() => {
				for (var i = 0; i < _bitAxes.Count; ++i)
					UpdateBitAxisRange(i);
			}));
		}

		private void OnGraphDisposed(object sender, EventArgs e) {
			UnlistenGraph();
		}

		private void OnFormShown() {
			var width = _graph.DefaultLineWidth / _graph.PlotAreaBounds.Height;
			// Lane spacing is one lane plus the configured interspace and half the default line
			// width, both as plot-area fractions divided by a lane's fraction. For example, (0.02
			// + 0.005) / 0.05 gives a distance of 1.5.
			_distance = 1 + (_graph.GetInterspaceVirtual().Y + width * .5) / DefaultMinimumPlotHeightVirtual;
			_mainAxis.MajorDivisions.Interval = _distance;
			// Zoom is reset only if nothing has set a range yet.
			if (_mainAxis.Range == InitialRange)
				ResetZoom();
			// Division values depend on _distance, so existing lanes move to the new spacing.
			for (var i = 0; i < _plots.Count; ++i) {
				UpdateLabelValue(i);
			}

			// The main axis is added to the graph only now, after its spacing is known.
			_graph.YAxes.Add(_mainAxis);
		}

		private void OnAddingPlot(object sender, PlotAddingEventArgs e) {
			var plot = e.Plot;
			if (IsBitPlot(plot)) {
				// Bit plots get a fixed black style with the default line width and are flagged as
				// styled before they are tracked.
				plot.LineColor = Color.Black;
				plot.LineWidth = _graph.DefaultLineWidth;
				e.Styled = true;
				Add(plot);
			}
		}

		/// <summary>
		/// This must run before any plot is added, because Add and the division updates use _graph.
		/// </summary>
		internal void Initialize(Graph graph) {
			var graphControl = graph.Owner;
			_graph = graphControl;
			graphControl.Disposed += OnGraphDisposed;
			graph.PlotAdding += OnAddingPlot;
			_graph.PlotsChanged += OnPlotsChanged;
			_graph.PlotAreaBoundsChanged += OnPlotAreaBoundsChanged;
			_graph.Reset += OnGraphReset;
			_graph.OnFormShown(OnFormShown);
		}

		internal void ZoomToPlotsY() {
			// Shows all lanes at once: three lanes at distance 1.2 give a range of -2.6 to 1.2.
			_mainAxis.Range = new Range(1 - _distance * _bitAxes.Count, _distance);
		}

		/// <summary>
		/// Returns the fraction of the height not used by the lanes, or 1 when there are no lanes.
		/// </summary>
		internal double ArrangePlotsY(int otherGroupCount) {
			var thisGroupCount = _plots.Count;
			if (thisGroupCount == 0)
				return 1;
			var height = DefaultInterval;
			var plotHeight = _distance * thisGroupCount;
			// When the lanes would take more than half the default view, the height comes from the
			// integer ratio of other groups to this group. For example, 2 lanes at 1.2 with 3
			// others give 2.4 * (1 + 1) = 4.8 and a return value of 0.5.
			if (plotHeight + plotHeight > height)
				height = plotHeight * (1 + otherGroupCount / thisGroupCount);
			_mainAxis.Range = new Range(_distance - height, _distance);
			return 1 - plotHeight / height;
		}

		internal void ArrangeY(double position, double scale) {
			_mainAxis.Range = new Range(position, position + scale);
		}

		protected override void Dispose(bool disposing) {
			// Detaches every handler attached by the constructor, Initialize and Add.
			if (disposing) {
				components?.Dispose();
				if (_graph != null)
					UnlistenGraph();
				foreach (ControlEntity plot in _plots)
					plot.PropertyChanged -= OnPlotPropertyChanged;
				_mainAxis.RangeChanged -= OnMainAxisRangeChanged;
			}
			base.Dispose(disposing);
		}

		[SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "designer file")]
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
	}
}

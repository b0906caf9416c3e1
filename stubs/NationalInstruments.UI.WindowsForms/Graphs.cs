// Stand-in for the outside library NationalInstruments.UI.WindowsForms (Measurement Studio):
// only the members this project calls. XY graphs keep plots, axes, cursors and annotations,
// autoscale their axes, remember zoom states, and draw everything simply with GDI+.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.Restricted;

namespace NationalInstruments.UI.WindowsForms {
	/// <summary>A graph: a plot area with interaction state.</summary>
	public abstract class Graph : ControlBase, IAxisLayoutHost {
		Color _plotAreaColor = Color.Black;
		Border _plotAreaBorder = Border.None;
		GraphInteractionModes _interactionMode = GraphInteractionModes.ZoomX | GraphInteractionModes.ZoomY | GraphInteractionModes.DragCursor;
		Color _selectionColor = SystemColors.Highlight;
		bool _useColorGenerator;
		ColorGenerator _plotLineColorGenerator = FixedSetColorGenerator.Dark;
		Rectangle _plotAreaBounds;

		/// <summary>Creates a graph.</summary>
		protected Graph() {
			BackColor = SystemColors.Control;
		}

		/// <summary>The background of the plot area.</summary>
		public Color PlotAreaColor { get => _plotAreaColor; set { _plotAreaColor = value; RequestRedraw(); } }

		/// <summary>The border of the plot area.</summary>
		public Border PlotAreaBorder { get => _plotAreaBorder; set { _plotAreaBorder = value ?? Border.None; RequestRedraw(); } }

		/// <summary>The plot area in client coordinates, from the last layout.</summary>
		[Browsable(false)]
		public Rectangle PlotAreaBounds {
			get {
				if (_plotAreaBounds.IsEmpty) UpdateLayout();
				return _plotAreaBounds;
			}
		}

		/// <summary>Raised after <see cref="PlotAreaBounds"/> changed.</summary>
		public event EventHandler PlotAreaBoundsChanged;

		/// <summary>Raised after a plot was added or removed.</summary>
		public event CollectionChangeEventHandler PlotsChanged;

		/// <summary>The interactions the user may do.</summary>
		public GraphInteractionModes InteractionMode {
			get => _interactionMode;
			set {
				if (_interactionMode != value) {
					_interactionMode = value;
					InteractionModeChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>Raised after <see cref="InteractionMode"/> changed.</summary>
		public event EventHandler InteractionModeChanged;

		/// <summary>The color of selections.</summary>
		public Color SelectionColor { get => _selectionColor; set { _selectionColor = value; RequestRedraw(); } }

		/// <summary>Whether plots added without a line color set get a color from <see cref="PlotLineColorGenerator"/>.</summary>
		public bool UseColorGenerator { get => _useColorGenerator; set => _useColorGenerator = value; }

		/// <summary>Gives colors to added plots.</summary>
		public ColorGenerator PlotLineColorGenerator { get => _plotLineColorGenerator; set => _plotLineColorGenerator = value ?? FixedSetColorGenerator.Dark; }

		/// <summary>Whether zooming is animated (it never is here).</summary>
		public bool ZoomAnimation { get; set; }

		/// <summary>The factor of one zoom step.</summary>
		public float ZoomFactor { get; set; } = 2;

		/// <summary>Raised after a zoom.</summary>
		public event ActionEventHandler Zoom;

		/// <summary>How many zoom/pan states can be undone.</summary>
		[Browsable(false)]
		public abstract int InteractionHistoryCount { get; }

		/// <summary>Raised after <see cref="InteractionHistoryCount"/> changed.</summary>
		public event EventHandler InteractionHistoryCountChanged;

		/// <summary>Raises <see cref="InteractionHistoryCountChanged"/>.</summary>
		protected virtual void OnInteractionHistoryCountChanged(EventArgs e) => InteractionHistoryCountChanged?.Invoke(this, e);

		/// <summary>Returns to the state before the first zoom or pan and forgets the history.</summary>
		public abstract void ResetZoomPan();

		/// <summary>Returns to the state before the last zoom or pan.</summary>
		public abstract void UndoZoomPan();

		/// <summary>Converts a client point to fractions of the plot area (x from the left, y from the bottom).</summary>
		public PointF PointToVirtual(Point point) {
			var area = PlotAreaBounds;
			if (area.Width <= 0 || area.Height <= 0) return PointF.Empty;
			return new PointF((point.X - area.Left) / (float)area.Width, (area.Bottom - point.Y) / (float)area.Height);
		}

		internal void RaisePlotsChanged(CollectionChangeEventArgs e) => PlotsChanged?.Invoke(this, e);

		internal void RaiseZoom(ActionEventArgs e) => Zoom?.Invoke(this, e);

		internal void RaiseInteractionHistoryCountChanged() => OnInteractionHistoryCountChanged(EventArgs.Empty);

		internal void SetPlotAreaBounds(Rectangle bounds) {
			if (_plotAreaBounds != bounds) {
				_plotAreaBounds = bounds;
				// Listeners marshal to the control's thread, which needs a window handle.
				if (IsHandleCreated) PlotAreaBoundsChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		void IAxisLayoutHost.UpdateLayout() => UpdateLayout();

		/// <summary>Lays the graph out for its client area without drawing.</summary>
		internal void UpdateLayout() {
			using (var bitmap = new Bitmap(1, 1))
			using (var g = Graphics.FromImage(bitmap)) {
				SetPlotAreaBounds(ComputeLayout(g, ClientRectangle, true));
			}
		}

		internal abstract Rectangle ComputeLayout(Graphics g, Rectangle bounds, bool onScreen);

		/// <inheritdoc/>
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			if (ClientSize.Width > 0 && ClientSize.Height > 0) UpdateLayout();
		}
	}

	/// <summary>A graph of XY plots against x and y axes.</summary>
	public abstract class XYGraph : Graph {
		readonly List<Dictionary<Axis, Range>> _history = new List<Dictionary<Axis, Range>>();
		GraphAction _currentAction = GraphAction.None;
		bool _autoScalePending;
		bool _autoScaling;
		int _colorIndex;
		readonly GraphManager _manager;

		/// <summary>Creates a graph without axes.</summary>
		protected XYGraph() {
			XAxes = new XAxisCollection(this);
			YAxes = new YAxisCollection(this);
			Cursors = new XYCursorCollection(this);
			Annotations = new XYAnnotationCollection(this);
			XAxes.Changed += OnXAxesChanged;
			YAxes.Changed += OnYAxesChanged;
			Cursors.Changed += (s, e) => CursorsChanged?.Invoke(this, e);
			Annotations.Changed += (s, e) => RequestRedraw();
			_manager = new GraphManager(this);
		}

		/// <summary>The x axes.</summary>
		public XAxisCollection XAxes { get; }

		/// <summary>The y axes.</summary>
		public YAxisCollection YAxes { get; }

		/// <summary>The cursors.</summary>
		public XYCursorCollection Cursors { get; }

		/// <summary>The annotations.</summary>
		public XYAnnotationCollection Annotations { get; }

		/// <summary>Raised after an x axis was added or removed.</summary>
		public event CollectionChangeEventHandler XAxesChanged;

		/// <summary>Raised after a y axis was added or removed.</summary>
		public event CollectionChangeEventHandler YAxesChanged;

		/// <summary>Raised after a cursor was added or removed.</summary>
		public event CollectionChangeEventHandler CursorsChanged;

		/// <summary>Raised after the range of an x axis changed.</summary>
		public event XAxisEventHandler XAxisRangeChanged;

		/// <summary>Raised after the range of a y axis changed.</summary>
		public event YAxisEventHandler YAxisRangeChanged;

		/// <summary>Raises <see cref="XAxisRangeChanged"/>.</summary>
		protected virtual void OnXAxisRangeChanged(XAxisEventArgs e) => XAxisRangeChanged?.Invoke(this, e);

		/// <summary>Raises <see cref="YAxisRangeChanged"/>.</summary>
		protected virtual void OnYAxisRangeChanged(YAxisEventArgs e) => YAxisRangeChanged?.Invoke(this, e);

		internal override ControlElement Manager => _manager;

		/// <summary>The plots, in drawing order.</summary>
		internal abstract IEnumerable<XYPlot> GetPlots();

		/// <inheritdoc/>
		public override int InteractionHistoryCount => _history.Count;

		/// <inheritdoc/>
		public override void ResetZoomPan() {
			if (_history.Count == 0) return;
			var first = _history[0];
			_history.Clear();
			Restore(first);
			RaiseInteractionHistoryCountChanged();
		}

		/// <inheritdoc/>
		public override void UndoZoomPan() {
			if (_history.Count == 0) return;
			var last = _history[_history.Count - 1];
			_history.RemoveAt(_history.Count - 1);
			Restore(last);
			RaiseInteractionHistoryCountChanged();
		}

		void Restore(Dictionary<Axis, Range> state) {
			BeginUpdate();
			try {
				foreach (var pair in state) {
					if (!pair.Key.IsDisposed) pair.Key.Range = pair.Value;
				}
			} finally {
				EndUpdate();
			}
		}

		/// <summary>Zooms to a rectangle given in fractions of the plot area (x from the left, y from the bottom).</summary>
		internal void ZoomXY(RectangleF fractions, GraphAction action) {
			var state = XAxes.Cast<Axis>().Concat(YAxes).ToDictionary(a => a, a => a.Range);
			_history.Add(state);
			var previous = _currentAction;
			_currentAction = action;
			BeginUpdate();
			try {
				foreach (var axis in XAxes) {
					var min = axis.FromFraction(fractions.Left);
					var max = axis.FromFraction(fractions.Right);
					axis.Mode = AxisMode.Fixed;
					axis.Range = new Range(Math.Min(min, max), Math.Max(min, max));
				}
				foreach (var axis in YAxes) {
					var min = axis.FromFraction(fractions.Top);
					var max = axis.FromFraction(fractions.Bottom);
					axis.Mode = AxisMode.Fixed;
					axis.Range = new Range(Math.Min(min, max), Math.Max(min, max));
				}
			} finally {
				_currentAction = previous;
				EndUpdate();
			}
			RaiseInteractionHistoryCountChanged();
			RaiseZoom(new ActionEventArgs(Action.Programmatic));
		}

		/// <summary>What lies at the client point.</summary>
		public XYGraphHitTestInfo HitTest(int x, int y) {
			var point = new Point(x, y);
			if (GetYAxisAt(x, y) != null) return XYGraphHitTestInfo.YScale;
			if (XAxes.Any(a => a.Visible && a.LayoutBounds.Contains(point))) return XYGraphHitTestInfo.XScale;
			if (GetCursorAt(x, y) != null) return XYGraphHitTestInfo.Cursor;
			if (GetPlotAt(x, y) != null) return XYGraphHitTestInfo.Plot;
			return XYGraphHitTestInfo.None;
		}

		/// <summary>The y axis whose scale area holds the client point, or null.</summary>
		public YAxis GetYAxisAt(int x, int y) => YAxes.FirstOrDefault(a => a.Visible && a.LayoutBounds.Contains(x, y));

		/// <summary>The visible cursor whose line passes within a few pixels of the client point, or null.</summary>
		public XYCursor GetCursorAt(int x, int y) {
			var area = PlotAreaBounds;
			if (!area.Contains(x, y)) return null;
			foreach (var cursor in Cursors.Reverse()) {
				if (!cursor.Visible) continue;
				var xAxis = cursor.Plot?.XAxis ?? XAxes.FirstOrDefault();
				if (xAxis == null) continue;
				var px = area.Left + xAxis.ToFraction(cursor.XPosition) * area.Width;
				if (Math.Abs(px - x) <= 3) return cursor;
			}
			return null;
		}

		/// <summary>The visible plot with a point within a few pixels of the client point, or null.</summary>
		public XYPlot GetPlotAt(int x, int y) {
			var area = PlotAreaBounds;
			if (!area.Contains(x, y)) return null;
			foreach (var plot in GetPlots().Reverse()) {
				if (!plot.Visible) continue;
				var xAxis = plot.XAxis ?? XAxes.FirstOrDefault();
				var yAxis = plot.YAxis ?? YAxes.FirstOrDefault();
				if (xAxis == null || yAxis == null) continue;
				lock (plot.SyncRoot) {
					var history = plot.History;
					for (var i = 0; i < history.Count; i++) {
						history.Get(i, out var px, out var py);
						var sx = area.Left + xAxis.ToFraction(px) * area.Width;
						var sy = area.Bottom - yAxis.ToFraction(py) * area.Height;
						if (Math.Abs(sx - x) <= 4 && Math.Abs(sy - y) <= 4) return plot;
					}
				}
			}
			return null;
		}

		void OnXAxesChanged(object sender, CollectionChangeEventArgs e) {
			if (e.Action == CollectionChangeAction.Add) ((XAxis)e.Element).RangeChanged += OnXAxisRangeChangedInternal;
			else if (e.Action == CollectionChangeAction.Remove) ((XAxis)e.Element).RangeChanged -= OnXAxisRangeChangedInternal;
			XAxesChanged?.Invoke(this, e);
			RequestAutoScale();
		}

		void OnYAxesChanged(object sender, CollectionChangeEventArgs e) {
			if (e.Action == CollectionChangeAction.Add) ((YAxis)e.Element).RangeChanged += OnYAxisRangeChangedInternal;
			else if (e.Action == CollectionChangeAction.Remove) ((YAxis)e.Element).RangeChanged -= OnYAxisRangeChangedInternal;
			YAxesChanged?.Invoke(this, e);
			RequestAutoScale();
		}

		void OnXAxisRangeChangedInternal(object sender, EventArgs e) {
			OnXAxisRangeChanged(new XAxisEventArgs((XAxis)sender, _currentAction));
			RequestRedraw();
		}

		void OnYAxisRangeChangedInternal(object sender, EventArgs e) {
			OnYAxisRangeChanged(new YAxisEventArgs((YAxis)sender, _currentAction));
			RequestRedraw();
		}

		/// <summary>Called by the plot collection of the subclass.</summary>
		internal void OnPlotsCollectionChanged(CollectionChangeEventArgs e) {
			if (e.Action == CollectionChangeAction.Add && e.Element is XYPlot plot) {
				if (plot.XAxis == null) plot.XAxis = XAxes.FirstOrDefault();
				if (plot.YAxis == null) plot.YAxis = YAxes.FirstOrDefault();
				if (UseColorGenerator && !plot.LineColorSet) plot.LineColor = PlotLineColorGenerator.GetColor(_colorIndex++);
			}
			RaisePlotsChanged(e);
			RequestAutoScale();
		}

		/// <summary>Called when the data of a plot changed, on any thread.</summary>
		internal void OnPlotDataChanged(object sender, EventArgs e) => RequestAutoScale();

		internal override void OnUpdateEnded() {
			if (_autoScalePending) RequestAutoScale();
		}

		void RequestAutoScale() {
			if (IsDisposed) return;
			if (IsUpdating) {
				_autoScalePending = true;
				return;
			}
			if (IsHandleCreated && InvokeRequired) {
				if (!_autoScalePending) {
					_autoScalePending = true;
					try {
						BeginInvoke(new MethodInvoker(RequestAutoScale));
					} catch (InvalidOperationException) {
						_autoScalePending = false;
					}
				}
				return;
			}
			_autoScalePending = false;
			AutoScale();
			RequestRedraw();
		}

		/// <summary>Sets the range of every axis that is not fixed from the data of its plots.</summary>
		void AutoScale() {
			if (_autoScaling) return;
			_autoScaling = true;
			try {
				var plots = GetPlots().Where(p => p.Visible).ToArray();
				foreach (var axis in XAxes.ToArray()) {
					if (axis.Mode == AxisMode.Fixed) continue;
					var relevant = plots.Where(p => p.CanScaleXAxis && (p.XAxis ?? XAxes.FirstOrDefault()) == axis);
					if (!TryGetExtent(relevant, true, out var min, out var max)) continue;
					if (axis.Mode == AxisMode.StripChart) {
						var range = axis.Range;
						if (max > range.Maximum) axis.Range = new Range(max - range.Interval, max);
					} else {
						// Any mode that is neither fixed nor strip chart gets the exact data
						// extent here, so AutoScaleExact and AutoScaleLoose behave alike in this
						// stub; Measurement Studio widens an AutoScaleLoose axis out to rounded
						// bounds instead.
						axis.Range = Widen(min, max);
					}
				}
				foreach (var axis in YAxes.ToArray()) {
					if (axis.Mode == AxisMode.Fixed) continue;
					var relevant = plots.Where(p => p.CanScaleYAxis && (p.YAxis ?? YAxes.FirstOrDefault()) == axis);
					if (!TryGetExtent(relevant, false, out var min, out var max)) continue;
					axis.Range = Widen(min, max);
				}
			} finally {
				_autoScaling = false;
			}
		}

		static Range Widen(double min, double max) {
			if (min == max) {
				var delta = min == 0 ? 1 : Math.Abs(min) * 0.1;
				return new Range(min - delta, max + delta);
			}
			return new Range(min, max);
		}

		static bool TryGetExtent(IEnumerable<XYPlot> plots, bool x, out double min, out double max) {
			min = double.PositiveInfinity;
			max = double.NegativeInfinity;
			foreach (var plot in plots) {
				lock (plot.SyncRoot) {
					var history = plot.History;
					for (var i = 0; i < history.Count; i++) {
						history.Get(i, out var px, out var py);
						var v = x ? px : py;
						if (double.IsNaN(v) || double.IsInfinity(v)) continue;
						if (v < min) min = v;
						if (v > max) max = v;
					}
				}
			}
			return min <= max;
		}

		internal override void Render(Graphics g, Rectangle bounds, bool onScreen) {
			RenderFrame(g, bounds);
			var area = ComputeLayout(g, bounds, onScreen, out var axisAreas);
			if (onScreen) SetPlotAreaBounds(area);
			if (area.Width <= 0 || area.Height <= 0) return;
			using (var brush = new SolidBrush(PlotAreaColor)) g.FillRectangle(brush, area);
			var state = g.Save();
			try {
				g.SetClip(area);
				DrawGrid(g, area);
				DrawRangeAnnotations(g, area, true);
				foreach (var plot in GetPlots()) {
					if (plot.Visible) DrawPlot(g, area, plot);
				}
				DrawRangeAnnotations(g, area, false);
				DrawPointAnnotations(g, area);
				foreach (var cursor in Cursors) {
					if (cursor.Visible) DrawCursor(g, area, cursor);
				}
			} finally {
				g.Restore(state);
			}
			if (PlotAreaBorder != Border.None) {
				using (var pen = new Pen(SystemColors.ControlDark) { DashStyle = PlotAreaBorder == Border.Dotted ? DashStyle.Dot : DashStyle.Solid }) {
					g.DrawRectangle(pen, area.Left, area.Top, area.Width - 1, area.Height - 1);
				}
			}
			DrawAxes(g, area, axisAreas);
		}

		/// <summary>Lays out the axes around the plot area; with <paramref name="onScreen"/> the axes keep their areas for hit tests.</summary>
		internal override Rectangle ComputeLayout(Graphics g, Rectangle bounds, bool onScreen) => ComputeLayout(g, bounds, onScreen, out _);

		/// <summary>Lays out the axes around the plot area and gives the areas of the visible axes; with <paramref name="onScreen"/> the axes keep their areas for hit tests.</summary>
		Rectangle ComputeLayout(Graphics g, Rectangle bounds, bool onScreen, out List<KeyValuePair<Axis, Rectangle>> axisAreas) {
			var inner = Rectangle.FromLTRB(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
			if (Border != Border.None) inner.Inflate(-2, -2);
			if (CaptionVisible && Caption.Length > 0) {
				var height = (int)Math.Ceiling(g.MeasureString(Caption, CaptionFont).Height) + 2;
				inner = Rectangle.FromLTRB(inner.Left, inner.Top + height, inner.Right, inner.Bottom);
			}
			var lefts = YAxes.Where(a => a.Visible && a.Position != YAxisPosition.Right).ToArray();
			var rights = YAxes.Where(a => a.Visible && a.Position != YAxisPosition.Left).ToArray();
			var bottoms = XAxes.Where(a => a.Visible && a.Position == XAxisPosition.Bottom).ToArray();
			var tops = XAxes.Where(a => a.Visible && a.Position == XAxisPosition.Top).ToArray();
			var leftWidths = lefts.Select(a => YAxisWidth(g, a)).ToArray();
			var rightWidths = rights.Select(a => YAxisWidth(g, a)).ToArray();
			var bottomHeights = bottoms.Select(a => XAxisHeight(g, a)).ToArray();
			var topHeights = tops.Select(a => XAxisHeight(g, a)).ToArray();
			var pad = 6;
			var left = inner.Left + (lefts.Length > 0 ? leftWidths.Sum() : pad);
			var right = inner.Right - (rights.Length > 0 ? rightWidths.Sum() : pad);
			var top = inner.Top + (tops.Length > 0 ? topHeights.Sum() : pad);
			var bottom = inner.Bottom - (bottoms.Length > 0 ? bottomHeights.Sum() : pad);
			var area = Rectangle.FromLTRB(left, top, Math.Max(left, right), Math.Max(top, bottom));
			axisAreas = new List<KeyValuePair<Axis, Rectangle>>();
			var x = area.Left;
			for (var i = 0; i < lefts.Length; i++) {
				x -= leftWidths[i];
				axisAreas.Add(new KeyValuePair<Axis, Rectangle>(lefts[i], new Rectangle(x, area.Top, leftWidths[i], area.Height)));
			}
			x = area.Right;
			for (var i = 0; i < rights.Length; i++) {
				axisAreas.Add(new KeyValuePair<Axis, Rectangle>(rights[i], new Rectangle(x, area.Top, rightWidths[i], area.Height)));
				x += rightWidths[i];
			}
			var y = area.Bottom;
			for (var i = 0; i < bottoms.Length; i++) {
				axisAreas.Add(new KeyValuePair<Axis, Rectangle>(bottoms[i], new Rectangle(area.Left, y, area.Width, bottomHeights[i])));
				y += bottomHeights[i];
			}
			y = area.Top;
			for (var i = 0; i < tops.Length; i++) {
				y -= topHeights[i];
				axisAreas.Add(new KeyValuePair<Axis, Rectangle>(tops[i], new Rectangle(area.Left, y, area.Width, topHeights[i])));
			}
			if (onScreen) {
				foreach (var axis in YAxes) axis.LayoutBounds = Rectangle.Empty;
				foreach (var axis in XAxes) axis.LayoutBounds = Rectangle.Empty;
				// An axis shown on both sides keeps the area of its left side for hit tests.
				foreach (var pair in axisAreas) {
					if (pair.Key.LayoutBounds.IsEmpty) pair.Key.LayoutBounds = pair.Value;
				}
			}
			return area;
		}

		int YAxisWidth(Graphics g, YAxis axis) {
			var labels = axis.MajorDivisions;
			var width = 0f;
			if (labels.LabelVisible) {
				foreach (var value in new[] { axis.Range.Minimum, axis.Range.Maximum, axis.Range.Minimum + axis.Range.Interval / 2 }) {
					width = Math.Max(width, g.MeasureString(labels.LabelFormat.FormatDouble(value), labels.LabelFont).Width);
				}
			}
			foreach (var division in axis.CustomDivisions) {
				if (division.LabelVisible && division.DisplayStyle == CustomDivisionDisplayStyle.ShowTextAndTick) {
					width = Math.Max(width, g.MeasureString(DivisionText(axis, division), labels.LabelFont).Width);
				}
			}
			var total = width + Math.Max(labels.TickLength, 0) + 4;
			if (axis.CaptionVisible && axis.Caption.Length > 0) total += g.MeasureString(axis.Caption, axis.CaptionFont).Height + 2;
			return Math.Max(axis.MinimumWidth, (int)Math.Ceiling(total));
		}

		int XAxisHeight(Graphics g, XAxis axis) {
			var labels = axis.MajorDivisions;
			var height = labels.LabelVisible ? g.MeasureString("0", labels.LabelFont).Height : 0;
			var total = height + Math.Max(labels.TickLength, 0) + 4;
			if (axis.CaptionVisible && axis.Caption.Length > 0) total += g.MeasureString(axis.Caption, axis.CaptionFont).Height + 2;
			return Math.Max(axis.MinimumHeight, (int)Math.Ceiling(total));
		}

		static string DivisionText(Axis axis, AxisCustomDivision division) =>
			division.Text.Length > 0 ? division.Text : axis.MajorDivisions.LabelFormat.FormatDouble(division.Value);

		static IEnumerable<double> MinorValues(Axis axis) {
			var majors = axis.GetMajorValues().ToArray();
			var count = Math.Max(1, axis.AutoMinorDivisionFrequency);
			if (majors.Length < 2) yield break;
			for (var i = 0; i + 1 < majors.Length; i++) {
				var step = (majors[i + 1] - majors[i]) / count;
				for (var j = 1; j < count; j++) yield return majors[i] + j * step;
			}
		}

		void DrawGrid(Graphics g, Rectangle area) {
			foreach (var axis in XAxes.Where(a => a.Visible)) {
				if (axis.MinorDivisions.GridVisible) DrawVerticals(g, area, axis, MinorValues(axis), axis.MinorDivisions.GridColor, axis.MinorDivisions.GridLineStyle, 1);
				if (axis.MajorDivisions.GridVisible) DrawVerticals(g, area, axis, axis.GetMajorValues(), axis.MajorDivisions.GridColor, axis.MajorDivisions.GridLineStyle, 1);
				foreach (var division in axis.CustomDivisions.Where(d => d.GridVisible)) DrawVerticals(g, area, axis, new[] { division.Value }, division.GridColor, division.GridLineStyle, division.LineWidth);
				if (axis.OriginLineVisible && axis.Range.Contains(0)) DrawVerticals(g, area, axis, new[] { 0.0 }, axis.OriginLineColor, axis.OriginLineStyle, axis.OriginLineWidth);
			}
			foreach (var axis in YAxes.Where(a => a.Visible)) {
				if (axis.MinorDivisions.GridVisible) DrawHorizontals(g, area, axis, MinorValues(axis), axis.MinorDivisions.GridColor, axis.MinorDivisions.GridLineStyle, 1);
				if (axis.MajorDivisions.GridVisible) DrawHorizontals(g, area, axis, axis.GetMajorValues(), axis.MajorDivisions.GridColor, axis.MajorDivisions.GridLineStyle, 1);
				foreach (var division in axis.CustomDivisions.Where(d => d.GridVisible)) DrawHorizontals(g, area, axis, new[] { division.Value }, division.GridColor, division.GridLineStyle, division.LineWidth);
				if (axis.OriginLineVisible && axis.Range.Contains(0)) DrawHorizontals(g, area, axis, new[] { 0.0 }, axis.OriginLineColor, axis.OriginLineStyle, axis.OriginLineWidth);
			}
		}

		static void DrawVerticals(Graphics g, Rectangle area, Axis axis, IEnumerable<double> values, Color color, LineStyle style, float width) {
			if (style == LineStyle.None) return;
			using (var pen = GdiHelpers.CreatePen(color, width, style)) {
				foreach (var value in values) {
					var x = (float)(area.Left + axis.ToFraction(value) * area.Width);
					g.DrawLine(pen, x, area.Top, x, area.Bottom);
				}
			}
		}

		static void DrawHorizontals(Graphics g, Rectangle area, Axis axis, IEnumerable<double> values, Color color, LineStyle style, float width) {
			if (style == LineStyle.None) return;
			using (var pen = GdiHelpers.CreatePen(color, width, style)) {
				foreach (var value in values) {
					var y = (float)(area.Bottom - axis.ToFraction(value) * area.Height);
					g.DrawLine(pen, area.Left, y, area.Right, y);
				}
			}
		}

		void DrawPlot(Graphics g, Rectangle area, XYPlot plot) {
			var xAxis = plot.XAxis ?? XAxes.FirstOrDefault();
			var yAxis = plot.YAxis ?? YAxes.FirstOrDefault();
			if (xAxis == null || yAxis == null) return;
			var segments = new List<List<PointF>>();
			var current = new List<PointF>();
			var step = plot.LineStep == LineStep.XYStep;
			lock (plot.SyncRoot) {
				var history = plot.History;
				var count = history.Count;
				// Points that fall into the same pixel column are reduced to their first, lowest,
				// highest and last point, so long histories stay cheap to draw.
				var column = int.MinValue;
				PointF first = default, low = default, high = default, last = default;
				var inColumn = 0;
				void Flush() {
					if (inColumn == 0) return;
					Add(current, first, step);
					if (inColumn > 2) {
						if (low.Y != first.Y && low.Y != last.Y) Add(current, low, step);
						if (high.Y != first.Y && high.Y != last.Y) Add(current, high, step);
					}
					if (inColumn > 1) Add(current, last, step);
					inColumn = 0;
				}
				for (var i = 0; i < count; i++) {
					history.Get(i, out var x, out var y);
					if (double.IsNaN(x) || double.IsNaN(y) || double.IsInfinity(x) || double.IsInfinity(y)) {
						Flush();
						column = int.MinValue;
						if (current.Count > 0) {
							segments.Add(current);
							current = new List<PointF>();
						}
						continue;
					}
					var sx = (float)Clamp(area.Left + xAxis.ToFraction(x) * area.Width);
					var sy = (float)Clamp(area.Bottom - yAxis.ToFraction(y) * area.Height);
					var point = new PointF(sx, sy);
					var pointColumn = (int)Math.Floor(sx);
					if (pointColumn != column || step) {
						Flush();
						column = pointColumn;
						first = low = high = last = point;
						inColumn = 1;
					} else {
						if (sy > low.Y) low = point;
						if (sy < high.Y) high = point;
						last = point;
						inColumn++;
					}
				}
				Flush();
			}
			if (current.Count > 0) segments.Add(current);
			var smoothing = g.SmoothingMode;
			g.SmoothingMode = plot.AntiAliased ? SmoothingMode.AntiAlias : SmoothingMode.None;
			try {
				if (plot.LineStyle != LineStyle.None) {
					using (var pen = GdiHelpers.CreatePen(plot.LineColor, plot.LineWidth, plot.LineStyle)) {
						foreach (var segment in segments) {
							if (segment.Count > 1) g.DrawLines(pen, segment.ToArray());
						}
					}
				}
				if (plot.PointStyle != PointStyle.None) {
					var total = segments.Sum(s => s.Count);
					if (total <= 5000) {
						foreach (var segment in segments) {
							foreach (var point in segment) GdiHelpers.DrawPoint(g, plot.PointStyle, plot.PointColor, plot.PointSize, point);
						}
					}
				}
			} finally {
				g.SmoothingMode = smoothing;
			}
		}

		static void Add(List<PointF> points, PointF point, bool step) {
			if (step && points.Count > 0) {
				var previous = points[points.Count - 1];
				points.Add(new PointF(point.X, previous.Y));
			}
			points.Add(point);
		}

		static double Clamp(double value) => Math.Max(-1e6, Math.Min(1e6, value));

		void DrawRangeAnnotations(Graphics g, Rectangle area, bool back) {
			foreach (var annotation in Annotations.OfType<XYRangeAnnotation>()) {
				if (!annotation.Visible || (annotation.RangeZOrder == AnnotationZOrder.Back) != back) continue;
				var xAxis = annotation.XAxis ?? XAxes.FirstOrDefault();
				var yAxis = annotation.YAxis ?? YAxes.FirstOrDefault();
				if (xAxis == null || yAxis == null) continue;
				var x1 = Clamp(area.Left + xAxis.ToFraction(annotation.XRange.Minimum) * area.Width);
				var x2 = Clamp(area.Left + xAxis.ToFraction(annotation.XRange.Maximum) * area.Width);
				var y1 = Clamp(area.Bottom - yAxis.ToFraction(annotation.YRange.Minimum) * area.Height);
				var y2 = Clamp(area.Bottom - yAxis.ToFraction(annotation.YRange.Maximum) * area.Height);
				var rect = RectangleF.FromLTRB((float)Math.Min(x1, x2), (float)Math.Min(y1, y2), (float)Math.Max(x1, x2), (float)Math.Max(y1, y2));
				if (annotation.RangeFillColor.A > 0) using (var brush = new SolidBrush(annotation.RangeFillColor)) g.FillRectangle(brush, rect);
				if (annotation.RangeLineStyle != LineStyle.None) using (var pen = GdiHelpers.CreatePen(SystemColors.ControlDark, 1, annotation.RangeLineStyle)) g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
				if (annotation.CaptionVisible && annotation.Caption.Length > 0) {
					var alignment = annotation.CaptionAlignment;
					var at = new PointF(rect.Left + alignment.XOffset, rect.Top + alignment.YOffset);
					if (annotation.CaptionXPosition.HasValue) {
						at = new PointF(
							(float)Clamp(area.Left + xAxis.ToFraction(annotation.CaptionXPosition.Value) * area.Width) + alignment.XOffset,
							(float)Clamp(area.Bottom - yAxis.ToFraction(annotation.CaptionYPosition.Value) * area.Height) + alignment.YOffset);
					}
					using (var brush = new SolidBrush(annotation.CaptionForeColor)) g.DrawString(annotation.Caption, annotation.CaptionFont, brush, at);
				}
			}
		}

		void DrawPointAnnotations(Graphics g, Rectangle area) {
			foreach (var annotation in Annotations.OfType<XYPointAnnotation>()) {
				if (!annotation.Visible) continue;
				var xAxis = annotation.XAxis ?? XAxes.FirstOrDefault();
				var yAxis = annotation.YAxis ?? YAxes.FirstOrDefault();
				if (xAxis == null || yAxis == null) continue;
				var x = (float)Clamp(area.Left + xAxis.ToFraction(annotation.XPosition) * area.Width);
				var y = (float)Clamp(area.Bottom - yAxis.ToFraction(annotation.YPosition) * area.Height);
				if (annotation.ShapeVisible) {
					var size = annotation.ShapeSize;
					var rect = new RectangleF(x - size.Width / 2f, y - size.Height / 2f, size.Width, size.Height);
					if (annotation.ShapeFillStyle != FillStyle.None) using (var brush = new SolidBrush(annotation.ShapeLineColor)) g.FillEllipse(brush, rect);
					using (var pen = new Pen(annotation.ShapeLineColor)) g.DrawEllipse(pen, rect);
				}
				if (annotation.CaptionVisible && annotation.Caption.Length > 0) {
					var alignment = annotation.CaptionAlignment;
					using (var brush = new SolidBrush(annotation.CaptionForeColor)) {
						g.DrawString(annotation.Caption, annotation.CaptionFont, brush, x + alignment.XOffset, y + alignment.YOffset);
					}
				}
			}
		}

		void DrawCursor(Graphics g, Rectangle area, XYCursor cursor) {
			var xAxis = cursor.Plot?.XAxis ?? XAxes.FirstOrDefault();
			var yAxis = cursor.Plot?.YAxis ?? YAxes.FirstOrDefault();
			if (xAxis == null || yAxis == null) return;
			var xValue = cursor.XPosition;
			var yValue = cursor.YPosition;
			var x = (float)Clamp(area.Left + xAxis.ToFraction(xValue) * area.Width);
			var y = double.IsNaN(yValue) ? float.NaN : (float)Clamp(area.Bottom - yAxis.ToFraction(yValue) * area.Height);
			using (var pen = GdiHelpers.CreatePen(cursor.Color, cursor.LineWidth, cursor.LineStyle)) {
				if (!float.IsNaN(x)) {
					if (cursor.VerticalCrosshairMode == CursorCrosshairMode.Both || float.IsNaN(y)) g.DrawLine(pen, x, area.Top, x, area.Bottom);
					else g.DrawLine(pen, x, y - cursor.VerticalCrosshairLength / 2, x, y + cursor.VerticalCrosshairLength / 2);
				}
				if (!float.IsNaN(y)) {
					if (cursor.HorizontalCrosshairMode == CursorCrosshairMode.Both) g.DrawLine(pen, area.Left, y, area.Right, y);
					else if (!float.IsNaN(x)) g.DrawLine(pen, x - cursor.HorizontalCrosshairLength / 2, y, x + cursor.HorizontalCrosshairLength / 2, y);
				}
			}
			if (!float.IsNaN(x) && !float.IsNaN(y)) {
				GdiHelpers.DrawPoint(g, cursor.PointStyle, cursor.Color, cursor.PointSize, new PointF(x, y));
				if (cursor.LabelVisible) {
					var text = cursor.LabelXFormat.FormatDouble(xValue) + "; " + cursor.LabelYFormat.FormatDouble(yValue);
					var size = g.MeasureString(text, cursor.LabelFont);
					var rect = new RectangleF(x + 4, y - size.Height - 4, size.Width, size.Height);
					if (rect.Top < area.Top) rect.Y = y + 4;
					if (rect.Right > area.Right) rect.X = x - 4 - size.Width;
					if (cursor.LabelBackColor.A > 0) using (var brush = new SolidBrush(cursor.LabelBackColor)) g.FillRectangle(brush, rect);
					using (var brush = new SolidBrush(cursor.LabelForeColor)) g.DrawString(text, cursor.LabelFont, brush, rect.Location);
				}
			}
		}

		void DrawAxes(Graphics g, Rectangle area, List<KeyValuePair<Axis, Rectangle>> axisAreas) {
			foreach (var pair in axisAreas) {
				var axis = pair.Key;
				var box = pair.Value;
				if (axis is YAxis yAxis) DrawYAxis(g, area, yAxis, box);
				else DrawXAxis(g, area, (XAxis)axis, box);
			}
		}

		static void DrawYAxis(Graphics g, Rectangle area, YAxis axis, Rectangle box) {
			var left = box.Right <= area.Left;
			var edge = left ? box.Right : box.Left;
			var major = axis.MajorDivisions;
			using (var tickPen = new Pen(major.TickColor, Math.Max(1, major.LineWidth)))
			using (var labelBrush = new SolidBrush(major.LabelForeColor))
			using (var format = new StringFormat { Alignment = left ? StringAlignment.Far : StringAlignment.Near, LineAlignment = StringAlignment.Center }) {
				g.DrawLine(tickPen, edge, area.Top, edge, area.Bottom);
				foreach (var value in axis.GetMajorValues()) {
					var y = (float)(area.Bottom - axis.ToFraction(value) * area.Height);
					if (major.TickVisible) g.DrawLine(tickPen, edge, y, left ? edge - major.TickLength : edge + major.TickLength, y);
					if (major.LabelVisible) {
						var x = left ? edge - major.TickLength - 2 : edge + major.TickLength + 2;
						g.DrawString(major.LabelFormat.FormatDouble(value), major.LabelFont, labelBrush, x, y, format);
					}
				}
				var minor = axis.MinorDivisions;
				if (minor.TickVisible) {
					using (var minorPen = new Pen(minor.TickColor, Math.Max(1, minor.LineWidth))) {
						foreach (var value in MinorValues(axis)) {
							var y = (float)(area.Bottom - axis.ToFraction(value) * area.Height);
							g.DrawLine(minorPen, edge, y, left ? edge - minor.TickLength : edge + minor.TickLength, y);
						}
					}
				}
				foreach (var division in axis.CustomDivisions) {
					var y = (float)(area.Bottom - axis.ToFraction(division.Value) * area.Height);
					if (division.TickVisible) using (var pen = new Pen(division.TickColor, Math.Max(1, division.LineWidth))) g.DrawLine(pen, edge, y, left ? edge - division.TickLength : edge + division.TickLength, y);
					if (division.LabelVisible && division.DisplayStyle == CustomDivisionDisplayStyle.ShowTextAndTick) {
						using (var brush = new SolidBrush(division.LabelForeColor)) {
							var x = left ? edge - division.TickLength - 2 : edge + division.TickLength + 2;
							g.DrawString(DivisionText(axis, division), major.LabelFont, brush, x, y, format);
						}
					}
				}
			}
			if (axis.CaptionVisible && axis.Caption.Length > 0) {
				var state = g.Save();
				try {
					var captionX = left ? box.Left : box.Right;
					g.TranslateTransform(captionX, area.Top + area.Height / 2f);
					g.RotateTransform(left ? -90 : 90);
					using (var brush = new SolidBrush(axis.CaptionForeColor))
					using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near }) {
						g.DrawString(axis.Caption, axis.CaptionFont, brush, 0, 0, format);
					}
				} finally {
					g.Restore(state);
				}
			}
		}

		static void DrawXAxis(Graphics g, Rectangle area, XAxis axis, Rectangle box) {
			var bottom = box.Top >= area.Bottom;
			var edge = bottom ? box.Top : box.Bottom;
			var major = axis.MajorDivisions;
			using (var tickPen = new Pen(major.TickColor, Math.Max(1, major.LineWidth)))
			using (var labelBrush = new SolidBrush(major.LabelForeColor))
			using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = bottom ? StringAlignment.Near : StringAlignment.Far }) {
				g.DrawLine(tickPen, area.Left, edge, area.Right, edge);
				foreach (var value in axis.GetMajorValues()) {
					var x = (float)(area.Left + axis.ToFraction(value) * area.Width);
					if (major.TickVisible) g.DrawLine(tickPen, x, edge, x, bottom ? edge + major.TickLength : edge - major.TickLength);
					if (major.LabelVisible) {
						var y = bottom ? edge + major.TickLength + 1 : edge - major.TickLength - 1;
						g.DrawString(major.LabelFormat.FormatDouble(value), major.LabelFont, labelBrush, x, y, format);
					}
				}
				var minor = axis.MinorDivisions;
				if (minor.TickVisible) {
					using (var minorPen = new Pen(minor.TickColor, Math.Max(1, minor.LineWidth))) {
						foreach (var value in MinorValues(axis)) {
							var x = (float)(area.Left + axis.ToFraction(value) * area.Width);
							g.DrawLine(minorPen, x, edge, x, bottom ? edge + minor.TickLength : edge - minor.TickLength);
						}
					}
				}
				foreach (var division in axis.CustomDivisions) {
					var x = (float)(area.Left + axis.ToFraction(division.Value) * area.Width);
					if (division.TickVisible) using (var pen = new Pen(division.TickColor, Math.Max(1, division.LineWidth))) g.DrawLine(pen, x, edge, x, bottom ? edge + division.TickLength : edge - division.TickLength);
					if (division.LabelVisible && division.DisplayStyle == CustomDivisionDisplayStyle.ShowTextAndTick) {
						using (var brush = new SolidBrush(division.LabelForeColor)) {
							var y = bottom ? edge + division.TickLength + 1 : edge - division.TickLength - 1;
							g.DrawString(DivisionText(axis, division), major.LabelFont, brush, x, y, format);
						}
					}
				}
			}
			if (axis.CaptionVisible && axis.Caption.Length > 0) {
				using (var brush = new SolidBrush(axis.CaptionForeColor))
				using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = bottom ? StringAlignment.Far : StringAlignment.Near }) {
					g.DrawString(axis.Caption, axis.CaptionFont, brush, new RectangleF(box.Left, box.Top, box.Width, box.Height), format);
				}
			}
		}
	}

	/// <summary>A graph of waveform plots.</summary>
	public class WaveformGraph : XYGraph, IWaveformGraph {
		/// <summary>Creates a graph without plots or axes.</summary>
		public WaveformGraph() {
			Plots = new WaveformPlotCollection(this);
			Plots.Changed += (s, e) => OnPlotsCollectionChanged(e);
			Plots.PlotDataChanged += OnPlotDataChanged;
		}

		/// <summary>The plots.</summary>
		public WaveformPlotCollection Plots { get; }

		internal override IEnumerable<XYPlot> GetPlots() => Plots.ToArray();
	}

	/// <summary>A graph of scatter plots.</summary>
	public class ScatterGraph : XYGraph {
		/// <summary>Creates a graph without plots or axes.</summary>
		public ScatterGraph() {
			Plots = new ScatterPlotCollection(this);
			Plots.Changed += (s, e) => OnPlotsCollectionChanged(e);
			Plots.PlotDataChanged += OnPlotDataChanged;
		}

		/// <summary>The plots.</summary>
		public ScatterPlotCollection Plots { get; }

		internal override IEnumerable<XYPlot> GetPlots() => Plots.ToArray();
	}
}

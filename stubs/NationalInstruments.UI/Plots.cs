// Stand-in for the outside library NationalInstruments.UI (Measurement Studio): only the members
// this project calls. Plots keep their points (a bounded history) and draw themselves as lines.
using System;
using System.ComponentModel;
using System.Drawing;

namespace NationalInstruments.UI {
	/// <summary>Something a legend item can draw a sample of.</summary>
	public interface ILegendItemSource {
		/// <summary>Draws the sample into the given bounds.</summary>
		void DrawLegendItem(ComponentDrawArgs args);
	}

	/// <summary>A plot of a graph.</summary>
	public abstract class Plot : ControlEntity, ILegendItemSource {
		Color _lineColor = Color.Red;
		LineStyle _lineStyle = LineStyle.Solid;
		float _lineWidth = 1;
		Color _pointColor = Color.Red;
		Size _pointSize = new Size(5, 5);
		PointStyle _pointStyle = PointStyle.None;
		bool _antiAliased;
		bool _canScaleXAxis = true;
		bool _canScaleYAxis = true;
		bool _toolTipsEnabled;
		FormatString _toolTipXFormat = new FormatString(FormatStringMode.Numeric, "G5");
		FormatString _toolTipYFormat = new FormatString(FormatStringMode.Numeric, "G5");
		ColorPrecedence _lineColorPrecedence;
		string _name = string.Empty;

		/// <summary>The name of the plot.</summary>
		public string Name { get => _name; set => Set(ref _name, value ?? string.Empty); }

		/// <summary>Line color.</summary>
		public Color LineColor { get => _lineColor; set { LineColorSet = true; if (Set(ref _lineColor, value)) OnLegendItemChanged(EventArgs.Empty); } }

		/// <summary>Whether <see cref="LineColor"/> was set, so that it wins over a graph's color generator.</summary>
		internal bool LineColorSet { get; private set; }

		/// <summary>Line style.</summary>
		public LineStyle LineStyle { get => _lineStyle; set { if (Set(ref _lineStyle, value)) OnLegendItemChanged(EventArgs.Empty); } }

		/// <summary>Line width.</summary>
		public float LineWidth { get => _lineWidth; set { if (Set(ref _lineWidth, value)) OnLegendItemChanged(EventArgs.Empty); } }

		/// <summary>Point marker color.</summary>
		public Color PointColor { get => _pointColor; set { if (Set(ref _pointColor, value)) OnLegendItemChanged(EventArgs.Empty); } }

		/// <summary>Point marker size.</summary>
		public Size PointSize { get => _pointSize; set => Set(ref _pointSize, value); }

		/// <summary>Point marker style.</summary>
		public PointStyle PointStyle { get => _pointStyle; set { if (Set(ref _pointStyle, value)) OnLegendItemChanged(EventArgs.Empty); } }

		/// <summary>Whether lines are smoothed.</summary>
		public bool AntiAliased { get => _antiAliased; set => Set(ref _antiAliased, value); }

		/// <summary>Whether the plot takes part in autoscaling the x axis.</summary>
		public bool CanScaleXAxis { get => _canScaleXAxis; set => Set(ref _canScaleXAxis, value); }

		/// <summary>Whether the plot takes part in autoscaling the y axis.</summary>
		public bool CanScaleYAxis { get => _canScaleYAxis; set => Set(ref _canScaleYAxis, value); }

		/// <summary>Whether tool tips are shown.</summary>
		public bool ToolTipsEnabled { get => _toolTipsEnabled; set => Set(ref _toolTipsEnabled, value); }

		/// <summary>Tool tip format of x values.</summary>
		public FormatString ToolTipXFormat { get => _toolTipXFormat; set => Set(ref _toolTipXFormat, value); }

		/// <summary>Tool tip format of y values.</summary>
		public FormatString ToolTipYFormat { get => _toolTipYFormat; set => Set(ref _toolTipYFormat, value); }

		/// <summary>Which color wins.</summary>
		public ColorPrecedence LineColorPrecedence { get => _lineColorPrecedence; set => Set(ref _lineColorPrecedence, value); }

		/// <summary>Raised when what the legend shows of this plot changed.</summary>
		public event EventHandler LegendItemChanged;

		/// <summary>Raises <see cref="LegendItemChanged"/>.</summary>
		protected virtual void OnLegendItemChanged(EventArgs e) => LegendItemChanged?.Invoke(this, e);

		/// <summary>Draws a short line and a marker in the plot's style.</summary>
		public virtual void DrawLegendItem(ComponentDrawArgs args) {
			var g = args.Graphics;
			var b = args.Bounds;
			var y = b.Top + b.Height / 2f;
			if (LineStyle != LineStyle.None) {
				using (var pen = GdiHelpers.CreatePen(LineColor, LineWidth, LineStyle)) {
					g.DrawLine(pen, b.Left + 1, y, b.Right - 1, y);
				}
			}
			GdiHelpers.DrawPoint(g, PointStyle, PointColor, PointSize, new PointF(b.Left + b.Width / 2f, y));
		}
	}

	/// <summary>A plot of x/y points against an x and a y axis.</summary>
	public abstract class XYPlot : Plot {
		readonly PointHistory _history = new PointHistory();
		XAxis _xAxis;
		YAxis _yAxis;
		XYPlot _basePlot;
		LineStep _lineStep;
		bool _processSpecialValues;
		double _baseXValue;
		double _baseYValue;
		XYPlotFillBase _fillBase;
		PlotFillMode _fillMode;
		Color _fillToBaseColor = Color.LightGray;
		FillStyle _fillToBaseStyle = FillStyle.Solid;
		Color _lineToBaseColor = Color.Gray;
		LineStyle _lineToBaseStyle = LineStyle.None;
		float _lineToBaseWidth = 1;
		bool _snappable = true;

		internal object SyncRoot => _history;

		/// <summary>Raised after the points changed.</summary>
		internal event EventHandler DataChanged;

		/// <summary>The x axis; the graph's first x axis when added to a graph without one.</summary>
		public XAxis XAxis { get => _xAxis; set => Set(ref _xAxis, value); }

		/// <summary>The y axis; the graph's first y axis when added to a graph without one.</summary>
		public YAxis YAxis { get => _yAxis; set => Set(ref _yAxis, value); }

		/// <summary>The plot filled or drawn to.</summary>
		public XYPlot BasePlot { get => _basePlot; set => Set(ref _basePlot, value); }

		/// <summary>How points are joined.</summary>
		public LineStep LineStep { get => _lineStep; set => Set(ref _lineStep, value); }

		/// <summary>Whether NaN and infinite values break the line instead of being dropped.</summary>
		public bool ProcessSpecialValues { get => _processSpecialValues; set => Set(ref _processSpecialValues, value); }

		/// <summary>The x value of the base.</summary>
		public double BaseXValue { get => _baseXValue; set => Set(ref _baseXValue, value); }

		/// <summary>The y value of the base.</summary>
		public double BaseYValue { get => _baseYValue; set => Set(ref _baseYValue, value); }

		/// <summary>What the fill refers to.</summary>
		public XYPlotFillBase FillBase { get => _fillBase; set => Set(ref _fillBase, value); }

		/// <summary>Whether and how the plot is filled.</summary>
		public PlotFillMode FillMode { get => _fillMode; set => Set(ref _fillMode, value); }

		/// <summary>Fill color.</summary>
		public Color FillToBaseColor { get => _fillToBaseColor; set => Set(ref _fillToBaseColor, value); }

		/// <summary>Fill style.</summary>
		public FillStyle FillToBaseStyle { get => _fillToBaseStyle; set => Set(ref _fillToBaseStyle, value); }

		/// <summary>Color of lines to the base.</summary>
		public Color LineToBaseColor { get => _lineToBaseColor; set => Set(ref _lineToBaseColor, value); }

		/// <summary>Style of lines to the base.</summary>
		public LineStyle LineToBaseStyle { get => _lineToBaseStyle; set => Set(ref _lineToBaseStyle, value); }

		/// <summary>Width of lines to the base.</summary>
		public float LineToBaseWidth { get => _lineToBaseWidth; set => Set(ref _lineToBaseWidth, value); }

		/// <summary>Whether cursors may snap to this plot.</summary>
		public bool Snappable { get => _snappable; set => Set(ref _snappable, value); }

		/// <summary>How many points appended data may keep; older points are dropped.</summary>
		public int HistoryCapacity {
			get { lock (_history) return _history.Capacity; }
			set {
				if (value < 0) throw new ArgumentOutOfRangeException(nameof(value));
				bool changed;
				lock (_history) {
					changed = _history.Capacity != value;
					_history.Capacity = value;
				}
				if (changed) {
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(HistoryCapacity)));
					OnDataChanged();
				}
			}
		}

		/// <summary>How many points the plot holds.</summary>
		[Browsable(false)]
		public int HistoryCount {
			get { lock (_history) return _history.Count; }
		}

		/// <summary>The point at <paramref name="index"/> (0 is the oldest).</summary>
		public void GetDataPoint(int index, out double xValue, out double yValue) {
			lock (_history) _history.Get(index, out xValue, out yValue);
		}

		/// <summary>A copy of the x values.</summary>
		public double[] GetXData() {
			lock (_history) return _history.CopyX();
		}

		/// <summary>A copy of the y values.</summary>
		public double[] GetYData() {
			lock (_history) return _history.CopyY();
		}

		internal PointHistory History => _history;

		internal void OnDataChanged() {
			DataChanged?.Invoke(this, EventArgs.Empty);
			Invalidate();
		}
	}

	/// <summary>A plot of y values at regular x intervals.</summary>
	public class WaveformPlot : XYPlot {
		double _defaultStart;
		double _defaultIncrement = 1;
		WaveformTiming _defaultTiming;

		/// <summary>The x value of the first point when data is plotted without one; setting it clears the points, so the next append starts there.</summary>
		public double DefaultStart { get => _defaultStart; set { Set(ref _defaultStart, value); lock (SyncRoot) History.Clear(); OnDataChanged(); } }

		/// <summary>The x distance between points when data is plotted without one.</summary>
		public double DefaultIncrement { get => _defaultIncrement; set => Set(ref _defaultIncrement, value); }

		/// <summary>The timing of plotted waveforms.</summary>
		[Browsable(false)]
		public WaveformTiming DefaultTiming { get => _defaultTiming; set => Set(ref _defaultTiming, value); }

		/// <summary>Replaces the data with one point at <see cref="DefaultStart"/>.</summary>
		public void PlotY(double yValue) => PlotY(new[] { yValue }, 0, 1, DefaultStart, DefaultIncrement);

		/// <summary>Replaces the data with <paramref name="length"/> values from <paramref name="startIndex"/>, the first at <paramref name="start"/>.</summary>
		public void PlotY(double[] yData, int startIndex, int length, double start, double increment) {
			CheckRange(yData, startIndex, length);
			lock (SyncRoot) {
				History.Clear();
				for (var i = 0; i < length; i++) History.Append(start + i * increment, yData[startIndex + i]);
			}
			OnDataChanged();
		}

		/// <summary>Appends one value after the last point, <paramref name="increment"/> further on x.</summary>
		public void PlotYAppend(double yValue, double increment) => PlotYAppend(new[] { yValue }, 0, 1, increment);

		/// <summary>
		/// Appends <paramref name="length"/> values from <paramref name="startIndex"/>: the first one
		/// <paramref name="increment"/> after the last point (or at <see cref="DefaultStart"/>),
		/// the others <see cref="DefaultIncrement"/> apart. The oldest points beyond
		/// <see cref="XYPlot.HistoryCapacity"/> are dropped.
		/// </summary>
		public void PlotYAppend(double[] yData, int startIndex, int length, double increment) {
			CheckRange(yData, startIndex, length);
			lock (SyncRoot) {
				var history = History;
				double x;
				if (history.Count == 0) {
					x = DefaultStart;
				} else {
					history.Get(history.Count - 1, out var lastX, out _);
					x = lastX + increment;
				}
				for (var i = 0; i < length; i++) {
					history.AppendBounded(x, yData[startIndex + i]);
					x += DefaultIncrement;
				}
			}
			OnDataChanged();
		}

		static void CheckRange(double[] data, int startIndex, int length) {
			if (data == null) throw new ArgumentNullException(nameof(data));
			if (startIndex < 0 || length < 0 || startIndex + length > data.Length) throw new ArgumentOutOfRangeException(nameof(length));
		}
	}

	/// <summary>A plot of x/y pairs.</summary>
	public class ScatterPlot : XYPlot {
		/// <summary>Replaces the data with the pairs.</summary>
		public void PlotXY(double[] xData, double[] yData) {
			if (xData == null) throw new ArgumentNullException(nameof(xData));
			if (yData == null) throw new ArgumentNullException(nameof(yData));
			PlotXY(xData, yData, 0, Math.Min(xData.Length, yData.Length));
		}

		/// <summary>Replaces the data with <paramref name="length"/> pairs from <paramref name="startIndex"/>.</summary>
		public void PlotXY(double[] xData, double[] yData, int startIndex, int length) {
			if (xData == null) throw new ArgumentNullException(nameof(xData));
			if (yData == null) throw new ArgumentNullException(nameof(yData));
			if (startIndex < 0 || length < 0 || startIndex + length > xData.Length || startIndex + length > yData.Length) throw new ArgumentOutOfRangeException(nameof(length));
			lock (SyncRoot) {
				History.Clear();
				for (var i = 0; i < length; i++) History.Append(xData[startIndex + i], yData[startIndex + i]);
			}
			OnDataChanged();
		}
	}

	/// <summary>A bounded ring of x/y points; callers lock it.</summary>
	sealed class PointHistory {
		double[] _x = new double[16];
		double[] _y = new double[16];
		int _start;
		int _capacity = 1000;

		public int Count { get; private set; }

		/// <summary>Appended data keeps at most this many points.</summary>
		public int Capacity {
			get => _capacity;
			set {
				_capacity = value;
				while (Count > _capacity) RemoveOldest();
			}
		}

		public void Clear() {
			_start = 0;
			Count = 0;
		}

		public void Get(int index, out double x, out double y) {
			if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException(nameof(index));
			var i = (_start + index) % _x.Length;
			x = _x[i];
			y = _y[i];
		}

		public void Append(double x, double y) {
			if (Count == _x.Length) Grow();
			var i = (_start + Count) % _x.Length;
			_x[i] = x;
			_y[i] = y;
			Count++;
		}

		public void AppendBounded(double x, double y) {
			if (_capacity == 0) return;
			while (Count >= _capacity) RemoveOldest();
			Append(x, y);
		}

		void RemoveOldest() {
			_start = (_start + 1) % _x.Length;
			Count--;
		}

		void Grow() {
			var size = _x.Length * 2;
			var x = new double[size];
			var y = new double[size];
			for (var i = 0; i < Count; i++) {
				var j = (_start + i) % _x.Length;
				x[i] = _x[j];
				y[i] = _y[j];
			}
			_x = x;
			_y = y;
			_start = 0;
		}

		public double[] CopyX() {
			var result = new double[Count];
			for (var i = 0; i < Count; i++) result[i] = _x[(_start + i) % _x.Length];
			return result;
		}

		public double[] CopyY() {
			var result = new double[Count];
			for (var i = 0; i < Count; i++) result[i] = _y[(_start + i) % _x.Length];
			return result;
		}
	}

	/// <summary>Small drawing helpers shared by the entities and the controls.</summary>
	static class GdiHelpers {
		internal static Pen CreatePen(Color color, float width, LineStyle style) {
			var pen = new Pen(color, Math.Max(width, 0.1f));
			var pattern = style?.Pattern;
			if (pattern != null) pen.DashPattern = pattern;
			return pen;
		}

		internal static void DrawPoint(Graphics g, PointStyle style, Color color, Size size, PointF center) {
			if (style == null || style == PointStyle.None) return;
			using (var brush = new SolidBrush(color)) {
				g.FillEllipse(brush, center.X - size.Width / 2f, center.Y - size.Height / 2f, size.Width, size.Height);
			}
		}
	}
}

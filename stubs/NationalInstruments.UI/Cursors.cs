// Stand-in for the outside library NationalInstruments.UI (Measurement Studio): only the members
// this project calls. An XY cursor holds a position, may follow a plot, and reports its moves.
using System;
using System.ComponentModel;
using System.Drawing;

namespace NationalInstruments.UI {
	/// <summary>A cursor on an XY graph.</summary>
	public class XYCursor : ControlEntity, ISupportInitialize, ILegendItemSource {
		static readonly object AfterMoveKey = new object();
		static readonly object BeforeMoveKey = new object();

		XYPlot _plot;
		double _xPosition;
		double _yPosition;
		Color _color = Color.Red;
		LineStyle _lineStyle = LineStyle.Solid;
		float _lineWidth = 1;
		Size _pointSize = new Size(5, 5);
		PointStyle _pointStyle = PointStyle.None;
		CursorSnapMode _snapMode = CursorSnapMode.NearestPoint;
		bool _labelVisible;
		FormatString _labelXFormat = new FormatString(FormatStringMode.Numeric, "G5");
		FormatString _labelYFormat = new FormatString(FormatStringMode.Numeric, "G5");
		PointAlignment _labelAlignment = PointAlignment.TopRight;
		Color _labelBackColor = Color.Transparent;
		Font _labelFont;
		Color _labelForeColor = SystemColors.ControlText;
		float _horizontalCrosshairLength = 20;
		CursorCrosshairMode _horizontalCrosshairMode;
		float _verticalCrosshairLength = 20;
		CursorCrosshairMode _verticalCrosshairMode;
		XYCursorLabelDisplay _labelDisplay;

		/// <summary>Creates a cursor.</summary>
		public XYCursor() { }

		/// <summary>The plot the cursor follows, or null.</summary>
		[DefaultValue(null)]
		public XYPlot Plot { get => _plot; set => Set(ref _plot, value); }

		/// <summary>The x position.</summary>
		public double XPosition {
			get => _xPosition;
			set {
				var y = _yPosition;
				var x = value;
				if (SnapMode == CursorSnapMode.NearestPoint && TryNearestPoint(value, out var px, out var py)) {
					x = px;
					y = py;
				}
				Move(x, y, Action.Programmatic);
			}
		}

		/// <summary>The y position; on a plot (snap to plot or nearest point) the plot's value at <see cref="XPosition"/>.</summary>
		public double YPosition {
			get {
				if ((SnapMode == CursorSnapMode.ToPlot || SnapMode == CursorSnapMode.NearestPoint) && TryNearestPoint(_xPosition, out _, out var y)) return y;
				return _yPosition;
			}
			set => Move(_xPosition, value, Action.Programmatic);
		}

		/// <summary>Cursor line color.</summary>
		public Color Color { get => _color; set => Set(ref _color, value); }

		/// <summary>Cursor line style.</summary>
		public LineStyle LineStyle { get => _lineStyle; set => Set(ref _lineStyle, value); }

		/// <summary>Cursor line width.</summary>
		public float LineWidth { get => _lineWidth; set => Set(ref _lineWidth, value); }

		/// <summary>Marker size.</summary>
		public Size PointSize { get => _pointSize; set => Set(ref _pointSize, value); }

		/// <summary>Marker style.</summary>
		public PointStyle PointStyle { get => _pointStyle; set => Set(ref _pointStyle, value); }

		/// <summary>How the cursor follows the data.</summary>
		public CursorSnapMode SnapMode { get => _snapMode; set => Set(ref _snapMode, value); }

		/// <summary>Whether the position label is drawn.</summary>
		public bool LabelVisible { get => _labelVisible; set => Set(ref _labelVisible, value); }

		/// <summary>Format of x in the label.</summary>
		public FormatString LabelXFormat { get => _labelXFormat; set => Set(ref _labelXFormat, value); }

		/// <summary>Format of y in the label.</summary>
		public FormatString LabelYFormat { get => _labelYFormat; set => Set(ref _labelYFormat, value); }

		/// <summary>Where the label stands.</summary>
		public PointAlignment LabelAlignment { get => _labelAlignment; set => Set(ref _labelAlignment, value); }

		/// <summary>Label background.</summary>
		public Color LabelBackColor { get => _labelBackColor; set => Set(ref _labelBackColor, value); }

		/// <summary>Label font; the owner's font when not set.</summary>
		public Font LabelFont { get => _labelFont ?? Owner?.Font ?? System.Windows.Forms.Control.DefaultFont; set => Set(ref _labelFont, value); }

		/// <summary>Label color.</summary>
		public Color LabelForeColor { get => _labelForeColor; set => Set(ref _labelForeColor, value); }

		/// <summary>Where the label is drawn.</summary>
		public XYCursorLabelDisplay LabelDisplay { get => _labelDisplay; set => Set(ref _labelDisplay, value); }

		/// <summary>Length of the horizontal cross hair in <see cref="CursorCrosshairMode.Point"/> mode.</summary>
		public float HorizontalCrosshairLength { get => _horizontalCrosshairLength; set => Set(ref _horizontalCrosshairLength, value); }

		/// <summary>How far the horizontal cross hair reaches.</summary>
		public CursorCrosshairMode HorizontalCrosshairMode { get => _horizontalCrosshairMode; set => Set(ref _horizontalCrosshairMode, value); }

		/// <summary>Length of the vertical cross hair in <see cref="CursorCrosshairMode.Point"/> mode.</summary>
		public float VerticalCrosshairLength { get => _verticalCrosshairLength; set => Set(ref _verticalCrosshairLength, value); }

		/// <summary>How far the vertical cross hair reaches.</summary>
		public CursorCrosshairMode VerticalCrosshairMode { get => _verticalCrosshairMode; set => Set(ref _verticalCrosshairMode, value); }

		/// <summary>Raised before the cursor moves; the move can be cancelled.</summary>
		public event BeforeMoveXYCursorEventHandler BeforeMove {
			add => Events.AddHandler(BeforeMoveKey, value);
			remove => Events.RemoveHandler(BeforeMoveKey, value);
		}

		/// <summary>Raised after the cursor moved.</summary>
		public event AfterMoveXYCursorEventHandler AfterMove {
			add => Events.AddHandler(AfterMoveKey, value);
			remove => Events.RemoveHandler(AfterMoveKey, value);
		}

		/// <summary>Raises <see cref="BeforeMove"/>.</summary>
		protected virtual void OnBeforeMove(BeforeMoveXYCursorEventArgs e) => ((BeforeMoveXYCursorEventHandler)Events[BeforeMoveKey])?.Invoke(this, e);

		/// <summary>Raises <see cref="AfterMove"/>.</summary>
		protected virtual void OnAfterMove(AfterMoveXYCursorEventArgs e) => ((AfterMoveXYCursorEventHandler)Events[AfterMoveKey])?.Invoke(this, e);

		/// <summary>Moves the cursor to the point at <paramref name="index"/> of its plot.</summary>
		public void MoveCursor(int index) {
			var plot = _plot ?? throw new InvalidOperationException("The cursor has no plot.");
			plot.GetDataPoint(index, out var x, out var y);
			Move(x, y, Action.Programmatic);
		}

		/// <summary>The index of the plot point nearest to the cursor, or -1.</summary>
		public int GetCurrentIndex() => NearestIndex(_xPosition);

		internal void Move(double x, double y, Action action) {
			if (x.Equals(_xPosition) && y.Equals(_yPosition)) return;
			var before = new BeforeMoveXYCursorEventArgs(this, x, y, action);
			OnBeforeMove(before);
			if (before.Cancel) return;
			var xChanged = !x.Equals(_xPosition);
			var yChanged = !y.Equals(_yPosition);
			_xPosition = x;
			_yPosition = y;
			if (xChanged) OnPropertyChanged(new PropertyChangedEventArgs(nameof(XPosition)));
			if (yChanged) OnPropertyChanged(new PropertyChangedEventArgs(nameof(YPosition)));
			OnAfterMove(new AfterMoveXYCursorEventArgs(this, x, y, action));
		}

		int NearestIndex(double x) {
			var plot = _plot;
			if (plot == null) return -1;
			lock (plot.SyncRoot) {
				var history = plot.History;
				var best = -1;
				var bestDistance = double.PositiveInfinity;
				for (var i = 0; i < history.Count; i++) {
					history.Get(i, out var px, out _);
					var distance = Math.Abs(px - x);
					if (distance < bestDistance) {
						bestDistance = distance;
						best = i;
					}
				}
				return best;
			}
		}

		bool TryNearestPoint(double x, out double px, out double py) {
			px = py = double.NaN;
			var index = NearestIndex(x);
			if (index < 0) return false;
			try {
				_plot.GetDataPoint(index, out px, out py);
				return true;
			} catch (ArgumentOutOfRangeException) {
				return false;
			}
		}

		/// <summary>Draws a short line in the cursor's color.</summary>
		public void DrawLegendItem(ComponentDrawArgs args) {
			var b = args.Bounds;
			var y = b.Top + b.Height / 2f;
			using (var pen = GdiHelpers.CreatePen(Color, LineWidth, LineStyle)) {
				args.Graphics.DrawLine(pen, b.Left + 1, y, b.Right - 1, y);
			}
			GdiHelpers.DrawPoint(args.Graphics, PointStyle, Color, PointSize, new PointF(b.Left + b.Width / 2f, y));
		}

		/// <summary>Nothing to defer.</summary>
		void ISupportInitialize.BeginInit() { }

		/// <summary>Nothing to defer.</summary>
		void ISupportInitialize.EndInit() { }
	}
}

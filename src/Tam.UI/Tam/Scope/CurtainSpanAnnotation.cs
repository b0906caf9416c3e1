/*
 * Draws a band at the top of the value axis between the graph's first and second cursors,
 * captioned with their distance. Each cursor move rebuilds the caption text and calls
 * UpdateXRange, which sets the horizontal extent and centres the caption. Value-range, plot-area
 * and visibility changes call UpdateYRange, which keeps the band as tall as the caption plus
 * spacing. Setting Caption remeasures it in OnPropertyChanged, so both updates use the latest
 * size. Cursor replacement is handled by Changing/Changed pairs that detach from the old cursor
 * and attach to the new one.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using JetBrains.Annotations;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace Melbenex.Tam.Scope {
	[DebuggerDisplay("curtain span")]
#pragma warning disable CS0618 // Type or member is obsolete
	internal sealed class CurtainSpanAnnotation : YRangeAnnotation
#pragma warning restore CS0618 // Type or member is obsolete
	{
		/// <summary>Number of pixels the span is spaced out from the top.</summary>
		private const int TopSpacingPixels = 2;

		private Scale? _yScale;
		/// <summary>
		/// Null until the first cursor move derives it from the time axis label format.
		/// </summary>
		private string? _numberFormat;
		private SizeF _captionSize;

		/// <summary>
		/// Creates the band at the top of the value axis of <paramref name="graph"/> between its two cursors,
		/// captioned with their distance; it follows the cursors, their replacements, the axes and the plot area.
		/// </summary>
		public CurtainSpanAnnotation(GraphControl graph)
			: base(graph.TimeAxis, graph.YAxes[0], graph.YAxes[0].Range) {
			InitializeComponent();
			graph.PlotAreaBoundsChanged += OnPlotAreaBoundsChanged;
			graph.SecondCursorChanging += OnSecondCursorChanging;
			graph.SecondCursorChanged += OnSecondCursorChanged;
			graph.FirstCursorChanging += OnFirstCursorChanging;
			graph.FirstCursorChanged += OnFirstCursorChanged;
			ListenToCursor(graph.FirstCursor);
			ListenToCursor(graph.SecondCursor);
			_yScale = YAxis;
			_yScale.RangeChanged += OnYAxisRangeChanged;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				var canvas = (GraphControl?)Owner;
				if (_yScale != null) {
					_yScale.RangeChanged -= OnYAxisRangeChanged;
				}
				if (canvas != null) {
					canvas.PlotAreaBoundsChanged -= OnPlotAreaBoundsChanged;
					canvas.SecondCursorChanging -= OnSecondCursorChanging;
					canvas.SecondCursorChanged -= OnSecondCursorChanged;
					canvas.FirstCursorChanging -= OnFirstCursorChanging;
					canvas.FirstCursorChanged -= OnFirstCursorChanged;
					DigressFromCursor(canvas.SecondCursor);
					DigressFromCursor(canvas.FirstCursor);
				}
			}
			base.Dispose(disposing);
		}

		private void ListenToCursor(XYCursor cursor) {
			cursor.AfterMove += OnCursorAfterMove;
		}

		private void DigressFromCursor(XYCursor cursor) {
			cursor.AfterMove -= OnCursorAfterMove;
		}

		/// <summary>
		/// Converts the caption width from pixels to axis units (axis span / plot width) and
		/// returns the left position that centres the caption between start and end. Example: span
		/// 100, width 500 px, caption 50 px, cursors at 10 and 40 give (10 + 40 − 50·0.2) / 2 = 20.
		/// With zero width the caption starts at start.
		/// </summary>
		private double CalcCaptionLeft(double size, double start, double end) {
			var width = ((GraphControl)XAxis.Owner).PlotAreaBounds.Width;
			double actualLeft;
			if (width > 0) {
				var pixelSize = size / width;
				actualLeft = ((start + end - _captionSize.Width * pixelSize) / 2);
			} else {
				actualLeft = start;
			}
			return actualLeft;
		}

		private void UpdateXRange() {
			var timeAxis = (GraphControl)XAxis.Owner;
			var start = timeAxis.FirstCursor.XPosition;
			var end = timeAxis.SecondCursor.XPosition;
			XRange = new Range(start, end);
			var bounds = YAxis.Range;
			var plotAreaBounds = timeAxis.PlotAreaBounds;
			var pixelSize = bounds.Interval / plotAreaBounds.Height;
			// captionTop holds the horizontal caption position. On a logarithmic axis the centring
			// is done on log values and transformed back; start is clamped to zero before its log,
			// and the result is kept at least 0.001.
			var captionTop = XAxis.ScaleType == ScaleType.Linear
				? CalcCaptionLeft(XAxis.Range.Interval, start, end)
				: Math.Max(0.001, Math.Pow(XAxis.LogBase, CalcCaptionLeft(Math.Log(XAxis.Range.Maximum, XAxis.LogBase) - Math.Log(XAxis.Range.Minimum, XAxis.LogBase), Math.Log(Math.Max(start, 0), XAxis.LogBase), Math.Log(end, XAxis.LogBase))));
			var y = bounds.Maximum - pixelSize * TopSpacingPixels;
			SetCaptionPosition(captionTop, y);
		}

		private void UpdateYRange() {
			var bounds = YAxis.Range;

			var timeAxis = (GraphControl)YAxis.Owner;
			var seizePixelSize = bounds.Interval / timeAxis.PlotAreaBounds.Height;
			var captionHeight = (_captionSize.Height + 2 * TopSpacingPixels) * seizePixelSize;
			var upper = bounds.Maximum;
			// The band hangs down from the axis maximum by the caption height plus spacing above
			// and below. The relative epsilon floor keeps the range non-empty when that height is
			// zero in value units.
			YRange = new Range(upper - Math.Max(Melbenex.TamMath.Scalar.RelativeEpsilon(upper), captionHeight), upper);
		}

		private void InitializeNumberFormat() {
			var originalFormat = XAxis.MajorDivisions.LabelFormat.Format;
			var scale = ((XAxis)this.XAxis).Scale;
			if (scale == 1.0) {
				_numberFormat = originalFormat;
			} else {
				// Precision is widened by the decimal places the axis Scale removes. For example,
				// a scale of 0.001 gives zeros = 3, so G4 becomes G7 and a format ending in #
				// gains ###. Any other format leaves _numberFormat null, and the derivation is
				// retried on the next move.
				var zeros = -(int)Math.Round(Math.Log10(scale));
				if (int.TryParse(originalFormat.Substring(1), NumberStyles.Integer, CultureInfo.InvariantCulture, out int digits)) {
					_numberFormat = "G" + (digits + zeros).ToString();
				} else if (originalFormat[originalFormat.Length - 1] == '#') {
					_numberFormat = originalFormat + new string('#', zeros);
				}
			}
		}

		private void OnCursorAfterMove(object? sender, AfterMoveXYCursorEventArgs? e) {
			if (_numberFormat == null)
				InitializeNumberFormat();

			var canvas = (GraphControl)XAxis.Owner;
			var c1 = canvas.FirstCursor;
			var c2 = canvas.SecondCursor;
			if (c1.IsDisposed || c2.IsDisposed)
				return;

			var delta = (c2.XPosition - c1.XPosition).ToString(_numberFormat, CultureInfo.CurrentCulture);
			var axisLabel = XAxis.Caption;
			// The unit is taken as the two characters before the last character of the axis
			// caption, so that caption needs at least three characters. U+202F narrow no-break
			// spaces keep the caption on one line.
			Caption = FormattableString.Invariant($"Δ{axisLabel[0]}\u202F=\u202F{delta}\u202F{axisLabel.Substring(axisLabel.Length - 3, 2)}");

			UpdateXRange();
		}

		private void OnPlotAreaBoundsChanged(object? sender, EventArgs e) {
			// Both updates read the axes, the cursors and the value axis owner, so nothing is
			// updated while any of them is disposed or the value axis belongs to another graph.
			if (((ControlEntity?)XAxis)!.IsDisposed || ((ControlEntity?)YAxis)!.IsDisposed)
				return;
			var canvas = (GraphControl?)XAxis.Owner;
			if (canvas!.FirstCursor.IsDisposed || canvas.SecondCursor.IsDisposed || !Equals(YAxis.Owner, canvas))
				return;

			UpdateXRange();
			UpdateYRange();
		}

		private void OnYAxisRangeChanged(object? sender, EventArgs e) {
			UpdateYRange();
		}

		private void OnFirstCursorChanging(object? sender, EventArgs? e) {
			DigressFromCursor(((GraphControl)sender!).FirstCursor);
		}

		private void OnSecondCursorChanging(object? sender, EventArgs? e) {
			DigressFromCursor(((GraphControl)sender!).SecondCursor);
		}

		private void OnFirstCursorChanged(object? sender, EventArgs? e) {
			ListenToCursor(((GraphControl)sender!).FirstCursor);
		}

		private void OnSecondCursorChanged(object? sender, EventArgs? e) {
			ListenToCursor(((GraphControl)sender!).SecondCursor);
		}

		protected override void OnDomainAxisRangeChanged(object sender, EventArgs? e) {
			UpdateXRange();
		}

		protected override void OnYAxesChanged(object? sender, System.ComponentModel.CollectionChangeEventArgs e) {
			base.OnYAxesChanged(sender, e);
			if (e.Action == System.ComponentModel.CollectionChangeAction.Remove && e.Element == _yScale) {
				_yScale.RangeChanged -= OnYAxisRangeChanged;
				_yScale = null;
			} else if (e.Action == System.ComponentModel.CollectionChangeAction.Add && _yScale == null) {
				_yScale = (Scale)e.Element!;
				_yScale.RangeChanged += OnYAxisRangeChanged;
			}
		}

		protected override void OnValueAxisDisposed(object sender, EventArgs e) {
			base.OnValueAxisDisposed(sender, e);
			if (sender == _yScale) {
				_yScale.RangeChanged -= OnYAxisRangeChanged;
				_yScale = null;
			}
		}

		protected override void OnPropertyChanged(PropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			switch (e.PropertyName) {
				case nameof(Caption):
					// Measured in pixels; CalcCaptionLeft and UpdateYRange convert this size to
					// axis units.
					using (var graphics = ((GraphControl)XAxis.Owner).CreateGraphics()) {
						_captionSize = graphics.MeasureString(Caption, CaptionFont);
					}
					break;
				case nameof(Visible):
					if (Visible)
						UpdateYRange();
					break;
			}
		}

		private void InitializeComponent() {
			CaptionForeColor = Color.Black;
			CaptionVisible = true;
			CaptionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.TopLeft, 0, 0);
			InteractionMode = AnnotationInteractionMode.Move;
			RangeFillColor = Curtain.Color;
		}

	}
}

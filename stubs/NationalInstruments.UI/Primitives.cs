// Stand-in for the outside library NationalInstruments.UI (Measurement Studio): only the members
// this project calls. Value types, enumerations and event arguments shared by the graphs.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace NationalInstruments.UI {
	/// <summary>A closed interval [Minimum, Maximum] of finite values.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class Range : IEquatable<Range> {
		/// <summary>Creates a range; both ends must be finite and minimum must not exceed maximum.</summary>
		public Range(double minimum, double maximum) {
			if (double.IsNaN(minimum) || double.IsInfinity(minimum)) throw new ArgumentException("The minimum must be a finite number.", nameof(minimum));
			if (double.IsNaN(maximum) || double.IsInfinity(maximum)) throw new ArgumentException("The maximum must be a finite number.", nameof(maximum));
			if (minimum > maximum) throw new ArgumentOutOfRangeException(nameof(minimum), "The minimum must not be greater than the maximum.");
			Minimum = minimum;
			Maximum = maximum;
		}

		/// <summary>The lower end.</summary>
		public double Minimum { get; }

		/// <summary>The upper end.</summary>
		public double Maximum { get; }

		/// <summary>Maximum minus minimum.</summary>
		public double Interval => Maximum - Minimum;

		/// <summary>Whether <paramref name="value"/> lies in the closed interval.</summary>
		public bool Contains(double value) => value >= Minimum && value <= Maximum;

		/// <summary>The smallest range holding both ranges.</summary>
		public static Range Union(Range first, Range second) {
			if (first == null) return second;
			if (second == null) return first;
			return new Range(Math.Min(first.Minimum, second.Minimum), Math.Max(first.Maximum, second.Maximum));
		}

		/// <inheritdoc/>
		public bool Equals(Range other) => !(other is null) && other.Minimum.Equals(Minimum) && other.Maximum.Equals(Maximum);

		/// <inheritdoc/>
		public override bool Equals(object obj) => Equals(obj as Range);

		/// <inheritdoc/>
		public override int GetHashCode() => Minimum.GetHashCode() * 397 ^ Maximum.GetHashCode();

		/// <summary>Value equality.</summary>
		public static bool operator ==(Range left, Range right) => left is null ? right is null : left.Equals(right);

		/// <summary>Value inequality.</summary>
		public static bool operator !=(Range left, Range right) => !(left == right);

		/// <inheritdoc/>
		public override string ToString() => string.Format(CultureInfo.CurrentCulture, "{0}, {1}", Minimum, Maximum);
	}

	/// <summary>Line styles.</summary>
	public sealed class LineStyle : EnumObject {
		LineStyle(string name, float[] pattern) : base(name) {
			Pattern = pattern;
		}

		internal float[] Pattern { get; }

		/// <summary>A solid line.</summary>
		public static readonly LineStyle Solid = new LineStyle(nameof(Solid), null);
		/// <summary>A dotted line.</summary>
		public static readonly LineStyle Dot = new LineStyle(nameof(Dot), new[] { 1f, 2f });
		/// <summary>A dash-dot line.</summary>
		public static readonly LineStyle DashDot = new LineStyle(nameof(DashDot), new[] { 4f, 2f, 1f, 2f });
		/// <summary>A dash-dot-dot line.</summary>
		public static readonly LineStyle DashDotDot = new LineStyle(nameof(DashDotDot), new[] { 4f, 2f, 1f, 2f, 1f, 2f });
		/// <summary>No line.</summary>
		public static readonly LineStyle None = new LineStyle(nameof(None), null);

		/// <summary>The name of the style.</summary>
		public string Name => ToString();
	}

	/// <summary>Border styles of a control or of its plot area.</summary>
	public sealed class Border : EnumObject {
		Border(string name) : base(name) { }

		/// <summary>No border.</summary>
		public static readonly Border None = new Border(nameof(None));
		/// <summary>A dotted border.</summary>
		public static readonly Border Dotted = new Border(nameof(Dotted));
		/// <summary>A solid border.</summary>
		public static readonly Border Solid = new Border(nameof(Solid));
	}

	/// <summary>Point marker styles.</summary>
	public sealed class PointStyle : EnumObject {
		PointStyle(string name) : base(name) { }

		/// <summary>No marker.</summary>
		public static readonly PointStyle None = new PointStyle(nameof(None));
		/// <summary>A filled circle.</summary>
		public static readonly PointStyle SolidCircle = new PointStyle(nameof(SolidCircle));
	}

	/// <summary>Fill styles.</summary>
	public sealed class FillStyle : EnumObject {
		FillStyle(string name) : base(name) { }

		/// <summary>No fill.</summary>
		public static readonly FillStyle None = new FillStyle(nameof(None));
		/// <summary>A solid fill.</summary>
		public static readonly FillStyle Solid = new FillStyle(nameof(Solid));
	}

	/// <summary>Annotation shape styles.</summary>
	public sealed class ShapeStyle : EnumObject {
		ShapeStyle(string name) : base(name) { }

		/// <summary>An ellipse.</summary>
		public static readonly ShapeStyle Oval = new ShapeStyle(nameof(Oval));
	}

	/// <summary>LED styles.</summary>
	public sealed class LedStyle : EnumObject {
		LedStyle(string name, bool square) : base(name) {
			IsSquare = square;
		}

		internal bool IsSquare { get; }

		/// <summary>A round LED.</summary>
		public static readonly LedStyle Round3D = new LedStyle(nameof(Round3D), false);
		/// <summary>A square LED.</summary>
		public static readonly LedStyle Square3D = new LedStyle(nameof(Square3D), true);
	}

	/// <summary>Where a cursor label stands relative to the cursor point.</summary>
	public sealed class PointAlignment : EnumObject {
		PointAlignment(string name) : base(name) { }

		/// <summary>Above and right of the point.</summary>
		public static readonly PointAlignment TopRight = new PointAlignment(nameof(TopRight));
	}

	/// <summary>How a value change came about.</summary>
	public enum Action {
		/// <summary>Set by code.</summary>
		Programmatic,
		/// <summary>Changed with the keyboard.</summary>
		ByKeyboard,
		/// <summary>Changed while the mouse drags.</summary>
		Dragging,
		/// <summary>A preview of a change.</summary>
		Preview,
	}

	/// <summary>How an axis finds its range.</summary>
	public enum AxisMode {
		/// <summary>The range is set by the user or code.</summary>
		Fixed,
		/// <summary>The range follows the minimum and maximum of the data.</summary>
		AutoScaleExact,
		/// <summary>The range keeps its interval and follows the newest data.</summary>
		StripChart,
	}

	/// <summary>Linear or logarithmic scaling.</summary>
	public enum ScaleType {
		/// <summary>Linear.</summary>
		Linear,
		/// <summary>Logarithmic.</summary>
		Logarithmic,
	}

	/// <summary>The graph action that caused a range change.</summary>
	public enum GraphAction {
		/// <summary>No interaction.</summary>
		None,
		/// <summary>A zoom.</summary>
		Zoom,
	}

	/// <summary>Interactions a graph allows.</summary>
	[Flags]
	public enum GraphInteractionModes {
		/// <summary>None.</summary>
		None = 0,
		/// <summary>Zoom along x.</summary>
		ZoomX = 1,
		/// <summary>Zoom along y.</summary>
		ZoomY = 2,
		/// <summary>Zoom around a point.</summary>
		ZoomAroundPoint = 4,
		/// <summary>Pan along x.</summary>
		PanX = 8,
		/// <summary>Pan along y.</summary>
		PanY = 16,
		/// <summary>Drag cursors.</summary>
		DragCursor = 32,
		/// <summary>Drag annotation captions.</summary>
		DragAnnotationCaption = 64,
		/// <summary>Edit axis ranges.</summary>
		EditRange = 128,
	}

	/// <summary>How a cursor follows the data.</summary>
	public enum CursorSnapMode {
		/// <summary>Anywhere in the plot area.</summary>
		Floating,
		/// <summary>On the nearest data point of any plot.</summary>
		NearestPoint,
		/// <summary>On a point of its plot, in any place.</summary>
		FreePoints,
		/// <summary>On a point within the range of its plot.</summary>
		FreePointsWithinPlot,
		/// <summary>On its plot.</summary>
		ToPlot,
	}

	/// <summary>How far cursor cross hairs reach.</summary>
	public enum CursorCrosshairMode {
		/// <summary>Across the whole plot area, both directions.</summary>
		Both,
		/// <summary>Only the point.</summary>
		Point,
	}

	/// <summary>Where a cursor label is drawn.</summary>
	public enum XYCursorLabelDisplay {
		/// <summary>Next to the cursor in the plot area.</summary>
		Normal,
		/// <summary>Kept inside the control.</summary>
		OnControl,
	}

	/// <summary>Where a y axis stands.</summary>
	public enum YAxisPosition {
		/// <summary>On the left.</summary>
		Left,
		/// <summary>On the right.</summary>
		Right,
		/// <summary>On both sides.</summary>
		LeftAndRight,
	}

	/// <summary>Where an x axis stands.</summary>
	public enum XAxisPosition {
		/// <summary>At the bottom.</summary>
		Bottom,
		/// <summary>At the top.</summary>
		Top,
	}

	/// <summary>Whether the user may change a scale.</summary>
	public enum ScaleInteractionMode {
		/// <summary>Not at all.</summary>
		None,
		/// <summary>By the user.</summary>
		User,
	}

	/// <summary>How a custom division is shown.</summary>
	public enum CustomDivisionDisplayStyle {
		/// <summary>A tick and a grid line.</summary>
		TickAndGridLine,
		/// <summary>Text and a tick.</summary>
		ShowTextAndTick,
	}

	/// <summary>Which color wins.</summary>
	public enum ColorPrecedence {
		/// <summary>The color set by the user.</summary>
		UserDefinedColor,
	}

	/// <summary>How consecutive points are joined.</summary>
	public enum LineStep {
		/// <summary>Straight lines.</summary>
		None,
		/// <summary>Horizontal then vertical steps.</summary>
		XYStep,
	}

	/// <summary>Kinds of format strings.</summary>
	public enum FormatStringMode {
		/// <summary>A .NET numeric format.</summary>
		Numeric,
	}

	/// <summary>Drawing order of annotation parts.</summary>
	public enum AnnotationZOrder {
		/// <summary>Behind the plots.</summary>
		Back,
		/// <summary>Over the scales.</summary>
		OverScale,
	}

	/// <summary>Which tool tips an annotation shows.</summary>
	public enum AnnotationToolTipMode {
		/// <summary>A dialog.</summary>
		Dialog,
		/// <summary>Only in auto-hidden annotations.</summary>
		OnlyInAutoHideAnnotations,
		/// <summary>Only the user text.</summary>
		UserTextOnly,
	}

	/// <summary>Whether an annotation can be moved.</summary>
	public enum AnnotationInteractionMode {
		/// <summary>Fixed.</summary>
		None,
		/// <summary>Movable.</summary>
		Move,
	}

	/// <summary>Alignment of a box relative to a point.</summary>
	public enum BoundsAlignment {
		/// <summary>No alignment; offsets only.</summary>
		None,
		/// <summary>Top left corner at the point.</summary>
		TopLeft,
	}

	/// <summary>How legend items are arranged.</summary>
	public enum LegendItemLayoutMode {
		/// <summary>In rows.</summary>
		Normal,
		/// <summary>In a table.</summary>
		Table,
		/// <summary>In one column.</summary>
		Vertical,
	}

	/// <summary>Blinking of an LED.</summary>
	public enum LedBlinkMode {
		/// <summary>No blinking.</summary>
		None,
		/// <summary>Blinks while on.</summary>
		BlinkWhenOn,
	}

	/// <summary>Scroll bar behaviour.</summary>
	public enum ScrollMode {
		/// <summary>Shown when needed.</summary>
		Auto,
	}

	/// <summary>Fill of a plot.</summary>
	public enum PlotFillMode {
		/// <summary>No fill.</summary>
		None,
		/// <summary>Fill to the base line.</summary>
		BaseLine,
	}

	/// <summary>What the fill of an XY plot refers to.</summary>
	public enum XYPlotFillBase {
		/// <summary>A point.</summary>
		Point,
	}

	/// <summary>What lies at a point of an XY graph.</summary>
	public enum XYGraphHitTestInfo {
		/// <summary>Nothing of interest.</summary>
		None,
		/// <summary>An x scale.</summary>
		XScale,
		/// <summary>A y scale.</summary>
		YScale,
		/// <summary>A cursor.</summary>
		Cursor,
		/// <summary>A plot.</summary>
		Plot,
	}

	/// <summary>What lies at a point of a legend.</summary>
	public enum LegendHitTestInfo {
		/// <summary>Nothing.</summary>
		None,
		/// <summary>A legend item.</summary>
		Item,
	}

	/// <summary>Caption placement of an annotation: an alignment and an offset in pixels.</summary>
	public sealed class AnnotationCaptionAlignment {
		/// <summary>Creates an alignment.</summary>
		public AnnotationCaptionAlignment(BoundsAlignment alignment, float xOffset, float yOffset) {
			Alignment = alignment;
			XOffset = xOffset;
			YOffset = yOffset;
		}

		internal BoundsAlignment Alignment { get; }
		internal float XOffset { get; }
		internal float YOffset { get; }
	}

	/// <summary>A graphics context and bounds to draw a component into.</summary>
	public sealed class ComponentDrawArgs {
		/// <summary>Creates the arguments.</summary>
		public ComponentDrawArgs(Graphics graphics, Rectangle bounds) {
			Graphics = graphics;
			Bounds = bounds;
		}

		/// <summary>The target.</summary>
		public Graphics Graphics { get; }

		/// <summary>The area to draw into.</summary>
		public Rectangle Bounds { get; }
	}

	/// <summary>Formats values for scales, tool tips and cursor labels.</summary>
	public class FormatString {
		/// <summary>A general numeric format.</summary>
		public FormatString() : this(CultureInfo.CurrentCulture, FormatStringMode.Numeric, "G") { }

		/// <summary>A format in the current culture.</summary>
		public FormatString(FormatStringMode mode, string format) : this(CultureInfo.CurrentCulture, mode, format) { }

		/// <summary>A format in the given culture.</summary>
		public FormatString(IFormatProvider provider, FormatStringMode mode, string format) {
			Provider = provider ?? CultureInfo.CurrentCulture;
			Mode = mode;
			Format = format;
		}

		internal IFormatProvider Provider { get; }

		/// <summary>The .NET format specifier.</summary>
		public string Format { get; }

		/// <summary>The kind of format.</summary>
		public FormatStringMode Mode { get; }

		/// <summary>Formats <paramref name="value"/>.</summary>
		public virtual string FormatDouble(double value) => value.ToString(Format, Provider);

		/// <inheritdoc/>
		public override string ToString() => Format;
	}

	/// <summary>Gives colors to plots added without one.</summary>
	public abstract class ColorGenerator {
		internal abstract Color GetColor(int index);
	}

	/// <summary>A generator cycling through a fixed set of colors.</summary>
	public sealed class FixedSetColorGenerator : ColorGenerator {
		readonly Color[] _colors;

		FixedSetColorGenerator(params Color[] colors) {
			_colors = colors;
		}

		/// <summary>Dark colors that stand out on a light plot area.</summary>
		public static readonly FixedSetColorGenerator Dark = new FixedSetColorGenerator(
			Color.DarkBlue, Color.DarkRed, Color.DarkGreen, Color.DarkMagenta, Color.DarkOrange,
			Color.DarkCyan, Color.SaddleBrown, Color.DarkSlateGray, Color.Indigo, Color.Olive);

		internal override Color GetColor(int index) => _colors[((index % _colors.Length) + _colors.Length) % _colors.Length];
	}

	/// <summary>Carries the kind of action.</summary>
	public class ActionEventArgs : EventArgs {
		/// <summary>Creates the arguments.</summary>
		public ActionEventArgs(Action action) {
			Action = action;
		}

		/// <summary>How the change came about.</summary>
		public Action Action { get; }
	}

	/// <summary>Handles an event with an action.</summary>
	public delegate void ActionEventHandler(object sender, ActionEventArgs e);

	/// <summary>Raised after a cursor moved.</summary>
	public class AfterMoveXYCursorEventArgs : ActionEventArgs {
		/// <summary>Creates the arguments.</summary>
		public AfterMoveXYCursorEventArgs(XYCursor cursor, double xPosition, double yPosition, Action action) : base(action) {
			Cursor = cursor;
			XPosition = xPosition;
			YPosition = yPosition;
		}

		/// <summary>The cursor.</summary>
		public XYCursor Cursor { get; }

		/// <summary>The new x position.</summary>
		public double XPosition { get; }

		/// <summary>The new y position.</summary>
		public double YPosition { get; }
	}

	/// <summary>Handles <see cref="XYCursor.AfterMove"/>.</summary>
	public delegate void AfterMoveXYCursorEventHandler(object sender, AfterMoveXYCursorEventArgs e);

	/// <summary>Raised before a cursor moves; the move can be cancelled.</summary>
	public class BeforeMoveXYCursorEventArgs : CancelEventArgs {
		/// <summary>Creates the arguments.</summary>
		public BeforeMoveXYCursorEventArgs(XYCursor cursor, double xPosition, double yPosition, Action action) {
			Cursor = cursor;
			XPosition = xPosition;
			YPosition = yPosition;
			Action = action;
		}

		/// <summary>The cursor.</summary>
		public XYCursor Cursor { get; }

		/// <summary>The proposed x position.</summary>
		public double XPosition { get; }

		/// <summary>The proposed y position.</summary>
		public double YPosition { get; }

		/// <summary>How the move came about.</summary>
		public Action Action { get; }
	}

	/// <summary>Handles <see cref="XYCursor.BeforeMove"/>.</summary>
	public delegate void BeforeMoveXYCursorEventHandler(object sender, BeforeMoveXYCursorEventArgs e);

	/// <summary>Raised after an x axis range changed.</summary>
	public class XAxisEventArgs : EventArgs {
		/// <summary>Creates the arguments.</summary>
		public XAxisEventArgs(XAxis xAxis, GraphAction action) {
			XAxis = xAxis;
			Action = action;
		}

		/// <summary>The axis.</summary>
		public XAxis XAxis { get; }

		/// <summary>The graph action that changed it.</summary>
		public GraphAction Action { get; }
	}

	/// <summary>Handles an x axis event.</summary>
	public delegate void XAxisEventHandler(object sender, XAxisEventArgs e);

	/// <summary>Raised after a y axis range changed.</summary>
	public class YAxisEventArgs : EventArgs {
		/// <summary>Creates the arguments.</summary>
		public YAxisEventArgs(YAxis yAxis, GraphAction action) {
			YAxis = yAxis;
			Action = action;
		}

		/// <summary>The axis.</summary>
		public YAxis YAxis { get; }

		/// <summary>The graph action that changed it.</summary>
		public GraphAction Action { get; }
	}

	/// <summary>Handles a y axis event.</summary>
	public delegate void YAxisEventHandler(object sender, YAxisEventArgs e);

	/// <summary>Raised after a numeric control changed its value.</summary>
	public class AfterChangeNumericValueEventArgs : ActionEventArgs {
		/// <summary>Creates the arguments.</summary>
		public AfterChangeNumericValueEventArgs(double oldValue, Action action) : base(action) {
			OldValue = oldValue;
		}

		/// <summary>The value before the change.</summary>
		public double OldValue { get; }
	}

	/// <summary>Handles a numeric value change.</summary>
	public delegate void AfterChangeNumericValueEventHandler(object sender, AfterChangeNumericValueEventArgs e);
}

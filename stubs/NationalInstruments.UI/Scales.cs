// Stand-in for the outside library NationalInstruments.UI (Measurement Studio): only the members
// this project calls. Scales, axes and their divisions; they hold their settings and the graph
// draws them simply.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace NationalInstruments.UI {
	/// <summary>A scale with a range.</summary>
	public abstract class Scale : ControlEntity {
		Range _range = new Range(0, 10);

		/// <summary>The visible range.</summary>
		public Range Range {
			get => _range;
			set {
				if (value == null) throw new ArgumentNullException(nameof(value));
				if (_range != value) {
					_range = value;
					OnRangeChanged(EventArgs.Empty);
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(Range)));
				}
			}
		}

		/// <summary>Raised after <see cref="Range"/> changed.</summary>
		public event EventHandler RangeChanged;

		/// <summary>Raises <see cref="RangeChanged"/>.</summary>
		protected virtual void OnRangeChanged(EventArgs e) => RangeChanged?.Invoke(this, e);
	}

	/// <summary>An axis of an XY graph.</summary>
	public abstract class Axis : Scale {
		string _caption = string.Empty;
		Color _captionBackColor = Color.Transparent;
		Font _captionFont;
		Color _captionForeColor = SystemColors.ControlText;
		bool _captionVisible = true;
		AxisMode _mode = AxisMode.AutoScaleExact;
		Color _originLineColor = Color.Gray;
		LineStyle _originLineStyle = LineStyle.Solid;
		bool _originLineVisible;
		float _originLineWidth = 1;
		int _autoMinorDivisionFrequency = 4;
		bool _autoSpacing = true;
		Color _baseLineColor = Color.Gray;
		bool _baseLineVisible;
		ScaleInteractionMode _interactionMode = ScaleInteractionMode.User;
		bool _inverted;
		double _logBase = 10;
		ScaleType _scaleType = ScaleType.Linear;
		bool _endLabelsAlwaysVisible = true;

		/// <summary>Creates an axis.</summary>
		protected Axis() {
			MajorDivisions = new AxisLabeledDivisions(this, nameof(MajorDivisions), 5, true);
			MinorDivisions = new AxisDivisions(this, nameof(MinorDivisions), 3, false);
			CustomDivisions = new AxisCustomDivisionCollection(this);
		}

		/// <summary>The caption text.</summary>
		public string Caption { get => _caption; set => Set(ref _caption, value ?? string.Empty); }

		/// <summary>The caption background.</summary>
		public Color CaptionBackColor { get => _captionBackColor; set => Set(ref _captionBackColor, value); }

		/// <summary>The caption font; the owner's font when not set.</summary>
		public Font CaptionFont { get => _captionFont ?? Owner?.Font ?? System.Windows.Forms.Control.DefaultFont; set => Set(ref _captionFont, value); }

		/// <summary>The caption color.</summary>
		public Color CaptionForeColor { get => _captionForeColor; set => Set(ref _captionForeColor, value); }

		/// <summary>Whether the caption is shown.</summary>
		public bool CaptionVisible { get => _captionVisible; set => Set(ref _captionVisible, value); }

		/// <summary>The major divisions (labelled ticks, grid lines).</summary>
		public AxisLabeledDivisions MajorDivisions { get; }

		/// <summary>The minor divisions.</summary>
		public AxisDivisions MinorDivisions { get; }

		/// <summary>Divisions at user values.</summary>
		public AxisCustomDivisionCollection CustomDivisions { get; }

		/// <summary>How the range is found.</summary>
		public AxisMode Mode { get => _mode; set => Set(ref _mode, value); }

		/// <summary>Color of the line at value 0.</summary>
		public Color OriginLineColor { get => _originLineColor; set => Set(ref _originLineColor, value); }

		/// <summary>Style of the line at value 0.</summary>
		public LineStyle OriginLineStyle { get => _originLineStyle; set => Set(ref _originLineStyle, value); }

		/// <summary>Whether the line at value 0 is drawn.</summary>
		public bool OriginLineVisible { get => _originLineVisible; set => Set(ref _originLineVisible, value); }

		/// <summary>Width of the line at value 0.</summary>
		public float OriginLineWidth { get => _originLineWidth; set => Set(ref _originLineWidth, value); }

		/// <summary>Minor divisions per major division when spacing is automatic.</summary>
		public int AutoMinorDivisionFrequency { get => _autoMinorDivisionFrequency; set => Set(ref _autoMinorDivisionFrequency, value); }

		/// <summary>Whether the major interval is chosen from the range.</summary>
		public bool AutoSpacing { get => _autoSpacing; set => Set(ref _autoSpacing, value); }

		/// <summary>Color of the base line.</summary>
		public Color BaseLineColor { get => _baseLineColor; set => Set(ref _baseLineColor, value); }

		/// <summary>Whether the base line is drawn.</summary>
		public bool BaseLineVisible { get => _baseLineVisible; set => Set(ref _baseLineVisible, value); }

		/// <summary>Whether the user may change the scale.</summary>
		public ScaleInteractionMode InteractionMode { get => _interactionMode; set => Set(ref _interactionMode, value); }

		/// <summary>Whether values grow against the usual direction.</summary>
		public bool Inverted { get => _inverted; set => Set(ref _inverted, value); }

		/// <summary>The base of a logarithmic scale.</summary>
		public double LogBase { get => _logBase; set => Set(ref _logBase, value); }

		/// <summary>Linear or logarithmic.</summary>
		public ScaleType ScaleType { get => _scaleType; set => Set(ref _scaleType, value); }

		/// <summary>Whether the labels at both ends are always drawn.</summary>
		public bool EndLabelsAlwaysVisible { get => _endLabelsAlwaysVisible; set => Set(ref _endLabelsAlwaysVisible, value); }

		/// <summary>The major interval that automatic spacing picks: 1, 2 or 5 times a power of ten, about ten divisions.</summary>
		[Browsable(false)]
		public double AutoSpacingMajorInterval => NiceInterval(Range.Interval / 10);

		internal static double NiceInterval(double raw) {
			if (!(raw > 0) || double.IsInfinity(raw)) return 1;
			var magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
			var fraction = raw / magnitude;
			var nice = fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10;
			return nice * magnitude;
		}

		/// <summary>The values of the major divisions within the range.</summary>
		internal IEnumerable<double> GetMajorValues() {
			var range = Range;
			if (ScaleType == ScaleType.Logarithmic && range.Minimum > 0) {
				var logBase = LogBase > 1 ? LogBase : 10;
				var first = Math.Ceiling(Math.Log(range.Minimum, logBase));
				for (var e = first; Math.Pow(logBase, e) <= range.Maximum && e < first + 64; e++) yield return Math.Pow(logBase, e);
				yield break;
			}
			var interval = AutoSpacing || !(MajorDivisions.Interval > 0) ? AutoSpacingMajorInterval : MajorDivisions.Interval;
			if (!(interval > 0) || range.Interval / interval > 200) yield break;
			var start = AutoSpacing ? Math.Ceiling(range.Minimum / interval) * interval
				: MajorDivisions.Base + Math.Ceiling((range.Minimum - MajorDivisions.Base) / interval) * interval;
			for (var value = start; value <= range.Maximum + interval * 1e-9; value += interval) yield return Math.Abs(value) < interval * 1e-9 ? 0 : value;
		}

		/// <summary>Maps a value to a fraction 0..1 of the axis length.</summary>
		internal double ToFraction(double value) {
			var range = Range;
			double fraction;
			if (ScaleType == ScaleType.Logarithmic && range.Minimum > 0 && value > 0) {
				fraction = (Math.Log(value) - Math.Log(range.Minimum)) / (Math.Log(range.Maximum) - Math.Log(range.Minimum));
			} else {
				fraction = range.Interval == 0 ? 0.5 : (value - range.Minimum) / range.Interval;
			}
			return Inverted ? 1 - fraction : fraction;
		}

		/// <summary>Maps a fraction 0..1 of the axis length back to a value.</summary>
		internal double FromFraction(double fraction) {
			if (Inverted) fraction = 1 - fraction;
			var range = Range;
			if (ScaleType == ScaleType.Logarithmic && range.Minimum > 0) {
				var min = Math.Log(range.Minimum);
				return Math.Exp(min + fraction * (Math.Log(range.Maximum) - min));
			}
			return range.Minimum + fraction * range.Interval;
		}

		/// <summary>The area the graph gave this axis at its last layout.</summary>
		internal Rectangle LayoutBounds { get; set; }

		internal void OnDivisionsChanged(string propertyName) => OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
	}

	/// <summary>The horizontal axis of an XY graph.</summary>
	public class XAxis : Axis {
		XAxisPosition _captionPosition;
		XAxisPosition _position;
		int _minimumHeight;

		/// <summary>Where the caption stands.</summary>
		public XAxisPosition CaptionPosition { get => _captionPosition; set => Set(ref _captionPosition, value); }

		/// <summary>Where the axis stands.</summary>
		public XAxisPosition Position { get => _position; set => Set(ref _position, value); }

		/// <summary>The least height in pixels.</summary>
		public int MinimumHeight { get => _minimumHeight; set => Set(ref _minimumHeight, value); }
	}

	/// <summary>The vertical axis of an XY graph.</summary>
	public class YAxis : Axis {
		YAxisPosition _captionPosition;
		YAxisPosition _position;
		int _minimumWidth;

		/// <summary>Where the caption stands.</summary>
		public YAxisPosition CaptionPosition { get => _captionPosition; set => Set(ref _captionPosition, value); }

		/// <summary>Where the axis stands.</summary>
		public YAxisPosition Position { get => _position; set => Set(ref _position, value); }

		/// <summary>The least width in pixels.</summary>
		public int MinimumWidth { get => _minimumWidth; set => Set(ref _minimumWidth, value); }

		/// <summary>The size in pixels of the axis in its graph's current layout (the height is the plot area height).</summary>
		public Size GetSize(YAxisPosition position) {
			(Owner as IAxisLayoutHost)?.UpdateLayout();
			return LayoutBounds.Size;
		}
	}

	/// <summary>Implemented by a graph that lays out its axes.</summary>
	interface IAxisLayoutHost {
		/// <summary>Lays the axes out for the current client area.</summary>
		void UpdateLayout();
	}

	/// <summary>Ticks of a scale.</summary>
	public abstract class ScaleDivisions : INotifyPropertyChanged {
		readonly Axis _axis;
		readonly string _name;
		double _base;
		double _interval;
		float _lineWidth = 1;
		Color _tickColor = SystemColors.ControlText;
		float _tickLength;
		bool _tickVisible;

		internal ScaleDivisions(Axis axis, string name, float tickLength, bool tickVisible) {
			_axis = axis;
			_name = name;
			_tickLength = tickLength;
			_tickVisible = tickVisible;
		}

		/// <summary>Raised after a property changed.</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>The value the divisions are counted from.</summary>
		public double Base { get => _base; set => Set(ref _base, value); }

		/// <summary>The distance between two divisions; used when automatic spacing is off.</summary>
		public double Interval { get => _interval; set => Set(ref _interval, value); }

		/// <summary>Width of the ticks.</summary>
		public float LineWidth { get => _lineWidth; set => Set(ref _lineWidth, value); }

		/// <summary>Color of the ticks.</summary>
		public Color TickColor { get => _tickColor; set => Set(ref _tickColor, value); }

		/// <summary>Length of the ticks in pixels.</summary>
		public float TickLength { get => _tickLength; set => Set(ref _tickLength, value); }

		/// <summary>Whether the ticks are drawn.</summary>
		public bool TickVisible { get => _tickVisible; set => Set(ref _tickVisible, value); }

		internal void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null) {
			if (EqualityComparer<T>.Default.Equals(field, value)) return;
			field = value;
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
			_axis?.OnDivisionsChanged(_name);
		}
	}

	/// <summary>Ticks with labels.</summary>
	public class ScaleLabeledDivisions : ScaleDivisions {
		Color _labelBackColor = Color.Transparent;
		Font _labelFont;
		Color _labelForeColor = SystemColors.ControlText;
		FormatString _labelFormat = new FormatString(FormatStringMode.Numeric, "G5");
		bool _labelVisible = true;

		internal ScaleLabeledDivisions(Axis axis, string name, float tickLength, bool tickVisible) : base(axis, name, tickLength, tickVisible) { }

		/// <summary>Label background.</summary>
		public Color LabelBackColor { get => _labelBackColor; set => Set(ref _labelBackColor, value); }

		/// <summary>Label font; the default font when not set.</summary>
		public Font LabelFont { get => _labelFont ?? System.Windows.Forms.Control.DefaultFont; set => Set(ref _labelFont, value); }

		/// <summary>Label color.</summary>
		public Color LabelForeColor { get => _labelForeColor; set => Set(ref _labelForeColor, value); }

		/// <summary>The format of the labels.</summary>
		public FormatString LabelFormat { get => _labelFormat; set => Set(ref _labelFormat, value ?? new FormatString()); }

		/// <summary>Whether labels are drawn.</summary>
		public bool LabelVisible { get => _labelVisible; set => Set(ref _labelVisible, value); }
	}

	/// <summary>Unlabelled divisions of an axis, with grid lines.</summary>
	public class AxisDivisions : ScaleDivisions {
		Color _gridColor = Color.Silver;
		LineStyle _gridLineStyle = LineStyle.Solid;
		bool _gridVisible;

		internal AxisDivisions(Axis axis, string name, float tickLength, bool tickVisible) : base(axis, name, tickLength, tickVisible) { }

		/// <summary>Grid line color.</summary>
		public Color GridColor { get => _gridColor; set => Set(ref _gridColor, value); }

		/// <summary>Grid line style.</summary>
		public LineStyle GridLineStyle { get => _gridLineStyle; set => Set(ref _gridLineStyle, value); }

		/// <summary>Whether grid lines are drawn.</summary>
		public bool GridVisible { get => _gridVisible; set => Set(ref _gridVisible, value); }
	}

	/// <summary>Labelled divisions of an axis, with grid lines.</summary>
	public class AxisLabeledDivisions : ScaleLabeledDivisions {
		Color _gridColor = Color.Silver;
		LineStyle _gridLineStyle = LineStyle.Solid;
		bool _gridVisible;

		internal AxisLabeledDivisions(Axis axis, string name, float tickLength, bool tickVisible) : base(axis, name, tickLength, tickVisible) { }

		/// <summary>Grid line color.</summary>
		public Color GridColor { get => _gridColor; set => Set(ref _gridColor, value); }

		/// <summary>Grid line style.</summary>
		public LineStyle GridLineStyle { get => _gridLineStyle; set => Set(ref _gridLineStyle, value); }

		/// <summary>Whether grid lines are drawn.</summary>
		public bool GridVisible { get => _gridVisible; set => Set(ref _gridVisible, value); }
	}

	/// <summary>A division at a value chosen by the user.</summary>
	public class AxisCustomDivision {
		double _value;
		string _text = string.Empty;
		CustomDivisionDisplayStyle _displayStyle;
		Color _gridColor = Color.Silver;
		LineStyle _gridLineStyle = LineStyle.Solid;
		bool _gridVisible = true;
		Color _labelForeColor = SystemColors.ControlText;
		bool _labelVisible = true;
		float _lineWidth = 1;
		Color _tickColor = SystemColors.ControlText;
		float _tickLength = 5;
		bool _tickVisible = true;

		internal Axis Axis { get; set; }

		/// <summary>The value where the division stands.</summary>
		public double Value { get => _value; set => Set(ref _value, value); }

		/// <summary>The label text; the value when empty.</summary>
		public string Text { get => _text; set => Set(ref _text, value ?? string.Empty); }

		/// <summary>What is drawn.</summary>
		public CustomDivisionDisplayStyle DisplayStyle { get => _displayStyle; set => Set(ref _displayStyle, value); }

		/// <summary>Grid line color.</summary>
		public Color GridColor { get => _gridColor; set => Set(ref _gridColor, value); }

		/// <summary>Grid line style.</summary>
		public LineStyle GridLineStyle { get => _gridLineStyle; set => Set(ref _gridLineStyle, value); }

		/// <summary>Whether the grid line is drawn.</summary>
		public bool GridVisible { get => _gridVisible; set => Set(ref _gridVisible, value); }

		/// <summary>Label color.</summary>
		public Color LabelForeColor { get => _labelForeColor; set => Set(ref _labelForeColor, value); }

		/// <summary>Whether the label is drawn.</summary>
		public bool LabelVisible { get => _labelVisible; set => Set(ref _labelVisible, value); }

		/// <summary>Width of tick and grid line.</summary>
		public float LineWidth { get => _lineWidth; set => Set(ref _lineWidth, value); }

		/// <summary>Tick color.</summary>
		public Color TickColor { get => _tickColor; set => Set(ref _tickColor, value); }

		/// <summary>Tick length in pixels.</summary>
		public float TickLength { get => _tickLength; set => Set(ref _tickLength, value); }

		/// <summary>Whether the tick is drawn.</summary>
		public bool TickVisible { get => _tickVisible; set => Set(ref _tickVisible, value); }

		void Set<T>(ref T field, T value) {
			if (EqualityComparer<T>.Default.Equals(field, value)) return;
			field = value;
			Axis?.Invalidate();
		}
	}

	/// <summary>The custom divisions of an axis.</summary>
	public sealed class AxisCustomDivisionCollection : Collection<AxisCustomDivision> {
		readonly Axis _axis;

		internal AxisCustomDivisionCollection(Axis axis) {
			_axis = axis;
		}

		/// <summary>Adds several divisions.</summary>
		public void AddRange(AxisCustomDivision[] divisions) {
			foreach (var division in divisions) Add(division);
		}

		/// <inheritdoc/>
		protected override void InsertItem(int index, AxisCustomDivision item) {
			if (item == null) throw new ArgumentNullException(nameof(item));
			item.Axis = _axis;
			base.InsertItem(index, item);
			_axis.Invalidate();
		}

		/// <inheritdoc/>
		protected override void SetItem(int index, AxisCustomDivision item) {
			if (item == null) throw new ArgumentNullException(nameof(item));
			this[index].Axis = null;
			item.Axis = _axis;
			base.SetItem(index, item);
			_axis.Invalidate();
		}

		/// <inheritdoc/>
		protected override void RemoveItem(int index) {
			this[index].Axis = null;
			base.RemoveItem(index);
			_axis.Invalidate();
		}

		/// <inheritdoc/>
		protected override void ClearItems() {
			foreach (var item in this) item.Axis = null;
			base.ClearItems();
			_axis.Invalidate();
		}
	}
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Xml.Serialization;
using NationalInstruments;
using NationalInstruments.UI;

namespace Melbenex.Tam.Scope.Configuration
{
	/// <summary>
	/// Abstract base class for axis configuration elements.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public abstract class Axis
	{
		/// <summary>
		/// Wrapped NI axis.
		/// </summary>
		private readonly NationalInstruments.UI.Axis _axis;

		/// <summary>
		/// Indicates whether configuration elements are to be initialized to be able to be serialized and deserialized.
		/// If not, they are initialized to be used as adapters during normal program execution.
		/// </summary>
		private readonly bool _roundTrip;

		/// <summary>
		/// Creates an instance.
		/// </summary>
		/// <param name="axis">Wrapped NI axis.</param>
		/// <param name="roundTrip">Indicates whether configuration elements are to be initialized to be able to be serialized and deserialized. If not, they are initialized to be used as adapters during normal program execution.</param>
		internal Axis(NationalInstruments.UI.Axis axis, bool roundTrip = false)
		{
			// Each property below reads and writes the wrapped NI axis directly, so setting a
			// property changes the live graph at once.
			_axis = axis;
			_roundTrip = roundTrip;
		}

		/// <summary>
		/// Captions of the axis in the graph.
		/// </summary>
		[XmlAttribute]
		public string Caption
		{
			get => _axis.Caption;
			set { _axis.Caption = value; }
		}

		/// <summary>
		/// Backround color of the caption.
		/// </summary>
		[XmlAttribute]
		public string CaptionBackColor
		{
			// Written with alpha so a transparent back color survives saving; FromHtml reads it
			// back on load.
			get => TamScope.ColorToHtmlAlpha(_axis.CaptionBackColor);
			set { _axis.CaptionBackColor = ColorTranslator.FromHtml(value); }
		}

		/// <summary>
		/// Font of the <see cref="Caption"/>.
		/// </summary>
		[XmlAttribute]
		public string CaptionFont
		{
			// Invariant strings keep saved fonts readable under any culture.
			get => TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(_axis.CaptionFont);
			set { _axis.CaptionFont = TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(value) as Font; }
		}

		/// <summary>
		/// Foreground color of the <see cref="Caption"/>.
		/// </summary>
		[XmlAttribute]
		public string CaptionForeColor
		{
			// Unlike the other colors this one is written without alpha.
			get => ColorTranslator.ToHtml(_axis.CaptionForeColor);
			set { _axis.CaptionForeColor = ColorTranslator.FromHtml(value); }
		}

		/// <summary>
		/// Sets or gets whether the <see cref="Caption"/> is visible.
		/// </summary>
		[XmlAttribute]
		public bool CaptionVisible
		{
			get => _axis.CaptionVisible;
			set { _axis.CaptionVisible = value; }
		}

		/// <summary>
		/// Gets or sets the major divisions of the axis.
		/// </summary>
		public AxisLabeledDivisions MajorDivisions
		{
			// Each read builds a new wrapper; changes to the returned object reach the axis only
			// when it is assigned back through the setter.
			get => new AxisLabeledDivisions(_axis.MajorDivisions, _roundTrip);
			set
			{
				if (value == null) throw new ArgumentNullException(nameof(value));
				// The setter copies the values into the existing NI divisions rather than
				// replacing them.
				value.Adapt(_axis.MajorDivisions);
			}
		}

		/// <summary>
		/// Gets or sets the minor divisions of the axis.
		/// </summary>
		public AxisDivisions MinorDivisions
		{
			// Like MajorDivisions, a fresh copy on each read; assign it back to apply changes.
			get => new AxisDivisions(_axis.MinorDivisions);
			set
			{
				if (value == null) throw new ArgumentNullException(nameof(value));
				value.Adapt(_axis.MinorDivisions);
			}
		}

		/// <summary>
		/// Gets or sets the mode of the axis that controls its range.
		/// </summary>
		[XmlAttribute]
		public AxisMode Mode
		{
			get => _axis.Mode;
			set { _axis.Mode = value; }
		}

		/// <summary>
		/// Gets or sets the color of the origin line.
		/// </summary>
		[XmlAttribute]
		public string OriginLineColor
		{
			get => TamScope.ColorToHtmlAlpha(_axis.OriginLineColor);
			set { _axis.OriginLineColor = ColorTranslator.FromHtml(value); }
		}

		/// <summary>
		/// Gets or sets the line style of the origin line.
		/// </summary>
		[XmlAttribute]
		public string OriginLineStyle
		{
			get => _axis.OriginLineStyle.ToString();
			// An unknown style name makes the cast yield null, which is then passed to the axis.
			set { _axis.OriginLineStyle = EnumObject.Parse(typeof(LineStyle), value) as LineStyle; }
		}

		/// <summary>
		/// Gets or sets whether the origin line is visible.
		/// </summary>
		[XmlAttribute]
		public bool OriginLineVisible
		{
			get => _axis.OriginLineVisible;
			set { _axis.OriginLineVisible = value; }
		}

		/// <summary>
		/// Gets or sets the width of the origin line.
		/// </summary>
		[XmlAttribute]
		public float OriginLineWidth
		{
			get => _axis.OriginLineWidth;
			set { _axis.OriginLineWidth = value; }
		}

		/// <summary>
		/// Gets or sets the desired distance between minor divisions, in pixels.
		/// </summary>
		[XmlAttribute]
		public int AutoMinorDivisionFrequency
		{
			get => _axis.AutoMinorDivisionFrequency;
			set { _axis.AutoMinorDivisionFrequency = value; }
		}

		/// <summary>
		/// Gets or sets whether to automatically space the major divisions.
		/// </summary>
		[XmlAttribute]
		public bool AutoSpacing
		{
			get => _axis.AutoSpacing;
			set { _axis.AutoSpacing = value; }
		}

		/// <summary>
		/// Gets or sets the color of the scale baseline.
		/// </summary>
		[XmlAttribute]
		public string BaselineColor
		{
			get => TamScope.ColorToHtmlAlpha(_axis.BaseLineColor);
			set
			{
				_axis.BaseLineColor = ColorTranslator.FromHtml(value);
			}
		}

		/// <summary>
		/// Displays the baseline.
		/// </summary>
		[XmlAttribute]
		public bool BaselineVisible
		{
			get => _axis.BaseLineVisible;
			set { _axis.BaseLineVisible = value; }
		}

		/// <summary>
		/// Gets or sets the interaction mode of the scale.
		/// </summary>
		[XmlAttribute]
		public ScaleInteractionMode InteractionMode
		{
			get => _axis.InteractionMode;
			set { _axis.InteractionMode = value; }
		}

		/// <summary>
		/// Gets or sets whether to invert the scale.
		/// </summary>
		[XmlAttribute]
		public bool Inverted
		{
			get => _axis.Inverted;
			set { _axis.Inverted = value; }
		}

		/// <summary>
		/// Gets or sets the log base of the scale if the <see cref="ScaleType"/> is <see cref="ScaleType.Log"/>.
		/// </summary>
		[XmlAttribute]
		public double LogBase
		{
			get => _axis.LogBase;
			set { _axis.LogBase = value; }
		}

		/// <summary>
		/// Gets or sets the range.
		/// </summary>
		[XmlAttribute]
		public string Range
		{
			// Saved as "minimum;maximum" in invariant culture, for example "0;10.5", so a comma
			// decimal separator cannot clash with the separator.
			get => _axis.Range.Minimum.ToString(CultureInfo.InvariantCulture) + ';' + _axis.Range.Maximum.ToString(CultureInfo.InvariantCulture);
			set
			{
				if (value == null) throw new ArgumentNullException(nameof(value));
				// The first semicolon splits the two numbers; a value without one makes Substring
				// throw.
				var index = value.IndexOf(';');
				_axis.Range = new NationalInstruments.UI.Range(double.Parse(value.Substring(0, index), CultureInfo.InvariantCulture), double.Parse(value.Substring(index + 1), CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Gets or sets the type of the scale.
		/// </summary>
		[XmlAttribute]
		public ScaleType ScaleType
		{
			get => _axis.ScaleType;
			set { _axis.ScaleType = value; }
		}
	}

	/// <summary>
	/// Configuration element to configure axis divisions.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AxisDivisions : ScaleDivisions
	{
		/// <summary>
		/// Backing for <see cref="GridColor"/>.
		/// </summary>
		private Color _gridColor;

		/// <summary>
		/// Backing for <see cref="GridLineStyle"/>.
		/// </summary>
		private LineStyle _gridLineStyle;

		/// <summary>
		/// Initializes a new instance wrapping an axis instance.
		/// </summary>
		/// <param name="divisions">Axis divisions to be wrapped.</param>
		internal AxisDivisions(NationalInstruments.UI.AxisDivisions divisions) : base(divisions)
		{
			// Grid settings are captured into fields here and written back to the NI divisions
			// only by Adapt.
			_gridColor = divisions.GridColor;
			_gridLineStyle = divisions.GridLineStyle;
			GridVisible = divisions.GridVisible;
		}

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public AxisDivisions()
		{ }

		/// <summary>
		/// Gets or sets the grid color.
		/// </summary>
		[XmlAttribute]
		public string GridColor
		{
			get => TamScope.ColorToHtmlAlpha(_gridColor);
			set { _gridColor = ColorTranslator.FromHtml(value); }
		}

		/// <summary>
		/// Gets or sets the line style of the gridlines.
		/// </summary>
		[XmlAttribute("GridlineStyle")]
		public string GridLineStyle
		{
			get => _gridLineStyle.ToString();
			set { _gridLineStyle = EnumObject.Parse(typeof(LineStyle), value) as LineStyle; }
		}

		/// <summary>
		/// Gets or sets whether to show the midcells with gridlines.
		/// </summary>
		[XmlAttribute]
		public bool GridVisible { get; set; }

		/// <summary>
		/// Sets presentation properties to the axis divisions.
		/// </summary>
		/// <param name="configuredDivisions">Axis divisions of which to set the presentation properties.</param>
		internal void Adapt(NationalInstruments.UI.AxisDivisions configuredDivisions)
		{
			// Base presentation settings are applied first, then the grid settings kept here.
			base.Adapt(configuredDivisions);
			configuredDivisions.GridColor = _gridColor;
			configuredDivisions.GridLineStyle = _gridLineStyle;
			configuredDivisions.GridVisible = GridVisible;
		}
	}

	/// <summary>
	/// Configuration element to configure axis labeled divisions.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AxisLabeledDivisions : ScaleLabeledDivisions
	{
		/// <summary>
		/// Backing for <see cref="GridColor"/>.
		/// </summary>
		private Color _gridColor;

		/// <summary>
		/// Backing for <see cref="GridLineStyle"/>.
		/// </summary>
		private LineStyle _gridLineStyle;

		/// <summary>
		/// Initializes a new instance wrapping an axis instance.
		/// </summary>
		/// <param name="divisions">Axis labeled divisions to be wrapped.</param>
		/// <param name="roundTrip">Indicates whether configuration elements are to be initialized to be able to be serialized and deserialized. If not, they are initialized to be used as adapters during normal program execution.</param>
		internal AxisLabeledDivisions(NationalInstruments.UI.AxisLabeledDivisions divisions, bool roundTrip = false) : base(divisions)
		{
			_gridColor = divisions.GridColor;
			_gridLineStyle = divisions.GridLineStyle;
			// With roundTrip set, the grid is written as hidden whatever the axis shows; only the
			// adapter case copies the live visibility.
			GridVisible = !roundTrip && divisions.GridVisible;
		}

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public AxisLabeledDivisions()
		{ }

		/// <summary>
		/// Gets or sets the grid color.
		/// </summary>
		[XmlAttribute]
		public string GridColor
		{
			get => TamScope.ColorToHtmlAlpha(_gridColor);
			set { _gridColor = ColorTranslator.FromHtml(value); }
		}

		/// <summary>
		/// Gets or sets the line style of the gridlines.
		/// </summary>
		[XmlAttribute("GridlineStyle")]
		public string GridLineStyle
		{
			get => _gridLineStyle.ToString();
			set { _gridLineStyle = EnumObject.Parse(typeof(LineStyle), value) as LineStyle; }
		}

		/// <summary>
		/// Gets or sets whether to show the midcells with gridlines.
		/// </summary>
		[XmlAttribute]
		public bool GridVisible { get; set; }

		/// <summary>
		/// Sets presentation properties to the axis divisions.
		/// </summary>
		/// <param name="configuredDivisions">Axis divisions of which to set the presentation properties.</param>
		internal void Adapt(NationalInstruments.UI.AxisLabeledDivisions configuredDivisions)
		{
			// Same order as AxisDivisions.Adapt: base settings first, then grid.
			base.Adapt(configuredDivisions);
			configuredDivisions.GridColor = _gridColor;
			configuredDivisions.GridLineStyle = _gridLineStyle;
			configuredDivisions.GridVisible = GridVisible;
		}
	}
}

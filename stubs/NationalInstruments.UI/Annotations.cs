// Stand-in for the outside library NationalInstruments.UI (Measurement Studio): only the members
// this project calls. Annotations hold their place and look; the graph draws them simply.
using System;
using System.ComponentModel;
using System.Drawing;

namespace NationalInstruments.UI {
	/// <summary>A note on a graph.</summary>
	public abstract class Annotation : ControlEntity {
		string _caption = string.Empty;
		Font _captionFont;
		Color _captionForeColor = SystemColors.ControlText;
		bool _captionVisible = true;
		AnnotationCaptionAlignment _captionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.None, 0, 0);
		bool _arrowVisible = true;
		AnnotationInteractionMode _interactionMode;
		string _toolTip = string.Empty;
		AnnotationToolTipMode _toolTipMode;
		bool _autoHide;

		/// <summary>The caption text.</summary>
		public string Caption { get => _caption; set => Set(ref _caption, value ?? string.Empty); }

		/// <summary>The caption font; the owner's font when not set.</summary>
		public Font CaptionFont { get => _captionFont ?? Owner?.Font ?? System.Windows.Forms.Control.DefaultFont; set => Set(ref _captionFont, value); }

		/// <summary>The caption color.</summary>
		public Color CaptionForeColor { get => _captionForeColor; set => Set(ref _captionForeColor, value); }

		/// <summary>Whether the caption is drawn.</summary>
		public bool CaptionVisible { get => _captionVisible; set => Set(ref _captionVisible, value); }

		/// <summary>Where the caption stands.</summary>
		public AnnotationCaptionAlignment CaptionAlignment { get => _captionAlignment; set => Set(ref _captionAlignment, value); }

		/// <summary>Whether an arrow joins caption and place.</summary>
		public bool ArrowVisible { get => _arrowVisible; set => Set(ref _arrowVisible, value); }

		/// <summary>Whether the user may move the annotation.</summary>
		public AnnotationInteractionMode InteractionMode { get => _interactionMode; set => Set(ref _interactionMode, value); }

		/// <summary>The tool tip text.</summary>
		public string ToolTip { get => _toolTip; set => Set(ref _toolTip, value ?? string.Empty); }

		/// <summary>Which tool tip is shown.</summary>
		public AnnotationToolTipMode ToolTipMode { get => _toolTipMode; set => Set(ref _toolTipMode, value); }

		/// <summary>Whether the annotation hides itself when its place is out of view.</summary>
		public bool AutoHide { get => _autoHide; set => Set(ref _autoHide, value); }
	}

	/// <summary>An annotation placed in axis values.</summary>
	public abstract class XYAnnotation : Annotation {
		XAxis _xAxis;
		YAxis _yAxis;

		/// <summary>The x axis the place refers to.</summary>
		public XAxis XAxis { get => _xAxis; set => Set(ref _xAxis, value); }

		/// <summary>The y axis the place refers to.</summary>
		public YAxis YAxis { get => _yAxis; set => Set(ref _yAxis, value); }

		/// <summary>The caption place in axis values, once set.</summary>
		internal double? CaptionXPosition { get; private set; }

		internal double? CaptionYPosition { get; private set; }

		/// <summary>Places the caption at (<paramref name="xPosition"/>, <paramref name="yPosition"/>) in axis values.</summary>
		public void SetCaptionPosition(double xPosition, double yPosition) {
			CaptionXPosition = xPosition;
			CaptionYPosition = yPosition;
			Invalidate();
		}
	}

	/// <summary>An annotation at a point.</summary>
	public class XYPointAnnotation : XYAnnotation {
		double _xPosition;
		double _yPosition;
		FillStyle _shapeFillStyle = FillStyle.None;
		Color _shapeLineColor = SystemColors.ControlText;
		Size _shapeSize = new Size(5, 5);
		ShapeStyle _shapeStyle = ShapeStyle.Oval;
		bool _shapeVisible = true;
		AnnotationZOrder _shapeZOrder;

		/// <summary>Creates an annotation at 0, 0.</summary>
		public XYPointAnnotation() { }

		/// <summary>Creates an annotation at (<paramref name="xPosition"/>, <paramref name="yPosition"/>) on the given axes.</summary>
		public XYPointAnnotation(XAxis xAxis, YAxis yAxis, double xPosition, double yPosition) {
			XAxis = xAxis;
			YAxis = yAxis;
			_xPosition = xPosition;
			_yPosition = yPosition;
		}

		/// <summary>The x value of the point.</summary>
		public double XPosition { get => _xPosition; set => Set(ref _xPosition, value); }

		/// <summary>The y value of the point.</summary>
		public double YPosition { get => _yPosition; set => Set(ref _yPosition, value); }

		/// <summary>Fill of the shape.</summary>
		public FillStyle ShapeFillStyle { get => _shapeFillStyle; set => Set(ref _shapeFillStyle, value); }

		/// <summary>Outline color of the shape.</summary>
		public Color ShapeLineColor { get => _shapeLineColor; set => Set(ref _shapeLineColor, value); }

		/// <summary>Size of the shape.</summary>
		public Size ShapeSize { get => _shapeSize; set => Set(ref _shapeSize, value); }

		/// <summary>Kind of shape.</summary>
		public ShapeStyle ShapeStyle { get => _shapeStyle; set => Set(ref _shapeStyle, value); }

		/// <summary>Whether the shape is drawn.</summary>
		public bool ShapeVisible { get => _shapeVisible; set => Set(ref _shapeVisible, value); }

		/// <summary>Drawing order of the shape.</summary>
		public AnnotationZOrder ShapeZOrder { get => _shapeZOrder; set => Set(ref _shapeZOrder, value); }
	}

	/// <summary>An annotation over a rectangle of axis values.</summary>
	public class XYRangeAnnotation : XYAnnotation {
		Range _xRange = new Range(0, 1);
		Range _yRange = new Range(0, 1);
		Color _rangeFillColor = Color.Transparent;
		LineStyle _rangeLineStyle = LineStyle.Solid;
		AnnotationZOrder _rangeZOrder;

		/// <summary>Creates an annotation over [0, 1] × [0, 1].</summary>
		public XYRangeAnnotation() { }

		/// <summary>Creates an annotation over <paramref name="xRange"/> × <paramref name="yRange"/> on the given axes.</summary>
		public XYRangeAnnotation(XAxis xAxis, YAxis yAxis, Range xRange, Range yRange) {
			XAxis = xAxis;
			YAxis = yAxis;
			_xRange = xRange ?? throw new ArgumentNullException(nameof(xRange));
			_yRange = yRange ?? throw new ArgumentNullException(nameof(yRange));
		}

		/// <summary>The x interval.</summary>
		public Range XRange { get => _xRange; set => Set(ref _xRange, value ?? throw new ArgumentNullException(nameof(value))); }

		/// <summary>The y interval.</summary>
		public Range YRange { get => _yRange; set => Set(ref _yRange, value ?? throw new ArgumentNullException(nameof(value))); }

		/// <summary>Fill color of the rectangle.</summary>
		public Color RangeFillColor { get => _rangeFillColor; set => Set(ref _rangeFillColor, value); }

		/// <summary>Outline style of the rectangle.</summary>
		public LineStyle RangeLineStyle { get => _rangeLineStyle; set => Set(ref _rangeLineStyle, value); }

		/// <summary>Drawing order of the rectangle.</summary>
		public AnnotationZOrder RangeZOrder { get => _rangeZOrder; set => Set(ref _rangeZOrder, value); }
	}
}

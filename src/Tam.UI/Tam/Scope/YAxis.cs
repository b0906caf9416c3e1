using Melbenex.Tam.Scope.Design;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;

using NationalInstruments.UI;

namespace Melbenex.Tam.Scope {

	[TypeConverter(typeof(YAxisConverter))]
	[Editor(typeof(Melbenex.Tam.UI.Design.DropDownEditor), typeof(UITypeEditor))]
	sealed class YAxis : NationalInstruments.UI.YAxis {
		int RangeMagnitude {
			get {
				var range = Range;
				// The magnitude is based on the larger absolute end of the range. An exact power
				// of ten counts one lower: a maximum of 100 gives 1, and 150 gives 2.
				var logRange = Math.Log10(Math.Max(Math.Abs(range.Maximum), Math.Abs(range.Minimum)));
				var magnitude = (int)Math.Floor(logRange);
				if (magnitude == logRange) {
					magnitude--;
				}
				return magnitude;
			}
		}

		bool _isGridSticky;
		IContainer components;

		/// <summary>
		/// The identifier of this axis.
		/// </summary>
		internal Guid Id { get; set; }

		/// <summary>Initializes a new instance of the class.</summary>
		public YAxis() {
			InitializeComponent();
			Id = Guid.NewGuid();
			MajorDivisions.LabelFormat = new AutoFormatString();
			MajorDivisions.PropertyChanged += OnMajorDivisionsPropertyChanged;
		}

		internal bool IsGridSticky {
			get => _isGridSticky;
			set {
				if (value != _isGridSticky) {
					_isGridSticky = value;
					if (value) {
						// Only one axis may show a grid, so turning this one on clears the others.
						foreach (var yAxis in ((GraphControl)Owner).YAxes.Cast<YAxis>()) {
							if (yAxis != this) {
								yAxis.IsGridSticky = false;
								yAxis.MajorDivisions.GridVisible = false;
							}
						}
					}
					MajorDivisions.GridVisible = value;
				}
			}
		}

		internal double EffectiveMajorInterval {
			get {
				var ideal = AutoSpacing ? AutoSpacingMajorInterval : MajorDivisions.Interval;
				if (ideal == 0) {
					// A zero interval falls back to 10 divisions across the range.
					ideal = Range.Interval / 10;
				}
				return ideal;
			}
		}

		void OnMajorDivisionsPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyName == nameof(ScaleLabeledDivisions.LabelFormat)) {
				var divisions = (ScaleLabeledDivisions)sender;
				var format = divisions.LabelFormat;
				// A plain "G5" format set from outside is swapped for an AutoFormatString, so
				// automatic precision keeps working.
				if (format.Format == AutoFormatString.DefaultFormat && !(format is AutoFormatString)) {
					divisions.LabelFormat = new AutoFormatString();
				}
			}
		}

		void UpdateAutoFormat() {
			// We are working in the inverted world: the greater the step, the smaller the magnitude.

			if (MajorDivisions.LabelFormat is AutoFormatString format) {
				var range = Range;
				var rangeStep = range.Interval;
				// round up or down to minimize representation error
				var relativeRangeStep = Math.Round(Math.Log10(rangeStep), 5);
				// Roughly the log of the number of major divisions, at least 1; rounding to 5
				// places absorbs floating-point error.
				var divisionsRelative = Math.Max(1, Math.Round(relativeRangeStep - Math.Log10(EffectiveMajorInterval), 5));
				var rangeMagnitude = RangeMagnitude;
				// The number of significant digits is clamped to 1..99.
				var places = Math.Min(Math.Max(1, rangeMagnitude + (int)Math.Ceiling(divisionsRelative - relativeRangeStep) + 1), 99);
				var changed = format.SetPlaces(rangeMagnitude, places);
				if (changed) {
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(MajorDivisions)));
					Invalidate(true);
				}
			}
		}

		void OnPlotAreaBoundsChanged(object sender, EventArgs e) {
			// avoid a deadlock: Invalidate blocks and waits until this has returned...
			((ISynchronizeInvoke)sender).BeginInvoke(new System.Action(() => {
				if (!IsDisposed) {
					UpdateAutoFormat();
				}
			}), null);
		}

		void OnOwnerChanging(object sender, EventArgs e) {
			if (sender is NationalInstruments.UI.WindowsForms.Graph control) {
				control.PlotAreaBoundsChanged -= OnPlotAreaBoundsChanged;
			}
		}

		void OnOwnerChanged(object sender, EventArgs e) {
			if (sender is NationalInstruments.UI.WindowsForms.Graph control) {
				control.PlotAreaBoundsChanged += OnPlotAreaBoundsChanged;
			}
		}

		/// <summary>
		/// Scales the axis about a mouse position.
		/// </summary>
		/// <param name="interval">The zoom factor, less than one means zoom out, great than one means zoom in.</param>
		/// <param name="offset">The distance in pixels from plot origin.</param>
		/// <remarks>
		/// With the virtual zoom, the cursor anchor point is fixed.
		/// 
		/// Zoom on values to avoid clipping either to registers' internal representation or
		/// native double.
		/// </remarks>
		public void ScaleVirtual(double interval, double offset) {
			var newMinimum = Range.Minimum - offset / interval * Range.Interval;
			// Keeps the range finite: an overflow is clamped to double.MinValue or
			// double.MaxValue.
			var newMaximum = Range.Maximum + (1 - offset - interval) / interval * Range.Interval;
			if (double.IsNegativeInfinity(newMinimum)) {
				newMinimum = double.MinValue;
			}
			if (double.IsPositiveInfinity(newMaximum)) {
				newMaximum = double.MaxValue;
			}
			Range = new Range(newMinimum, newMaximum);
		}

		/// <summary>
		/// Cloning is not supported.
		/// </summary>
		/// <returns>Always <see langword="null"/>.</returns>
		public override object Clone() => null;

		/// <summary>
		/// Raises the <see cref="YAxis.RangeChanged"/> event.
		/// </summary>
		/// <param name="e">An empty set of event arguments.</param>
		protected override void OnRangeChanged(EventArgs e) {
			// The format is updated before the base raises RangeChanged, so handlers see labels
			// that match the new range.
			UpdateAutoFormat();
			base.OnRangeChanged(e);
		}

		/// <summary>Returns type name for designer display.</summary>
		public override string ToString() {
			if (!string.IsNullOrEmpty(Caption)) {
				return Caption + " axis";
			}
			return string.Format(CultureInfo.CurrentCulture,
				"[{0}..{1}] axis",
				Range.Minimum.ToString("G2", CultureInfo.CurrentCulture),
				Range.Maximum.ToString("G2", CultureInfo.CurrentCulture)
			);
		}

		/// <summary>Releases the unmanaged resources used by the control and optionally releases the managed resources.</summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// This also disposes the owner-change listener created in InitializeComponent.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent() {
			components = new System.ComponentModel.Container();
			OwnerChangeListener ownerChangeListener;
			ownerChangeListener = new OwnerChangeListener(components);
			ownerChangeListener.Entity = this;
			ownerChangeListener.OwnerChanging += OnOwnerChanging;
			ownerChangeListener.OwnerChanged += OnOwnerChanged;
			AutoMinorDivisionFrequency = 4;
			MajorDivisions.GridLineStyle = LineStyle.Dot;
			MajorDivisions.TickLength = 4F;
			MinorDivisions.TickLength = 2F;
			MinorDivisions.TickVisible = true;
			Mode = AxisMode.Fixed;
		}
	}
}

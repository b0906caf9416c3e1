using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Melbenex.Acquisitions;
using Melbenex.Collections;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;

namespace Melbenex.Tam.Scope {
	/// <summary>
	/// The plot control used for the <see cref="GraphControl"/>.
	/// </summary>
	[DefaultProperty("SamplingTime")]
	[TypeConverter(typeof(Design.PlotConverter))]
	[DebuggerDisplay("{Identity.DisplayName}")]
	abstract class Plot : NationalInstruments.UI.WaveformPlot {
		internal const string PropertyName = nameof(Name);
		/// <summary>
		/// Shared across all plots; each constructor takes the next value as the plot's Key, so
		/// keys start at 1 and are unique within the process.
		/// </summary>
		static int _refCount;
		Color _originalColor = Color.Empty;

		/// <summary>
		/// The variable with the (possibly transformed) data of this plot in the
		/// current capture segment.
		/// </summary>
		PlotVariable _dataVariable;

		IContainer components;

		internal abstract IVariable<double> Variable { get; }

		internal abstract Type ValueType { get; }

		internal abstract bool IsAssociated { get; }

		protected internal abstract ITamReadonlyRegister GetSource();

		/// <summary>
		/// The <see cref="FormatString"/> used for the display in the legend. Not
		/// the format for the axis divisions or the tooltip. This allows separate
		/// high accuracy, but small range, tooltips if need be.
		/// </summary>
		internal NationalInstruments.UI.FormatString LegendYFormat { get; private set; }
			= new NationalInstruments.UI.FormatString(CultureInfo.CurrentCulture, NationalInstruments.UI.FormatStringMode.Numeric, "R");

		/// <summary>
		/// Creates a new instance of the <see cref="Plot"/> class.
		/// </summary>
		Plot() {
			// Key is assigned before InitializeComponent and Reset so it is already set when those
			// run.
			Key = ++_refCount;

			InitializeComponent();
			// Reset needs this instance, so it runs after InitializeComponent has set up the
			// components container and listeners.
			Reset();
		}

		/// <summary>
		/// Creates a new instance of the <see cref="Plot"/> class.
		/// </summary>
		protected Plot(PlotIdentity identity) : this() {
			Identity = identity;
			// Subscribing here means a rename of the identity raises the Name property change and
			// refreshes the legend item.
			Identity.NameChanged += OnIdentityNameChanged;
		}

		internal int Key { get; }
		internal PlotIdentity Identity { get; }

		/// <summary>
		/// The original color when the plot was added.
		/// </summary>
		internal Color OriginalColor {
			get => _originalColor;
			set {
				_originalColor = value;
				LineColor = _originalColor;
				// The point color is the line color at half intensity per channel, e.g. (200, 100,
				// 50) gives (100, 50, 25); alpha is not carried over.
				PointColor = Color.FromArgb(_originalColor.R / 2, _originalColor.G / 2, _originalColor.B / 2);
			}
		}

		/// <summary>
		/// Returns 0 with no history and 1 for bool data or data with no change; otherwise
		/// log10(range * (n - 1) / sum of steps) + 1. Example: values 0, 10, 0 give range 10, two
		/// steps of 10, so log10(10 * 2 / 20) + 1 = 1.
		/// </summary>
		internal double Granularity {
			get {
				var granularity = 0.0;
				var minGranularity = double.MaxValue;
				var max = double.MinValue;
				if (HistoryCount != 0) {
					if (ValueType == typeof(bool)) {
						granularity = 1;
					} else {
						var yData = GetYData();
						var sum = 0.0;
						var threshold = Math.Pow(2, 30) - 1;

						// The last sample is not included in min and max, because the loop stops
						// one before the end to form pairs.
						for (var i = 0; i < yData.Length - 1; ++i) {
							var value = yData[i];
							var delta = Math.Abs(yData[i + 1] - value);

							minGranularity = Math.Min(minGranularity, value);
							max = Math.Max(max, value);

							// For int data a jump larger than 2^30 - 1 is recomputed with int
							// subtraction, so a step across the int range wraps instead of
							// counting as a huge delta.
							if (delta > threshold && ValueType == typeof(int)) {
								var intDelta = (int)yData[i + 1] - (int)value;
								if (intDelta != int.MinValue) {
									delta = Math.Abs(intDelta);
								} else {
									// This really should not happen, but some systems choose
									// to use int for their data values.
									delta = 1;
								}
							}
							sum += delta;
						}
						// A NaN sample makes the sum NaN, so gapped or invalid data falls back to
						// 1 instead of producing NaN.
						if (sum == 0 || double.IsNaN(sum)) {
							granularity = 1;
						} else {
							granularity = Math.Log10((max - minGranularity) * (yData.Length - 1) / sum) + 1;
						}
					}
				}

				return granularity;
			}
		}

		/// <summary>
		/// If the data is appended using <see cref="PlotYAppend(double[], int, int)"/> this
		/// property will return the next time a data point would be generated.
		/// </summary>
		internal DateTime NextTime { get; set; }

		/// <summary>
		/// Gets the variable for the all the data of this plot. Can only be
		/// accessed when plotting.
		/// </summary>
		internal IVariable<double> DataVariable => _dataVariable;

		internal int GapCount { get; private set; }

		/// <summary>
		/// Gets or sets the description of the <see cref="Plot"/> instance that will be
		/// displayed in the <see cref="PropertyGrid"/> as a short description.
		/// </summary>
		[Category("Appearance")]
		[Description("A short description for the TAM variable")]
		public string Name {
			get => Identity.Name;
			set {
				var oldName = Name;
				if (oldName != value) {
					// The duplicate check is skipped while the old name is null, so the first
					// assignment never throws even if another plot already has that name.
					if (oldName != null && Owner is GraphControl owner && owner.Graph.PlotNames.Contains(value)) {
						throw new ArgumentException("Another plot already has this name.", nameof(value));
					}
					Identity.Name = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="XAxis"/> for the <see cref="Plot"/>.
		/// </summary>
		[Description("The x-axis for the plot.")]
		[Category("Axes")]
		// To be easier discoverable in the DataSources, we hide the NationalInstruments.UI.XYPlot.XAxis property.
		[DisplayName("TimeAxis")]
		public new XAxis XAxis {
			get => base.XAxis as XAxis;
			set => base.XAxis = value;
		}

		/// <summary>
		/// Gets or sets the <see cref="YAxis"/> for the <see cref="Plot"/>.
		/// </summary>
		[Description("The y-axis for the plot.")]
		[Category("Axes")]
		public new YAxis YAxis {
			get => base.YAxis as YAxis;
			set => base.YAxis = value;
		}

		/// <summary>
		/// Gets or sets the <see cref="Plot"/> corresponding to
		/// <see cref="NationalInstruments.UI.XYPlot.BasePlotIndex"/>.
		/// There is no corresponding index if <see langword="null"/>.
		/// </summary>
		[Description("The base plot used for fill or lines to base")]
		[Category("Fill/Lines To Base")]
		[DefaultValue(null)]
		public new Plot BasePlot {
			get => base.BasePlot as Plot;
			set => base.BasePlot = value;
		}

		void UpdateToolTipYFormat(string specifier) {
			var register = GetSource();
			var converter = (register as IRegisterComponent)?.Converter;
			var valueType = register?.ValueType;
			// A new converter format is created when the tooltip format is not a converter format
			// yet, or when the register, converter or specifier changed. Otherwise only a
			// differing specifier replaces it with a plain numeric format.
			if (
				!(ToolTipYFormat is ConverterFormatString toolTipYFormat) ||
				register != null &&
					!toolTipYFormat.Equals(valueType, converter, specifier)) {
				ToolTipYFormat = new ConverterFormatString(valueType, converter, specifier);
			} else if (specifier != ToolTipYFormat.Format) {
				ToolTipYFormat = new NationalInstruments.UI.FormatString(CultureInfo.CurrentCulture, NationalInstruments.UI.FormatStringMode.Numeric, specifier);
			}
		}

		void RecalculateFloatingPointFormat() {
			var yAxis = YAxis;
			if (yAxis is null || yAxis.IsDisposed) {
				return;
			}
			var divisions = yAxis.MajorDivisions;
			var labelFormat = divisions.LabelFormat;

			string specifier;
			// LeftAndRight is measured on the left side because GetSize takes a single position.
			if (labelFormat is AutoFormatString auto && yAxis.Owner != null) {
				// formatPlaces are the decimals that are at least needed to format
				// the interval. If the trace has a bigger dynamic range (more decimals)
				// some values might not be correctly displayed when switching to float
				// representation.
				// The detail places are not needed for ticks (they are drawn individually),
				// but require an offset to account for one more decimal place being displayed.
				var position = yAxis.Position switch {
					NationalInstruments.UI.YAxisPosition.LeftAndRight => NationalInstruments.UI.YAxisPosition.Left,
					var p => p
				};
				var size = yAxis.GetSize(position);
				// This gives the number of extra decimals one pixel needs. Example: 400 px height,
				// range interval 10, major interval 1 gives log10(40), which rounds up to 2 extra
				// places.
				var detailPlaces = (int)Math.Ceiling(Math.Log10(size.Height / yAxis.Range.Interval * yAxis.EffectiveMajorInterval));
				specifier = "G" + (auto.ExactPlaces + detailPlaces).ToString();
			} else {
				specifier = labelFormat.Format;
			}
			UpdateToolTipYFormat(specifier);

			// The legend format is derived only once from the first converter tooltip format;
			// later tooltip changes leave an existing converter legend format in place.
			if (ToolTipYFormat is ConverterFormatString source &&
				!(LegendYFormat is ConverterFormatString)) {
				LegendYFormat = source.CreateRoundTrip();
			}
		}

		void OnYAxisPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyName == "MajorDivisions") {
				RecalculateFloatingPointFormat();
			}
		}

		void OnPropertyChanged(object sender, PropertyChangedEventFullArgs e) {
			if (e.PropertyName == nameof(YAxis)) {
				// The handler moves from the old axis to the new one, so only the current y-axis
				// can trigger format recalculation.
				var oldYAxis = (YAxis)e.Old;
				var newYAxis = (YAxis)e.New;
				if (oldYAxis != null) {
					oldYAxis.PropertyChanged -= OnYAxisPropertyChanged;
				}
				if (newYAxis != null) {
					newYAxis.PropertyChanged += OnYAxisPropertyChanged;
				}
			}
		}

		void OnIdentityNameChanged(object sender, EventArgs e) {
			var owner = (Control)Owner;
			// The identity may be renamed from another thread; the event is re-raised on the UI
			// thread of the owning control before the UI is touched.
			if (owner != null && owner.InvokeRequired) {
				owner.BeginInvoke(new EventHandler(OnIdentityNameChanged), sender, e);
			} else {
				OnPropertyChanged(new PropertyChangedEventArgs(PropertyName));
				OnLegendItemChanged(EventArgs.Empty);
			}
		}

		internal virtual TimeSpan Correlate(IVariable<double> variable) {
			var plotVariable = Variable;
			return
				plotVariable is null ? TimeSpan.Zero :
				plotVariable.StartTime is var plotStart && plotStart != default(DateTime) ? plotStart - variable.StartTime :
				TimeSpan.Zero;
		}

		internal void AdaptYAxis() {
			var yAxis = YAxis;
			var majorDivisions = yAxis.MajorDivisions;
			majorDivisions.GridVisible = false;
			// The axis ticks and labels take the line color with full alpha, so the axis matches
			// the plot that owns it.
			var labelForeColor = majorDivisions.TickColor = yAxis.MinorDivisions.TickColor = Color.FromArgb(255, LineColor);
			yAxis.CaptionForeColor = majorDivisions.LabelForeColor = labelForeColor;
		}

		internal void CenterY() {
			double min = double.MaxValue, max = double.MinValue;
			var count = HistoryCount;
			var someAreInside = false;
			var insideRange = XAxis.Range;
			// Only points whose x lies in the visible time range count; NaN samples such as gap
			// markers are skipped.
			for (var i = 0; i < count; i++) {
				GetDataPoint(i, out var x, out var y);
				if (insideRange.Contains(x)) {
					// Allow y to be NaN
					if (!double.IsNaN(y)) {
						min = Math.Min(min, y);
						max = Math.Max(max, y);
						someAreInside = true;
					}
				}
			}
			if (someAreInside) {
				var center = (min + max) / 2;
				var yAxis = YAxis;
				// The current span is kept and only the center moves to the midpoint of the
				// visible data.
				var delta = yAxis.Range.Interval / 2;
				var newRangeMin = center - delta;
				var newRangeMax = center + delta;
				try {
					yAxis.Range = new NationalInstruments.UI.Range(newRangeMin, newRangeMax);
				} catch (ArgumentException) {
					// This happens if the center calculates to be infinity (if min and max of the plot are infinity).
				}
			}
		}

		internal void Reset() => _dataVariable = new PlotVariable(this);

		internal void Prepare(DateTime start, DateTime end, IVariable variable) {
			var beginningOfSeries = variable.StartTime;
			var samplingTime = variable.SamplingTime;
			var parent = (GraphControl)Owner;
			var scale = parent.TimeAxis.Scale;
			// The start is placed on the x axis relative to the window start, in axis units
			// (seconds divided by the time-axis scale).
			DefaultStart = XAxis.Range.Minimum + (beginningOfSeries - start).TotalSeconds / scale;
			NextTime = beginningOfSeries;
			DefaultIncrement = samplingTime.TotalSeconds / scale;
			// Capacity is recomputed for each capture, and GapCount and special-value processing
			// are cleared so the previous capture leaves no state.
			HistoryCapacity = (int)parent.Graph.SourceBehavior.ComputeCapacity(variable, end);
			GapCount = 0;
			ProcessSpecialValues = false;
			DefaultTiming =
				NationalInstruments.WaveformTiming.CreateWithRegularInterval(
					samplingTime,
					beginningOfSeries);
			// The data variable is rebuilt after the timing is set, so it starts empty for the new
			// segment.
			Reset();
		}

		internal void PlotAppend(double[] yData, int startIndex, int length, double increment) {
			var index = HistoryCount;
			// This is measured before appending; a positive value is the number of oldest samples
			// the fixed capacity will push out, which the data variable has to account for.
			var overflow = index + length - HistoryCapacity;
			PlotYAppend(yData, startIndex, length, increment);
			_dataVariable.OnAppend(length, increment, index, overflow);
		}

		internal virtual void PlotAppend(double[] yData, int startIndex, int length) =>
			PlotAppend(yData, startIndex, length, DefaultIncrement);

		internal void ProcessGap(double[] values, int expectedLength, TimeSpan gapTime) {
			GapCount++;
			OnPropertyChanged(new PropertyChangedEventArgs(nameof(GapCount)));
			// Special-value processing must be on before the NaN is appended, so the break is
			// drawn as a gap.
			ProcessSpecialValues = true;

			// The NaN breaks the line, then the first new value is placed after the gap's duration
			// instead of the regular increment.
			PlotAppend(new[] { double.NaN }, 0, 1);
			PlotAppend(values, 0, 1, gapTime.TotalSeconds / XAxis.Scale);
			if (expectedLength > 1 && values.Length > 1) {
				// The remaining samples use the default increment and are capped at
				// expectedLength.
				PlotAppend(values, 1, Math.Min(expectedLength, values.Length - 1));
			}
		}

		internal int GetIndexOfPosition(double xPosition) {
			if (IsDisposed) {
				return -1;
			}
			// The rounding decimals follow the time scale, e.g. scale 1e-3 gives log10(1e4) = 4
			// decimals, so positions that differ only by float noise still match a sample.
			var timeRoundingDecimals = (int)Math.Round(Math.Log10(((GraphControl)Owner).TimeAxis.Scale * 1e7));
			var x = Math.Round(xPosition, timeRoundingDecimals, MidpointRounding.AwayFromZero);
			var index = EnumerableUiExtensions.BinarySearch(
				i => {
					GetDataPoint(i, out var plotX, out _);
					return Math.Round(plotX, timeRoundingDecimals, MidpointRounding.AwayFromZero);
				},
				HistoryCount,
				x);
			if (index < 0) {
				// When there is no exact match, this takes the sample before the insertion point,
				// so a position between samples maps to the earlier one. A position before the
				// first sample gives -1.
				index = ~index - 1;
			}
			return index >= 0 && index < HistoryCount ? index : -1;
		}

		/// <summary>
		/// Returns the value closest to a relative x position (e.g. <see cref="XPosition"/> of a cursor).
		/// </summary>
		/// <param name="xPosition">The x position to take the value from.</param>
		/// <returns>The value of this <see cref="Plot"/> at the relative x position.</returns>
		internal double GetValueAtPosition(double xPosition) {
			int index = GetIndexOfPosition(xPosition);
			if (index < 0) {
				return double.NaN; // no match
			}
			GetDataPoint(index, out _, out var y);
			return y;
		}

		internal string GetFormattedValueAtPosition(double xPosition) {
			int index = GetIndexOfPosition(xPosition);
			if (index < 0) {
				return string.Empty; // no match
			}
			GetDataPoint(index, out _, out var y);
			return LegendYFormat.FormatDouble(y);
		}

		protected override void OnPropertyChanged(PropertyChangedEventArgs e) {
			switch (e.PropertyName) {
				case nameof(Visible):
					Snappable = Visible;
					break;
				case nameof(YAxis):
					RecalculateFloatingPointFormat();
					break;
				case nameof(LineColor):
					if (Owner is NationalInstruments.UI.WindowsForms.WaveformGraph graph) {
						var axis = YAxis;
						// Only the first plot on a shared y-axis recolors it, so later plots on
						// that axis do not overwrite its color.
						var first = graph.Plots.OfType<Plot>().Where(plot => plot.YAxis == axis).FirstOrDefault();
						if (first == this) {
							AdaptYAxis();
						}
					}
					break;
			}
			base.OnPropertyChanged(e);
		}

		public override string ToString() => Identity.DisplayName;

		protected override void Dispose(bool disposing) {
			if (disposing) {
				Identity.Dispose();
				// The identity is disposed with the plot, so a plot must not share its identity
				// with another plot.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent() {
			components = new System.ComponentModel.Container();

			#region Setup PropertyChangedListener

			var yAxisListener = new PropertyChangeListener(components) {
				Entity = this,
				SubscribedPropertyNames = nameof(YAxis),
			};
			yAxisListener.PropertyChanged += OnPropertyChanged;

			#endregion Setup PropertyChangedListener

			LineStep = NationalInstruments.UI.LineStep.XYStep;
		}
	}
}

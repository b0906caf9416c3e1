/*
 * Produces the readout text for a plot between two cursor positions. Each nested aggregator turns
 * a Plot and a start and end x position into a formatted string, and can also say which unit that
 * string is in. GetAggregators returns the fixed catalogue in display order. Most range
 * aggregators map both positions to sample indices with Plot.GetIndexOfPosition and return "N/A"
 * when the start index is -1 or lies after the end index. They then scan every sample from the
 * start index to the end index, including both ends, and format the result with the plot's
 * LegendYFormat.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using MathNet.Numerics;
using NationalInstruments.UI;
using Melbenex.Acquisitions;

namespace Melbenex.Tam.Scope;

abstract class PlotAggregator {
	protected PlotAggregator(string title, string description, bool usesEndTime = true) {
		Title = title;
		Description = description;
		UsesEndTime = usesEndTime;
	}

	/// <summary>
	/// This is an iterator, so each enumeration builds new aggregator instances.
	/// </summary>
	public static IEnumerable<PlotAggregator> GetAggregators() {
		yield return SingleValuePlotAggregator.CreateFirst();
		yield return SingleValuePlotAggregator.CreateSecond();
		yield return new ValueDifferencePlotAggregator();
		yield return new FrequencyPlotAggregator();
		yield return new LinearSlopePlotAggregator();
		// A null entry sits between the slope aggregator and the average aggregator, so anything
		// enumerating this sequence must accept null items.
		yield return null;
		yield return new AveragePlotAggregator();
		yield return new StandardDeviationAggregator();
		yield return new MaximumPlotAggregator();
		yield return new MinimumPlotAggregator();
		yield return new RangePlotAggregator();
		yield return new LinearFitPlotAggregator();
	}

	public string Title { get; }
	public string Description { get; }

	/// <summary>
	/// Only the primary-cursor value aggregator passes false here; every other aggregator keeps the
	/// default of true.
	/// </summary>
	public bool UsesEndTime { get; }

	public abstract string Aggregate(Plot plot, double startTime, double endTime);

	/// <summary>
	/// The first two titles are used by the single-value aggregators, and NotApplicableValue is
	/// returned whenever no samples fall between the cursors.
	/// </summary>
	internal const string Value = "y";
	internal const string SecondaryValue = "y2";
	internal const string ValueRange = "Δy";
	internal const string TimeRange = "Δt";
	internal const string NotApplicableValue = "N/A";

	/// <summary>
	/// Plot.ProcessGap divides seconds by XAxis.Scale to get x units, so multiplying an x
	/// difference by this scale turns it back into seconds. With no x axis the factor is 1.
	/// </summary>
	static double GetXScale(Plot plot) => plot.XAxis?.Scale ?? 1;
	static string GetUnit(Plot plot) => plot.Variable.Info.Unit.ToString();

	/// <summary>
	/// Builds the unit of a time derivative. For example, "m/s" becomes "m/s²", "m/s²" drops its
	/// last character and becomes "m/s³", and "m/s^2" drops two characters and also becomes "m/s³".
	/// Any other unit, such as "V", gets "/" plus the x axis SIUnit appended, and with no x axis
	/// nothing follows the "/".
	/// </summary>
	protected string TransformPerSecondUnit(Plot plot) {
		var unit = GetUnit(plot);
		if (unit.EndsWith("/s", StringComparison.Ordinal)) {
			return unit + "²";
		} else if (unit.EndsWith("/s²", StringComparison.Ordinal)) {
			return unit.Substring(0, unit.Length - 1) + "³";
		} else if (unit.EndsWith("/s^2", StringComparison.Ordinal)) {
			return unit.Substring(0, unit.Length - 2) + "³";
		} else if (unit.EndsWith("/s³", StringComparison.Ordinal)) {
			return unit.Substring(0, unit.Length - 1) + "⁴";
		} else if (unit.EndsWith("/s^3", StringComparison.Ordinal)) {
			return unit.Substring(0, unit.Length - 2) + "⁴";
		}

		return unit + "/" + plot.XAxis?.SIUnit;
	}

	public virtual string TransformUnit(Plot plot) => GetUnit(plot);

	/// <summary>
	/// Reports the value at one cursor of the owning GraphControl and ignores the start and end
	/// positions it is given. The plot's Owner must be a GraphControl or the cast throws.
	/// </summary>
	sealed class SingleValuePlotAggregator : PlotAggregator {
		readonly Func<GraphControl, XYCursor> _cursorSelector;

		private SingleValuePlotAggregator(string title, string description, bool usesEndTime, Func<GraphControl, XYCursor> cursorSelector)
			: base(title, description, usesEndTime) {
			_cursorSelector = cursorSelector;
		}

		public static SingleValuePlotAggregator CreateFirst() =>
			new(Value, "y(t1) — Value at primary cursor", false, g => g.FirstCursor);

		public static SingleValuePlotAggregator CreateSecond() =>
			new(SecondaryValue, "y(t2) — Value at secondary cursor", true, g => g.SecondCursor);

		public override string Aggregate(Plot plot, double startTime, double endTime) {
			var cursor = _cursorSelector((GraphControl)plot.Owner);
			return plot.GetFormattedValueAtPosition(cursor.XPosition);
		}
	}

	sealed class ValueDifferencePlotAggregator : PlotAggregator {
		public ValueDifferencePlotAggregator()
			: base(ValueRange, "y(t2) - y(t1) — Difference between the values at the two cursors") {
		}

		/// <summary>
		/// GetValueAtPosition returns NaN when no sample matches, so a missing side makes the
		/// difference NaN instead of "N/A".
		/// </summary>
		public override string Aggregate(Plot plot, double startTime, double endTime) =>
			plot.LegendYFormat.FormatDouble(plot.GetValueAtPosition(endTime) - plot.GetValueAtPosition(startTime));
	}

	sealed class FrequencyPlotAggregator : PlotAggregator {
		public FrequencyPlotAggregator()
			: base("f", "1/Δt — Frequency of the cursors") {
		}

		/// <summary>
		/// For example, cursors at 0.2 and 0.7 with a scale of 1 give a deltaX of 0.5, and the
		/// result is "2".
		/// </summary>
		public override string Aggregate(Plot plot, double startTime, double endTime) {
			var deltaX = (endTime - startTime) * GetXScale(plot);
			return (1 / deltaX).ToString("G4", CultureInfo.InvariantCulture);
		}

		public override string TransformUnit(Plot plot) => "Hz";
	}

	sealed class LinearSlopePlotAggregator : PlotAggregator {
		public LinearSlopePlotAggregator()
			: base("Δy/Δt", "(y2 - y1) / (t2 - t1) — Linear slope") {
		}

		/// <summary>
		/// The slope uses the x values of the matched samples, not the cursor positions. For
		/// example, samples (1, 2) and (3, 6) with a scale of 1 give (6 - 2) / (3 - 1) = 2.
		/// </summary>
		public override string Aggregate(Plot plot, double startTime, double endTime) {
			var (startIndex, endIndex) = (plot.GetIndexOfPosition(startTime), plot.GetIndexOfPosition(endTime));
			if (startIndex == -1 || startIndex > endIndex) {
				return NotApplicableValue; // no match
			}
			plot.GetDataPoint(startIndex, out var x0, out var y0);
			plot.GetDataPoint(endIndex, out var x1, out var y1);
			return plot.LegendYFormat.FormatDouble((y1 - y0) / ((x1 - x0) * GetXScale(plot)));
		}

		public override string TransformUnit(Plot plot) => TransformPerSecondUnit(plot);
	}

	class AveragePlotAggregator : PlotAggregator {
		public AveragePlotAggregator()
			: this("y̅", "Average between cursors") {
		}

		public AveragePlotAggregator(string title, string description)
			: base(title, description) {
		}

		/// <summary>
		/// Returns the mean over the inclusive index range and hands out both indices so subclasses
		/// can make a second pass over the same samples. For example, y = 2, 4, 6 gives 12 / 3 = 4.
		/// A NaN sample, such as the one Plot.ProcessGap appends, makes the sum NaN.
		/// </summary>
		protected double? AggregateCore(Plot plot, double startTime, double endTime, out int startIndex, out int endIndex) {
			(startIndex, endIndex) = (plot.GetIndexOfPosition(startTime), plot.GetIndexOfPosition(endTime));
			if (startIndex == -1 || startIndex > endIndex) {
				return null; // no match
			}
			var average = 0.0;
			for (var i = startIndex; i <= endIndex; i++) {
				plot.GetDataPoint(i, out _, out var y);
				average += y;
			}
			return average / (endIndex - startIndex + 1);
		}

		public override string Aggregate(Plot plot, double startTime, double endTime) {
			var aggregated = AggregateCore(plot, startTime, endTime, out _, out _);
			return aggregated is null ? NotApplicableValue :
				plot.LegendYFormat.FormatDouble(aggregated.Value);
		}
	}

	sealed class StandardDeviationAggregator : AveragePlotAggregator {
		public StandardDeviationAggregator()
			: base("σ", "Standard deviation between cursors") {
		}

		/// <summary>
		/// Divides by n - 1, which is the sample standard deviation. For example, y = 2, 4, 6 has a
		/// mean of 4 and squared deviations of 4 + 0 + 4 = 8, so the result is √(8 / 2) = 2. A
		/// range holding a single sample yields 0 / 0, which is NaN.
		/// </summary>
		public override string Aggregate(Plot plot, double startTime, double endTime) {
			var aggregated = AggregateCore(plot, startTime, endTime, out var startIndex, out var endIndex);
			if (aggregated is null) {
				return NotApplicableValue;
			}
			var average = aggregated.Value;
			var sumSquared = 0.0;
			for (var i = startIndex; i <= endIndex; i++) {
				plot.GetDataPoint(i, out _, out var y);
				var delta = y - average;
				sumSquared += delta * delta;
			}
			return plot.LegendYFormat.FormatDouble(Math.Sqrt(sumSquared / (endIndex - startIndex)));
		}
	}

	sealed class MaximumPlotAggregator : PlotAggregator {
		public MaximumPlotAggregator()
			: base("ymax", "Maximum between cursors") {
		}

		public override string Aggregate(Plot plot, double startTime, double endTime) {
			var (startIndex, endIndex) = (plot.GetIndexOfPosition(startTime), plot.GetIndexOfPosition(endTime));
			if (startIndex == -1 || startIndex > endIndex) {
				return NotApplicableValue; // no match
			}
			// The scan starts from double.MinValue so that any real sample replaces it. Math.Max
			// returns NaN whenever either argument is NaN, so a single gap sample turns the result
			// into NaN.
			var maxima = double.MinValue;
			for (var i = startIndex; i <= endIndex; i++) {
				plot.GetDataPoint(i, out _, out var y);
				maxima = Math.Max(maxima, y);
			}
			return plot.LegendYFormat.FormatDouble(maxima);
		}
	}

	sealed class MinimumPlotAggregator : PlotAggregator {
		public MinimumPlotAggregator()
			: base("ymin", "Minimum between cursors") {
		}

		public override string Aggregate(Plot plot, double startTime, double endTime) {
			var (startIndex, endIndex) = (plot.GetIndexOfPosition(startTime), plot.GetIndexOfPosition(endTime));
			if (startIndex == -1 || startIndex > endIndex) {
				return NotApplicableValue; // no match
			}
			var minima = double.MaxValue;
			for (var i = startIndex; i <= endIndex; i++) {
				plot.GetDataPoint(i, out _, out var y);
				minima = Math.Min(minima, y);
			}
			return plot.LegendYFormat.FormatDouble(minima);
		}
	}

	sealed class RangePlotAggregator : PlotAggregator {
		public RangePlotAggregator()
			: base("ypp", "ymax - ymin — peak-peak between cursors") {
		}

		/// <summary>
		/// Both extremes come from one pass over the samples. For example, y = 3, -1, 5 gives 5 -
		/// (-1) = 6.
		/// </summary>
		public override string Aggregate(Plot plot, double startTime, double endTime) {
			var (startIndex, endIndex) = (plot.GetIndexOfPosition(startTime), plot.GetIndexOfPosition(endTime));
			if (startIndex == -1 || startIndex > endIndex) {
				return NotApplicableValue; // no match
			}
			var minima = double.MaxValue;
			var maxima = double.MinValue;
			for (var i = startIndex; i <= endIndex; i++) {
				plot.GetDataPoint(i, out _, out var y);
				minima = Math.Min(minima, y);
				maxima = Math.Max(maxima, y);
			}
			return plot.LegendYFormat.FormatDouble(maxima - minima);
		}
	}

	sealed class LinearFitPlotAggregator : PlotAggregator {
		public LinearFitPlotAggregator()
			: base("dy/dt reg", "Slope of linear regression between cursors") {
		}

		public override string Aggregate(Plot plot, double startTime, double endTime) {
			var (startIndex, endIndex) = (plot.GetIndexOfPosition(startTime), plot.GetIndexOfPosition(endTime));
			// The check uses >= because a regression needs at least two samples.
			if (startIndex == -1 || startIndex >= endIndex) {
				return NotApplicableValue; // no match
			}
			var length = endIndex - startIndex + 1;
			var timesArray = new double[length];
			var valuesArray = new double[length];
			for (int i = startIndex, j = 0; i <= endIndex; i++, j++) {
				plot.GetDataPoint(i, out double time, out double y);
				// Times are scaled to seconds so the slope is in value units per second, which
				// matches TransformPerSecondUnit.
				timesArray[j] = time * GetXScale(plot);
				valuesArray[j] = y;
			}
			// Fit.Line returns the pair (intercept, slope), so Item2 is the slope. For example,
			// points (0, 1), (1, 3) and (2, 5) give 2.
			var result = Fit.Line(timesArray, valuesArray);
			return plot.LegendYFormat.FormatDouble(result.Item2);
		}

		public override string TransformUnit(Plot plot) => TransformPerSecondUnit(plot);
	}
}

/*
 * Extension helpers for scope graphs that center a plot's Y range on its visible data and tag
 * variables with plot identities. They also convert pixel settings into plot-area fractions and
 * widen a scale by a virtual interval and offset.
 */
using NationalInstruments.UI;
using Melbenex.Tam.UI.Properties;
using System;
using System.Collections.Generic;
using Melbenex.Acquisitions;
using System.Drawing;
using System.Linq;

namespace Melbenex.Tam.Scope {
	internal static class ScopeExtensions {

		internal static void CenterY(this XYPlot plot) {
			var yMin = double.MaxValue;
			var yMax = double.MinValue;
			var count = plot.HistoryCount;
			var found = false;
			var range = plot.XAxis.Range;
			// Only points inside the X axis range count, and NaN values are skipped; if no point
			// qualifies, the axis is left alone.
			for (var i = 0; i < count; ++i) {
				plot.GetDataPoint(i, out var x, out var y);
				if (range.Contains(x) && !double.IsNaN(y)) {
					yMin = Math.Min(yMin, y);
					yMax = Math.Max(yMax, y);
					found = true;
				}
			}
			if (found) {
				var yCenter = (yMin + yMax) / 2;
				var yAxis = plot.YAxis;
				// The current span is kept and only moved: data from 2 to 6 with an interval of 10
				// gives a range of -1 to 9.
				var currentSpace = yAxis.Range.Interval / 2;
				var newMin = yCenter - currentSpace;
				var newMax = yCenter + currentSpace;
				try {
					yAxis.Range = new Range(newMin, newMax);
				} catch (ArgumentException) {
					// The y axis can be readonly.
				}
			}
		}

		internal static void AddAxis(this YAxisCollection axes, YAxis axis) => axes.Add(axis);

		/// <summary>
		/// The variables of <paramref name="acquisition"/>, each named after the plot identity at the same place
		/// of <paramref name="identities"/>, so that a stream of them can be related to the plots again.
		/// </summary>
		internal static IEnumerable<IVariable<double>> Rename(this IEnumerable<IVariable<double>> acquisition, IEnumerable<PlotIdentity> identities) =>
			acquisition.Zip(identities, (variable, identity) => identity == null
				? variable
				: new SurrogateVariable<double>(variable, new VariableInfo(identity.Serialize(), variable.Info.Unit, variable.Info.Address)));

		internal static double GetMinYSpaceVirtual(this GraphControl graph, int minimumSize = 1) {
			// The configured spacing is scaled by the display factor, kept at minimumSize pixels
			// or more, and divided by the plot height: 20 px at factor 1.5 over 600 px gives 0.05.
			return (double)Math.Max(Settings.Instance.PlotSpacePixels * graph.ScalingFactor.Width, minimumSize) / graph.PlotAreaBounds.Height;
		}

		internal static PointF GetInterspaceVirtual(this GraphControl graph) {
			var widthPixel = Settings.Instance.PlotInterspacePixels * graph.ScalingFactor.Width;
			return new PointF(widthPixel / graph.PlotAreaBounds.Width,
				widthPixel / graph.PlotAreaBounds.Height);
		}

		/// <summary>
		/// Widens the range so the current range fills the part from offset to offset+interval of
		/// the new one. For example, 0 to 10 with interval 0.5 and offset 0.25 becomes -5 to 15.
		/// Infinite ends are clamped to the double limits.
		/// </summary>
		public static void ScaleVirtual(this Scale scale, double interval, double offset) {
			double min = scale.Range.Minimum - offset / interval * scale.Range.Interval;
			double max = scale.Range.Maximum + (1 - offset - interval) / interval * scale.Range.Interval;
			if (double.IsNegativeInfinity(min))
				min = double.MinValue;
			if (double.IsPositiveInfinity(max))
				max = double.MaxValue;
			scale.Range = new Range(min, max);
		}
	}
}

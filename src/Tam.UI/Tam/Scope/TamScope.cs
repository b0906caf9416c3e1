using System;
using System.Text;
using System.Text.RegularExpressions;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;

namespace Melbenex.Tam.Scope {

	sealed class TamScope {

		TimeSpan _standardSamplingTime;

		public TamScope(Graph graph) {
			Graph = graph;
		}

		public Graph Graph { get; }

		/// <summary>
		/// Appends " (2)", " (3)", ... until the name is free. For example, with "Speed" and "Speed
		/// (2)" already present, the result is "Speed (3)".
		/// </summary>
		string UniqueName(string name) {
			var names = Graph.PlotNames;
			int index = 2;
			var uniqueName = name;
			while (names.Contains(uniqueName)) {
				uniqueName = name + " (" + (index++) + ")";
			}
			return uniqueName;
		}

		internal static string GetDiscriminableNameForRegister(ITamReadonlyRegister register, out ITamNode target) {
			target = register.Station;
			var stringBuilder = new StringBuilder();
			// Matches indexed segments such as "Axes[1]/"; the trailing slash means the final
			// segment of a URI is never matched.
			var indexer = new Regex(@"(?<name>[^[]+)\[(?<index>\d+)\]/", RegexOptions.Compiled);
			var hidden = false;
			var uri = register.Address;
			var segments = uri.IsAbsoluteUri ? uri.Segments : uri.OriginalString.Split('/');
			foreach (var segmentEscaped in segments) {
				var segment = System.Uri.UnescapeDataString(segmentEscaped);
				var match = indexer.Match(segment);
				// After the loop this holds only the result for the last segment.
				hidden = match.Success;
				if (hidden) {
					var className = match.Groups["name"].Value;
					var isAxis = className == "Axes";
					var indexString = match.Groups["index"].Value;
					// An axis index that resolves to a real axis becomes the plot target instead
					// of being written into the name; an index that is out of range or unparsable
					// is written into the name as text.
					if (isAxis && register.Device is ITamDrive drive && int.TryParse(indexString, out var axisNumber) && drive.Axes.Count > axisNumber) {
						target = drive.Axes[axisNumber];
					} else {
						stringBuilder.Append(className + " " + indexString + " ");
					}
				}
			}
			var name = register.DisplayName;
			var segmentCount = segments.Length;
			// A display name shorter than 3 characters is ambiguous, so the parent segment is
			// prepended to it.
			if (name.Length < 3 && segmentCount > 1 && !hidden) {
				stringBuilder.Append(segments[segments.Length - 2].TrimEnd('/') + " ");
			}
			stringBuilder.Append(name);
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Adds a subscription to be displayed on the view.
		/// </summary>
		/// <param name="register">The register to be observed.</param>
		/// <returns>A <see cref="HotPlot"/> that shows <paramref name="register"/>.</returns>
		public HotPlot AddRegister(ITamReadonlyRegister register) {
			if (register == null) throw new ArgumentNullException(nameof(register));
			// The first register added replaces any other source, for example loaded data, and
			// clears every plot it had.
			if (Graph.SourceBehavior.GetType() != typeof(GraphTopologySourceBehavior)) {
				Graph.ClearAllPlots();
				Graph.SourceBehavior = new GraphTopologySourceBehavior(Graph) {
					TamNodeProvider = address => {
						try {
							return register.FindTamNode(address);
						} catch (ArgumentException) {
							// Somehow, FindTamNode throws an invalid argument exception when it cannot find the node.
							return null;
						}
					},
				};
			}
			var discriminableName = GetDiscriminableNameForRegister(register, out ITamNode target);
			var identity = new HotPlotIdentity(UniqueName(discriminableName), target);
			var hotPlot = HotPlot.Create(register, identity);

			if (Graph.Owner.Plots.Count == 0) { // first one
				var device = hotPlot.Register.Device;
				// this ensures we keep the interactions of the user.
				var measuredSamplingTime = TimeSpan.FromTicks(device.IsochronousBasePeriod.Ticks * 10);
				if (measuredSamplingTime != _standardSamplingTime) {
					// Overwrites the graph's sampling time only if a standard was already known,
					// or if the user has not changed it from the default.
					if (_standardSamplingTime != TimeSpan.Zero || Graph.SamplingTime == Graph.DefaultSamplingTime) {
						Graph.SamplingTime = measuredSamplingTime;
					}
				}
				_standardSamplingTime = measuredSamplingTime;
			}
			Graph.AddPlot(hotPlot);
			// Set after AddPlot so that every plot follows the graph's sampling time.
			hotPlot.SamplingTime = Graph.SamplingTime;
			return hotPlot;
		}

		/// <summary>
		/// Checks if a register can be added to the graph view.
		/// </summary>
		/// <param name="register">The register to be observed.</param>
		/// <returns>Null if the register can be added, otherwise a string containing the reason.</returns>
		public string CheckRegister(IRegisterComponent register) {
			if (register == null) throw new ArgumentNullException(nameof(register));
			var link = Graph.Link;
			// With no link yet, any register can be added; after that, only registers whose link
			// is time-synchronized with it.
			return link == null || register.Device.Station.Link.SynchronizedWith(link)
				? null
				: "Time not synchronized with existing plots";
		}
	}
}

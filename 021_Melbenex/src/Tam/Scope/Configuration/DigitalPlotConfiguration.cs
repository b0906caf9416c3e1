using System;
using System.ComponentModel;

namespace Melbenex.Tam.Scope.Configuration {

	/// <summary>
	/// Serializable configuration of a <see cref="DigitalPlot"/>.
	/// </summary>
	/// <remarks>This type is to be used internally by the scope application.
	/// Customized code to TAM_Scope's private API and must always be
	/// accompanied by an adaptation of the application.</remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class DigitalPlotConfiguration {
		/// <summary/>
		public float Position { get; set; }
		/// <summary/>
		public float Scale { get; set; }

		/// <summary>
		/// Initializes a new empty instance of the <see cref="DigitalPlotConfiguration"/> class.
		/// </summary>
		public DigitalPlotConfiguration() { }

		/// <summary>
		/// Gets the configuration of the specified <paramref name="plot"/>.
		/// </summary>
		internal DigitalPlotConfiguration(DigitalPlot plot) {
			if (plot is null)
				throw new ArgumentNullException(nameof(plot));
			// Stored as float, so restoring may differ slightly from the current double range.
			Position = (float)plot.Position;
			Scale = (float)plot.Scale;
		}

		internal void Apply(DigitalPlot plot) {
			// Restores the main axis range. EnsureMainAxisVisible may still adjust it.
			plot.ArrangeY(Position, Scale);
		}
	}
}

/*
 * Holds the plot being added and a flag set once it is styled.
 */
namespace Melbenex.Tam.Scope {
	internal sealed class PlotAddingEventArgs {
		public PlotAddingEventArgs(Plot plot) => Plot = plot;
		public Plot Plot { get; }
		public bool Styled { get; set; }
	}
}

using System;
using NationalInstruments.UI;

namespace Melbenex.Tam.Scope
{
	/// <summary>
	/// Event arguments when adding gap in XY-graph.
	/// </summary>
	internal sealed class GapEventArgs : EventArgs
	{
		/// <summary>
		/// Small fraction of the absolute time.
		/// </summary>
		public const double SMALL_FRACTION = 0.01;

		internal GapEventArgs(double firstLostValue, double lastLostValue)
		{
			// Widens a very short or inverted gap to 0.01 so it stays visible; for example, 2.000
			// to 2.003 becomes 2.000 to 2.010.
			if (lastLostValue - firstLostValue < SMALL_FRACTION)
				lastLostValue = firstLostValue + SMALL_FRACTION;

			GapRange = new Range(firstLostValue, lastLostValue);
		}

		/// <summary>
		/// Gets the range of the gap.
		/// </summary>
		public Range GapRange { get; }
	}
}

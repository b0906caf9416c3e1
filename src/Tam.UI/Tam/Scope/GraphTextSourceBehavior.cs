/*
 * A graph source behavior that allows adding, disables repeat and rolling, and keeps the trigger
 * read-only. Before it returns the variables as an acquisition, it resizes the time axis to start
 * at its current minimum and span the variables' data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NationalInstruments.UI;

using Melbenex.Acquisitions;
using Melbenex.Tam;

namespace Melbenex.Tam.Scope {

	internal sealed class GraphTextSourceBehavior : GraphSourceBehavior {

		public GraphTextSourceBehavior(Graph owner) : base(owner) { }

		public override Boolean AddingAllowed => true;

		public override Boolean RepeatEnabled => false;

		public override Boolean IsTriggerReadonly => true;

		public override Boolean RollingEnabled => false;

		protected override Melbenex.Acquisitions.IProlongingAcquisition<IVariable<Double>> GetAcquisition(IEnumerable<IVariable<Double>> variables, ref Plot[] plots) {
			var time = Owner.Owner.TimeAxis;
			var minimum = time.Range.Minimum;
			Double size;
			if (variables.Any()) {
				// Width in axis units is the latest end time minus the earliest start, in seconds,
				// divided by the axis scale; for example, data from 0 s to 10 s on a scale of 2
				// gives a width of 5.
				size = (
					variables.Max(var => var.EndTime()) -
					variables.Min(var => var.StartTime)
				).TotalSeconds / Owner.Owner.TimeAxis.Scale;
				// A zero or negative span, or no variables at all, falls back to
				// Scalar.RelativeEpsilon of the minimum.
				if (size <= 0) {
					size = Melbenex.TamMath.Scalar.RelativeEpsilon(minimum);
				}
			} else {
				size = Melbenex.TamMath.Scalar.RelativeEpsilon(minimum);
			}
			time.Range = new Range(minimum, minimum + size);
			return variables.AsAcquisition();
		}
	}
}

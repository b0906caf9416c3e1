/*
 * Source behavior for a graph fed with a fixed block of recorded variables. It allows adding
 * plots, disables repeat and rolling, and keeps the trigger read-only. On each acquisition it
 * stretches the time axis to fit the data, then wraps the variables as an acquisition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.UI;
using Melbenex.Acquisitions;
using Melbenex.TamMath;
using Range = NationalInstruments.UI.Range;

namespace Melbenex.Tam.Scope {
    internal sealed class GraphBlockSourceBehavior : GraphSourceBehavior {
        public GraphBlockSourceBehavior(Graph owner) : base(owner) {
        }

        public override bool AddingAllowed => true;

        public override bool RepeatEnabled => false;

        public override bool IsTriggerReadonly => true;

        public override bool RollingEnabled => false;

        protected override IProlongingAcquisition<IVariable<double>> GetAcquisition(IEnumerable<IVariable<double>> variables, ref Plot[] plots) {
            var timeAxis = Owner.Owner.TimeAxis;
            var left = timeAxis.Range.Minimum;
            double right;
            if (variables.Any()) {
                // The span runs from the earliest start to the latest end of all variables and is
                // divided by the axis scale. A zero or negative width becomes a tiny relative
                // step, so the range never collapses to a point.
                var duration = variables.Max(var => var.EndTime()) - variables.Min(var => var.StartTime);
                right = duration.TotalSeconds / Owner.Owner.TimeAxis.Scale;
                if (right <= 0) {
                    right = Scalar.RelativeEpsilon(left);
                }
            } else {
                right = Scalar.RelativeEpsilon(left);
            }
            timeAxis.Range = new Range(left, left + right);
            return variables.AsAcquisition();
        }
    }
}

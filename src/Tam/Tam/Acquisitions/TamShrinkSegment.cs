/*
 * Adapts a segment of Float40 samples into a segment of float values. Each sample is converted as
 * it is enumerated, while start time, sampling time and count pass through unchanged.
 */
using System;
using System.Collections.Generic;
using Melbenex.Acquisitions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {

    class TamShrinkSegment<TSegment> : IVariableSegment<float>
        where TSegment : IVariableSegment<Float40> {

        public TamShrinkSegment(TSegment @var) {
            // For a value-type TSegment this comparison is always false, so only null references
            // are rejected.
            if (@var == null)
                throw new ArgumentNullException(nameof(var));
            Var = @var;
        }

        protected TSegment Var { get; }

        #region Implementation of IVariableSegment

        public System.DateTime StartTime => Var.StartTime;

        public TimeSpan SamplingTime => Var.SamplingTime;

        #endregion

        #region Implementation of IReadOnlyCollection<out float>

        public IEnumerator<float> GetEnumerator() {
            foreach (var sample in Var) {
                // Nothing is cached; every enumeration converts each Float40 sample again.
                yield return (float)sample;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        public int Count => Var.Count;

        #endregion

    }

}

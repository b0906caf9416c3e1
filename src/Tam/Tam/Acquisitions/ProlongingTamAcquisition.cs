/*
 * Variant of SimpleTamAcquisition whose stages get TimeLimit instead of zero as their limit.
 * AcquisitionStage decides how that limit is used.
 */
using System;

namespace Melbenex.Tam.Acquisitions {

    sealed class ProlongingTamAcquisition : SimpleTamAcquisition, IProlongingTamAcquisition {

        internal ProlongingTamAcquisition(TimeSpan timeLimit, params ITamVariable[] variables) : base(variables) {
            // Only negative limits throw here. A zero limit is accepted.
            if (timeLimit < TimeSpan.Zero)
                throw new ArgumentOutOfRangeException(nameof(timeLimit), timeLimit, "The time limit must be greater than zero.");

            TimeLimit = timeLimit;
        }

        internal override AcquisitionStage CreateAcquisitionStage(TimeSpan duration, Clock clock) {
            return new AcquisitionStage(this, duration, TimeLimit, clock);
        }

        public TimeSpan TimeLimit { get; }

    }

}

using System;
using Melbenex.Acquisitions;

namespace Melbenex.Tam.Acquisitions {

    /// <summary>
    /// Provides an acquisition of TAM variables.
    /// </summary>
    public interface ITamAcquisition : IAcquisition<ITamVariable> {
        /// <summary>
        /// Gets the clock of the acquisition.
        /// </summary>
        ITamClock Clock { get; }

        /// <summary>
        /// Acquires for a given duration after the trigger has fired.
        /// </summary>
        /// <param name="duration">The duration of the acquisition.</param>
        /// <param name="trigger">The trigger starting the acquisition.</param>
        /// <returns><see langword="true" /> if more data could be acquired; otherwise <see langword="false" />.</returns>
        bool Acquire(TimeSpan duration, ITamTrigger trigger);
    }
}

using System;


namespace Melbenex.Acquisitions {
    /// <summary>
    /// Defines a generic mechanism to acquire data.
    /// </summary>
    public interface IAcquisition : IDisposable {

        /// <summary>
        /// Acquires for a given duration relative to the hardware time.
        /// </summary>
        /// <param name="duration">The duration of the acquisition.</param>
        /// <returns><see langword="true" /> if more data could be faced with this request; <see langword="false" /> if acquisition is complete.</returns>
        /// <exception cref="AcquisitionException">The acquisition failed; e.g. no variables are set up or the instance has been disposed.</exception>
        bool Acquire(TimeSpan duration);

        /// <summary>
        /// Cancels an acquisition.
        /// </summary>
        void Disable();
    }
}

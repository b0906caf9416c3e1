using System;

namespace Melbenex.Tam.Firmware
{
    /// <summary>
    /// Supresses device changed events during firmware update.
    /// </summary>
    sealed partial class DeviceChangeSupressor : IDisposable
    {
        /// <summary>
        /// Completes the cycle.
        /// </summary>
        public void Dispose()
           => ClearTransfer();
        
    }
}

namespace Melbenex.Tam
{
    using System;
    using System.ComponentModel;
    using Melbenex.Tam.Configuration;
    using Melbenex.Tam.Registers;
    using Melbenex.Tam.Requests;
    using static System.Convert;

    /// <summary>
    /// Part of the <see cref="TamDevice"/> class which implements parent-child relationships as
    /// well as anything else needed to handle nodes.
    /// </summary>
    partial class TamDevice {
        #region overrides

        /// <summary>
        /// Stops polling and releases the resources of this device.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Polling is stopped before base disposal, so no poll can reach the device while its
            // nodes are being released.
            StopPollingLink();
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Gets the predefined image this device.
        /// </summary>
        [Browsable(false)]
        public override TamNodeImage PredefinedImage => DeviceImage.GetPredefinedImage(I.Image64, "TriamaQuestion");
    }
}

using System;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Packets.Interpretation;

namespace Melbenex.Tam {
    /// <summary>
    /// Represents an optionally present torque limiter of an axis.
    /// </summary>
    public sealed partial class TorqueLimiter {
        /// <summary>
        /// Gets whether the torque limiter is supported.
        /// </summary>
        public bool IsSupported { get; }

        /// <summary>
        /// Gets the operation mode.
        /// </summary>
        public TorqueLimitMode Mode { get; private set; }

        /// <summary>
        /// Sets the limiter to the specified torque peak limit.
        /// </summary>
        public void SetLimit(float current) {
            // Every operation first checks for firmware support.
            if (!IsSupported)
                throw new NotSupportedException("Torque limiter is not supported by the current FPGA firmware.");
            var session = Device.Station.MessageQueue.CreateSession();
            // The value is converted to the Fix16 fixed-point format before it is written. The
            // session is not closed if the write throws.
            Register.SetValue(ValueConverter.FloatToFix16(current), session);
            session.EndOperate();
        }

        /// <summary>
        /// Sets the torque limiter mode.
        /// </summary>
        public void SetMode(TorqueLimitMode mode) {
            if (!IsSupported)
                throw new NotSupportedException("Torque limiter is not supported by the current FPGA firmware.");
            // Only the local mode is stored. Nothing is sent to the device here.
            Mode = mode;
        }
    }
}

using System;
using System.ComponentModel;

namespace Melbenex.Tam.Modules {
    /// <summary>
    /// Acceptable types of external encoders for powered <see cref="Axis"/>.
    /// </summary>
    public enum EncoderType {
        /// <summary>
        /// No external encoder. Not acceptable.
        /// </summary>
        None = 0,

        /// <summary>
        /// TTL encoder in RS422 mode. Acceptable.
        /// </summary>
        IncrementalRS422 = 1,

        /// <summary>
        /// TTL encoder in RS422 mode. Acceptable.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use IncrementalRS422 instead.")]
        Digital = 1,

        /// <summary>
        /// Hidden from designers and IntelliSense but kept so value 2 stays reserved and later
        /// members keep their numbers. Digital above shares value 1 with IncrementalRS422, so
        /// formatting 1 as text may yield either name. Values 9, 12 to 16 and 18 have no member;
        /// casting such integers still succeeds, so Enum.IsDefined is needed to reject them.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Digital2 = 2,

        /// <summary>
        /// TTL encoder in simple TTL mode. May be acceptable, as the
        /// resolution is low and the counting frequency is limited to 0.5 MHz.
        /// </summary>
        IncrementalTTL = 3,

        /// <summary>
        /// Analogue encoder in Sin/Cos mode. Acceptable.
        /// </summary>
        Analog = 4,

        /// <summary>
        /// Analogue encoder in Sin/Cos mode with Endat command path and
        /// incremental path, combined. Acceptable.
        /// </summary>
        AnalogEndat = 5,

        /// <summary>
        /// Absolute encoder in Endat mode. Acceptable.
        /// </summary>
        Endat = 6,

        /// <summary>
        /// Corresponds to Endat mode. Acceptable.
        /// </summary>
        Sensorless = 7,

        /// <summary>
        /// Corresponds to Endat mode. Acceptable.
        /// </summary>
        Sensor = 8,

        /// <summary>
        /// Analogue Bissb mode.
        /// </summary>
        AnalogBissB = 10,

        /// <summary>
        /// Digital Bissb mode.
        /// </summary>
        DigitalBissB = 11,

        /// <summary>
        /// Corresponds to TAMAGAWA protocol.
        /// </summary>
        DigitalTamagawa = 17,

        /// <summary>
        /// Corresponds to NIKON protocol.
        /// </summary>
        DigitalNikon = 19
    }
}

using System;

namespace Melbenex.Firmware {
    /// <summary>Business logic reusable model of firmware progress state.</summary>
    /// <remarks>May be used for other business logic not related to firmware, if it so resembles it.</remarks>
    public struct FirmwareProgressState : IEquatable<FirmwareProgressState> {
        /// <summary>
        /// Range is not checked; out-of-range values are kept unchanged.
        /// </summary>
        private readonly float fraction;
        private readonly object status;

        /// <summary>Captures the state of progressive property change.</summary>
        /// <param name="fraction">Must be confined to [0.0..1.0), but will probably be rounded.</param>
        /// <param name="status">If status is <c>null</c>, it's normalized to <see cref="string.Empty"/>.</param>
        public FirmwareProgressState(float fraction, object status) {
            // Null is normalized, so Status is never null for states built through this
            // constructor.
            if (status == null)
                status = string.Empty;
            // The fraction is stored unrounded; only Percentage rounds, so 0.125 gives 13 percent.
            this.fraction = fraction;
            this.status = status;
        }

        /// <summary>Gets the fraction of the completed work.</summary>
        public float Fraction => fraction;

        /// <summary>Gets the completed work in percent.</summary>
        public int Percentage => (int)Math.Round(fraction * 100);

        /// <summary>Object describing the state of progress.</summary>
        /// <remarks>
        /// This object is rich for special handling, but it is the implementation's burden to ensure the
        /// object model respects that. Some status such as <see cref="string"/> contain an update-process-block
        /// effective user-readable description of the state, but rich handling is still not prohibited (e.g. parsing).
        /// Null status means same as previous status, similar to null fraction.
        /// </remarks>
        public object Status => status;
        /// <summary>
        /// Test this instance to another object for equality.
        /// </summary>
        /// <param name="obj">Other object to compare to.</param>
        /// <returns><c>true</c> if and only if the other is a <see cref="FirmwareProgressState"/>
        ///   with not null status, and both <see cref="Fraction"/>s and <see cref="Status"/>s are equal.</returns>
        public override bool Equals(object obj) => obj is FirmwareProgressState state && Equals(state);

        /// <summary>Test this instance to another <see cref="FirmwareProgressState"/> instance for equality.</summary>
        /// <param name="other">Other object to compare to.</param>
        /// <returns><c>true</c> if and only if the other is a <see cref="FirmwareProgressState"/>
        ///   with not null status, and both <see cref="Fraction"/>s and <see cref="Status"/>s are equal.</returns>
        public bool Equals(FirmwareProgressState other) => fraction == other.fraction && Equals(status, other.status);

        /// <summary>Get the hash code of this instance.</summary>
        public override int GetHashCode() => fraction.GetHashCode() & (status?.GetHashCode() ?? 0);

        /// <summary>Compare two instances for equality.</summary>
        public static bool operator ==(FirmwareProgressState state1, FirmwareProgressState state2) => state1.Equals(state2);

        /// <summary>Compare two instances for inequality.</summary>
        public static bool operator !=(FirmwareProgressState state1, FirmwareProgressState state2) => !state1.Equals(state2);
    }
}

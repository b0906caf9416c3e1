using System;

namespace Melbenex.Firmware {
    /// <summary>
    /// Describes the lack of a meaningful release version. Apparently, there is a mistake in
    /// in the code.
    /// </summary>
    public static class IncoherentFirmwareRelease {
        /// <summary>The string representation of an incoherent version or feature set.</summary>
        public const string Tag = "<undefined>";

        /// <summary>The release which stands for Melbenex&apos;s unawareness of the actual release.</summary>
        /// <remarks>
        /// This is a compile time blunder and shouldn&apos;t ever happen. If you see this, file a bug report.
        /// </remarks>
        /// <value>An entity which is equal only to itself.</value>
        public static IFirmwareRelease Instance { get; } = new Impl();

        /// <summary>
        /// A sentinel release that compares equal only to itself.
        /// </summary>
        private sealed class Impl : IFirmwareRelease {
            /// <summary>
            /// Any other release compares as smaller than this one, including in
            /// FirmwareRelease.CompareTo, which negates this result.
            /// </summary>
            int IComparable<IFirmwareRelease>.CompareTo(IFirmwareRelease other) =>
                ReferenceEquals(other, this) ? 0 : int.MaxValue;

            public bool Equals(IFirmwareRelease other) =>
                 ReferenceEquals(other, this);

            /// <summary>
            /// Format and provider are ignored, so the text is always Tag.
            /// </summary>
            string IFormattable.ToString(string format, IFormatProvider formatProvider) => ToString();
            public override string ToString() => Tag;
        }
    }
}

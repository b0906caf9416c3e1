using System.Collections.Concurrent;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Units {
    /// <summary>Contains physics unit functions.</summary>
    static class Unit {
        /// <summary>Unit name used for seconds.</summary>
        public const string Seconds = "s";
        /// <summary>Unit name used for milliseconds, that is one-thousandth of a <see cref="Seconds"/>.</summary>
        public const string Milliseconds = "ms";
        /// <summary>Unit name used for microseconds, that is one-millionth of a <see cref="Seconds"/>.</summary>
        public const string Microseconds = "μs";
        /// <summary>Unit name used for hertz.</summary>
        public const string Hertz = "Hz";
        /// <summary>
        /// Accepts seconds only, and seconds are already SI, so the value is returned unchanged.
        /// </summary>
        public static double ToSI(string unit, double value) {
            Debug.Assert(unit == Seconds);
            return value;
        }
        /// <summary>
        /// The inverse of ToSI, and also limited to seconds.
        /// </summary>
        public static double FromSI(string unit, double value) {
            Debug.Assert(unit == Seconds);
            return value;
        }
    }
}

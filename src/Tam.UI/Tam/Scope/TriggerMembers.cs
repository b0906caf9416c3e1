using System;

namespace Melbenex.Tam.Scope
{
    /// <summary>
    /// Each bit marks one changed trigger property, so several can be reported together.
    /// </summary>
    [Flags]
    enum TriggerMembers
    {
        /// <summary>
        /// The activation.
        /// </summary>
        Active = 1,

        /// <summary>
        /// The range.
        /// </summary>
        Range = 1 << 1,

        /// <summary>
        /// The level.
        /// </summary>
        Level = 1 << 2,

        /// <summary>
        /// The slope.
        /// </summary>
        Slope = 1 << 3,

        /// <summary>
        /// The plot.
        /// </summary>
        Plot = 1 << 4
    }
}

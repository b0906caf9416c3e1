using System.ComponentModel;

namespace Melbenex.Tam.Scope
{
    /// <summary>
    /// Describes what to do if the PC doesn't fetch new acquisition data fast enough and data is lost.
    /// With <see cref="Never"/> the scope sends a warning if this happens. With <see cref="Always"/>charting is never paused.
    /// With <see cref="BelowThreshold"/> charting is paused until enough data is accessed again.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public enum ChartingLoss
    {
        /// <summary>
        /// A sample exchange was not complete.
        /// </summary>
        Never,

        /// <summary>
        /// The charting is always resumed as soon as possible.
        /// </summary>
        Always,

        /// <summary>
        /// The charting is paused until sufficient data has been fetched.
        /// </summary>
        BelowThreshold
    }
}

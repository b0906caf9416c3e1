using System;
using System.Drawing;
using NationalInstruments.UI;

namespace Melbenex.Tam.Scope {
    /// <summary>
    /// Represents a gap in a <see cref="WaveformGraph"/>.
    /// </summary>
    internal class Gap : XRangeAnnotation {

        #region Lifetime

        /// <summary>
        /// Initializes a new instance of the <see cref="Gap"/> class.
        /// </summary>
        /// <param name="timeAxis">The time axis of the gap.</param>
        /// <param name="valueAxis">The value axis of the gap.</param>
        /// <param name="timeRange">The time range of the gap.</param>
        public Gap(XAxis timeAxis, YAxis valueAxis, Range timeRange)
            : base(timeAxis, valueAxis, timeRange) {
            InitializeComponent();
        }

        #endregion Lifetime

        #region Overrides

        /// <summary>
        /// Returns a <see cref="String"/> value representing the current value of the
        /// <see cref="Gap"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="String"/> value representing the current value of the <see cref="Gap"/>.
        /// </returns>
        public override string ToString() {
            // For example, "Gap at " followed by the base text.
            return "Gap at " + base.ToString();
        }

        #endregion Overrides

        #region Initialization

        /// <summary>
        /// Gaps are filled light grey, apart from the curtain's colour.
        /// </summary>
        private void InitializeComponent() {
            RangeFillColor = Color.LightGray;
        }

        #endregion Initialization
    }
}

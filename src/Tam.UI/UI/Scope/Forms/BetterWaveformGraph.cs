/*
 * After the base handling of an X or Y axis range change, a zoom action also raises
 * OnInteractionHistoryCountChanged with the same event arguments.
 */
using System;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms.Wrapper;

namespace Melbenex.UI.Scope.Forms {
    /// <summary>
    /// Improves performance of waveform graph when zooming or panning.
    /// </summary>
    public class BetterWaveformGraph : WaveformGraphLicenseWrapper {
        protected override void OnXAxisRangeChanged(XAxisEventArgs e) {
            base.OnXAxisRangeChanged(e);
            // Only GraphAction.Zoom takes this extra step; every other action gets just the base
            // handling.
            if (e.Action == GraphAction.Zoom) {
                OnInteractionHistoryCountChanged(e);
            }
        }

        protected override void OnYAxisRangeChanged(YAxisEventArgs e) {
            base.OnYAxisRangeChanged(e);
            if (e.Action == GraphAction.Zoom) {
                OnInteractionHistoryCountChanged(e);
            }
        }
    }
}

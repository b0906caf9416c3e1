using System;

namespace Melbenex.Firmware {
    /// <summary>Reports firmware progress states.</summary>
    public static class ProgressExtensions {
        /// <summary>Report firmware progress.</summary>
        /// <param name="progress">To which instance of <see cref="FirmwareProgressState"/> to report progress.</param>
        /// <param name="fraction">0.0..1.0.</param>
        /// <param name="status">Object describing the state of progress.</param>
        public static void Report(this IProgress<FirmwareProgressState> progress, float fraction, object status) =>
            progress.Report(new FirmwareProgressState(fraction, status));
    }
}

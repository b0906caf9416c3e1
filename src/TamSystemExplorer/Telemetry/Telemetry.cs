using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace Melbenex.Telemetry {
    /// <summary>
    /// Flags; All combines Errors and Analytics but excludes Confirm.
    /// </summary>
    [Flags]
    enum TelemetryContents {
        None = 0,
        /// <summary>
        /// Single flags are hidden from property grids so users pick None or All.
        /// </summary>
        [Browsable(false)]
        Confirm = 1 << 0,
        [Browsable(false)]
        Errors = 1 << 1,
        [Browsable(false)]
        Analytics = 1 << 2,
        All = Errors | Analytics,
    }

    enum TelemetryCrashFeedback {
        None,
        /// <summary>
        /// Show a message box at application start telling that a crash log has been sent.
        /// </summary>
        NextSession,
        /// <summary>
        /// Send crash report silently without user feedback.
        /// </summary>
        Silent
    }

}

/*
 * Traces progress as a percentage of NumberOfThreads with the coarsely formatted elapsed time and
 * flushes at once; Report(index) supplies ActivityTime.
 */
using System;
using System.Diagnostics;

namespace Melbenex.Threading {
    internal sealed partial class InlineProgressReporter {
        internal void Report(int index, TimeSpan elapsedTime) {

            Trace.TraceInformation("{0:0%}, ({1})", progress / (double)NumberOfThreads, elapsedTime.CoarseFormat());
            Trace.Flush();
        }

        public void Report(int index) {
            Report(index, ActivityTime);
        }
    }
}

/*
 * Forwards events to App Center Analytics. Because of Conditional("TELEMETRY"), builds without
 * that symbol drop each call and its argument evaluation.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.AppCenter.Analytics;

namespace Melbenex.Telemetry
{
    static class Analytics
    {
        [Conditional("TELEMETRY")]
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(name, properties);
        }

    }
}

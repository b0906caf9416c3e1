/*
 * Forwards handled exceptions to App Center Crashes with optional properties and attachments.
 * Unless TELEMETRY is defined, calls and their argument expressions are compiled away.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.AppCenter.Crashes;

namespace Melbenex.Telemetry
{
    static class Crashes
    {
        [Conditional("TELEMETRY")]
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params ErrorAttachmentLog[] attachments)
        {
            Microsoft.AppCenter.Crashes.Crashes.TrackError(exception, properties, attachments);
        }
    }
}

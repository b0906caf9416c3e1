/*
 * Starts App Center crash and usage reporting as the EnableTelemetry setting allows, and routes
 * application errors to it. Setup resolves a pending Confirm through the confirmer and starts the
 * chosen services. It then passes any crash from the previous session to the fallback handler, and
 * finally flushes the errors queued in the meantime. ReportFailure may run before Setup ends; both
 * share a lock, an initialized flag and that queue.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Melbenex.Diagnostics;

namespace Melbenex.Telemetry
{
  internal sealed partial class TelemetrySettings
  {
    /// <summary>
    /// Passes the two-letter code of the machine's current region, such as "CH", to App Center.
    /// </summary>
    private static void SetCountryCode()
    {
      var country = RegionInfo.CurrentRegion.TwoLetterISORegionName;
      AppCenter.SetCountryCode(country);
    }

    public delegate void FallbackHandler(Exception exception, bool fromPreviousSession);

    /// <summary>
    /// Fatal errors are left for App Center to send in the next session. Non-fatal ones are tracked
    /// now or queued. None means the Errors bit is off and nothing was sent.
    /// </summary>
    public TelemetryCrashFeedback ReportFailure(Exception error, bool fatal = false)
    {
      TelemetryCrashFeedback feedback;
      if (ErrorReportEnabled)
        if (fatal)
          feedback = TelemetryCrashFeedback.NextSession;
        else
        {
          feedback = TelemetryCrashFeedback.Silent;
          lock (_telemetryLock)
          {
            // Until Setup sets the flag, App Center may not be started yet, so errors wait for the
            // flush at the end of Setup.
            if (_telemetryInitialized)
              Crashes.TrackError(error);
            else
              _unreportedExceptions.Add(error);
          }
        }
      else
        feedback = TelemetryCrashFeedback.None;

      return feedback;
    }

    private bool ErrorReportEnabled => (EnableTelemetry & TelemetryContents.Errors) != 0;

    private readonly object _telemetryLock = new object();
    private bool _telemetryInitialized;
    private readonly IList<Exception> _unreportedExceptions = new List<Exception>();

    public async void Setup(Func<TelemetryContents> confirmer, TelemetrySettings.FallbackHandler fallbackHandler)
    {
      if (confirmer == null) throw new ArgumentNullException(nameof(confirmer));
      if (fallbackHandler == null) throw new ArgumentNullException(nameof(fallbackHandler));

      var telemetryContent = EnableTelemetry;

      // Confirm means no choice was made yet. The answer is saved for later sessions, and a failed
      // save is only logged, so startup goes on.
      if (telemetryContent == TelemetryContents.Confirm)
      {
        telemetryContent = confirmer();
        EnableTelemetry = telemetryContent;
        try
        {
          Save();
        }
        catch (Exception e) when (e is ConfigurationErrorsException || e is IOException)
        {
          Log.Complain("Failed to persist user confirmation about telemetry.", e);
        }
      }

      if (telemetryContent > TelemetryContents.None)
      {
        var services = new List<Type>();
        var enableCrashes = (telemetryContent & TelemetryContents.Errors) != 0;
        if (enableCrashes) services.Add(typeof(Crashes));
        if ((telemetryContent & TelemetryContents.Analytics) != 0) services.Add(typeof(Analytics));

        AppCenter.LogLevel = LogLevel.Warn;
        SetCountryCode();
        AppCenter.Start("<app-center-secret>", services.ToArray());

        if (enableCrashes)
        {
          // Because of ConfigureAwait(false), the rest of Setup, including fallbackHandler calls,
          // may run on a thread-pool thread.
          var hasCrashedInLastSession = await Crashes.HasCrashedInLastSessionAsync().ConfigureAwait(false);
          if (hasCrashedInLastSession)
          {
            var crashReport = await Crashes.GetLastSessionCrashReportAsync().ConfigureAwait(false);
            var stackTrace = crashReport.StackTrace;
            if (!string.IsNullOrWhiteSpace(stackTrace))
            {
              var message = ExceptionParser.GetMessage(stackTrace);
              var exception = new Exception(message);
              fallbackHandler(exception, fromPreviousSession: true);
            }
          }
        }
      }

      // This runs even when telemetry is off, so each queued error reaches either Crashes or
      // fallbackHandler. ReportFailure re-enters this lock on the same thread, which Monitor
      // allows.
      lock (_telemetryLock)
      {
        _telemetryInitialized = true;
        foreach (var exception in _unreportedExceptions)
          if (ReportFailure(exception) == TelemetryCrashFeedback.None)
            fallbackHandler(exception, fromPreviousSession: false);
        _unreportedExceptions.Clear();
      }
    }
  }
}

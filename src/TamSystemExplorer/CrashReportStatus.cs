/// <summary>
/// Tells whether a crash report was sent, in this session or a previous one.
/// </summary>
internal enum CrashReportStatus {
    NotReported = 0,
    Reported = 1,
    ReportedFromPreviousSession = 2,
}

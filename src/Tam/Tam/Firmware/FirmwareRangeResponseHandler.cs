/*
 * Records the outcome of firmware range writes sent over TriaLink sessions. On each response, the
 * length the device reports is compared with the length stored as the session's ClientObject. A
 * mismatch, or a session timeout, records an error, and the session is deactivated in both cases.
 * The caller checks for failure with ThrowFirstError and resets the handler with ClearErrors
 * between downloads.
 */
using System.Threading;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam.Firmware
{
    internal sealed class FirmwareRangeResponseHandler : IFirmwareRangeResponseHandler
    {
        /// <summary>
        /// Holds the first failure only; null means no failure so far. It is set atomically from
        /// session callbacks.
        /// </summary>
        private TamException _downloadError;

        private readonly SessionManager _sessionManager;
        private readonly TriaLinkStation _station;

        internal FirmwareRangeResponseHandler(SessionManager sessionManager, TriaLinkStation station)
        {
            _sessionManager = sessionManager;
            _station = station;
        }

        public void ThrowFirstError()
        {
            // A local copy makes the null check and the throw use the same instance, even if
            // ClearErrors runs concurrently.
            var downloadError = _downloadError;
            if (downloadError != null)
                throw downloadError;
        }

        public void ClearErrors()
        {
            _downloadError = null;
        }

        #region IFirmwareRangeResponseHandler-Members

        public void OnFirmwareRangeResponse(IFirmwareRangeResponse response)
        {
            var session = response.GetSession(_sessionManager);
            // ClientObject must hold a boxed int with the requested length, or the unboxing cast
            // throws. For example, if 256 bytes were requested and 128 are reported, an error is
            // recorded.
            if ((int)(session.ClientObject) != response.FirmwareRangeLength)
                Interlocked.CompareExchange(ref _downloadError,
                    new CommandRejectedException("Could not write the firmware range."), null);
            session.Deactivate();
        }

        #endregion

        #region ISessionClaimant-Members

        /// <summary>
        /// Gets a boolean value indicating whether this instance expects a session confliction.
        /// </summary>
        public bool ExpectConflicts => false;

        public void OnSessionTimeout(ISession session)
        {
            // The first error wins, so a later timeout does not replace an earlier rejection.
            Interlocked.CompareExchange(ref _downloadError,
                new TimeoutException("Could not write the firmware range.", session, _station), null);
            session.Deactivate();
        }

        #endregion
    }
}

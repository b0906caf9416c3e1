using Melbenex.TriaLink;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam.Firmware
{
	/// <summary>
	/// Represents an implementation that handles firmware range responses.
	/// </summary>
	/// <seealso cref="IFirmwareRangeResponseHandler" />
	/// <seealso cref="IServiceResponseHandler" />
	sealed class FirmwareRangeResponseHandler : IFirmwareRangeResponseHandler
    {
		#region session callbacks
		/// <summary>
		/// Throws the first error.
		/// </summary>
		public void ThrowFirstError()
		{
		}

        /// <summary>
        /// Sets error buffers to zero.
        /// </summary>
        public void ClearErrors()
        {
        }

        /// <summary>
        /// Called back on response.
        /// </summary>
        /// <param name="response">The firmware range response.</param>
        public void OnFirmwareRangeResponse(IFirmwareRangeResponse response)
        {
        }

        /// <summary>
        /// Gets a value indicating whether expect unlinked groups or service conflicts.
        /// </summary>
        public bool ExpectConflicts => true;

        #endregion session callbacks
        #region ISessionClaimant Members

        /// <summary>
        /// Called back on timeout.
        /// </summary>
        /// <param name="session">The session.</param>
        public void OnSessionTimeout(ISession session) { }

        #endregion
    }
}

using System;
using System.ComponentModel;
using System.Threading.Tasks;

using Melbenex.Exceptions;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Requests;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Requests
{
    /// <summary>Provides extensions methods for <see cref="TamRequest"/>.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class TamRequestExtensions
    {
        /// <summary>Waits synchronously for the request to complete successfully.</summary>
        /// <param name="request">The request.</param>
        /// <param name="timeout">The maximum time to wait for the operation to succeed.</param>
        /// <exception cref="TamException">
        /// The request timed out or completed unsuccessfully.
        /// </exception>
        [Obsolete("Use the TamRequest.WaitForSuccess method.")]
        public static void WaitForSuccess(this TamRequest request, TimeSpan timeout) => request.WaitForSuccess(timeout);

        /// <summary>Waits asynchronously for the request to complete successfully.</summary>
        /// <param name="request">The request.</param>
        /// <param name="timeout">The maximum time to wait for the operation to succeed.</param>
        /// <exception cref="TamException">
        /// The request timed out or completed unsuccessfully.
        /// </exception>
        [Obsolete("Use the TamRequest.WaitForSuccessAsync method.")]
        public static Task WaitForSuccessAsync(this TamRequest request, TimeSpan timeout) => request.WaitForSuccessAsync(timeout);
    }
}

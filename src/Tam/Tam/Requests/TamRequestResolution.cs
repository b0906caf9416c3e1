using System.ComponentModel;

namespace Melbenex.Tam.Requests {

	/// <summary>
	/// How a TAM request ended.
	/// </summary>
	public enum TamRequestResolution {

		/// <summary>The request has not ended, or no resolution is known.</summary>
		None = 0,

		/// <summary>The destination carried out the request.</summary>
		Completed = 1,

		/// <summary>Same as <see cref="Completed"/>: the destination reported no error.</summary>
		Fulfilled = Completed,

		/// <summary>Same as <see cref="Completed"/>.</summary>
		[Browsable(false)]
		Successful = Completed,

		/// <summary>Same as <see cref="Completed"/>.</summary>
		[Browsable(false)]
		TransmissionSuccess = Completed,

		/// <summary>A newer request took the place of this one.</summary>
		Superseded = 2,

		/// <summary>The request was aborted.</summary>
		Aborted = 3,

		/// <summary>The destination reported an error or an unexpected state.</summary>
		Error = 4,

		/// <summary>The request ended without a known reason, e.g. when its destination was reset.</summary>
		Unknown = 5,
	}
}

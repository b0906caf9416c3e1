using System;
using System.Runtime.Serialization;

namespace Melbenex.TriaLink {

	/// <summary>
	/// The exception thrown when a Tria-Link protocol operation fails, e.g. a packet could not be
	/// sent or a station did not answer as expected.
	/// </summary>
	[Serializable]
	public class TriaLinkException : Exception {

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public TriaLinkException() { }

		/// <summary>
		/// Initializes a new instance with a message.
		/// </summary>
		public TriaLinkException(string message) : base(message) { }

		/// <summary>
		/// Initializes a new instance with a message and the exception that caused it.
		/// </summary>
		public TriaLinkException(string message, Exception inner) : base(message, inner) { }

		/// <summary>
		/// Restores the base exception state, since this class adds no fields.
		/// </summary>
		protected TriaLinkException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}

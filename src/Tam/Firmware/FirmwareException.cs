using System;
using System.Runtime.Serialization;

namespace Melbenex.Firmware {
	/// <summary>
	/// Exception in <see cref="Firmware"/>.
	/// </summary>
	[Serializable]
	public class FirmwareException : Exception {
		/// <summary>
		/// Initializes an instance of the type.
		/// </summary>
		public FirmwareException() { }

		/// <summary>
		/// Initializes an instance of the type.
		/// </summary>
		/// <param name="message">The message of the exception.</param>
		public FirmwareException(string message) : base(message) { }

		/// <summary>
		/// Initializes an instance of the type.
		/// </summary>
		/// <param name="message">The message of the exception.</param>
		/// <param name="inner">The inner exception of this exception.</param>
		public FirmwareException(string message, Exception inner) : base(message, inner) { }

		/// <summary>
		/// Initializes an instance of the type.
		/// </summary>
#pragma warning disable 618
		protected FirmwareException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore 618
	}
}

using System;

namespace Melbenex.Firmware {

	/// <summary>
	/// The exception that is thrown when a Drive, StandAloneDevice, or DeviceCore firmware-related error occurs.
	/// </summary>
	[Serializable]
	public class FirmwareException : Exception {

		/// <summary>
		/// Initializes a new instance of the <see cref="FirmwareException"/> class.
		/// </summary>
		public FirmwareException() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="FirmwareException"/> class with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public FirmwareException(string message)
			: base(message) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="FirmwareException"/> class with 
		/// a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="inner">The exception that is the cause of the current exception.
		/// If the innerException parameter is not a null reference (Nothing in Visual Basic), 
		/// the current exception is raised in a catch block that handles the inner exception.</param>
		public FirmwareException(string message, Exception inner)
			: base(message, inner) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="FirmwareException"/> class.
		/// </summary>
		/// <param name="info">The SerializationInfo object.</param>
		/// <param name="context">Describes the source and destination of a given serialized stream and 
		/// provides an additional caller-defined context.</param>
		protected FirmwareException(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context) { }
	}

}

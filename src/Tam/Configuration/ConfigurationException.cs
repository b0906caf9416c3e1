using System;
using System.Runtime.Serialization;

namespace Melbenex.Configuration {
	/// <summary>
	/// The exception that is thrown when a configuration cannot be read, written, matched or applied.
	/// </summary>
	[Serializable]
	public class ConfigurationException : Exception {

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		public ConfigurationException() {
		}

		/// <summary>
		/// Creates a new instance with a message.
		/// </summary>
		public ConfigurationException(string message)
			: base(message) {
		}

		/// <summary>
		/// Creates a new instance with a message and the exception that caused it.
		/// </summary>
		public ConfigurationException(string message, Exception innerException)
			: base(message, innerException) {
		}

		/// <summary>
		/// Creates a new instance from serialized data.
		/// </summary>
		protected ConfigurationException(SerializationInfo info, StreamingContext context)
			: base(info, context) {
		}
	}
}

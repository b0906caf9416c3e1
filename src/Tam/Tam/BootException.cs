using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melbenex.Tam {
	/// <summary>
	/// Represents errors that occur during boot operations.
	/// </summary>
	[Serializable]
	public class BootException : TamException {

		/// <summary>
		/// Initializes a new instance of the <see cref="BootException"/> class with serialized data.
		/// </summary>
		/// <param name="info">The object that holds the serialized object data.</param>
		/// <param name="context">The contextual information about the source or destination.</param>
		protected BootException(SerializationInfo info, StreamingContext context) : base(info, context) {
		}

		/// <summary>
		/// See <see cref="Exception.GetObjectData"/>.
		/// </summary>
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			// Adds nothing to the base data; keep the override so the serialization permission
			// demand stays on the derived type, and add any fields here if this class gains state.
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// Creates a new instance of the <see cref="BootException"/> class.
		/// </summary>
		public BootException() {
		}

		/// <summary>
		/// Creates a new instance of the <see cref="BootException"/> class with the specified <paramref name="message"/>.
		/// </summary>
		/// <param name="message">A description of this exception.</param>
		public BootException(String message) :
			base(message) {
		}

		/// <summary>
		/// Creates a new instance of the <see cref="BootException"/> class with a specified 
		/// <paramref name="message"/> and <paramref name="inner"/> exception.
		/// </summary>
		/// <param name="message">A description of this exception.</param>
		/// <param name="inner">The inner exception causing this exception.</param>
		public BootException(String message, Exception inner) :
			base(message, inner) {
		}
	}
}

using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melbenex.Tam.Registers
{
	/// <summary>
	/// Signals that the register layout of a device was not supported by the software.
	/// </summary>
	[Serializable]
	internal class RegisterLayoutException : TamException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RegisterLayoutException"/> class.
		/// </summary>
		public RegisterLayoutException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RegisterLayoutException"/> class with a specified error message.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		public RegisterLayoutException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RegisterLayoutException"/> class with a specified error message
		/// and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="inner">The exception that is the cause of the current exception. If the <paramref name="inner"/> parameter
		/// is not <c>null</c>, the current exception is raised in a catch block that handles the inner exception.</param>
		public RegisterLayoutException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RegisterLayoutException"/> class with serialized data.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="ArgumentNullException"><paramref name="info"/> is a null reference (Nothing in Visual Basic).</exception>
		/// <exception cref="SerializationException">The class name is null or <see cref="Exception.HResult"/> is zero (0).</exception>
		protected RegisterLayoutException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// When overridden in a derived class, sets the <see cref="SerializationInfo"/> with information about the exception.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="ArgumentNullException"><paramref name="info"/> is null.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// This class adds no fields, so the base data is all that gets serialized.
			base.GetObjectData(info, context);
		}
	}
}

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;

#pragma warning disable S3925 // "ISerializable" should be implemented correctly

namespace Melbenex.Tam {
    /// <summary>
    /// Signals that the operation is either not possible, or the TAM system is in a
    /// state that prohibits the operation.
    /// </summary>
    [Serializable][SuppressMessage("Design", "CA1032:Implement standard exception constructors",
        Justification="While this exception provides some context for diagnostics and debugging, it is not \"a second-level exception wrapper that auto-generates some of the context of the inner exception in the wrapping exception\".")]
    public class CommandRejectedException : TamException {

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandRejectedException"/> class.
        /// </summary>
        public CommandRejectedException() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandRejectedException"/> class
        /// with the specified error message.
        /// </summary>
        /// <param name="message">A <see cref="String"/> that describes the error.</param>
        public CommandRejectedException(string message)
            : base(message) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandRejectedException"/> class
        /// with the specified error message and a reference to the
        /// inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A <see cref="String"/> that describes the error.</param>
        /// <param name="inner">
        ///   The exception that is the cause of the current exception.
        ///   If the <paramref name="inner"/> parameter is not a null reference
        ///   (<see langword="Nothing"/> in Visual Basic), the current exception
        ///   is raised in a <b>catch</b> block that handles the inner exception.
        /// </param>
        public CommandRejectedException(string message, Exception inner)
            : base(message, inner) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandRejectedException"/> class
        /// with the specified serialization information and context.
        /// </summary>
        /// <param name="info">
        /// The <see cref="SerializationInfo"/> that holds the serialized
        /// object data about the exception being thrown.
        /// </param>
        /// <param name="context">
        /// The <see cref="StreamingContext"/> that contains contextual
        /// information about the source or destination.
        /// </param>
        protected CommandRejectedException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }

        /// <summary>
        /// Sets the <see cref="SerializationInfo"/> with information about the exception.
        /// </summary>
        /// <param name="info">
        /// The <see cref="SerializationInfo"/> that holds the serialized
        /// object data about the exception being thrown.
        /// </param>
        /// <param name="context">
        /// The <see cref="StreamingContext"/> that contains contextual
        /// information about the source or destination.
        /// </param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Writes no fields of its own, so the serialized form is exactly the base one; a field
            // added to this class would also have to be stored here and read back in the
            // serialization constructor.
            base.GetObjectData(info, context);
        }
    }
}

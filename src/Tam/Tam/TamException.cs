using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;

#pragma warning disable S3925 // "ISerializable" should be implemented correctly

namespace Melbenex.Tam {

    /// <summary>Signals a TAM-related error.</summary>
    [Serializable]
    [SuppressMessage("Design", "CA1032:Implement standard exception constructors",
        Justification = "While this exception provides some context for diagnostics and debugging, it is not \"a second-level exception wrapper that auto-generates some of the context of the inner exception in the wrapping exception\".")]
    public class TamException : Exception {

        /// <summary>
        /// Initializes a new instance of the <see cref="TamException"/> class.
        /// </summary>
        public TamException() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TamException"/> class.
        /// with the specified error message.
        /// </summary>
        /// <param name="message">A <see cref="String"/> that describes the error.</param>
        public TamException(string message)
            : base(message) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TamException"/> class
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
        public TamException(string message, Exception inner)
            : base(message, inner) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TamException"/> class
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
        protected TamException(SerializationInfo info, StreamingContext context)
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
            // Adds nothing to the base data, so every derived type that keeps no extra state can
            // round-trip through this override unchanged.
            base.GetObjectData(info, context);
        }
    }

    /// <summary>The timeout exception defines a communication loss.</summary>
    [Serializable]
    public sealed class TimeoutException : TamException {

        // Do not add a new line.
        private const string MESSAGE = " A communication timeout occurred.";

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeoutException"/> class.
        /// </summary>
        public TimeoutException() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeoutException"/> class.
        /// with the specified error message.
        /// </summary>
        /// <param name="message">A <see cref="String"/> that describes the error.</param>
        public TimeoutException(string message)
            : base(message + MESSAGE) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeoutException"/> class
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
        public TimeoutException(string message, Exception inner)
            // The cast here is a fix for TFS work item 20151 (TAM/Hardware direct access improperly throws timeout exceptions).
            : base(((inner as TimeoutException) != null) ? message : message + MESSAGE, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeoutException"/> class.
        /// </summary>
        /// <param name="message">A <see cref="String"/> that describes the error.</param>
        /// <param name="session">An original <see cref="ISession"/>.</param>
        /// <param name="addressee">An original <see cref="IAddressee"/>.</param>
        /// <since>6.0.17</since>
        public TimeoutException(string message, ISession session, IAddressee addressee)
            : base(string.Format(CultureInfo.InvariantCulture, message + " The {0} with {1} timed out.", session, addressee)) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeoutException"/> class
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
        private TimeoutException(SerializationInfo info, StreamingContext context)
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
            // Only forwards to the base, because this sealed type keeps no state beyond the
            // message and inner exception.
            base.GetObjectData(info, context);
        }
    }
}

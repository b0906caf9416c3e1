using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melbenex.Bode {
    /// <summary>
    /// The exception that is thrown when a test signal cannot be acquired or
    /// when the acquisition is canceled.
    /// </summary>
    [Serializable]
    public class BodeException : Exception {
        /// <summary>
        /// Stays zero when the exception arises outside a Bode acquisition.
        /// </summary>
        readonly Int32 _frequency;
        /// <summary>
        /// Defaults to false, so only the constructors that take the flag can mark a failure
        /// unrecoverable.
        /// </summary>
        readonly Boolean _unrecoverable;

        /// <summary>
        /// Initializes a new instance of the <see cref="BodeException"/> class.
        /// </summary>
        public BodeException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BodeException"/> class
        /// with a specified error message.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public BodeException(String message)
            : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BodeException"/> class
        /// with a specified error message and original exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception.
        /// If the innerException parameter is not a null reference, the
        /// current exception is raised in a catch block that handles
        /// the inner exception.
        /// </param>
        public BodeException(String message, Exception inner)
            : base(message, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BodeException" />
        /// class indicating the frequency where the exception occured.
        /// </summary>
        /// <param name="frequency">
        /// Frequency in hertz.
        /// </param>
        public BodeException(Int32 frequency) {
            // Without a message, the base Exception supplies its default message.
            _frequency = frequency;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BodeException" />
        /// class indicating the frequency where the exception occured
        /// and whether the failure is recoverable with the Bode acquisition running.
        /// </summary>
        /// <param name="frequency">
        /// Frequency in hertz.
        /// </param>
        /// <param name="unrecoverable">
        /// False when the acquisition might progress normally even after the failure has occured.
        /// True when the acquisition cannot progress.
        /// </param>
        public BodeException(Int32 frequency, Boolean unrecoverable) {
            _frequency = frequency;
            _unrecoverable = unrecoverable;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BodeException"/> class
        /// indicating the frequency where the exception occured.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        /// <param name="frequency">
        /// Frequency in hertz.
        /// </param>
        public BodeException(String message, Int32 frequency)
            : base(message) {
            _frequency = frequency;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BodeException" /> class
        /// with a specified error message and original exception and the
        /// frequency where the exception occured.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception.
        /// If the innerException parameter is not a null reference, the
        /// current exception is raised in a catch block that handles
        /// the inner exception.
        /// </param>
        /// <param name="frequency">
        /// Frequency in hertz.
        /// </param>
        public BodeException(String message, Exception inner, Int32 frequency)
            : this(message, inner, frequency, false) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BodeException"/> class
        /// with a specified error message, original exception and whether
        /// the failure is recoverable with the Bode acquisition running.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception.
        /// If the innerException parameter is not a null reference, the
        /// current exception is raised in a catch block that handles
        /// the inner exception.
        /// </param>
        /// <param name="unrecoverable">
        /// False when the acquisition might progress normally even after the failure has occured.
        /// True when the acquisition cannot progress.
        /// </param>
        public BodeException(String message, Exception inner, Boolean unrecoverable)
            : this(message, inner, 0, unrecoverable) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BodeException" />
        /// class with a specified error message, original exception, the
        /// frequency where the exception occured and whether
        /// the failure is recoverable with the Bode acquisition running.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception.
        /// If the innerException parameter is not a null reference, the
        /// current exception is raised in a catch block that handles
        /// the inner exception.
        /// </param>
        /// <param name="frequency">
        /// Frequency in hertz.
        /// </param>
        /// <param name="unrecoverable">
        /// False when the acquisition might progress normally even after the failure has occured.
        /// True when the acquisition cannot progress.
        /// </param>
        public BodeException(String message, Exception inner, Int32 frequency, Boolean unrecoverable)
            : base(message, inner) {
            _frequency = frequency;
            _unrecoverable = unrecoverable;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BodeException" />
        /// class with serialized data.
        /// </summary>
        /// <param name="info">
        /// The <see cref="SerializationInfo" /> that holds the serialized
        /// object data about the exception being thrown.
        /// </param>
        /// <param name="context">
        /// The <see cref="StreamingContext" /> that contains contextual
        /// information about the source or destination.
        /// </param>
        protected BodeException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        /// <summary>
        /// Gets the frequency where the exception occured.
        /// </summary>
        /// <remarks>
        /// Zero is returned when the exception occured outside
        /// the Bode acquisition.
        /// </remarks>
        public Int32 Frequency { get { return _frequency; } }

        /// <summary>
        /// Gets whether the failure is recoverable with the Bode acquisition
        /// running.
        /// </summary>
        /// <remarks>
        /// False when this class was initialized with a different
        /// constructor.
        /// </remarks>
        public Boolean Unrecoverable { get { return _unrecoverable; } }

        /// <summary>
        /// When overridden in a derived class, sets the <paramref name="info"/>
        /// <see cref="SerializationInfo"/> with information about the exception.
        /// </summary>
        /// <param name="info">
        /// The <see cref="SerializationInfo" /> that holds the serialized
        /// object data about the exception being thrown.
        /// </param>
        /// <param name="context">
        /// The <see cref="StreamingContext" /> that contains contextual
        /// information about the source or destination.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// The info parameter is a null reference (Nothing in Visual Basic).
        /// </exception>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info,
            StreamingContext context) {
            // Frequency and Unrecoverable are not added to info, and the serialization constructor
            // does not restore them, so after a serialization round trip both read as their
            // defaults.
            base.GetObjectData(info, context);
        }
    }
}

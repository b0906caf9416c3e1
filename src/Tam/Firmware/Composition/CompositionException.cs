using System;
using System.Runtime.Serialization;

namespace Melbenex.Firmware.Composition {

    /// <summary>
    /// Represents a problem that has arisen during a firmware package composition.
    /// </summary>
    [Serializable]
    public sealed class CompositionException : FirmwareException {

        /// <summary>
        /// Initializes a new instance of the <see cref='CompositionException'/> class with no associated message.
        /// </summary>
        public CompositionException() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref='CompositionException'/> class with the specified message.
        /// </summary>
        /// <param name='message'>A string containing a descriptive error message.</param>
        public CompositionException(string message)
            : base(message) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref='CompositionException'/> class with the specified message and root cause.
        /// </summary>
        /// <param name='message'>A string containing a descriptive error message.</param>
        /// <param name='inner'>A reference to the inner exception that is the root cause of this exception.</param>
        public CompositionException(string message, Exception inner)
            : base(message, inner) {
        }

        /// <summary>
        /// Needed for binary deserialization of this [Serializable] exception; being sealed, it can
        /// stay private.
        /// </summary>
        private CompositionException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
    }
}

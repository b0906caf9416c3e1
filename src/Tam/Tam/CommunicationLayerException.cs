using System;
using System.Runtime.Serialization;

namespace Melbenex.Tam {

    /// <summary>Signals that a device below the field bus, such as a flash ROM behind the SPI, cannot be talked to.</summary>
    [Serializable]
    public class CommunicationLayerException : TamException {

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunicationLayerException"/> class
        /// with the specified error message.
        /// </summary>
        /// <param name="message">A <see cref="String"/> that describes the error.</param>
        public CommunicationLayerException(string message)
            : base(message) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunicationLayerException"/> class
        /// with the specified serialization information and context.
        /// </summary>
        protected CommunicationLayerException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
    }
}

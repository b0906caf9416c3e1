using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melbenex.Acquisitions
{
    /// <summary>
    /// Represents an acquisition error.
    /// </summary>
    [Serializable]
    public sealed class AcquisitionException : Exception
    {
        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        public AcquisitionException()
        {
        }

        /// <summary>
        /// Initializes a new instance of this class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public AcquisitionException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of this class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="inner">The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
        public AcquisitionException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// The private constructor is what runtime deserialization calls. Without it, a serialized
        /// instance cannot be rebuilt across a serialization boundary.
        /// </summary>
        private AcquisitionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// This adds no state and only forwards to the base class. The demand limits the override
        /// to callers that hold serialization-formatter permission.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}

using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.Tam.Subscriptions
{
    /// <summary>
    /// Represents an error while executing a subscription.
    /// </summary>
    [Serializable]
    public class SubscriptionException : TamException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SubscriptionException"/> class.
        /// </summary>
        public SubscriptionException()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SubscriptionException"/> class.
        /// </summary>
        ///
        /// <param name="message"> An error message. </param>
        public SubscriptionException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SubscriptionException"/> class.
        /// </summary>
        ///
        /// <param name="message">     An error message. </param>
        /// <param name="innerException"> The inner exception. </param>
        public SubscriptionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SubscriptionException"/> class.
        /// </summary>
        ///
        /// <param name="manager"> The subscription manager. </param>
        public SubscriptionException(ISubscriptionManager manager)
        {
            // The message-less constructors leave the message at the base default.
            Manager = manager;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SubscriptionException"/> class.
        /// </summary>
        ///
        /// <param name="manager"> The subscription manager. </param>
        /// <param name="message"> An error message. </param>
        public SubscriptionException(ISubscriptionManager manager, string message)
            : base(message)
        {
            Manager = manager;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SubscriptionException"/> class.
        /// </summary>
        ///
        /// <param name="manager">     The subscription manager. </param>
        /// <param name="message">        An error message. </param>
        /// <param name="innerException"> The inner exception. </param>
        public SubscriptionException(ISubscriptionManager manager, string message, Exception innerException)
            : base(message, innerException)
        {
            // Manager is not written to serialization data. It is null after deserialization.
            Manager = manager;
        }

        /// <summary>
        ///     Gets or sets the subscription manager.
        /// </summary>
        ///
        /// <value>
        ///     The subscription manager.
        /// </value>
        public ISubscriptionManager Manager { get; set; }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SubscriptionException"/> class.
        /// </summary>
        ///
        /// <param name="info"> The serialized object data about the exception being thrown. </param>
        /// <param name="context"> The contextual information about the source or destination. </param>
        protected SubscriptionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Sets the <see cref="SerializationInfo"/> object with information about the exception.
        /// </summary>
        /// <param name="info">
        /// The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.
        /// </param>
        /// <param name="context">
        /// The <see cref="StreamingContext"/> that contains contextual information about the source or destination.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// The <paramref name="info"/> parameter is a null reference (Nothing in Visual Basic).
        /// </exception>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only base data is serialized, and Manager is excluded.
            base.GetObjectData(info, context);
        }
    }
}

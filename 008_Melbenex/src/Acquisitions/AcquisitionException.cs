using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melbenex.Acquisitions {

    /// <summary>
    /// An exception that is thrown if an acquisition fails.
    /// </summary>
    /// <seealso cref="Acquisitions.IAcquisition.Acquire"/>
    [Serializable]
    public sealed class AcquisitionException : Exception {

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        public AcquisitionException() {
        }

        /// <summary>
        /// Wraps a failure of another type, so that it can be reported where an acquisition failure is expected.
        /// </summary>
        public AcquisitionException(string message, Exception inner) : base(message, inner) {
        }

        #region Serializable

        /// <summary>
        /// When overridden in a derived class, sets the <see cref="SerializationInfo"/>
        /// with information about the exception.
        /// </summary>
        /// <param name="info">
        /// The <see cref="SerializationInfo"/>
        /// that holds the serialized object data about the exception being thrown.
        /// </param>
        /// <param name="context">
        /// The <see cref="StreamingContext"/>
        /// that contains contextual information about the source or destination.
        /// </param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Serialization needs a target; a null info is rejected before the base class writes
            // any state.
            if (info == null)
                throw new ArgumentNullException(nameof(info));
            // This type adds no fields, so the base class data is everything that gets serialized.
            base.GetObjectData(info, context);
        }

        #endregion
    }
}

using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Melbenex.Resources;

namespace Melbenex.TriaLink.Adapter {
    /// <summary>
    /// An exception of <see cref="IFifo"/>.
    /// </summary>
    [Serializable]
    public sealed partial class FifoException : Exception {

        /// <summary>
        /// A collection of error codes.
        /// </summary>
        public enum ErrorCode {

            /// <summary>
            /// No Fifo error.
            /// </summary>
            [Description("No Fifo error.")]
            Ok,

            /// <summary>
            /// Unknown Fifo error.
            /// </summary>
            [Description("Unknown Fifo error.")]
            UnknownError,

            /// <summary>
            /// Fifo is full.
            /// </summary>
            [Description("Fifo is full.")]
            FifoFull,

            /// <summary>
            /// Timeout occurred while waiting for the Fifo.
            /// </summary>
            [Description("Timeout occurred while waiting for the Fifo.")]
            Timeout,

            /// <summary>
            /// The device has been removed.
            /// </summary>
            [Description("The device has been removed.")]
            DeviceRemoved,

            /// <summary>
            /// Received chunk length is not modulo the packet size.
            /// </summary>
            [Description("Received chunk length is not modulo the packet size.")]
            MisalignedData
        }

        /// <summary>
        /// Gets the Fifo owning the error.
        /// </summary>
        public IFifo Owner { get; }

        /// <summary>
        /// Gets the error code.
        /// </summary>
        public ErrorCode Code { get; }

        /// <summary>
        /// Owner and Code are stored alongside the base exception data.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            if (info == null) throw new ArgumentNullException(nameof(info));
            info.AddValue(nameof(Owner), Owner);
            info.AddValue(nameof(Code), Code);
            base.GetObjectData(info, context);
        }
    }
}

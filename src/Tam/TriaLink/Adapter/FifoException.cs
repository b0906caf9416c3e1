/*
 * Wraps a Fifo failure in an exception carrying an ErrorCode and, when raised with a code, the
 * owning Fifo. The static constructor reads the Description attribute of each public static field
 * of ErrorCode and stores it in a table. The code-taking constructor looks its message up in that
 * table. The other constructors report UnknownError.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melbenex.TriaLink.Adapter {
	[Serializable]
    public sealed class FifoException : Exception {
        /// <summary>
        /// Keyed by boxed ErrorCode values and filled once by the static constructor, before any
        /// instance constructor can read it.
        /// </summary>
        private static readonly Hashtable Messages = new Hashtable();
        public FifoException() : base((string)Messages[ErrorCode.UnknownError]) { Code = ErrorCode.UnknownError; }
        public FifoException(string message) : base(message) { Code = ErrorCode.UnknownError; }
        public FifoException(string message, Exception inner) : base(message, inner) { Code = ErrorCode.UnknownError; }
        /// <summary>
        /// Only this constructor sets Owner; the others leave it null.
        /// </summary>
        public FifoException(IFifo fifo, ErrorCode errorCode) : base((string)Messages[errorCode]) { Owner = fifo; this.Code = errorCode; }

        public IFifo? Owner { get; }

        public ErrorCode Code { get; }

        static FifoException() {
            foreach (System.Reflection.FieldInfo errorCodeField in typeof(ErrorCode).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public)) {
                var value = (ErrorCode)errorCodeField.GetValue(null);
                // Every ErrorCode member needs a Description attribute, because the first array
                // element is read unconditionally; a member without one makes the static
                // constructor throw and the type unusable.
                var description = ((DescriptionAttribute[])errorCodeField.GetCustomAttributes(typeof(DescriptionAttribute), true))[0];
                Messages[value] = description.Description;
            }
        }

        private FifoException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
        }
        public enum ErrorCode {
            [Description("No Fifo error.")] Ok,
            [Description("Unknown Fifo error.")] UnknownError,
            [Description("Fifo is full.")] FifoFull,
            [Description("Timeout occurred while waiting for the Fifo.")] Timeout,
            [Description("The device has been removed.")] DeviceRemoved,
            [Description("Received chunk length is not modulo the packet size.")] MisalignedData,
        }
    }
}

/*
 * Reports failures to find, load or create Tria-Link adapters and links; it holds no state beyond
 * the base Exception, so serialization just defers to the base class.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melbenex.TriaLink.Adapter {
	[Serializable]
	public class TriaLinkAdapterException : Exception {
        public TriaLinkAdapterException() { }

        public TriaLinkAdapterException(string message) : base(message) { }

        public TriaLinkAdapterException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Protected because the class is not sealed, so derived exceptions can chain their own
        /// serialization constructors to it.
        /// </summary>
        protected TriaLinkAdapterException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
        }
    }
}

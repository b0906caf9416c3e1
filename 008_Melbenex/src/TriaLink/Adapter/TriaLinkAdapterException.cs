using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melbenex.TriaLink.Adapter {

    /// <summary>
    /// The exception that is thrown when there is an error accessing TPG.
    /// </summary>
    [Serializable()]
    public partial class TriaLinkAdapterException : Exception {

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            // This adds no fields of its own beyond the base data.
            if (info == null) throw new ArgumentNullException(nameof(info));
            base.GetObjectData(info, context);
        }   
    }
}

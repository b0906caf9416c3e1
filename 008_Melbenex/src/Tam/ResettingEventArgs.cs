using System.ComponentModel;
using Melbenex.TriaLink.Adapter;

namespace Melbenex.Tam
{
    /// <summary>
    /// Contains information about <see cref="TamAdapter.Resetting"/> events (which see).
    /// </summary>
    public class ResettingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Gets the sender of the event.
        /// </summary>
        public TamAdapter Sender
        {
            // The getter has no setter and no constructor assigns it, so in the code shown it is
            // always null.
            get;
        }

        /// <summary>
        /// Gets the role of the <see cref="Sender"/> in the ring.
        /// </summary>
        public TriaLinkRole Role
        {
            // With no assignment shown, this holds the enum's default value.
            get;
        }


    }
}

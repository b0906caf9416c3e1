using System.Collections.Generic;

namespace Melbenex.Tam {
    /// <summary>
    /// Contains information about <see cref="ITamNodeComposite.NodesChanged"/> events (which see).
    /// </summary>
    public class NodesChangedEventArgs : System.EventArgs {
        /// <summary>
        /// Gets the sender of the event.
        /// </summary>
        public ITamNodeComposite Sender {
            // The getter has no setter and no constructor assigns it, so in the code shown it is
            // always null.
            get;
        }

        /// <summary>
        /// Gets the nodes that changed.
        /// </summary>
        /// <remarks>
        /// This list can contain any number of nodes including zero.  It is up to the
        /// client to handle duplicates and entries whose positions changed.
        /// </remarks>
        public IList<ITamNode> ChangedNodes {
            // The list is created once per instance, so handlers can add nodes without a null
            // check.
            get;
        } = new List<ITamNode>();
    }
}

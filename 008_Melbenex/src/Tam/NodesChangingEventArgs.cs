using System.Collections.Generic;
using System.ComponentModel;

namespace Melbenex.Tam {
    /// <summary>
    /// Contains information about <see cref="ITamNodeComposite.NodesChanging"/> events (which see).
    /// </summary>
    public class NodesChangingEventArgs : CancelEventArgs {
        /// <summary>
        /// Gets the sender of the event.
        /// </summary>
        public ITamNodeComposite Sender {
            // The getter has no setter and no constructor assigns it, so in the code shown it is
            // always null.
            get;
        }

        /// <summary>
        /// Gets the nodes that will change.
        /// </summary>
        /// <remarks>
        /// This list can contain any number of nodes including zero.  It is up to the
        /// client to handle duplicates and entries whose positions will change.
        /// </remarks>
        public IList<ITamNode> ChangingNodes {
            // The list is created once per instance. The raiser fills it before invoking handlers.
            get;
        } = new List<ITamNode>();

        /// <summary>
        /// Gets or sets a comment when cancelling the operation.
        /// </summary>
        /// <remarks>
        /// May also be <see langword="null"/>.
        /// </remarks>
        public string CancelComment { get; set; }
    }
}

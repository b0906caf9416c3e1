namespace Melbenex.Tam
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    using Resources = TamResources;

    /// <summary>
    /// Holds information about changing nodes.
    /// </summary>
    public class NodesChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Read-only wrapper over a private copy, so handlers cannot add or remove nodes and later
        /// changes to the caller's list are not seen.
        /// </summary>
        private readonly ReadOnlyCollection<ITamNode> _changingNodes;

        internal NodesChangingEventArgs(ITamNodeComposite sender, ITamNode changingNode)
            : this(sender, new[] { changingNode })
        {
        }

        internal NodesChangingEventArgs(ITamNodeComposite sender, IList<ITamNode> changingNodes)
        {
            // Every null element is rejected before any state is set, so a half-built instance is
            // never left behind.
            if (changingNodes == null)
            {
                throw new ArgumentNullException(nameof(changingNodes));
            }

            // Copying the nodes into a new list keeps them fixed even if the caller later changes
            // the list it passed in.
            var changingNodesList = new List<ITamNode>();
            foreach (var changingNode in changingNodes)
            {
                if (changingNode == null)
                {
                    throw new ArgumentException(Resources.AllChangingNodesMustBeDefined, nameof(changingNodes));
                }

                changingNodesList.Add(changingNode);
            }

            // The sender is checked only after the node list, so a null list is reported ahead of
            // a null sender.
            Sender = sender ?? throw new ArgumentNullException(nameof(sender));
            _changingNodes = changingNodesList.AsReadOnly();
        }

        /// <summary>
        /// Gets the node that requests the changes.
        /// </summary>
        /// <value>The sender.</value>
        public ITamNodeComposite Sender { get; }

        /// <summary>
        /// Gets the changing nodes.
        /// </summary>
        /// <value>The changing nodes.</value>
        public IList<ITamNode> ChangingNodes => _changingNodes;

        /// <summary>
        /// Gets or sets the cancel comment.
        /// </summary>
        /// <value>The cancel comment.</value>
        public string CancelComment { get; set; }
    }
}

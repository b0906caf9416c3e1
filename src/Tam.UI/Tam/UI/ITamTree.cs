using System;

namespace Melbenex.Tam.UI
{
    /// <summary>
    /// The tree representing a TAM topology.
    /// </summary>
    public interface ITamTree
    {
        /// <summary>
        /// Gets the root node.
        /// </summary>
        /// <value>The root node.</value>
        ITamNode RootNode { get; }

        /// <summary>
        /// Gets or sets the currently selected node.
        /// </summary>
        /// <value>The currently selected node.</value>
        ITamNode SelectedTamNode { get; set; }

        /// <summary>
        /// Selects the given node and refills the property grids, if <paramref name="refillRows"/> is <langword ref="true"/>.
        /// </summary>
        /// <param name="nodeToSelect">The node to select.</param>
        /// <param name="refillRows">If set to <c>true</c> refills the registers.</param>
        void SelectTamNode(ITamNode nodeToSelect, bool refillRows);

        /// <summary>
        /// Selects the given node, refills the property grids if <paramref name="refillRows"/> is <langword ref="true"/>, and
        /// takes the focus if <paramref name="takeFocus"/> is <langword ref="true"/>
        /// </summary>
        /// <param name="nodeToSelect">The node to select.</param>
        /// <param name="refillRows">If set to <c>true</c> refills the registers.</param>
        /// <param name="takeFocus">If set to <c>true</c> handles keyboard input.</param>
        void SelectTamNode(ITamNode nodeToSelect, bool refillRows, bool takeFocus);

        /// <summary>
        /// Occurs after a new configuration has been loaded, which replaces the root node.
        /// </summary>
        event EventHandler RootNodeChanged;

        /// <summary>
        /// Occurs after a new configuration has been loaded. Could also be the same root node as before.
        /// </summary>
        event EventHandler<ConfigurationLoadedEventArgs> ConfigurationLoaded;
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using Melbenex.Tam.Configuration;

namespace Melbenex.Tam {
    /// <summary>
    /// Interface for a tree-like hierarchy.
    /// Nodes exist hierarchically.
    /// </summary>
    public interface ITamNode {
        /// <summary>
        /// Determines if the name can be edited.
        /// </summary>
        Boolean CanEditName { get; }

        /// <summary>
        /// Gets or sets the friendly name.
        /// </summary>
        [Browsable(false)]
        String Name { get; set; }

        /// <summary>
        /// Gets the string representation of a short description within the <see cref="ParentNode"/> collection.
        /// </summary>
        String ShortDescription { get; }

        /// <summary>
        /// Gets the string representation of the <see cref="IComponent.Site"/>'s
        /// name that is unique within the <see cref="ParentNode"/> collection.
        /// </summary>
        String ShortDescriptionOrName { get; }

        /// <summary>
        /// Gets the node address.
        /// </summary>
        Uri Address { get; }

        /// <summary>
        /// Gets the parent node if the node is hierarchically integrated into a <see cref="ITamNodeComposite"/>.
        /// </summary>
        /// <value>The parent node; otherwise, <see langword="null" />.</value>
        ITamNodeComposite ParentNode { get; }

        /// <summary>
        /// Finds a node among this and ancestor nodes by a URI node address tail.
        /// </summary>
        /// <param name="address">The address URI without part of scheme, authority and host.</param>
        /// <returns>The node corresponding to the URI or <see langword="null"/> if nothing was found.</returns>
        ITamNode FindTamNode(Uri address);

        /// <summary>
        /// Load a configuration from a file or from a fragment of a project file.
        /// </summary>
        /// <param name="path">The file path.</param>
        void Load(String path);

        /// <summary>
        /// Saves the configuration of the node.
        /// </summary>
        /// <param name="path">The file path where to save the configuration.</param>
        void Save(String path);

        /// <summary>
        /// Creates a serialization object encapsulating this node
        /// in the context of the TAM configuration.
        /// </summary>
        /// <param name="serializer">The context which is to be serializaed into.</param>
        /// <returns>An serializable object contatining the confguration of the node.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Object CreateConfiguration(TamSerializer serializer);

        /// <summary>
        /// Gets the node image type.
        /// </summary>
        TamNodeImage PredefinedImage { get; }

        /// <summary>
        /// Gets the custom image to represent the node.
        /// </summary>
        Image CustomImage { get; }

        /// <summary>
        /// Gets a value indicating whether the control should be displayed in a design-time environment,
        /// such as the design host.
        /// </summary>
        /// <value>
        /// <c>true</c> if the control should be visible at design time; otherwise, <c>false</c>.
        /// </value>
        EditorBrowsableState BrowsableState { get; }

        /// <summary>
        /// Occurs when the <see cref="Name"/> has been changed.
        /// </summary>
        event EventHandler NameChanged;


        /// <summary>
        /// Gets or sets an auxiliary object associated with the node for external usage.
        /// </summary>
        Object Tag { get; set; }

        /// <summary>
        /// Gets or sets the display name to be shown in the collection browser.
        /// By default, this is just the <c>Name</c>. This is independent of the
        /// <c>DisplayName</c> of upstream nodes because entity types (such as <see cref="ITamRegister"/>s
        /// may appear on different levels including as children of upstream branch nodes.
        /// </summary>
        [Browsable(false)]
        String DisplayName { get; }
    }

    /// <summary>
    /// Represents a collection of network nodes.
    /// </summary>
    public interface ITamNodeComposite : ITamNode, IEnumerable {
        /// <summary>
        /// Gets the child nodes.
        /// </summary>
        IList Nodes { get; }

        /// <summary>
        /// Gets the address Tail to be inserted here as the upstream address
        /// of the children's node addresses.
        /// </summary>
        /// <remarks>
        /// This address Tail is used in particualar to substitute for a missing
        /// parent redirecting the child's address resolution to a test and simulation
        /// topology.
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        String ChildrenBaseAddress { get; }

        /// <summary>
        /// Gets the child node at the given index.
        /// </summary>
        ITamNode this[Int32 index] { get; }

        /// <summary>
        /// Gets the child node with the given name.
        /// </summary>
        ITamNode this[String name] { get; }

        /// <summary>
        /// Occurs when the child nodes are about to be changed.
        /// </summary>
        event EventHandler<NodesChangingEventArgs> NodesChanging;

        /// <summary>
        /// Occurs when the child nodes has been changed.
        /// </summary>
        event EventHandler<NodesChangedEventArgs> NodesChanged;

        /// <summary>
        /// Attempts to get the node with the specified name.
        /// </summary>
        /// <param name="name">The name of the node.</param>
        /// <param name="node">The retrieved node.</param>
        /// <returns><c>true</c> if the node was found; <c>false</c> otherwise.</returns>
        Boolean TryGetNode(String name, out ITamNode node);
    }

    /// <summary>
    /// Abstract interface for a node in the hierarchical TAM tree.
    /// </summary>
    /// <typeparam name="TParent">The parent node type.</typeparam>
    public interface ITamNode<out TParent> : ITamNode where TParent : class, ITamNodeComposite {
        /// <summary>
        /// Gets the parent node if the node is hierarchically integrated into a <see cref="ITamNodeComposite"/>.
        /// </summary>
        /// <value>The parent node; otherwise, <see langword="null" />.</value>
        new TParent ParentNode { get; }
    }

    /// <summary>
    /// Composite for TAM hierarchy
    /// </summary>
    /// <typeparam name="TParent">The type of the parent.</typeparam>
    /// <typeparam name="TChild">The type of the child.</typeparam>
    public interface ITamNodeComposite<TParent, TChild> : ITamNodeComposite, ITamNode<TParent>, IEnumerable<TChild>
    where TParent : class, ITamNodeComposite
    where TChild : class, ITamNode {
        /// <summary>
        /// Gets all child nodes.
        /// </summary>
        new ReadOnlyCollection<TChild> Nodes { get; }

        /// <summary>
        /// Gets the child <paramref name="index" />.
        /// </summary>
        new TChild this[Int32 index] { get; }

        /// <summary>
        /// Gets the child by the given <paramref name="name"/>.
        /// </summary>
        new TChild this[String name] { get; }

        /// <summary>
        /// Gets the requested child if found.
        /// </summary>
        /// <param name="name">The name of the child.</param>
        /// <param name="node">The requested child if found.</param>
        /// <returns><c>true</c> if a child with this name could be found, <c>false</c> otherwise.</returns>
        Boolean TryGetNode(String name, out TChild node);
    }

}

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Melbenex.Tam.Requests;
using Melbenex.TriaLink;

namespace Melbenex.Tam;

/// <summary>
/// Defines the properties of a TAM node.
/// </summary>
///
/// <remarks>
/// <para>TAM nodes may implement this interface if they want to
/// participate in a hierarchy. Storage operations that save the whole hierarchy may then work
/// uniformly.</para>
///
/// <para>A hierarchy has a root object which implements the <see cref="ParentNode"/> property as
/// <see langword="null"/>.</para>
///
/// <para>Unless specified otherwise, all methods throw exceptions respond with exceptions of type
/// <see cref="TamException"/> or <see cref="TamRuntimeException"/>.</para>
///
/// <para>This interface is part of the TAM API level 2.2.</para>
/// </remarks>
///
/// <seealso cref="ITamNode{TParent}"/>
public interface ITamNode {
  /// <summary>
  /// Gets an image describing the item.
  /// </summary>
  TamNodeImage PredefinedImage { get; }

  /// <summary>
  /// Get a image further identifying the item with a given image.
  /// </summary>
  Image? CustomImage { get; }

  /// <summary>
  /// Gets the node is to be shown in a hierarchal view in advanced circumstances only.
  /// </summary>
  ///
  /// <remarks>
  /// <para>It is up to the tool how to interpret this value for a particular node. Predominantly
  /// the value is expected to control visibility in multi-selection controls.</para>
  ///
  /// <para>In some cases it might be desirable to override this property. This might
  /// significantly depend on the violated assumptions. Defaults tend to be
  /// <see cref="EditorBrowsableState.Never"/> to avoid confusion.</para>
  /// </remarks>
  EditorBrowsableState BrowsableState { get; }

  /// <summary>
  /// Gets or sets a handle to associated information that must not be interpreted by the
  /// objects. It may be used, for example, by the application itself or for arbitrary debug
  /// purposes.
  /// </summary>
  object? Tag { get; set; }

  /// <summary>
  /// Gets the user-friendly name of the node.
  /// </summary>
  string DisplayName { get; }

  /// <summary>
  /// Occurs when the name changes; only generated from the name setter of this node, not from
  /// implicit name changes as imposed by renaming an ancestor.
  /// </summary>
  event EventHandler? NameChanged;

  /// <summary>
  /// Gets if the name can be changed by the user using a property grid.
  /// </summary>
  bool CanEditName { get; }

  /// <summary>
  /// Gets or sets the user-friendly name of the node.
  /// </summary>
  string Name { get; set; }

  /// <summary>
  /// Gets a short one line description or an empty string if this node has no definition. This
  /// property shall return the empty string rather than <see langword="null"/> or throw an
  /// exception.
  /// </summary>
  string ShortDescription { get; }

  /// <summary>
  /// Gets <see cref="ShortDescription"/> or <see cref="Name"/> if no description text is available.
  /// </summary>
  string ShortDescriptionOrName { get; }

  /// <summary>
  /// Gets the address of this node in the node hierarchy.
  /// This property may return <see langword="null"/> if this node is not in a hierarchy or, for
  /// example, the entire tree is occupied.
  /// </summary>
  Uri? Address { get; }

  /// <summary>
  /// Gets the parent node or <see langword="null"/> if there is none. <see langword="null"/>
  /// commonly stands for the root node.
  /// </summary>
  ITamNodeComposite? ParentNode { get; }

  /// <summary>
  /// Finds the node described by the specified address or returns <see langword="null"/> if there
  /// is no such node. Depending on the position in the tree, <paramref name="address"/> can be
  /// relative or absolute. Implementers shall repost relative addresses by using the expression
  /// <c>TamNode.AbsoluteRoot.MakeRelativeUri(address)</c>.
  /// </summary>
  /// <param name="address">An absolute or relative node address to be resolved.</param>
  /// <returns>
  /// A node which matches <paramref name="address"/> or, otherwise, the implementer may return <c>null</c> or throw an exception.
  /// </returns>
  ITamNode? FindTamNode(Uri address);

  /// <summary>
  /// Loads the node from the specified file. Files must be given as either relative or absolute
  /// paths. They are never interpreted as <see cref="Uri"/>s.
  /// </summary>
  /// <param name="path">The path of the file to load.</param>
  void Load(string path);

  /// <summary>
  /// Saves the node to the specified file, possibly including the entire node hierarchy.
  /// Implementers must interpret <paramref name="path"/> as a plain file name, not as <see cref="Uri"/>.
  /// </summary>
  /// <param name="path">
  /// <para>A plain file name to create. An implementation can manipulate the
  /// name by adding or changing the extension before saving; the name is not taken literally.</para>
  /// <para>Implementers overriding the save operation, e.g. the <see cref="TamStation"/> overriding
  /// the extension to "<c>.tstn</c>", must do so before invoking the base class version.</para>
  /// </param>
  void Save(string path);

  /// <summary>
  /// Creates a serializable object that describes this node and all its children and configuration
  /// parameters.
  /// </summary>
  /// <param name="serializer">A serializer which the implementer can use to serialize this node.</param>
  /// <returns>An serializable object which describes this node.</returns>
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  object? CreateConfiguration(Configuration.TamSerializer serializer);
}

/// <summary>
/// Defines the properties of a TAM node that can have children.
/// </summary>
public interface ITamNodeComposite : ITamNode, IEnumerable {
  /// <summary>
  /// Occurs before the children of this node change.
  /// </summary>
  event EventHandler<NodesChangingEventArgs>? NodesChanging;

  /// <summary>
  /// Occurs after the children of this node changed.
  /// </summary>
  event EventHandler<NodesChangedEventArgs>? NodesChanged;

  /// <summary>
  /// Gets the children of this node.
  /// </summary>
  IList Nodes { get; }

  /// <summary>
  /// Gets the base address of the children of this node.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  string ChildrenBaseAddress { get; }

  /// <summary>
  /// Gets the child node at the specified index position.
  /// </summary>
  /// <param name="index">An index of a child node.</param>
  /// <returns>The child node at the specified index position.</returns>
  ITamNode this[int index] { get; }

  /// <summary>
  /// Gets the child node with the given unique short name.
  /// </summary>
  /// <param name="name">The name of a child node.</param>
  /// <returns>The child node with the given unique short name.</returns>
  ITamNode this[string name] { get; }

  /// <summary>
  /// Gets the child node with the given unique short name.
  /// </summary>
  /// <param name="name">The name of a child node.</param>
  /// <param name="node">The node if there is one with the given unique short name.</param>
  /// <returns><see langword="true"/> if there is a node with the given unique short name, <see langword="false"/> otherwise.</returns>
  bool TryGetNode(string name, [NotNullWhen(true)] out ITamNode? node);
}

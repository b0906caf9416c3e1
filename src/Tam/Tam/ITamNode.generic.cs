using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Tam;

/// <summary>
/// Defines the properties of a TAM node belonging to a particular kind of node ancestor.
/// </summary>
///
/// <typeparam name="TChild">The most capable type of node that can occur as descendant.</typeparam>
///
/// <seealso cref="ITamNode{TParent}"/>
///
/// <remarks>
/// <para>This interface is part of the TAM API level 2.1.</para>
/// </remarks>
///
/// <exception cref="TamException">If something goes wrong.</exception>
/// <exception cref="TamRuntimeException">If something goes very wrong.</exception>
public interface ITamNodeComposite<TParent, TChild>
  : ITamNode<TParent>
  , IEnumerable<TChild>
  , ITamNodeComposite
  where TParent :
#if NET5_0_OR_GREATER
      ITamNodeComposite
#else
      class, ITamNodeComposite
#endif
  where TChild :
#if NET5_0_OR_GREATER
      ITamNode
#else
      class, ITamNode
#endif
{
  /// <summary>
  /// Gets an enumerable immutable collection of the children of this node..
  /// </summary>
  new ReadOnlyCollection<TChild> Nodes { get; }

  /// <summary>
  /// Gets the child node at the specified index position.
  /// </summary>
  /// <param name="index">An index of a child node.</param>
  /// <returns>The child node at the specified index position.</returns>
  new TChild this[int index] { get; }

  /// <summary>
  /// Gets the child node with the given unique short name or <see langword="null"/> if there is none.
  /// </summary>
  /// <param name="name">The name of a child node.</param>
  /// <returns>The child node with the given unique short name or <see langword="null"/> if there is none.</returns>
  new TChild this[string name] { get; }

  /// <summary>
  /// Gets the child node with the given unique short name.
  /// </summary>
  /// <param name="name">The name of a child node.</param>
  /// <param name="node">The node if there is one with the given unique short name.</param>
  /// <returns><see langword="true"/> if there is a node with the given unique short name, <see langword="false"/> otherwise.</returns>
  bool TryGetNode(string name, [NotNullWhen(true), MaybeNullWhen(false)] out TChild? node);
}

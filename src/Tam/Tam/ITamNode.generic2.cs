namespace Melbenex.Tam;

/// <summary>
/// Defines the properties of a TAM node belonging to a particular kind of node ancestor.
/// </summary>
///
/// <typeparam name="TParent">The most capable type of node that the direct parent will have.</typeparam>
///
/// <seealso cref="ITamNodeComposite{TParent,TChild}"/>
///
/// <remarks>
/// <para>This interface is part of the TAM API level 2.1.</para>
/// </remarks>
///
/// <exception cref="TamException">If something goes wrong.</exception>
/// <exception cref="TamRuntimeException">If something goes very wrong.</exception>
public interface ITamNode<out TParent> : ITamNode
  where TParent :
#if NET5_0_OR_GREATER
      ITamNodeComposite
#else
      class, ITamNodeComposite
#endif
{
  /// <summary>
  /// Gets the parent node or <see langword="null"/> if there is none. <see langword="null"/>
  /// commonly stands for the root node. Shadows the crippled type from the
  /// <see cref="ITamNode"/> interface.
  /// </summary>
  new TParent ParentNode { get; }
}

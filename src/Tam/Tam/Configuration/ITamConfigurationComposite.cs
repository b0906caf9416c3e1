namespace Melbenex.Tam.Configuration;

/// <summary>
/// Defines fundamental properties of a TAM configuration component that can have children.
/// </summary>
/// <seealso cref="ITamConfigurationNode"/>
/// <devdoc>
/// IMPORTANT: These types must not be declared abstract as required by the
/// <a href="https://msdn.microsoft.com/en-us/library/y1903kx5.aspx">Security Attribute Inheritance Rules</a>.
/// </devdoc>
public interface ITamConfigurationComposite : ITamConfigurationNode {
  /// <summary>
  /// Adds the given configuration node to the list of children if it doesn't already have a parent.
  /// </summary>
  /// <param name="child">The configuration node to add as child.</param>
  void Add(ITamConfigurationNode child);

  /// <summary>
  /// Removes the given <paramref name="descendant"/>, if there is any such, from the
  /// children list.
  /// </summary>
  /// <param name="descendant">The configuration node to remove.</param>
  /// <returns><see langword="true"/> if the item was removed, <see langword="false"/> if the item
  /// was not removed because it was not contained in the list of children in the first place.</returns>
  bool Remove(ITamConfigurationNode descendant);
}

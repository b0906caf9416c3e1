using System;
using System.ComponentModel;
using Melbenex.Configuration;
using Melbenex.Tam.Modules;

namespace Melbenex.Tam.Configuration;

/// <summary>
/// Defines fundamental properties of a TAM configuration component.
/// </summary>
/// <devdoc>
/// IMPORTANT: These types must not be declared abstract as required by the
/// <a href="https://msdn.microsoft.com/en-us/library/y1903kx5.aspx">Security Attribute Inheritance Rules</a>.
/// </devdoc>
[Description("TAM configuration")]
[SerializedFileExtension("TAMcfg", "xml")]
public interface ITamConfigurationNode {
  /// <summary>
  /// Gets the parent container or <see langword="null"/> if this node doesn't belong to any single tree of configurations.
  /// </summary>
  ITamConfigurationComposite? Parent { get; }

  /// <summary>
  /// Gets the address of this node in the node hierarchy.
  /// This property may return <see langword="null"/> if this node is not in a hierarchy or, for
  /// example, the entire tree is occupied.
  /// </summary>
  Uri? Address { get; }

  /// <summary>
  /// Establishes the navigation to the parent configuration node.
  /// </summary>
  /// <param name="parent">The parent configuration node.</param>
  void EstablishParentNavigation(ITamConfigurationComposite parent);

  /// <summary>
  /// Determines whether the this configuration node is compliant with the given <paramref name="target"/>
  /// target.
  /// </summary>
  /// <param name="target">The target to check the compliance with.</param>
  /// <returns><see langword="true"/> if this configuration node is compliant with the given module, otherwise <see langword="false"/>.</returns>
  bool IsCompliant(ITamNode target);

  /// <summary>
  /// Adapts the given <paramref name="target"/> to match this configuration node.
  /// </summary>
  /// <param name="target">The target to adapt.</param>
  /// <exception cref="ArgumentException">
  /// When the given <paramref name="target"/> is not of the right type or e.g. has missing component parameters.
  /// </exception>
  /// <returns>
  /// <see langword="true"/> when the adaptation was successful and <see langword="false"/> if the current configuration and target are already matching.
  /// </returns>
  bool Adapt(ITamNode target);
}

/// <summary>
/// Defines which register shall be included in a module parameter list.
/// </summary>
public enum RegisterInclude {
  /// <summary>
  /// Pack this member always.
  /// </summary>
  Always,
  /// <summary>
  /// Pack this member only if there is no module assignment letter present.
  /// Letter assignments produce two variants for each module component parameter
  /// in which case such parameters are left to the
  /// <see cref="ITamModule"/>
  /// to be contributed.
  /// <para>The concept where module parameters double all registers has been dropped hence one parameter per <see cref="ITamModule"/> shall be defined.</para>
  /// </summary>
  [Obsolete("The concept where module parameters double all registers has been dropped.")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  OnlyWhenNoModuleAssignment,
  /// <summary>
  /// Never pack this member.
  /// </summary>
  Never
}

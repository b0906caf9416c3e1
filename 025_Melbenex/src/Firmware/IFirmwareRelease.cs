#nullable disable
namespace Melbenex.Firmware;

using System;
using System.ComponentModel;

/// <summary>
/// Defines an interface for a firmware release.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public interface IFirmwareRelease : IEquatable<IFirmwareRelease>, IComparable<IFirmwareRelease>, IFormattable {
  /// <summary>
  /// Gets the feature set.
  /// </summary>
  IFeatureSet FeatureSet { get; }

  /// <summary>
  /// Serializes the release.
  /// </summary>
  /// <returns>
  /// The binary form of the <see cref="IFirmwareRelease"/>.
  /// </returns>
  /// <remarks>This is an implementation detail, not to be used
  /// directly.</remarks>
  int Serialize();
}

#nullable disable
namespace Melbenex.Firmware;

using System.ComponentModel;

/// <summary>
/// Defines an interface for a feature set.
/// </summary>
[TypeConverter(typeof(StringConverter))]
public interface IFeatureSet : System.IFormattable {
  /// <summary>
  /// Gets the official name of the feature set.
  /// </summary>
  string Name { get; }

  /// <summary>
  /// Serializes the feature set.
  /// </summary>
  /// <returns>The binary format of <see cref="IFeatureSet"/>.</returns>
  byte Serialize();
}

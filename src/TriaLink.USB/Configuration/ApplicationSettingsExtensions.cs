using System.Configuration;

namespace Melbenex.Configuration {

  /// <summary>
  /// Extends settings whose properties are added at run time.
  /// </summary>
  internal static class ApplicationSettingsExtensions {

    /// <summary>
    /// Gets a copy of the settings' properties, taken under the lock on <paramref name="settings"/> that guards
    /// adding properties.
    /// </summary>
    /// <param name="settings">The settings.</param>
    /// <returns>A copy of the property collection that later additions do not change.</returns>
    public static SettingsPropertyCollection GetPropertiesRaceFree(this SettingsBase settings) {
      var copy = new SettingsPropertyCollection();
      lock (settings) {
        foreach (SettingsProperty property in settings.Properties) {
          copy.Add(property);
        }
      }
      return copy;
    }
  }
}

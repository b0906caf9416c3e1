namespace Melbenex.Configuration {
	using System.Collections.Specialized;
	using System.Configuration;

	/// <summary>
	/// Defines a <see cref="SettingsProvider"/> for settings that are not to be persisted.
	/// </summary>
	public sealed class VolatileSettingsProvider : SettingsProvider {
		#region constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="VolatileSettingsProvider"/> class.
		/// </summary>
		public VolatileSettingsProvider() {
			// Sets an empty application name, so the framework does not fall back on the local
			// file provider.
			ApplicationName = string.Empty; //prevent automatic using of LocalFileSettingsProvider
		}

		#endregion constructors

		#region methods

		/// <summary>
		/// Initializes the settings provider with the specified name and configuration values.
		/// </summary>
		///
		/// <param name="name">
		/// The friendly name of the provider.
		/// </param>
		///
		/// <param name="config">
		/// A collection of the name/value pairs representing the provider-specific attributes specified in the
		/// configuration for this provider.
		/// </param>
		public override void Initialize(string name, NameValueCollection config) {
			// Supplies the type name when the caller gives no name, because the base Initialize
			// rejects an empty name.
			if (string.IsNullOrEmpty(name)) {
				name = typeof(VolatileSettingsProvider).Name;
			}

			base.Initialize(name, config);
		}

		/// <summary>
		/// Gets or sets the current application name.
		/// </summary>
		///
		/// <returns>
		/// The name of the currently running application, typically an assembly name.
		/// </returns>
		public override string ApplicationName { get; set; }

		/// <overloads>
		/// Returns the value of the specified group of settings properties.
		/// </overloads>
		///
		/// <summary>
		/// Returns the default value of the specified group of settings properties.
		/// </summary>
		///
		/// <param name="context">
		/// A <see cref="SettingsContext"/> describing the current application use.
		/// </param>
		///
		/// <param name="collection">
		/// A collection of <see cref="SettingsProperty"/> objects.
		/// </param>
		///
		/// <returns>
		/// A <see cref="SettingsPropertyValueCollection"/> containing the values of the requested group of
		/// properties.
		/// </returns>
		public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection) {
			// Returns one value per requested property with nothing read from storage, so each
			// value falls back to the property's default.
			var values = new SettingsPropertyValueCollection();
			if (collection != null) {
				foreach (SettingsProperty settingsProperty in collection) {
					values.Add(new SettingsPropertyValue(settingsProperty));
				}
			}
			return values;
		}

		/// <summary>
		/// Sets the values of the specified group of property settings.
		/// </summary>
		///
		/// <param name="context">
		/// A <see cref="SettingsContext"/> describing the current application usage.
		/// </param>
		///
		/// <param name="collection">
		/// A <see cref="SettingsPropertyValueCollection"/> representing the group of property settings to set.
		/// </param>
		public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection) {
		}

		#endregion methods

		#region fields

		/// <summary>
		/// Shared instance used by AddVolatileSetting for every volatile property.
		/// </summary>
		internal static readonly VolatileSettingsProvider Default = new VolatileSettingsProvider();

		#endregion fields
	}
}

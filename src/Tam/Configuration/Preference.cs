namespace Melbenex.Configuration {
	using Melbenex.Configuration.Preferences;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;

	/// <summary>
	/// Attaches localizable display and category names to a property.
	/// </summary>
	public sealed class Preference : SettingsPreferenceDescriptor {
		/// <summary>
		/// Fixed at construction; these override the names the base class would derive from the
		/// setting name.
		/// </summary>
		private readonly string displayName;
		private readonly string category;

		/// <summary>
		/// Initializes a new instance of the <see cref="Preference" /> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="displayName">The localized name to display.</param>
		/// <param name="category">The localized name of the category.</param>
		/// <param name="customType">A custom type converter.</param>
		/// <param name="hasSideEffects">
		/// if set to <c>true</c> changing the value causes the setting to be written to the
		/// backing store.
		/// </param>
		/// <exception cref="System.IO.IsolatedStorage.IsolatedStorageException">
		/// type of <paramref name="customType" /> not custom or could not be instantiated as custom type converter;
		/// or
		/// no applicable local storage location was found for serialization of a custom .NET Framework type;
		/// or
		/// an unexpected error occurred serializing the 'UserScoped' custom .NET Framework type;
		/// or
		/// an error occurred serializing the 'UserScoped' custom .NET Framework type;
		/// or
		/// an unexpected error occurred deserializing the 'UserScoped' custom .NET Framework type;
		/// or
		/// an error occurred deserializing the 'UserScoped' custom .NET Framework type
		/// </exception>
		public Preference(IPreferences owner, string propertyName,
			string displayName, string category, Type customType, bool hasSideEffects)
			: base(owner, propertyName, customType, hasSideEffects) {
			// A null display name or category is stored as is and returned unchanged by the
			// overrides.
			this.displayName = displayName;
			this.category = category;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Preference" /> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="displayName">The localized name to display.</param>
		/// <param name="category">The localized name of the category.</param>
		/// <param name="customType">A custom type converter.</param>
		/// <param name="hasSideEffects">
		/// if set to <c>true</c> changing the value causes the setting to be written to the
		/// backing store.
		/// </param>
		/// <exception cref="System.IO.IsolatedStorage.IsolatedStorageException">
		/// type of <paramref name="customType" /> not custom or could not be instantiated as custom type converter;
		/// or
		/// no applicable local storage location was found for serialization of a custom .NET Framework type;
		/// or
		/// an unexpected error occurred serializing the 'UserScoped' custom .NET Framework type;
		/// or
		/// an error occurred serializing the 'UserScoped' custom .NET Framework type;
		/// or
		/// an unexpected error occurred deserializing the 'UserScoped' custom .NET Framework type;
		/// or
		/// an error occurred deserializing the 'UserScoped' custom .NET Framework type
		/// </exception>
		public Preference(IPreferences owner, string propertyName,
			string displayName, string category, string customType, bool hasSideEffects)
			: base(owner, propertyName, customType, hasSideEffects) {
			this.displayName = displayName;
			this.category = category;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Preference" /> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="displayName">The localized name to display.</param>
		/// <param name="category">The localized name of the category.</param>
		/// <exception cref="System.IO.IsolatedStorage.IsolatedStorageException">
		/// no applicable local storage location was found for serialization of a custom .NET Framework type;
		/// or
		/// an unexpected error occurred serializing the 'UserScoped' custom .NET Framework type;
		/// or
		/// an error occurred serializing the 'UserScoped' custom .NET Framework type;
		/// or
		/// an unexpected error occurred deserializing the 'UserScoped' custom .NET Framework type;
		/// or
		/// an error occurred deserializing the 'UserScoped' custom .NET Framework type
		/// </exception>
		public Preference(IPreferences owner, string propertyName,
			string displayName, string category)
			: this(owner, propertyName, displayName, category, (Type)null, false) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Preference" /> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="category">The localized name of the category.</param>
		/// <exception cref="System.IO.IsolatedStorage.IsolatedStorageException">
		/// no applicable local storage location was found for serialization of a custom .NET Framework type;
		/// or
		/// an unexpected error occurred serializing the 'UserScoped' custom .NET Framework type;
		/// or
		/// an error occurred serializing the 'UserScoped' custom .NET Framework type;
		/// or
		/// an unexpected error occurred deserializing the 'UserScoped' custom .NET Framework type;
		/// or
		/// an error occurred deserializing the 'UserScoped' custom .NET Framework type
		/// </exception>
		public Preference(IPreferences owner, string propertyName, string category)
			: this(owner, propertyName, propertyName, category, (Type)null, false) {
		}

		/// <summary>
		/// Gets a value indicating whether to show preferences flagged as advanced.
		/// </summary>
		/// <value>
		/// <c>true</c> if show advanced content; otherwise, <c>false</c>.
		/// </value>
		public static bool ShowAdvancedContent => PreferenceSettings.Instance.ShowAdvancedContent;

		/// <summary>
		/// Gets the display name to display for the property.
		/// </summary>
		/// <value>The display name for the property.</value>
		public override string DisplayName {
			// Overrides the base rule that splits the setting name on a double underscore.
			get { return displayName; }
		}

		/// <summary>
		/// Gets the name of the category this property belongs to.
		/// </summary>
		/// <value>The name of the category.</value>
		public override string Category {
			get { return category; }
		}

		/// <summary>
		/// Adds the debug prefenrences.
		/// </summary>
		/// <param name="preferences">The preferences.</param>
		/// <param name="store">The store.</param>
		[Conditional("DEBUG")]
		public static void AddDebugPreferences(ICollection<SettingsPreferenceDescriptor> preferences, IPreferences store) {
			if (ShowAdvancedContent) {
				// Adds all settings, including application-scoped ones, whose names are not yet in
				// the collection, so explicitly declared preferences keep their own descriptors;
				// only done when advanced content is shown.
				foreach (var setting in SettingsPreferenceDescriptor.CreatePreferences(store, true).Where(setting => !preferences.Any(pref => pref.Name == setting.Name))) {
					preferences.Add(setting);
				}
			}
		}
	}
}

namespace Melbenex.Configuration {

	using System;
	using System.Collections.Generic;
	using System.Configuration;
	using System.Linq;
	using System.ComponentModel;

	/// <summary>
	/// Provides metadata about a setting defined in a <see cref="System.Configuration.SettingsBase" /> to make it
	/// accessible in a <see cref="PropertyGrid" />.
	/// </summary>
	public partial class SettingsPreferenceDescriptor : PropertyDescriptor {
		/// <remarks>
		/// PropertyCollection processes assigments of null objects to names by treating
		/// it as remove operation. This makes it useless to store user settings with
		/// disaplay names that contain spaces. We use an underscore for encoding spaces.
		/// </remarks>
		private const char SPACE_SURROGATE = '_';

		/// <summary>
		/// Every value access is cast to IPreferences, so both the owner and components passed in
		/// must implement it.
		/// </summary>
		private readonly IPreferences owner;
		private readonly bool hasSideEffects;

		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="SettingsPreferenceDescriptor" /> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="propertyName">Name of the property.</param>
		public SettingsPreferenceDescriptor(IPreferences owner, string propertyName)
			: base(propertyName, null) {
			this.owner = owner;
		}

		/// <summary>
		/// The custom type is the editor of the setting: a <see cref="Type"/> or an assembly-qualified type name,
		/// which is resolved only when the editor is shown (e.g. one of Tam.UI).
		/// </summary>
		private static Attribute[] GetAttributesForCustomType(IPreferences owner, string propertyName, object customType) {
			if (owner == null) throw new ArgumentNullException(nameof(owner));
			if (propertyName == null) throw new ArgumentNullException(nameof(propertyName));
			switch (customType) {
				case Type type:
					return new Attribute[] { new System.ComponentModel.EditorAttribute(type, typeof(System.Drawing.Design.UITypeEditor)) };
				case string typeName when !string.IsNullOrEmpty(typeName):
					return new Attribute[] { new System.ComponentModel.EditorAttribute(typeName, typeof(System.Drawing.Design.UITypeEditor).AssemblyQualifiedName) };
				default:
					return null;
			}
		}

		private SettingsPreferenceDescriptor(IPreferences owner, string propertyName, object customType, bool hasSideEffects)
			: base(propertyName, GetAttributesForCustomType(owner, propertyName, customType)) {
			this.owner = owner;
			// Only this constructor sets the flag; descriptors from the public two-argument
			// constructor never write through the owner.
			this.hasSideEffects = hasSideEffects;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SettingsPreferenceDescriptor" /> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="customType">Custom type to create via its type converter.</param>
		/// <param name="hasSideEffects">
		/// if set to <c>true</c> changing the value of the setting causes it to be also written to the
		/// backing store.
		/// </param>
		/// <exception cref="System.IO.IsolatedStorage.IsolatedStorageException">
		/// Could not create <paramref name="customType" />: no custom attribute (<see cref="TypeConverterAttribute" />) found.
		/// or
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
		/// <see cref="UserSettings.CreateSettingsCustom(string, System.Configuration.SettingsProvider, System.Type, PropertyAttributes)" />
		public SettingsPreferenceDescriptor(IPreferences owner, string propertyName,
			Type customType, bool hasSideEffects)
			: this(owner, propertyName, (object)customType, hasSideEffects) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="SettingsPreferenceDescriptor" /> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="customType">Custom type to create via its type converter.</param>
		/// <param name="hasSideEffects">
		/// if set to <c>true</c> changing the value of the setting causes it to be also written to the
		/// backing store.
		/// </param>
		/// <exception cref="System.IO.IsolatedStorage.IsolatedStorageException">
		/// Could not create <paramref name="customType" />: no custom attriubte (<see cref="TypeConverterAttribute" />) found.
		/// or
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
		/// <see cref="UserSettings.CreateSettingsCustom(string, System.Configuration.SettingsProvider, System.Type, PropertyAttributes)" />
		public SettingsPreferenceDescriptor(IPreferences owner, string propertyName,
			string customType, bool hasSideEffects)
			: this(owner, propertyName, (object)customType, hasSideEffects) { }

		#endregion

		/// <summary>
		/// Gets the preferences owner.
		/// </summary>
		/// <value>The preferences owner.</value>
		public IPreferences Owner => owner;


		#region helper
		static SettingsPropertyValue GetVal(object store, string name) {
			var preferences = (IPreferences)store;
			// A missing value is null, not an exception, until the setting has been read once.
			var value = preferences.PropertyValues[name];
			if (value == null) {
				// Reading the indexer loads the value into PropertyValues; if it still is not
				// there after that read, the recursion never ends.
				var val = preferences[name]; // accessing the setting ensures its properly initialized
				value = GetVal(store, name);
			}
			return value;
		}

		SettingsPropertyValue GetVal(object store) {
			return GetVal(store, Name);
		}

		private object GetDefaultValue(object component) {
			return UserSettings.GetDefaultValue(GetVal(component).Property);
		}
		#endregion
		#region Restructuring

		/// <summary>
		/// A setting name such as "Display__Font_Size" splits into category "Display" and name
		/// "Font Size".
		/// </summary>
		private static readonly string[] SPLITTER = new[] { "__" };

		/// <summary>
		/// Create preferences.
		/// </summary>
		/// <param name="settings">The settings.</param>
		/// <param name="showReadOnly">
		/// if set to <c>true</c> read only settings are offered for changing as well.
		/// Application scoped settings are still disabled (and removed from being browsable) as they are serialized to the application
		/// specific configuration file that is updated as soon as the user gets the settings file in the editor.
		/// </param>
		/// <returns>Our metadata about settings for the given settings source.</returns>
		public static IEnumerable<SettingsPreferenceDescriptor> CreatePreferences(IPreferences settings, bool showReadOnly) {
			if (settings == null)
				throw new ArgumentNullException(nameof(settings));
			// Names starting with the space surrogate and properties without attributes are
			// skipped.
			return from property in settings.Properties.Cast<SettingsProperty>()
				   let name = property.Name
				   where !name.StartsWith(SPACE_SURROGATE.ToString(), StringComparison.Ordinal) && property.Attributes != null
				   let appScoped = property.Attributes[typeof(ApplicationScopedSettingAttribute)] != null
				   where !appScoped | showReadOnly
				   select new SettingsPreferenceDescriptor(settings, name);
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="T:System.ComponentModel.PropertyDescriptor" /> is
		/// read-only.
		/// </summary>
		/// <value><c>true</c> if read-only; otherwise, <c>false</c>.</value>
		public override bool IsReadOnly => GetVal(owner).Property.Attributes[typeof(ApplicationScopedSettingAttribute)] != null;

		#endregion

		/// <summary>
		/// Gets the current value of the setting on a component.
		/// </summary>
		/// <param name="component">The component holding the setting.</param>
		/// <returns>The value of the setting.</returns>
		public override object GetValue(object component) {
			return GetVal(component).PropertyValue;
		}

		/// <summary>
		/// Sets the value of the setting on a component.
		/// </summary>
		/// <param name="component">The component holding the setting.</param>
		/// <param name="value">The new value.</param>
		public override void SetValue(object component, object value) {
			if (hasSideEffects) {
				((IApplicationSettings)owner)[Name] = value;
				return;
			}
			GetVal(component).PropertyValue = value;
		}

		/// <summary>
		/// Gets the type of the component this property is bound to.
		/// </summary>
		/// <value>The type of the owner.</value>
		public override Type ComponentType => owner.GetType();

		/// <summary>
		/// Gets the type of the setting.
		/// </summary>
		/// <value>The type of the setting.</value>
		public override Type PropertyType => GetVal(owner).Property.PropertyType;

		/// <summary>
		/// Determines whether the value differs from its default and therefore needs to be persisted.
		/// </summary>
		/// <param name="component">The component holding the setting.</param>
		/// <returns><c>true</c> if the value differs from the default; otherwise, <c>false</c>.</returns>
		public override bool ShouldSerializeValue(object component) {
			// Compared with object.Equals, so a reference-type value equal by content to the
			// default counts as unchanged.
			return !object.Equals(GetValue(component), GetDefaultValue(component));
		}

		/// <summary>
		/// When overridden in a derived class, returns whether resetting an object changes its value.
		/// </summary>
		/// <param name="component">The component to test for reset capability.</param>
		/// <returns>
		/// <see langword="true" /> if resetting the component changes its value; otherwise,
		/// <see langword="false" />.
		/// </returns>
		public override bool CanResetValue(object component)
		{
			// Reset is offered only when a serialized default value exists.
			return GetVal(component).Property.DefaultValue != null;
		}

		/// <summary>
		/// Resets the setting to its default value.
		/// </summary>
		/// <param name="component">The component holding the setting.</param>
		public override void ResetValue(object component) {
			SetValue(component, GetDefaultValue(component));
		}

		/// <summary>
		/// Gets a value indicating whether this member should be set only at design time.
		/// </summary>
		/// <value><c>true</c> if browsable; otherwise, <c>false</c>.</value>
		public override bool IsBrowsable => true;

		/// <summary>
		/// When overridden in a derived class, gets the name that can be displayed in a window, such as a
		/// Properties window.
		/// </summary>
		/// <returns>
		/// The name to display for the member.
		/// </returns>
		public override string DisplayName {
			get {
				// Splitting at most into two parts keeps any later double underscores in the
				// display name.
				var parts = Name.Split(SPLITTER, 2, StringSplitOptions.None);
				// Without the separator the whole name is shown, after underscores become spaces.
				var partName = parts.Length > 1 ? parts[1] : parts[0];
				return partName.Replace(SPACE_SURROGATE, ' ');
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets the name of the category to which the member belongs, as
		/// specified in the <see cref="CategoryAttribute" />.
		/// </summary>
		/// <returns>
		/// The name of the category to which the member belongs. If no category is specified, the category
		/// defaults to "Misc".
		/// </returns>
		public override string Category {
			get {
				var parts = Name.Split(SPLITTER, 2, StringSplitOptions.None);
				// Returning null leaves the grid to use its default category.
				return parts.Length <= 1 ? null : parts[0].Replace(SPACE_SURROGATE, ' ');
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets the description of the member, as specified in the
		/// <see cref="DescriptionAttribute" />.
		/// </summary>
		/// <returns>
		/// The description of the member. If there is no description attribute, the
		/// <see cref="PropertyDescriptor.Description" /> property is set to the default, which is an empty
		/// string ("").
		/// </returns>
		public sealed override string Description {
			get {
				var setting = GetVal(owner).Property;
				var attrib = (SettingsDescriptionAttribute)setting.Attributes[typeof(SettingsDescriptionAttribute)];
				if (attrib != null)
					return attrib.Description;
				else
					return null;
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Melbenex.Configuration.UI {
	/// <summary>
	/// Shows the preferences of several settings classes as the properties of one object, for
	/// instance in a <see cref="System.Windows.Forms.PropertyGrid"/>.
	/// </summary>
	/// <remarks>
	/// Each preference is shown through a <see cref="MergedPreference"/>, whose component is this object
	/// and which reads and writes the settings that own the preference. So the merged settings are the
	/// owner of every property (Mono's property grid takes the owner of the first property for all).
	/// </remarks>
	sealed class MergedSettings : ICustomTypeDescriptor, IDisposable {
		readonly IPreferences[] _settings;

		/// <summary>
		/// Initializes a new instance of the <see cref="MergedSettings"/> class.
		/// </summary>
		/// <param name="settings">The settings whose preferences to show.</param>
		public MergedSettings(params IPreferences[] settings) {
			_settings = settings ?? throw new ArgumentNullException(nameof(settings));
			foreach (var setting in _settings) {
				setting.PropertyChanged += OnSettingPropertyChanged;
			}
		}

		/// <summary>
		/// Occurs after a value of one of the merged settings changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Writes the values of all merged settings to their stores.
		/// </summary>
		public void SaveToDisc() {
			foreach (var setting in _settings) {
				setting.Save();
			}
		}

		/// <summary>
		/// Replaces the values of all merged settings by the ones in their stores.
		/// </summary>
		public void ReloadFromDisc() {
			foreach (var setting in _settings) {
				setting.Reload();
			}
		}

		/// <summary>
		/// Sets every shown preference that has a default value to it, without writing to the stores.
		/// </summary>
		public void ResetToDefault() {
			foreach (var preference in GetPreferences()) {
				if (!preference.IsReadOnly && preference.CanResetValue(preference.Owner)) {
					preference.ResetValue(preference.Owner);
				}
			}
		}

		/// <summary>
		/// Detaches from the merged settings.
		/// </summary>
		public void Dispose() {
			foreach (var setting in _settings) {
				setting.PropertyChanged -= OnSettingPropertyChanged;
			}
		}

		void OnSettingPropertyChanged(object sender, PropertyChangedEventArgs e) => PropertyChanged?.Invoke(sender, e);

		/// <summary>
		/// The preferences are asked for anew each time, since which of them are shown can change
		/// (advanced content).
		/// </summary>
		IEnumerable<SettingsPreferenceDescriptor> GetPreferences() =>
			_settings.SelectMany(setting => setting.Preferences ?? Enumerable.Empty<SettingsPreferenceDescriptor>());

		#region ICustomTypeDescriptor

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() =>
			new PropertyDescriptorCollection(GetPreferences().Select(preference => (PropertyDescriptor)new MergedPreference(preference)).ToArray(), true);

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes) =>
			((ICustomTypeDescriptor)this).GetProperties();

		object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) => this;

		AttributeCollection ICustomTypeDescriptor.GetAttributes() => TypeDescriptor.GetAttributes(this, true);

		string ICustomTypeDescriptor.GetClassName() => TypeDescriptor.GetClassName(this, true);

		string ICustomTypeDescriptor.GetComponentName() => TypeDescriptor.GetComponentName(this, true);

		TypeConverter ICustomTypeDescriptor.GetConverter() => TypeDescriptor.GetConverter(this, true);

		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() => null;

		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() => null;

		object ICustomTypeDescriptor.GetEditor(Type editorBaseType) => TypeDescriptor.GetEditor(this, editorBaseType, true);

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents() => EventDescriptorCollection.Empty;

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) => EventDescriptorCollection.Empty;

		#endregion ICustomTypeDescriptor

		/// <summary>
		/// A preference as a property of the merged settings: whatever component it is given, it works on
		/// the settings that own the preference.
		/// </summary>
		sealed class MergedPreference : SettingsPreferenceDescriptor {
			readonly SettingsPreferenceDescriptor _preference;

			public MergedPreference(SettingsPreferenceDescriptor preference) : base(preference.Owner, preference.Name) {
				_preference = preference;
			}

			public override AttributeCollection Attributes => _preference.Attributes;
			public override string DisplayName => _preference.DisplayName;
			public override string Category => _preference.Category;
			public override bool IsReadOnly => _preference.IsReadOnly;
			public override Type PropertyType => _preference.PropertyType;
			public override Type ComponentType => typeof(MergedSettings);
			public override TypeConverter Converter => _preference.Converter;
			public override object GetValue(object component) => _preference.GetValue(Owner);
			public override void SetValue(object component, object value) => _preference.SetValue(Owner, value);
			// Mono's property grid shows every value that can be reset in bold, so only a value other than the default can.
			public override bool CanResetValue(object component) => _preference.CanResetValue(Owner) && _preference.ShouldSerializeValue(Owner);
			public override void ResetValue(object component) => _preference.ResetValue(Owner);
			public override bool ShouldSerializeValue(object component) => _preference.ShouldSerializeValue(Owner);
			public override object GetEditor(Type editorBaseType) => _preference.GetEditor(editorBaseType);
		}
	}
}

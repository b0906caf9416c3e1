namespace Melbenex.Configuration {
	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Configuration;
	using System.Globalization;
	using System.Xml;
	using static System.Globalization.CultureInfo;
	using static System.Xml.XmlConvert;

	/// <summary>
	///   Provides settings that are persisted in configuration files of the
	///   current workspace.
	/// </summary>
	public sealed class WorkspaceSettingsProvider : SettingsProvider, IApplicationSettingsProvider {

		/// <summary>Encodes and decodes arbitrary text into valid XML text.</summary>
		class XmlEscaper {
			XmlElement temp;

			XmlDocument doc = new XmlDocument();

			internal XmlEscaper() {
				temp = doc.CreateElement("temp");
			}

			/// <summary>
			/// Text is escaped by setting InnerText and reading back InnerXml, so "a&lt;b" becomes
			/// "a&amp;lt;b". The shared element makes an instance unsuitable for concurrent use.
			/// </summary>
			internal string Escape(string xmlString) {
				if (string.IsNullOrEmpty(xmlString))
					return xmlString;
				temp.InnerText = xmlString;
				return temp.InnerXml;
			}

			internal string Unescape(string escapedString) {
				if (string.IsNullOrEmpty(escapedString))
					return escapedString;
				temp.InnerXml = escapedString;
				return temp.InnerText;
			}
		}

		XmlEscaper escaper;

		WorkspaceSettingsStore store;

		/// <summary>
		///    Initializes a new instance of the WorkspaceSettingsProvider
		///    class. The constructor does not do anything. You must call the
		///    Initialize method to initialize the instance.
		/// </summary>
		public WorkspaceSettingsProvider() {
			// Starts empty so that ApplicationName is never null.
			ApplicationName = string.Empty;
		}

		XmlEscaper Escaper => escaper ?? (escaper = new XmlEscaper());

		WorkspaceSettingsStore Store => store ?? (store = new WorkspaceSettingsStore());

		/// <summary>Indicates whether the setting is roaming.</summary>
		static bool IsRoamingSetting(SettingsProperty setting) {
			var result = false;
			var manageabilityAttribute = setting.Attributes[typeof(SettingsManageabilityAttribute)] as SettingsManageabilityAttribute;
			result = manageabilityAttribute != null;

			return result;
		}

		/// <summary>Indicates whether the setting is a user or application scoped setting.</summary>
		static bool IsUserSetting(SettingsProperty setting) {
			var isUserScoped = setting.Attributes[typeof(UserScopedSettingAttribute)] is UserScopedSettingAttribute;
			var isApplicationScoped = setting.Attributes[typeof(ApplicationScopedSettingAttribute)] is ApplicationScopedSettingAttribute;

			// Every setting must carry exactly one scope attribute. Having both or neither throws.
			if (isUserScoped && isApplicationScoped) {
				throw new ConfigurationErrorsException(string.Format(InvariantCulture,
					"The setting {0} has both an ApplicationScopedSettingAttribute and a UserScopedSettingAttribute.", setting.Name));
			}

			if (!isUserScoped && !isApplicationScoped) {
				throw new ConfigurationErrorsException(string.Format(InvariantCulture,
					"The setting {0} does not have either an ApplicationScopedSettingAttribute or UserScopedSettingAttribute.", setting.Name));
			}

			return isUserScoped;
		}

		/// <summary>
		/// The section name is GroupName, plus "." and SettingsKey when a key is present, encoded
		/// as an XML local name. For example, "My.Settings" with key "k" becomes "My.Settings.k".
		/// </summary>
		static string GetSectionName(SettingsContext context) {
			// In pre vB6 apps, the sectionName is the -
			// GroupName + SettingsKey
			var groupName = (string)context["GroupName"];
			var settingsKey = (string)context["SettingsKey"];

			var sectionName = groupName;
			if (!string.IsNullOrEmpty(settingsKey)) {
				sectionName = string.Format(InvariantCulture, "{0}.{1}", sectionName, settingsKey);
			}

			return EncodeLocalName(sectionName);
		}

		XmlNode SerializeToXmlElement(SettingsProperty setting, SettingsPropertyValue value) {
			var root = new XmlDocument().CreateElement("value");

			// Don't serialize Null, resulting in an empty value
			// entry in the config
			var stringValue = value.SerializedValue as string;
			// Binary values are stored as Base64 text. A null value becomes an empty element.
			if (stringValue == null && setting.SerializeAs == SettingsSerializeAs.Binary) {
				var binaryValue = value.SerializedValue as byte[];
				if (binaryValue != null) {
					stringValue = Convert.ToBase64String(binaryValue);
				}
			}
			if (stringValue == null) stringValue = string.Empty;

			if (setting.SerializeAs == SettingsSerializeAs.String) {
				// Plain strings are escaped so that they form valid XML text
				stringValue = Escaper.Escape(stringValue);
			}

			// Values that are not plain strings are parsed as markup here, so they must already be
			// well-formed XML fragments.
			root.InnerXml = stringValue;

			XmlNode declaration = null;
			foreach (XmlNode node in root.ChildNodes) {
				if (node.NodeType == XmlNodeType.XmlDeclaration) {
					declaration = node;
					break;
				}
			}

			// A leading XML declaration inside the value would be invalid within the section, so
			// it is removed.
			if (declaration != null) {
				// since the value is already inside a section, we don't need the extra xml declaration. 
				// Remove and the rest of the value will be loaded correctly.
				root.RemoveChild(declaration);
			}

			return root;
		}

		/// <summary>Resets the settings value to default.</summary>
		/// <remarks>Demands full trust granted.</remarks>
		[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
		public void Reset(SettingsContext context) {
			// If the user settings group for this context doesn't exist then
			// we have nothing to reset
			var sectionName = GetSectionName(context);
			Store.RevertToParent(sectionName);
		}

		/// <summary>Returns the previous version of the settings property value.</summary>
		/// <param name="context">The settings context.</param>
		/// <param name="property">The settings property collection.</param>
		/// <returns>
		///    A new <see cref="SettingsPropertyValue"/> containing the previous version of the settings property value.
		/// </returns>
		/// <remarks>Demands full trust granted.</remarks>
		[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
		public SettingsPropertyValue GetPreviousVersion(SettingsContext context, SettingsProperty property) {
			// We don't support versioning
			return null;
		}

		/// <summary>Upgrade is not supported in this provider sample.</summary>
		[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
		public void Upgrade(SettingsContext context, SettingsPropertyCollection properties) {
			// We don't support versioning
			return;
		}

		// SettingsProvider overrides

		public override string ApplicationName { get; set; }

		/// <summary>
		/// Initializes the provider.
		/// </summary>
		/// <param name="name">Provider name.</param>
		/// <param name="config">NameValueCollection of the name/value pairs representing the provider-specific attributes specified in the configuration for this provider.</param>
		/// <remarks>Because the application settings provider model can be used from ASP.NET and other hosts, this method should be used instead of the constructor for initialization.</remarks>
		public override void Initialize(string name, NameValueCollection config) {
			// Assign the provider a default name if it doesn't have one
			if (string.IsNullOrEmpty(name))
				name = typeof(WorkspaceSettingsProvider).Name;

			// Call the base class's Initialize method
			base.Initialize(name, config);
		}

		public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection) {
			// Create new collection of values
			var values = new SettingsPropertyValueCollection();

			// Iterate through the settings to be retrieved
			if (collection != null) {
				// Both scopes are read once per call, not once per setting.
				var sectionName = GetSectionName(context);

				var readSettings = Store.ReadSettings(sectionName, false);
				var readUserSettings = Store.ReadSettings(sectionName, true);

				foreach (SettingsProperty setting in collection) {

					var name = setting.Name;

					var value = new SettingsPropertyValue(setting);

					var isUserSetting = IsUserSetting(setting);

					var settingsSource = isUserSetting ? readUserSettings : readSettings;
					if (settingsSource.ContainsKey(name)) {
						var settingFromFile = settingsSource[name];
						var innerXml = settingFromFile.Value.InnerXml;
						if (settingFromFile.SerializeAs == SettingsSerializeAs.String) {
							// Reverses the escaping applied in SerializeToXmlElement for
							// string-serialized settings.
							innerXml = Escaper.Unescape(innerXml);
						}
						value.SerializedValue = innerXml;
					} else {
						// A missing entry falls back to the declared default. Without a default
						// the value is null.
						if (setting.DefaultValue != null) {
							value.SerializedValue = setting.DefaultValue;
						} else { // No default value specified
							value.PropertyValue = null;
						}
					}

					// Freshly read values are not dirty, so an immediate save writes nothing for
					// them.
					value.IsDirty = false;

					values.Add(value);
				}
			}
			return values;
		}

		public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection) {
			if (collection != null) {
				var sectionName = GetSectionName(context);

				var newSettings = new Dictionary<string, StoredSetting>();
				foreach (SettingsPropertyValue value in collection) {

					var setting = value.Property;

					// Only save if there are dirty setting values
					// and setting is user scoped.
					if (value.IsDirty && IsUserSetting(setting)) {

						if (IsRoamingSetting(setting)) {
							throw new ConfigurationErrorsException("Roaming is not supported.");
						}

						newSettings[setting.Name] = new StoredSetting(setting.SerializeAs, SerializeToXmlElement(setting, value));
						value.IsDirty = false;
					}
				}

				// Nothing is opened or saved when no value changed.
				if (newSettings.Count > 0) {
					Store.WriteSettings(sectionName, newSettings);
				}
			}
		}
	}
}

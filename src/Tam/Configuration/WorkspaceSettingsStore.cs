namespace Melbenex.Configuration {
    using System;
    using System.Collections.Generic;
    using static System.Configuration.ConfigurationManager;
    using static System.Configuration.ConfigurationUserLevel;
    using WorkspaceConfiguration;
    using Configuration = System.Configuration.Configuration;
    using Path = System.IO.Path;

    sealed class WorkspaceSettingsStore {
		const string ApplicationSettingsGroupName = "applicationSettings";
		const string ApplicationSettingsGroupPrefix = ApplicationSettingsGroupName + "/";
		const string UserSettingsGroupName = "userSettings";
		const string UserSettingsGroupPrefix = UserSettingsGroupName + "/";

		#region config file

		System.Configuration.ExeConfigurationFileMap _map;

		/// <summary>
		/// Gets the config.
		/// </summary>
		Configuration GetConfig() {
			// This method is lazy and caches the result for maximum performance
			// and maximum resiliency. It is as good as it gets without putting
			// too much work besides tools are able to deal with this cleanly.

			// Prevent multiple initialization.
			lock (this) {

				// Always get the latest edition of the workspace
				var workspace = Workspace.Current;
				var workspacePath = workspace.WorkspaceFile;
				var settingsDirectoryPath = workspace.SettingsPath;
				// The map is rebuilt whenever the current workspace file differs from the cached
				// one. The user file sits in the settings directory, named after the workspace
				// file with ".config".
				if (_map == null || _map.ExeConfigFilename != workspacePath) {
					_map = new System.Configuration.ExeConfigurationFileMap {
						ExeConfigFilename = workspacePath,
						LocalUserConfigFilename = Path.Combine(settingsDirectoryPath, Path.GetFileNameWithoutExtension(workspacePath) + ".config"),
						RoamingUserConfigFilename = Path.Combine(settingsDirectoryPath, "roaming.config"),
					};
				}
			}

			try {
				return OpenMappedExeConfiguration(_map, PerUserRoamingAndLocal);
			} catch (InvalidOperationException failure) {
				UserSettings.ReportInvalidSetting(WorkspaceConfigurationSettings.Instance, nameof(WorkspaceConfigurationSettings.WorkspaceFile), failure);
				// Clear the cached _map because we have invalidated it at least potentially
				_map = null;
				return GetConfig();
			} catch (System.Configuration.ConfigurationErrorsException failure) {
				try {
					// A configuration file that fails to parse is deleted so the retry starts from
					// an empty file. If it cannot be deleted, the workspace setting is reported
					// invalid instead.
					System.IO.File.Delete(failure.Filename);
				} catch (Exception ioFailure) when (ioFailure is System.IO.IOException || ioFailure is UnauthorizedAccessException) {
					UserSettings.ReportInvalidSetting(WorkspaceConfigurationSettings.Instance, nameof(WorkspaceConfigurationSettings.WorkspaceFile), failure);
				}
				// Clear the cached _map because we have invalidated it at least potentially
				_map = null;
				return GetConfig();
			}
		}

		#endregion

		#region settings

		static void DeclareSection(Configuration config, string sectionName) {

			// Application Settings have only one section, whereas user settings have one
			// section per class.
			if (config.GetSectionGroup(UserSettingsGroupName) == null) {
				config.SectionGroups.Add(UserSettingsGroupName, new System.Configuration.UserSettingsGroup());
			}

			// In either case we want to create the section with the supplied name. We
			// explicitly add the new section to the section under the userSettings or 
			// applicationSettings group
			var sectionGroup = config.GetSectionGroup(UserSettingsGroupName);
			if (sectionGroup != null && sectionGroup.Sections[sectionName] == null) {
				var section = new System.Configuration.ClientSettingsSection {
					SectionInformation = {
						AllowExeDefinition = System.Configuration.ConfigurationAllowExeDefinition.MachineToLocalUser,
						RequirePermission = false
					}
				};
				sectionGroup.Sections.Add(sectionName, section);
			}
		}

		static System.Configuration.ClientSettingsSection GetConfigSection(Configuration config, string sectionName, bool declare) {
			var sectionGroupPrefix = UserSettingsGroupPrefix;
			var sectionPath = sectionGroupPrefix + sectionName;

			System.Configuration.ClientSettingsSection section = null;
			if (config != null) {
				section = config.GetSection(sectionPath) as System.Configuration.ClientSettingsSection;
				// A missing section is created only on request. Reads and resets never declare
				// one.
				if (section == null && declare) {
					DeclareSection(config, sectionName);
					section = config.GetSection(sectionPath) as System.Configuration.ClientSettingsSection;
				}
			}
			return section;
		}

		internal IDictionary<string, StoredSetting> ReadSettings(string sectionName, bool isUserScoped) {
			var settings = new Dictionary<string, StoredSetting>();

			var sectionGroupPrefix = isUserScoped ? UserSettingsGroupPrefix : ApplicationSettingsGroupPrefix;

			var config = GetConfig();
			// A missing or differently typed section yields an empty result rather than an error.
			if (config.GetSection(sectionGroupPrefix + sectionName) is System.Configuration.ClientSettingsSection section) {
				foreach (System.Configuration.SettingElement setting in section.Settings) {
					settings[setting.Name] = new StoredSetting(setting.SerializeAs, setting.Value.ValueXml);
				}
			}

			return settings;
		}

		internal void RevertToParent(string sectionName) {
			var config = GetConfig();
			var section = GetConfigSection(config, sectionName, false);
			if (section != null) {
				// Only an existing section is reverted and saved. Otherwise nothing is written.
				section.SectionInformation.RevertToParent();
				config.Save();
			}
		}

		internal void WriteSettings(string sectionName, IDictionary<string, StoredSetting> newSettings) {
			var userConfig = GetConfig();
			var section = GetConfigSection(userConfig, sectionName, true);
			if (section != null) {
				var foundSettings = section.Settings;
				foreach (var item in newSettings) {
					var foundSetting = foundSettings.Get(item.Key);
					// Unknown names are added, and existing entries are overwritten in place.
					if (foundSetting == null) {
						foundSetting = new System.Configuration.SettingElement() { Name = item.Key };
						foundSettings.Add(foundSetting);
					}
					var newSetting = item.Value;
					foundSetting.SerializeAs = newSetting.SerializeAs;
					foundSetting.Value.ValueXml = newSetting.Value;
				}

				void ThrowPersistenceFailure(Exception inner) {
					throw new System.Configuration.ConfigurationErrorsException("Failed to save settings to " + userConfig.FilePath + ".", inner);
				}

				// Save failures are rethrown as ConfigurationErrorsException naming the file path.
				try {
					userConfig.Save();
				} catch (System.Configuration.ConfigurationErrorsException failure) {
					ThrowPersistenceFailure(failure);
				} catch (InvalidOperationException failure) {
					ThrowPersistenceFailure(failure);
				}
			} else {
				throw new System.Configuration.ConfigurationErrorsException("Failed to save settings: unable to access the configuration section.");
			}
		}

		#endregion
	}

	/// <summary>Event arguments for <see cref="Workspace.Updating"/> event.</summary>
	public sealed class WorkspaceUpdatingEventArgs : System.ComponentModel.HandledEventArgs {
		internal WorkspaceUpdatingEventArgs() { }

		/// <summary>
		/// This property is obsolete; no workspace update can longer be canceled.
		/// </summary>
		[Obsolete("Leveraging a workspace cannot longer be canceled.")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Workspace FallbackWorkspace { get; }

		/// <summary>This property is deprecated; backup funcationality has been removed.</summary>
		[Obsolete("Backup functionality has been removed.")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public string BackupFilePath { get; set; }

		/// <summary>Gets or sets the update that should be performed for this workspace.</summary>
		public WorkspaceUpdate Update { get; set; }
	}
}

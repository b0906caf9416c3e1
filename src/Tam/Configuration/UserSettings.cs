namespace Melbenex.Configuration {
	using Diagnostics;
	using System;
	using System.Collections.Generic;
	using System.Configuration;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Threading;

	/// <summary>
	/// Provides utilities for user settings.
	/// </summary>
	public static class UserSettings {
		#region methods

		/// <summary>
		/// Reads the marker property that RegisterForAdditionalServices adds; the cast assumes that
		/// property exists and holds a bool.
		/// </summary>
		private static bool IsUpgraded(this IApplicationSettings settings)
			=> (bool)settings[UpgradeKey];

		private static void MarkUpgraded(this IApplicationSettings settings)
			=> settings[UpgradeKey] = true;

		/// <summary>
		/// Reports the failure, which stores a corrected or default value and saves, then validates
		/// again. If the corrected value also makes the invoker throw, this recurses again.
		/// </summary>
		private static TResult Correct<TSetting, TResult>(ICorrectableSettings settings, string settingName, Func<TSetting, TResult> invoker, Exception ex) {
			ReportInvalidSetting(settings, settingName, ex);
			return Validate<TSetting, TResult>(settings, settingName, invoker);
		}

		/// <summary>
		/// Resolves only assemblies already loaded into the current domain, matched by full name;
		/// any other request yields null and resolution carries on elsewhere.
		/// </summary>
		private static Assembly OnCurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
			=> AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(assembly => assembly.FullName == args.Name);

		/// <summary>
		/// Walks the chain of inner ConfigurationExceptions and returns the first file name found,
		/// or null when none names a file.
		/// </summary>
		private static string GetConfigurationFileName(System.Configuration.ConfigurationException ex) {
			return ex != null ? ex.Filename ?? GetConfigurationFileName(ex.InnerException as System.Configuration.ConfigurationException) : null;
		}

		/// <summary>
		/// Upgrades from the previous version's settings only while the marker is false, then sets
		/// it so later runs skip the upgrade.
		/// </summary>
		private static void UpgradeSettings(IApplicationSettings settings) {
			try {
				if (!settings.IsUpgraded()) {
					settings.Upgrade();
					settings.MarkUpgraded();
				}
			}
			catch (ConfigurationErrorsException e) {
				// A configuration file that cannot be read is deleted and the upgrade retried;
				// each retry needs an existing file to delete, so the recursion ends once none is
				// left.
				Log.Complain(e); // Log if we have permission.
				var name = GetConfigurationFileName(e);
				if (name != null && File.Exists(name)) {
					File.Delete(name);
					UpgradeSettings(settings);
				}
				else {
					// With no file to delete the error cannot be repaired here, so the caller
					// receives it.
					throw;
				}
			}
		}

		/// <summary>
		/// After a workspace change that was not cancelled, recomputes each volatile default from
		/// the new workspace, passed as sender.
		/// </summary>
		private static void ResetWorkspaceVolatileDefaults(object sender, WorkspaceEventArgs e) {
			if (!e.Canceled) {
				lock (volatileWorkspaceProperties) {
					foreach (var property in volatileWorkspaceProperties) {
						property.Key.DefaultValue = property.Value((Workspace)sender);
					}
				}
			}
		}

		/// <summary>
		/// A string DefaultValue is converted through a non-public framework method (or, where the framework lacks it, the public deserialization) to the
		/// property's real type and serialization; any other value is returned as it is.
		/// </summary>
		internal static object GetDefaultValue(this SettingsProperty property) {
			if (property == null) {
				throw new ArgumentNullException("property");
			}
			var method = typeof(SettingsPropertyValue).GetMethod("GetObjectFromString", BindingFlags.Static | BindingFlags.NonPublic);
			var value = property.DefaultValue;
			if (value is string) {
				// Mono's framework lacks the non-public method; its public deserialization does the same.
				value = method != null
					? method.Invoke(null, new object[] { property.PropertyType, property.SerializeAs, value })
					: new SettingsPropertyValue(property) { SerializedValue = value }.PropertyValue;
			}
			return value;
		}

		/// <summary>
		/// Lets the container correct the value first; if no handler marks the args handled, the
		/// declared default is restored. The container is saved either way.
		/// </summary>
		internal static void ReportInvalidSetting(this ICorrectableSettings settings, string settingName, Exception error) {
			var args = new InvalidSettingEventArgs(settings.PropertyValues[settingName], error);
			settings.Correct(args);
			if (!args.Handled) {
				settings[settingName] = settings.Properties[settingName].GetDefaultValue();
			}
			settings.Save();
		}

		internal static void ReportInvalidSetting(this ICorrectableSettings settings, string settingName) {
			settings.ReportInvalidSetting(settingName, null);
		}

		/// <summary>
		/// Only containers that have a property served by the workspace provider listen. Values are
		/// saved before the switch and reloaded after it, so the two workspaces never share unsaved
		/// state.
		/// </summary>
		private static void ListenToWorkspaceChanges(IApplicationSettings settings, IEnumerable<SettingsProperty> properties) {
			if (properties.Any(property => property.Provider is WorkspaceSettingsProvider)) {
				Workspace.Changing += (sender, args) => {
					if (!args.Cancel) {
						try {
							settings.Save();
						}
						catch (ConfigurationErrorsException e) {
							// A save failure is logged instead of thrown, so the workspace change
							// still goes ahead.
							Log.Complain("Failed to persist workspace settings.", e);
						}
					}
				};
				Workspace.Changed += (sender, args) => {
					if (!args.Canceled) {
						settings.Reload();
					}
				};
			}
		}

		internal static void RegisterForAdditionalServices(this IApplicationSettings settings, UserSettingsServices services) {
			if (settings == null) {
				throw new ArgumentNullException("settings");
			}
			// The flag goes from 0 to 1 only once, so the resolve handler is attached at most once
			// no matter how many containers register.
			if (Interlocked.CompareExchange(ref assemblyResolveHandlerCount, 1, 0) == 0) {
				AppDomain.CurrentDomain.AssemblyResolve += OnCurrentDomainAssemblyResolve;
			}
			if ((services & UserSettingsServices.AutoSave) == UserSettingsServices.AutoSave) {
				lock (instances) {
					instances.Add(settings);
				}
			}
			var properties = settings.Properties.Cast<SettingsProperty>();
			if ((services & UserSettingsServices.UpgradeOnce) == UserSettingsServices.UpgradeOnce) {
				// The marker copies a user-scoped property whose provider can upgrade, so the
				// marker is stored and upgraded through the same provider. Workspace-backed
				// properties are skipped.
				var target = properties.FirstOrDefault(
					setting => setting.Attributes.Values.OfType<UserScopedSettingAttribute>().Any() // Upgradable?
						&& setting.Provider is IApplicationSettingsProvider
						&& !(setting.Provider is WorkspaceSettingsProvider));
				// With no such property there is nothing to upgrade and no marker is added.
				if (target != null) {
					var upgraded = new SettingsProperty(target) {
						Name = UpgradeKey,
						PropertyType = typeof(bool),
						SerializeAs = SettingsSerializeAs.String,
						ThrowOnErrorDeserializing = false,
						ThrowOnErrorSerializing = false,
						IsReadOnly = false,
						DefaultValue = false
					};
					var attributes = upgraded.Attributes;
					attributes[typeof(DefaultSettingValueAttribute)] = new DefaultSettingValueAttribute(bool.FalseString);
					attributes.Remove(typeof(SettingsDescriptionAttribute));
					// Keeps the marker from being carried over by Upgrade, so each new version
					// starts at false and upgrades once.
					attributes[typeof(NoSettingsVersionUpgradeAttribute)] = new NoSettingsVersionUpgradeAttribute();
					settings.Properties.Add(upgraded);
					UpgradeSettings(settings);
					// Sets the marker again before every save so it stays true once stored.
					settings.SettingsSaving += (sender, args) => ((IApplicationSettings)sender).MarkUpgraded();
				}
			}
			ListenToWorkspaceChanges(settings, properties);
		}

		#endregion methods

		#region fields

		private static int assemblyResolveHandlerCount;

		private static readonly ICollection<IApplicationSettings> instances = new List<IApplicationSettings>();

		#endregion fields

		#region constants

		/// <summary>
		/// Denotes the name of the application setting that reflects whether user settings have been upgraded to
		/// the latest version.
		/// </summary>
		///
		/// <remarks>
		/// Client code MUST ONLY read these settings.
		/// </remarks>
		public const string UpgradeKey = "_Upgraded";

		#endregion constants

		#region methods

		/// <summary>
		/// Provides validation of application settings at read-time and constraint enforcement at write-time.
		/// </summary>
		///
		/// <typeparam name="TSetting">
		/// The type of the setting to read.
		/// </typeparam>
		///
		/// <typeparam name="TResult">
		/// The type of the invoker return value.
		/// </typeparam>
		///
		/// <param name="settings">
		/// The application settings container to read from.
		/// </param>
		///
		/// <param name="settingName">
		/// The name of the application setting to read.
		/// </param>
		///
		/// <param name="invoker">
		/// Code to invoke upon the specified setting that shall not throw.
		/// </param>
		///
		/// <returns>
		/// The return value of the invoker.
		/// </returns>
		public static TResult Validate<TSetting, TResult>(this ICorrectableSettings settings, string settingName, Func<TSetting, TResult> invoker) {
			if (settings == null) {
				throw new ArgumentNullException("settings");
			}
			if (invoker == null) {
				throw new ArgumentNullException("invoker");
			}
			// The cast throws if the stored value is not a TSetting; that happens before the try,
			// so it is not corrected.
			var setting = (TSetting)settings[settingName];
			try {
				// Only the exception types caught below trigger correction; any other exception
				// reaches the caller unchanged.
				return invoker.Invoke(setting);
			}
			catch (ArgumentException ex) {
				return Correct<TSetting, TResult>(settings, settingName, invoker, ex);
			}
			catch (ArithmeticException ex) {
				return Correct<TSetting, TResult>(settings, settingName, invoker, ex);
			}
			catch (FormatException ex) {
				return Correct<TSetting, TResult>(settings, settingName, invoker, ex);
			}
			catch (IndexOutOfRangeException ex) {
				return Correct<TSetting, TResult>(settings, settingName, invoker, ex);
			}
			catch (NullReferenceException ex) {
				return Correct<TSetting, TResult>(settings, settingName, invoker, ex);
			}
		}

		/// <summary>
		/// Provides validation of application settings at read-time and constraint enforcement at write-time.
		/// </summary>
		///
		/// <typeparam name="TSetting">
		/// The type of the setting to read.
		/// </typeparam>
		///
		/// <param name="settings">
		/// The application settings container to read from.
		/// </param>
		///
		/// <param name="settingName">
		/// The name of the application setting to read.
		/// </param>
		///
		/// <param name="invoker">
		/// Code to invoke upon the specified setting that shall not throw.
		/// </param>
		public static void Validate<TSetting>(this ICorrectableSettings settings, string settingName, Action<TSetting> invoker) {
			// Wraps the action as a function returning null so both overloads share one correction
			// path.
			settings.Validate<TSetting, object>(settingName, setting => {
				invoker(setting);
				return null;
			});
		}

		/// <summary>
		/// Offers an application setting that holds a string with methods that validate this setting so that it can
		/// safely be used to denote a path.
		/// </summary>
		///
		/// <param name="settings">
		/// The application settings container to read from.
		/// </param>
		///
		/// <param name="settingName">
		/// The name of the application setting to read.
		/// </param>
		///
		/// <param name="forbidEmpty">
		/// Denotes whether empty strings are considered violations of this application setting.
		/// </param>
		///
		/// <returns>
		/// The path stored in the local user configuration settings or, if there were errors parsing it, an empty
		/// path.
		/// </returns>
		public static string GetPath(this ICorrectableSettings settings, string settingName, bool forbidEmpty) {
			if (settings == null) {
				throw new ArgumentNullException("settings");
			}
			var path = (string)settings[settingName];
			// A null path throws here. When the invalid characters are found, or when an empty
			// path is forbidden and the path is empty, the setting is reset and read again. If the
			// default is also rejected, this never returns.
			if (path.IndexOfAny(IO.PathTools.GetAllInvalidPathChars()) != -1 || forbidEmpty && string.IsNullOrEmpty(path)) {
				settings.ReportInvalidSetting(settingName);
				return settings.GetPath(settingName, forbidEmpty);
			}
			return path;
		}

		/// <summary>
		/// Offers an application setting that holds a string with methods that validate this setting so that it can
		/// safely be used to denote a path.
		/// </summary>
		///
		/// <param name="settings">
		/// The user settings container to read from.
		/// </param>
		///
		/// <param name="settingName">
		/// The name of the user setting to read.
		/// </param>
		///
		/// <returns>
		/// The path stored in the local user configuration settings or, if there were errors parsing it, an empty
		/// path.
		/// </returns>
		public static string GetPath(this ICorrectableSettings settings, string settingName) {
			return settings.GetPath(settingName, false);
		}

		/// <summary>
		/// Enables garbage collection, the ability to upgrade user-scoped settings and interception for
		/// <see cref="IApplicationSettings"/> that specify <see cref="WorkspaceSettingsProvider"/>.
		/// </summary>
		///
		/// <param name="settings">
		/// The <see cref="IApplicationSettings"/> instance to register for the specified user settings services.
		/// </param>
		public static void RegisterForAdditionalServices(this IApplicationSettings settings) {
			settings.RegisterForAdditionalServices(UserSettingsServices.All);
		}

		/// <summary>
		/// Adds a setting that is never subject to reading from or writing to configuration files.
		/// </summary>
		///
		/// <param name="settings">
		/// The application settings to add the volatile setting.
		/// </param>
		///
		/// <param name="name">
		/// The name of the volatile setting.
		/// </param>
		///
		/// <param name="defaultValue">
		/// The initial value of the volatile setting.
		/// </param>
		public static void AddVolatileSetting(this IApplicationSettings settings, string name, object defaultValue) {
			if (settings == null) {
				throw new ArgumentNullException("settings");
			}
			if (string.IsNullOrEmpty(name)) {
				throw new ArgumentNullException("name");
			}
			// The setting is typed as string whatever the default value is, and its provider never
			// stores it, so it keeps its default until set in memory.
			settings.Properties.Add(
				new SettingsProperty(name, typeof(string), VolatileSettingsProvider.Default,
					false, defaultValue, SettingsSerializeAs.String, new SettingsAttributeDictionary(), false, false));
		}

		/// <summary>
		/// Adds a setting that is never subject to reading from or writing to configuration files.
		/// </summary>
		///
		/// <param name="settings">
		/// The application settings to add the volatile setting.
		/// </param>
		///
		/// <param name="name">
		/// The name of the volatile setting.
		/// </param>
		///
		/// <param name="defaultValueProvider">
		/// A function that provides the default value of the volatile setting including for changed workspaces.
		/// </param>
		public static void AddVolatileSetting(this IApplicationSettings settings, string name, Func<Workspace, object> defaultValueProvider) {
			// Throws on null, so the null check on the next line always takes its provider branch.
			if (defaultValueProvider == null) {
				throw new ArgumentNullException("defaultValueProvider");
			}
			var defaultValue = defaultValueProvider == null ? null : defaultValueProvider(Workspace.Current);
			settings.AddVolatileSetting(name, defaultValue);
			lock (volatileWorkspaceProperties) {
				// Subscribes the reset handler only for the first entry, so one workspace change
				// resets every registered default once.
				if (volatileWorkspaceProperties.Count == 0) {
					Workspace.Changed += ResetWorkspaceVolatileDefaults;
				}
				volatileWorkspaceProperties.Add(new KeyValuePair<SettingsProperty, Func<Workspace, object>>(settings.Properties[name], defaultValueProvider));
			}
		}

		/// <summary>
		/// Saves the user settings of the current user if it has been changed since it has been loaded or last
		/// saved.
		/// </summary>
		public static void SaveAll() {
			// Saves every container registered for AutoSave, holding the lock so registration
			// cannot change the list during the loop.
			lock (instances) {
				foreach (var instance in instances) {
					instance.Save();
				}
			}
		}

		#endregion methods

		private static readonly IList<KeyValuePair<SettingsProperty, Func<Workspace, object>>> volatileWorkspaceProperties
			= new List<KeyValuePair<SettingsProperty, Func<Workspace, object>>>();
	}
}

namespace Melbenex.Configuration {
	using Diagnostics;
	using IO;
	using Microsoft.Win32;
	using System;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Configuration;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Security;
	using System.Text;

	/// <summary>
	/// Provides properties to configure the default workspace directory and its services, such as automatically
	/// updating it.
	/// </summary>
	internal sealed class DefaultWorkspaceProvider : SettingsProvider {
		#region constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DefaultWorkspaceProvider"/> class.
		/// </summary>

		public DefaultWorkspaceProvider() {
			// Sets an empty application name, so the framework does not fall back on the local
			// file provider.
			ApplicationName = string.Empty; //prevent automatic using of LocalFileSettingsProvider
		}

		#endregion constructors

		#region properties

		private static string DefaultPath => Path.Combine(Environment4.PublicDocumentsPath, "Melbenex");

		/// <summary>
		/// Gets or sets the current application name.
		/// </summary>
		///
		/// <returns>
		/// The name of the currently running application, typically an assembly name.
		/// </returns>
		public override string ApplicationName { get; set; }

		#endregion properties

		#region methods

		/// <summary>
		/// Falls back to the public documents folder when the key or value is missing or empty.
		/// Disposing the LocalMachine root handle is harmless here because every use of it opens a
		/// fresh subkey.
		/// </summary>
		private static string ReadRegistry() {
			using (var localMachine = Registry.LocalMachine) {
				using (var melbenex = localMachine.OpenSubKey(@"Software\Melbenex")) {
					if (melbenex != null) {
						var workspace = melbenex.GetValue("Workspace") as string;
						return string.IsNullOrEmpty(workspace) ? DefaultPath : workspace;
					}
					return DefaultPath;
				}
			}
		}

		/// <summary>
		/// Initializes the settings provider with the specified name and configuration values.
		/// </summary>
		///
		/// <param name="name">
		/// The friendly name of the provider.
		/// </param>
		///
		/// <param name="values">
		/// A collection of the name/value pairs representing the provider-specific attributes specified in the
		/// configuration for this provider.
		/// </param>
		public override void Initialize(string name, NameValueCollection values) {
			if (string.IsNullOrEmpty(name)) {
				name = typeof(DefaultWorkspaceProvider).Name;
			}
			base.Initialize(name, values);
		}

		/// <summary>
		/// Returns the value of the specified group of settings properties.
		/// </summary>
		///
		/// <param name="context">
		/// A <see cref="SettingsContext"/> describing the current application usage.
		/// </param>
		///
		/// <param name="collection">
		/// A <see cref="SettingsPropertyCollection"/> containing the settings property group whose values are to be
		/// retrieved.
		/// </param>
		///
		/// <returns>
		/// A collection of values for the specified settings property group.
		/// </returns>
		public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection) {
			// The provider serves exactly one setting; none or several is a configuration error.
			var property = collection.Cast<SettingsProperty>().SingleOrDefault();
			if (property == null) {
				throw new ConfigurationErrorsException("Cannot relate no or more than one setting to the " + typeof(DefaultWorkspaceProvider).Name + ".");
			}
			var workspace = ReadRegistry();
			// Updating DefaultValue keeps a reset in step with the registry.
			property.DefaultValue = workspace;
			var values = new SettingsPropertyValueCollection {
				new SettingsPropertyValue(property) {
					SerializedValue = workspace
				}
			};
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
			var value = collection.Cast<SettingsPropertyValue>().Single();
			var setting = value.Property;
			if (value.IsDirty) {
				try {
					var path = value.SerializedValue as string;
					// Writes to the machine registry, and prompts for elevation, only when the
					// value actually differs.
					if (path != ReadRegistry()) {
						ChangeRegistry(path);
						setting.DefaultValue = path;
					}
					value.IsDirty = false;
				}
				catch (ConfigurationErrorsException ex) {
					// Failures are logged and IsDirty stays set, so a later save tries again.
					Log.Complain(ex);
				}
			}
		}

		/// <summary>
		/// Writes a .reg file and imports it with elevated reg.exe. Backslashes are doubled as the
		/// .reg string syntax requires, for example C:\Data becomes C:\\Data.
		/// </summary>
		private static void ChangeRegistry(string value) {
			try {
				var filename = PathTools.GetTempPath("reg");
				var startInfo = new ProcessStartInfo {
					FileName = "reg",
					Arguments = "import \"" + filename + "\"",
					CreateNoWindow = true,
					UseShellExecute = true,
					Verb = "runas"
				}; // The Verb makes Windows shell prompt for elevation.
				var file = new FileStream(filename, FileMode.Create);
				try {
					// Use Unicode, as required for REG files.
					var escapedPath = value.Replace(@"\", @"\\");
					using (TextWriter writer = new StreamWriter(file, Encoding.Unicode)) {
						writer.WriteLine("Windows Registry Editor Version 5.00");
						writer.WriteLine();
						writer.WriteLine(@"[HKEY_LOCAL_MACHINE\SOFTWARE\Melbenex]");
						writer.WriteLine("\"Workspace\"=\"" + escapedPath + "\"");
						writer.WriteLine();
						writer.Flush();
					}
					Process process = null;
					try {
						// Win32Exception also covers the user declining the elevation prompt. A
						// non-zero exit code becomes a configuration error.
						process = Process.Start(startInfo); // May throw Win32Exception.
						if (process != null)
							using (process) {
								process.WaitForExit();
								if (process.ExitCode != 0) {
									throw new ConfigurationErrorsException("Could not change registry.");
								}
							}
					}
					catch (Win32Exception ex) {
						throw new ConfigurationErrorsException("Could not change registry.", ex);
					}
				}
				finally {
					// Removes the temp file even after a failed or declined import.
					File.Delete(filename);
				}
			}
			catch (IOException ex) {
				// File and permission errors are wrapped as ConfigurationErrorsException, the only
				// type SetPropertyValues catches.
				throw new ConfigurationErrorsException("Could not change registry.", ex);
			}
			catch (NotSupportedException ex) {
				throw new ConfigurationErrorsException("Could not change registry.", ex);
			}
			catch (UnauthorizedAccessException ex) {
				throw new ConfigurationErrorsException("Could not change registry.", ex);
			}
			catch (SecurityException ex) {
				throw new ConfigurationErrorsException("Could not change registry.", ex);
			}
		}
		#endregion methods
	}

	internal struct StoredSetting {
		internal System.Configuration.SettingsSerializeAs SerializeAs;
		internal System.Xml.XmlNode Value;
		internal StoredSetting(System.Configuration.SettingsSerializeAs serializeAs, System.Xml.XmlNode value) {
			this.SerializeAs = serializeAs;
			this.Value = value;
		}
	}
}

/*
 * Records a workspace's SDK version and Tama compiler version. Current derives both from the
 * running assembly and the registry. Read parses them from version.properties in the workspace
 * settings directory. Write stores them there as an MSBuild-style Project/PropertyGroup document.
 * Equality compares both versions, and a missing value is held as EmptyVersion.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Melbenex.Diagnostics;
using Melbenex.Configuration.WorkspaceConfiguration;
using Microsoft.Win32;
using System.Security;
using System.Xml;
using System.Xml.Serialization;

namespace Melbenex.Configuration {

	/// <summary>
	/// Version of a workspace.
	/// </summary>
	[DebuggerDisplay("TAM SDK {TamVersion}, Tamac {TamacVersion}")]
	public class WorkspaceVersion : IEquatable<WorkspaceVersion> {

		internal static WorkspaceVersion Current {
			get {
				var assembly = typeof(WorkspaceVersion).Assembly;
				var fileVersionAttributes = assembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
				Version tamVersion;
				if (fileVersionAttributes.Length == 0) {
					tamVersion = assembly.GetName().Version;
					// Debug version for SharedAssemblyInfo.cs is 0.0.0.0.
					// Production version is something else (3.0.9.2).
					if (tamVersion == DebugVersion)
						tamVersion = EmptyVersion;
				} else {
					tamVersion = new Version(((AssemblyFileVersionAttribute)fileVersionAttributes[0]).Version);
				}
				// A missing key or value becomes an empty string, so the stored field tells
				// "looked up, none found" (empty) apart from "never looked up" (null).
				var tamacDirectory = GetTamacDirectoryFromRegistry(tamVersion) ?? string.Empty;
				Version tamacVersion;
				if (tamacDirectory.Length > 0) {
					var splitted = tamacDirectory.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
					// Only a directory made of separators leaves no segments here.
					if (splitted.Length == 0) {
						Log.Complain($"Irregular Tama compiler directory {tamacDirectory} in registry.");
						tamacVersion = EmptyVersion;
					} else if (!Version4.TryParse(splitted[splitted.Length - 1], out tamacVersion)) {
						Log.Complain($"Irregular Tama compiler directory {tamacDirectory} in registry.");
					}
				} else {
					tamacVersion = EmptyVersion;
				}
				return new WorkspaceVersion {
					TamVersion = tamVersion,
					TamacVersion = tamacVersion,
					tamacDirectory = tamacDirectory,
				};
			}
		}

		/// <summary>
		/// True when the registry key for TamVersion exists under HKLM; the key is only opened,
		/// never read.
		/// </summary>
		internal bool IsInstalled {
			get {
				using (var key = Registry.LocalMachine.OpenSubKey(@"Software\Melbenex\TAM SDK\" + TamVersion)) {
					return key != null;
				}
			}
		}

		const string VersionFileName = "version.properties";
		const string TamVersionPropertyName = "TamSdkVersion";
		const string TamacVersionPropertyName = "TamacVersion";
		string tamacDirectory;
		WorkspaceVersion() { }

		[XmlIgnore]
		public Version TamVersion { get; private set; }
		[XmlIgnore]
		public Version TamacVersion { get; private set; }

		/// <summary>
		/// Instances from Read leave tamacDirectory null and query the registry on each call; an
		/// empty value means none was found and is returned as null.
		/// </summary>
		public string TamaCompilerDirectory {
			get {
				if (tamacDirectory == null)
					return GetTamacDirectoryFromRegistry(TamVersion);
				if (tamacDirectory.Length == 0)
					return null;
				return tamacDirectory;
			}
		}

		static string GetTamacDirectoryFromRegistry(Version tamVersion) {
			using (var key = Registry.LocalMachine.OpenSubKey(@"Software\Melbenex\TAM SDK\" + tamVersion)) {
				return key == null ? null : (string)key.GetValue("TamacInstallationDirectory");
			}
		}

		/// <summary>
		/// Returns null when no version file exists. Both versions start as EmptyVersion, so a
		/// missing or unparsable element keeps that value.
		/// </summary>
		internal static WorkspaceVersion Read(Workspace workspace)
		{
			var versionFile = Path.Combine(workspace.SettingsPath, VersionFileName);
			if (File.Exists(versionFile))
			{
				var version = new WorkspaceVersion
				{
					TamVersion = EmptyVersion,
					TamacVersion = EmptyVersion,
				};
				using (var reader = XmlReader.Create(versionFile))
				{
					try
					{
						while (reader.Read())
						{
							// Elements are matched by name at any depth; the Project and
							// PropertyGroup wrappers are not checked.
							if (reader.IsStartElement())
							{
								if (reader.Name == TamVersionPropertyName)
								{
									if (Version4.TryParse(reader.ReadString(), out var versionProperty))
										version.TamVersion = versionProperty;
								}
								else if (reader.Name == TamacVersionPropertyName)
								{
									if (Version4.TryParse(reader.ReadString(), out var versionProperty))
										version.TamacVersion = versionProperty;
								}
							}
						}
					}
					catch (XmlException exception)
					{
						// Malformed XML is logged, and the versions parsed before the error are
						// still returned.
						Log.Complain($"Failed to read workspace version from {versionFile}.", exception);
					}
				}
				return version;
			}
			return null;
		}

		/// <summary>
		/// Creates the settings directory when needed. Directory and file failures are rethrown as
		/// IOException that names the workspace path.
		/// </summary>
		internal void Write(Workspace workspace) {
			var settingsPath = workspace.SettingsPath;
			if (!Directory.Exists(settingsPath)) {
				try {
					Directory.CreateDirectory(settingsPath);
				}
				catch (IOException exception) {
					throw new IOException($"Failed to set version of workspace at {workspace.WorkspacePath}.", exception);
				}
				catch (UnauthorizedAccessException exception) {
					throw new IOException($"Failed to set version of workspace at {workspace.WorkspacePath}.", exception);
				}
			}
			var versionFile = Path.Combine(settingsPath, VersionFileName);
			// The MSBuild namespace makes the file an MSBuild project document.
			var defaultNamespaceUri = "http://schemas.microsoft.com/developer/msbuild/2003";
			XmlWriter writer;
			try {
				writer = XmlWriter.Create(versionFile, new XmlWriterSettings {
					Indent = true,
				});
			}
			catch (IOException exception) {
				throw new IOException($"Failed to set version of workspace at {workspace.WorkspacePath}.", exception);
			}
			catch (UnauthorizedAccessException exception) {
				throw new IOException($"Failed to set version of workspace at {workspace.WorkspacePath}.", exception);
			}
			using (writer) {
				// A fresh writer has no prefix bound for this URI, so Project is written with it
				// as the default namespace.
				var defaultPrefix = writer.LookupPrefix(defaultNamespaceUri);
				writer.WriteStartElement(defaultPrefix, "Project", defaultNamespaceUri);
				writer.WriteStartElement("PropertyGroup");
				// A null version is skipped; Read then leaves that value as EmptyVersion.
				if (TamVersion != null) {
					writer.WriteStartElement(TamVersionPropertyName);
					writer.WriteString(TamVersion.ToString());
					writer.WriteEndElement();
				}
				if (TamacVersion != null) {
					writer.WriteStartElement(TamacVersionPropertyName);
					writer.WriteString(TamacVersion.ToString());
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Null on the left returns true only when the right side is also null; otherwise Equals
		/// decides.
		/// </summary>
		public static bool operator ==(WorkspaceVersion version1, WorkspaceVersion version2) {
			if (version1 is null)
				return version2 is null;
			return version1.Equals(version2);
		}

		public static bool operator !=(WorkspaceVersion version1, WorkspaceVersion version2) => !(version1 == version2);

		public bool Equals(WorkspaceVersion other) {
			// This goes through operator ==, which checks `is null` first, so the null test cannot
			// recurse without end.
			if (other == null)
				return false;
			// Version's == compares by value, and two null versions compare equal.
			return TamVersion == other.TamVersion && TamacVersion == other.TamacVersion;
		}

		public override bool Equals(object obj) {
			var version = obj as WorkspaceVersion;
			if (version == null)
				return false;
			return Equals(version);
		}
		/// <summary>
		/// Hashes only TamVersion; equal instances share it, so the hash stays consistent with
		/// Equals.
		/// </summary>
		public override int GetHashCode() => TamVersion?.GetHashCode() ?? 0;

		// Version that indicates that the version is annotated in its TAM SDK version. 
		static readonly Version EmptyVersion = new Version();

		// Version of library as produced outside of CI
		static readonly Version DebugVersion = new Version(0, 0, 0, 0);
	}
}

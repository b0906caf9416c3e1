// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Cci.Cecil;

namespace Microsoft.Cci.MetadataReader {
	/// <summary>
	/// A host that reads assemblies from files with Mono.Cecil. References are resolved by simple name
	/// (after <see cref="UnifyAssembly"/>): first among the loaded units, then from the identity's location,
	/// then beside the loaded units, then in the runtime's own directory.
	/// </summary>
	public abstract class MetadataReaderHost : IMetadataHost {
		readonly NameTable nameTable = new NameTable();
		readonly List<CecilAssembly> units = new List<CecilAssembly>();
		readonly List<string> probeDirectories = new List<string>();
		IPlatformType platformType;
		AssemblyIdentity coreAssemblyIdentity;

		/// <summary>
		/// Initializes a new instance of the <see cref="MetadataReaderHost"/> class.
		/// </summary>
		protected MetadataReaderHost() {
			Resolver = new HostAssemblyResolver(this);
			Model = new CecilModel(this);
		}

		internal HostAssemblyResolver Resolver { get; }

		internal CecilModel Model { get; }

		/// <inheritdoc/>
		public INameTable NameTable => nameTable;

		/// <inheritdoc/>
		public IPlatformType PlatformType => platformType ?? (platformType = GetPlatformType());

		/// <summary>
		/// Creates the platform types of this host; called once.
		/// </summary>
		protected virtual IPlatformType GetPlatformType() => new PlatformType(this);

		/// <inheritdoc/>
		public IEnumerable<IUnit> LoadedUnits {
			get {
				lock (units) {
					return units.ToArray();
				}
			}
		}

		/// <summary>
		/// The core library the loaded units refer to (mscorlib), read from the runtime's directory unless
		/// a copy lies beside the units.
		/// </summary>
		public AssemblyIdentity CoreAssemblySymbolicIdentity {
			get {
				if (coreAssemblyIdentity == null) {
					var runtimeCore = typeof(object).Assembly;
					var runtimeName = runtimeCore.GetName();
					coreAssemblyIdentity = new AssemblyIdentity(nameTable.GetNameFor(runtimeName.Name), string.Empty, runtimeName.Version,
						runtimeName.GetPublicKeyToken(), runtimeCore.Location);
				}
				return coreAssemblyIdentity;
			}
		}

		/// <summary>
		/// Reads the assembly in the file and adds it to the loaded units. Returns <see cref="Dummy.Unit"/>
		/// when the file is missing or is not an assembly.
		/// </summary>
		public IUnit LoadUnitFrom(string location) {
			if (string.IsNullOrEmpty(location)) {
				return Dummy.Unit;
			}
			return (IUnit)Load(location) ?? Dummy.Unit;
		}

		/// <inheritdoc/>
		public IUnit LoadUnit(AssemblyIdentity unitIdentity) {
			if (unitIdentity == null) {
				throw new ArgumentNullException(nameof(unitIdentity));
			}
			return (IUnit)ResolveAssembly(unitIdentity) ?? Dummy.Unit;
		}

		/// <summary>
		/// Maps a referenced identity to the identity to load; this host keeps it as it is.
		/// </summary>
		public virtual AssemblyIdentity UnifyAssembly(AssemblyIdentity assemblyIdentity) => assemblyIdentity;

		/// <summary>
		/// Raised for every error report.
		/// </summary>
		public event EventHandler<ErrorEventArgs> Errors;

		/// <inheritdoc/>
		public void ReportError(IErrorMessage error) {
			if (error == null) {
				throw new ArgumentNullException(nameof(error));
			}
			ReportErrors(new ErrorEventArgs(error.ErrorReporter, error.Location, new[] { error }));
		}

		/// <summary>
		/// Passes a report to the handlers of <see cref="Errors"/>.
		/// </summary>
		public virtual void ReportErrors(ErrorEventArgs errorEventArguments) {
			SynchronousReportErrors(errorEventArguments);
		}

		/// <summary>
		/// Calls the handlers of <see cref="Errors"/> before returning.
		/// </summary>
		public void SynchronousReportErrors(ErrorEventArgs errorEventArguments) {
			Errors?.Invoke(this, errorEventArguments);
		}

		/// <summary>
		/// Releases the assemblies read.
		/// </summary>
		public virtual void Dispose() {
			lock (units) {
				foreach (var unit in units) {
					unit.Module.Dispose();
				}
				units.Clear();
			}
		}

		internal IName GetName(string value) => nameTable.GetNameFor(value);

		/// <summary>
		/// Finds or loads the assembly for a referenced identity; null when it cannot be found.
		/// </summary>
		internal CecilAssembly ResolveAssembly(AssemblyIdentity referenced) {
			var identity = UnifyAssembly(referenced) ?? referenced;
			var name = identity.Name.Value;
			lock (units) {
				var loaded = units.FirstOrDefault(u => string.Equals(u.Name.Value, name, StringComparison.OrdinalIgnoreCase));
				if (loaded != null) {
					return loaded;
				}
			}
			if (identity.Location.Length > 0 && File.Exists(identity.Location)) {
				return Load(identity.Location);
			}
			if (string.Equals(name, CoreAssemblySymbolicIdentity.Name.Value, StringComparison.OrdinalIgnoreCase)) {
				return Load(CoreAssemblySymbolicIdentity.Location);
			}
			string[] directories;
			lock (units) {
				directories = probeDirectories.ToArray();
			}
			var runtimeDirectory = RuntimeEnvironment.GetRuntimeDirectory();
			foreach (var directory in directories.Concat(new[] { runtimeDirectory, Path.Combine(runtimeDirectory, "Facades") })) {
				foreach (var extension in new[] { ".dll", ".exe" }) {
					var candidate = Path.Combine(directory, name + extension);
					if (File.Exists(candidate)) {
						return Load(candidate);
					}
				}
			}
			return null;
		}

		CecilAssembly Load(string location) {
			string fullPath;
			try {
				fullPath = Path.GetFullPath(location);
			} catch (Exception ex) when (ex is ArgumentException || ex is NotSupportedException || ex is PathTooLongException || ex is System.Security.SecurityException) {
				return null;
			}
			lock (units) {
				var loaded = units.FirstOrDefault(u => string.Equals(u.Location, fullPath, StringComparison.Ordinal));
				if (loaded != null) {
					return loaded;
				}
			}
			if (!File.Exists(fullPath)) {
				return null;
			}
			Mono.Cecil.ModuleDefinition module;
			try {
				// Read into memory, so the file is not held open and may be replaced or deleted.
				module = Mono.Cecil.ModuleDefinition.ReadModule(fullPath, new Mono.Cecil.ReaderParameters {
					AssemblyResolver = Resolver,
					ReadingMode = Mono.Cecil.ReadingMode.Deferred,
					InMemory = true,
					ReadSymbols = false,
				});
			} catch (Exception ex) when (ex is BadImageFormatException || ex is IOException || ex is UnauthorizedAccessException || ex is InvalidOperationException || ex is ArgumentException) {
				return null;
			}
			if (module.Assembly == null) {
				// A module without a manifest cannot stand as an assembly.
				module.Dispose();
				return null;
			}
			var assembly = new CecilAssembly(this, module, fullPath);
			lock (units) {
				// Another thread may have loaded the same file meanwhile.
				var loaded = units.FirstOrDefault(u => string.Equals(u.Location, fullPath, StringComparison.Ordinal));
				if (loaded != null) {
					module.Dispose();
					return loaded;
				}
				units.Add(assembly);
				var directory = Path.GetDirectoryName(fullPath);
				if (!probeDirectories.Contains(directory)) {
					probeDirectories.Add(directory);
				}
			}
			return assembly;
		}
	}

	/// <summary>
	/// Reads assemblies in PE files.
	/// </summary>
	public static class PeReader {
		/// <summary>
		/// The host to read assemblies with when no other is given.
		/// </summary>
		public class DefaultHost : MetadataReaderHost {
			/// <summary>
			/// Initializes a new instance of the <see cref="DefaultHost"/> class.
			/// </summary>
			public DefaultHost() {
			}
		}
	}
}

using System;
using System.Collections.Generic;
using Melbenex.IO;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Melbenex.Tam.Modules
{
	/// <summary>
	/// This class is responsible for loading "Trias Ante Machinas" and expose them publically.
	/// <para>Access to the class is done through a singleton pattern.</para>
	/// </summary>
	public sealed class ModuleManager
	{
		#region instance management
		private ModuleManager() { }

		/// <summary>
		/// Method to get the static reference to the ModuleManager. Only one instance of the
		/// ModuleManager exists throughout the application. So every assembly has only one instance.
		/// </summary>
		/// <returns>Returns the only instance of the ModuleManager.</returns>
		public static ModuleManager Instance
		{
			get
			{
				// The lock makes the null check and the creation one step, so two threads asking
				// at once still get the same single instance.
				lock (_mutex)
				{
					if (_instance == null)
						_instance = new ModuleManager();
					return _instance;
				}
			}
		}
		/// <summary>
		/// Deletes all loadedInfos about assemblies and modules. For further
		/// use, the applications should call Refresh()
		/// </summary>
		public void Clear()
		{
			// Both maps are emptied together. An assembly name left in _assemblyPaths would make
			// Refresh skip that file, so its module would never be rebuilt.
			_modules.Clear();
			_assemblyPaths.Clear();
		}
		#endregion instance management

		#region variables
		static ModuleManager _instance;
		static readonly object _mutex = new object();

		readonly SortedList<string, TamModuleInfo> _modules = new SortedList<string, TamModuleInfo>();
		readonly Dictionary<AssemblyName, Assembly> _assemblyPaths = new Dictionary<AssemblyName, Assembly>();
		#endregion variables

		#region properties
		/// <summary>
		/// Returns the module directory.
		/// </summary>
		/// <returns>The module directory.</returns>
		public static string ModulePath
		{
			get
			{
				// The "ModulePath" app setting wins, with "<ApplicationData>" replaced by
				// Global.ApplicationData. Without the setting, the path falls back to the Modules
				// folder under Global.SystemFolder.
				return System.Configuration.ConfigurationManager.AppSettings["ModulePath"]
					?.Replace("<ApplicationData>", Global.ApplicationData)
					?? Path.Combine(Global.SystemFolder, "Modules");
			}
		}

		/// <summary>
		/// Get's all loaded module infos in the ModuleManager.
		/// </summary>
		public IEnumerable<TamModuleInfo> Modules { get { return _modules.Values; } }
		#endregion properties

		#region methods
		/// <summary>
		/// Errors are collected, not thrown. An empty list means the assembly was loaded and any
		/// module info it defines recorded. A fatal exception still escapes.
		/// </summary>
		internal IList<Exception> Load(AssemblyName assemblyName)
		{
			var results = new List<Exception>();
			try
			{
				// An assembly already present in the AppDomain is reused, so the same identity is
				// not loaded a second time. Only otherwise is it loaded for execution (reference =
				// false).
				_assemblyPaths[assemblyName] = AppDomain.CurrentDomain.GetAssemblies()
					.FirstOrDefault(a => AssemblyName.ReferenceMatchesDefinition(assemblyName, a.GetName()))
					?? loadAndReferenceProtected(assemblyName, false);
				var moduleInfo = new TamModuleInfo(_assemblyPaths[assemblyName]);
				string path = moduleInfo.TamModuleInfoBaseType?.FullName;
				// Modules are keyed by the full name of their base type. The first assembly seen
				// for a key keeps it, and later ones with the same key are ignored.
				if (path != null && !_modules.ContainsKey(path))
				{
					_modules[path] = moduleInfo;
					// After adding, other entries that Equal the new info are removed, so one
					// module stays under a single key. The ToList copies the keys first because
					// the list cannot be changed while it is being enumerated.
					_modules.Where(m => !ReferenceEquals(m.Value, moduleInfo) && m.Value.Equals(moduleInfo))
						.Select(m => m.Key).ToList().ForEach(p => _modules.Remove(p));
				}
				return results;
			}
			catch (Exception exception) when (!IsFatal(exception))
			{
				results.Add(exception);
				return results;
			}
		}

		internal IEnumerable<TamModuleInfo> GetCompatibleModules(ITamDevice tamDevice)
		{
			return Modules.Where(info => info.ContainedInAutomationDevice(tamDevice));
		}

		/// <summary>
		/// Reloads all infos about all application paths and assemblies.
		/// </summary>
		public IList<Exception> Refresh()
		{
			var results = new List<Exception>();
			// ModulePath is scanned before the system folder, so for equal assembly names the copy
			// in the module directory is loaded first.
			var directories = new[] { ModulePath, Global.SystemFolder };

			// Check module directories.
			foreach (var directory in directories)
				foreach (string file in Directory.GetFiles(directory, "*.melbenex.module.dll"))
					try
					{
						AssemblyName assemblyName = AssemblyName.GetAssemblyName(file);
						// Assembly names already recorded are skipped, which makes repeated
						// Refresh calls cheap and keeps an assembly from loading twice.
						if (_assemblyPaths.ContainsKey(assemblyName)) continue;
						foreach (var exception in Load(assemblyName)) results.Add(exception);
					}
					catch (Exception exception) when (!IsFatal(exception)) { }

			// Any Melbenex.Tam.*.dll in the system folder is only loaded for reflection (reference
			// = true), to look for a module base type without running its code.
			foreach (string file in Directory.GetFiles(Global.SystemFolder, "Melbenex.Tam.*.dll"))
				try
				{
					var assemblyName = AssemblyName.GetAssemblyName(file);
					if (_assemblyPaths.ContainsKey(assemblyName)) continue;

					try
					{
						// The assembly is recorded before inspection, so a later Refresh skips it
						// even when it defines no module.
						_assemblyPaths[assemblyName] = loadAndReferenceProtected(assemblyName, true);

						var info = new TamModuleInfo(_assemblyPaths[assemblyName]);
						if (info.TamModuleInfoBaseType != null)
						{
							var path = info.TamModuleInfoBaseType.FullName;
							var moduleinfo = new TamModuleInfo(_assemblyPaths[assemblyName]);
							if (!_modules.ContainsKey(path)) _modules[path] = moduleinfo;
							// Other recorded assemblies that Equal this one are dropped from
							// _assemblyPaths, leaving one name per assembly. Keys are gathered
							// first so the dictionary is not changed while it is being enumerated.
							var list = _assemblyPaths.Where(x =>
								x.Value != _assemblyPaths[assemblyName] &&
								_assemblyPaths[assemblyName].Equals(x.Value)).Select(x => x.Key).ToList();
							list.ForEach(name => _assemblyPaths.Remove(name));
						}
					}
					catch (FileLoadException)
					{
						//this assembly can't be loaded (may be a native assembly)
					}
					catch (BadImageFormatException)
					{
						//not to handle
					}
				}
				catch (Exception exception) when (!IsFatal(exception)) { }

			return results;
		}

		/// <summary>
		/// Loads an assembly.
		/// </summary>
		/// <param name="assemblyName">The name of the assembly to load.</param>
		/// <param name="reference">Indicates whether the assembly shall be loaded into the reflection-only context.</param>
		/// <returns>Returns the loaded assembly.</returns>
		Assembly loadAndReferenceProtected(AssemblyName assemblyName, bool reference)
		{
			try
			{
				if (reference)
				{
					var assembly = Assembly.ReflectionOnlyLoad(assemblyName.FullName);
					return assembly;
				}
				else
					return Assembly.Load(assemblyName);
			}
			catch (ArgumentException)
			{
				// Argument problems from the load call come out as InvalidOperationException,
				// which IsFatal does not treat as fatal, so the callers collect or skip it.
				throw new InvalidOperationException();
			}
			catch (AppDomainUnloadedException)
			{
				// The operation is attempted on an unloaded application domain.
				throw;
			}
			catch (BadImageFormatException)
			{
				// fileName is not a valid assembly.
				throw;
			}
		}

		/// <summary>
		/// Returns all modules which can be applied onto the ready to use automationDevice. If
		/// you want to busy-mode devices, like the bootloader, use GetCompatibleModules() instead.
		/// </summary>
		/// <param name="tamDevice">The device which should be probed.</param>
		/// <returns>All matched modules.</returns>
		public IEnumerable<TamModuleInfo> GetApplicableModules(ITamDevice tamDevice)
		{
			IEnumerable<TamModuleInfo> moduleInfos = null;

			// A null device gives a null result, not an empty sequence. Callers must check for
			// null.
			if (tamDevice != null)
			{
				moduleInfos = this.GetCompatibleModules(tamDevice);

				foreach (var info in moduleInfos)
				{
					// Every compatible module must provide a component type that the device's
					// ModuleType accepts. One mismatch aborts the whole query.
					if (!tamDevice.ModuleType.IsAssignableFrom(info.ModuleComponentInfo.ModuleComponentType))
					{
						throw new ApplicationException(@"There exists a module available for the device 'tamDevice' but
							the module type does not match the modules ModuleComponentType.");
					}
				}
			}

			// The sequence comes from a lazy Where over the live module list, so enumerating it
			// later reflects any Refresh or Clear made since then.
			return moduleInfos;
		}

		/// <summary>
		/// Method to filter for fatal reflection exceptions.
		/// </summary>
		/// <param name="ex">The exception to check for fatality.</param>
		/// <returns>True if the exception was fatal, false otherwise</returns>
		internal static bool IsFatal(Exception ex)
		{
			// Only these exception types count as fatal and are let through the catch filters.
			// Every other exception is collected or swallowed by the loaders.
			switch (ex)
			{
				case NullReferenceException _:
				case StackOverflowException _:
				case OutOfMemoryException _:
				case ThreadAbortException _:
				case IndexOutOfRangeException _:
				case AccessViolationException _:
					return true;
				default:
					return false;
			}

		}
		#endregion methods
	}
}

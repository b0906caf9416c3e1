using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using Melbenex.Properties;

namespace Melbenex.Tam.Modules
{
	/// <summary>
	/// Provides a singleton instance of the ModuleManager.
	/// </summary>
	public sealed class ModuleManager
	{
		/// <summary>
		/// Lazy&lt;T&gt; with default thread safety creates the single instance once, even under
		/// concurrent first access.
		/// </summary>
		private static readonly Lazy<ModuleManager> InstanceLazy = new Lazy<ModuleManager>(Create);

		/// <summary>
		/// Keyed by the module component type's full name, so a later module with the same
		/// component type replaces the earlier entry and enumeration is in name order.
		/// </summary>
		readonly SortedList<string, TamModuleInfo> _moduleInfos = new SortedList<string, TamModuleInfo>();

		private ModuleManager()
		{
		}

		private static ModuleManager Create()
			=> new ModuleManager();

		/// <summary>
		/// Gets the singleton instance of <see cref="ModuleManager"/>.
		/// </summary>
		public static ModuleManager Instance => InstanceLazy.Value;

		/// <summary>
		/// Gets the module path as configured in the application settings.
		/// </summary>
		/// <value>
		/// The module path.
		/// </value>
		public static string ModulePath => Settings.Instance.ModulePath;

		/// <summary>
		/// A null assembly or one without exactly one catalog attribute yields no errors and
		/// registers nothing.
		/// </summary>
		IList<Exception> Load(Assembly assembly)
		{
			var errors = new List<Exception>();
			bool isCatalog;
			try
			{
				isCatalog = assembly != null &&
							assembly.GetCustomAttributes(typeof(TamModuleCatalogAttribute), false).Length == 1;
			}
			catch (FileLoadException ex)
			{
				isCatalog = false;
				// Any FileLoadException makes the assembly count as a non-catalog, so its types
				// are not scanned.
				errors.Add(new TamException($"The assembly {assembly.FullName} " +
											$"at {assembly.GetLocation()} was probably not built against the " +
											"actual version of this software.",
											   ex));
			}

			if (isCatalog)
			{
				Type[] types = null;
				try
				{
					types = assembly.GetExportedTypes();
				}
				catch (FileLoadException ex)
				{
					errors.Add(new TamException($"The assembly {assembly.FullName} " +
												$"at {assembly.GetLocation()} was probably not built against the " +
												"actual version of this software.",
												   ex));
					types = Array.Empty<Type>();
				}
				catch (FileNotFoundException ex)
				{
					errors.Add(new TamException(
						$"The assembly {assembly.FullName} at {assembly.GetLocation()} " +
						"probably depends on another assembly that is missing.", ex));
					types = Array.Empty<Type>();
				}
				catch (ReflectionTypeLoadException ex)
				{
					// Loader exceptions with the same message are reported once, because one
					// missing dependency often fails many types.
					var exceptions = new List<Exception>(ex.LoaderExceptions.Length);
					foreach (var loaderException in ex.LoaderExceptions)
					{
						var isDuplicate = false;
						foreach (var exception in exceptions)
						{
							// Compares against the inner exception, which is the original loader
							// exception wrapped below.
							if (exception.InnerException.Message == loaderException.Message)
							{
								isDuplicate = true;
								break;
							}
						}
						if (!isDuplicate)
						{
							exceptions.Add(new TamException($"The assembly {assembly.FullName} " +
															$"at {assembly.GetLocation()} " +
															"was probably not built against the actual version " +
															"of this software.", loaderException));
						}
					}
					errors.AddRange(exceptions);
					types = Array.Empty<Type>();
				}

				foreach (Type type in types)
					if (type.IsSubclassOf(typeof(TamModule)))
					{
						// Round-trips the type by name; a null result means the assembly is not
						// reachable by normal binding, so its modules are skipped.
						if (Type.GetType(type.AssemblyQualifiedName) == null)
						{
							errors.Add(new ArgumentException(
								$"The assembly {assembly.FullName} at {assembly.GetLocation()} " +
								"was loaded in the LoadFrom context which is not supported by the module manager. " +
								"Try to move the assembly into a directory in the probing path", nameof(assembly)));
						}
						else
						{
							try
							{
								var info = TamModuleInfo.GetInstance(type);

								// If there was a module type with the same component type before, it is simply overwritten.
								_moduleInfos[info.ModuleComponentType.FullName] = info;
								// Add null for success values, so that number of module assemblies matches number of exceptions.
								errors.Add(null);
							}
							catch (ArgumentException ex)
							{
								errors.Add(ex);
							}
						}
					}
			}

			return errors;
		}

		internal IList<Exception> Load(AssemblyName assemblyName)
		{
			Assembly assembly = null;
			IList<Exception> errors = null;
			try
			{
				// Load failures from the listed exception types are returned as the only error;
				// other exception types propagate.
				assembly = Assembly.Load(assemblyName);
			}
			catch (Exception ex) when (ex is ArgumentException ||
										ex is FileNotFoundException ||
										ex is FileLoadException ||
										ex is BadImageFormatException ||
										ex is SecurityException)
			{
				errors = new[] { ex };
			}

			if (errors == null)
				errors = Load(assembly);

			return errors;
		}

		internal IEnumerable<TamModuleInfo> GetCompatibleModules(ITamDevice tamDevice)
		{
			foreach (var module in Modules)
				if (module.IsCompatibleWith(tamDevice))
					yield return module;
		}

		/// <summary>
		/// Loads module assemblies and registers all TAM module types contained in the TAM module catalog.
		/// </summary>
		/// <returns>
		/// The errors that occurred while loading the module assemblies.
		/// </returns>
		public IList<Exception> Refresh()
		{
			static bool notNull(Exception ex) => ex != null;
			// Settings may list several entries separated by ';' (the default's separator) or the
			// platform path separator; empty entries resolve to the base directory itself.
			var modulePaths = ModulePath.Split(new[] { ';', Path.PathSeparator }, StringSplitOptions.None);

			var errors = new List<Exception>();
			foreach (var modulePath in modulePaths)
			{
				string path;
				try
				{
					// Absolute paths are refused; every entry must resolve below the application
					// base directory.
					if (Path.IsPathRooted(modulePath))
					{
						Melbenex.Diagnostics.Log.Warn("Modules: Module Path {0} must be relative.", modulePath);
						continue;
					}
				}
				catch (ArgumentException ex)
				{
					Melbenex.Diagnostics.Log.Warn("Modules: Illegal module path {0}: {1}.", modulePath, ex.Message);
					continue;
				}

				path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, modulePath);

				// One AssemblyName is reused across files; only CodeBase changes per file.
				var assemblyName = new AssemblyName();
				if (Directory.Exists(path))
				{
					// Searches subfolders as well, so every DLL under the folder, including
					// non-module libraries, goes through Load.
					foreach (var filePath in Directory.GetFiles(path, "*.dll", SearchOption.AllDirectories))
					{
						assemblyName.CodeBase = filePath;
						errors.AddRange(Load(assemblyName).Where(notNull));
					}
				}
				else if (File.Exists(path))
				{
					assemblyName.CodeBase = path;
					errors.AddRange(Load(assemblyName).Where(notNull));
				}
				else if (modulePath.EndsWith(".dll", StringComparison.Ordinal))
				{
					// Strips the 4-character ".dll" suffix: "Foo.dll" becomes "Foo". The match is
					// case-sensitive, so ".DLL" is not handled here.
					assemblyName.Name = modulePath.Substring(0, modulePath.Length - 4);

					// This fallback only uses an assembly already loaded in the domain; a name
					// with no loaded match is skipped silently with no error.
					var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName.Name);
					if (assembly != null)
						errors.AddRange(Load(assembly).Where(notNull));
				}
			}
			return errors;
		}

		/// <summary>
		/// Returns a directory with all TAM module types that declare a host-side implementation and are applicable
		/// to the given TAM device.
		/// </summary>
		/// <param name="tamDevice">The TAM device. May not be <see langword="null"/>.</param>
		public IEnumerable<TamModuleInfo> GetApplicableModules(ITamDevice tamDevice)
		{
			if (tamDevice == null)
				throw new ArgumentNullException(nameof(tamDevice));

			var result = new List<TamModuleInfo>();

			foreach (var module in Modules)
				if (module.IsApplicableTo(tamDevice))
					result.Add(module);

			return result;
		}

		/// <summary>
		/// Gets an enumerable collection of all <see cref="TamModuleInfo"/> instances in this <see cref="ModuleManager"/>.
		/// </summary>
		/// <value>
		/// <see cref="IEnumerable{T}"/> with all registered module types.
		/// </value>
		public IEnumerable<TamModuleInfo> Modules => _moduleInfos.Values;

		/// <summary>
		/// Clears the collection.
		/// </summary>
		public void Clear()
		{
			// Only the registry is cleared; loaded assemblies stay in the application domain, and
			// Refresh registers their modules again.
			_moduleInfos.Clear();
		}
	}
}

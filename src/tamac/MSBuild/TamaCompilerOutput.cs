using System;
using System.IO;
using System.Linq;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using Melbenex.Tama.Compiler.Errors;

namespace Melbenex.Tama.Compiler.MSBuild {

	/// <summary>
	/// Retrieves the output files of the Tama compiler for an assembly.
	/// </summary>
	public class TamaCompilerOutput : Microsoft.Build.Utilities.Task {

		/// <summary>
		/// Compiler assembly path.
		/// </summary>
		[Required]
		public string Assembly { get; set; }

		/// <summary>
		/// Gets the Tama binaries produced for the assembly.
		/// </summary>
		[Output]
		public ITaskItem[] Assemblies { get; protected set; }

		/// <summary>
		/// Gets the assembler sources produced for the assembly.
		/// </summary>
		[Output]
		public ITaskItem[] AssemblerSources { get; protected set; }

		/// <summary>
		/// A warning or error is chosen by the message itself. The code is reported as reporter
		/// identifier plus literal code, with no file position.
		/// </summary>
		internal void LogError(ErrorCode code, params object[] arguments) {
			var message = ErrorMessage.Create(code, arguments);
			if(message.IsWarning)
				Log.LogWarning(null, message.ErrorReporterIdentifier + message.LiteralCode, null, null, 0, 0, 0, 0, message.Message);
			else
				Log.LogError(null, message.ErrorReporterIdentifier + message.LiteralCode, null, null, 0, 0, 0, 0, message.Message);
		}
		const string appDomainName = "reflector";

		/// <summary>
		/// Performs the build action of this task.
		/// </summary>
		public override bool Execute() {
			// The base directory is the assembly's folder, so its dependencies resolve from beside
			// it in the separate domain.
			var appDomainSetup = new AppDomainSetup {
				// Set the base directory where the domain should look for assemblies.
				ApplicationBase = System.IO.Path.GetDirectoryName(Assembly),
			};

			// Create a new domain.
			var domain = AppDomain.CreateDomain(
				appDomainName, // Specify the domain name.
				// Use the current appDomain evidence for the new appDomain.
				null,
				appDomainSetup
				);
			try {
				// The retriever is created inside the separate domain, so the inspected assembly
				// is loaded there and released when the domain is unloaded.
				var proxy = (TamaCompilerOutputRetriever)domain.CreateInstanceFromAndUnwrap(
					typeof(TamaCompilerOutputRetriever).Assembly.CodeBase,
					typeof(TamaCompilerOutputRetriever).FullName,
					false,
					System.Reflection.BindingFlags.Default,
					null,
					new object[] { Assembly },
					null,
					null);
				// Both arrays are taken before the finally block unloads the domain.
				Assemblies = proxy.GetAssemblies().Select(assembly => new TaskItem(assembly)).ToArray();
				AssemblerSources = proxy.GetSources().Select(source => new TaskItem(source)).ToArray();
			} finally {
				// Unload the domain.
				AppDomain.Unload(domain);
			}
			return true;
		}
	}

	/// <summary>
	/// Serializable, so the proxy crosses the domain boundary by value and its path arrays can be
	/// read after the domain is unloaded.
	/// </summary>
	[Serializable]
	internal sealed class TamaCompilerOutputRetriever {
		// This constructor is executed in the remote application domain.
		public TamaCompilerOutputRetriever(string assemblyFile) {
			// When you execute an assembly reflect only, no types will be loaded, and no code will run. 
			// This is useful for reflection, as it runs much faster than reflection combined with code execution.

			AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += (s, e) => System.Reflection.Assembly.ReflectionOnlyLoad(e.Name);

			// Load the assembly (reflection only) based on the assemblyFile argument.
			var assembly = System.Reflection.Assembly.ReflectionOnlyLoadFrom(assemblyFile);
			// Types are matched by attribute type name, not type identity, because reflection-only
			// loads do not share types with the loaded Vmid5 assembly.
			var tamaAssemblyTypes = from type in assembly.GetTypes()
															where type != null
																&& (from data in type.GetCustomAttributesData()
																		where data.Constructor.DeclaringType.FullName == typeof(Vmid5.TamaAttribute).FullName
																		select data)
																		.Any()
															select type;
			var directory = Path.GetDirectoryName(assemblyFile);
			assemblies = tamaAssemblyTypes
				.Select(type => Path.Combine(directory, global::Melbenex.Tama.TamaProgram.GetBinaryFileName(type)))
				.ToArray();
			// Each assembler listing has the same path as its binary, with the extension replaced
			// by "asm".
			sources = assemblies
				.Select(binary => Path.ChangeExtension(binary, global::Melbenex.Tama.TamaProgram.IntermediateFileExtension))
				.ToArray();
		}

		readonly string[] assemblies;
		readonly string[] sources;

		public System.Collections.Generic.IEnumerable<string> GetAssemblies() {
			return assemblies;
		}

		public System.Collections.Generic.IEnumerable<string> GetSources() {
			return sources;
		}
	}
}

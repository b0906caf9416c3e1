// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Cci.Cecil;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace Microsoft.Cci {
	/// <summary>
	/// Maps IL locations to source locations and locals to their source names.
	/// </summary>
	public interface ISourceLocationProvider {
		/// <summary>
		/// The source spans of the locations that have one; source locations are passed through.
		/// </summary>
		IEnumerable<IPrimarySourceLocation> GetPrimarySourceLocationsFor(IEnumerable<ILocation> locations);

		/// <summary>
		/// The source name of the local; <paramref name="isCompilerGenerated"/> tells whether the
		/// compiler made it rather than the source.
		/// </summary>
		string GetSourceNameFor(ILocalDefinition localDefinition, out bool isCompilerGenerated);
	}

	/// <summary>
	/// Reads a symbol file: a portable PDB or a Windows PDB (through Mono.Cecil.Pdb). It serves the loaded
	/// assembly whose debug header matches the file.
	/// </summary>
	public sealed class PdbReader : ISourceLocationProvider, IDisposable {
		readonly byte[] symbols;
		readonly Dictionary<ModuleDefinition, ISymbolReader> readers = new Dictionary<ModuleDefinition, ISymbolReader>();
		readonly Dictionary<MethodDefinition, MethodDebugInformation> methods = new Dictionary<MethodDefinition, MethodDebugInformation>();
		readonly Dictionary<string, ISourceDocument> documents = new Dictionary<string, ISourceDocument>(StringComparer.Ordinal);
		readonly IMetadataHost host;

		/// <summary>
		/// Initializes a new instance of the <see cref="PdbReader"/> class. The stream is read at once.
		/// </summary>
		public PdbReader(Stream pdbStream, IMetadataHost host) {
			if (pdbStream == null) {
				throw new ArgumentNullException(nameof(pdbStream));
			}
			this.host = host ?? throw new ArgumentNullException(nameof(host));
			using (var copy = new MemoryStream()) {
				pdbStream.CopyTo(copy);
				symbols = copy.ToArray();
			}
		}

		ISymbolReader ReaderFor(ModuleDefinition module) {
			lock (readers) {
				ISymbolReader reader;
				if (!readers.TryGetValue(module, out reader)) {
					try {
						reader = new Mono.Cecil.Pdb.PdbReaderProvider().GetSymbolReader(module, new MemoryStream(symbols, false));
						if (!module.HasDebugHeader || !reader.ProcessDebugHeader(module.GetDebugHeader())) {
							// The file belongs to another assembly.
							reader.Dispose();
							reader = null;
						}
					} catch (Exception ex) when (ex is BadImageFormatException || ex is IOException || ex is InvalidOperationException || ex is NotSupportedException || ex is ArgumentException || ex is SymbolsNotMatchingException) {
						reader = null;
					}
					readers.Add(module, reader);
				}
				return reader;
			}
		}

		MethodDebugInformation InformationFor(MethodDefinition method) {
			var reader = ReaderFor(method.Module);
			if (reader == null) {
				return null;
			}
			lock (methods) {
				MethodDebugInformation information;
				if (!methods.TryGetValue(method, out information)) {
					try {
						information = reader.Read(method);
					} catch (Exception ex) when (ex is BadImageFormatException || ex is IOException || ex is InvalidOperationException || ex is ArgumentException || ex is IndexOutOfRangeException) {
						information = null;
					}
					methods.Add(method, information);
				}
				return information;
			}
		}

		/// <summary>
		/// An IL location maps to the nearest visible sequence point at or before its offset.
		/// </summary>
		public IEnumerable<IPrimarySourceLocation> GetPrimarySourceLocationsFor(IEnumerable<ILocation> locations) {
			var result = new List<IPrimarySourceLocation>();
			if (locations == null) {
				return result;
			}
			foreach (var location in locations) {
				if (location is IPrimarySourceLocation primary) {
					result.Add(primary);
					continue;
				}
				var il = location as IILLocation;
				var method = il?.MethodDefinition as MethodDefinitionWrapper;
				if (method == null) {
					continue;
				}
				var information = InformationFor(method.Definition);
				if (information == null || !information.HasSequencePoints) {
					continue;
				}
				var point = information.SequencePoints
					.Where(p => !p.IsHidden && p.Offset <= il.Offset)
					.OrderByDescending(p => p.Offset)
					.FirstOrDefault();
				if (point != null) {
					result.Add(new PrimarySourceLocation(DocumentFor(point.Document.Url), point.StartLine, point.StartColumn, point.EndLine, point.EndColumn));
				}
			}
			return result;
		}

		ISourceDocument DocumentFor(string url) {
			lock (documents) {
				ISourceDocument document;
				if (!documents.TryGetValue(url, out document)) {
					document = new PrimarySourceDocument(url, host.NameTable.GetNameFor(Path.GetFileName(url)));
					documents.Add(url, document);
				}
				return document;
			}
		}

		/// <summary>
		/// The name the symbol file gives the local; a local it does not name counts as compiler generated.
		/// </summary>
		public string GetSourceNameFor(ILocalDefinition localDefinition, out bool isCompilerGenerated) {
			if (localDefinition is LocalDefinitionWrapper local) {
				var information = InformationFor(local.Method.Definition);
				var variable = information?.Scope == null ? null : Variables(information.Scope).FirstOrDefault(v => v.Index == local.Index);
				if (variable != null) {
					isCompilerGenerated = variable.IsDebuggerHidden;
					return variable.Name;
				}
			}
			isCompilerGenerated = true;
			return localDefinition?.Name.Value ?? string.Empty;
		}

		static IEnumerable<VariableDebugInformation> Variables(ScopeDebugInformation scope) {
			var own = scope.HasVariables ? scope.Variables : Enumerable.Empty<VariableDebugInformation>();
			return scope.HasScopes ? own.Concat(scope.Scopes.SelectMany(Variables)) : own;
		}

		/// <summary>
		/// Releases the symbol readers.
		/// </summary>
		public void Dispose() {
			lock (readers) {
				foreach (var reader in readers.Values.Where(r => r != null)) {
					reader.Dispose();
				}
				readers.Clear();
			}
		}
	}

	/// <summary>
	/// Asks, for each location, the provider of the unit the location lies in.
	/// </summary>
	public sealed class AggregatingSourceLocationProvider : ISourceLocationProvider, IDisposable {
		readonly IDictionary<IUnit, ISourceLocationProvider> providers;

		/// <summary>
		/// Initializes a new instance of the <see cref="AggregatingSourceLocationProvider"/> class. A unit may map to null.
		/// </summary>
		public AggregatingSourceLocationProvider(IDictionary<IUnit, ISourceLocationProvider> unit2ProviderMap) {
			providers = unit2ProviderMap ?? throw new ArgumentNullException(nameof(unit2ProviderMap));
		}

		static IUnit UnitOf(IMethodDefinition method) => (method as MethodDefinitionWrapper)?.Assembly;

		ISourceLocationProvider ProviderFor(IUnit unit) {
			ISourceLocationProvider provider;
			return unit != null && providers.TryGetValue(unit, out provider) ? provider : null;
		}

		/// <inheritdoc/>
		public IEnumerable<IPrimarySourceLocation> GetPrimarySourceLocationsFor(IEnumerable<ILocation> locations) {
			var result = new List<IPrimarySourceLocation>();
			if (locations == null) {
				return result;
			}
			foreach (var location in locations) {
				if (location is IPrimarySourceLocation primary) {
					result.Add(primary);
				} else if (location is IILLocation il) {
					var provider = ProviderFor(UnitOf(il.MethodDefinition));
					if (provider != null) {
						result.AddRange(provider.GetPrimarySourceLocationsFor(new[] { location }));
					}
				}
			}
			return result;
		}

		/// <inheritdoc/>
		public string GetSourceNameFor(ILocalDefinition localDefinition, out bool isCompilerGenerated) {
			var provider = ProviderFor(UnitOf(localDefinition?.MethodDefinition));
			if (provider != null) {
				return provider.GetSourceNameFor(localDefinition, out isCompilerGenerated);
			}
			isCompilerGenerated = false;
			return localDefinition?.Name.Value ?? string.Empty;
		}

		/// <summary>
		/// Disposes the providers.
		/// </summary>
		public void Dispose() {
			foreach (var provider in providers.Values.OfType<IDisposable>()) {
				provider.Dispose();
			}
		}
	}
}

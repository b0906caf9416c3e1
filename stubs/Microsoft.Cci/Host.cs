// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Cci {
	/// <summary>
	/// The environment metadata is read in: it loads units, resolves references between them,
	/// keeps the name table and takes error reports.
	/// </summary>
	public interface IMetadataHost : IDisposable {
		/// <summary>
		/// The table all names of this host come from.
		/// </summary>
		INameTable NameTable { get; }

		/// <summary>
		/// References to the types the runtime treats specially.
		/// </summary>
		IPlatformType PlatformType { get; }

		/// <summary>
		/// The identity of the assembly that defines System.Object.
		/// </summary>
		AssemblyIdentity CoreAssemblySymbolicIdentity { get; }

		/// <summary>
		/// The units loaded so far, in load order.
		/// </summary>
		IEnumerable<IUnit> LoadedUnits { get; }

		/// <summary>
		/// Returns the unit with the identity (after unification), loading it if needed, or
		/// <see cref="Dummy.Unit"/> when it cannot be found.
		/// </summary>
		IUnit LoadUnit(AssemblyIdentity unitIdentity);

		/// <summary>
		/// Maps a referenced identity to the identity that is to be loaded for it.
		/// </summary>
		AssemblyIdentity UnifyAssembly(AssemblyIdentity assemblyIdentity);

		/// <summary>
		/// Reports an error to the handlers of the host.
		/// </summary>
		void ReportError(IErrorMessage error);
	}

	/// <summary>
	/// Names an assembly: simple name, culture, version, public key token, and the file it is or is to be read from.
	/// </summary>
	public sealed class AssemblyIdentity : IEquatable<AssemblyIdentity> {
		/// <summary>
		/// Initializes a new instance of the <see cref="AssemblyIdentity"/> class.
		/// </summary>
		/// <param name="name">The simple name.</param>
		/// <param name="culture">The culture, empty for neutral.</param>
		/// <param name="version">The version.</param>
		/// <param name="publicKeyToken">The public key token, empty when not strong named.</param>
		/// <param name="location">The path of the file, empty when not known.</param>
		public AssemblyIdentity(IName name, string culture, Version version, IEnumerable<byte> publicKeyToken, string location) {
			Name = name ?? throw new ArgumentNullException(nameof(name));
			Culture = culture ?? string.Empty;
			Version = version ?? new Version(0, 0, 0, 0);
			PublicKeyToken = (publicKeyToken ?? Enumerable.Empty<byte>()).ToArray();
			Location = location ?? string.Empty;
		}

		/// <summary>
		/// The simple name.
		/// </summary>
		public IName Name { get; }

		/// <summary>
		/// The culture, empty for neutral.
		/// </summary>
		public string Culture { get; }

		/// <summary>
		/// The version.
		/// </summary>
		public Version Version { get; }

		/// <summary>
		/// The public key token, empty when not strong named.
		/// </summary>
		public IEnumerable<byte> PublicKeyToken { get; }

		/// <summary>
		/// The path of the file, empty when not known.
		/// </summary>
		public string Location { get; }

		/// <summary>
		/// Identities are equal when name, culture, version and token are; the location does not count.
		/// </summary>
		public bool Equals(AssemblyIdentity other) {
			return other != null
				&& string.Equals(Name.Value, other.Name.Value, StringComparison.OrdinalIgnoreCase)
				&& string.Equals(Culture, other.Culture, StringComparison.OrdinalIgnoreCase)
				&& Version.Equals(other.Version)
				&& PublicKeyToken.SequenceEqual(other.PublicKeyToken);
		}

		/// <inheritdoc/>
		public override bool Equals(object obj) => Equals(obj as AssemblyIdentity);

		/// <inheritdoc/>
		public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Name.Value) ^ Version.GetHashCode();

		/// <inheritdoc/>
		public override string ToString() {
			var token = PublicKeyToken.Any() ? string.Concat(PublicKeyToken.Select(b => b.ToString("x2"))) : "null";
			return string.Format("{0}, Version={1}, Culture={2}, PublicKeyToken={3}", Name.Value, Version, Culture.Length == 0 ? "neutral" : Culture, token);
		}
	}

	/// <summary>
	/// A reference to an assembly by identity, resolved through a host.
	/// </summary>
	public sealed class AssemblyReference : IAssemblyReference {
		readonly IMetadataHost host;
		IAssembly resolvedAssembly;

		/// <summary>
		/// Initializes a new instance of the <see cref="AssemblyReference"/> class.
		/// </summary>
		public AssemblyReference(IMetadataHost host, AssemblyIdentity assemblyIdentity) {
			this.host = host ?? throw new ArgumentNullException(nameof(host));
			AssemblyIdentity = assemblyIdentity ?? throw new ArgumentNullException(nameof(assemblyIdentity));
		}

		/// <inheritdoc/>
		public IName Name => AssemblyIdentity.Name;

		/// <inheritdoc/>
		public AssemblyIdentity AssemblyIdentity { get; }

		/// <inheritdoc/>
		public IAssembly ResolvedAssembly {
			get {
				// Only a found assembly is kept, so a later call tries again.
				if (resolvedAssembly == null) {
					var assembly = host.LoadUnit(AssemblyIdentity) as IAssembly;
					if (assembly == null || assembly == Dummy.Assembly) {
						return Dummy.Assembly;
					}
					resolvedAssembly = assembly;
				}
				return resolvedAssembly;
			}
		}

		/// <inheritdoc/>
		public override string ToString() => AssemblyIdentity.ToString();
	}

	/// <summary>
	/// Helpers on units.
	/// </summary>
	public static class UnitHelper {
		/// <summary>
		/// Returns the identity of the assembly.
		/// </summary>
		public static AssemblyIdentity GetAssemblyIdentity(IAssembly assembly) {
			if (assembly == null) {
				throw new ArgumentNullException(nameof(assembly));
			}
			return assembly.AssemblyIdentity;
		}
	}
}

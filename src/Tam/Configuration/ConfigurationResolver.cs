using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Configuration.Resolving;

namespace Melbenex.Configuration {
	/// <summary>
	/// Registry of the resolvers tried on configuration mismatches and of the version resolvers
	/// that upgrade old configuration files while they are loaded.
	/// </summary>
	public static class ConfigurationResolver {
		private static readonly List<IResolver> _resolvers = new List<IResolver>();
		private static readonly Dictionary<string, VersionResolver> _versionResolvers = new Dictionary<string, VersionResolver>(StringComparer.Ordinal);

		/// <summary>
		/// Registers a resolver of mismatches. A resolver registered twice is kept once.
		/// </summary>
		/// <param name="resolver">The resolver.</param>
		public static void Register(IResolver resolver) {
			if (resolver == null) throw new ArgumentNullException(nameof(resolver));
			lock (_resolvers) {
				if (!_resolvers.Contains(resolver)) {
					_resolvers.Add(resolver);
				}
			}
		}

		/// <summary>
		/// Registers a resolver that upgrades a configuration file of the given <paramref name="version"/>
		/// to the next version. A later registration for the same version replaces the earlier one.
		/// </summary>
		/// <param name="resolver">The version resolver.</param>
		/// <param name="version">The value of the root's Version attribute the resolver reads.</param>
		public static void Register(VersionResolver resolver, string version) {
			if (resolver == null) throw new ArgumentNullException(nameof(resolver));
			if (version == null) throw new ArgumentNullException(nameof(version));
			lock (_versionResolvers) {
				_versionResolvers[version] = resolver;
			}
		}

		/// <summary>
		/// Removes a resolver of mismatches.
		/// </summary>
		/// <returns>Whether the resolver was registered.</returns>
		public static bool Unregister(IResolver resolver) {
			lock (_resolvers) {
				return _resolvers.Remove(resolver);
			}
		}

		/// <summary>
		/// Gets the resolvers supporting the code of <paramref name="mismatch"/>, in registration order.
		/// </summary>
		internal static IList<IResolver> GetResolvers(MatchException mismatch) {
			lock (_resolvers) {
				return _resolvers.Where(resolver => Supports(resolver, mismatch.ErrorCode)).ToList();
			}
		}

		/// <summary>
		/// Gets the version resolver for <paramref name="version"/>, or <see langword="null"/>.
		/// </summary>
		internal static VersionResolver GetVersionResolver(string version) {
			if (version == null) return null;
			lock (_versionResolvers) {
				return _versionResolvers.TryGetValue(version, out var resolver) ? resolver : null;
			}
		}

		/// <summary>
		/// Codes are compared by their numeric value, so enumerations of any type and plain numbers
		/// can stand in <see cref="IResolver.SupportedCodes"/>.
		/// </summary>
		private static bool Supports(IResolver resolver, int code) {
			var codes = resolver.SupportedCodes;
			if (codes == null) return false;
			foreach (var supported in codes) {
				if (supported != null && unchecked((int)Convert.ToInt64(supported, System.Globalization.CultureInfo.InvariantCulture)) == code) {
					return true;
				}
			}
			return false;
		}
	}
}

namespace Melbenex.Configuration {

	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Reflection;

	/// <summary>
	/// Indicates which preferences class to use for an assembly.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = true)]
	public sealed class PreferencesAttribute : Attribute {
		/// <summary>
		/// The type is expected to expose a public static Instance or Default property returning an
		/// IPreferences.
		/// </summary>
		private readonly Type preferenceType;

		/// <summary>
		/// Initializes a new instance of the <see cref="PreferencesAttribute" /> class.
		/// </summary>
		/// <param name="preferenceType">Type of the preference.</param>
		public PreferencesAttribute(Type preferenceType) {
			this.preferenceType = preferenceType;
		}

		IPreferences Preferences {
			get {
				if (preferenceType == null)
					return null;
				// Instance takes precedence over Default when both exist.
				var property = preferenceType.GetProperty("Instance", BindingFlags.Static | BindingFlags.Public) ??
					preferenceType.GetProperty("Default", BindingFlags.Static | BindingFlags.Public);
				// Yields null when neither property exists or its value does not implement
				// IPreferences; such attributes are then skipped.
				return property?.GetValue(null, null) as IPreferences;
			}
		}

		/// <summary>
		/// Gets the type of the preference.
		/// </summary>
		/// <value>The type of the preference.</value>
		public Type PreferenceType => preferenceType;

		/// <summary>
		/// Gets the preferences attributes for the given assembly.
		/// </summary>
		/// <param name="assembly">The assembly.</param>
		/// <returns>
		/// our preferences attributes defined for the given assembly; or an empty array if <paramref name="assembly" />
		/// could not be loaded.
		/// </returns>
		internal static PreferencesAttribute[] GetPreferences(Assembly assembly) {
			try {
				// Inherited attributes are not searched; a FileLoadException while reading
				// attributes is treated as having none.
				return (PreferencesAttribute[])assembly.GetCustomAttributes(typeof(PreferencesAttribute), false);
			} catch (FileLoadException)
			{
				return new PreferencesAttribute[0];
			}
		}

		/// <summary>
		/// Searches for the preferences in the assemblies given.
		/// </summary>
		/// <param name="assemblies">The assemblies.</param>
		/// <returns>The preferences found.</returns>
		public static IEnumerable<IPreferences> SearchPreferences(params Assembly[] assemblies) {
			// Evaluated lazily, so attribute lookup and Instance/Default access happen only while
			// the result is enumerated.
			return assemblies.Select(assembly => GetPreferences(assembly)).SelectMany(attrs => attrs, (attrs, attr) => new { attrs, attr }).Select(e => new { e, preferences = e.attr.Preferences }).Where(e => e.preferences != null).Select(e => e.preferences);
		}
	}
}

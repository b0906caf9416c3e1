namespace Melbenex.Configuration {
	using System;
	using System.ComponentModel;
	using System.Linq;

	/// <summary>
	/// Indicates the file extensions used by a serializable type.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface, AllowMultiple = false, Inherited=false)]
	public sealed class SerializedFileExtensionAttribute : Attribute {
		private readonly string[] extensions;

		/// <summary>
		/// Initializes a new instance of the <see cref="SerializedFileExtensionAttribute"/> class.
		/// </summary>
		/// <param name="extensions">The extensions.</param>
		public SerializedFileExtensionAttribute(params string[] extensions) {
			// An empty list, a null array or any null element is rejected, so every instance holds
			// at least one extension.
			if (extensions == null) {
				throw new ArgumentNullException(nameof(extensions));
			}
			if (extensions.Length == 0) {
				throw new ArgumentException(@"At least one extension needed.", nameof(extensions));
			}
			if (extensions.Any(extension => extension == null)) {
				throw new ArgumentNullException(nameof(extensions));
			}
			this.extensions = extensions;
		}

		/// <summary>
		/// Gets the extensions defined in this attribute.
		/// </summary>
		/// <returns>The extensions.</returns>
		public string[] GetExtensions() {
			// A copy is returned so callers cannot change the attribute's array.
			return extensions.ToArray();
		}
	}
}

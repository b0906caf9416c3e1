namespace Melbenex.Configuration {
	using System;

	/// <summary>
	/// Indicates that a property is hidden if advanced content should be filtered out.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class NonAdvancedAttribute : Attribute {

		/// <summary>
		/// Initializes a new instance of the <see cref="NonAdvancedAttribute"/> class.
		/// </summary>
		public NonAdvancedAttribute() {
		}
	}
}

using System;

namespace Melbenex.Acquisitions {
	/// <summary>
	/// Represents the static properties of a variable.
	/// </summary>
	public sealed class VariableInfo : IVariableInfo {
		/// <summary>
		/// Initializes a new instance of <see cref="VariableInfo"/>.
		/// </summary>
		public VariableInfo(object name, object unit, Uri address) {
			Name = name;
			Unit = unit;
			Address = address;
		}

		/// <summary>
		/// The empty sentinel.
		/// </summary>
		public static IVariableInfo Empty { get; } = new VariableInfo(string.Empty, string.Empty, null);
		/// <summary>
		/// Name and Unit are object rather than string, so callers must not assume a string.
		/// </summary>
		public object Name { get; }
		public object Unit { get; }
		public Uri Address { get; }
	}
}

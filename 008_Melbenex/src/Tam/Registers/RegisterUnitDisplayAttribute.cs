using System;

namespace Melbenex.Tam.Registers {
	/// <summary>
	/// Specifies the type used to display the unit of a register.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
	public sealed class RegisterUnitDisplayAttribute : Attribute {
		/// <summary>
		/// Gets the name of the type used to display the unit.
		/// </summary>
		public string RegisterUnitDisplayTypeName { get; }
	}
}

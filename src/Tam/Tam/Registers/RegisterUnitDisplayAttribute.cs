using System;

namespace Melbenex.Tam.Registers
{
	/// <summary>
	/// Associates a user interface type displaying the unit of a register with a register value converter.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
	public sealed class RegisterUnitDisplayAttribute : Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RegisterUnitDisplayAttribute"/> class.
		/// </summary>
		/// <param name="typeName">The assembly qualified name of the display type.</param>
		public RegisterUnitDisplayAttribute(string typeName)
		{
			// The name is stored as given and never resolved here, so a misspelled name only shows
			// up later, when the display type is loaded.
			RegisterUnitDisplayTypeName = typeName;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RegisterUnitDisplayAttribute"/> class.
		/// </summary>
		/// <param name="type">The display type.</param>
		public RegisterUnitDisplayAttribute(Type type)
		{
			// Reading the name here throws a NullReferenceException on a null type, not an
			// ArgumentNullException. A generic type that still has open parameters gives a null
			// name.
			RegisterUnitDisplayTypeName = type.AssemblyQualifiedName;
		}

		/// <summary>
		/// Gets the assembly qualified name of the display type.
		/// </summary>
		public string RegisterUnitDisplayTypeName { get; }
	}
}

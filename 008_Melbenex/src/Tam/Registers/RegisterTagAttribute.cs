using System;

namespace Melbenex.Tam.Registers {
	/// <summary>
	/// Attaches a tag, being a key or a key/value pair, to a register.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
	public sealed class RegisterTagAttribute : Attribute {
		/// <summary>
		/// The inheritance used if none is specified.
		/// </summary>
		public const RegisterTagInheritance DEFAULT_INHERITANCE = RegisterTagInheritance.Inherit;

		/// <summary>
		/// Gets the name of the tag.
		/// </summary>
		public string TagName { get; }

		/// <summary>
		/// Gets the value of the tag, if any.
		/// </summary>
		public string TagValue { get; }

		/// <summary>
		/// Gets how the tag is passed on.
		/// </summary>
		public RegisterTagInheritance Inheritance { get; }
	}
}

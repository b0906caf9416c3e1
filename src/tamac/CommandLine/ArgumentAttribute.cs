using System;

namespace Melbenex.CommandLine {
	/// <summary>
	/// Marks a property of an arguments class as a command line argument that <see cref="Parser"/> fills.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	abstract class ArgumentAttribute : Attribute {
		protected ArgumentAttribute(ArgumentType type) {
			Type = type;
		}

		/// <summary>
		/// How often the argument may or must be given.
		/// </summary>
		public ArgumentType Type { get; }

		/// <summary>
		/// A shorter switch name accepted besides the long one (the lowercased property name).
		/// </summary>
		public string ShortName { get; set; }

		/// <summary>
		/// The description shown in the usage text.
		/// </summary>
		public string HelpText { get; set; }
	}
}

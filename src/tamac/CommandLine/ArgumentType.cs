using System;

namespace Melbenex.CommandLine {
	/// <summary>
	/// How often an argument may or must be given.
	/// </summary>
	[Flags]
	enum ArgumentType {
		/// <summary>
		/// Optional, at most once.
		/// </summary>
		AtMostOnce = 0x00,
		/// <summary>
		/// Must be given.
		/// </summary>
		Required = 0x01,
		/// <summary>
		/// May be given more than once; the property is an array that collects the values.
		/// </summary>
		Multiple = 0x02,
	}
}

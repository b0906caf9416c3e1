/*
 * Sealed ArgumentAttribute subclass that only forwards its ArgumentType to the base.
 */
using System.Diagnostics.CodeAnalysis;

namespace Melbenex.CommandLine {
	sealed class SwitchArgumentAttribute : ArgumentAttribute {
		public SwitchArgumentAttribute(ArgumentType type)
			: base(type) { }
	}
}

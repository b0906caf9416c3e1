/*
 * Property-only attribute that forwards its ArgumentType unchanged to ArgumentAttribute and adds
 * nothing else.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Melbenex.CommandLine {
	[AttributeUsage(AttributeTargets.Property)]
	sealed class DefaultArgumentAttribute : ArgumentAttribute {
		public DefaultArgumentAttribute(ArgumentType type) : base(type) { }
	}
}

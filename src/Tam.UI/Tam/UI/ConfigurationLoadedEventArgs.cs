/*
 * Immutable event data with two flags fixed by the internal constructor: Programmatically is
 * public, WithException internal.
 */
using System;

namespace Melbenex.Tam.UI {
	public sealed class ConfigurationLoadedEventArgs : EventArgs {
		internal ConfigurationLoadedEventArgs(bool programmatically, bool withException) {
			Programmatically = programmatically;
			WithException = withException;
		}

		internal bool WithException { get; }

		public bool Programmatically { get; }
	}
}

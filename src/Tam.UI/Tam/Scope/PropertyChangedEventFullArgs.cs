/*
 * Extends property-change arguments with the property's value before and after the change.
 */
using System.ComponentModel;

namespace Melbenex.Tam.Scope {
	sealed class PropertyChangedEventFullArgs : PropertyChangedEventArgs {
		public PropertyChangedEventFullArgs(string propertyName, object old, object @new) : base(propertyName) {
			Old = old;
			New = @new;
		}

		public object Old { get; }

		public object New { get; }
	}
}

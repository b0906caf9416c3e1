using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Melbenex {
	/// <summary>
	/// Globalization extensions.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public static class GlobalizationExtensions {
		/// <summary>
		/// Caches one modified clone per original provider. Access is guarded by a lock on the
		/// dictionary, and entries are never removed.
		/// </summary>
		private static readonly IDictionary<IFormatProvider, IFormatProvider> GroupSeparatorDisabledProviders =
			new Dictionary<IFormatProvider, IFormatProvider>();

		/// <summary>
		/// Returns a cloned format provider with the group separator set to an empty
		/// string.
		/// </summary>
		public static IFormatProvider DisallowGroupSeparator(this IFormatProvider provider) {
			lock (GroupSeparatorDisabledProviders) {
			// Lookup relies on the provider's equality. Two providers that compare equal share one
			// cached clone.
			if (!GroupSeparatorDisabledProviders.ContainsKey(provider)) {
				if (!(provider is ICloneable cloneableFormatProvider)) {
					throw new NotSupportedException("Format provider must be cloneable.");
				}
				// The original is cloned so the caller's provider keeps its group separators. A
				// CultureInfo clone is writable even when the original is read-only.
				var clonedProvider = (IFormatProvider)cloneableFormatProvider.Clone();
				var databaseNumberFormatInfo = clonedProvider.GetFormat(typeof(NumberFormatInfo)) as NumberFormatInfo;
				if (databaseNumberFormatInfo == null) {
					throw new NotSupportedException("Format provider is missing NumberFormatInfo.");
				}
				// With an empty separator, 1234567 formatted as "N0" gives "1234567" instead of
				// "1,234,567".
				databaseNumberFormatInfo.NumberGroupSeparator = string.Empty;
				databaseNumberFormatInfo.CurrencyGroupSeparator = string.Empty;
				GroupSeparatorDisabledProviders[provider] = clonedProvider;
			}
			return GroupSeparatorDisabledProviders[provider];
			}
		}
	}
}

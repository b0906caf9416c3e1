using System.Globalization;

namespace Melbenex {
	/// <summary>
	/// Short names of the cultures used for formatting.
	/// </summary>
	internal static class Culture {
		/// <summary>The invariant culture, for texts that are logged or parsed.</summary>
		internal static CultureInfo Invariant => CultureInfo.InvariantCulture;

		/// <summary>The current culture, for texts shown to the user.</summary>
		internal static CultureInfo Current => CultureInfo.CurrentCulture;
	}
}

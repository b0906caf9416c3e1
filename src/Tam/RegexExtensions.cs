using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Melbenex {
	/// <summary>
	/// Lets regular expression matches take part in queries.
	/// </summary>
	internal static class RegexExtensions {
		/// <summary>
		/// Yields <paramref name="match"/> if it succeeded, else nothing.
		/// </summary>
		public static IEnumerable<Match> ConvertToIEnumerable(this Match match) {
			if (match != null && match.Success) {
				yield return match;
			}
		}
	}
}

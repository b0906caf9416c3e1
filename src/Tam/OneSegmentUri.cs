/*
 * Builds a relative URI from a string that holds no slash, and throws UriFormatException for any
 * other input.
 */
using System;
using CodeContract = System.Diagnostics.Contracts.Contract;
using System.Globalization;

namespace Melbenex {
    internal static class OneSegmentUri {
        public static Uri Create(string relativeUri, bool allowEmpty) {
            if (!HasOneSegment(relativeUri, allowEmpty)) {
                throw new UriFormatException(string.Format(CultureInfo.InvariantCulture, "The URI {0} does not contain exactly one segment.", relativeUri));
            }
            return new Uri(relativeUri, UriKind.Relative);
        }

        /// <summary>
        /// Empty input passes only when allowEmpty is true, and any slash fails the check: "a/b" is
        /// rejected, "a" is accepted.
        /// </summary>
        static bool HasOneSegment(string relativeUri, bool allowEmpty) =>
            !(!allowEmpty && string.IsNullOrEmpty(relativeUri)) && !relativeUri.Contains("/");
    }
}

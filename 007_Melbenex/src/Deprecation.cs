/*
 * Holds the shared opening sentence for obsolescence messages.
 */
using System.Diagnostics.CodeAnalysis;

namespace Melbenex {
    internal static class Deprecation {
        public const string Prolog = "This function is now obsolete. ";
    }
}

/*
 * Holds the shared opening text for obsolete-member exception messages.
 */
namespace Melbenex {
    static class Deprecation {
        public const string Prolog = "This function is now obsolete. ";
    }
}

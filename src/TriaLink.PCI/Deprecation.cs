/*
 * Holds the leading sentence put before messages thrown by obsolete members.
 */
namespace Melbenex {
	internal static class Deprecation {
		public const string Prolog = "This function is now obsolete. ";
	}
}

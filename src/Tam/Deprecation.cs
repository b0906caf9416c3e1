namespace Melbenex {
	/// <summary>Provides texts for obsolete members.</summary>
	internal static class Deprecation {
		/// <summary>The introduction of an obsolete message.</summary>
		public const string Prolog = "This function is now obsolete. ";
	}
}

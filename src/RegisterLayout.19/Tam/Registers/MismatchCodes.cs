namespace Melbenex.Tam.Registers {
	using Melbenex.Tam.Configuration;

	/// <summary>
	/// The mismatch codes this layout's resolvers handle.
	/// </summary>
	internal static class MismatchCodes {
		/// <summary>
		/// Registers of the configuration that the layout no longer has: the mismatch of children that
		/// could not be related to registers.
		/// </summary>
		public const MismatchCode DeprecatedRegister = MismatchCode.ChildrenMismatch;

		/// <summary>
		/// The motor base configuration of a station configuration (layout 17); the code of the
		/// layout 17 fixer this layout hands it to.
		/// </summary>
		public const MismatchCode MbcNetwork = unchecked((MismatchCode)(-539077555));
	}
}

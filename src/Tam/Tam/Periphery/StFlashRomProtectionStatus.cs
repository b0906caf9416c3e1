namespace Melbenex.Tam.Periphery {

	/// <summary>
	/// The protection status of a remote flash.
	/// </summary>
    public enum StFlashRomProtectionStatus {

		/// <summary>
		/// Unprotected.
		/// </summary>
		None,

		/// <summary>
		/// Protect the top 128 Bytes.
		/// </summary>
		Upmost,

		/// <summary>
		/// Protect the top 1/32th.
		/// </summary>
		Upper32nd,

		/// <summary>
		/// Protect the top 1/16th.
		/// </summary>
		Upper16th,

		/// <summary>
		/// Protect the top 1/8th.
		/// </summary>
		UpperEighth,

		/// <summary>
		/// Protect the top 1/4th.
		/// </summary>
		UpperQuarter,

		/// <summary>
		/// Protect the top 1/2th.
		/// </summary>
		UpperHalf,

		/// <summary>
		/// Protect in full.
		/// </summary>
		All,

	}
}

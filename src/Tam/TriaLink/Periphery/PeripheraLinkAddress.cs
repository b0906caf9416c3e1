namespace Melbenex.TriaLink.Periphery {

	/// <summary>
	/// Addresses of the periphery devices of the physical link, as used in status packets.
	/// </summary>
	internal enum PeripheraLinkAddress : byte {

		/// <summary>
		/// The physical link device: it holds the identification registers (HWID at 0x100) and
		/// gives access to the management registers of the terminal PHYs.
		/// </summary>
		TermPhy = 7,
	}
}

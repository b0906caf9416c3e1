namespace Melbenex.Kithara.IoPort.Pci {
	/// <summary>
	/// The expansion ROM register is decoded separately, because its enable bit and its 2 KiB
	/// aligned address do not follow the BAR layout.
	/// </summary>
	public class PciBaseAddressRom {
		/// <summary>
		/// Constant used to determine if ROM base address is enabled.
		/// </summary>
		internal const uint
			ENABLE_MASK = 0x00000001;
		/// <summary>
		/// Constant used to determine memory address specified by
		/// Expansion ROM base address register.
		/// </summary>
		internal const uint
			ADDRESS_MASK = 0xFFFFF800;

		private uint
			rawBaseAddressRegister;
		private bool
			isEnabled;
		private uint
			memoryAddress;

		internal PciBaseAddressRom(uint rawRegister) {
			rawBaseAddressRegister = rawRegister;
			// MemoryAddress stays 0 unless bit 0 enables decoding, so a disabled ROM never reports
			// an address.
			isEnabled = ((rawRegister & ENABLE_MASK) == ENABLE_MASK);
			if (isEnabled) {
				// The mask keeps bits 31..11, for example 0xC0000801 yields 0xC0000000.
				memoryAddress = rawRegister & ADDRESS_MASK;
			}
		}

		public uint RawBaseAddressRegister {
			get {
				return rawBaseAddressRegister;
			}
		}

		public bool IsEnabled {
			get {
				return isEnabled;
			}
		}

		public uint MemoryAddress {
			get {
				return memoryAddress;
			}
		}
	}
}

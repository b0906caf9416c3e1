using Melbenex.Tam.TriaLink;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Periphery device for writing an reading the SDRAM.
	/// </summary>
	public sealed partial class SdramDevice : PeripheryDevice {
		/// <summary>
		/// The periphery device identification.
		/// </summary>
		public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.Sdram;

		/// <summary>
		/// The periphery device description.
		/// </summary>
		public const string DESCRIPTION = "Periphery device for read and write access to the SDRAM";

		#region Remote Procedures

		/// <summary>
		/// The length of the SDRAM in words (32 bits).
		/// </summary>
		public uint WordCapacity => RemoteProcedure.Read(_wordCapacity);

		/// <summary>
		/// Reads the word from the SDRAM on the specified address.
		/// </summary>
		/// <param name="address">The address to be read.</param>
		/// <returns>The value read from the SDRAM.</returns>
		public TamValue32 Read(uint address) => RemoteProcedure.ExecuteRead(_read, address);

		/// <summary>
		/// Writes a word to the SDRAM on the specified address.
		/// </summary>
		public void Write(uint address, TamValue32 value) => RemoteProcedure.ExecuteWrite(_write, RemoteProcedure,
			unchecked(address | ((TamValue32)value.Low16).ToUInt32() << 16),
			((TamValue32)value.High16).ToUInt32()
		);

		#endregion Remote Procedures
	}
}

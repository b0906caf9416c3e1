using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// What an over-travel switch input of the encoder does.
	/// </summary>
	public enum IR30Controls
	{
		/// <summary>The input is not used.</summary>
		None = 0,
		/// <summary>The input is used as a signal.</summary>
		Signal = 1,
		/// <summary>The input is monitored.</summary>
		Monitor = 2,
	}

	/// <summary>
	/// What an over-travel switch input of the encoder does.
	/// </summary>
	public enum IR31Controls
	{
		/// <summary>The input is not used.</summary>
		None = 0,
		/// <summary>The input is used as a signal.</summary>
		Signal = 1,
		/// <summary>The input is monitored.</summary>
		Monitor = 2,
	}

	/// <summary>
	/// What an over-travel switch input of the encoder does.
	/// </summary>
	public enum IR32Controls
	{
		/// <summary>The input is not used.</summary>
		None = 0,
		/// <summary>The input is used as a signal.</summary>
		Signal = 1,
		/// <summary>The input is monitored.</summary>
		Monitor = 2,
	}

	/// <summary>
	/// The registers of the encoder digital inputs: one <see cref="InputConfigValue"/> register per
	/// input, followed by the control register of the three over-travel switches (two bits each).
	/// </summary>
	public sealed partial class EncoderDigitalInputDevice
	{
		/// <summary>
		/// Register addresses of the device.
		/// </summary>
		private static class EncoderDigitalInputRegister
		{
			/// <summary>The configuration registers, one per input, in the order analog index,
			/// analog RxD, analog external clock, digital A, B and Z.</summary>
			internal static readonly uint[] Configs = { 0, 1, 2, 3, 4, 5 };

			/// <summary>The over-travel switch control register.</summary>
			internal const uint Control = 6;
		}

		/// <summary>
		/// The configuration registers by their former names.
		/// </summary>
		private static class GlobalAxisRegister
		{
			internal const uint CfgEncAnIndex = 0;
			internal const uint CfgEncAnRxD = 1;
			internal const uint CfgEncAnExtClk = 2;
			internal const uint CfgEncDiA = 3;
			internal const uint CfgEncDiB = 4;
			internal const uint CfgEncDiZ = 5;
		}

		internal EncoderDigitalInputDevice(PeripheryLayout layout, int index)
			: base(layout, PeripheryDeviceIdentification.EncoderDigitalInput, index, null, DESCRIPTION)
		{
		}

		/// <summary>
		/// Gets what the first over-travel switch does (bits 0..1 of the control register).
		/// </summary>
		public IR30Controls IR30Control => (IR30Controls)(ReadRegister(EncoderDigitalInputRegister.Control) & 3);

		/// <summary>
		/// Gets what the second over-travel switch does (bits 2..3 of the control register).
		/// </summary>
		public IR31Controls IR31Control => (IR31Controls)(ReadRegister(EncoderDigitalInputRegister.Control) >> 2 & 3);

		/// <summary>
		/// Gets what the third over-travel switch does (bits 4..5 of the control register).
		/// </summary>
		public IR32Controls IR32Control => (IR32Controls)(ReadRegister(EncoderDigitalInputRegister.Control) >> 4 & 3);

		/// <summary>
		/// Reads a register of this device.
		/// </summary>
		private uint ReadRegister(uint address) => Layout.ReadPeripheryRegister(this, address).AsUInt32;

		/// <summary>
		/// Writes a register of this device.
		/// </summary>
		private void WriteRegister(uint address, uint value) => Layout.WritePeripheryRegister(this, address, value);
	}
}

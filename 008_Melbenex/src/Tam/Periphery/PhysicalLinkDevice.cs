using System;
using System.CodeDom.Compiler;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {

	/// <summary>
	/// Represents a TriaLink physical link
	/// </summary>
	public sealed partial class PhysicalLinkDevice : PeripheryDevice {

		/// <summary>
		/// Uniquely identifies the associated device on TaO/TIM/TIB.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public new const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.PhysicalLink;

		/// <summary>
		/// A human-friendly description of the associated device.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public new const string DESCRIPTION = "PLL and ID registers.";

		/// <summary>
		/// Reads the current chip time.
		/// </summary>
		/// <returns>The time of the chip.</returns>
		/// <remarks>
		/// Timing can only be read in this way if no subscriptions are active.
		/// </remarks>
		public Timestamp ReadCurrentTime() {
			return TriaLink.Timestamp.Create(Timestamp.ReadValue(), Timestamp.ReadValue());
		}

		/// <summary>
		/// Forces a latch of the timestamp.
		/// </summary>
		/// <remarks>Reading the low word of the timestamp will latch the high word before the read transaction.
		/// This method allows you to latch the timestamp without reading it,
		/// so if you afterwards read the low word of the timestamp,
		/// you will always get the time that is exactly this method call returns.</remarks>
		public void Latch() {
			Timestamp.WriteValue((byte)0xAA);
		}

		/// <summary>
		/// Returns a lock status of an internal phase logged loop. Returns False TRUE when the phase logged loop is unlocked, returns True TRUE when the phase logged loop is locked. <para/>
		///  The lock detector has a 250 PLL cycles latency. Set by a clock generator device when lost of lock occurs
		/// </summary>
		[Obsolete("true")]
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public IPeripheryReadonlySingle PllLocked => _pllLocked;

		/// <summary>
		/// Returns the phase correction computed on previous and current periods.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyPllPhasePair PllPhases => _pllPhases;

		/// <summary>
		/// Reports the current time in seconds
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyUInt Timestamp => _timestamp;

		/// <summary>
		/// Returns the board ID of the motor simple carrier board type number. The MSB part of this address on all motor side simple carrier boards the code non-zero, providing the possibility to distinguish motor side simple carriers from other units. Together with the FPGA firmware ID and FPGA firmware version, this register uniquely defines a device either on a motor and space qualified on either side.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyUInt HardwareId => _hardwareId;

		/// <summary>
		/// Returns the board revision ID in version number, in 1/100th, of the motor side simple carrier. The board revision ID is a function of the assembly variant only and does by design not depends on the actual version of the firmware.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyUInt HardwareRevisionId => _hardwareRevisionId;

		/// <summary>
		/// Deprecated, use FirmwareId register. Reads the identification code of currently running FPGA firmware.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		[Obsolete("Use the new FirmwareId regster.", false)]
		public PeripheryReadonlyUInt FpgaFirmwareId => _fpgaFirmwareId;

		/// <summary>
		/// Reads the identification code of currently running FPGA firmware.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyUInt FirmwareId => _firmwareId;

		/// <summary>
		/// Read-only register for the periphery-layout identifier. Value zero indicates that the firmware ROM is either too old to contain such an identifier or does not provide one.
		/// </summary>
		/// <remarks>
		/// Since Sensibility 5.3.16.
		/// </remarks>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyUInt PeripheryLayoutId => _peripheryLayoutId;

		/// <summary>
		/// Gets the capacity of n-packet-feeders instances.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyUInt PacketFeederCapacity => _packetFeederCapacity;

	}
}

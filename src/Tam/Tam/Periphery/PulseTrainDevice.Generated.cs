using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Tam.Periphery {
	using System;
	using System.CodeDom.Compiler;
	using Melbenex.TriaLink;
	
	/// <summary>
	/// PulseTrainDevice
	/// </summary>
	public sealed class PulseTrainDevice : PeripheryDevice {
		
		/// <summary>
		/// The identification value for the Pulse train registers device.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.PulseTrain;
		
		/// <summary>
		/// The description of the Pulse train registers device.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const string DESCRIPTION = "Pulse train registers.";
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryBool registerEnable;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryPulseTrainBaseConfiguration registerBaseConfiguration;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerDownsamplingFactor;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripherySInt registerPositionOrVelocity;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal PulseTrainDevice(PeripheryLayout layout, int index) : 
				base(layout, PeripheryDeviceIdentification.PulseTrain, index, null, "Pulse train registers.") {
			this.registerEnable = new PeripheryBool(this, "Enable", "The activation of the pulse train.", PeripheryAccess.ReadWrite, 0, 1);
			this.registerBaseConfiguration = new PeripheryPulseTrainBaseConfiguration(this, "BaseConfiguration", "The basic configuration of the pulse train.", PeripheryAccess.ReadWrite, 1);
			this.registerDownsamplingFactor = new PeripheryUInt(this, "DownsamplingFactor", "The update rate of the pulse train. If 1, the pulse train frequency will be 100kHz.", "1", PeripheryAccess.ReadWrite, 2, 16);
			this.registerPositionOrVelocity = new PeripherySInt(this, "PositionOrVelocity", "The position or velocity value to send when the pulse train is configured to ta" +
					"ke values from the local bus.", "1", PeripheryAccess.ReadWrite, 3, 16);
		}
		
		/// <summary>
		/// <para>Enables or disables the pulse train.</para>
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryBool Enable {
			get {
				return this.registerEnable;
			}
		}
		
		/// <summary>
		/// <para>Device Register indicating the basic configuration of the pulse train for synchronously driven serial interfaces.</para>
		/// <para>Basic configuration of the pulse train for synchronously driven serial interfaces.</para>
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		[Obsolete("As of FPGA firmware release 2150, this register is no longer supported.", false)]
		public PeripheryPulseTrainBaseConfiguration BaseConfiguration {
			get {
				return this.registerBaseConfiguration;
			}
		}
		
		/// <summary>
		/// <para>Sets the cycle time of the pulse train.</para>
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		[Obsolete("As of FPGA firmware release 2150, this register is no longer supported.", false)]
		public PeripheryUInt DownsamplingFactor {
			get {
				return this.registerDownsamplingFactor;
			}
		}
		
		/// <summary>
		/// <para>If the pulse train is configured to take values from the local bus, the value is set at this register.</para>
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripherySInt PositionOrVelocity {
			get {
				return this.registerPositionOrVelocity;
			}
		}
	}
}

namespace Melbenex.Tam.Periphery
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.Diagnostics;
   
	/// <summary>Represents the Periphery: SafetyMonitorDevice register.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SafetyMonitorDevice : MonitorControllerDevice
    {
        /// <summary>
        /// Creates a new safety monitor device.
        /// </summary>
        /// <param name="layout">The periphery layout.</param>
        /// <param name="index">The index.</param>
        /// <param name="name">The name.</param>
        /// <returns>The created safety monitor device.</returns>
        internal static SafetyMonitorDevice Create(PeripheryLayout layout, int index, string name)
        {
            SafetyMonitorDevice result = new SafetyIIMonitorDevice(layout, index, name);
            uint firmwareRelease;
            try
            {
                firmwareRelease = result.FirmwareId.ReadValue();
            }
            catch (TamException exception)
            {
                Log.Complain("Failed to determine safety monitor firmware release. Assuming safety II capability.", exception);
                firmwareRelease = UInt32.MaxValue;
            }

            return firmwareRelease < 0x200
                ? new SafetyMonitorDevice(layout, index, name)
                : result;
        }

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal SafetyMonitorDevice(PeripheryLayout layout, int index, string name)
			: base(layout, index, name)
		{
			this.registerDigitalInputs = new PeripheryReadonlyUInt(this, "DigitalInputs", "The digital inputs register.", "1", PeripheryAccess.Read, 136, 32);
			this.registerStoDiagnosis = new PeripheryReadonlyStoErrors(this, "StoDiagnosis", "The safe torque off diagnostic register.", PeripheryAccess.Read, 138);
			this.registerStoResetControl = new PeripheryUInt(this, "StoResetControl", "The safe torque off reset register.", "1", PeripheryAccess.ReadWrite, 154, 32);
			this.registerStoTestControl = new PeripheryStoTestControl(this, "StoTestControl", "The safe torque off test control register.", PeripheryAccess.ReadWrite, 155);
			this.registerStoTestSuppressMode = new PeripheryUInt(this, "StoTestSuppressMode", "The safe torque off diagnostic suppress register.", "1", PeripheryAccess.ReadWrite, 156, 32);
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyUInt registerDigitalInputs;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyStoErrors registerStoDiagnosis;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerStoResetControl;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryStoTestControl registerStoTestControl;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerStoTestSuppressMode;
		
		/// <summary>Gets the Periphery: DigitalInputs register (136).</summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyUInt DigitalInputs {
			get { return this.registerDigitalInputs; }
		}
		
		/// <summary>Gets the Periphery: StoDiagnosis register (138).</summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyStoErrors StoDiagnosis {
			get { return this.registerStoDiagnosis; }
		}
		
		/// <summary>Gets the Periphery: StoResetControl register (154).</summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt StoResetControl {
			get { return this.registerStoResetControl; }
		}
		
		/// <summary>Gets the Periphery: StoTestControl register (155).</summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryStoTestControl StoTestControl {
			get { return this.registerStoTestControl; }
		}
		
		/// <summary>Gets the Periphery: StoTestSuppressMode register (156).</summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt StoTestSuppressMode {
			get { return this.registerStoTestSuppressMode; }
		}
    }
}

using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;
	using Melbenex.TriaLink;
	
	/// <summary>
	/// ServiceDevice
	/// </summary>
	public sealed class ServiceDevice : PeripheryDevice {
		
		/// <summary>
		/// The identification value for the FPGA service registers device.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.Service;
		
		/// <summary>
		/// The description of the FPGA service registers device.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const string DESCRIPTION = "FPGA service registers";
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyInputBits registerInputs;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyOutputBits registerOutputs;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlySupervisionErrors registerSupervision;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal ServiceDevice(PeripheryLayout layout, int index) : 
				base(layout, PeripheryDeviceIdentification.Service, index, null, "FPGA service registers") {
			this.registerInputs = new PeripheryReadonlyInputBits(this, "Inputs", "Inputs", PeripheryAccess.Read, 16);
			this.registerOutputs = new PeripheryReadonlyOutputBits(this, "Outputs", "Outputs", PeripheryAccess.Read, 17);
			this.registerSupervision = new PeripheryReadonlySupervisionErrors(this, "Supervision", "Supervision", PeripheryAccess.Read, 64);
		}
		
		/// <summary>
		/// <para>Device register indicating the active FPGA device inputs.</para>
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyInputBits Inputs {
			get {
				return this.registerInputs;
			}
		}
		
		/// <summary>
		/// <para>Device register indicating the active FPGA device outputs.</para>
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyOutputBits Outputs {
			get {
				return this.registerOutputs;
			}
		}
		
		/// <summary>
		/// <para>Device register indicating the FPGA device supervision state.</para>
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlySupervisionErrors Supervision {
			get {
				return this.registerSupervision;
			}
		}
	}
}

using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <content>
	/// The MonitorControllerDevice device registers.
	/// </content>
	public partial class MonitorControllerDevice : PeripheryDevice, IUpdatablePeripheryDevice {
		/// <summary>
		/// Initializes a new instance of the <see cref="MonitorControllerDevice"/> class.
		/// </summary>
		/// <param name="layout">The peripheral layout.</param>
		/// <param name="index">The index of this peripheral device.</param>
		/// <param name="name">The name of this peripheral device.</param>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		internal MonitorControllerDevice(PeripheryLayout layout, int index, string name)
			: base(layout, MonitorControllerDevice.IDENTIFICATION, index, name, MonitorControllerDevice.DESCRIPTION) {
			this.registerHardwareId = new PeripheryReadonlyUInt(this, "HardwareId", "The hardware identification register.", "1", PeripheryAccess.Read, HardwareIdAddress, 32);
			this.registerHardwareRevisionId = new PeripheryReadonlyUInt(this, "HardwareRevisionId", "The hardware revision register. The least significant byte holds the hardware compatibility identifier.", "1", PeripheryAccess.Read, 2, 32);
			this.registerFirmwareId = new PeripheryReadonlyUInt(this, "FirmwareId", "The firmware identification register.", "1", PeripheryAccess.Read, 3, 32);
			this.registerIsoAbonnement0 = new PeripheryUInt(this, "IsoAbonnement0", "The isochronous abonnement 0 register.", "1", PeripheryAccess.ReadWrite, 16, 32);
			this.registerIsoAbonnement1 = new PeripheryUInt(this, "IsoAbonnement1", "The isochronous abonnement 1 register.", "1", PeripheryAccess.ReadWrite, 17, 32);
			this.registerIsoAbonnement2 = new PeripheryUInt(this, "IsoAbonnement2", "The isochronous abonnement 2 register.", "1", PeripheryAccess.ReadWrite, 18, 32);
			this.registerIsoAbonnement3 = new PeripheryUInt(this, "IsoAbonnement3", "The isochronous abonnement 3 register.", "1", PeripheryAccess.ReadWrite, 19, 32);
			this.registerIsoAbonnement4 = new PeripheryUInt(this, "IsoAbonnement4", "The isochronous abonnement 4 register.", "1", PeripheryAccess.ReadWrite, 20, 32);
			this.registerIsoAbonnement5 = new PeripheryUInt(this, "IsoAbonnement5", "The isochronous abonnement 5 register.", "1", PeripheryAccess.ReadWrite, 21, 32);
			this.registerVoltage0 = new PeripheryReadonlyFloat(this, "Voltage0", "The measured Voltage #0 (10kHz, filtered).", "V", PeripheryAccess.Read, 32, 32);
			this.registerVoltage1 = new PeripheryReadonlyFloat(this, "Voltage1", "The measured Voltage #1 (10kHz, filtered).", "V", PeripheryAccess.Read, 33, 32);
			this.registerVoltage2 = new PeripheryReadonlyFloat(this, "Voltage2", "The measured Voltage #2 (100Hz).", "V", PeripheryAccess.Read, 34, 32);
			this.registerVoltage3 = new PeripheryReadonlyFloat(this, "Voltage3", "The measured Voltage #3 (100Hz).", "V", PeripheryAccess.Read, 35, 32);
			this.registerVoltage4 = new PeripheryReadonlyFloat(this, "Voltage4", "The measured Voltage #4 (100Hz).", "V", PeripheryAccess.Read, 36, 32);
			this.registerVoltage5 = new PeripheryReadonlyFloat(this, "Voltage5", "The measured Voltage #5 (100Hz).", "V", PeripheryAccess.Read, 37, 32);
			this.registerVoltage6 = new PeripheryReadonlyFloat(this, "Voltage6", "The measured Voltage #6 (100Hz).", "V", PeripheryAccess.Read, 38, 32);
			this.registerVoltage7 = new PeripheryReadonlyFloat(this, "Voltage7", "The measured Voltage #7 (100Hz).", "V", PeripheryAccess.Read, 39, 32);
			this.registerVoltage8 = new PeripheryReadonlyFloat(this, "Voltage8", "The measured Voltage #8 (100Hz).", "V", PeripheryAccess.Read, 40, 32);
			this.registerVoltage9 = new PeripheryReadonlyFloat(this, "Voltage9", "The measured Voltage #9 (100Hz).", "V", PeripheryAccess.Read, 41, 32);
			this.registerVoltage0_LWL = new PeripheryFloat(this, "Voltage0_LWL", "The Lower Warning Level for Voltage #0.", "°C", PeripheryAccess.ReadWrite, 48, 32);
			this.registerVoltage0_UWL = new PeripheryFloat(this, "Voltage0_UWL", "The Upper Warning Level for Voltage #0.", "°C", PeripheryAccess.ReadWrite, 49, 32);
			this.registerVoltage0_LEL = new PeripheryFloat(this, "Voltage0_LEL", "The Lower Error Level for Voltage #0.", "°C", PeripheryAccess.ReadWrite, 50, 32);
			this.registerVoltage0_UEL = new PeripheryFloat(this, "Voltage0_UEL", "The Upper Error Level for Voltage #0.", "°C", PeripheryAccess.ReadWrite, 51, 32);
			this.registerVoltage1_LWL = new PeripheryFloat(this, "Voltage1_LWL", "The Lower Warning Level for Voltage #1.", "°C", PeripheryAccess.ReadWrite, 52, 32);
			this.registerVoltage1_UWL = new PeripheryFloat(this, "Voltage1_UWL", "The Upper Warning Level for Voltage #1.", "°C", PeripheryAccess.ReadWrite, 53, 32);
			this.registerVoltage1_LEL = new PeripheryFloat(this, "Voltage1_LEL", "The Lower Error Level for Voltage #1.", "°C", PeripheryAccess.ReadWrite, 54, 32);
			this.registerVoltage1_UEL = new PeripheryFloat(this, "Voltage1_UEL", "The Upper Error Level for Voltage #1.", "°C", PeripheryAccess.ReadWrite, 55, 32);
			this.registerVoltage2_LWL = new PeripheryFloat(this, "Voltage2_LWL", "The Lower Warning Level for Voltage #2.", "°C", PeripheryAccess.ReadWrite, 56, 32);
			this.registerVoltage2_UWL = new PeripheryFloat(this, "Voltage2_UWL", "The Upper Warning Level for Voltage #2.", "°C", PeripheryAccess.ReadWrite, 57, 32);
			this.registerVoltage2_LEL = new PeripheryFloat(this, "Voltage2_LEL", "The Lower Error Level for Voltage #2.", "°C", PeripheryAccess.ReadWrite, 58, 32);
			this.registerVoltage2_UEL = new PeripheryFloat(this, "Voltage2_UEL", "The Upper Error Level for Voltage #2.", "°C", PeripheryAccess.ReadWrite, 59, 32);
			this.registerVoltage3_LWL = new PeripheryFloat(this, "Voltage3_LWL", "The Lower Warning Level for Voltage #3.", "°C", PeripheryAccess.ReadWrite, 60, 32);
			this.registerVoltage3_UWL = new PeripheryFloat(this, "Voltage3_UWL", "The Upper Warning Level for Voltage #3.", "°C", PeripheryAccess.ReadWrite, 61, 32);
			this.registerVoltage3_LEL = new PeripheryFloat(this, "Voltage3_LEL", "The Lower Error Level for Voltage #3.", "°C", PeripheryAccess.ReadWrite, 62, 32);
			this.registerVoltage3_UEL = new PeripheryFloat(this, "Voltage3_UEL", "The Upper Error Level for Voltage #3.", "°C", PeripheryAccess.ReadWrite, 63, 32);
			this.registerVoltage4_LWL = new PeripheryFloat(this, "Voltage4_LWL", "The Lower Warning Level for Voltage #4.", "°C", PeripheryAccess.ReadWrite, 64, 32);
			this.registerVoltage4_UWL = new PeripheryFloat(this, "Voltage4_UWL", "The Upper Warning Level for Voltage #4.", "°C", PeripheryAccess.ReadWrite, 65, 32);
			this.registerVoltage4_LEL = new PeripheryFloat(this, "Voltage4_LEL", "The Lower Error Level for Voltage #4.", "°C", PeripheryAccess.ReadWrite, 66, 32);
			this.registerVoltage4_UEL = new PeripheryFloat(this, "Voltage4_UEL", "The Upper Error Level for Voltage #4.", "°C", PeripheryAccess.ReadWrite, 67, 32);
			this.registerVoltage5_LWL = new PeripheryFloat(this, "Voltage5_LWL", "The Lower Warning Level for Voltage #5.", "°C", PeripheryAccess.ReadWrite, 68, 32);
			this.registerVoltage5_UWL = new PeripheryFloat(this, "Voltage5_UWL", "The Upper Warning Level for Voltage #5.", "°C", PeripheryAccess.ReadWrite, 69, 32);
			this.registerVoltage5_LEL = new PeripheryFloat(this, "Voltage5_LEL", "The Lower Error Level for Voltage #5.", "°C", PeripheryAccess.ReadWrite, 70, 32);
			this.registerVoltage5_UEL = new PeripheryFloat(this, "Voltage5_UEL", "The Upper Error Level for Voltage #5.", "°C", PeripheryAccess.ReadWrite, 71, 32);
			this.registerVoltage6_LWL = new PeripheryFloat(this, "Voltage6_LWL", "The Lower Warning Level for Voltage #6.", "°C", PeripheryAccess.ReadWrite, 72, 32);
			this.registerVoltage6_UWL = new PeripheryFloat(this, "Voltage6_UWL", "The Upper Warning Level for Voltage #6.", "°C", PeripheryAccess.ReadWrite, 73, 32);
			this.registerVoltage6_LEL = new PeripheryFloat(this, "Voltage6_LEL", "The Lower Error Level for Voltage #6.", "°C", PeripheryAccess.ReadWrite, 74, 32);
			this.registerVoltage6_UEL = new PeripheryFloat(this, "Voltage6_UEL", "The Upper Error Level for Voltage #6.", "°C", PeripheryAccess.ReadWrite, 75, 32);
			this.registerVoltage7_LWL = new PeripheryFloat(this, "Voltage7_LWL", "The Lower Warning Level for Voltage #7.", "°C", PeripheryAccess.ReadWrite, 76, 32);
			this.registerVoltage7_UWL = new PeripheryFloat(this, "Voltage7_UWL", "The Upper Warning Level for Voltage #7.", "°C", PeripheryAccess.ReadWrite, 77, 32);
			this.registerVoltage7_LEL = new PeripheryFloat(this, "Voltage7_LEL", "The Lower Error Level for Voltage #7.", "°C", PeripheryAccess.ReadWrite, 78, 32);
			this.registerVoltage7_UEL = new PeripheryFloat(this, "Voltage7_UEL", "The Upper Error Level for Voltage #7.", "°C", PeripheryAccess.ReadWrite, 79, 32);
			this.registerVoltage8_LWL = new PeripheryFloat(this, "Voltage8_LWL", "The Lower Warning Level for Voltage #8.", "°C", PeripheryAccess.ReadWrite, 80, 32);
			this.registerVoltage8_UWL = new PeripheryFloat(this, "Voltage8_UWL", "The Upper Warning Level for Voltage #8.", "°C", PeripheryAccess.ReadWrite, 81, 32);
			this.registerVoltage8_LEL = new PeripheryFloat(this, "Voltage8_LEL", "The Lower Error Level for Voltage #8.", "°C", PeripheryAccess.ReadWrite, 82, 32);
			this.registerVoltage8_UEL = new PeripheryFloat(this, "Voltage8_UEL", "The Upper Error Level for Voltage #8.", "°C", PeripheryAccess.ReadWrite, 83, 32);
			this.registerVoltage9_LWL = new PeripheryFloat(this, "Voltage9_LWL", "The Lower Warning Level for Voltage #9.", "°C", PeripheryAccess.ReadWrite, 84, 32);
			this.registerVoltage9_UWL = new PeripheryFloat(this, "Voltage9_UWL", "The Upper Warning Level for Voltage #9.", "°C", PeripheryAccess.ReadWrite, 85, 32);
			this.registerVoltage9_LEL = new PeripheryFloat(this, "Voltage9_LEL", "The Lower Error Level for Voltage #9.", "°C", PeripheryAccess.ReadWrite, 86, 32);
			this.registerVoltage9_UEL = new PeripheryFloat(this, "Voltage9_UEL", "The Upper Error Level for Voltage #9.", "°C", PeripheryAccess.ReadWrite, 87, 32);
			this.registerTemperature0 = new PeripheryReadonlyFloat(this, "Temperature0", "The measured Temperature #0.", "°C", PeripheryAccess.Read, 96, 32);
			this.registerTemperature1 = new PeripheryReadonlyFloat(this, "Temperature1", "The measured Temperature #1.", "°C", PeripheryAccess.Read, 97, 32);
			this.registerTemperature2 = new PeripheryReadonlyFloat(this, "Temperature2", "The measured Temperature #2.", "°C", PeripheryAccess.Read, 98, 32);
			this.registerTemperature3 = new PeripheryReadonlyFloat(this, "Temperature3", "The measured Temperature #3.", "°C", PeripheryAccess.Read, 99, 32);
			this.registerTemperature4 = new PeripheryReadonlyFloat(this, "Temperature4", "The measured Temperature #4.", "°C", PeripheryAccess.Read, 100, 32);
			this.registerTemperature5 = new PeripheryReadonlyFloat(this, "Temperature5", "The measured Temperature #5.", "°C", PeripheryAccess.Read, 101, 32);
			this.registerTemperature6 = new PeripheryReadonlyFloat(this, "Temperature6", "The measured Temperature #6.", "°C", PeripheryAccess.Read, 102, 32);
			this.registerTemperature7 = new PeripheryReadonlyFloat(this, "Temperature7", "The measured Temperature #7.", "°C", PeripheryAccess.Read, 103, 32);
			this.registerTemperature8 = new PeripheryReadonlyFloat(this, "Temperature8", "The measured Temperature #8.", "°C", PeripheryAccess.Read, 104, 32);
			this.registerTemperature9 = new PeripheryReadonlyFloat(this, "Temperature9", "The measured Temperature #9.", "°C", PeripheryAccess.Read, 105, 32);
			this.registerTemperature0_LWL = new PeripheryFloat(this, "Temperature0_LWL", "The Lower Warning Level for Temperature #0.", "°C", PeripheryAccess.ReadWrite, 112, 32);
			this.registerTemperature0_UWL = new PeripheryFloat(this, "Temperature0_UWL", "The Upper Warning Level for Temperature #0.", "°C", PeripheryAccess.ReadWrite, 113, 32);
			this.registerTemperature0_LEL = new PeripheryFloat(this, "Temperature0_LEL", "The Lower Error Level for Temperature #0.", "°C", PeripheryAccess.ReadWrite, 114, 32);
			this.registerTemperature0_UEL = new PeripheryFloat(this, "Temperature0_UEL", "The Upper Error Level for Temperature #0.", "°C", PeripheryAccess.ReadWrite, 115, 32);
			this.registerTemperature1_LWL = new PeripheryFloat(this, "Temperature1_LWL", "The Lower Warning Level for Temperature #1.", "°C", PeripheryAccess.ReadWrite, 116, 32);
			this.registerTemperature1_UWL = new PeripheryFloat(this, "Temperature1_UWL", "The Upper Warning Level for Temperature #1.", "°C", PeripheryAccess.ReadWrite, 117, 32);
			this.registerTemperature1_LEL = new PeripheryFloat(this, "Temperature1_LEL", "The Lower Error Level for Temperature #1.", "°C", PeripheryAccess.ReadWrite, 118, 32);
			this.registerTemperature1_UEL = new PeripheryFloat(this, "Temperature1_UEL", "The Upper Error Level for Temperature #1.", "°C", PeripheryAccess.ReadWrite, 119, 32);
			this.registerTemperature2_LWL = new PeripheryFloat(this, "Temperature2_LWL", "The Lower Warning Level for Temperature #2.", "°C", PeripheryAccess.ReadWrite, 120, 32);
			this.registerTemperature2_UWL = new PeripheryFloat(this, "Temperature2_UWL", "The Upper Warning Level for Temperature #2.", "°C", PeripheryAccess.ReadWrite, 121, 32);
			this.registerTemperature2_LEL = new PeripheryFloat(this, "Temperature2_LEL", "The Lower Error Level for Temperature #2.", "°C", PeripheryAccess.ReadWrite, 122, 32);
			this.registerTemperature2_UEL = new PeripheryFloat(this, "Temperature2_UEL", "The Upper Error Level for Temperature #2.", "°C", PeripheryAccess.ReadWrite, 123, 32);
			this.registerTemperature3_LWL = new PeripheryFloat(this, "Temperature3_LWL", "The Lower Warning Level for Temperature #3.", "°C", PeripheryAccess.ReadWrite, 124, 32);
			this.registerTemperature3_UWL = new PeripheryFloat(this, "Temperature3_UWL", "The Upper Warning Level for Temperature #3.", "°C", PeripheryAccess.ReadWrite, 125, 32);
			this.registerTemperature3_LEL = new PeripheryFloat(this, "Temperature3_LEL", "The Lower Error Level for Temperature #3.", "°C", PeripheryAccess.ReadWrite, 126, 32);
			this.registerTemperature3_UEL = new PeripheryFloat(this, "Temperature3_UEL", "The Upper Error Level for Temperature #3.", "°C", PeripheryAccess.ReadWrite, 127, 32);
			this.registerTemperature4_LWL = new PeripheryFloat(this, "Temperature4_LWL", "The Lower Warning Level for Temperature #4.", "°C", PeripheryAccess.ReadWrite, 224, 32);
			this.registerTemperature4_UWL = new PeripheryFloat(this, "Temperature4_UWL", "The Upper Warning Level for Temperature #4.", "°C", PeripheryAccess.ReadWrite, 225, 32);
			this.registerTemperature4_LEL = new PeripheryFloat(this, "Temperature4_LEL", "The Lower Error Level for Temperature #4.", "°C", PeripheryAccess.ReadWrite, 226, 32);
			this.registerTemperature4_UEL = new PeripheryFloat(this, "Temperature4_UEL", "The Upper Error Level for Temperature #4.", "°C", PeripheryAccess.ReadWrite, 227, 32);
			this.registerTemperature5_LWL = new PeripheryFloat(this, "Temperature5_LWL", "The Lower Warning Level for Temperature #5.", "°C", PeripheryAccess.ReadWrite, 228, 32);
			this.registerTemperature5_UWL = new PeripheryFloat(this, "Temperature5_UWL", "The Upper Warning Level for Temperature #5.", "°C", PeripheryAccess.ReadWrite, 229, 32);
			this.registerTemperature5_LEL = new PeripheryFloat(this, "Temperature5_LEL", "The Lower Error Level for Temperature #5.", "°C", PeripheryAccess.ReadWrite, 230, 32);
			this.registerTemperature5_UEL = new PeripheryFloat(this, "Temperature5_UEL", "The Upper Error Level for Temperature #5.", "°C", PeripheryAccess.ReadWrite, 231, 32);
			this.registerTemperature6_LWL = new PeripheryFloat(this, "Temperature6_LWL", "The Lower Warning Level for Temperature #6.", "°C", PeripheryAccess.ReadWrite, 232, 32);
			this.registerTemperature6_UWL = new PeripheryFloat(this, "Temperature6_UWL", "The Upper Warning Level for Temperature #6.", "°C", PeripheryAccess.ReadWrite, 233, 32);
			this.registerTemperature6_LEL = new PeripheryFloat(this, "Temperature6_LEL", "The Lower Error Level for Temperature #6.", "°C", PeripheryAccess.ReadWrite, 234, 32);
			this.registerTemperature6_UEL = new PeripheryFloat(this, "Temperature6_UEL", "The Upper Error Level for Temperature #6.", "°C", PeripheryAccess.ReadWrite, 235, 32);
			this.registerTemperature7_LWL = new PeripheryFloat(this, "Temperature7_LWL", "The Lower Warning Level for Temperature #7.", "°C", PeripheryAccess.ReadWrite, 236, 32);
			this.registerTemperature7_UWL = new PeripheryFloat(this, "Temperature7_UWL", "The Upper Warning Level for Temperature #7.", "°C", PeripheryAccess.ReadWrite, 237, 32);
			this.registerTemperature7_LEL = new PeripheryFloat(this, "Temperature7_LEL", "The Lower Error Level for Temperature #7.", "°C", PeripheryAccess.ReadWrite, 238, 32);
			this.registerTemperature7_UEL = new PeripheryFloat(this, "Temperature7_UEL", "The Upper Error Level for Temperature #7.", "°C", PeripheryAccess.ReadWrite, 239, 32);
			this.registerTemperature8_LWL = new PeripheryFloat(this, "Temperature8_LWL", "The Lower Warning Level for Temperature #8.", "°C", PeripheryAccess.ReadWrite, 240, 32);
			this.registerTemperature8_UWL = new PeripheryFloat(this, "Temperature8_UWL", "The Upper Warning Level for Temperature #8.", "°C", PeripheryAccess.ReadWrite, 241, 32);
			this.registerTemperature8_LEL = new PeripheryFloat(this, "Temperature8_LEL", "The Lower Error Level for Temperature #8.", "°C", PeripheryAccess.ReadWrite, 242, 32);
			this.registerTemperature8_UEL = new PeripheryFloat(this, "Temperature8_UEL", "The Upper Error Level for Temperature #8.", "°C", PeripheryAccess.ReadWrite, 243, 32);
			this.registerTemperature9_LWL = new PeripheryFloat(this, "Temperature9_LWL", "The Lower Warning Level for Temperature #9.", "°C", PeripheryAccess.ReadWrite, 244, 32);
			this.registerTemperature9_UWL = new PeripheryFloat(this, "Temperature9_UWL", "The Upper Warning Level for Temperature #9.", "°C", PeripheryAccess.ReadWrite, 245, 32);
			this.registerTemperature9_LEL = new PeripheryFloat(this, "Temperature9_LEL", "The Lower Error Level for Temperature #9.", "°C", PeripheryAccess.ReadWrite, 246, 32);
			this.registerTemperature9_UEL = new PeripheryFloat(this, "Temperature9_UEL", "The Upper Error Level for Temperature #9.", "°C", PeripheryAccess.ReadWrite, 247, 32);
			this.registerWarnings = new PeripheryReadonlyUInt(this, "Warnings", "The bitset containing all the pending warnings on the monitor.", "-", PeripheryAccess.Read, 128, 32);
			this.registerErrors = new PeripheryReadonlyUInt(this, "Errors", "The bitset containing all the pending errors on the Monitor.", "-", PeripheryAccess.Read, 129, 32);
			this.registerFirmwareDownloadControl = new PeripheryMonitorFirmwareControl(this, "FirmwareDownloadControl", "The firmware control register.", PeripheryAccess.ReadWrite, 144);
			this.registerFirmwareWriteAddressRequest = new PeripheryUInt(this, "FirmwareWriteAddressRequest", "The firmware write request address register.", "1", PeripheryAccess.ReadWrite, 145, 32);
			this.registerFirmwareWriteRequest = new PeripheryUInt(this, "FirmwareWriteRequest", "The firmware write request data register.", "1", PeripheryAccess.ReadWrite, 146, 32);
		}
		
		/// <summary>
		/// The hardware identification register.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyUInt HardwareId {
			get { return this.registerHardwareId; }
		}
		
		/// <summary>
		/// The hardware revision register. The least significant byte holds the hardware compatibility identifier.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyUInt HardwareRevisionId {
			get { return this.registerHardwareRevisionId; }
		}
		
		/// <summary>
		/// The firmware identification register.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyUInt FirmwareId {
			get { return this.registerFirmwareId; }
		}
		
		/// <summary>
		/// The isochronous abonnement 0 register.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt IsoAbonnement0 {
			get { return this.registerIsoAbonnement0; }
		}
		
		/// <summary>
		/// The isochronous abonnement 1 register.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt IsoAbonnement1 {
			get { return this.registerIsoAbonnement1; }
		}
		
		/// <summary>
		/// The isochronous abonnement 2 register.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt IsoAbonnement2 {
			get { return this.registerIsoAbonnement2; }
		}
		
		/// <summary>
		/// The isochronous abonnement 3 register.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt IsoAbonnement3 {
			get { return this.registerIsoAbonnement3; }
		}
		
		/// <summary>
		/// The isochronous abonnement 4 register.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt IsoAbonnement4 {
			get { return this.registerIsoAbonnement4; }
		}
		
		/// <summary>
		/// The isochronous abonnement 5 register.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt IsoAbonnement5 {
			get { return this.registerIsoAbonnement5; }
		}
		
		/// <summary>
		/// The measured Voltage #0 (10kHz, filtered).
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Voltage0 {
			get { return this.registerVoltage0; }
		}
		
		/// <summary>
		/// The measured Voltage #1 (10kHz, filtered).
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Voltage1 {
			get { return this.registerVoltage1; }
		}
		
		/// <summary>
		/// The measured Voltage #2 (100Hz).
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Voltage2 {
			get { return this.registerVoltage2; }
		}
		
		/// <summary>
		/// The measured Voltage #3 (100Hz).
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Voltage3 {
			get { return this.registerVoltage3; }
		}
		
		/// <summary>
		/// The measured Voltage #4 (100Hz).
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Voltage4 {
			get { return this.registerVoltage4; }
		}
		
		/// <summary>
		/// The measured Voltage #5 (100Hz).
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Voltage5 {
			get { return this.registerVoltage5; }
		}
		
		/// <summary>
		/// The measured Voltage #6 (100Hz).
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Voltage6 {
			get { return this.registerVoltage6; }
		}
		
		/// <summary>
		/// The measured Voltage #7 (100Hz).
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Voltage7 {
			get { return this.registerVoltage7; }
		}
		
		/// <summary>
		/// The measured Voltage #8 (100Hz).
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Voltage8 {
			get { return this.registerVoltage8; }
		}
		
		/// <summary>
		/// The measured Voltage #9 (100Hz).
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Voltage9 {
			get { return this.registerVoltage9; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Voltage #0.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage0_LWL {
			get { return this.registerVoltage0_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Voltage #0.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage0_UWL {
			get { return this.registerVoltage0_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Voltage #0.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage0_LEL {
			get { return this.registerVoltage0_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Voltage #0.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage0_UEL {
			get { return this.registerVoltage0_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Voltage #1.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage1_LWL {
			get { return this.registerVoltage1_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Voltage #1.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage1_UWL {
			get { return this.registerVoltage1_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Voltage #1.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage1_LEL {
			get { return this.registerVoltage1_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Voltage #1.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage1_UEL {
			get { return this.registerVoltage1_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Voltage #2.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage2_LWL {
			get { return this.registerVoltage2_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Voltage #2.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage2_UWL {
			get { return this.registerVoltage2_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Voltage #2.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage2_LEL {
			get { return this.registerVoltage2_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Voltage #2.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage2_UEL {
			get { return this.registerVoltage2_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Voltage #3.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage3_LWL {
			get { return this.registerVoltage3_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Voltage #3.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage3_UWL {
			get { return this.registerVoltage3_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Voltage #3.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage3_LEL {
			get { return this.registerVoltage3_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Voltage #3.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage3_UEL {
			get { return this.registerVoltage3_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Voltage #4.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage4_LWL {
			get { return this.registerVoltage4_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Voltage #4.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage4_UWL {
			get { return this.registerVoltage4_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Voltage #4.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage4_LEL {
			get { return this.registerVoltage4_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Voltage #4.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage4_UEL {
			get { return this.registerVoltage4_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Voltage #5.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage5_LWL {
			get { return this.registerVoltage5_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Voltage #5.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage5_UWL {
			get { return this.registerVoltage5_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Voltage #5.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage5_LEL {
			get { return this.registerVoltage5_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Voltage #5.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage5_UEL {
			get { return this.registerVoltage5_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Voltage #6.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage6_LWL {
			get { return this.registerVoltage6_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Voltage #6.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage6_UWL {
			get { return this.registerVoltage6_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Voltage #6.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage6_LEL {
			get { return this.registerVoltage6_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Voltage #6.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage6_UEL {
			get { return this.registerVoltage6_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Voltage #7.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage7_LWL {
			get { return this.registerVoltage7_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Voltage #7.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage7_UWL {
			get { return this.registerVoltage7_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Voltage #7.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage7_LEL {
			get { return this.registerVoltage7_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Voltage #7.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage7_UEL {
			get { return this.registerVoltage7_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Voltage #8.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage8_LWL {
			get { return this.registerVoltage8_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Voltage #8.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage8_UWL {
			get { return this.registerVoltage8_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Voltage #8.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage8_LEL {
			get { return this.registerVoltage8_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Voltage #8.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage8_UEL {
			get { return this.registerVoltage8_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Voltage #9.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage9_LWL {
			get { return this.registerVoltage9_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Voltage #9.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage9_UWL {
			get { return this.registerVoltage9_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Voltage #9.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage9_LEL {
			get { return this.registerVoltage9_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Voltage #9.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Voltage9_UEL {
			get { return this.registerVoltage9_UEL; }
		}
		
		/// <summary>
		/// The measured Temperature #0.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Temperature0 {
			get { return this.registerTemperature0; }
		}
		
		/// <summary>
		/// The measured Temperature #1.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Temperature1 {
			get { return this.registerTemperature1; }
		}
		
		/// <summary>
		/// The measured Temperature #2.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Temperature2 {
			get { return this.registerTemperature2; }
		}
		
		/// <summary>
		/// The measured Temperature #3.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Temperature3 {
			get { return this.registerTemperature3; }
		}
		
		/// <summary>
		/// The measured Temperature #4.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Temperature4 {
			get { return this.registerTemperature4; }
		}
		
		/// <summary>
		/// The measured Temperature #5.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Temperature5 {
			get { return this.registerTemperature5; }
		}
		
		/// <summary>
		/// The measured Temperature #6.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Temperature6 {
			get { return this.registerTemperature6; }
		}
		
		/// <summary>
		/// The measured Temperature #7.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Temperature7 {
			get { return this.registerTemperature7; }
		}
		
		/// <summary>
		/// The measured Temperature #8.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Temperature8 {
			get { return this.registerTemperature8; }
		}
		
		/// <summary>
		/// The measured Temperature #9.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyFloat Temperature9 {
			get { return this.registerTemperature9; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Temperature #0.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature0_LWL {
			get { return this.registerTemperature0_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Temperature #0.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature0_UWL {
			get { return this.registerTemperature0_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Temperature #0.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature0_LEL {
			get { return this.registerTemperature0_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Temperature #0.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature0_UEL {
			get { return this.registerTemperature0_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Temperature #1.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature1_LWL {
			get { return this.registerTemperature1_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Temperature #1.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature1_UWL {
			get { return this.registerTemperature1_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Temperature #1.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature1_LEL {
			get { return this.registerTemperature1_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Temperature #1.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature1_UEL {
			get { return this.registerTemperature1_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Temperature #2.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature2_LWL {
			get { return this.registerTemperature2_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Temperature #2.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature2_UWL {
			get { return this.registerTemperature2_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Temperature #2.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature2_LEL {
			get { return this.registerTemperature2_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Temperature #2.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature2_UEL {
			get { return this.registerTemperature2_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Temperature #3.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature3_LWL {
			get { return this.registerTemperature3_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Temperature #3.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature3_UWL {
			get { return this.registerTemperature3_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Temperature #3.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature3_LEL {
			get { return this.registerTemperature3_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Temperature #3.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature3_UEL {
			get { return this.registerTemperature3_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Temperature #4.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature4_LWL {
			get { return this.registerTemperature4_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Temperature #4.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature4_UWL {
			get { return this.registerTemperature4_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Temperature #4.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature4_LEL {
			get { return this.registerTemperature4_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Temperature #4.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature4_UEL {
			get { return this.registerTemperature4_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Temperature #5.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature5_LWL {
			get { return this.registerTemperature5_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Temperature #5.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature5_UWL {
			get { return this.registerTemperature5_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Temperature #5.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature5_LEL {
			get { return this.registerTemperature5_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Temperature #5.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature5_UEL {
			get { return this.registerTemperature5_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Temperature #6.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature6_LWL {
			get { return this.registerTemperature6_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Temperature #6.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature6_UWL {
			get { return this.registerTemperature6_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Temperature #6.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature6_LEL {
			get { return this.registerTemperature6_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Temperature #6.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature6_UEL {
			get { return this.registerTemperature6_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Temperature #7.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature7_LWL {
			get { return this.registerTemperature7_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Temperature #7.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature7_UWL {
			get { return this.registerTemperature7_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Temperature #7.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature7_LEL {
			get { return this.registerTemperature7_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Temperature #7.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature7_UEL {
			get { return this.registerTemperature7_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Temperature #8.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature8_LWL {
			get { return this.registerTemperature8_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Temperature #8.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature8_UWL {
			get { return this.registerTemperature8_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Temperature #8.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature8_LEL {
			get { return this.registerTemperature8_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Temperature #8.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature8_UEL {
			get { return this.registerTemperature8_UEL; }
		}
		
		/// <summary>
		/// The Lower Warning Level for Temperature #9.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature9_LWL {
			get { return this.registerTemperature9_LWL; }
		}
		
		/// <summary>
		/// The Upper Warning Level for Temperature #9.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature9_UWL {
			get { return this.registerTemperature9_UWL; }
		}
		
		/// <summary>
		/// The Lower Error Level for Temperature #9.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature9_LEL {
			get { return this.registerTemperature9_LEL; }
		}
		
		/// <summary>
		/// The Upper Error Level for Temperature #9.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryFloat Temperature9_UEL {
			get { return this.registerTemperature9_UEL; }
		}
		
		/// <summary>
		/// The bitset containing all the pending warnings on the monitor.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyUInt Warnings {
			get { return this.registerWarnings; }
		}
		
		/// <summary>
		/// The bitset containing all the pending errors on the Monitor.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryReadonlyUInt Errors {
			get { return this.registerErrors; }
		}
		
		/// <summary>
		/// The firmware control register.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryMonitorFirmwareControl FirmwareDownloadControl {
			get { return this.registerFirmwareDownloadControl; }
		}
		
		/// <summary>
		/// The firmware write request address register.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt FirmwareWriteAddressRequest {
			get { return this.registerFirmwareWriteAddressRequest; }
		}
		
		/// <summary>
		/// The firmware write request data register.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public PeripheryUInt FirmwareWriteRequest {
			get { return this.registerFirmwareWriteRequest; }
		}
		
		#region Fields

		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyUInt registerHardwareId;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyUInt registerHardwareRevisionId;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyUInt registerFirmwareId;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerIsoAbonnement0;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerIsoAbonnement1;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerIsoAbonnement2;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerIsoAbonnement3;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerIsoAbonnement4;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerIsoAbonnement5;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerVoltage0;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerVoltage1;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerVoltage2;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerVoltage3;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerVoltage4;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerVoltage5;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerVoltage6;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerVoltage7;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerVoltage8;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerVoltage9;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage0_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage0_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage0_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage0_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage1_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage1_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage1_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage1_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage2_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage2_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage2_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage2_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage3_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage3_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage3_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage3_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage4_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage4_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage4_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage4_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage5_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage5_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage5_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage5_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage6_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage6_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage6_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage6_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage7_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage7_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage7_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage7_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage8_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage8_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage8_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage8_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage9_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage9_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage9_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerVoltage9_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerTemperature0;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerTemperature1;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerTemperature2;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerTemperature3;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerTemperature4;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerTemperature5;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerTemperature6;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerTemperature7;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerTemperature8;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyFloat registerTemperature9;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature0_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature0_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature0_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature0_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature1_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature1_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature1_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature1_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature2_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature2_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature2_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature2_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature3_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature3_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature3_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature3_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature4_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature4_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature4_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature4_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature5_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature5_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature5_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature5_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature6_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature6_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature6_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature6_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature7_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature7_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature7_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature7_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature8_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature8_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature8_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature8_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature9_LWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature9_UWL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature9_LEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryFloat registerTemperature9_UEL;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyUInt registerWarnings;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryReadonlyUInt registerErrors;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryMonitorFirmwareControl registerFirmwareDownloadControl;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerFirmwareWriteAddressRequest;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly PeripheryUInt registerFirmwareWriteRequest;
		#endregion
	}
}

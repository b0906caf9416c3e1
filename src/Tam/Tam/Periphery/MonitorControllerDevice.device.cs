using System;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <content>
	/// Device class with addresses set.
	/// </content>
	partial class MonitorControllerDevice : IUpdatablePeripheryDevice {
		/// <summary>
		/// The monitor controller device identification.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.MonitorController;
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
		public const string DESCRIPTION = "Registers for the logic (index 0) and bridge (index 1) monitor input/ouput.";

		#region Addresses
		internal const uint HardwareIdAddress = 1;
		#endregion

		#region Overrides
		internal uint HardwareIdCache { get; set; } = 0;

		int IUpdatablePeripheryDevice.SecondaryPeripheryIndex => Layout.Index;
		#endregion //Overrides
	}
}

#region Unit tama/Rlid/GeneralAxisCommands
using System;
using Melbenex.Tama.Registers;
using Melbenex.TriaLink;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralAxisCommands {

		#region OverrideControlSystem
		Int32 OverrideControlSystem {
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}
		#endregion

		#region OverwriteControlSystem
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[Obsolete("Renamed to OverrideControlSystem.", true)]
		Int32 OverwriteControlSystem {
			[TamaRegisterLoad(Offset = 4)]
			get;
		}
		#endregion

		#region Event
		AxisEvent Event {
			[TamaRegisterLoad(Offset = 4)]
			get;
			[TamaRegisterStore(Offset = 4)]
			set;
		}
		#endregion

		#region Event Parameter
		Int32 EventParameter {
			[TamaRegisterLoad(Offset = 8)]
			get;
			[TamaRegisterStore(Offset = 8)]
			set;
		}
		#endregion

		#region Tam Request
		Int32 TamRequest {
			[TamaRegisterLoad(Offset = 12)]
			get;
			[TamaRegisterStore(Offset = 12)]
			set;
		}
		#endregion

		#region Power Switch Disable 1
		bool PowerSwitchDisable1 {
			[TamaRegisterLoad(Offset = 16)]
			get;
		}
		#endregion

		#region Power Switch Disable 2
		bool PowerSwitchDisable2 {
			[TamaRegisterLoad(Offset = 20)]
			get;
		}
		#endregion

		#region Power Stage Disable
		bool PowerStageDisable {
			[TamaRegisterLoad(Offset = 24)]
			get;
		}
		#endregion

		#region DigitalOutput0
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[Obsolete("The digital output numbering was changed from {0,1} to {1,2} for consistency to the naming of the hardware. The register is now named DigitalOut1.", true)]
		bool DigitalOutput0 {
			[TamaRegisterLoad(Offset = 28)]
			get;
		}
		#endregion

		#region DigitalOutput 1
		bool DigitalOut1 {
			[TamaRegisterLoad(Offset = 28)]
			get;
			[TamaRegisterStore(Offset = 28)]
			set;
		}
		#endregion

		#region DigitalOutput1
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[Obsolete("The digital output numbering was changed from {0,1} to {1,2} for consistency to the naming of the hardware. The register is now named DigitalOut2.", true)]
		bool DigitalOutput1 {
			[TamaRegisterLoad(Offset = 32)]
			get;
		}
		#endregion

		#region DigitalOutput 2
		bool DigitalOut2 {
			[TamaRegisterLoad(Offset = 32)]
			get;
			[TamaRegisterStore(Offset = 32)]
			set;
		}
		#endregion

		#region DigitalOutput 3
		bool DigitalOut3 {
			[TamaRegisterLoad(Offset = 36)]
			get;
			[TamaRegisterStore(Offset = 36)]
			set;
		}
		#endregion

		#region DigitalOutput 4
		bool DigitalOut4 {
			[TamaRegisterLoad(Offset = 40)]
			get;
			[TamaRegisterStore(Offset = 40)]
			set;
		}
		#endregion

		#region OptionFloat 0
		Single OptionFloat0 {
			[TamaRegisterLoad(Offset = 44)]
			get;
			[TamaRegisterStore(Offset = 44)]
			set;
		}
		#endregion
	}
}
#endregion

#region Unit tama/Rlid/GeneralAxisOutput
using System;
using Melbenex.Tama.Registers;
using Melbenex.TriaLink;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralAxisOutput {

		#region Axis State
		AxisState AxisState {
			[TamaRegisterLoad(Offset = 0)]
			get;
		}
		#endregion

		#region Axis Error
		AxisErrorIdentification AxisError {
			[TamaRegisterLoad(Offset = 4)]
			get;
		}
		#endregion

		#region Message
		ITamaReadOnlyArray<Int32> Message {
			[TamaRegisterComposite(Offset = 8, ShadowOffset = 8, Length = 24)]
			get;
		}
		#endregion

		#region Message ID
		Int32 MessageId {
			[TamaRegisterLoad(Offset = 104)]
			get;
		}
		#endregion

		#region Pad
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Int32 Pad {
			[TamaRegisterLoad(Offset = 108)]
			get;
		}
		#endregion

		#region Digital Input Bits
		Int32 DigitalInputBits {
			[TamaRegisterLoad(Offset = 112)]
			get;
		}
		#endregion

		#region Led Status
		LedColor LedStatus {
			[TamaRegisterLoad(Offset = 116)]
			get;
		}
		#endregion

		#region Tam Request
		Int32 TamRequest {
			[TamaRegisterLoad(Offset = 120)]
			get;
		}
		#endregion

		#region Timestamp of Last Command
		UInt32 CommandTimestamp {
			[TamaRegisterLoad(Offset = 124)]
			get;
		}
		#endregion

		#region Motor Temperature
		Single MotorTemperature {
			[TamaRegisterLoad(Offset = 128)]
			get;
		}
		#endregion

		#region Power Stage Temperature
		Single PowerStageTemperature {
			[TamaRegisterLoad(Offset = 132)]
			get;
		}
		#endregion

		#region Limits
		Int32 Limits {
			[TamaRegisterLoad(Offset = 136)]
			get;
		}
		#endregion

		#region State Merged (i.e. axis with eventual motor-state)
		Int32 StateMerged {
			[TamaRegisterLoad(Offset = 140)]
			get;
		}
		#endregion

		#region EtherCat
		EtherCatAxisSignals EtherCAT {
			[TamaRegisterComposite(Offset = 144, ShadowOffset = 144)]
			get;
		}
		#endregion

		#region Internals
		AxisInternals Internals {
			[TamaRegisterComposite(Offset = 216, ShadowOffset = 216)]
			get;
		}
		#endregion
	}
}
#endregion

#region Unit tama/Rlid/GeneralCommands
using System;
using Melbenex.Tama.Registers;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralCommands {

		#region Parameter Management
		ParameterManagementCommand ParameterManagement {
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}
		#endregion

		#region CommitParameters
		bool CommitParameter {
			[TamaRegisterLoad(Offset = 4)]
			get;
			[TamaRegisterStore(Offset = 4)]
			set;
		}
		#endregion

		#region CommitLocalbus
		bool CommitLocalbus {
			[TamaRegisterLoad(Offset = 8)]
			get;
			[TamaRegisterStore(Offset = 8)]
			set;
		}
		#endregion

		#region External Error
		bool ExternalError {
			[TamaRegisterLoad(Offset = 12)]
			get;
			[TamaRegisterStore(Offset = 12)]
			set;
		}
		#endregion

		#region Feature Key
		ITamaArray<Int32> FeatureKey {
			[TamaRegisterComposite(Offset = 16, ShadowOffset = 16, Length = 10)]
			get;
		}
		#endregion

		#region Feature Key Commit
		bool FeatureKeyCommit {
			[TamaRegisterLoad(Offset = 56)]
			get;
			[TamaRegisterStore(Offset = 56)]
			set;
		}
		#endregion

		#region Reset Diagnostic Counters
		bool ResetDiagnosticCounters {
			[TamaRegisterLoad(Offset = 60)]
			get;
			[TamaRegisterStore(Offset = 60)]
			set;
		}
		#endregion

		#region SignalProcessors
		SignalProcessorCommands SignalProcessors_0 {
			[TamaRegisterComposite(Offset = 64, ShadowOffset = 64)]
			get;
		}
		#endregion

		#region SignalProcessors
		SignalProcessorCommands SignalProcessors_1 {
			[TamaRegisterComposite(Offset = 80, ShadowOffset = 80)]
			get;
		}
		#endregion

		#region SignalProcessors
		SignalProcessorCommands SignalProcessors_2 {
			[TamaRegisterComposite(Offset = 96, ShadowOffset = 96)]
			get;
		}
		#endregion

		#region SignalProcessors
		SignalProcessorCommands SignalProcessors_3 {
			[TamaRegisterComposite(Offset = 112, ShadowOffset = 112)]
			get;
		}
		#endregion

		#region SignalProcessors
		SignalProcessorCommands SignalProcessors_4 {
			[TamaRegisterComposite(Offset = 128, ShadowOffset = 128)]
			get;
		}
		#endregion

		#region SignalProcessors
		SignalProcessorCommands SignalProcessors_5 {
			[TamaRegisterComposite(Offset = 144, ShadowOffset = 144)]
			get;
		}
		#endregion

		#region SignalProcessors
		SignalProcessorCommands SignalProcessors_6 {
			[TamaRegisterComposite(Offset = 160, ShadowOffset = 160)]
			get;
		}
		#endregion

		#region SignalProcessors
		SignalProcessorCommands SignalProcessors_7 {
			[TamaRegisterComposite(Offset = 176, ShadowOffset = 176)]
			get;
		}
		#endregion

		#region Localbus
		LocalbusAccess Localbus {
			[TamaRegisterComposite(Offset = 192, ShadowOffset = 192)]
			get;
		}
		#endregion

		#region Internals
		GeneralInternalCommands Internals {
			[TamaRegisterComposite(Offset = 224, ShadowOffset = 224)]
			get;
		}
		#endregion
	}
}
#endregion

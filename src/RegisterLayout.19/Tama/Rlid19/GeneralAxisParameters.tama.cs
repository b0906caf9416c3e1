#region Unit tama/Rlid/GeneralAxisParameters
using System;
using Melbenex.Tama.Registers;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface GeneralAxisParameters {

		#region LogSeverityLevel
		LogSeverityLevel LogSeverityLevel {
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}
		#endregion

		#region Options
		Int32 Options {
			[TamaRegisterLoad(Offset = 4)]
			get;
			[TamaRegisterStore(Offset = 4)]
			set;
		}
		#endregion

		#region OptionFloat0
		Single OptionFloat0 {
			[TamaRegisterLoad(Offset = 8)]
			get;
			[TamaRegisterStore(Offset = 8)]
			set;
		}
		#endregion

		#region Pad
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Single Pad {
			[TamaRegisterLoad(Offset = 12)]
			get;
		}
		#endregion
	}
}
#endregion

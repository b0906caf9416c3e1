#region Unit tama/Rlid/EthernetState
using Melbenex.Tama.Registers;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum EthernetState {
		Disconnected = 0,
		WaitForAddress = 3,
		AutoIP = 4,
		Ready = 9,
	}
}
#endregion

#region Unit tama/Rlid/EthernetSignals
using System;
using Melbenex.Tama.Registers;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface EthernetSignals {

		#region Local IP
		UInt32 LocalIp {
			[TamaRegisterLoad(Offset = 0)]
			get;
		}
		#endregion

		#region Mask
		UInt32 Mask {
			[TamaRegisterLoad(Offset = 4)]
			get;
		}
		#endregion

		#region Gateway
		UInt32 Gateway {
			[TamaRegisterLoad(Offset = 8)]
			get;
		}
		#endregion

		#region State
		EthernetState State {
			[TamaRegisterLoad(Offset = 12)]
			get;
		}
		#endregion

		#region MAC Address
		UInt64 MacAddress {
			[TamaRegisterLoad(Offset = 16)]
			get;
		}
		#endregion

		#region Domain Name
		ITamaReadOnlyArray<Int32> DomainName {
			[TamaRegisterComposite(Offset = 24, ShadowOffset = 24, Length = 6)]
			get;
		}
		#endregion

		#region Triaxis Services Connections
		EthernetConnection TriaLinkConnections_0 {
			[TamaRegisterComposite(Offset = 48, ShadowOffset = 48)]
			get;
		}
		#endregion

		#region Triaxis Services Connections
		EthernetConnection TriaLinkConnections_1 {
			[TamaRegisterComposite(Offset = 96, ShadowOffset = 96)]
			get;
		}
		#endregion

		#region Triaxis Services Connections
		EthernetConnection TriaLinkConnections_2 {
			[TamaRegisterComposite(Offset = 144, ShadowOffset = 144)]
			get;
		}
		#endregion

		#region Triaxis Services Connections
		EthernetConnection TriaLinkConnections_3 {
			[TamaRegisterComposite(Offset = 192, ShadowOffset = 192)]
			get;
		}
		#endregion

		#region ErrorMessageQueueTx
		UInt32 ErrorMessageQueueTx {
			[TamaRegisterLoad(Offset = 240)]
			get;
		}
		#endregion

		#region Pad
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		UInt32 Pad {
			[TamaRegisterLoad(Offset = 244)]
			get;
		}
		#endregion
	}
}
#endregion

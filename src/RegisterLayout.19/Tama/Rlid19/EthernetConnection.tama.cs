#region Unit tama/Rlid/EthernetConnection
using System;
using Melbenex.Tama.Registers;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface EthernetConnection {

		#region Remote IP
		UInt32 RemoteIp {
			[TamaRegisterLoad(Offset = 0)]
			get;
		}
		#endregion

		#region Remote Port
		UInt32 RemotePort {
			[TamaRegisterLoad(Offset = 4)]
			get;
		}
		#endregion

		#region State
		UInt32 State {
			[TamaRegisterLoad(Offset = 8)]
			get;
		}
		#endregion

		#region Tcp Rx Frames
		UInt32 CountTcpRxFrames {
			[TamaRegisterLoad(Offset = 12)]
			get;
		}
		#endregion

		#region Tcp RX
		UInt32 CountTcpRx {
			[TamaRegisterLoad(Offset = 16)]
			get;
		}
		#endregion

		#region Tcp Tx
		UInt32 CountTcpTx {
			[TamaRegisterLoad(Offset = 20)]
			get;
		}
		#endregion

		#region Udp RX
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		UInt32 CountUdpRx {
			[TamaRegisterLoad(Offset = 24)]
			get;
		}
		#endregion

		#region Udp Tx
		UInt32 CountUdpTx {
			[TamaRegisterLoad(Offset = 28)]
			get;
		}
		#endregion

		#region Tcp Rx
		UInt32 ErrorTcpRx {
			[TamaRegisterLoad(Offset = 32)]
			get;
		}
		#endregion

		#region Tcp Tx
		UInt32 ErrorTcpTx {
			[TamaRegisterLoad(Offset = 36)]
			get;
		}
		#endregion

		#region Udp Rx
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		UInt32 ErrorUdpRx {
			[TamaRegisterLoad(Offset = 40)]
			get;
		}
		#endregion

		#region Udp Tx
		UInt32 ErrorUdpTx {
			[TamaRegisterLoad(Offset = 44)]
			get;
		}
		#endregion
	}
}
#endregion

#region Unit tama/Rlid/EthernetParameters
using System;
using Melbenex.Tama.Registers;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid19 {
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface EthernetParameters {

		#region IPv4 Setting
		IpSetting IPv4Setting {
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}
		#endregion

		#region IPv4 Address
		UInt32 IPv4Address {
			[TamaRegisterLoad(Offset = 4)]
			get;
			[TamaRegisterStore(Offset = 4)]
			set;
		}
		#endregion

		#region Subnet Mask
		UInt32 SubnetMask {
			[TamaRegisterLoad(Offset = 8)]
			get;
			[TamaRegisterStore(Offset = 8)]
			set;
		}
		#endregion

		#region Gateway
		UInt32 Gateway {
			[TamaRegisterLoad(Offset = 12)]
			get;
			[TamaRegisterStore(Offset = 12)]
			set;
		}
		#endregion

		#region Domain Name
		ITamaArray<Int32> DomainName {
			[TamaRegisterComposite(Offset = 16, ShadowOffset = 16, Length = 6)]
			get;
		}
		#endregion
	}
}
#endregion

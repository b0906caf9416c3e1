using System;
using Melbenex.Tam.Registers;
using System.ComponentModel;
namespace Melbenex.Tam.Rlid19
{
    [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class EthernetSignals : RegisterComposite
    {
        EthernetSignals shadow;
        EthernetSignals(RegisterComposite parent, EthernetSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            {
                var l_localIp = AddTamReadonlyRegister(needsShadow ? shadow.LocalIp : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"LocalIp", @"-", @"local IP address");
                if (l_localIp != null) {
                    l_localIp.Converter = new Ipv4AddressRegisterValueConverter(l_localIp);
                }
            };
            {
                var l_mask = AddTamReadonlyRegister(needsShadow ? shadow.Mask : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"Mask", @"-", @"The subnet mask");
                if (l_mask != null) {
                    l_mask.Converter = new Ipv4AddressRegisterValueConverter(l_mask);
                }
            };
            {
                var l_gateway = AddTamReadonlyRegister(needsShadow ? shadow.Gateway : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"Gateway", @"-", @"Gateway");
                if (l_gateway != null) {
                    l_gateway.Converter = new Ipv4AddressRegisterValueConverter(l_gateway);
                }
            };
            {
                var l_state = AddTamReadonlyRegister(needsShadow ? shadow.State : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"State", @"-", @"state");
            };
            {
                var l_macAddress = AddTamReadonlyRegister(needsShadow ? shadow.MacAddress : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"MacAddress", @"-", @"The MAC address of the drive");
                if (l_macAddress != null) {
                    l_macAddress.Converter = new MacAddressRegisterValueConverter(l_macAddress);
                }
            };
            {
                var l_domainName = AddTamReadonlyArray<int>(needsShadow ? shadow.DomainName : null, needsShadow, 6, access & RegisterAccess.Read, EditorBrowsableState.Always, $"DomainName", @"-", @"The name of this device as exposed on the network. Use an empty string for the default name Melbenex-{SerialNumber}");
                if (l_domainName != null) {
                    l_domainName.Converter = new Utf8StringRegisterValueConverter(l_domainName);
                    l_domainName.ElementConverterFactory = (element) => { return new HexRegisterValueConverter(element); };
                }
            };
            AddComponent(EthernetConnectionArray.CreateEthernetConnectionArray(this, needsShadow ? shadow.TriaLinkConnections : null, needsShadow, ComponentOffset, 4, access & RegisterAccess.Read, EditorBrowsableState.Always, $"TriaLinkConnections", @"-", @"Ethernet connections Tria-Link protocol"));
            {
                var l_errorMessageQueueTx = AddTamReadonlyRegister(needsShadow ? shadow.ErrorMessageQueueTx : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"ErrorMessageQueueTx", @"-", @"The internal message queue to answer Tria-Link messages was full");
            };
            {
                var l_pad = AddTamRegister(needsShadow ? shadow.Pad : null, needsShadow, access & default(RegisterAccess), EditorBrowsableState.Always, $"Pad", @"-", @"pad");
            };
        }
        internal static EthernetSignals CreateEthernetSignals(RegisterComposite parent, EthernetSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow == null && needsShadow) {
                shadow = new EthernetSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, @"<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new EthernetSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"local IP address")]
        public TamReadonlyRegister<UInt32> LocalIp
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"LocalIp", out node);
                return node as TamReadonlyRegister<UInt32>;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"The subnet mask")]
        public TamReadonlyRegister<UInt32> Mask
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"Mask", out node);
                return node as TamReadonlyRegister<UInt32>;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"Gateway")]
        public TamReadonlyRegister<UInt32> Gateway
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"Gateway", out node);
                return node as TamReadonlyRegister<UInt32>;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"state")]
        public TamReadonlyRegister<EthernetState> State
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"State", out node);
                return node as TamReadonlyRegister<EthernetState>;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"The MAC address of the drive")]
        public TamReadonlyRegister<UInt64> MacAddress
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"MacAddress", out node);
                return node as TamReadonlyRegister<UInt64>;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"The name of this device as exposed on the network. Use an empty string for the default name Melbenex-{SerialNumber}")]
        public TamReadonlyArray<Int32> DomainName
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"DomainName", out node);
                return node as TamReadonlyArray<Int32>;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"Ethernet connections Tria-Link protocol")]
        public EthernetConnectionArray TriaLinkConnections
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"TriaLinkConnections", out node);
                return node as EthernetConnectionArray;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"The internal message queue to answer Tria-Link messages was full")]
        public TamReadonlyRegister<UInt32> ErrorMessageQueueTx
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"ErrorMessageQueueTx", out node);
                return node as TamReadonlyRegister<UInt32>;
            }
        }
        TamRegister<UInt32> Pad
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"Pad", out node);
                return node as TamRegister<UInt32>;
            }
        }
        public override uint ShadowOffset
        {
            get {
                var n = shadow;
                return n.Offset;
            }
        }
        public override bool IsCommittable
        {
            get {
                return !(this == shadow);
            }
        }
    }
}

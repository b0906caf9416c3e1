using System;
using Melbenex.Tam.Registers;
using System.ComponentModel;
namespace Melbenex.Tam.Rlid19
{
    [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class EthernetConnection : RegisterComposite
    {
        EthernetConnection shadow;
        EthernetConnection(RegisterComposite parent, EthernetConnection shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            IsRecord = true;
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            {
                var l_remoteIp = AddTamReadonlyRegister(needsShadow ? shadow.RemoteIp : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"RemoteIp", @"-", @"remote IP address");
                if (l_remoteIp != null) {
                    l_remoteIp.Converter = new Ipv4AddressRegisterValueConverter(l_remoteIp);
                }
            };
            {
                var l_remotePort = AddTamReadonlyRegister(needsShadow ? shadow.RemotePort : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"RemotePort", @"-", @"remote port TCP");
            };
            {
                var l_state = AddTamReadonlyRegister(needsShadow ? shadow.State : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"State", @"-", @"pad");
            };
            {
                var l_countTcpRxFrames = AddTamReadonlyRegister(needsShadow ? shadow.CountTcpRxFrames : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"CountTcpRxFrames", @"-", @"counts incoming TCP Frames");
            };
            {
                var l_countTcpRx = AddTamReadonlyRegister(needsShadow ? shadow.CountTcpRx : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"CountTcpRx", @"-", @"Counts incoming TCP packets (32 bytes each)");
            };
            {
                var l_countTcpTx = AddTamReadonlyRegister(needsShadow ? shadow.CountTcpTx : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"CountTcpTx", @"-", @"Counts outgoing TCP packets (32 bytes each)");
            };
            {
                var l_countUdpRx = AddTamReadonlyRegister(needsShadow ? shadow.CountUdpRx : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, $"CountUdpRx", @"-", @"Counts incoming UDP frames");
            };
            {
                var l_countUdpTx = AddTamReadonlyRegister(needsShadow ? shadow.CountUdpTx : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"CountUdpTx", @"-", @"Counts outgoing UDP frames");
            };
            {
                var l_errorTcpRx = AddTamReadonlyRegister(needsShadow ? shadow.ErrorTcpRx : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"ErrorTcpRx", @"-", @"Count failed incoming TCP packets (32 bytes each, internal buffer full)");
            };
            {
                var l_errorTcpTx = AddTamReadonlyRegister(needsShadow ? shadow.ErrorTcpTx : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"ErrorTcpTx", @"-", @"Count failed outgoing TCP packets (32 bytes each)(frame errors count 100)");
            };
            {
                var l_errorUdpRx = AddTamReadonlyRegister(needsShadow ? shadow.ErrorUdpRx : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, $"ErrorUdpRx", @"-", @"Counts failed incoming UDP frames");
            };
            {
                var l_errorUdpTx = AddTamReadonlyRegister(needsShadow ? shadow.ErrorUdpTx : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, $"ErrorUdpTx", @"-", @"Counts failed outgoing UDP frames");
            };
        }
        internal static EthernetConnection CreateEthernetConnection(RegisterComposite parent, EthernetConnection shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow == null && needsShadow) {
                shadow = new EthernetConnection(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, @"<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new EthernetConnection(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"remote IP address")]
        public TamReadonlyRegister<UInt32> RemoteIp
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"RemoteIp", out node);
                return node as TamReadonlyRegister<UInt32>;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"remote port TCP")]
        public TamReadonlyRegister<UInt32> RemotePort
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"RemotePort", out node);
                return node as TamReadonlyRegister<UInt32>;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"pad")]
        public TamReadonlyRegister<UInt32> State
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"State", out node);
                return node as TamReadonlyRegister<UInt32>;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"counts incoming TCP Frames")]
        public TamReadonlyRegister<UInt32> CountTcpRxFrames
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"CountTcpRxFrames", out node);
                return node as TamReadonlyRegister<UInt32>;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"Counts incoming TCP packets (32 bytes each)")]
        public TamReadonlyRegister<UInt32> CountTcpRx
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"CountTcpRx", out node);
                return node as TamReadonlyRegister<UInt32>;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"Counts outgoing TCP packets (32 bytes each)")]
        public TamReadonlyRegister<UInt32> CountTcpTx
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"CountTcpTx", out node);
                return node as TamReadonlyRegister<UInt32>;
            }
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Description(@"Counts incoming UDP frames")]
        public TamReadonlyRegister<UInt32> CountUdpRx
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"CountUdpRx", out node);
                return node as TamReadonlyRegister<UInt32>;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"Counts outgoing UDP frames")]
        public TamReadonlyRegister<UInt32> CountUdpTx
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"CountUdpTx", out node);
                return node as TamReadonlyRegister<UInt32>;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"Count failed incoming TCP packets (32 bytes each, internal buffer full)")]
        public TamReadonlyRegister<UInt32> ErrorTcpRx
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"ErrorTcpRx", out node);
                return node as TamReadonlyRegister<UInt32>;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"Count failed outgoing TCP packets (32 bytes each)(frame errors count 100)")]
        public TamReadonlyRegister<UInt32> ErrorTcpTx
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"ErrorTcpTx", out node);
                return node as TamReadonlyRegister<UInt32>;
            }
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Description(@"Counts failed incoming UDP frames")]
        public TamReadonlyRegister<UInt32> ErrorUdpRx
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"ErrorUdpRx", out node);
                return node as TamReadonlyRegister<UInt32>;
            }
        }
        [Browsable(false)]
        [System.ComponentModel.Description(@"Counts failed outgoing UDP frames")]
        public TamReadonlyRegister<UInt32> ErrorUdpTx
        {
            get {
                IRegisterComponent node;
                TryGetNode(@"ErrorUdpTx", out node);
                return node as TamReadonlyRegister<UInt32>;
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

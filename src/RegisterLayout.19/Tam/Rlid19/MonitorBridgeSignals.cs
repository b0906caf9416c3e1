using System;
using Melbenex.Tam.Registers;
using System.ComponentModel;
using System.CodeDom.Compiler;
namespace Melbenex.Tam.Rlid19 {
    [GeneratedCodeAttribute("RegistersToCsharp.xsl", "41676")]
    public sealed class MonitorBridgeSignals : RegisterComposite {
        MonitorBridgeSignals shadow;
        MonitorBridgeSignals(RegisterComposite parent, MonitorBridgeSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            IsRecord = true;
            var isShadow = shadow != null;
            this.shadow = isShadow ? shadow : this;
            var Pad1 = AddTamReadonlyRegister<Int32>(isShadow ? shadow.Pad1 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad1", "", "internal" );
            var Pad2 = AddTamReadonlyRegister<Int32>(isShadow ? shadow.Pad2 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad2", "", "internal" );
            var FromMonHeader = AddTamReadonlyRegister<Int32>(isShadow ? shadow.FromMonHeader : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonHeader", "", "header" );
            if (FromMonHeader != null) {
                FromMonHeader.Converter = new HexRegisterValueConverter(FromMonHeader);
            }
            var FromMonAsy = AddTamReadonlyRegister<Int32>(isShadow ? shadow.FromMonAsy : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonAsy", "", "read asy data" );
            if (FromMonAsy != null) {
                FromMonAsy.Converter = new HexRegisterValueConverter(FromMonAsy);
            }
            var FromMonPub0 = AddTamReadonlyRegister<Single>(isShadow ? shadow.FromMonPub0 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub0", "", "Cyclic publisher0 data" );
            var FromMonPub1 = AddTamReadonlyRegister<Single>(isShadow ? shadow.FromMonPub1 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub1", "", "Cyclic publisher1 data" );
            var FromMonPub2 = AddTamReadonlyRegister<Single>(isShadow ? shadow.FromMonPub2 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub2", "", "Cyclic publisher2 data" );
            var FromMonPub3 = AddTamReadonlyRegister<Single>(isShadow ? shadow.FromMonPub3 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub3", "", "Cyclic publisher3 data" );
            var FromMonPub4 = AddTamReadonlyRegister<Int32>(isShadow ? shadow.FromMonPub4 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub4", "", "Cyclic publisher4 data" );
            if (FromMonPub4 != null) {
                FromMonPub4.Converter = new UniversalRegisterValueConverter(FromMonPub4);
            }
            var FromMonPub5 = AddTamReadonlyRegister<Int32>(isShadow ? shadow.FromMonPub5 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub5", "", "Cyclic publisher5 data" );
            if (FromMonPub5 != null) {
                FromMonPub5.Converter = new HexRegisterValueConverter(FromMonPub5);
            }
            var ToMonHeader = AddTamReadonlyRegister<Int32>(isShadow ? shadow.ToMonHeader : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonHeader", "", "header" );
            if (ToMonHeader != null) {
                ToMonHeader.Converter = new HexRegisterValueConverter(ToMonHeader);
            }
            var ToMonAsy = AddTamReadonlyRegister<Int32>(isShadow ? shadow.ToMonAsy : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonAsy", "", "write asy data" );
            if (ToMonAsy != null) {
                ToMonAsy.Converter = new HexRegisterValueConverter(ToMonAsy);
            }
            var ToMonSub0 = AddTamReadonlyRegister<Single>(isShadow ? shadow.ToMonSub0 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub0", "", "Cyclic subscriber0 data" );
            var ToMonSub1 = AddTamReadonlyRegister<Single>(isShadow ? shadow.ToMonSub1 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub1", "", "Cyclic subscriber1 data" );
            var ToMonSub2 = AddTamReadonlyRegister<Int32>(isShadow ? shadow.ToMonSub2 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub2", "", "Cyclic subscriber2 data" );
            if (ToMonSub2 != null) {
                ToMonSub2.Converter = new UniversalRegisterValueConverter(ToMonSub2);
            }
            var ToMonSub3 = AddTamReadonlyRegister<Int32>(isShadow ? shadow.ToMonSub3 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub3", "", "Cyclic subscriber3 data" );
            if (ToMonSub3 != null) {
                ToMonSub3.Converter = new UniversalRegisterValueConverter(ToMonSub3);
            }
            var ToMonSub4 = AddTamReadonlyRegister<Int32>(isShadow ? shadow.ToMonSub4 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub4", "", "Cyclic subscriber4 data" );
            if (ToMonSub4 != null) {
                ToMonSub4.Converter = new UniversalRegisterValueConverter(ToMonSub4);
            }
            var ToMonSub5 = AddTamReadonlyRegister<Int32>(isShadow ? shadow.ToMonSub5 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub5", "", "Cyclic subscriber5 data" );
            if (ToMonSub5 != null) {
                ToMonSub5.Converter = new UniversalRegisterValueConverter(ToMonSub5);
            }
            var State = AddTamReadonlyRegister<Int32>(isShadow ? shadow.State : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "State", "", "The monitor statemachine state" );
            if (State != null) {
                State.Converter = new HexRegisterValueConverter(State);
            }
            var FirmwareRelease = AddTamReadonlyRegister<Int32>(isShadow ? shadow.FirmwareRelease : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FirmwareRelease", "", "The monitor firmware release" );
            if (FirmwareRelease != null) {
                FirmwareRelease.Converter = new FirmwareReleaseRegisterValueConverter<int>(FirmwareRelease);
            }
        }
        internal static MonitorBridgeSignals CreateMonitorBridgeSignals(RegisterComposite parent, MonitorBridgeSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new MonitorBridgeSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new MonitorBridgeSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        [Description("internal []")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ITamReadonlyRegister<System.Int32> Pad1 {
            get {
                this.TryGetNode("Pad1", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Int32>;
            }
        }
        [Description("internal []")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ITamReadonlyRegister<System.Int32> Pad2 {
            get {
                this.TryGetNode("Pad2", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Int32>;
            }
        }
        [Description("header []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Int32> FromMonHeader {
            get {
                this.TryGetNode("FromMonHeader", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Int32>;
            }
        }
        [Description("read asy data []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Int32> FromMonAsy {
            get {
                this.TryGetNode("FromMonAsy", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Int32>;
            }
        }
        [Description("Cyclic publisher0 data []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Single> FromMonPub0 {
            get {
                this.TryGetNode("FromMonPub0", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Single>;
            }
        }
        [Description("Cyclic publisher1 data []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Single> FromMonPub1 {
            get {
                this.TryGetNode("FromMonPub1", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Single>;
            }
        }
        [Description("Cyclic publisher2 data []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Single> FromMonPub2 {
            get {
                this.TryGetNode("FromMonPub2", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Single>;
            }
        }
        [Description("Cyclic publisher3 data []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Single> FromMonPub3 {
            get {
                this.TryGetNode("FromMonPub3", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Single>;
            }
        }
        [Description("Cyclic publisher4 data []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Int32> FromMonPub4 {
            get {
                this.TryGetNode("FromMonPub4", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Int32>;
            }
        }
        [Description("Cyclic publisher5 data []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Int32> FromMonPub5 {
            get {
                this.TryGetNode("FromMonPub5", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Int32>;
            }
        }
        [Description("header []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Int32> ToMonHeader {
            get {
                this.TryGetNode("ToMonHeader", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Int32>;
            }
        }
        [Description("write asy data []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Int32> ToMonAsy {
            get {
                this.TryGetNode("ToMonAsy", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Int32>;
            }
        }
        [Description("Cyclic subscriber0 data []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Single> ToMonSub0 {
            get {
                this.TryGetNode("ToMonSub0", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Single>;
            }
        }
        [Description("Cyclic subscriber1 data []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Single> ToMonSub1 {
            get {
                this.TryGetNode("ToMonSub1", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Single>;
            }
        }
        [Description("Cyclic subscriber2 data []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Int32> ToMonSub2 {
            get {
                this.TryGetNode("ToMonSub2", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Int32>;
            }
        }
        [Description("Cyclic subscriber3 data []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Int32> ToMonSub3 {
            get {
                this.TryGetNode("ToMonSub3", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Int32>;
            }
        }
        [Description("Cyclic subscriber4 data []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Int32> ToMonSub4 {
            get {
                this.TryGetNode("ToMonSub4", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Int32>;
            }
        }
        [Description("Cyclic subscriber5 data []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Int32> ToMonSub5 {
            get {
                this.TryGetNode("ToMonSub5", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Int32>;
            }
        }
        [Description("The monitor statemachine state []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Int32> State {
            get {
                this.TryGetNode("State", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Int32>;
            }
        }
        [Description("The monitor firmware release []")]
        [Browsable(false)]
        public ITamReadonlyRegister<System.Int32> FirmwareRelease {
            get {
                this.TryGetNode("FirmwareRelease", out IRegisterComponent node);
                return node as ITamReadonlyRegister<System.Int32>;
            }
        }
        public override uint ShadowOffset {
            get {
                IRegisterComponent shadow = this.shadow;
                return shadow.Offset;
            }
        }
        public override bool IsCommittable {
            get {
                return !(this == shadow);
            }
        }
    }
}

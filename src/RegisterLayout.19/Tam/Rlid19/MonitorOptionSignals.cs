using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {

    /// <summary>
    /// Generated from [MonitorOptionSignals].
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class MonitorOptionSignals: RegisterComposite {

        MonitorOptionSignals? shadow;

        MonitorOptionSignals(
            RegisterComposite? parent, 
            MonitorOptionSignals? shadow,
            uint offset,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string? name,
            string unit,
            string description,
            params RegisterTagAttribute[]? tags
        ) : base(parent, offset, access, browsableState, name, unit, description, tags) {
            IsRecord = true;
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            var Pad1 = AddTamReadonlyRegister(needsShadow? shadow!.Pad1: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad1", "", "internal");
            var Pad2 = AddTamReadonlyRegister(needsShadow? shadow!.Pad2: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad2", "", "internal");
            var FromMonHeader = AddTamReadonlyRegister(needsShadow? shadow!.FromMonHeader: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonHeader", "", "header");
            if (FromMonHeader != null) {
                FromMonHeader.Converter = new HexRegisterValueConverter(FromMonHeader);
            }
            var FromMonAsy = AddTamReadonlyRegister(needsShadow? shadow!.FromMonAsy: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonAsy", "", "read asy data");
            if (FromMonAsy != null) {
                FromMonAsy.Converter = new HexRegisterValueConverter(FromMonAsy);
            }
            var FromMonPub0 = AddTamReadonlyRegister(needsShadow? shadow!.FromMonPub0: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub0", "", "Cyclic publisher0 data");
            var FromMonPub1 = AddTamReadonlyRegister(needsShadow? shadow!.FromMonPub1: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub1", "", "Cyclic publisher1 data");
            var FromMonPub2 = AddTamReadonlyRegister(needsShadow? shadow!.FromMonPub2: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub2", "", "Cyclic publisher2 data");
            var FromMonPub3 = AddTamReadonlyRegister(needsShadow? shadow!.FromMonPub3: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub3", "", "Cyclic publisher3 data");
            var FromMonPub4 = AddTamReadonlyRegister(needsShadow? shadow!.FromMonPub4: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub4", "", "Cyclic publisher4 data");
            var FromMonPub5 = AddTamReadonlyRegister(needsShadow? shadow!.FromMonPub5: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub5", "", "Cyclic publisher5 data");
            var ToMonHeader = AddTamReadonlyRegister(needsShadow? shadow!.ToMonHeader: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonHeader", "", "header");
            if (ToMonHeader != null) {
                ToMonHeader.Converter = new HexRegisterValueConverter(ToMonHeader);
            }
            var ToMonAsy = AddTamReadonlyRegister(needsShadow? shadow!.ToMonAsy: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonAsy", "", "write asy data");
            if (ToMonAsy != null) {
                ToMonAsy.Converter = new HexRegisterValueConverter(ToMonAsy);
            }
            var ToMonSub0 = AddTamReadonlyRegister(needsShadow? shadow!.ToMonSub0: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub0", "", "Cyclic subscriber0 data");
            var ToMonSub1 = AddTamReadonlyRegister(needsShadow? shadow!.ToMonSub1: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub1", "", "Cyclic subscriber1 data");
            var ToMonSub2 = AddTamReadonlyRegister(needsShadow? shadow!.ToMonSub2: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub2", "", "Cyclic subscriber2 data");
            var ToMonSub3 = AddTamReadonlyRegister(needsShadow? shadow!.ToMonSub3: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub3", "", "Cyclic subscriber3 data");
            var ToMonSub4 = AddTamReadonlyRegister(needsShadow? shadow!.ToMonSub4: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub4", "", "Cyclic subscriber4 data");
            var ToMonSub5 = AddTamReadonlyRegister(needsShadow? shadow!.ToMonSub5: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub5", "", "Cyclic subscriber5 data");
            var State = AddTamReadonlyRegister(needsShadow? shadow!.State: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "State", "", "The monitor statemachine state");
            if (State != null) {
                State.Converter = new HexRegisterValueConverter(State);
            }
            var FirmwareRelease_ = AddTamReadonlyRegister(needsShadow? shadow!.FirmwareRelease: null!, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FirmwareRelease", "", "The firmware release number");
            if (FirmwareRelease_ != null) {
                FirmwareRelease_.Converter = new HexRegisterValueConverter(FirmwareRelease_);
            }
           }

        internal static MonitorOptionSignals CreateMonitorOptionSignals(
            RegisterComposite? parent,
            MonitorOptionSignals? shadow, 
            bool needsShadow, 
            uint offset,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string? name,
            string unit,
            string description,
            params RegisterTagAttribute[]? tags
        )
        {
            if (shadow == null && needsShadow) {
                shadow = new MonitorOptionSignals(
                    parent, 
                    null,
                    offset,
                    access & RegisterAccess.Read, 
                    browsableState, 
                    name, 
                    unit, 
                    "<Shadow>", 
                    tags
                );
                offset += shadow.SingleSize;
            }
            return new MonitorOptionSignals(
                parent, 
                shadow,
                offset,
                access, 
                browsableState, 
                name, 
                unit, 
                description, 
                tags
            );
        }

        /// <summary>
        /// Internal []
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Description("internal []"), Browsable(false)]
        public TamReadonlyRegister<int> Pad1 {
            get {
                TryGetNode("Pad1", out var result);
                return result as TamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// Internal []
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Description("internal []"), Browsable(false)]
        public TamReadonlyRegister<int> Pad2 {
            get {
                TryGetNode("Pad2", out var result);
                return result as TamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// header []
        /// </summary>
        [Description("header []"), Browsable(false)]
        public TamReadonlyRegister<int> FromMonHeader {
            get {
                TryGetNode("FromMonHeader", out var result);
                return result as TamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// read asy data []
        /// </summary>
        [Description("read asy data []"), Browsable(false)]
        public TamReadonlyRegister<int> FromMonAsy {
            get {
                TryGetNode("FromMonAsy", out var result);
                return result as TamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// Cyclic publisher0 data []
        /// </summary>
        [Description("Cyclic publisher0 data []"), Browsable(false)]
        public TamReadonlyRegister<float> FromMonPub0 {
            get {
                TryGetNode("FromMonPub0", out var result);
                return result as TamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Cyclic publisher1 data []
        /// </summary>
        [Description("Cyclic publisher1 data []"), Browsable(false)]
        public TamReadonlyRegister<float> FromMonPub1 {
            get {
                TryGetNode("FromMonPub1", out var result);
                return result as TamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Cyclic publisher2 data []
        /// </summary>
        [Description("Cyclic publisher2 data []"), Browsable(false)]
        public TamReadonlyRegister<float> FromMonPub2 {
            get {
                TryGetNode("FromMonPub2", out var result);
                return result as TamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Cyclic publisher3 data []
        /// </summary>
        [Description("Cyclic publisher3 data []"), Browsable(false)]
        public TamReadonlyRegister<float> FromMonPub3 {
            get {
                TryGetNode("FromMonPub3", out var result);
                return result as TamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Cyclic publisher4 data []
        /// </summary>
        [Description("Cyclic publisher4 data []"), Browsable(false)]
        public TamReadonlyRegister<float> FromMonPub4 {
            get {
                TryGetNode("FromMonPub4", out var result);
                return result as TamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Cyclic publisher5 data []
        /// </summary>
        [Description("Cyclic publisher5 data []"), Browsable(false)]
        public TamReadonlyRegister<int> FromMonPub5 {
            get {
                TryGetNode("FromMonPub5", out var result);
                return result as TamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// header []
        /// </summary>
        [Description("header []"), Browsable(false)]
        public TamReadonlyRegister<int> ToMonHeader {
            get {
                TryGetNode("ToMonHeader", out var result);
                return result as TamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// write asy data []
        /// </summary>
        [Description("write asy data []"), Browsable(false)]
        public TamReadonlyRegister<int> ToMonAsy {
            get {
                TryGetNode("ToMonAsy", out var result);
                return result as TamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// Cyclic subscriber0 data []
        /// </summary>
        [Description("Cyclic subscriber0 data []"), Browsable(false)]
        public TamReadonlyRegister<float> ToMonSub0 {
            get {
                TryGetNode("ToMonSub0", out var result);
                return result as TamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Cyclic subscriber1 data []
        /// </summary>
        [Description("Cyclic subscriber1 data []"), Browsable(false)]
        public TamReadonlyRegister<float> ToMonSub1 {
            get {
                TryGetNode("ToMonSub1", out var result);
                return result as TamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Cyclic subscriber2 data []
        /// </summary>
        [Description("Cyclic subscriber2 data []"), Browsable(false)]
        public TamReadonlyRegister<float> ToMonSub2 {
            get {
                TryGetNode("ToMonSub2", out var result);
                return result as TamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Cyclic subscriber3 data []
        /// </summary>
        [Description("Cyclic subscriber3 data []"), Browsable(false)]
        public TamReadonlyRegister<float> ToMonSub3 {
            get {
                TryGetNode("ToMonSub3", out var result);
                return result as TamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Cyclic subscriber4 data []
        /// </summary>
        [Description("Cyclic subscriber4 data []"), Browsable(false)]
        public TamReadonlyRegister<float> ToMonSub4 {
            get {
                TryGetNode("ToMonSub4", out var result);
                return result as TamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Cyclic subscriber5 data []
        /// </summary>
        [Description("Cyclic subscriber5 data []"), Browsable(false)]
        public TamReadonlyRegister<float> ToMonSub5 {
            get {
                TryGetNode("ToMonSub5", out var result);
                return result as TamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// The monitor statemachine state []
        /// </summary>
        [Description("The monitor statemachine state []"), Browsable(false)]
        public TamReadonlyRegister<int> State {
            get {
                TryGetNode("State", out var result);
                return result as TamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// The firmware release number []
        /// </summary>
        [Description("The firmware release number []"), Browsable(false)]
        public TamReadonlyRegister<int> FirmwareRelease {
            get {
                TryGetNode("FirmwareRelease", out var result);
                return result as TamReadonlyRegister<int>;
            }
        }

        public override uint ShadowOffset => ((IRegisterComponent)shadow!).Offset;

        public override bool IsCommittable => this != shadow;

    }
}

namespace Melbenex.Tam.Rlid17 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam;
    using Melbenex.TriaLink;
    using Melbenex.Tam.Registers;
    [GeneratedCode(@"RegistersToCsharp.xsl", @"24974")]
    public sealed class GeneralAxisCommands : Melbenex.Tam.Registers.RegisterComposite {

        private GeneralAxisCommands shadow;

        private GeneralAxisCommands(Melbenex.Tam.Registers.RegisterComposite parent, GeneralAxisCommands shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) :
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            {
                bool hasShadow = shadow != null;
                this.shadow = hasShadow ? shadow : this;
                Melbenex.Tam.Registers.TamRegister<bool> registerEncoderIndexLatchEnable = base.AddTamRegister<bool>(hasShadow ? (Melbenex.Tam.Registers.ITamRegister<bool>) shadow.EncoderIndexLatchEnable : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, @"EncoderIndexLatchEnable", @"-", @"This bit controls the state of the encoder index latch function", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
                Melbenex.Tam.Registers.TamRegister<Melbenex.TriaLink.AxisEvent> registerEvent = base.AddTamRegister<Melbenex.TriaLink.AxisEvent>(hasShadow ? (Melbenex.Tam.Registers.ITamRegister<Melbenex.TriaLink.AxisEvent>) shadow.Event : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent), System.ComponentModel.EditorBrowsableState.Always, @"Event", @"-", @"Event for the axis state machine ", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.Event", @"Axis"));
                Melbenex.Tam.Registers.TamRegister<int> registerTamRequest = base.AddTamRegister<int>(hasShadow ? (Melbenex.Tam.Registers.ITamRegister<int>) shadow.TamRequest : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, @"TamRequest", @"struct", @"Identifies a new axis control request to serve", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.TamRequest", @"Axis"));
                if (registerTamRequest != null) {
                    registerTamRequest.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(registerTamRequest);
                }
                Melbenex.Tam.Registers.TamReadonlyRegister<int> registerEventParameter = base.AddTamReadonlyRegister<int>(hasShadow ? (Melbenex.Tam.Registers.ITamReadonlyRegister<int>) shadow.EventParameter : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"EventParameter", @"-", @"Event parameter for the axis state machine ", new Melbenex.Tam.Registers.RegisterTagAttribute(@"InternalTags.EventParameter", @"Axis"));
                Melbenex.Tam.Registers.TamReadonlyRegister<bool> registerPowerSwitchDisable1 = base.AddTamReadonlyRegister<bool>(hasShadow ? (Melbenex.Tam.Registers.ITamReadonlyRegister<bool>) shadow.PowerSwitchDisable1 : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"PowerSwitchDisable1", @"-", @"Control for power switch channel 1", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
                Melbenex.Tam.Registers.TamReadonlyRegister<bool> registerPowerSwitchDisable2 = base.AddTamReadonlyRegister<bool>(hasShadow ? (Melbenex.Tam.Registers.ITamReadonlyRegister<bool>) shadow.PowerSwitchDisable2 : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"PowerSwitchDisable2", @"-", @"Control for power switch channel 2", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
                Melbenex.Tam.Registers.TamReadonlyRegister<bool> registerPowerBridgeShutdown = base.AddTamReadonlyRegister<bool>(hasShadow ? (Melbenex.Tam.Registers.ITamReadonlyRegister<bool>) shadow.PowerBridgeShutdown : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, @"PowerBridgeShutdown", @"-", @"Control for PowerBridge Shutdown", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
                Melbenex.Tam.Registers.TamRegister<bool> registerOutput1 = base.AddTamRegister<bool>(hasShadow ? (Melbenex.Tam.Registers.ITamRegister<bool>) shadow.Output1 : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, @"Output1", @"-", @"Control for output 1", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
                Melbenex.Tam.Registers.TamRegister<bool> registerOutput2 = base.AddTamRegister<bool>(hasShadow ? (Melbenex.Tam.Registers.ITamRegister<bool>) shadow.Output2 : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, @"Output2", @"-", @"Control for output 2", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
                Melbenex.Tam.Registers.TamRegister<int> registerPad = base.AddTamRegister<int>(hasShadow ? (Melbenex.Tam.Registers.ITamRegister<int>) shadow.Pad : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.None), System.ComponentModel.EditorBrowsableState.Always, @"Pad", @"-", @"Make the enclosing struct divisable by 8", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            }
        }

        [Browsable(false)]
        [Description(@"This bit controls the state of the encoder index latch function")]
        public Melbenex.Tam.Registers.TamRegister<bool> EncoderIndexLatchEnable {
            get {
                return this[((int)(0))] as TamRegister<bool>;
            }
        }

        [Browsable(false)]
        [Description(@"Event for the axis state machine ")]
        public Melbenex.Tam.Registers.TamRegister<Melbenex.TriaLink.AxisEvent> Event {
            get {
                return this[((int)(1))] as TamRegister<Melbenex.TriaLink.AxisEvent>;
            }
        }

        [Browsable(false)]
        [Description(@"Identifies a new axis control request to serve [struct]")]
        public Melbenex.Tam.Registers.TamRegister<int> TamRequest {
            get {
                return this[((int)(2))] as TamRegister<int>;
            }
        }

        [Browsable(false)]
        [Description(@"Event parameter for the axis state machine ")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<int> EventParameter {
            get {
                return this[((int)(3))] as TamReadonlyRegister<int>;
            }
        }

        [Browsable(false)]
        [Description(@"Control for power switch channel 1")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<bool> PowerSwitchDisable1 {
            get {
                return this[((int)(4))] as TamReadonlyRegister<bool>;
            }
        }

        [Browsable(false)]
        [Description(@"Control for power switch channel 2")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<bool> PowerSwitchDisable2 {
            get {
                return this[((int)(5))] as TamReadonlyRegister<bool>;
            }
        }

        [Browsable(false)]
        [Description(@"Control for PowerBridge Shutdown")]
        public Melbenex.Tam.Registers.TamReadonlyRegister<bool> PowerBridgeShutdown {
            get {
                return this[((int)(6))] as TamReadonlyRegister<bool>;
            }
        }

        [Browsable(false)]
        [Description(@"Control for output 1")]
        public Melbenex.Tam.Registers.TamRegister<bool> Output1 {
            get {
                return this[((int)(7))] as TamRegister<bool>;
            }
        }

        [Browsable(false)]
        [Description(@"Control for output 2")]
        public Melbenex.Tam.Registers.TamRegister<bool> Output2 {
            get {
                return this[((int)(8))] as TamRegister<bool>;
            }
        }

        private Melbenex.Tam.Registers.TamRegister<int> Pad {
            get {
                return this[((int)(9))] as TamRegister<int>;
            }
        }

        internal static GeneralAxisCommands CreateGeneralAxisCommands(Melbenex.Tam.Registers.RegisterComposite parent, GeneralAxisCommands shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
            if ((shadow == null) && needsShadow) {
                shadow = new GeneralAxisCommands(parent, null, offset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), browsableState, name, unit, @"<Shadow>", tags);
                offset = (offset + shadow.SingleSize);
            }
            return new GeneralAxisCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        public override uint ShadowOffset {
            get {
                return ((Melbenex.Tam.Registers.IRegisterComponent)this.shadow).Offset;
            }
        }

        /// <summary>
        /// Gets whether values of the receiver may be altered effectless;
        /// for example deferred.
        /// </summary>
        public override bool IsCommittable {
            get {
                bool hasShadow = this.shadow != this;
                return hasShadow;
            }
        }
    }
}

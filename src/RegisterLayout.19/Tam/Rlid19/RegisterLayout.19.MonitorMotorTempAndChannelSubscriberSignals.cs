namespace Melbenex.Tam.Rlid19 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Melbenex.Tam;
    using Melbenex.Tam.Registers;

    [GeneratedCode("RegistersToCsharp.xsl", "41676")]
    public sealed class MonitorMotorTempSignals : RegisterComposite {

        MonitorMotorTempSignals shadow;
        
        MonitorMotorTempSignals(RegisterComposite parent, MonitorMotorTempSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            this.IsRecord = true;
            var needsShadow = shadow is object;
            this.shadow = needsShadow ? shadow : this;
            var targetAccess = access & RegisterAccess.Read;
            var pad1 = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.Pad1 : default, needsShadow, targetAccess, EditorBrowsableState.Never, "Pad1", "", "internal");
            var pad2 = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.Pad2 : default, needsShadow, targetAccess, EditorBrowsableState.Never, "Pad2", "", "internal");
            var from_MonHeader = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.FromMonHeader : default, needsShadow, targetAccess, EditorBrowsableState.Always, "FromMonHeader", "", "header");
            if (from_MonHeader is object) {
                from_MonHeader.Converter = new HexRegisterValueConverter(from_MonHeader);
            }
            var from_MonAsy = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.FromMonAsy : default, needsShadow, targetAccess, EditorBrowsableState.Always, "FromMonAsy", "", "read asy data");
            if (from_MonAsy is object) {
                from_MonAsy.Converter = new HexRegisterValueConverter(from_MonAsy);
            }
            var from_MonPub0 = this.AddTamReadonlyRegister<Single>(needsShadow ? shadow.FromMonPub0 : default, needsShadow, targetAccess, EditorBrowsableState.Always, "FromMonPub0", "", "Cyclic publisher0 data");
            var from_MonPub1 = this.AddTamReadonlyRegister<Single>(needsShadow ? shadow.FromMonPub1 : default, needsShadow, targetAccess, EditorBrowsableState.Always, "FromMonPub1", "", "Cyclic publisher1 data");
            var from_MonPub2 = this.AddTamReadonlyRegister<Single>(needsShadow ? shadow.FromMonPub2 : default, needsShadow, targetAccess, EditorBrowsableState.Always, "FromMonPub2", "", "Cyclic publisher2 data");
            var from_MonPub3 = this.AddTamReadonlyRegister<Single>(needsShadow ? shadow.FromMonPub3 : default, needsShadow, targetAccess, EditorBrowsableState.Always, "FromMonPub3", "", "Cyclic publisher3 data");
            var from_MonPub4 = this.AddTamReadonlyRegister<Single>(needsShadow ? shadow.FromMonPub4 : default, needsShadow, targetAccess, EditorBrowsableState.Always, "FromMonPub4", "", "Cyclic publisher4 data");
            var from_MonPub5 = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.FromMonPub5 : default, needsShadow, targetAccess, EditorBrowsableState.Always, "FromMonPub5", "", "Cyclic publisher5 data");
            if (from_MonPub5 is object) {
                from_MonPub5.Converter = new HexRegisterValueConverter(from_MonPub5);
            }
            var to_MonHeader = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.ToMonHeader : default, needsShadow, targetAccess, EditorBrowsableState.Always, "ToMonHeader", "", "header");
            if (to_MonHeader is object) {
                to_MonHeader.Converter = new HexRegisterValueConverter(to_MonHeader);
            }
            var to_MonAsy = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.ToMonAsy : default, needsShadow, targetAccess, EditorBrowsableState.Always, "ToMonAsy", "", "write asy data");
            if (to_MonAsy is object) {
                to_MonAsy.Converter = new HexRegisterValueConverter(to_MonAsy);
            }
            var to_MonSub0 = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.ToMonSub0 : default, needsShadow, targetAccess, EditorBrowsableState.Always, "ToMonSub0", "", "Cyclic subscriber0 data");
            if (to_MonSub0 is object) {
                to_MonSub0.Converter = new UniversalRegisterValueConverter(to_MonSub0);
            }
            var to_MonSub1 = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.ToMonSub1 : default, needsShadow, targetAccess, EditorBrowsableState.Always, "ToMonSub1", "", "Cyclic subscriber1 data");
            if (to_MonSub1 is object) {
                to_MonSub1.Converter = new UniversalRegisterValueConverter(to_MonSub1);
            }
            var to_MonSub2 = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.ToMonSub2 : default, needsShadow, targetAccess, EditorBrowsableState.Always, "ToMonSub2", "", "Cyclic subscriber2 data");
            if (to_MonSub2 is object) {
                to_MonSub2.Converter = new UniversalRegisterValueConverter(to_MonSub2);
            }
            var to_MonSub3 = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.ToMonSub3 : default, needsShadow, targetAccess, EditorBrowsableState.Always, "ToMonSub3", "", "Cyclic subscriber3 data");
            if (to_MonSub3 is object) {
                to_MonSub3.Converter = new UniversalRegisterValueConverter(to_MonSub3);
            }
            var to_MonSub4 = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.ToMonSub4 : default, needsShadow, targetAccess, EditorBrowsableState.Always, "ToMonSub4", "", "Cyclic subscriber4 data");
            if (to_MonSub4 is object) {
                to_MonSub4.Converter = new UniversalRegisterValueConverter(to_MonSub4);
            }
            var to_MonSub5 = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.ToMonSub5 : default, needsShadow, targetAccess, EditorBrowsableState.Always, "ToMonSub5", "", "Cyclic subscriber5 data");
            if (to_MonSub5 is object) {
                to_MonSub5.Converter = new UniversalRegisterValueConverter(to_MonSub5);
            }
            var state = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.State : default, needsShadow, targetAccess, EditorBrowsableState.Always, "State", "", "The monitor statemachine state");
            if (state is object) {
                state.Converter = new HexRegisterValueConverter(state);
            }
            var firmwareRelease = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.FirmwareRelease : default, needsShadow, targetAccess, EditorBrowsableState.Always, "FirmwareRelease", "", "The monitor firmware release");
            if (firmwareRelease is object) {
                firmwareRelease.Converter = new FirmwareReleaseRegisterValueConverter<Int32>(firmwareRelease);
            }
        }

        internal static MonitorMotorTempSignals CreateMonitorMotorTempSignals(RegisterComposite parent, MonitorMotorTempSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow is null && needsShadow) {
                shadow = new MonitorMotorTempSignals(parent, default, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new MonitorMotorTempSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        /// internal []
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Description(@"internal []")]
        public ITamReadonlyRegister<Int32> Pad1 => this.TryGetNode("Pad1", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// internal []
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Description(@"internal []")]
        public ITamReadonlyRegister<Int32> Pad2 => this.TryGetNode("Pad2", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// header []
        /// </summary>
        [Browsable(false)]
        [Description(@"header []")]
        public ITamReadonlyRegister<Int32> FromMonHeader => this.TryGetNode("FromMonHeader", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// read asy data []
        /// </summary>
        [Browsable(false)]
        [Description(@"read asy data []")]
        public ITamReadonlyRegister<Int32> FromMonAsy => this.TryGetNode("FromMonAsy", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// Cyclic publisher0 data []
        /// </summary>
        [Browsable(false)]
        [Description(@"Cyclic publisher0 data []")]
        public ITamReadonlyRegister<Single> FromMonPub0 => this.TryGetNode("FromMonPub0", out var _r) ? _r as ITamReadonlyRegister<Single> : default;
        /// <summary>
        /// Cyclic publisher1 data []
        /// </summary>
        [Browsable(false)]
        [Description(@"Cyclic publisher1 data []")]
        public ITamReadonlyRegister<Single> FromMonPub1 => this.TryGetNode("FromMonPub1", out var _r) ? _r as ITamReadonlyRegister<Single> : default;
        /// <summary>
        /// Cyclic publisher2 data []
        /// </summary>
        [Browsable(false)]
        [Description(@"Cyclic publisher2 data []")]
        public ITamReadonlyRegister<Single> FromMonPub2 => this.TryGetNode("FromMonPub2", out var _r) ? _r as ITamReadonlyRegister<Single> : default;
        /// <summary>
        /// Cyclic publisher3 data []
        /// </summary>
        [Browsable(false)]
        [Description(@"Cyclic publisher3 data []")]
        public ITamReadonlyRegister<Single> FromMonPub3 => this.TryGetNode("FromMonPub3", out var _r) ? _r as ITamReadonlyRegister<Single> : default;
        /// <summary>
        /// Cyclic publisher4 data []
        /// </summary>
        [Browsable(false)]
        [Description(@"Cyclic publisher4 data []")]
        public ITamReadonlyRegister<Single> FromMonPub4 => this.TryGetNode("FromMonPub4", out var _r) ? _r as ITamReadonlyRegister<Single> : default;
        /// <summary>
        /// Cyclic publisher5 data []
        /// </summary>
        [Browsable(false)]
        [Description(@"Cyclic publisher5 data []")]
        public ITamReadonlyRegister<Int32> FromMonPub5 => this.TryGetNode("FromMonPub5", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// header []
        /// </summary>
        [Browsable(false)]
        [Description(@"header []")]
        public ITamReadonlyRegister<Int32> ToMonHeader => this.TryGetNode("ToMonHeader", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// write asy data []
        /// </summary>
        [Browsable(false)]
        [Description(@"write asy data []")]
        public ITamReadonlyRegister<Int32> ToMonAsy => this.TryGetNode("ToMonAsy", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// Cyclic subscriber0 data []
        /// </summary>
        [Browsable(false)]
        [Description(@"Cyclic subscriber0 data []")]
        public ITamReadonlyRegister<Int32> ToMonSub0 => this.TryGetNode("ToMonSub0", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// Cyclic subscriber1 data []
        /// </summary>
        [Browsable(false)]
        [Description(@"Cyclic subscriber1 data []")]
        public ITamReadonlyRegister<Int32> ToMonSub1 => this.TryGetNode("ToMonSub1", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// Cyclic subscriber2 data []
        /// </summary>
        [Browsable(false)]
        [Description(@"Cyclic subscriber2 data []")]
        public ITamReadonlyRegister<Int32> ToMonSub2 => this.TryGetNode("ToMonSub2", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// Cyclic subscriber3 data []
        /// </summary>
        [Browsable(false)]
        [Description(@"Cyclic subscriber3 data []")]
        public ITamReadonlyRegister<Int32> ToMonSub3 => this.TryGetNode("ToMonSub3", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// Cyclic subscriber4 data []
        /// </summary>
        [Browsable(false)]
        [Description(@"Cyclic subscriber4 data []")]
        public ITamReadonlyRegister<Int32> ToMonSub4 => this.TryGetNode("ToMonSub4", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// Cyclic subscriber5 data []
        /// </summary>
        [Browsable(false)]
        [Description(@"Cyclic subscriber5 data []")]
        public ITamReadonlyRegister<Int32> ToMonSub5 => this.TryGetNode("ToMonSub5", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// The monitor statemachine state []
        /// </summary>
        [Browsable(false)]
        [Description(@"The monitor statemachine state []")]
        public ITamReadonlyRegister<Int32> State => this.TryGetNode("State", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// The monitor firmware release []
        /// </summary>
        [Browsable(false)]
        [Description(@"The monitor firmware release []")]
        public ITamReadonlyRegister<Int32> FirmwareRelease => this.TryGetNode("FirmwareRelease", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// Offset of the shadow register from begin of node; not necessarily equal to node base address.<br />
        /// </summary>
        public override uint ShadowOffset {
            get {
                var shadowNode = this.shadow;
                return shadowNode.Offset;
            }
        }

        /// <summary>
        /// Flag indicating whether this node has a pending shadow register.
        /// </summary>
        public override bool IsCommittable => (object)this != this.shadow;
    }
    [GeneratedCode("RegistersToCsharp.xsl", "41676")]
    public sealed class ChannelSubscriberSignals : RegisterComposite {

        ChannelSubscriberSignals shadow;
        
        ChannelSubscriberSignals(RegisterComposite parent, ChannelSubscriberSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            this.IsRecord = true;
            var needsShadow = shadow is object;
            this.shadow = needsShadow ? shadow : this;
            var targetAccess = access & RegisterAccess.Read;
            var counts = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.Counts : default, needsShadow, targetAccess, EditorBrowsableState.Always, "Counts", "-", "The number of packets received for this channel");
            var source = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.Source : default, needsShadow, targetAccess, EditorBrowsableState.Always, "Source", "1", "The address of the drive that publishes to this subscriber");
            var state = this.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.State : default, needsShadow, targetAccess, EditorBrowsableState.Always, "State", "1", "The state of this subscriber");
            var pad = this.AddTamRegister<Int32>(needsShadow ? shadow.Pad : default, needsShadow, RegisterAccess.None, EditorBrowsableState.Always, "Pad", "1", "The state of this subscriber");
        }

        internal static ChannelSubscriberSignals CreateChannelSubscriberSignals(RegisterComposite parent, ChannelSubscriberSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow is null && needsShadow) {
                shadow = new ChannelSubscriberSignals(parent, default, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new ChannelSubscriberSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        /// The number of packets received for this channel<br />
        /// </summary>
        [Browsable(false)]
        [Description(@"The number of packets received for this channel")]
        public ITamReadonlyRegister<Int32> Counts => this.TryGetNode("Counts", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// The address of the drive that publishes to this subscriber [1]
        /// </summary>
        [Browsable(false)]
        [Description(@"The address of the drive that publishes to this subscriber [1]")]
        public ITamReadonlyRegister<Int32> Source => this.TryGetNode("Source", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// The state of this subscriber [1]
        /// </summary>
        [Browsable(false)]
        [Description(@"The state of this subscriber [1]")]
        public ITamReadonlyRegister<Int32> State => this.TryGetNode("State", out var _r) ? _r as ITamReadonlyRegister<Int32> : default;
        /// <summary>
        /// The state of this subscriber [1]
        /// </summary>
        ITamRegister<Int32> Pad => this.TryGetNode("Pad", out var _r) ? _r as ITamRegister<Int32> : default;
        /// <summary>
        /// Offset of the shadow register from begin of node; not necessarily equal to node base address.<br />
        /// </summary>
        public override uint ShadowOffset {
            get {
                var shadowNode = this.shadow;
                return shadowNode.Offset;
            }
        }

        /// <summary>
        /// Flag indicating whether this node has a pending shadow register.
        /// </summary>
        public override bool IsCommittable => (object)this != this.shadow;
    }
}

namespace Melbenex.Tam.Rlid19 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam.Registers;

    [GeneratedCode("RegistersToCsharp.xsl", "41676")]
    public sealed class ChannelSubscriberParameters : RegisterComposite {
        private ChannelSubscriberParameters shadow;
        private ChannelSubscriberParameters(RegisterComposite parent, ChannelSubscriberParameters shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
            this.IsRecord = true;
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            var tamRegisterChannel = this.AddTamRegister<Channel>(needsShadow ? shadow.Channel : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Channel", "-", "Specify from which channel the data should be subscribed");
            var tamRegisterUri1 = this.AddTamRegister<UInt32>(needsShadow ? shadow.Uri1 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri1", "-", "The address of the destination register");
            if (tamRegisterUri1 != null) { tamRegisterUri1.Converter = new HexRegisterValueConverter<UInt32>(tamRegisterUri1); }
            var tamRegisterUri2 = this.AddTamRegister<UInt32>(needsShadow ? shadow.Uri2 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri2", "-", "The address of the destination register");
            if (tamRegisterUri2 != null) { tamRegisterUri2.Converter = new HexRegisterValueConverter<UInt32>(tamRegisterUri2); }
            var tamRegisterUri3 = this.AddTamRegister<UInt32>(needsShadow ? shadow.Uri3 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri3", "-", "The address of the destination register");
            if (tamRegisterUri3 != null) { tamRegisterUri3.Converter = new HexRegisterValueConverter<UInt32>(tamRegisterUri3); }
            var tamRegisterUri4 = this.AddTamRegister<UInt32>(needsShadow ? shadow.Uri4 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri4", "-", "The address of the destination register");
            if (tamRegisterUri4 != null) { tamRegisterUri4.Converter = new HexRegisterValueConverter<UInt32>(tamRegisterUri4); }
            var tamRegisterUri5 = this.AddTamRegister<UInt32>(needsShadow ? shadow.Uri5 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri5", "-", "The address of the destination register");
            if (tamRegisterUri5 != null) { tamRegisterUri5.Converter = new HexRegisterValueConverter<UInt32>(tamRegisterUri5); }
            var tamRegisterUri6 = this.AddTamRegister<UInt32>(needsShadow ? shadow.Uri6 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri6", "-", "The address of the destination register");
            if (tamRegisterUri6 != null) { tamRegisterUri6.Converter = new HexRegisterValueConverter<UInt32>(tamRegisterUri6); }
            var tamRegisterPad = this.AddTamRegister<Int32>(needsShadow ? shadow.Pad : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad", "-", "pad");
            if (tamRegisterPad != null) { tamRegisterPad.Converter = new HexRegisterValueConverter(tamRegisterPad); }
        }

        internal static new ChannelSubscriberParameters CreateChannelSubscriberParameters(RegisterComposite parent, ChannelSubscriberParameters shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null & needsShadow) {
                shadow = new ChannelSubscriberParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new ChannelSubscriberParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        [Browsable(false)]
        [Description("Specify from which channel the data should be subscribed")]
        public ITamRegister<Channel> Channel {
            get {
                this.TryGetNode("Channel", out IRegisterComponent c);
                return c as ITamRegister<Channel>;
            }
        }

        [Browsable(false)]
        [Description("The address of the destination register")]
        public ITamRegister<UInt32> Uri1 {
            get {
                this.TryGetNode("Uri1", out IRegisterComponent c);
                return c as ITamRegister<UInt32>;
            }
        }

        [Browsable(false)]
        [Description("The address of the destination register")]
        public ITamRegister<UInt32> Uri2 {
            get {
                this.TryGetNode("Uri2", out IRegisterComponent c);
                return c as ITamRegister<UInt32>;
            }
        }

        [Browsable(false)]
        [Description("The address of the destination register")]
        public ITamRegister<UInt32> Uri3 {
            get {
                this.TryGetNode("Uri3", out IRegisterComponent c);
                return c as ITamRegister<UInt32>;
            }
        }

        [Browsable(false)]
        [Description("The address of the destination register")]
        public ITamRegister<UInt32> Uri4 {
            get {
                this.TryGetNode("Uri4", out IRegisterComponent c);
                return c as ITamRegister<UInt32>;
            }
        }

        [Browsable(false)]
        [Description("The address of the destination register")]
        public ITamRegister<UInt32> Uri5 {
            get {
                this.TryGetNode("Uri5", out IRegisterComponent c);
                return c as ITamRegister<UInt32>;
            }
        }

        [Browsable(false)]
        [Description("The address of the destination register")]
        public ITamRegister<UInt32> Uri6 {
            get {
                this.TryGetNode("Uri6", out IRegisterComponent c);
                return c as ITamRegister<UInt32>;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Description("pad")]
        public ITamRegister<Int32> Pad {
            get {
                this.TryGetNode("Pad", out IRegisterComponent c);
                return c as ITamRegister<Int32>;
            }
        }

        public override UInt32 ShadowOffset {
            get {
                IRegisterComponent s = this.shadow;
                return s.Offset;
            }
        }

        public override bool IsCommittable {
            get { return this != this.shadow; }
        }
    }

    [GeneratedCode("RegistersToCsharp.xsl", "41676")]
    public sealed class TrialinkParameters : RegisterComposite {
        private TrialinkParameters shadow;
        private TrialinkParameters(RegisterComposite parent, TrialinkParameters shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            var cPublishers = ChannelPublisherParametersArray.CreateChannelPublisherParametersArray(this, needsShadow ? shadow.Publishers : null, needsShadow, this.ComponentOffset, 4, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Publishers", "-", "Tria-Link channel publisher parameters");
            this.AddComponent(cPublishers);
            var cSubscribers = ChannelSubscriberParametersArray.CreateChannelSubscriberParametersArray(this, needsShadow ? shadow.Subscribers : null, needsShadow, this.ComponentOffset, 3, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Subscribers", "-", "Tria-Link channel subscriber parameters");
            this.AddComponent(cSubscribers);
        }

        internal static new TrialinkParameters CreateTrialinkParameters(RegisterComposite parent, TrialinkParameters shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null & needsShadow) {
                shadow = new TrialinkParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new TrialinkParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        [Browsable(false)]
        [Description("Tria-Link channel publisher parameters")]
        public ChannelPublisherParametersArray Publishers {
            get {
                this.TryGetNode("Publishers", out IRegisterComponent c);
                return c as ChannelPublisherParametersArray;
            }
        }

        [Browsable(false)]
        [Description("Tria-Link channel subscriber parameters")]
        public ChannelSubscriberParametersArray Subscribers {
            get {
                this.TryGetNode("Subscribers", out IRegisterComponent c);
                return c as ChannelSubscriberParametersArray;
            }
        }

        public override UInt32 ShadowOffset {
            get {
                IRegisterComponent s = this.shadow;
                return s.Offset;
            }
        }

        public override bool IsCommittable {
            get { return this != this.shadow; }
        }
    }
}

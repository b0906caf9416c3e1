namespace Melbenex.Tam.Rlid19 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam.Registers;

    [GeneratedCode("RegistersToCsharp.xsl", "41676")]
    public sealed class EthercatPublisherParameters : RegisterComposite {
        private EthercatPublisherParameters shadow;
        private EthercatPublisherParameters(RegisterComposite parent, EthercatPublisherParameters shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
            this.IsRecord = true;
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            var tamRegisterLength = this.AddTamRegister<UInt32>(needsShadow ? shadow.Length : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "Length", "-", "Specify how many 32bit values are to be published");
            var tamRegisterUri1 = this.AddTamRegister<UInt32>(needsShadow ? shadow.Uri1 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri1", "-", "uri address");
            if (tamRegisterUri1 != null) { tamRegisterUri1.Converter = new HexRegisterValueConverter<UInt32>(tamRegisterUri1); }
            var tamRegisterUri2 = this.AddTamRegister<UInt32>(needsShadow ? shadow.Uri2 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri2", "-", "uri address");
            if (tamRegisterUri2 != null) { tamRegisterUri2.Converter = new HexRegisterValueConverter<UInt32>(tamRegisterUri2); }
            var tamRegisterUri3 = this.AddTamRegister<UInt32>(needsShadow ? shadow.Uri3 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri3", "-", "uri address");
            if (tamRegisterUri3 != null) { tamRegisterUri3.Converter = new HexRegisterValueConverter<UInt32>(tamRegisterUri3); }
            var tamRegisterUri4 = this.AddTamRegister<UInt32>(needsShadow ? shadow.Uri4 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri4", "-", "uri address");
            if (tamRegisterUri4 != null) { tamRegisterUri4.Converter = new HexRegisterValueConverter<UInt32>(tamRegisterUri4); }
            var tamRegisterUri5 = this.AddTamRegister<UInt32>(needsShadow ? shadow.Uri5 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri5", "-", "uri address");
            if (tamRegisterUri5 != null) { tamRegisterUri5.Converter = new HexRegisterValueConverter<UInt32>(tamRegisterUri5); }
            var tamRegisterUri6 = this.AddTamRegister<UInt32>(needsShadow ? shadow.Uri6 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri6", "-", "uri address");
            if (tamRegisterUri6 != null) { tamRegisterUri6.Converter = new HexRegisterValueConverter<UInt32>(tamRegisterUri6); }
            var tamRegisterUri7 = this.AddTamRegister<UInt32>(needsShadow ? shadow.Uri7 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri7", "-", "uri address");
            if (tamRegisterUri7 != null) { tamRegisterUri7.Converter = new HexRegisterValueConverter<UInt32>(tamRegisterUri7); }
            var tamRegisterUri8 = this.AddTamRegister<UInt32>(needsShadow ? shadow.Uri8 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri8", "-", "uri address");
            if (tamRegisterUri8 != null) { tamRegisterUri8.Converter = new HexRegisterValueConverter<UInt32>(tamRegisterUri8); }
            var tamRegisterPad = this.AddTamRegister<Int32>(needsShadow ? shadow.Pad : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad", "-", "uri address");
            if (tamRegisterPad != null) { tamRegisterPad.Converter = new HexRegisterValueConverter(tamRegisterPad); }
        }

        internal static new EthercatPublisherParameters CreateEthercatPublisherParameters(RegisterComposite parent, EthercatPublisherParameters shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null & needsShadow) {
                shadow = new EthercatPublisherParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new EthercatPublisherParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Description("Specify how many 32bit values are to be published")]
        public ITamRegister<UInt32> Length {
            get {
                this.TryGetNode("Length", out IRegisterComponent c);
                return c as ITamRegister<UInt32>;
            }
        }

        [Browsable(false)]
        [Description("uri address")]
        public ITamRegister<UInt32> Uri1 {
            get {
                this.TryGetNode("Uri1", out IRegisterComponent c);
                return c as ITamRegister<UInt32>;
            }
        }

        [Browsable(false)]
        [Description("uri address")]
        public ITamRegister<UInt32> Uri2 {
            get {
                this.TryGetNode("Uri2", out IRegisterComponent c);
                return c as ITamRegister<UInt32>;
            }
        }

        [Browsable(false)]
        [Description("uri address")]
        public ITamRegister<UInt32> Uri3 {
            get {
                this.TryGetNode("Uri3", out IRegisterComponent c);
                return c as ITamRegister<UInt32>;
            }
        }

        [Browsable(false)]
        [Description("uri address")]
        public ITamRegister<UInt32> Uri4 {
            get {
                this.TryGetNode("Uri4", out IRegisterComponent c);
                return c as ITamRegister<UInt32>;
            }
        }

        [Browsable(false)]
        [Description("uri address")]
        public ITamRegister<UInt32> Uri5 {
            get {
                this.TryGetNode("Uri5", out IRegisterComponent c);
                return c as ITamRegister<UInt32>;
            }
        }

        [Browsable(false)]
        [Description("uri address")]
        public ITamRegister<UInt32> Uri6 {
            get {
                this.TryGetNode("Uri6", out IRegisterComponent c);
                return c as ITamRegister<UInt32>;
            }
        }

        [Browsable(false)]
        [Description("uri address")]
        public ITamRegister<UInt32> Uri7 {
            get {
                this.TryGetNode("Uri7", out IRegisterComponent c);
                return c as ITamRegister<UInt32>;
            }
        }

        [Browsable(false)]
        [Description("uri address")]
        public ITamRegister<UInt32> Uri8 {
            get {
                this.TryGetNode("Uri8", out IRegisterComponent c);
                return c as ITamRegister<UInt32>;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Description("uri address")]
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
}

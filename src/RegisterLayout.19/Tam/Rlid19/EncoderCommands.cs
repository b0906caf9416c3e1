namespace Melbenex.Tam.Rlid19 {
    /// <summary>
    /// Represents the EncoderCommands composite register.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class EncoderCommands : global::Melbenex.Tam.Registers.RegisterComposite {

        private EncoderCommands shadow;

        /// <summary>
        /// Constructs an instance of EncoderCommands.
        /// </summary>
        private EncoderCommands(global::Melbenex.Tam.Registers.RegisterComposite parent, EncoderCommands shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
            // Shadow register present if not null
            bool shadowPresent = shadow != null;
            this.shadow = shadowPresent ? shadow : this;

            // 0: InjectedPosition[float|RW|*:7]
            // The offset of a shadow register is 0 by definition.
            var InjectedPositionRegister = AddTamRegister(
                shadowPresent ? shadow.InjectedPosition : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "InjectedPosition",
                // E.g. "A"
                "[L]",
                "Adds this offset to the encoder position. Use this for Tama based position correction"
            );

            // 1: Pad[int32|W:1]
            // The offset of a shadow register is 0 by definition.
            var PadRegister = AddTamRegister(
                shadowPresent ? shadow.Pad : null, shadowPresent,
                access & default(global::Melbenex.Tam.Registers.RegisterAccess), global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "Pad",
                // E.g. "A"
                "-",
                "The global trigger source"
            );
        }

        internal static EncoderCommands CreateEncoderCommands(global::Melbenex.Tam.Registers.RegisterComposite parent, EncoderCommands shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new EncoderCommands(parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new EncoderCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        /// <summary>
        /// Returns the InjectedPosition register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Adds this offset to the encoder position. Use this for Tama based position correction [[L]]")]
        public global::Melbenex.Tam.Registers.TamRegister<float> InjectedPosition {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("InjectedPosition", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<float>;
            }
        }

        global::Melbenex.Tam.Registers.TamRegister<int> Pad {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("Pad", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<int>;
            }
        }

        /// <summary>
        /// Gets the offset, in words, of the associated shadow register of this register.
        /// </summary>
        public override uint ShadowOffset {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent shadowComponent = shadow;
                return shadowComponent.Offset;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the register content can be committed to a shadow register.
        /// </summary>
        public override bool IsCommittable {
            get {
                return this != shadow;
            }
        }
    }
}

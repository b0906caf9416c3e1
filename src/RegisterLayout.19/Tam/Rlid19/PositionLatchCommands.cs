namespace Melbenex.Tam.Rlid19 {
    /// <summary>
    /// Represents the PositionLatchCommands composite register.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class PositionLatchCommands : global::Melbenex.Tam.Registers.RegisterComposite {

        private PositionLatchCommands shadow;

        /// <summary>
        /// Constructs an instance of PositionLatchCommands.
        /// </summary>
        private PositionLatchCommands(global::Melbenex.Tam.Registers.RegisterComposite parent, PositionLatchCommands shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
            // Shadow register present if not null
            bool shadowPresent = shadow != null;
            this.shadow = shadowPresent ? shadow : this;

            // 0: Enable[bool|RW|*:7]
            // The offset of a shadow register is 0 by definition.
            var EnableRegister = AddTamRegister(
                shadowPresent ? shadow.Enable : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "Enable",
                // E.g. "A"
                "-",
                "Latch the position on an event specified by the trigger source"
            );

            // 1: Source[PositionLatchSource|RW|*:7]
            // The offset of a shadow register is 0 by definition.
            var SourceRegister = AddTamRegister(
                shadowPresent ? shadow.Source : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "Source",
                // E.g. "A"
                "-",
                "Trigger source selector for the position latch feature"
            );

            // 2: Type[PositionLatchType|RW|*:7]
            // The offset of a shadow register is 0 by definition.
            var TypeRegister = AddTamRegister(
                shadowPresent ? shadow.Type : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "Type",
                // E.g. "A"
                "-",
                "Set true, if position latch should be taken on falling edge of trigger"
            );

            // 3: Global[PositionLatchGlobal|RW|*:7]
            // The offset of a shadow register is 0 by definition.
            var GlobalRegister = AddTamRegister(
                shadowPresent ? shadow.Global : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "Global",
                // E.g. "A"
                "-",
                "The global trigger source"
            );

            // 4: PositionErrorThreshold[float|RW|*:7]
            // The offset of a shadow register is 0 by definition.
            var PositionErrorThresholdRegister = AddTamRegister(
                shadowPresent ? shadow.PositionErrorThreshold : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "PositionErrorThreshold",
                // E.g. "A"
                "[L]",
                "The threshold value for the masterError in search mode PositionErrorThreshold"
            );

            // 5: CurrentThreshold[float|RW|*:7]
            // The offset of a shadow register is 0 by definition.
            var CurrentThresholdRegister = AddTamRegister(
                shadowPresent ? shadow.CurrentThreshold : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "CurrentThreshold",
                // E.g. "A"
                "A",
                "The threshold value for the positionController output (sum of the two branches without feedforward) in search mode Current"
            );

            // 6: Pad[float|W:1]
            // The offset of a shadow register is 0 by definition.
            var PadRegister = AddTamRegister(
                shadowPresent ? shadow.Pad : null, shadowPresent,
                access & default(global::Melbenex.Tam.Registers.RegisterAccess), global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "Pad",
                // E.g. "A"
                "[L]",
                "The threshold value for the masterError in search mode PositionErrorThreshold"
            );

            // 7: ForcedTrigger[bool|RW|*:7]
            // The offset of a shadow register is 0 by definition.
            var ForcedTriggerRegister = AddTamRegister(
                shadowPresent ? shadow.ForcedTrigger : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "ForcedTrigger",
                // E.g. "A"
                "-",
                "Force a trigger event despite of the actual trigger condition"
            );
        }

        internal static PositionLatchCommands CreatePositionLatchCommands(global::Melbenex.Tam.Registers.RegisterComposite parent, PositionLatchCommands shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new PositionLatchCommands(parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new PositionLatchCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        /// <summary>
        /// Returns the Enable register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Latch the position on an event specified by the trigger source")]
        public global::Melbenex.Tam.Registers.TamRegister<bool> Enable {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("Enable", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<bool>;
            }
        }

        /// <summary>
        /// Returns the Source register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Trigger source selector for the position latch feature")]
        public global::Melbenex.Tam.Registers.TamRegister<PositionLatchSource> Source {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("Source", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<PositionLatchSource>;
            }
        }

        /// <summary>
        /// Returns the Type register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Set true, if position latch should be taken on falling edge of trigger")]
        public global::Melbenex.Tam.Registers.TamRegister<PositionLatchType> Type {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("Type", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<PositionLatchType>;
            }
        }

        /// <summary>
        /// Returns the Global register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"The global trigger source")]
        public global::Melbenex.Tam.Registers.TamRegister<PositionLatchGlobal> Global {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("Global", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<PositionLatchGlobal>;
            }
        }

        /// <summary>
        /// Returns the PositionErrorThreshold register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"The threshold value for the masterError in search mode PositionErrorThreshold [[L]]")]
        public global::Melbenex.Tam.Registers.TamRegister<float> PositionErrorThreshold {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("PositionErrorThreshold", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<float>;
            }
        }

        /// <summary>
        /// Returns the CurrentThreshold register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"The threshold value for the positionController output (sum of the two branches without feedforward) in search mode Current [A]")]
        public global::Melbenex.Tam.Registers.TamRegister<float> CurrentThreshold {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("CurrentThreshold", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<float>;
            }
        }

        global::Melbenex.Tam.Registers.TamRegister<float> Pad {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("Pad", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<float>;
            }
        }

        /// <summary>
        /// Returns the ForcedTrigger register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Force a trigger event despite of the actual trigger condition")]
        public global::Melbenex.Tam.Registers.TamRegister<bool> ForcedTrigger {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("ForcedTrigger", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<bool>;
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

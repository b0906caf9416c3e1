namespace Melbenex.Tam.Rlid19 {
    /// <summary>
    /// Represents the GeneralAxisCommands composite register.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class GeneralAxisCommands : global::Melbenex.Tam.Registers.RegisterComposite {

        private GeneralAxisCommands shadow;

        /// <summary>
        /// Constructs an instance of GeneralAxisCommands.
        /// </summary>
        private GeneralAxisCommands(global::Melbenex.Tam.Registers.RegisterComposite parent, GeneralAxisCommands shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
            // Shadow register present if not null
            bool shadowPresent = shadow != null;
            this.shadow = shadowPresent ? shadow : this;

            // 0: OverrideControlSystem[int32|RW|*:7]
            // The offset of a shadow register is 0 by definition.
            var OverrideControlSystemRegister = AddTamRegister(
                shadowPresent ? shadow.OverrideControlSystem : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "OverrideControlSystem",
                // E.g. "A"
                "-",
                "Do not consider control commands from the control system"
            );

            // 1: Event[AxisEvent|RW|*:7]#InternalTags.Event=Axis
            // The offset of a shadow register is 0 by definition.
            var EventRegister = AddTamRegister(
                shadowPresent ? shadow.Event : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "Event",
                // E.g. "A"
                "-",
                "Event for the axis state machine ",
                new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Event", @"Axis")
            );

            // 2: EventParameter[int32|RW|*:7]#InternalTags.EventParameter=Axis
            // The offset of a shadow register is 0 by definition.
            var EventParameterRegister = AddTamRegister(
                shadowPresent ? shadow.EventParameter : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "EventParameter",
                // E.g. "A"
                "-",
                "Event parameter for the axis state machine ",
                new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.EventParameter", @"Axis")
            );

            // 3: TamRequest[int32|RW|*:7]#InternalTags.TamRequest=Axis
            // The offset of a shadow register is 0 by definition.
            var TamRequestRegister = AddTamRegister(
                shadowPresent ? shadow.TamRequest : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "TamRequest",
                // E.g. "A"
                "struct",
                "Identifies a new axis control request to serve",
                new global::Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.TamRequest", @"Axis")
            );
            if (TamRequestRegister != null) {
                TamRequestRegister.Converter = new global::Melbenex.Tam.Registers.HexRegisterValueConverter(TamRequestRegister);
            }

            // 4: PowerSwitchDisable1[bool|R:1]
            // The offset of a shadow register is 0 by definition.
            var PowerSwitchDisable1Register = AddTamReadonlyRegister(
                shadowPresent ? shadow.PowerSwitchDisable1 : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "PowerSwitchDisable1",
                // E.g. "A"
                "-",
                "Control for power switch channel 1"
            );

            // 5: PowerSwitchDisable2[bool|R:1]
            // The offset of a shadow register is 0 by definition.
            var PowerSwitchDisable2Register = AddTamReadonlyRegister(
                shadowPresent ? shadow.PowerSwitchDisable2 : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "PowerSwitchDisable2",
                // E.g. "A"
                "-",
                "Control for power switch channel 2"
            );

            // 6: PowerStageDisable[bool|R:1]
            // The offset of a shadow register is 0 by definition.
            var PowerStageDisableRegister = AddTamReadonlyRegister(
                shadowPresent ? shadow.PowerStageDisable : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "PowerStageDisable",
                // E.g. "A"
                "-",
                "Control for PowerBridge Shutdown"
            );

            // 7: DigitalOut1[bool|RW|*:7]
            // The offset of a shadow register is 0 by definition.
            var DigitalOut1Register = AddTamRegister(
                shadowPresent ? shadow.DigitalOut1 : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "DigitalOut1",
                // E.g. "A"
                "-",
                "Control for output 1"
            );

            // 8: DigitalOut2[bool|RW|*:7]
            // The offset of a shadow register is 0 by definition.
            var DigitalOut2Register = AddTamRegister(
                shadowPresent ? shadow.DigitalOut2 : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "DigitalOut2",
                // E.g. "A"
                "-",
                "Control for output 2"
            );

            // 9: DigitalOut3[bool|RW|*:7]
            // The offset of a shadow register is 0 by definition.
            var DigitalOut3Register = AddTamRegister(
                shadowPresent ? shadow.DigitalOut3 : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "DigitalOut3",
                // E.g. "A"
                "-",
                "Control for output 3"
            );

            // 10: DigitalOut4[bool|RW|*:7]
            // The offset of a shadow register is 0 by definition.
            var DigitalOut4Register = AddTamRegister(
                shadowPresent ? shadow.DigitalOut4 : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "DigitalOut4",
                // E.g. "A"
                "-",
                "Control for output 4"
            );

            // 11: OptionFloat0[float|RW|*:7]
            // The offset of a shadow register is 0 by definition.
            var OptionFloat0Register = AddTamRegister(
                shadowPresent ? shadow.OptionFloat0 : null, shadowPresent,
                access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always,
                // E.g. "PeakCurrent"
                "OptionFloat0",
                // E.g. "A"
                "-",
                "float variable 0 for internal use"
            );
        }

        internal static GeneralAxisCommands CreateGeneralAxisCommands(global::Melbenex.Tam.Registers.RegisterComposite parent, GeneralAxisCommands shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new GeneralAxisCommands(parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new GeneralAxisCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        /// <summary>
        /// Returns the OverrideControlSystem register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Do not consider control commands from the control system")]
        public global::Melbenex.Tam.Registers.TamRegister<int> OverrideControlSystem {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("OverrideControlSystem", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<int>;
            }
        }

        /// <summary>
        /// Returns the Event register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Event for the axis state machine ")]
        public global::Melbenex.Tam.Registers.TamRegister<global::Melbenex.TriaLink.AxisEvent> Event {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("Event", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<global::Melbenex.TriaLink.AxisEvent>;
            }
        }

        /// <summary>
        /// Returns the EventParameter register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Event parameter for the axis state machine ")]
        public global::Melbenex.Tam.Registers.TamRegister<int> EventParameter {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("EventParameter", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<int>;
            }
        }

        /// <summary>
        /// Returns the TamRequest register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Identifies a new axis control request to serve [struct]")]
        public global::Melbenex.Tam.Registers.TamRegister<int> TamRequest {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("TamRequest", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<int>;
            }
        }

        /// <summary>
        /// Returns the PowerSwitchDisable1 register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Control for power switch channel 1")]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<bool> PowerSwitchDisable1 {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("PowerSwitchDisable1", out c);
                return c as global::Melbenex.Tam.Registers.TamReadonlyRegister<bool>;
            }
        }

        /// <summary>
        /// Returns the PowerSwitchDisable2 register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Control for power switch channel 2")]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<bool> PowerSwitchDisable2 {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("PowerSwitchDisable2", out c);
                return c as global::Melbenex.Tam.Registers.TamReadonlyRegister<bool>;
            }
        }

        /// <summary>
        /// Returns the PowerStageDisable register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Control for PowerBridge Shutdown")]
        public global::Melbenex.Tam.Registers.TamReadonlyRegister<bool> PowerStageDisable {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("PowerStageDisable", out c);
                return c as global::Melbenex.Tam.Registers.TamReadonlyRegister<bool>;
            }
        }

        /// <summary>
        /// Returns the DigitalOut1 register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Control for output 1")]
        public global::Melbenex.Tam.Registers.TamRegister<bool> DigitalOut1 {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("DigitalOut1", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<bool>;
            }
        }

        /// <summary>
        /// Returns the DigitalOut2 register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Control for output 2")]
        public global::Melbenex.Tam.Registers.TamRegister<bool> DigitalOut2 {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("DigitalOut2", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<bool>;
            }
        }

        /// <summary>
        /// Returns the DigitalOut3 register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Control for output 3")]
        public global::Melbenex.Tam.Registers.TamRegister<bool> DigitalOut3 {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("DigitalOut3", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<bool>;
            }
        }

        /// <summary>
        /// Returns the DigitalOut4 register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"Control for output 4")]
        public global::Melbenex.Tam.Registers.TamRegister<bool> DigitalOut4 {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("DigitalOut4", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<bool>;
            }
        }

        /// <summary>
        /// Returns the OptionFloat0 register inside this composite register.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.Description(@"float variable 0 for internal use")]
        public global::Melbenex.Tam.Registers.TamRegister<float> OptionFloat0 {
            get {
                global::Melbenex.Tam.Registers.IRegisterComponent c;
                TryGetNode("OptionFloat0", out c);
                return c as global::Melbenex.Tam.Registers.TamRegister<float>;
            }
        }

        [global::System.Obsolete(@"Renamed to OverrideControlSystem.", error: true)]
        global::Melbenex.Tam.Registers.TamRegister<int> OverwriteControlSystem {
            get {
                throw new global::System.NotImplementedException(@"Renamed to OverrideControlSystem.");
            }
        }

        [global::System.Obsolete(@"The digital output numbering was changed from {0,1} to {1,2} for consistency to the naming of the hardware. The register is now named DigitalOut1.", error: true)]
        global::Melbenex.Tam.Registers.TamRegister<bool> DigitalOutput0 {
            get {
                throw new global::System.NotImplementedException(@"The digital output numbering was changed from {0,1} to {1,2} for consistency to the naming of the hardware. The register is now named DigitalOut1.");
            }
        }

        [global::System.Obsolete(@"The digital output numbering was changed from {0,1} to {1,2} for consistency to the naming of the hardware. The register is now named DigitalOut2.", error: true)]
        global::Melbenex.Tam.Registers.TamRegister<bool> DigitalOutput1 {
            get {
                throw new global::System.NotImplementedException(@"The digital output numbering was changed from {0,1} to {1,2} for consistency to the naming of the hardware. The register is now named DigitalOut2.");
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

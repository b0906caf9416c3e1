namespace Melbenex.Tam.Rlid17 {
    using System;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;


    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class GeneralSignals : RegisterComposite {
        private GeneralSignals shadow;

        private GeneralSignals(RegisterComposite parent, GeneralSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            var driveState = base.AddTamReadonlyRegister<DeviceState>(needsShadow ? shadow.DriveState : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DriveState", "-", "The drive state", new RegisterTagAttribute("GeneralSignals.DeviceState", null));
            var driveError = base.AddTamReadonlyRegister<DeviceErrorIdentification>(needsShadow ? shadow.DriveError : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DriveError", "-", "The drive error state", new RegisterTagAttribute("GeneralSignals.DeviceError", null));
            var actualBridgeVoltage = base.AddTamReadonlyRegister<Single>(needsShadow ? shadow.ActualBridgeVoltage : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualBridgeVoltage", "V", "Actual bridge voltage");
            var triaLinkTimestamp = base.AddTamReadonlyRegister<UInt32>(needsShadow ? shadow.TriaLinkTimestamp : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TriaLinkTimestamp", "10us", "Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us", new RegisterTagAttribute("Timestamp", null));
            if (triaLinkTimestamp != null)
                ((RegisterComponent)triaLinkTimestamp).Converter = new HexRegisterValueConverter<UInt32>(triaLinkTimestamp);
            var commandTimestamp = base.AddTamReadonlyRegister<UInt32>(needsShadow ? shadow.CommandTimestamp : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CommandTimestamp", "10us", "Timestamp when the last axis command was copied", new RegisterTagAttribute("InternalTags.CommandTime", "General"));
            if (commandTimestamp != null)
                ((RegisterComponent)commandTimestamp).Converter = new HexRegisterValueConverter<UInt32>(commandTimestamp);
            var supervision = base.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.Supervision : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Supervision", "-", "Over current and limit supervision input bits");
            if (supervision != null)
                ((RegisterComponent)supervision).Converter = new HexRegisterValueConverter(supervision);
            var duration100kHz = base.AddTamReadonlyRegister<Single>(needsShadow ? shadow.Duration100kHz : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Duration100kHz", "1=cycle", "Duration of controller task");
            var duration100kHzMin = base.AddTamReadonlyRegister<Single>(needsShadow ? shadow.Duration100kHzMin : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Duration100kHzMin", "1=cycle", "Duration of controller task, minimum since last commit");
            var duration100kHzMax = base.AddTamReadonlyRegister<Single>(needsShadow ? shadow.Duration100kHzMax : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Duration100kHzMax", "1=cycle", "Duration of controller task, maximum since last commit");
            var duration10kHz = base.AddTamReadonlyRegister<Single>(needsShadow ? shadow.Duration10kHz : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Duration10kHz", "1=cycle", "Duration of 10kHz task");
            var duration10kHzMin = base.AddTamReadonlyRegister<Single>(needsShadow ? shadow.Duration10kHzMin : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Duration10kHzMin", "1=cycle", "Duration of 10kHz task, minimum since last commit. Depends on setting in timingSelectorLowPriorityTask");
            var duration10kHzMax = base.AddTamReadonlyRegister<Single>(needsShadow ? shadow.Duration10kHzMax : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Duration10kHzMax", "1=cycle", "Duration of 10kHz task, maximum since last commit. Depends on setting in timingSelectorLowPriorityTask");
            var durationAsy = base.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.DurationAsy : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DurationAsy", "1", "duration of last asy call in Tria-Link ticks");
            var localbusState = base.AddTamReadonlyRegister<Int32>(needsShadow ? shadow.LocalbusState : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LocalbusState", "-", "State of the localbus interface");
            if (localbusState != null)
                ((RegisterComponent)localbusState).Converter = new HexRegisterValueConverter(localbusState);
            var ledSystem = base.AddTamReadonlyRegister<LedColor>(needsShadow ? shadow.LedSystem : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LedSystem", "-", "Control for LED Power, Green=1, Red=2 ");
            var cycleCounter = base.AddTamRegister<Int32>(needsShadow ? shadow.CycleCounter : null, needsShadow, access & 0, EditorBrowsableState.Always, "CycleCounter", "-", "counts 10kHz ticks and resets after 4s for led control");
            var internals = GeneralInternalSignals.CreateGeneralInternalSignals(this, needsShadow ? shadow.Internals : null, needsShadow, base.ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "Internals", "-", "General internal signals");
            base.AddComponent(internals);
        }

        internal static GeneralSignals CreateGeneralSignals(RegisterComposite parent, GeneralSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null & needsShadow) {
                shadow = new GeneralSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new GeneralSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        /// <summary>
        /// The drive state [-]
        /// </summary>
        [Browsable(false), Description("The drive state")]
        public TamReadonlyRegister<DeviceState> DriveState {
            get { return this[0] as TamReadonlyRegister<DeviceState>; }
        }

        /// <summary>
        /// The drive error state [-]
        /// </summary>
        [Browsable(false), Description("The drive error state")]
        public TamReadonlyRegister<DeviceErrorIdentification> DriveError {
            get { return this[1] as TamReadonlyRegister<DeviceErrorIdentification>; }
        }

        /// <summary>
        /// Actual bridge voltage [V]
        /// </summary>
        [Browsable(false), Description("Actual bridge voltage [V]")]
        public TamReadonlyRegister<Single> ActualBridgeVoltage {
            get { return this[2] as TamReadonlyRegister<Single>; }
        }

        /// <summary>
        /// Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us [10us]
        /// </summary>
        [Browsable(false), Description("Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us [10us]")]
        public TamReadonlyRegister<UInt32> TriaLinkTimestamp {
            get { return this[3] as TamReadonlyRegister<UInt32>; }
        }

        /// <summary>
        /// Timestamp when the last axis command was copied [10us]
        /// </summary>
        [Browsable(false), Description("Timestamp when the last axis command was copied [10us]")]
        public TamReadonlyRegister<UInt32> CommandTimestamp {
            get { return this[4] as TamReadonlyRegister<UInt32>; }
        }

        /// <summary>
        /// Over current and limit supervision input bits [-]
        /// </summary>
        [Browsable(false), Description("Over current and limit supervision input bits")]
        public TamReadonlyRegister<Int32> Supervision {
            get { return this[5] as TamReadonlyRegister<Int32>; }
        }

        /// <summary>
        /// Duration of controller task [1=cycle]
        /// </summary>
        [Browsable(false), Description("Duration of controller task [1=cycle]")]
        public TamReadonlyRegister<Single> Duration100kHz {
            get { return this[6] as TamReadonlyRegister<Single>; }
        }

        /// <summary>
        /// Duration of controller task, minimum since last commit [1=cycle]
        /// </summary>
        [Browsable(false), Description("Duration of controller task, minimum since last commit [1=cycle]")]
        public TamReadonlyRegister<Single> Duration100kHzMin {
            get { return this[7] as TamReadonlyRegister<Single>; }
        }

        /// <summary>
        /// Duration of controller task, maximum since last commit [1=cycle]
        /// </summary>
        [Browsable(false), Description("Duration of controller task, maximum since last commit [1=cycle]")]
        public TamReadonlyRegister<Single> Duration100kHzMax {
            get { return this[8] as TamReadonlyRegister<Single>; }
        }

        /// <summary>
        /// Duration of 10kHz task [1=cycle]
        /// </summary>
        [Browsable(false), Description("Duration of 10kHz task [1=cycle]")]
        public TamReadonlyRegister<Single> Duration10kHz {
            get { return this[9] as TamReadonlyRegister<Single>; }
        }

        /// <summary>
        /// Duration of 10kHz task, minimum since last commit. Depends on setting in timingSelectorLowPriorityTask [1=cycle]
        /// </summary>
        [Browsable(false), Description("Duration of 10kHz task, minimum since last commit. Depends on setting in timingSelectorLowPriorityTask [1=cycle]")]
        public TamReadonlyRegister<Single> Duration10kHzMin {
            get { return this[10] as TamReadonlyRegister<Single>; }
        }

        /// <summary>
        /// Duration of 10kHz task, maximum since last commit. Depends on setting in timingSelectorLowPriorityTask [1=cycle]
        /// </summary>
        [Browsable(false), Description("Duration of 10kHz task, maximum since last commit. Depends on setting in timingSelectorLowPriorityTask [1=cycle]")]
        public TamReadonlyRegister<Single> Duration10kHzMax {
            get { return this[11] as TamReadonlyRegister<Single>; }
        }

        /// <summary>
        /// duration of last asy call in Tria-Link ticks [1]
        /// </summary>
        [Browsable(false), Description("duration of last asy call in Tria-Link ticks [1]")]
        public TamReadonlyRegister<Int32> DurationAsy {
            get { return this[12] as TamReadonlyRegister<Int32>; }
        }

        /// <summary>
        /// State of the localbus interface [-]
        /// </summary>
        [Browsable(false), Description("State of the localbus interface")]
        public TamReadonlyRegister<Int32> LocalbusState {
            get { return this[13] as TamReadonlyRegister<Int32>; }
        }

        /// <summary>
        /// Control for LED Power, Green=1, Red=2  [-]
        /// </summary>
        [Browsable(false), Description("Control for LED Power, Green=1, Red=2 ")]
        public TamReadonlyRegister<LedColor> LedSystem {
            get { return this[14] as TamReadonlyRegister<LedColor>; }
        }

        private TamRegister<Int32> CycleCounter {
            get { return this[15] as TamRegister<Int32>; }
        }

        /// <summary>
        /// General internal signals [-]
        /// </summary>
        [Browsable(false), Description("General internal signals")]
        public GeneralInternalSignals Internals {
            get { return this[16] as GeneralInternalSignals; }
        }

        public override uint ShadowOffset {
            get {
                IRegisterComponent component = shadow;
                return component.Offset;
            }
        }

        public override bool IsCommittable {
            get { return this != shadow; }
        }
    }

    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class PhaseMembers : RegisterComposite {
        private PhaseMembers shadow;

        private PhaseMembers(RegisterComposite parent, PhaseMembers shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            var u = base.AddTamReadonlyRegister<Single>(needsShadow ? shadow.U : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "U", "-", "Motor phase a");
            var v = base.AddTamReadonlyRegister<Single>(needsShadow ? shadow.V : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "V", "-", "Motor phase b");
            var w = base.AddTamReadonlyRegister<Single>(needsShadow ? shadow.W : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "W", "-", "Motor phase c");
            var pad = base.AddTamRegister<Int32>(needsShadow ? shadow.Pad : null, needsShadow, access & 0, EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct divisable by 8");
        }

        internal static PhaseMembers CreatePhaseMembers(RegisterComposite parent, PhaseMembers shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null & needsShadow) {
                shadow = new PhaseMembers(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new PhaseMembers(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        /// <summary>
        /// Motor phase a [-]
        /// </summary>
        [Browsable(false), Description("Motor phase a")]
        public TamReadonlyRegister<Single> U {
            get { return this[0] as TamReadonlyRegister<Single>; }
        }

        /// <summary>
        /// Motor phase b [-]
        /// </summary>
        [Browsable(false), Description("Motor phase b")]
        public TamReadonlyRegister<Single> V {
            get { return this[1] as TamReadonlyRegister<Single>; }
        }

        /// <summary>
        /// Motor phase c [-]
        /// </summary>
        [Browsable(false), Description("Motor phase c")]
        public TamReadonlyRegister<Single> W {
            get { return this[2] as TamReadonlyRegister<Single>; }
        }

        private TamRegister<Int32> Pad {
            get { return this[3] as TamRegister<Int32>; }
        }

        public override uint ShadowOffset {
            get {
                IRegisterComponent component = shadow;
                return component.Offset;
            }
        }

        public override bool IsCommittable {
            get { return this != shadow; }
        }
    }
}

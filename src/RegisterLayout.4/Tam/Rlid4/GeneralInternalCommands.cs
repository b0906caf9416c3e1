namespace Melbenex.Tam.Rlid4 {
	using System;
	using System.ComponentModel;
	using Melbenex.TriaLink;
	using Melbenex.Tam.Registers;
	using TC = System.ComponentModel;
	using CG = System.CodeDom.Compiler;

    /// <summary>Internal general commands</summary>
    [CG.GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class GeneralInternalCommands: RegisterComposite {
        private GeneralInternalCommands shadow;
        private GeneralInternalCommands(
            RegisterComposite parent, 
            GeneralInternalCommands shadow, 
            UInt32 offset, 
            RegisterAccess access, 
            EditorBrowsableState browsableState,
            String name,
            String unit,
            String description
            , params RegisterTagAttribute[] tags
        ): base(
            parent,
            offset,
            access,
            browsableState,
            name, 
            unit, 
            description
            , tags
	    ) {
            var isImplementing = shadow != null;
            this.shadow = isImplementing ? shadow : this;
            var v1 = base.AddTamRegister<Int32>(isImplementing ? shadow.TamRequest : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "TamRequest", "struct",
                "Identifies a new axis control request to serve"
                , new RegisterTagAttribute("InternalTags.TamRequest", "General")
            );
            if (v1 != null) 
                v1.Converter = new HexRegisterValueConverter(v1);
            var v2 = base.AddTamRegister<DeviceEvent>(isImplementing ? shadow.Event : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "Event", "-",
                "Event for the drive state machine"
                , new RegisterTagAttribute("InternalTags.Event", "Drive")
            );
            var v3 = base.AddTamRegister<Int32>(isImplementing ? shadow.EventParameter : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "EventParameter", "-",
                "Event parameter for the drive state machine"
                , new RegisterTagAttribute("InternalTags.EventParameter", "Drive")
            );
            var v4 = base.AddTamRegister<TimingAnalysisLowPriorityTaskCommand>(isImplementing ? shadow.TimingSelectorLowPriorityTask : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "TimingSelectorLowPriorityTask", "-",
                "Timing analysis selection for low priority task. Measured time is available in general internal signals"
                , new RegisterTagAttribute[0]
            );
            var v5 = base.AddTamRegister<TimingAnalysisHighPriorityTaskCommand>(isImplementing ? shadow.TimingSelectorHighPriorityTask : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "TimingSelectorHighPriorityTask", "-",
                "Timing analysis selection for high priority task. Measured time is available in general internal signals"
                , new RegisterTagAttribute[0]
            );
        }

        internal static GeneralInternalCommands CreateGeneralInternalCommands(
            RegisterComposite parent, 
            GeneralInternalCommands shadow, 
            Boolean needsShadow, 
            UInt32 offset, 
            RegisterAccess access, 
            EditorBrowsableState browsableState, 
            String name, 
            String unit, 
            String description
            , params RegisterTagAttribute[] tags
        ) {
            if ((shadow == null) & needsShadow) {
                shadow = new GeneralInternalCommands(
                    parent,
                    null,
                    offset, 
                    access & RegisterAccess.Read, 
                    browsableState, 
                    name, 
                    unit, 
                    "<Shadow>"
                    , tags
                );
                offset += shadow.SingleSize;
            }
            var result = new GeneralInternalCommands(
                parent,
                shadow, 
                offset, 
                access, 
                browsableState, 
                name, 
                unit,
                description
                , tags 
            );
            return result;
        }

        /// <summary>Identifies a new axis control request to serve [struct]</summary>
        [TC::Browsable(false), TC::Description("Identifies a new axis control request to serve [struct]")]
        public TamRegister<Int32> TamRequest {
            get { return this[0] as TamRegister<Int32>; }
        }
        /// <summary>Event for the drive state machine</summary>
        [TC::Browsable(false), TC::Description("Event for the drive state machine")]
        public TamRegister<DeviceEvent> Event {
            get { return this[1] as TamRegister<DeviceEvent>; }
        }
        /// <summary>Event parameter for the drive state machine</summary>
        [TC::Browsable(false), TC::Description("Event parameter for the drive state machine")]
        public TamRegister<Int32> EventParameter {
            get { return this[2] as TamRegister<Int32>; }
        }
        /// <summary>Timing analysis selection for low priority task. Measured time is available in general internal signals</summary>
        [TC::Browsable(false), TC::Description("Timing analysis selection for low priority task. Measured time is available in general internal signals")]
        public TamRegister<TimingAnalysisLowPriorityTaskCommand> TimingSelectorLowPriorityTask {
            get { return this[3] as TamRegister<TimingAnalysisLowPriorityTaskCommand>; }
        }
        /// <summary>Timing analysis selection for high priority task. Measured time is available in general internal signals</summary>
        [TC::Browsable(false), TC::Description("Timing analysis selection for high priority task. Measured time is available in general internal signals")]
        public TamRegister<TimingAnalysisHighPriorityTaskCommand> TimingSelectorHighPriorityTask {
            get { return this[4] as TamRegister<TimingAnalysisHighPriorityTaskCommand>; }
        }
        /// <inheritdoc/>
        public override uint ShadowOffset {
            get { return ((IRegisterComponent)shadow).Offset; }
        }
        /// <inheritdoc/>
        public override Boolean IsCommittable {
            get { return this != shadow; }
        }
    }
}

using Melbenex.Tam.Registers;using Melbenex.TriaLink;using System;using System.CodeDom.Compiler;using System.ComponentModel;using System.Collections.Generic;using System.Globalization;using System.Text;
namespace Melbenex.Tam.Rlid19 { 
    /// <summary>General internal states</summary>
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class GeneralInternalStates: RegisterComposite {
        private GeneralInternalStates shadow;
        private GeneralInternalStates(RegisterComposite parent, GeneralInternalStates shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            IsRecord = true;
            bool shadowed = !(shadow is null);
            this.shadow = shadowed ? shadow : this;
            var register0 = AddTamReadonlyRegister(shadowed ? shadow.EventAfterStop : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "EventAfterStop", "-", "This event was postponed to after axis stopping");
            var register1 = AddTamReadonlyRegister(shadowed ? shadow.EventParAfterStop : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "EventParAfterStop", "-", "This event parameter was postponed to after axis stopping");
            var register2 = AddTamReadonlyRegister(shadowed ? shadow.StateChange : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "StateChange", "1", "A state change was detected");
            var register3 = AddTamReadonlyRegister(shadowed ? shadow.MonitorState : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "MonitorState", "-", "The state of the monitor and sto statemachine2 ");
            var register4 = AddTamReadonlyRegister(shadowed ? shadow.PwmMergeMode : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "PwmMergeMode", "1", "The pwm of axis0 and axis1 run parallel");
            var register5 = AddTamReadonlyRegister(shadowed ? shadow.LedSystem : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "LedSystem", "-", "Control for LED Power, Green=1, Red=2 ");
            var register6 = AddTamReadonlyRegister(shadowed ? shadow.StoState : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "StoState", "-", "The sto state");
            var register7 = AddTamReadonlyRegister(shadowed ? shadow.ControllerTopologyFast : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControllerTopologyFast", "-", "The controller topology command to the fast task");
            var register8 = AddTamReadonlyRegister(shadowed ? shadow.RemainingFeatureTags : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "RemainingFeatureTags", "-", "The number of remaining feature tags");
            var register9 = AddTamReadonlyRegister(shadowed ? shadow.PendingFault : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "PendingFault", "-", "Any drive error pending");
            var register10 = AddTamReadonlyRegister(shadowed ? shadow.PendingWarning : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "PendingWarning", "-", "Any drive warning pending");
            var register11 = AddTamReadonlyRegister(shadowed ? shadow.Jitter10kHz : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "Jitter10kHz", "μs", "This shows the time between 10kHz calls minus 100us");
            var register12 = AddTamReadonlyRegister(shadowed ? shadow.Jitter10kHzMax : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "Jitter10kHzMax", "μs", "This shows the maximum jitter since last resetDiagnosticCounters action");
            var register13 = AddTamReadonlyRegister(shadowed ? shadow.FunctionalSafetyMode : null, shadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "FunctionalSafetyMode", "-", "The mode of the functional safety 0or1=noLicense, 2=licenseButNotActive, 3=active");
        }
        internal static GeneralInternalStates CreateGeneralInternalStates(RegisterComposite parent, GeneralInternalStates shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null & needsShadow) {
                shadow = new GeneralInternalStates(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new GeneralInternalStates(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        /// <summary>This event was postponed to after axis stopping</summary>
        [Browsable(false)]
        [Description("This event was postponed to after axis stopping")]
        public TamReadonlyRegister<DeviceEvent> EventAfterStop => TryGetNode("EventAfterStop", out IRegisterComponent result) ? result as TamReadonlyRegister<DeviceEvent> : null;
        /// <summary>This event parameter was postponed to after axis stopping</summary>
        [Browsable(false)]
        [Description("This event parameter was postponed to after axis stopping")]
        public TamReadonlyRegister<int> EventParAfterStop => TryGetNode("EventParAfterStop", out IRegisterComponent result) ? result as TamReadonlyRegister<int> : null;
        /// <summary>A state change was detected</summary>
        [Browsable(false)]
        [Description("A state change was detected [1]")]
        public TamReadonlyRegister<bool> StateChange => TryGetNode("StateChange", out IRegisterComponent result) ? result as TamReadonlyRegister<bool> : null;
        /// <summary>The state of the monitor and sto statemachine2 </summary>
        [Browsable(false)]
        [Description("The state of the monitor and sto statemachine2 ")]
        public TamReadonlyRegister<int> MonitorState => TryGetNode("MonitorState", out IRegisterComponent result) ? result as TamReadonlyRegister<int> : null;
        /// <summary>The pwm of axis0 and axis1 run parallel</summary>
        [Browsable(false)]
        [Description("The pwm of axis0 and axis1 run parallel [1]")]
        public TamReadonlyRegister<bool> PwmMergeMode => TryGetNode("PwmMergeMode", out IRegisterComponent result) ? result as TamReadonlyRegister<bool> : null;
        /// <summary>Control for LED Power, Green=1, Red=2 </summary>
        [Browsable(false)]
        [Description("Control for LED Power, Green=1, Red=2 ")]
        public TamReadonlyRegister<LedColor> LedSystem => TryGetNode("LedSystem", out IRegisterComponent result) ? result as TamReadonlyRegister<LedColor> : null;
        /// <summary>The sto state</summary>
        [Browsable(false)]
        [Description("The sto state")]
        public TamReadonlyRegister<int> StoState => TryGetNode("StoState", out IRegisterComponent result) ? result as TamReadonlyRegister<int> : null;
        /// <summary>The controller topology command to the fast task</summary>
        [Browsable(false)]
        [Description("The controller topology command to the fast task")]
        public TamReadonlyRegister<int> ControllerTopologyFast => TryGetNode("ControllerTopologyFast", out IRegisterComponent result) ? result as TamReadonlyRegister<int> : null;
        /// <summary>The number of remaining feature tags</summary>
        [Browsable(false)]
        [Description("The number of remaining feature tags")]
        public TamReadonlyRegister<int> RemainingFeatureTags => TryGetNode("RemainingFeatureTags", out IRegisterComponent result) ? result as TamReadonlyRegister<int> : null;
        /// <summary>Any drive error pending</summary>
        [Browsable(false)]
        [Description("Any drive error pending")]
        public TamReadonlyRegister<DeviceErrorIdentification> PendingFault => TryGetNode("PendingFault", out IRegisterComponent result) ? result as TamReadonlyRegister<DeviceErrorIdentification> : null;
        /// <summary>Any drive warning pending</summary>
        [Browsable(false)]
        [Description("Any drive warning pending")]
        public TamReadonlyRegister<DeviceErrorIdentification> PendingWarning => TryGetNode("PendingWarning", out IRegisterComponent result) ? result as TamReadonlyRegister<DeviceErrorIdentification> : null;
        /// <summary>This shows the time between 10kHz calls minus 100us</summary>
        [Browsable(false)]
        [Description("This shows the time between 10kHz calls minus 100us [μs]")]
        public TamReadonlyRegister<float> Jitter10kHz => TryGetNode("Jitter10kHz", out IRegisterComponent result) ? result as TamReadonlyRegister<float> : null;
        /// <summary>This shows the maximum jitter since last resetDiagnosticCounters action</summary>
        [Browsable(false)]
        [Description("This shows the maximum jitter since last resetDiagnosticCounters action [μs]")]
        public TamReadonlyRegister<float> Jitter10kHzMax => TryGetNode("Jitter10kHzMax", out IRegisterComponent result) ? result as TamReadonlyRegister<float> : null;
        /// <summary>The mode of the functional safety 0or1=noLicense, 2=licenseButNotActive, 3=active</summary>
        [Browsable(false)]
        [Description("The mode of the functional safety 0or1=noLicense, 2=licenseButNotActive, 3=active")]
        public TamReadonlyRegister<int> FunctionalSafetyMode => TryGetNode("FunctionalSafetyMode", out IRegisterComponent result) ? result as TamReadonlyRegister<int> : null;
        /// <inheritdoc/>
        public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;
        /// <inheritdoc/>
        public override bool IsCommittable => this != shadow;
    }
}

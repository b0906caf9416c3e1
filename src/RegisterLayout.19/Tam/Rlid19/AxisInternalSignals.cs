#pragma warning disable C0301 // Line is too long
#pragma warning disable C0111 // Missing XML summary
#pragma warning disable C1669 // Summarize what is special about this member
#pragma warning disable C1900
#pragma warning disable C1903 // Add a summary element to this documentation comment
#pragma warning disable C1904 // The 'value' node of this documentation comment is not closed with a '/value'.
#pragma warning disable C1905 // This documentation comment contains invalid '<value>' tag content. Only unit suffix abbreviations and the concat operator are allowed within <value></value>
#pragma warning disable SA1600 // Elements must be documented

namespace Melbenex.Tam.Rlid19 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    using Melbenex.Tam;
    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;

    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class AxisInternalSignals : RegisterComposite {
        AxisInternalSignals shadow;

        private AxisInternalSignals(RegisterComposite parent, AxisInternalSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
            IsRecord = true;
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            var reg00002 = AddTamReadonlyRegister(needsShadow ? shadow.Signal0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signal0", "1", "Signals0");
            if (reg00002 != null) {
                reg00002.Converter = new HexRegisterValueConverter(reg00002);
            }
            var reg00003 = AddTamReadonlyRegister(needsShadow ? shadow.Signal1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signal1", "1", "Signals1");
            if (reg00003 != null) {
                reg00003.Converter = new HexRegisterValueConverter(reg00003);
            }
            var reg00004 = AddTamReadonlyRegister(needsShadow ? shadow.Signal2 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signal2", "1", "Signals2");
            if (reg00004 != null) {
                reg00004.Converter = new HexRegisterValueConverter(reg00004);
            }
            var reg00005 = AddTamReadonlyRegister(needsShadow ? shadow.Signal3 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signal3", "1", "Signals3");
            if (reg00005 != null) {
                reg00005.Converter = new HexRegisterValueConverter(reg00005);
            }
            var reg00009 = AddTamReadonlyRegister(needsShadow ? shadow.Signal4 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signal4", "1", "Signals4");
            var reg00010 = AddTamReadonlyRegister(needsShadow ? shadow.Signal5 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signal5", "1", "Signals5");
            var reg00011 = AddTamReadonlyRegister(needsShadow ? shadow.Signal6 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signal6", "1", "Signals6");
            var reg00012 = AddTamReadonlyRegister(needsShadow ? shadow.Signal7 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signal7", "1", "Signals7");
            var reg00014 = AddTamReadonlyRegister(needsShadow ? shadow.Pad1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Pad1", "1", "pad");
            var reg00015 = AddTamReadonlyRegister(needsShadow ? shadow.Pad2 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Pad2", "1", "pad");
            var reg00016 = AddTamReadonlyRegister(needsShadow ? shadow.OptionProgress : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "OptionProgress", "1", "the status of the option module boot");
            var reg00017 = AddTamReadonlyRegister(needsShadow ? shadow.LastDumpEvent : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LastDumpEvent", "1", "The last dump file event created on this axis. Zero means, there was no dump file yet");
            var reg00019 = AddTamReadonlyRegister(needsShadow ? shadow.StateChanged : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "StateChanged", "-", "The axis state changed");
            var reg00020 = AddTamReadonlyRegister(needsShadow ? shadow.SafeStopActive : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SafeStopActive", "-", "The safety module is commanding a safe stop");
            var reg00021 = AddTamReadonlyRegister(needsShadow ? shadow.Tracking : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Tracking", "-", "The axis is in tracking mode");
            var reg00022 = AddTamReadonlyRegister(needsShadow ? shadow.PhasingFinished : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PhasingFinished", "-", "The position controller phasing finished");
            var reg00023 = AddTamReadonlyRegister(needsShadow ? shadow.AxisEvent : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AxisEvent", "-", "The event between the master statemachine and the axis statemachine");
            var reg00024 = AddTamReadonlyRegister(needsShadow ? shadow.MasterState : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "MasterState", "-", "The safety module is commanding a safe stop");
            var reg00025 = AddTamReadonlyRegister(needsShadow ? shadow.CommitState : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CommitState", "-", "The state of the commit process");
            var reg00026 = AddTamReadonlyRegister(needsShadow ? shadow.OptionState : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "OptionState", "-", "The state of the asy option module statemachine");
        }
        internal static AxisInternalSignals CreateAxisInternalSignals(RegisterComposite parent, AxisInternalSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new AxisInternalSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new AxisInternalSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        /// <summary>Signals0 [1]</summary>
        [Browsable(false)]
        [Description("Signals0 [1]")]
        public TamReadonlyRegister<int> Signal0 {
            get {
                TryGetNode("Signal0", out var node);
                return node as TamReadonlyRegister<int>;
            }
        }

        /// <summary>Signals1 [1]</summary>
        [Browsable(false)]
        [Description("Signals1 [1]")]
        public TamReadonlyRegister<int> Signal1 {
            get {
                TryGetNode("Signal1", out var node);
                return node as TamReadonlyRegister<int>;
            }
        }

        /// <summary>Signals2 [1]</summary>
        [Browsable(false)]
        [Description("Signals2 [1]")]
        public TamReadonlyRegister<int> Signal2 {
            get {
                TryGetNode("Signal2", out var node);
                return node as TamReadonlyRegister<int>;
            }
        }

        /// <summary>Signals3 [1]</summary>
        [Browsable(false)]
        [Description("Signals3 [1]")]
        public TamReadonlyRegister<int> Signal3 {
            get {
                TryGetNode("Signal3", out var node);
                return node as TamReadonlyRegister<int>;
            }
        }

        /// <summary>Signals4 [1]</summary>
        [Browsable(false)]
        [Description("Signals4 [1]")]
        public TamReadonlyRegister<float> Signal4 {
            get {
                TryGetNode("Signal4", out var node);
                return node as TamReadonlyRegister<float>;
            }
        }

        /// <summary>Signals5 [1]</summary>
        [Browsable(false)]
        [Description("Signals5 [1]")]
        public TamReadonlyRegister<float> Signal5 {
            get {
                TryGetNode("Signal5", out var node);
                return node as TamReadonlyRegister<float>;
            }
        }

        /// <summary>Signals6 [1]</summary>
        [Browsable(false)]
        [Description("Signals6 [1]")]
        public TamReadonlyRegister<float> Signal6 {
            get {
                TryGetNode("Signal6", out var node);
                return node as TamReadonlyRegister<float>;
            }
        }

        /// <summary>Signals7 [1]</summary>
        [Browsable(false)]
        [Description("Signals7 [1]")]
        public TamReadonlyRegister<float> Signal7 {
            get {
                TryGetNode("Signal7", out var node);
                return node as TamReadonlyRegister<float>;
            }
        }

        /// <summary>pad [1]</summary>
        [Browsable(false)]
        [Description("pad [1]")]
        public TamReadonlyRegister<float> Pad1 {
            get {
                TryGetNode("Pad1", out var node);
                return node as TamReadonlyRegister<float>;
            }
        }

        /// <summary>pad [1]</summary>
        [Browsable(false)]
        [Description("pad [1]")]
        public TamReadonlyRegister<int> Pad2 {
            get {
                TryGetNode("Pad2", out var node);
                return node as TamReadonlyRegister<int>;
            }
        }

        /// <summary>the status of the option module boot [1]</summary>
        [Browsable(false)]
        [Description("the status of the option module boot [1]")]
        public TamReadonlyRegister<int> OptionProgress {
            get {
                TryGetNode("OptionProgress", out var node);
                return node as TamReadonlyRegister<int>;
            }
        }

        /// <summary>The last dump file event created on this axis. Zero means, there was no dump file yet [1]</summary>
        [Browsable(false)]
        [Description("The last dump file event created on this axis. Zero means, there was no dump file yet [1]")]
        public TamReadonlyRegister<int> LastDumpEvent {
            get {
                TryGetNode("LastDumpEvent", out var node);
                return node as TamReadonlyRegister<int>;
            }
        }

        /// <summary>The axis state changed</summary>
        [Browsable(false)]
        [Description("The axis state changed")]
        public TamReadonlyRegister<bool> StateChanged {
            get {
                TryGetNode("StateChanged", out var node);
                return node as TamReadonlyRegister<bool>;
            }
        }

        /// <summary>The safety module is commanding a safe stop</summary>
        [Browsable(false)]
        [Description("The safety module is commanding a safe stop")]
        public TamReadonlyRegister<bool> SafeStopActive {
            get {
                TryGetNode("SafeStopActive", out var node);
                return node as TamReadonlyRegister<bool>;
            }
        }

        /// <summary>The axis is in tracking mode</summary>
        [Browsable(false)]
        [Description("The axis is in tracking mode")]
        public TamReadonlyRegister<bool> Tracking {
            get {
                TryGetNode("Tracking", out var node);
                return node as TamReadonlyRegister<bool>;
            }
        }

        /// <summary>The position controller phasing finished</summary>
        [Browsable(false)]
        [Description("The position controller phasing finished")]
        public TamReadonlyRegister<bool> PhasingFinished {
            get {
                TryGetNode("PhasingFinished", out var node);
                return node as TamReadonlyRegister<bool>;
            }
        }

        /// <summary>The event between the master statemachine and the axis statemachine</summary>
        [Browsable(false)]
        [Description("The event between the master statemachine and the axis statemachine")]
        public TamReadonlyRegister<AxisEvent> AxisEvent {
            get {
                TryGetNode("AxisEvent", out var node);
                return node as TamReadonlyRegister<AxisEvent>;
            }
        }

        /// <summary>The safety module is commanding a safe stop</summary>
        [Browsable(false)]
        [Description("The safety module is commanding a safe stop")]
        public TamReadonlyRegister<MasterState> MasterState {
            get {
                TryGetNode("MasterState", out var node);
                return node as TamReadonlyRegister<MasterState>;
            }
        }

        /// <summary>The state of the commit process</summary>
        [Browsable(false)]
        [Description("The state of the commit process")]
        public TamReadonlyRegister<int> CommitState {
            get {
                TryGetNode("CommitState", out var node);
                return node as TamReadonlyRegister<int>;
            }
        }

        /// <summary>The state of the asy option module statemachine</summary>
        [Browsable(false)]
        [Description("The state of the asy option module statemachine")]
        public TamReadonlyRegister<int> OptionState {
            get {
                TryGetNode("OptionState", out var node);
                return node as TamReadonlyRegister<int>;
            }
        }

        /// <inheritdoc/>
        public override uint ShadowOffset {
            get {
                IRegisterComponent s = shadow;
                return s.Offset;
            }
        }

        /// <inheritdoc/>
        public override bool IsCommittable => this != shadow;
    }
}

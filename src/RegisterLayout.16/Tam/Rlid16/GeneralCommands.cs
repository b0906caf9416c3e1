using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid16
{
    /// <summary>
    /// General commands shared by both axis. 
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class GeneralCommands : RegisterComposite
    {
        // Shadowing of another instance of GeneralCommands.
        private GeneralCommands shadow;

        private GeneralCommands(RegisterComposite parent, GeneralCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            bool needsClone = shadow != null;
            this.shadow = needsClone ? shadow : this;

            var CommitParameter = AddTamRegister(needsClone?shadow.CommitParameter:null, needsClone, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "CommitParameter", "-", "Commit prepared parameters and calc internal parameters (commitGroup=General)", new RegisterTagAttribute("CommitSwitch", "General"));
            var OutputBits = AddTamRegister<int>(needsClone?shadow.OutputBits:null, needsClone, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "OutputBits", "-", "Control for digital output bits [b7:b0]");
            if (OutputBits != null) {
                OutputBits.Converter = new HexRegisterValueConverter(OutputBits);
            }
            var LedStatusGreen = AddTamReadonlyRegister(needsClone?shadow.LedStatusGreen:null, needsClone, access & RegisterAccess.Read, EditorBrowsableState.Always, "LedStatusGreen", "-", "Control for LED StatusGreen");
            var LedPowerRed = AddTamReadonlyRegister(needsClone?shadow.LedPowerRed:null, needsClone, access & RegisterAccess.Read, EditorBrowsableState.Always, "LedPowerRed", "-", "Control for LED StatusRed");
            var ExternalError = AddTamRegister(needsClone?shadow.ExternalError:null, needsClone, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ExternalError", "-", "input for external error", new RegisterTagAttribute("InternalTags.ExternalError", null));
            var PulseTrainCyclicOutputValue1 = AddTamRegister(needsClone?shadow.PulseTrainCyclicOutputValue1:null, needsClone, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PulseTrainCyclicOutputValue1", "-", "The cyclic output value 1 to transfer to the pulse train device", new RegisterTagAttribute("PulseTrainPositionOrVelocity", null));
            var PulseTrainCyclicOutputValue2 = AddTamRegister(needsClone?shadow.PulseTrainCyclicOutputValue2:null, needsClone, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PulseTrainCyclicOutputValue2", "-", "The cyclic output value 2 to transfer to the pulse train device");
            var AnalogOutput1 = AddTamRegister(needsClone?shadow.AnalogOutput1:null, needsClone, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AnalogOutput1", "V", "The cyclic analog output value 1");
            var AnalogOutput2 = AddTamRegister(needsClone?shadow.AnalogOutput2:null, needsClone, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AnalogOutput2", "V", "The cyclic analog output value 2");
            var AnalogOutput3 = AddTamRegister(needsClone?shadow.AnalogOutput3:null, needsClone, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AnalogOutput3", "V", "The cyclic analog output value 3");
            var AnalogOutput4 = AddTamRegister(needsClone?shadow.AnalogOutput4:null, needsClone, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AnalogOutput4", "V", "The cyclic analog output value 4");
            var Internals = GeneralInternalCommands.CreateGeneralInternalCommands(this, needsClone?shadow.Internals:null, needsClone, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Internals", "-", "General internal commands");
            AddComponent(Internals);

        }

        internal static GeneralCommands CreateGeneralCommands(RegisterComposite parent, GeneralCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow == null && needsShadow) {
                shadow = new GeneralCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new GeneralCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }


        ///<summary>Commit prepared parameters and calc internal parameters (commitGroup=General)</summary>
        [Browsable(false)]
        [Description("Commit prepared parameters and calc internal parameters (commitGroup=General)")]
        public TamRegister<bool> CommitParameter => this[0] as TamRegister<bool>;
        ///<summary>Control for digital output bits [b7:b0]</summary>
        [Browsable(false)]
        [Description("Control for digital output bits [b7:b0]")]
        public TamRegister<int> OutputBits => this[1] as TamRegister<int>;
        ///<summary>Control for LED StatusGreen</summary>
        [Browsable(false)]
        [Description("Control for LED StatusGreen")]
        public TamReadonlyRegister<bool> LedStatusGreen => this[2] as TamReadonlyRegister<bool>;
        ///<summary>Control for LED StatusRed</summary>
        [Browsable(false)]
        [Description("Control for LED StatusRed")]
        public TamReadonlyRegister<bool> LedPowerRed => this[3] as TamReadonlyRegister<bool>;
        ///<summary>input for external error</summary>
        [Browsable(false)]
        [Description("input for external error")]
        public TamRegister<bool> ExternalError => this[4] as TamRegister<bool>;
        ///<summary>The cyclic output value 1 to transfer to the pulse train device</summary>
        [Browsable(false)]
        [Description("The cyclic output value 1 to transfer to the pulse train device")]
        public TamRegister<float> PulseTrainCyclicOutputValue1 => this[5] as TamRegister<float>;
        ///<summary>The cyclic output value 2 to transfer to the pulse train device</summary>
        [Browsable(false)]
        [Description("The cyclic output value 2 to transfer to the pulse train device")]
        public TamRegister<float> PulseTrainCyclicOutputValue2 => this[6] as TamRegister<float>;
        ///<summary>The cyclic analog output value 1 [V]</summary>
        [Browsable(false)]
        [Description("The cyclic analog output value 1 [V]")]
        public TamRegister<float> AnalogOutput1 => this[7] as TamRegister<float>;
        ///<summary>The cyclic analog output value 2 [V]</summary>
        [Browsable(false)]
        [Description("The cyclic analog output value 2 [V]")]
        public TamRegister<float> AnalogOutput2 => this[8] as TamRegister<float>;
        ///<summary>The cyclic analog output value 3 [V]</summary>
        [Browsable(false)]
        [Description("The cyclic analog output value 3 [V]")]
        public TamRegister<float> AnalogOutput3 => this[9] as TamRegister<float>;
        ///<summary>The cyclic analog output value 4 [V]</summary>
        [Browsable(false)]
        [Description("The cyclic analog output value 4 [V]")]
        public TamRegister<float> AnalogOutput4 => this[10] as TamRegister<float>;
        ///<summary>General internal commands</summary>
        [Browsable(false)]
        [Description("General internal commands")]
        public GeneralInternalCommands Internals => this[11] as GeneralInternalCommands;

        /// <summary>
        /// Delivers offset of shadow copy.
        /// </summary>
        public override uint ShadowOffset => shadow.Offset;

        /// <summary>
        /// Indicates that commit is allowed on this registers.
        /// </summary>
        public override bool IsCommittable => this != shadow;
    }
}

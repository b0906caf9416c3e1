using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid16
{
    /// <summary>
    /// Register layout for RLID 16 on axis level. 
    /// </summary>
    /// <remarks>
    /// Register layout for RLID 16 on axis level. 
    /// 
    /// NOTICE
    /// Use <see cref="Melbenex.Tam.Registers.TamDeviceExtensions.GetRegisters&lt;RegisterLayout&gt;(Melbenex.Tam.ITamDevice, Melbenex.Tam.Registers.TamAddressTag, Melbenex.Tam.Registers.TamAddressRelation)">this extension method</see> with the layout component to retrieve the axis level.
    /// </remarks>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class Axis : RegisterComposite
    {
        // Shadowing of another instance of Axis.
        private Axis shadow;

        private Axis(RegisterComposite parent, Axis shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            bool needsClone = shadow != null;
            this.shadow = needsClone ? shadow : this;

            var Parameters = AxisParameters.CreateAxisParameters(this, needsClone?shadow.Parameters:null, true, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Parameters", "-", "Input parameters for blocks");
            AddComponent(Parameters);
            var Commands = AxisCommands.CreateAxisCommands(this, needsClone?shadow.Commands:null, needsClone, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Commands", "-", "Input commands for blocks");
            AddComponent(Commands);
            var Signals = AxisSignals.CreateAxisSignals(this, needsClone?shadow.Signals:null, needsClone, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Signals", "-", "Output signals of blocks");
            AddComponent(Signals);

        }

        internal static Axis CreateAxis(RegisterComposite parent, Axis shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow == null && needsShadow) {
                shadow = new Axis(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new Axis(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }


        ///<summary>Input parameters for blocks</summary>
        [Browsable(false)]
        [Description("Input parameters for blocks")]
        public AxisParameters Parameters => this[0] as AxisParameters;
        ///<summary>Input commands for blocks</summary>
        [Browsable(false)]
        [Description("Input commands for blocks")]
        public AxisCommands Commands => this[1] as AxisCommands;
        ///<summary>Output signals of blocks</summary>
        [Browsable(false)]
        [Description("Output signals of blocks")]
        public AxisSignals Signals => this[2] as AxisSignals;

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

namespace Melbenex.Tam.Rlid19
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tam;
    using Melbenex.Tam.Registers;

    /// <summary>
    /// Encapsulates a register component with register layout "Axis" to work on signals.
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class Axis : RegisterComposite
    {
        private Axis shadow;
        
        #region Construction

        private Axis(RegisterComposite parent, Axis shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            this.IsAxisSpecific = true;

            bool needsShadow = !(shadow is null);
            this.shadow = needsShadow ? shadow : this;
    
            {
                 var component = Information.CreateInformation(this, needsShadow ? shadow.Information : null, needsShadow, ComponentOffset, access & (RegisterAccess.ReadWrite | RegisterAccess.Persistent), EditorBrowsableState.Always, "Information", "-", "Information not used for calculation");
                 AddComponent(component);
            }
            {
                 var component = AxisParameters.CreateAxisParameters(this, needsShadow ? shadow.Parameters : null, needsShadow, ComponentOffset, access & (RegisterAccess.ReadWrite | RegisterAccess.Persistent), EditorBrowsableState.Always, "Parameters", "-", "Input parameters for blocks");
                 AddComponent(component);
            }
            {
                 var component = AxisCommands.CreateAxisCommands(this, needsShadow ? shadow.Commands : null, needsShadow, ComponentOffset, access & (RegisterAccess.ReadWrite | RegisterAccess.Persistent), EditorBrowsableState.Always, "Commands", "-", "Input commands for blocks");
                 AddComponent(component);
            }
            {
                 var component = AxisSignals.CreateAxisSignals(this, needsShadow ? shadow.Signals : null, needsShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signals", "-", "Output signals of blocks");
                 AddComponent(component);
            }
        }

        internal static Axis CreateAxis(RegisterComposite parent, Axis shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow is null & needsShadow) {
                shadow = new Axis(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }

            return new Axis(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        #endregion
        
        /// <summary>
        /// Information not used for calculation
        /// </summary>
        [Browsable(false)]
        [Description("Information not used for calculation")]
        public Information Information
        {
            get
            {
                TryGetNode("Information", out var result);
                return result as Information;
            }

        }
    
        /// <summary>
        /// Input parameters for blocks
        /// </summary>
        [Browsable(false)]
        [Description("Input parameters for blocks")]
        public AxisParameters Parameters
        {
            get
            {
                TryGetNode("Parameters", out var result);
                return result as AxisParameters;
            }

        }
    
        /// <summary>
        /// Input commands for blocks
        /// </summary>
        [Browsable(false)]
        [Description("Input commands for blocks")]
        public AxisCommands Commands
        {
            get
            {
                TryGetNode("Commands", out var result);
                return result as AxisCommands;
            }

        }
    
        /// <summary>
        /// Output signals of blocks
        /// </summary>
        [Browsable(false)]
        [Description("Output signals of blocks")]
        public AxisSignals Signals
        {
            get
            {
                TryGetNode("Signals", out var result);
                return result as AxisSignals;
            }

        }
        
        /// <summary>
        /// Gets the offset to the shadow variant of this object.
        /// </summary>
        public override uint ShadowOffset
        {
            get
            {
                var component = shadow as IRegisterComponent;
                return component.Offset;
            }
        }
        
         /// <summary>
        /// Returns <see langword="true"/> if the variant of this object can be committed.
        /// </summary>
        public override bool IsCommittable
        {
            get
            {
               return !ReferenceEquals(this, shadow);
            }
        }
    }
}

namespace Melbenex.Tam.Rlid19
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tam;
    using Melbenex.Tam.Registers;

    /// <summary>
    /// Encapsulates a register component with register layout "Gantry" to work on signals.
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class Gantry : RegisterComposite
    {
        private Gantry shadow;
        
        #region Construction

        private Gantry(RegisterComposite parent, Gantry shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            bool needsShadow = !(shadow is null);
            this.shadow = needsShadow ? shadow : this;
    
            {
                 var component = GantryParameters.CreateGantryParameters(this, needsShadow ? shadow.Parameters : null, needsShadow, ComponentOffset, access & (RegisterAccess.ReadWrite | RegisterAccess.Persistent), EditorBrowsableState.Always, "Parameters", "-", "Gantry parameters");
                 AddComponent(component);
            }
            {
                 var component = GantrySignals.CreateGantrySignals(this, needsShadow ? shadow.Signals : null, needsShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signals", "-", "gantry signals");
                 AddComponent(component);
            }
        }

        internal static Gantry CreateGantry(RegisterComposite parent, Gantry shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow is null & needsShadow) {
                shadow = new Gantry(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }

            return new Gantry(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        #endregion
        
        /// <summary>
        /// Gantry parameters
        /// </summary>
        [Browsable(false)]
        [Description("Gantry parameters")]
        public GantryParameters Parameters
        {
            get
            {
                TryGetNode("Parameters", out var result);
                return result as GantryParameters;
            }

        }
    
        /// <summary>
        /// gantry signals
        /// </summary>
        [Browsable(false)]
        [Description("gantry signals")]
        public GantrySignals Signals
        {
            get
            {
                TryGetNode("Signals", out var result);
                return result as GantrySignals;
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

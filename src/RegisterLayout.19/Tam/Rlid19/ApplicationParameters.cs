namespace Melbenex.Tam.Rlid19
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tam;
    using Melbenex.Tam.Registers;

    /// <summary>
    /// Encapsulates a register component with register layout "ApplicationParameters" to work on signals.
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class ApplicationParameters : RegisterComposite
    {
        private ApplicationParameters shadow;
        
        #region Construction

        private ApplicationParameters(RegisterComposite parent, ApplicationParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            bool needsShadow = !(shadow is null);
            this.shadow = needsShadow ? shadow : this;
    
            {
                var component = AddTamArray<double>(needsShadow ? shadow.Doubles : null, needsShadow, 8, access & (RegisterAccess.ReadWrite | RegisterAccess.Persistent), EditorBrowsableState.Always, "Doubles", "-", "Application specific double precision floating point parameters");
            }
            {
                var component = AddTamArray<float>(needsShadow ? shadow.Floats : null, needsShadow, 256, access & (RegisterAccess.ReadWrite | RegisterAccess.Persistent), EditorBrowsableState.Always, "Floats", "-", "Application specific single precision floating point parameters");
            }
            {
                var component = AddTamArray<int>(needsShadow ? shadow.Integers : null, needsShadow, 16, access & (RegisterAccess.ReadWrite | RegisterAccess.Persistent), EditorBrowsableState.Always, "Integers", "-", "Application specific integer parameters");
                    if (!(component is null)) {
                        component.ElementConverterFactory = element => new UniversalRegisterValueConverter(element);
                    }
            }
            {
                var component = AddTamArray<bool>(needsShadow ? shadow.Booleans : null, needsShadow, 8, access & (RegisterAccess.ReadWrite | RegisterAccess.Persistent), EditorBrowsableState.Always, "Booleans", "-", "Application specific boolean parameters");
            }
        }

        internal static ApplicationParameters CreateApplicationParameters(RegisterComposite parent, ApplicationParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow is null & needsShadow) {
                shadow = new ApplicationParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }

            return new ApplicationParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        #endregion
        
        /// <summary>
        /// Application specific double precision floating point parameters
        /// </summary>
        [Browsable(false)]
        [Description("Application specific double precision floating point parameters")]
        public TamArray<double> Doubles
        {
            get
            {
                TryGetNode("Doubles", out var result);
                return result as TamArray<double>;
            }

        }
    
        /// <summary>
        /// Application specific single precision floating point parameters
        /// </summary>
        [Browsable(false)]
        [Description("Application specific single precision floating point parameters")]
        public TamArray<float> Floats
        {
            get
            {
                TryGetNode("Floats", out var result);
                return result as TamArray<float>;
            }

        }
    
        /// <summary>
        /// Application specific integer parameters
        /// </summary>
        [Browsable(false)]
        [Description("Application specific integer parameters")]
        public TamArray<int> Integers
        {
            get
            {
                TryGetNode("Integers", out var result);
                return result as TamArray<int>;
            }

        }
    
        /// <summary>
        /// Application specific boolean parameters
        /// </summary>
        [Browsable(false)]
        [Description("Application specific boolean parameters")]
        public TamArray<bool> Booleans
        {
            get
            {
                TryGetNode("Booleans", out var result);
                return result as TamArray<bool>;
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

namespace Melbenex.Tam.Rlid19
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tam;
    using Melbenex.Tam.Registers;

    /// <summary>
    /// Encapsulates a register component with register layout "ApplicationVariables" to work on signals.
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class ApplicationVariables : RegisterComposite
    {
        private ApplicationVariables shadow;
        
        #region Construction

        private ApplicationVariables(RegisterComposite parent, ApplicationVariables shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            bool needsShadow = !(shadow is null);
            this.shadow = needsShadow ? shadow : this;
    
            {
                var component = AddTamArray<double>(needsShadow ? shadow.Doubles : null, needsShadow, 8, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Doubles", "-", "Application specific double precision floating point variables", new RegisterTagAttribute("Tama.TamaDoubleVariable", null, RegisterTagInheritance.Inherit));
            }
            {
                var component = AddTamArray<float>(needsShadow ? shadow.Floats : null, needsShadow, 32, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Floats", "-", "Application specific single precision floating point variables", new RegisterTagAttribute("Tama.TamaVariable", null, RegisterTagInheritance.Inherit));
            }
            {
                var component = AddTamArray<int>(needsShadow ? shadow.Integers : null, needsShadow, 32, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Integers", "-", "Application specific integer variables", new RegisterTagAttribute("Tama.TamaIntVariable", null, RegisterTagInheritance.Inherit));
                    if (!(component is null)) {
                        component.ElementConverterFactory = element => new UniversalRegisterValueConverter(element);
                    }
            }
            {
                var component = AddTamArray<bool>(needsShadow ? shadow.Booleans : null, needsShadow, 32, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Booleans", "-", "Application specific integer variables");
            }
        }

        internal static ApplicationVariables CreateApplicationVariables(RegisterComposite parent, ApplicationVariables shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow is null & needsShadow) {
                shadow = new ApplicationVariables(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }

            return new ApplicationVariables(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        #endregion
        
        /// <summary>
        /// Application specific double precision floating point variables
        /// </summary>
        [Browsable(false)]
        [Description("Application specific double precision floating point variables")]
        public TamArray<double> Doubles
        {
            get
            {
                TryGetNode("Doubles", out var result);
                return result as TamArray<double>;
            }

        }
    
        /// <summary>
        /// Application specific single precision floating point variables
        /// </summary>
        [Browsable(false)]
        [Description("Application specific single precision floating point variables")]
        public TamArray<float> Floats
        {
            get
            {
                TryGetNode("Floats", out var result);
                return result as TamArray<float>;
            }

        }
    
        /// <summary>
        /// Application specific integer variables
        /// </summary>
        [Browsable(false)]
        [Description("Application specific integer variables")]
        public TamArray<int> Integers
        {
            get
            {
                TryGetNode("Integers", out var result);
                return result as TamArray<int>;
            }

        }
    
        /// <summary>
        /// Application specific integer variables
        /// </summary>
        [Browsable(false)]
        [Description("Application specific integer variables")]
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

namespace Melbenex.Tam.Rlid4 {
	using Melbenex.Tam.Registers;
	using System.CodeDom.Compiler;
	using System.ComponentModel;

    /// <summary>
    /// Angle search signal generator output signals
    /// </summary>
    [GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
    public sealed class AngleSearchSignalOutput : RegisterComposite {
        
        private AngleSearchSignalOutput shadow;
        
        private AngleSearchSignalOutput(
                    RegisterComposite parent, 
                    AngleSearchSignalOutput shadow, 
                    uint offset, 
                    RegisterAccess access, 
                    EditorBrowsableState browsableState, 
                    string name, 
                    string unit, 
                    string description, 
                    params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            bool useShadow = shadow != null;
            this.shadow = useShadow ? shadow : this;
            TamReadonlyRegister<float> SignalAmplitude = this.AddTamReadonlyRegister<float>(useShadow ? shadow.SignalAmplitude : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SignalAmplitude", "A", "Amplitude of gererated signal");
            TamReadonlyRegister<float> SignalAngle = this.AddTamReadonlyRegister<float>(useShadow ? shadow.SignalAngle : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SignalAngle", "rad", "Complex angle of generated signal");
        }
        
        internal static AngleSearchSignalOutput CreateAngleSearchSignalOutput(
                    RegisterComposite parent, 
                    AngleSearchSignalOutput shadow, 
                    bool needsShadow, 
                    uint offset, 
                    RegisterAccess access, 
                    EditorBrowsableState browsableState, 
                    string name, 
                    string unit, 
                    string description, 
                    params RegisterTagAttribute[] tags) {
            if ((shadow == null) 
                        && needsShadow) {
                shadow = new AngleSearchSignalOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset = (offset + shadow.SingleSize);
            }
            return new AngleSearchSignalOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        /// Amplitude of gererated signal [A]
        /// </summary>
        [Browsable(false)]
        [Description("Amplitude of gererated signal [A]")]
        public TamReadonlyRegister<float> SignalAmplitude {
            get {
                return (this[0] as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Complex angle of generated signal [rad]
        /// </summary>
        [Browsable(false)]
        [Description("Complex angle of generated signal [rad]")]
        public TamReadonlyRegister<float> SignalAngle {
            get {
                return (this[1] as TamReadonlyRegister<float>);
            }
        }

        public override uint ShadowOffset {
            get {
                return ((IRegisterComponent)this.shadow).Offset;
            }
        }
        
        public override bool IsCommittable {
            get {
                return !ReferenceEquals(this, this.shadow);
            }
        }
    }
}

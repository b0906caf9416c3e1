namespace Melbenex.Tam.Rlid19{
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
    public sealed class PositionControllerParameter : RegisterComposite {
        
        private PositionControllerParameter shadow;
        
        private PositionControllerParameter(RegisterComposite parent, PositionControllerParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            bool isShadow = (shadow != null);
            this.shadow = isShadow ? shadow : this;
            EncoderParametersArray encoders = EncoderParametersArray.CreateEncoderParametersArray(this, isShadow ? shadow.Encoders : null, isShadow, this.ComponentOffset, 2, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "Encoders", "-", "Array of position controllers");
            this.AddComponent(encoders);
            PositionControllerBranchParameterArray controllers = PositionControllerBranchParameterArray.CreatePositionControllerBranchParameterArray(this, isShadow ? shadow.Controllers : null, isShadow, this.ComponentOffset, 2, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "Controllers", "-", "Array of position controllers", new RegisterTagAttribute("AxisParameters.PositionControllerParameters", null, RegisterTagInheritance.Inherit));
            this.AddComponent(controllers);
            var positionUnitRegister = this.AddTamRegister<PositionUnitType>((isShadow ? shadow.PositionUnit : null), isShadow, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "PositionUnit", "-", "The unit of the encoder at the load side", new RegisterTagAttribute("Unit", "L"));
            var masterPositionSourceRegister = this.AddTamRegister<MasterEncoder>((isShadow ? shadow.MasterPositionSource : null), isShadow, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "MasterPositionSource", "-", "The encoder to be used by the master, see register masterPosition. The item transformation is to be for coordinate transformations");
            var feedForwardPositionRegister = this.AddTamRegister<float>((isShadow ? shadow.FeedForwardPosition : null), isShadow, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "FeedForwardPosition", "A/[L]", "Feed-forward-factor position", new RegisterTagAttribute("SubjectToGearRatio", "Inverse"));
            var feedForwardVelocityRegister = this.AddTamRegister<float>((isShadow ? shadow.FeedForwardVelocity : null), isShadow, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "FeedForwardVelocity", "A*s/[L]", "Feed-forward-factor velocity", new RegisterTagAttribute("SubjectToGearRatio", "Inverse"));
            var feedForwardAccelerationRegister = this.AddTamRegister<float>((isShadow ? shadow.FeedForwardAcceleration : null), isShadow, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "FeedForwardAcceleration", "A*s²/[L]", "Feed-forward-factor acceleration", new RegisterTagAttribute("SubjectToGearRatio", "Inverse"));
            var feedForwardCoulombCurrentRegister = this.AddTamRegister<float>((isShadow ? shadow.FeedForwardCoulombCurrent : null), isShadow, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "FeedForwardCoulombCurrent", "A", "Feed-forward-factor coulomb");
            var feedForwardCoulombVelocityRegister = this.AddTamRegister<float>((isShadow ? shadow.FeedForwardCoulombVelocity : null), isShadow, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "FeedForwardCoulombVelocity", "[L]/s", "Feed-forward coulomb velocity", new RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
            var excentricityCompensationRegister = this.AddTamRegister<bool>((isShadow ? shadow.ExcentricityCompensation : null), isShadow, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "ExcentricityCompensation", "-", "This requires option S1");
            BiquadFilter feedForwardFilter = BiquadFilter.CreateBiquadFilter(this, isShadow ? shadow.FeedForwardFilter : null, isShadow, this.ComponentOffset, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "FeedForwardFilter", "-", "The biquad filter in the feedForward path");
            this.AddComponent(feedForwardFilter);
            var outputLimitRegister = this.AddTamRegister<float>((isShadow ? shadow.OutputLimit : null), isShadow, (access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent)), EditorBrowsableState.Always, "OutputLimit", "A", "Limitation of the position controller output", new RegisterTagAttribute("AxisParameters.PositionControllerOutputLimit", null));
            var padRegister = this.AddTamRegister<int>((isShadow ? shadow.Pad : null), isShadow, (access & 0), EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct dividable by 8");
        }
        
        internal static PositionControllerParameter CreatePositionControllerParameter(
                    RegisterComposite parent, PositionControllerParameter shadow, bool needsShadow, uint offset, 
                    RegisterAccess access, EditorBrowsableState browsableState, 
                    string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (((shadow == null) 
                        && needsShadow)) {
                shadow = new PositionControllerParameter(parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new PositionControllerParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        /// Array of position controllers
        /// </summary>
        [Browsable(false)]
        [Description("Array of position controllers")]
        public EncoderParametersArray Encoders {
            get {
                _ = this.TryGetNode("Encoders", out IRegisterComponent node);
                return (node as EncoderParametersArray);
            }
        }
        
        /// <summary>
        /// Array of position controllers
        /// </summary>
        [Browsable(false)]
        [Description("Array of position controllers")]
        public PositionControllerBranchParameterArray Controllers {
            get {
                _ = this.TryGetNode("Controllers", out IRegisterComponent node);
                return (node as PositionControllerBranchParameterArray);
            }
        }
        
        /// <summary>
        /// The unit of the encoder at the load side
        /// </summary>
        [Browsable(false)]
        [Description("The unit of the encoder at the load side")]
        public TamRegister<PositionUnitType> PositionUnit {
            get {
                _ = this.TryGetNode("PositionUnit", out IRegisterComponent node);
                return (node as TamRegister<PositionUnitType>);
            }
        }
        
        /// <summary>
        /// The encoder to be used by the master, see register masterPosition. The item transformation is to be for coordinate transformations
        /// </summary>
        [Browsable(false)]
        [Description("The encoder to be used by the master, see register masterPosition. The item transformation is to be for coordinate transformations")]
        public TamRegister<MasterEncoder> MasterPositionSource {
            get {
                _ = this.TryGetNode("MasterPositionSource", out IRegisterComponent node);
                return (node as TamRegister<MasterEncoder>);
            }
        }
        
        /// <summary>
        /// Feed-forward-factor position [A/[L]]
        /// </summary>
        [Browsable(false)]
        [Description("Feed-forward-factor position [A/[L]]")]
        public TamRegister<float> FeedForwardPosition {
            get {
                _ = this.TryGetNode("FeedForwardPosition", out IRegisterComponent node);
                return (node as TamRegister<float>);
            }
        }
        
        /// <summary>
        /// Feed-forward-factor velocity [A*s/[L]]
        /// </summary>
        [Browsable(false)]
        [Description("Feed-forward-factor velocity [A*s/[L]]")]
        public TamRegister<float> FeedForwardVelocity {
            get {
                _ = this.TryGetNode("FeedForwardVelocity", out IRegisterComponent node);
                return (node as TamRegister<float>);
            }
        }
        
        /// <summary>
        /// Feed-forward-factor acceleration [A*s²/[L]]
        /// </summary>
        [Browsable(false)]
        [Description("Feed-forward-factor acceleration [A*s²/[L]]")]
        public TamRegister<float> FeedForwardAcceleration {
            get {
                _ = this.TryGetNode("FeedForwardAcceleration", out IRegisterComponent node);
                return (node as TamRegister<float>);
            }
        }
        
        /// <summary>
        /// Feed-forward-factor coulomb [A]
        /// </summary>
        [Browsable(false)]
        [Description("Feed-forward-factor coulomb [A]")]
        public TamRegister<float> FeedForwardCoulombCurrent {
            get {
                _ = this.TryGetNode("FeedForwardCoulombCurrent", out IRegisterComponent node);
                return (node as TamRegister<float>);
            }
        }
        
        /// <summary>
        /// Feed-forward coulomb velocity [[L]/s]
        /// </summary>
        [Browsable(false)]
        [Description("Feed-forward coulomb velocity [[L]/s]")]
        public TamRegister<float> FeedForwardCoulombVelocity {
            get {
                _ = this.TryGetNode("FeedForwardCoulombVelocity", out IRegisterComponent node);
                return (node as TamRegister<float>);
            }
        }
        
        /// <summary>
        /// This requires option S1
        /// </summary>
        [Browsable(false)]
        [Description("This requires option S1")]
        public TamRegister<bool> ExcentricityCompensation {
            get {
                _ = this.TryGetNode("ExcentricityCompensation", out IRegisterComponent node);
                return (node as TamRegister<bool>);
            }
        }
        
        /// <summary>
        /// The biquad filter in the feedForward path
        /// </summary>
        [Browsable(false)]
        [Description("The biquad filter in the feedForward path")]
        public BiquadFilter FeedForwardFilter {
            get {
                _ = this.TryGetNode("FeedForwardFilter", out IRegisterComponent node);
                return (node as BiquadFilter);
            }
        }
        
        /// <summary>
        /// Limitation of the position controller output [A]
        /// </summary>
        [Browsable(false)]
        [Description("Limitation of the position controller output [A]")]
        public TamRegister<float> OutputLimit {
            get {
                _ = this.TryGetNode("OutputLimit", out IRegisterComponent node);
                return (node as TamRegister<float>);
            }
        }
        
        /// <summary>
        /// Make the enclosing struct dividable by 8
        /// </summary>
        private TamRegister<int> Pad {
            get {
                _ = this.TryGetNode("Pad", out IRegisterComponent node);
                return (node as TamRegister<int>);
            }
        }
        
        public override uint ShadowOffset {
            get {
                IRegisterComponent shadow = this.shadow;
                return shadow.Offset;
            }
        }
        
        public override bool IsCommittable {
            get {
                return (this != this.shadow);
            }
        }
    }
}

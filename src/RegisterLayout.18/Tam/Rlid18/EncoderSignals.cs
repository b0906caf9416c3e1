namespace Melbenex.Tam.Rlid18 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam.Registers;
    
    
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class EncoderSignals : RegisterComposite {
        
        private EncoderSignals shadow;
        
        private EncoderSignals(RegisterComposite parent, EncoderSignals @shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            bool needsShadow = @shadow != null;
            this.shadow = needsShadow ? @shadow : this;
            TamReadonlyRegister<double> registerActualPosition = base.AddTamReadonlyRegister<double>(needsShadow ? @shadow.ActualPosition : default, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "ActualPosition", "u", "Actual measured position/angle", new RegisterTagAttribute[0]);
            TamReadonlyRegister<float> registerActualPositionFloat = base.AddTamReadonlyRegister<float>(needsShadow ? @shadow.ActualPositionFloat : default, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "ActualPositionFloat", "u", "Actual measured position/angle", new RegisterTagAttribute[0]);
            TamReadonlyRegister<int> registerEncoderAmplitudeState = base.AddTamReadonlyRegister<int>(needsShadow ? @shadow.EncoderAmplitudeState : default, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "EncoderAmplitudeState", "-", "State of the encoder amplitude (0=good, 1=warning, 2=error)", new RegisterTagAttribute[0]);
            TamReadonlyRegister<double> registerLatchedPosition = base.AddTamReadonlyRegister<double>(needsShadow ? @shadow.LatchedPosition : default, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "LatchedPosition", "u", "Latched position/angle at last index position", new RegisterTagAttribute[0]);
            TamReadonlyRegister<float> registerLatchedPositionFloat = base.AddTamReadonlyRegister<float>(needsShadow ? @shadow.LatchedPositionFloat : default, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "LatchedPositionFloat", "u", "Latched position/angle at last index position", new RegisterTagAttribute[0]);
            TamReadonlyRegister<bool> registerEncoderIndex = base.AddTamReadonlyRegister<bool>(needsShadow ? @shadow.EncoderIndex : default, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "EncoderIndex", "-", "State of encoder index", new RegisterTagAttribute[0]);
            TamReadonlyRegister<bool> registerEncoderIndexLatch = base.AddTamReadonlyRegister<bool>(needsShadow ? @shadow.EncoderIndexLatch : default, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "EncoderIndexLatch", "-", "State of encoder index latch", new RegisterTagAttribute[0]);
            TamRegister<int> registerPad1 = base.AddTamRegister<int>(needsShadow ? @shadow.Pad1 : default, needsShadow, (access & RegisterAccess.None), EditorBrowsableState.Always, "Pad1", "-", "Make the enclosing struct divisable by 8", new RegisterTagAttribute[0]);
            TamRegister<int> registerPad2 = base.AddTamRegister<int>(needsShadow ? @shadow.Pad2 : default, needsShadow, (access & RegisterAccess.None), EditorBrowsableState.Always, "Pad2", "-", "Make the enclosing struct divisable by 8", new RegisterTagAttribute[0]);
            TamRegister<int> registerPad3 = base.AddTamRegister<int>(needsShadow ? @shadow.Pad3 : default, needsShadow, (access & RegisterAccess.None), EditorBrowsableState.Always, "Pad3", "-", "Make the enclosing struct divisable by 8", new RegisterTagAttribute[0]);
            TamReadonlyRegister<float> registerAnalogEncoderSine = base.AddTamReadonlyRegister<float>(needsShadow ? @shadow.AnalogEncoderSine : default, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "AnalogEncoderSine", "1", "Analog encoder sine signal after compensation", new RegisterTagAttribute[] {
                        new RegisterTagAttribute("AxisSignals.AnalogEncoderSine")});
            TamReadonlyRegister<float> registerAnalogEncoderCosine = base.AddTamReadonlyRegister<float>(needsShadow ? @shadow.AnalogEncoderCosine : default, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "AnalogEncoderCosine", "1", "Analog encoder cosine signal after compensation", new RegisterTagAttribute[] {
                        new RegisterTagAttribute("AxisSignals.AnalogEncoderCosine")});
            TamReadonlyRegister<long> registerLatchedPositionCount = base.AddTamReadonlyRegister<long>(needsShadow ? @shadow.LatchedPositionCount : default, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Advanced, "LatchedPositionCount", "1", "Latched position count at last index position", new RegisterTagAttribute[0]);
            TamReadonlyRegister<long> registerActualPositionCount = base.AddTamReadonlyRegister<long>(needsShadow ? @shadow.ActualPositionCount : default, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Advanced, "ActualPositionCount", "1", "Actual measured position count", new RegisterTagAttribute[0]);
        }
        
        internal static EncoderSignals CreateEncoderSignals(RegisterComposite parent, EncoderSignals @shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (((@shadow == null) 
                        && needsShadow)) {
                @shadow = new EncoderSignals(parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
                offset = (offset + @shadow.SingleSize);
            }
            return new EncoderSignals(parent, @shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        /// Actual measured position/angle [u]
        /// </summary>
        [Browsable(false)]
        [Description("Actual measured position/angle [u]")]
        public TamReadonlyRegister<double> ActualPosition {
            get {
                IRegisterComponent component;
                TryGetNode("ActualPosition", out component);
                return (component as TamReadonlyRegister<double>);
            }
        }
        
        /// <summary>
        /// Actual measured position/angle [u]
        /// </summary>
        [Browsable(false)]
        [Description("Actual measured position/angle [u]")]
        public TamReadonlyRegister<float> ActualPositionFloat {
            get {
                IRegisterComponent component;
                TryGetNode("ActualPositionFloat", out component);
                return (component as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// State of the encoder amplitude (0=good, 1=warning, 2=error)
        /// </summary>
        [Browsable(false)]
        [Description("State of the encoder amplitude (0=good, 1=warning, 2=error)")]
        public TamReadonlyRegister<int> EncoderAmplitudeState {
            get {
                IRegisterComponent component;
                TryGetNode("EncoderAmplitudeState", out component);
                return (component as TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// Latched position/angle at last index position [u]
        /// </summary>
        [Browsable(false)]
        [Description("Latched position/angle at last index position [u]")]
        public TamReadonlyRegister<double> LatchedPosition {
            get {
                IRegisterComponent component;
                TryGetNode("LatchedPosition", out component);
                return (component as TamReadonlyRegister<double>);
            }
        }
        
        /// <summary>
        /// Latched position/angle at last index position [u]
        /// </summary>
        [Browsable(false)]
        [Description("Latched position/angle at last index position [u]")]
        public TamReadonlyRegister<float> LatchedPositionFloat {
            get {
                IRegisterComponent component;
                TryGetNode("LatchedPositionFloat", out component);
                return (component as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// State of encoder index
        /// </summary>
        [Browsable(false)]
        [Description("State of encoder index")]
        public TamReadonlyRegister<bool> EncoderIndex {
            get {
                IRegisterComponent component;
                TryGetNode("EncoderIndex", out component);
                return (component as TamReadonlyRegister<bool>);
            }
        }
        
        /// <summary>
        /// State of encoder index latch
        /// </summary>
        [Browsable(false)]
        [Description("State of encoder index latch")]
        public TamReadonlyRegister<bool> EncoderIndexLatch {
            get {
                IRegisterComponent component;
                TryGetNode("EncoderIndexLatch", out component);
                return (component as TamReadonlyRegister<bool>);
            }
        }
        
        private TamRegister<int> Pad1 {
            get {
                IRegisterComponent component;
                TryGetNode("Pad1", out component);
                return (component as TamRegister<int>);
            }
        }
        
        private TamRegister<int> Pad2 {
            get {
                IRegisterComponent component;
                TryGetNode("Pad2", out component);
                return (component as TamRegister<int>);
            }
        }
        
        private TamRegister<int> Pad3 {
            get {
                IRegisterComponent component;
                TryGetNode("Pad3", out component);
                return (component as TamRegister<int>);
            }
        }
        
        /// <summary>
        /// Analog encoder sine signal after compensation [1]
        /// </summary>
        [Browsable(false)]
        [Description("Analog encoder sine signal after compensation [1]")]
        public TamReadonlyRegister<float> AnalogEncoderSine {
            get {
                IRegisterComponent component;
                TryGetNode("AnalogEncoderSine", out component);
                return (component as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Analog encoder cosine signal after compensation [1]
        /// </summary>
        [Browsable(false)]
        [Description("Analog encoder cosine signal after compensation [1]")]
        public TamReadonlyRegister<float> AnalogEncoderCosine {
            get {
                IRegisterComponent component;
                TryGetNode("AnalogEncoderCosine", out component);
                return (component as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Latched position count at last index position [1]
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Description("Latched position count at last index position [1]")]
        public TamReadonlyRegister<long> LatchedPositionCount {
            get {
                IRegisterComponent component;
                TryGetNode("LatchedPositionCount", out component);
                return (component as TamReadonlyRegister<long>);
            }
        }
        
        /// <summary>
        /// Actual measured position count [1]
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Description("Actual measured position count [1]")]
        public TamReadonlyRegister<long> ActualPositionCount {
            get {
                IRegisterComponent component;
                TryGetNode("ActualPositionCount", out component);
                return (component as TamReadonlyRegister<long>);
            }
        }
        
        public override uint ShadowOffset {
            get {
                IRegisterComponent tmp0 = shadow;
                return tmp0.Offset;
            }
        }
        
        public override bool IsCommittable {
            get {
                return (this != shadow);
            }
        }
    }
}

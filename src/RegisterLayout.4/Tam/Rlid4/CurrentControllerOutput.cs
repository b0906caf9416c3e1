namespace Melbenex.Tam.Rlid4 {
	using Melbenex.Tam.Registers;
	using System.CodeDom.Compiler;
	using System.ComponentModel;

    /// <summary>
    /// Current controller output signals
    /// </summary>
    [GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
    public sealed class CurrentControllerOutput : RegisterComposite {
        
        private CurrentControllerOutput shadow;
        
        private CurrentControllerOutput(
                    RegisterComposite parent, 
                    CurrentControllerOutput shadow, 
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
            TamReadonlyRegister<float> ActualCurrentD = this.AddTamReadonlyRegister<float>(useShadow ? shadow.ActualCurrentD : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualCurrentD", "A", "Actual current of the D controller", new RegisterTagAttribute("AxisSignals.CurrentControllerActualCurrentD"));
            TamReadonlyRegister<float> CurrentErrorD = this.AddTamReadonlyRegister<float>(useShadow ? shadow.CurrentErrorD : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CurrentErrorD", "A", "Current error of the D controller");
            TamReadonlyRegister<float> ControlOutputVoltageD = this.AddTamReadonlyRegister<float>(useShadow ? shadow.ControlOutputVoltageD : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControlOutputVoltageD", "V", "Control output Voltage uD", new RegisterTagAttribute("AxisSignals.CurrentControllerOutputVoltageD"));
            TamReadonlyRegister<float> ActualCurrentQ = this.AddTamReadonlyRegister<float>(useShadow ? shadow.ActualCurrentQ : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualCurrentQ", "A", "Actual current of the Q controller", new RegisterTagAttribute("AxisSignals.CurrentControllerActualCurrentQ"));
            TamReadonlyRegister<float> CurrentErrorQ = this.AddTamReadonlyRegister<float>(useShadow ? shadow.CurrentErrorQ : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CurrentErrorQ", "A", "Current error of the Q controller", new RegisterTagAttribute("AxisSignals.CurrentControllerErrorQ"));
            TamReadonlyRegister<float> ControllerOutputQ = this.AddTamReadonlyRegister<float>(useShadow ? shadow.ControllerOutputQ : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControllerOutputQ", "V", "PI-Controller output Voltage Q", new RegisterTagAttribute("CurrentControllerOutputQ"));
            TamReadonlyRegister<float> ControlOutputVoltageQ = this.AddTamReadonlyRegister<float>(useShadow ? shadow.ControlOutputVoltageQ : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControlOutputVoltageQ", "V", "Control output Voltage uQ", new RegisterTagAttribute("AxisSignals.CurrentControllerOutputVoltageQ"));
            TamReadonlyRegister<float> PosControlOutputCurrentQAndTestSignal = this.AddTamReadonlyRegister<float>(useShadow ? shadow.PosControlOutputCurrentQAndTestSignal : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PosControlOutputCurrentQAndTestSignal", "A", "Position Control output Voltage Q plus Testsignal", new RegisterTagAttribute("PosControlOutputCurrentQAndTestSignal"));
            TamReadonlyRegister<float> ActualCurrentIsSquare = this.AddTamReadonlyRegister<float>(useShadow ? shadow.ActualCurrentIsSquare : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualCurrentIsSquare", "A^2", "Square of actual current vector Is^2 = IQ^2 + ID^2");
            TamReadonlyRegister<float> ActualCurrentIsSquareI2t = this.AddTamReadonlyRegister<float>(useShadow ? shadow.ActualCurrentIsSquareI2t : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualCurrentIsSquareI2t", "A^2", "Square of actual current vector Is^2 = IQ^2 + ID^2 after I2t filter");
            TamReadonlyRegister<float> TestSignal = this.AddTamReadonlyRegister<float>(useShadow ? shadow.TestSignal : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal", "V", "Test Signal added to the current controller controlOutputVoltageQ", new RegisterTagAttribute("AxisSignals.CurrentControllerTestSignal"));
            TamReadonlyRegister<int> TestSignalFrameCount = this.AddTamReadonlyRegister<int>(useShadow ? shadow.TestSignalFrameCount : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignalFrameCount", "1", "Actual frame count of the test signal");
            TamReadonlyRegister<int> TestSignalFrameCountSampled = this.AddTamReadonlyRegister<int>(useShadow ? shadow.TestSignalFrameCountSampled : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignalFrameCountSampled", "1", "at publish time sampled frame count of the test signal");
            TamReadonlyRegister<float> CommutationAngle = this.AddTamReadonlyRegister<float>(useShadow ? shadow.CommutationAngle : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CommutationAngle", "rad", "The actual commutation angle");
            TamReadonlyRegister<float> CosinePhi = this.AddTamReadonlyRegister<float>(useShadow ? shadow.CosinePhi : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CosinePhi", "1", "Cosine of the commutation angle");
            TamReadonlyRegister<float> SinePhi = this.AddTamReadonlyRegister<float>(useShadow ? shadow.SinePhi : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SinePhi", "1", "Sine of the commutation angle");
            TamReadonlyRegister<bool> Enabled = this.AddTamReadonlyRegister<bool>(useShadow ? shadow.Enabled : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Enabled", "-", "Indicates enabled state");
            TamReadonlyRegister<bool> Error = this.AddTamReadonlyRegister<bool>(useShadow ? shadow.Error : null, useShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Error", "-", "Indicates error state");
        }
        
        internal static CurrentControllerOutput CreateCurrentControllerOutput(
                    RegisterComposite parent, 
                    CurrentControllerOutput shadow, 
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
                shadow = new CurrentControllerOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset = (offset + shadow.SingleSize);
            }
            return new CurrentControllerOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        /// <summary>
        /// Actual current of the D controller [A]
        /// </summary>
        [Browsable(false)]
        [Description("Actual current of the D controller [A]")]
        public TamReadonlyRegister<float> ActualCurrentD {
            get {
                return (this[0] as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Current error of the D controller [A]
        /// </summary>
        [Browsable(false)]
        [Description("Current error of the D controller [A]")]
        public TamReadonlyRegister<float> CurrentErrorD {
            get {
                return (this[1] as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Control output Voltage uD [V]
        /// </summary>
        [Browsable(false)]
        [Description("Control output Voltage uD [V]")]
        public TamReadonlyRegister<float> ControlOutputVoltageD {
            get {
                return (this[2] as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Actual current of the Q controller [A]
        /// </summary>
        [Browsable(false)]
        [Description("Actual current of the Q controller [A]")]
        public TamReadonlyRegister<float> ActualCurrentQ {
            get {
                return (this[3] as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Current error of the Q controller [A]
        /// </summary>
        [Browsable(false)]
        [Description("Current error of the Q controller [A]")]
        public TamReadonlyRegister<float> CurrentErrorQ {
            get {
                return (this[4] as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// PI-Controller output Voltage Q [V]
        /// </summary>
        [Browsable(false)]
        [Description("PI-Controller output Voltage Q [V]")]
        public TamReadonlyRegister<float> ControllerOutputQ {
            get {
                return (this[5] as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Control output Voltage uQ [V]
        /// </summary>
        [Browsable(false)]
        [Description("Control output Voltage uQ [V]")]
        public TamReadonlyRegister<float> ControlOutputVoltageQ {
            get {
                return (this[6] as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Position Control output Voltage Q plus Testsignal [A]
        /// </summary>
        [Browsable(false)]
        [Description("Position Control output Voltage Q plus Testsignal [A]")]
        public TamReadonlyRegister<float> PosControlOutputCurrentQAndTestSignal {
            get {
                return (this[7] as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Square of actual current vector Is^2 = IQ^2 + ID^2 [A^2]
        /// </summary>
        [Browsable(false)]
        [Description("Square of actual current vector Is^2 = IQ^2 + ID^2 [A^2]")]
        public TamReadonlyRegister<float> ActualCurrentIsSquare {
            get {
                return (this[8] as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Square of actual current vector Is^2 = IQ^2 + ID^2 after I2t filter [A^2]
        /// </summary>
        [Browsable(false)]
        [Description("Square of actual current vector Is^2 = IQ^2 + ID^2 after I2t filter [A^2]")]
        public TamReadonlyRegister<float> ActualCurrentIsSquareI2t {
            get {
                return (this[9] as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Test Signal added to the current controller controlOutputVoltageQ [V]
        /// </summary>
        [Browsable(false)]
        [Description("Test Signal added to the current controller controlOutputVoltageQ [V]")]
        public TamReadonlyRegister<float> TestSignal {
            get {
                return (this[10] as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Actual frame count of the test signal [1]
        /// </summary>
        [Browsable(false)]
        [Description("Actual frame count of the test signal [1]")]
        public TamReadonlyRegister<int> TestSignalFrameCount {
            get {
                return (this[11] as TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// at publish time sampled frame count of the test signal [1]
        /// </summary>
        [Browsable(false)]
        [Description("at publish time sampled frame count of the test signal [1]")]
        public TamReadonlyRegister<int> TestSignalFrameCountSampled {
            get {
                return (this[12] as TamReadonlyRegister<int>);
            }
        }
        
        /// <summary>
        /// The actual commutation angle [rad]
        /// </summary>
        [Browsable(false)]
        [Description("The actual commutation angle [rad]")]
        public TamReadonlyRegister<float> CommutationAngle {
            get {
                return (this[13] as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Cosine of the commutation angle [1]
        /// </summary>
        [Browsable(false)]
        [Description("Cosine of the commutation angle [1]")]
        public TamReadonlyRegister<float> CosinePhi {
            get {
                return (this[14] as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Sine of the commutation angle [1]
        /// </summary>
        [Browsable(false)]
        [Description("Sine of the commutation angle [1]")]
        public TamReadonlyRegister<float> SinePhi {
            get {
                return (this[15] as TamReadonlyRegister<float>);
            }
        }
        
        /// <summary>
        /// Indicates enabled state
        /// </summary>
        [Browsable(false)]
        [Description("Indicates enabled state")]
        public TamReadonlyRegister<bool> Enabled {
            get {
                return (this[16] as TamReadonlyRegister<bool>);
            }
        }
        
        /// <summary>
        /// Indicates error state
        /// </summary>
        [Browsable(false)]
        [Description("Indicates error state")]
        public TamReadonlyRegister<bool> Error {
            get {
                return (this[17] as TamReadonlyRegister<bool>);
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

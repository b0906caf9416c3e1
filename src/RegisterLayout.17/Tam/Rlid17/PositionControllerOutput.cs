using Melbenex.Tam.Registers;
using System;
using System.ComponentModel;
namespace Melbenex.Tam.Rlid17 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
    public sealed class PositionControllerOutput : RegisterComposite {
        
        private PositionControllerOutput shadow;
        private PositionControllerOutput(RegisterComposite parent, PositionControllerOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, 
                string name, string unit, string description, params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            var needsShadow = shadow != null;
            this.shadow = (needsShadow) ? shadow : this;
            var actualPosition = AddTamReadonlyRegister<System.Double>((needsShadow) ? shadow.ActualPosition : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualPosition", "m or rad", "Actual measured position", new RegisterTagAttribute("AxisSignals.ActualPosition", null, RegisterTagInheritance.Inherit));
            var actualPositionFloat = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.ActualPositionFloat : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualPositionFloat", "m or rad", "Actual measured position", new RegisterTagAttribute("AxisSignals.ActualPositionFloat", null, RegisterTagInheritance.Inherit));
            var positionError = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.PositionError : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionError", "m or rad", "Actual position error", new RegisterTagAttribute("AxisSignals.PositionError", null, RegisterTagInheritance.Inherit));
            var positionControlOutput = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.PositionControlOutput : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionControlOutput", "A", "Position controller output");
            var feedForwardOutput = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.FeedForwardOutput : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FeedForwardOutput", "A", "Feed forward output");
            var controllerOutput = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.ControllerOutput : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControllerOutput", "A", "Controller output (positionControlOutput+feedForwardOutput)");
            var controlOutputCurrentD = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.ControlOutputCurrentD : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControlOutputCurrentD", "A", "Control output current iD");
            var controlOutputCurrentQWithoutTestSignal = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.ControlOutputCurrentQWithoutTestSignal : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "ControlOutputCurrentQWithoutTestSignal", "A", "Control output current iQ without testsignal", new RegisterTagAttribute("AxisSignals.PositionControllerOutputCurrentQ"));
            var controlOutputCurrentQ = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.ControlOutputCurrentQ : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControlOutputCurrentQ", "A", "Position control output current iQ plus testsignal", new RegisterTagAttribute("PosControlOutputCurrentQAndTestSignal"));
            var latchedPosition = AddTamReadonlyRegister<System.Double>((needsShadow) ? shadow.LatchedPosition : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LatchedPosition", "m or rad", "Latched position at last index position");
            var latchedPositionFloat = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.LatchedPositionFloat : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LatchedPositionFloat", "m or rad", "Latched position at last index position");
            var aligned = AddTamReadonlyRegister<System.Boolean>((needsShadow) ? shadow.Aligned : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Aligned", "-", "Indicates if rotor is aligned during startup phase");
            var alignAngle = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.AlignAngle : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AlignAngle", "rad", "Angle which was found by automatic rotor alignment");
            var enabled = AddTamReadonlyRegister<System.Boolean>((needsShadow) ? shadow.Enabled : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Enabled", "-", "Indicates enabled state");
            var error = AddTamReadonlyRegister<System.Boolean>((needsShadow) ? shadow.Error : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Error", "-", "Indicates error state");
            var pad = AddTamRegister<System.Int32>((needsShadow) ? shadow.Pad : null, needsShadow, access & default(RegisterAccess), EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct divisable by 8");
        }
        internal static PositionControllerOutput CreatePositionControllerOutput(RegisterComposite parent, PositionControllerOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, 
                string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new PositionControllerOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new PositionControllerOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        /// <summary>
        /// Actual measured position [m or rad]
        /// </summary>
        [Browsable(false)]
        [Description("Actual measured position [m or rad]")]
        public TamReadonlyRegister<System.Double> ActualPosition {
            get { return this[0] as TamReadonlyRegister<System.Double>; }
        }
        
        /// <summary>
        /// Actual measured position [m or rad]
        /// </summary>
        [Browsable(false)]
        [Description("Actual measured position [m or rad]")]
        public TamReadonlyRegister<System.Single> ActualPositionFloat {
            get { return this[1] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// Actual position error [m or rad]
        /// </summary>
        [Browsable(false)]
        [Description("Actual position error [m or rad]")]
        public TamReadonlyRegister<System.Single> PositionError {
            get { return this[2] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// Position controller output [A]
        /// </summary>
        [Browsable(false)]
        [Description("Position controller output [A]")]
        public TamReadonlyRegister<System.Single> PositionControlOutput {
            get { return this[3] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// Feed forward output [A]
        /// </summary>
        [Browsable(false)]
        [Description("Feed forward output [A]")]
        public TamReadonlyRegister<System.Single> FeedForwardOutput {
            get { return this[4] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// Controller output (positionControlOutput+feedForwardOutput) [A]
        /// </summary>
        [Browsable(false)]
        [Description("Controller output (positionControlOutput+feedForwardOutput) [A]")]
        public TamReadonlyRegister<System.Single> ControllerOutput {
            get { return this[5] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// Control output current iD [A]
        /// </summary>
        [Browsable(false)]
        [Description("Control output current iD [A]")]
        public TamReadonlyRegister<System.Single> ControlOutputCurrentD {
            get { return this[6] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// Control output current iQ without testsignal [A]
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Description("Control output current iQ without testsignal [A]")]
        public TamReadonlyRegister<System.Single> ControlOutputCurrentQWithoutTestSignal {
            get { return this[7] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// Position control output current iQ plus testsignal [A]
        /// </summary>
        [Browsable(false)]
        [Description("Position control output current iQ plus testsignal [A]")]
        public TamReadonlyRegister<System.Single> ControlOutputCurrentQ {
            get { return this[8] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// Latched position at last index position [m or rad]
        /// </summary>
        [Browsable(false)]
        [Description("Latched position at last index position [m or rad]")]
        public TamReadonlyRegister<System.Double> LatchedPosition {
            get { return this[9] as TamReadonlyRegister<System.Double>; }
        }
        
        /// <summary>
        /// Latched position at last index position [m or rad]
        /// </summary>
        [Browsable(false)]
        [Description("Latched position at last index position [m or rad]")]
        public TamReadonlyRegister<System.Single> LatchedPositionFloat {
            get { return this[10] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// Indicates if rotor is aligned during startup phase
        /// </summary>
        [Browsable(false)]
        [Description("Indicates if rotor is aligned during startup phase")]
        public TamReadonlyRegister<System.Boolean> Aligned {
            get { return this[11] as TamReadonlyRegister<System.Boolean>; }
        }
        
        /// <summary>
        /// Angle which was found by automatic rotor alignment [rad]
        /// </summary>
        [Browsable(false)]
        [Description("Angle which was found by automatic rotor alignment [rad]")]
        public TamReadonlyRegister<System.Single> AlignAngle {
            get { return this[12] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// Indicates enabled state
        /// </summary>
        [Browsable(false)]
        [Description("Indicates enabled state")]
        public TamReadonlyRegister<System.Boolean> Enabled {
            get { return this[13] as TamReadonlyRegister<System.Boolean>; }
        }
        
        /// <summary>
        /// Indicates error state
        /// </summary>
        [Browsable(false)]
        [Description("Indicates error state")]
        public TamReadonlyRegister<System.Boolean> Error {
            get { return this[14] as TamReadonlyRegister<System.Boolean>; }
        }
        
        /// <summary>
        /// Make the enclosing struct divisable by 8
        /// </summary>
        private TamRegister<System.Int32> Pad {
            get { return this[15] as TamRegister<System.Int32>; }
        }
        
        public override UInt32 ShadowOffset {
            get {
                var shadow = (IRegisterComponent)this.shadow;
                return shadow.Offset;
            }
        }
        
        public override bool IsCommittable {
            get { return this != shadow; }
        }
    }
}

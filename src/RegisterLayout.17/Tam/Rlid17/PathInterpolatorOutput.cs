using Melbenex.Tam.Registers;
using System;
using System.ComponentModel;
namespace Melbenex.Tam.Rlid17 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
    public sealed class PathInterpolatorOutput : RegisterComposite {
        
        private PathInterpolatorOutput shadow;
        private PathInterpolatorOutput(RegisterComposite parent, PathInterpolatorOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, 
                string name, string unit, string description, params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            var needsShadow = shadow != null;
            this.shadow = (needsShadow) ? shadow : this;
            var position = AddTamReadonlyRegister<System.Double>((needsShadow) ? shadow.Position : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Position", "m or rad", "Desired position", new RegisterTagAttribute("AxisSignals.InterpolatorPosition"));
            var positionFloat = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.PositionFloat : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionFloat", "m or rad", "Desired position");
            var velocity = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.Velocity : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Velocity", "m/s or rad/s", "Interpolated desired velocity", new RegisterTagAttribute("AxisSignals.InterpolatorVelocity"));
            var acceleration = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.Acceleration : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Acceleration", "m/s^2 or rad/s^2", "Interpolated desired acceleration", new RegisterTagAttribute("AxisSignals.InterpolatorAcceleration"));
            var pad = AddTamRegister<System.Int32>((needsShadow) ? shadow.Pad : null, needsShadow, access & default(RegisterAccess), EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct divisable by 8");
        }
        internal static PathInterpolatorOutput CreatePathInterpolatorOutput(RegisterComposite parent, PathInterpolatorOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, 
                string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new PathInterpolatorOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new PathInterpolatorOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        /// <summary>
        /// Desired position [m or rad]
        /// </summary>
        [Browsable(false)]
        [Description("Desired position [m or rad]")]
        public TamReadonlyRegister<System.Double> Position {
            get { return this[0] as TamReadonlyRegister<System.Double>; }
        }
        
        /// <summary>
        /// Desired position [m or rad]
        /// </summary>
        [Browsable(false)]
        [Description("Desired position [m or rad]")]
        public TamReadonlyRegister<System.Single> PositionFloat {
            get { return this[1] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// Interpolated desired velocity [m/s or rad/s]
        /// </summary>
        [Browsable(false)]
        [Description("Interpolated desired velocity [m/s or rad/s]")]
        public TamReadonlyRegister<System.Single> Velocity {
            get { return this[2] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// Interpolated desired acceleration [m/s^2 or rad/s^2]
        /// </summary>
        [Browsable(false)]
        [Description("Interpolated desired acceleration [m/s^2 or rad/s^2]")]
        public TamReadonlyRegister<System.Single> Acceleration {
            get { return this[3] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// Make the enclosing struct divisable by 8
        /// </summary>
        private TamRegister<System.Int32> Pad {
            get { return this[4] as TamRegister<System.Int32>; }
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

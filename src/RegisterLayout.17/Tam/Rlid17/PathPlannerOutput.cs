using Melbenex.Tam.Registers;
using System;
using System.ComponentModel;
namespace Melbenex.Tam.Rlid17 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
    public sealed class PathPlannerOutput : RegisterComposite {
        
        private PathPlannerOutput shadow;
        private PathPlannerOutput(RegisterComposite parent, PathPlannerOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, 
                string name, string unit, string description, params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            var needsShadow = shadow != null;
            this.shadow = (needsShadow) ? shadow : this;
            var position = AddTamReadonlyRegister<System.Double>((needsShadow) ? shadow.Position : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Position", "m or rad", "Desired position", new RegisterTagAttribute("AxisSignals.PathPlannerPosition", null, RegisterTagInheritance.Inherit));
            var positionFloat = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.PositionFloat : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionFloat", "m or rad", "Desired position");
            var velocity = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.Velocity : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Velocity", "m/s or rad/s", "Desired velocity", new RegisterTagAttribute("AxisSignals.PathPlannerVelocity"));
            var acceleration = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.Acceleration : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Acceleration", "m/s^2 or rad/s^2", "Desired acceleration", new RegisterTagAttribute("AxisSignals.PathPlannerAcceleration"));
            var endPositionFloat = AddTamReadonlyRegister<System.Single>((needsShadow) ? shadow.EndPositionFloat : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "EndPositionFloat", "m or rad", "End position of the running move");
            var endPosition = AddTamReadonlyRegister<System.Double>((needsShadow) ? shadow.EndPosition : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "EndPosition", "m or rad", "End position of the running move", new RegisterTagAttribute("InternalTags.PathPlannerEndPosition", null, RegisterTagInheritance.Inherit));
            var pathValuesTimestamp = AddTamReadonlyRegister<System.UInt32>((needsShadow) ? shadow.PathValuesTimestamp : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PathValuesTimestamp", "1", "Timestamp of the pathplanner path values", new RegisterTagAttribute("AxisCommands.PathPlannerCouplingTimestamp"));
            if (pathValuesTimestamp != null) {
                pathValuesTimestamp.Converter = new HexRegisterValueConverter<System.UInt32>(pathValuesTimestamp);
            }
            var done = AddTamReadonlyRegister<System.Boolean>((needsShadow) ? shadow.Done : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Done", "-", "Indicates the end of a pathplanner move", new RegisterTagAttribute("AxisSignals.PathPlannerDoneSignal"));
        }
        internal static PathPlannerOutput CreatePathPlannerOutput(RegisterComposite parent, PathPlannerOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, 
                string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new PathPlannerOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new PathPlannerOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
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
        /// Desired velocity [m/s or rad/s]
        /// </summary>
        [Browsable(false)]
        [Description("Desired velocity [m/s or rad/s]")]
        public TamReadonlyRegister<System.Single> Velocity {
            get { return this[2] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// Desired acceleration [m/s^2 or rad/s^2]
        /// </summary>
        [Browsable(false)]
        [Description("Desired acceleration [m/s^2 or rad/s^2]")]
        public TamReadonlyRegister<System.Single> Acceleration {
            get { return this[3] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// End position of the running move [m or rad]
        /// </summary>
        [Browsable(false)]
        [Description("End position of the running move [m or rad]")]
        public TamReadonlyRegister<System.Single> EndPositionFloat {
            get { return this[4] as TamReadonlyRegister<System.Single>; }
        }
        
        /// <summary>
        /// End position of the running move [m or rad]
        /// </summary>
        [Browsable(false)]
        [Description("End position of the running move [m or rad]")]
        public TamReadonlyRegister<System.Double> EndPosition {
            get { return this[5] as TamReadonlyRegister<System.Double>; }
        }
        
        /// <summary>
        /// Timestamp of the pathplanner path values [1]
        /// </summary>
        [Browsable(false)]
        [Description("Timestamp of the pathplanner path values [1]")]
        public TamReadonlyRegister<System.UInt32> PathValuesTimestamp {
            get { return this[6] as TamReadonlyRegister<System.UInt32>; }
        }
        
        /// <summary>
        /// Indicates the end of a pathplanner move
        /// </summary>
        [Browsable(false)]
        [Description("Indicates the end of a pathplanner move")]
        public TamReadonlyRegister<System.Boolean> Done {
            get { return this[7] as TamReadonlyRegister<System.Boolean>; }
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

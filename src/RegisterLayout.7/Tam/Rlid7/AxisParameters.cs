/*
 * Builds the register subtree that groups an axis's control-loop parameters: environment, path
 * planner, position controller, angle tuning controller, angle search and current controller. The
 * factory can first build a read-only shadow copy at the given offset and then places the live
 * instance right after it. The constructor then creates the six children in a fixed order, passing
 * each the matching child of the shadow so the pairing repeats down the tree. Axis always calls
 * the factory with needsShadow set, and the typed properties read the children back by position.
 */
namespace Melbenex.Tam.Rlid7 {
	using System;

    /// <summary>
    /// Parameters belonging to the control loops.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
    public sealed class AxisParameters : global::Melbenex.Tam.Registers.RegisterComposite {
        
        /// <summary>
        /// Refers to this instance itself when no shadow was given, so a shadow points at itself
        /// and ShadowOffset and IsCommittable need no null check.
        /// </summary>
        private AxisParameters shadow;
        
        private AxisParameters(global::Melbenex.Tam.Registers.RegisterComposite parent, AxisParameters shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            // True only when a shadow instance was passed in, which means this is the live copy
            // being paired with it.
            bool needsShadow = (shadow != null);
            this.shadow = needsShadow ? shadow : this;
            // Each child gets only the ReadWrite bits of this composite's access, so a shadow
            // built with Read access yields read-only children. Environment carries three
            // commitGroup tags and the other children carry one each.
            var environment = EnvironmentParameter.CreateEnvironmentParameter(this, needsShadow ? shadow.Environment : null, needsShadow, this.ComponentOffset, (access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite), global::System.ComponentModel.EditorBrowsableState.Always, "Environment", "-", "Environment (sensors, motor, encoder) parameters", new global::Melbenex.Tam.Registers.RegisterTagAttribute("commitGroup", "CurrentController"), new global::Melbenex.Tam.Registers.RegisterTagAttribute("commitGroup", "PositionController"), new global::Melbenex.Tam.Registers.RegisterTagAttribute("commitGroup", "General"));
            this.AddComponent(environment);
            var pathPlanner = PathPlannerParameter.CreatePathPlannerParameter(this, needsShadow ? shadow.PathPlanner : null, needsShadow, this.ComponentOffset, (access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite), global::System.ComponentModel.EditorBrowsableState.Always, "PathPlanner", "-", "Path planner parameters", new global::Melbenex.Tam.Registers.RegisterTagAttribute("commitGroup", "PathPlanner"));
            this.AddComponent(pathPlanner);
            // The extra tag with Inherit sets PositionController apart from AngleTuningController,
            // which uses the same parameter type.
            var positionController = PositionControllerParameter.CreatePositionControllerParameter(this, needsShadow ? shadow.PositionController : null, needsShadow, this.ComponentOffset, (access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite), global::System.ComponentModel.EditorBrowsableState.Always, "PositionController", "-", "Position controller specific parameters", new global::Melbenex.Tam.Registers.RegisterTagAttribute("commitGroup", "PositionController"), new global::Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.PositionControllerParameters", null, global::Melbenex.Tam.Registers.RegisterTagInheritance.Inherit));
            this.AddComponent(positionController);
            // Reuses the PositionControllerParameter type, so the two controllers share a register
            // layout. They differ only by index, name and tags.
            var angleTuningController = PositionControllerParameter.CreatePositionControllerParameter(this, needsShadow ? shadow.AngleTuningController : null, needsShadow, this.ComponentOffset, (access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite), global::System.ComponentModel.EditorBrowsableState.Always, "AngleTuningController", "-", "Angle tuning controller specific parameters", new global::Melbenex.Tam.Registers.RegisterTagAttribute("commitGroup", "PositionController"));
            this.AddComponent(angleTuningController);
            var angleSearch = AngleSearchParameter.CreateAngleSearchParameter(this, needsShadow ? shadow.AngleSearch : null, needsShadow, this.ComponentOffset, (access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite), global::System.ComponentModel.EditorBrowsableState.Always, "AngleSearch", "-", "Is modulation for angle search", new global::Melbenex.Tam.Registers.RegisterTagAttribute("commitGroup", "PositionController"));
            this.AddComponent(angleSearch);
            var currentController = CurrentControllerParameter.CreateCurrentControllerParameter(this, needsShadow ? shadow.CurrentController : null, needsShadow, this.ComponentOffset, (access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite), global::System.ComponentModel.EditorBrowsableState.Always, "CurrentController", "-", "Current controller parameters", new global::Melbenex.Tam.Registers.RegisterTagAttribute("commitGroup", "CurrentController"));
            // The order of these AddComponent calls fixes the indices 0 to 5 that the properties
            // below rely on. Reordering them would make the properties return the wrong child or
            // null.
            this.AddComponent(currentController);
        }
        
        internal static AxisParameters CreateAxisParameters(global::Melbenex.Tam.Registers.RegisterComposite parent, AxisParameters shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
            // A shadow is built only when none was supplied and one is requested. A supplied
            // shadow is used as it is, even if needsShadow is false.
            if ((shadow == null) 
                        && needsShadow) {
                // The shadow takes the original offset, Read access only and the description
                // "<Shadow>". Because it is passed no shadow of its own, it points at itself.
                shadow = new AxisParameters(parent, null, offset, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
                // The live copy starts right after the shadow. For example, with offset 0x100 and
                // a shadow SingleSize of 0x40, the shadow sits at 0x100 and the live instance at
                // 0x140.
                offset = (offset + shadow.SingleSize);
            }
            return new AxisParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        /// Parameters belonging to the environment (sensors, motor, encoder).
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Environment (sensors, motor, encoder) parameters")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public EnvironmentParameter Environment {
            get {
                // Returns null, not an exception, if the component at this index is not of the
                // expected type.
                return (this[0] as EnvironmentParameter);
            }
        }
        
        /// <summary>
        /// Parameters belonging to the path planner.
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Path planner parameters")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public PathPlannerParameter PathPlanner {
            get {
                return (this[1] as PathPlannerParameter);
            }
        }
        
        /// <summary>
        /// Parameters belonging to the position controller.
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Position controller specific parameters")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public PositionControllerParameter PositionController {
            get {
                return (this[2] as PositionControllerParameter);
            }
        }
        
        /// <summary>
        /// Parameters belonging to the angle tuning controller.
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Angle tuning controller specific parameters")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public PositionControllerParameter AngleTuningController {
            get {
                // Index 3 holds a second PositionControllerParameter, so a type check alone cannot
                // tell it apart from index 2.
                return (this[3] as PositionControllerParameter);
            }
        }
        
        /// <summary>
        /// Parameters belonging to the angle search.
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Is modulation for angle search")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public AngleSearchParameter AngleSearch {
            get {
                return (this[4] as AngleSearchParameter);
            }
        }
        
        /// <summary>
        /// Parameters belonging to the current controller.
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Current controller parameters")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public CurrentControllerParameter CurrentController {
            get {
                return (this[5] as CurrentControllerParameter);
            }
        }
        
        /// <remarks/>
        public override uint ShadowOffset {
            get {
                // The cast reaches the Offset member through the IRegisterComponent interface.
                var component = ((global::Melbenex.Tam.Registers.IRegisterComponent)(this.shadow));
                // For a shadow, or an instance built without one, this is its own offset. For the
                // paired live copy in the example above, it is 0x100.
                return component.Offset;
            }
        }
        
        /// <summary>
        /// Indicates whether the <see cref="RegisterComposite.Shadow"/> of the <see cref="RegisterComposite"/> is versioned.
        /// </summary>
        public override bool IsCommittable {
            get {
                // False for a shadow itself and for an instance built without a shadow. True only
                // for a live copy paired with a separate shadow.
                return !(this == this.shadow);
            }
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid16
{
    /// <summary>
    /// Contains parameters for an axis.
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class AxisCommands : RegisterComposite
    {
        // Shadowing of another instance of AxisCommands.
        private AxisCommands shadow;

        private AxisCommands(RegisterComposite parent, AxisCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            bool needsClone = shadow != null;
            this.shadow = needsClone ? shadow : this;

            var General = GeneralAxisCommands.CreateGeneralAxisCommands(this, needsClone?shadow.General:null, needsClone, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "General", "-", "General Axis and Environment (sensor, motor, encoder) commands");
            AddComponent(General);
            var PathPlanner = PathPlannerCommands.CreatePathPlannerCommands(this, needsClone?shadow.PathPlanner:null, needsClone, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PathPlanner", "-", "Path planner commands");
            AddComponent(PathPlanner);
            var PositionController = PositionControllerCommands.CreatePositionControllerCommands(this, needsClone?shadow.PositionController:null, needsClone, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PositionController", "-", "Position controller commands");
            AddComponent(PositionController);
            var OriginTranslation = OriginTranslationCommands.CreateOriginTranslationCommands(this, needsClone?shadow.OriginTranslation:null, needsClone, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "OriginTranslation", "-", "Origintranslation commands");
            AddComponent(OriginTranslation);

        }

        internal static AxisCommands CreateAxisCommands(RegisterComposite parent, AxisCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow == null && needsShadow) {
                shadow = new AxisCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new AxisCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }


        ///<summary>General Axis and Environment (sensor, motor, encoder) commands</summary>
        [Browsable(false)]
        [Description("General Axis and Environment (sensor, motor, encoder) commands")]
        public GeneralAxisCommands General => this[0] as GeneralAxisCommands;
        ///<summary>Path planner commands</summary>
        [Browsable(false)]
        [Description("Path planner commands")]
        public PathPlannerCommands PathPlanner => this[1] as PathPlannerCommands;
        ///<summary>Position controller commands</summary>
        [Browsable(false)]
        [Description("Position controller commands")]
        public PositionControllerCommands PositionController => this[2] as PositionControllerCommands;
        ///<summary>Origintranslation commands</summary>
        [Browsable(false)]
        [Description("Origintranslation commands")]
        public OriginTranslationCommands OriginTranslation => this[3] as OriginTranslationCommands;

        /// <summary>
        /// Delivers offset of shadow copy.
        /// </summary>
        public override uint ShadowOffset => shadow.Offset;

        /// <summary>
        /// Indicates that commit is allowed on this registers.
        /// </summary>
        public override bool IsCommittable => this != shadow;
    }
}

namespace Melbenex.Tam.Rlid19
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tam;
    using Melbenex.Tam.Registers;

    /// <summary>
    /// Encapsulates a register component with register layout "AxisCommands" to work on signals.
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class AxisCommands : RegisterComposite
    {
        private AxisCommands shadow;
        
        #region Construction

        private AxisCommands(RegisterComposite parent, AxisCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            bool needsShadow = !(shadow is null);
            this.shadow = needsShadow ? shadow : this;
    
            {
                 var component = GeneralAxisCommands.CreateGeneralAxisCommands(this, needsShadow ? shadow.General : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "General", "-", "General Axis and Environment (sensor, motor, encoder) commands");
                 AddComponent(component);
            }
            {
                 var component = PathPlannerCommands.CreatePathPlannerCommands(this, needsShadow ? shadow.PathPlanner : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PathPlanner", "-", "Path planner commands");
                 AddComponent(component);
            }
            {
                 var component = PositionControllerCommands.CreatePositionControllerCommands(this, needsShadow ? shadow.PositionController : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PositionController", "-", "Position controller commands");
                 AddComponent(component);
            }
            {
                 var component = CommutationCommands.CreateCommutationCommands(this, needsShadow ? shadow.Commutation : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Commutation", "-", "Commutation commands");
                 AddComponent(component);
            }
            {
                 var component = CurrentControllerCommands.CreateCurrentControllerCommands(this, needsShadow ? shadow.CurrentController : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "CurrentController", "-", "Current controller commands");
                 AddComponent(component);
            }
            {
                 var component = TestGeneratorCommands.CreateTestGeneratorCommands(this, needsShadow ? shadow.TestGenerator : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "TestGenerator", "-", "Test signal commands", new RegisterTagAttribute("AxisCommands.TestSignalGenerator", null, RegisterTagInheritance.Inherit));
                 AddComponent(component);
            }
            {
                 var component = OptionModuleCommands.CreateOptionModuleCommands(this, needsShadow ? shadow.OptionModule : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "OptionModule", "-", "Option module commands");
                 AddComponent(component);
            }
            {
                 var component = HomingCommands.CreateHomingCommands(this, needsShadow ? shadow.Homing : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Homing", "-", "Homing commands");
                 AddComponent(component);
            }
        }

        internal static AxisCommands CreateAxisCommands(RegisterComposite parent, AxisCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow is null & needsShadow) {
                shadow = new AxisCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }

            return new AxisCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        #endregion
        
        /// <summary>
        /// General Axis and Environment (sensor, motor, encoder) commands
        /// </summary>
        [Browsable(false)]
        [Description("General Axis and Environment (sensor, motor, encoder) commands")]
        public GeneralAxisCommands General
        {
            get
            {
                TryGetNode("General", out var result);
                return result as GeneralAxisCommands;
            }

        }
    
        /// <summary>
        /// Path planner commands
        /// </summary>
        [Browsable(false)]
        [Description("Path planner commands")]
        public PathPlannerCommands PathPlanner
        {
            get
            {
                TryGetNode("PathPlanner", out var result);
                return result as PathPlannerCommands;
            }

        }
    
        /// <summary>
        /// Position controller commands
        /// </summary>
        [Browsable(false)]
        [Description("Position controller commands")]
        public PositionControllerCommands PositionController
        {
            get
            {
                TryGetNode("PositionController", out var result);
                return result as PositionControllerCommands;
            }

        }
    
        /// <summary>
        /// Commutation commands
        /// </summary>
        [Browsable(false)]
        [Description("Commutation commands")]
        public CommutationCommands Commutation
        {
            get
            {
                TryGetNode("Commutation", out var result);
                return result as CommutationCommands;
            }

        }
    
        /// <summary>
        /// Current controller commands
        /// </summary>
        [Browsable(false)]
        [Description("Current controller commands")]
        public CurrentControllerCommands CurrentController
        {
            get
            {
                TryGetNode("CurrentController", out var result);
                return result as CurrentControllerCommands;
            }

        }
    
        /// <summary>
        /// Test signal commands
        /// </summary>
        [Browsable(false)]
        [Description("Test signal commands")]
        public TestGeneratorCommands TestGenerator
        {
            get
            {
                TryGetNode("TestGenerator", out var result);
                return result as TestGeneratorCommands;
            }

        }
    
        /// <summary>
        /// Option module commands
        /// </summary>
        [Browsable(false)]
        [Description("Option module commands")]
        public OptionModuleCommands OptionModule
        {
            get
            {
                TryGetNode("OptionModule", out var result);
                return result as OptionModuleCommands;
            }

        }
    
        /// <summary>
        /// Homing commands
        /// </summary>
        [Browsable(false)]
        [Description("Homing commands")]
        public HomingCommands Homing
        {
            get
            {
                TryGetNode("Homing", out var result);
                return result as HomingCommands;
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

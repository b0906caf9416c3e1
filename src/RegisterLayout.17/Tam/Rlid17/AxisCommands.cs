using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Melbenex.Tam;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;


namespace Melbenex.Tam.Rlid17 {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
	public sealed class AxisCommands : RegisterComposite {

		private AxisCommands shadow;

		private AxisCommands(RegisterComposite parent, AxisCommands shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			Boolean needsShadow = !(shadow == null);
			this.shadow = (needsShadow) ? shadow : this;
			var instanceGeneral = GeneralAxisCommands.CreateGeneralAxisCommands(this, (needsShadow) ? shadow.General : null, needsShadow, this.ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "General", "-", "General Axis and Environment (sensor, motor, encoder) commands");
			AddComponent(instanceGeneral);
			var instancePathPlanner = PathPlannerCommands.CreatePathPlannerCommands(this, (needsShadow) ? shadow.PathPlanner : null, needsShadow, this.ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "PathPlanner", "-", "Path planner commands");
			AddComponent(instancePathPlanner);
			var instancePositionController = PositionControllerCommands.CreatePositionControllerCommands(this, (needsShadow) ? shadow.PositionController : null, needsShadow, this.ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "PositionController", "-", "Position controller commands");
			AddComponent(instancePositionController);
			var instanceOriginTranslation = OriginTranslationCommands.CreateOriginTranslationCommands(this, (needsShadow) ? shadow.OriginTranslation : null, needsShadow, this.ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "OriginTranslation", "-", "Origintranslation commands");
			AddComponent(instanceOriginTranslation);
			var instanceCurrentController = CurrentControllerCommands.CreateCurrentControllerCommands(this, (needsShadow) ? shadow.CurrentController : null, needsShadow, this.ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "CurrentController", "-", "Current controller commands");
			AddComponent(instanceCurrentController);
			var instanceTestGenerator = TestGeneratorCommands.CreateTestGeneratorCommands(this, (needsShadow) ? shadow.TestGenerator : null, needsShadow, this.ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "TestGenerator", "-", "Test signal commands", new RegisterTagAttribute("AxisCommands.TestSignalGenerator", inheritance: RegisterTagInheritance.Inherit));
			AddComponent(instanceTestGenerator);
		}
		internal static AxisCommands CreateAxisCommands(RegisterComposite parent, AxisCommands shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new AxisCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new AxisCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Browsable(false)]
		[Description(@"General Axis and Environment (sensor, motor, encoder) commands")]
		public GeneralAxisCommands General => this[0] as GeneralAxisCommands;
		[Browsable(false)]
		[Description(@"Path planner commands")]
		public PathPlannerCommands PathPlanner => this[1] as PathPlannerCommands;
		[Browsable(false)]
		[Description(@"Position controller commands")]
		public PositionControllerCommands PositionController => this[2] as PositionControllerCommands;
		[Browsable(false)]
		[Description(@"Origintranslation commands")]
		public OriginTranslationCommands OriginTranslation => this[3] as OriginTranslationCommands;
		[Browsable(false)]
		[Description(@"Current controller commands")]
		public CurrentControllerCommands CurrentController => this[4] as CurrentControllerCommands;
		[Browsable(false)]
		[Description(@"Test signal commands")]
		public TestGeneratorCommands TestGenerator => this[5] as TestGeneratorCommands;
		public override UInt32 ShadowOffset {
			get {
				var rc = this.shadow as IRegisterComponent;
				return rc.Offset;
			}
		}
		public override Boolean IsCommittable => !(this == this.shadow);
	} // class AxisCommands

} // namespace Melbenex.Tam.Rlid17

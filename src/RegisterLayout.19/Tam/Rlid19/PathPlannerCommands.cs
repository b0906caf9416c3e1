using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Rlid19 {

	/// <summary>
	/// Container for the path planner commands.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class PathPlannerCommands : RegisterComposite {
		private PathPlannerCommands shadow;

		private PathPlannerCommands(RegisterComposite parent, PathPlannerCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var shadowed = shadow != null;
			this.shadow = shadowed ? shadow : this;

			var commitParameter = this.AddTamRegister<bool>((ITamRegister<bool>)(shadowed ? shadow.CommitParameter : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Advanced, "CommitParameter", "-", "Commit prepared parameters and calculate internal parameters (commitGroup=PathPlanner)", new RegisterTagAttribute("CommitSwitch", "PathPlanner"));
			var command = this.AddTamRegister<PathPlannerCommand>((ITamRegister<PathPlannerCommand>)(shadowed ? shadow.Command : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Command", "-", "Path planner command", new RegisterTagAttribute("InternalTags.PathPlannerCommand"));
			var direction = this.AddTamRegister<PathPlannerDirection>((ITamRegister<PathPlannerDirection>)(shadowed ? shadow.Direction : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Direction", "-", "Path planner direction attribute", new RegisterTagAttribute("InternalTags.PathPlannerDirection"));
			var executionOption = this.AddTamRegister<PathPlannerExecutionOption>((ITamRegister<PathPlannerExecutionOption>)(shadowed ? shadow.ExecutionOption : null), shadowed, access & default(RegisterAccess), EditorBrowsableState.Always, "ExecutionOption", "-", "Path planner execution time option ");
			var xnew = this.AddTamRegister<double>((ITamRegister<double>)(shadowed ? shadow.Xnew : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Xnew", "[L]", "New desired position (all motion types)", new RegisterTagAttribute("AxisCommands.PathPlannerDedicatedPosition", null, RegisterTagInheritance.Inherit));
			var xnew2 = this.AddTamRegister<double>((ITamRegister<double>)(shadowed ? shadow.Xnew2 : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Xnew2", "[L]", "New desired position for the second encoder");
			var vnew = this.AddTamRegister<float>((ITamRegister<float>)(shadowed ? shadow.Vnew : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Vnew", "[L]/s", "New desired velocity (all motion types)", new RegisterTagAttribute("AxisCommands.PathPlannerDedicatedVelocity"));
			var anew = this.AddTamRegister<float>((ITamRegister<float>)(shadowed ? shadow.Anew : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Anew", "[L]/s²", "New desired acceleration (all motion types)", new RegisterTagAttribute("AxisCommands.PathPlannerDedicatedAcceleration"));
			var streamX = this.AddTamRegister<double>((ITamRegister<double>)(shadowed ? shadow.StreamX : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "StreamX", "[L]", "New coupled desired position (synchronous motion only)", new RegisterTagAttribute("AxisCommands.PathPlannerNewPosition", null, RegisterTagInheritance.Inherit));
			var streamV = this.AddTamRegister<float>((ITamRegister<float>)(shadowed ? shadow.StreamV : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "StreamV", "[L]/s", "New coupled desired velocity (synchronous motion only)", new RegisterTagAttribute("AxisCommands.PathPlannerNewVelocity"));
			var streamA = this.AddTamRegister<float>((ITamRegister<float>)(shadowed ? shadow.StreamA : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "StreamA", "[L]/s²", "New coupled desired acceleration (synchronous motion only)", new RegisterTagAttribute("AxisCommands.PathPlannerNewAcceleration"));
			var injectedX = this.AddTamRegister<double>((ITamRegister<double>)(shadowed ? shadow.InjectedX : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "InjectedX", "[L]", "injected position between path planner and interpolator");
			var injectedV = this.AddTamRegister<float>((ITamRegister<float>)(shadowed ? shadow.InjectedV : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "InjectedV", "[L]/s", "injected velocity between path planner and interpolator");
			var injectedA = this.AddTamRegister<float>((ITamRegister<float>)(shadowed ? shadow.InjectedA : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "InjectedA", "[L]/s²", "injected acceleration between path planner and interpolator");
			var streamLossPosition = this.AddTamRegister<double>((ITamRegister<double>)(shadowed ? shadow.StreamLossPosition : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "StreamLossPosition", "[L]", "The position to move at, when a fault condition appears, if specified by streamLossAction");
			var streamTimestamp = this.AddTamRegister<uint>((ITamRegister<uint>)(shadowed ? shadow.StreamTimestamp : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "StreamTimestamp", "1", "Timestamp of the path planner path values", new RegisterTagAttribute("AxisCommands.PathPlannerCouplingTimestamp")); if (streamTimestamp != null) streamTimestamp.Converter = new HexRegisterValueConverter<uint>(streamTimestamp);
			var pad = this.AddTamRegister<int>((ITamRegister<int>)(shadowed ? shadow.Pad : null), shadowed, access & default(RegisterAccess), EditorBrowsableState.Always, "Pad", "-", "The position to move at, when a fault condition appears, if specified by streamLossAction");
		}

		internal static PathPlannerCommands CreatePathPlannerCommands(RegisterComposite parent, PathPlannerCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new PathPlannerCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new PathPlannerCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Commit prepared parameters and calculate internal parameters (commitGroup=PathPlanner)
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("Commit prepared parameters and calculate internal parameters (commitGroup=PathPlanner)")]
		public TamRegister<bool> CommitParameter { get { TryGetNode("CommitParameter", out var result); return result as TamRegister<bool>; } }

		/// <summary>
		/// Path planner command
		/// </summary>
		[Browsable(false)]
		[Description("Path planner command")]
		public TamRegister<PathPlannerCommand> Command { get { TryGetNode("Command", out var result); return result as TamRegister<PathPlannerCommand>; } }

		/// <summary>
		/// Path planner direction attribute
		/// </summary>
		[Browsable(false)]
		[Description("Path planner direction attribute")]
		public TamRegister<PathPlannerDirection> Direction { get { TryGetNode("Direction", out var result); return result as TamRegister<PathPlannerDirection>; } }

		/// <summary>
		/// Path planner execution time option 
		/// </summary>
		private TamRegister<PathPlannerExecutionOption> ExecutionOption { get { TryGetNode("ExecutionOption", out var result); return result as TamRegister<PathPlannerExecutionOption>; } }

		/// <summary>
		/// New desired position (all motion types)
		/// </summary>
		[Browsable(false)]
		[Description("New desired position (all motion types) [[L]]")]
		public TamRegister<double> Xnew { get { TryGetNode("Xnew", out var result); return result as TamRegister<double>; } }

		/// <summary>
		/// New desired position for the second encoder
		/// </summary>
		[Browsable(false)]
		[Description("New desired position for the second encoder [[L]]")]
		public TamRegister<double> Xnew2 { get { TryGetNode("Xnew2", out var result); return result as TamRegister<double>; } }

		/// <summary>
		/// New desired velocity (all motion types)
		/// </summary>
		[Browsable(false)]
		[Description("New desired velocity (all motion types) [[L]/s]")]
		public TamRegister<float> Vnew { get { TryGetNode("Vnew", out var result); return result as TamRegister<float>; } }

		/// <summary>
		/// New desired acceleration (all motion types)
		/// </summary>
		[Browsable(false)]
		[Description("New desired acceleration (all motion types) [[L]/s²]")]
		public TamRegister<float> Anew { get { TryGetNode("Anew", out var result); return result as TamRegister<float>; } }

		/// <summary>
		/// New coupled desired position (synchronous motion only)
		/// </summary>
		[Browsable(false)]
		[Description("New coupled desired position (synchronous motion only) [[L]]")]
		public TamRegister<double> StreamX { get { TryGetNode("StreamX", out var result); return result as TamRegister<double>; } }

		/// <summary>
		/// New coupled desired velocity (synchronous motion only)
		/// </summary>
		[Browsable(false)]
		[Description("New coupled desired velocity (synchronous motion only) [[L]/s]")]
		public TamRegister<float> StreamV { get { TryGetNode("StreamV", out var result); return result as TamRegister<float>; } }

		/// <summary>
		/// New coupled desired acceleration (synchronous motion only)
		/// </summary>
		[Browsable(false)]
		[Description("New coupled desired acceleration (synchronous motion only) [[L]/s²]")]
		public TamRegister<float> StreamA { get { TryGetNode("StreamA", out var result); return result as TamRegister<float>; } }

		/// <summary>
		/// injected position between path planner and interpolator
		/// </summary>
		[Browsable(false)]
		[Description("injected position between path planner and interpolator [[L]]")]
		public TamRegister<double> InjectedX { get { TryGetNode("InjectedX", out var result); return result as TamRegister<double>; } }

		/// <summary>
		/// injected velocity between path planner and interpolator
		/// </summary>
		[Browsable(false)]
		[Description("injected velocity between path planner and interpolator [[L]/s]")]
		public TamRegister<float> InjectedV { get { TryGetNode("InjectedV", out var result); return result as TamRegister<float>; } }

		/// <summary>
		/// injected acceleration between path planner and interpolator
		/// </summary>
		[Browsable(false)]
		[Description("injected acceleration between path planner and interpolator [[L]/s²]")]
		public TamRegister<float> InjectedA { get { TryGetNode("InjectedA", out var result); return result as TamRegister<float>; } }

		/// <summary>
		/// The position to move at, when a fault condition appears, if specified by streamLossAction
		/// </summary>
		[Browsable(false)]
		[Description("The position to move at, when a fault condition appears, if specified by streamLossAction [[L]]")]
		public TamRegister<double> StreamLossPosition { get { TryGetNode("StreamLossPosition", out var result); return result as TamRegister<double>; } }

		/// <summary>
		/// Timestamp of the path planner path values
		/// </summary>
		[Browsable(false)]
		[Description("Timestamp of the path planner path values [1]")]
		public TamRegister<uint> StreamTimestamp { get { TryGetNode("StreamTimestamp", out var result); return result as TamRegister<uint>; } }

		/// <summary>
		/// The position to move at, when a fault condition appears, if specified by streamLossAction
		/// </summary>
		private TamRegister<int> Pad { get { TryGetNode("Pad", out var result); return result as TamRegister<int>; } }

		///<inheritdoc/>
		public override uint ShadowOffset { get { IRegisterComponent sh = this.shadow; return sh.Offset; } }

		///<inheritdoc/>
		public override bool IsCommittable => this != this.shadow;
	}
}

namespace Melbenex.Tam.Rlid16 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Registers of <c>GeneralInternalCommands</c> in register layout 16, as the Tama interface of this layout lays them out.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class GeneralInternalCommands : RegisterComposite {
		private GeneralInternalCommands shadow;

		private GeneralInternalCommands(RegisterComposite parent, GeneralInternalCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var _tamRequest = AddTamRegister<int>(needsShadow ? shadow.TamRequest : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "TamRequest", "struct", "Identifies a new axis control request to serve", new RegisterTagAttribute("InternalTags.TamRequest", "General"));
			var _event = AddTamRegister<Melbenex.TriaLink.DeviceEvent>(needsShadow ? shadow.Event : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Event", "-", "Event for the drive state machine", new RegisterTagAttribute("InternalTags.Event", "Drive"));
			var _eventParameter = AddTamReadonlyRegister<int>(needsShadow ? shadow.EventParameter : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "EventParameter", "-", "Event parameter for the drive state machine", new RegisterTagAttribute("InternalTags.EventParameter", "Drive"));
			var _timingSelectorLowPriorityTask = AddTamRegister<Melbenex.Tam.Registers.TimingAnalysisLowPriorityTaskCommand>(needsShadow ? shadow.TimingSelectorLowPriorityTask : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "TimingSelectorLowPriorityTask", "-", "Timing analysis selection for low priority task. Measured time is available in general internal signals");
			var _timingSelectorHighPriorityTask = AddTamRegister<Melbenex.Tam.Registers.TimingAnalysisHighPriorityTaskCommand>(needsShadow ? shadow.TimingSelectorHighPriorityTask : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "TimingSelectorHighPriorityTask", "-", "Timing analysis selection for high priority task. Measured time is available in general internal signals");
		}

		internal static GeneralInternalCommands CreateGeneralInternalCommands(RegisterComposite parent, GeneralInternalCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new GeneralInternalCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralInternalCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The TamRequest register.</summary>
		[Browsable(false)]
		public TamRegister<int> TamRequest {
			get {
				IRegisterComponent node;
				TryGetNode("TamRequest", out node);
				return node as TamRegister<int>;
			}
		}

		/// <summary>The Event register.</summary>
		[Browsable(false)]
		public TamRegister<Melbenex.TriaLink.DeviceEvent> Event {
			get {
				IRegisterComponent node;
				TryGetNode("Event", out node);
				return node as TamRegister<Melbenex.TriaLink.DeviceEvent>;
			}
		}

		/// <summary>The EventParameter register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> EventParameter {
			get {
				IRegisterComponent node;
				TryGetNode("EventParameter", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The TimingSelectorLowPriorityTask register.</summary>
		[Browsable(false)]
		public TamRegister<Melbenex.Tam.Registers.TimingAnalysisLowPriorityTaskCommand> TimingSelectorLowPriorityTask {
			get {
				IRegisterComponent node;
				TryGetNode("TimingSelectorLowPriorityTask", out node);
				return node as TamRegister<Melbenex.Tam.Registers.TimingAnalysisLowPriorityTaskCommand>;
			}
		}

		/// <summary>The TimingSelectorHighPriorityTask register.</summary>
		[Browsable(false)]
		public TamRegister<Melbenex.Tam.Registers.TimingAnalysisHighPriorityTaskCommand> TimingSelectorHighPriorityTask {
			get {
				IRegisterComponent node;
				TryGetNode("TimingSelectorHighPriorityTask", out node);
				return node as TamRegister<Melbenex.Tam.Registers.TimingAnalysisHighPriorityTaskCommand>;
			}
		}

		/// <summary>The offset of the shadow register set.</summary>
		public override uint ShadowOffset { get { IRegisterComponent component = shadow; return component.Offset; } }

		/// <summary>Whether this composite is committable.</summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}

namespace Melbenex.Tam.Rlid19 {
  using System.CodeDom.Compiler;
  using System.ComponentModel;
  using Melbenex.Tam.Registers;

	/// <summary>Compensation Axis activation</summary>
	[Description("Compensation Axis activation")]
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public enum CompensationAxisActivation {
		/// <summary>No command</summary>
		[Description("No command")]
		Disabled = 0,

		/// <summary>Activate the function but do not add to the encoders</summary>
		[Description("Activate the function but do not add to the encoders")]
		Evaluate = 1,

		/// <summary>Activate the function and add the compensation output to the encoders</summary>
		[Description("Activate the function and add the compensation output to the encoders")]
		AddToEncoders = 2,
	}

	/// <summary>AxisCompensation activation</summary>
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public sealed class CompensationAxisCommands: RegisterComposite {

		private CompensationAxisCommands shadow;

		private CompensationAxisCommands(RegisterComposite parent, CompensationAxisCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;

			AddTamRegister<CompensationAxisActivation>(needsShadow ? shadow.Activation : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Activation", "-", "AxisCompensation activation");
			AddTamRegister<int>(needsShadow ? shadow.Pad : null, needsShadow, access & RegisterAccess.None, EditorBrowsableState.Always, "Pad", "-", "Try homing manually without motion controller");
		}

		internal static CompensationAxisCommands CreateCompensationAxisCommands(RegisterComposite parent, CompensationAxisCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new CompensationAxisCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new CompensationAxisCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>AxisCompensation activation</summary>
		[Browsable(false), Description("AxisCompensation activation")]
		public ITamRegister<CompensationAxisActivation> Activation {
			get {
				IRegisterComponent component;
				this.TryGetNode("Activation", out component);
				return component as ITamRegister<CompensationAxisActivation>;
			}
		}

		private ITamRegister<int> Pad {
			get {
				IRegisterComponent component;
				this.TryGetNode("Pad", out component);
				return component as ITamRegister<int>;
			}
		}

		/// <summary>Beginning address of the shadow area.</summary>
		public override uint ShadowOffset {
			get {
				var shadow = (IRegisterComponent)this.shadow;
				return shadow.Offset;
			}
		}

		/// <summary>Can this component be committed at all?</summary>
		public override bool IsCommittable { get { return this != this.shadow; } }
	}

	/// <summary>Axis compensation commands</summary>
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public sealed class CompensationsCommands: RegisterComposite {

		private CompensationsCommands shadow;

		private CompensationsCommands(RegisterComposite parent, CompensationsCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;

			var axis = CompensationAxisCommands.CreateCompensationAxisCommands(this, needsShadow ? shadow.Axis : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Axis", "-", "Axis compensation commands");
			AddComponent(axis);
		}

		internal static CompensationsCommands CreateCompensationsCommands(RegisterComposite parent, CompensationsCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new CompensationsCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new CompensationsCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>Axis compensation commands</summary>
		[Browsable(false), Description("Axis compensation commands")]
		public CompensationAxisCommands Axis {
			get {
				IRegisterComponent component;
				this.TryGetNode("Axis", out component);
				return component as CompensationAxisCommands;
			}
		}

		/// <summary>Beginning address of the shadow area.</summary>
		public override uint ShadowOffset {
			get {
				var shadow = (IRegisterComponent)this.shadow;
				return shadow.Offset;
			}
		}

		/// <summary>Can this component be committed at all?</summary>
		public override bool IsCommittable { get { return this != this.shadow; } }
	}

	/// <summary>The publisher channel</summary>
	[Description("The publisher channel")]
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public enum Channel {
		/// <summary>publishing is disabled</summary>
		[Description("publishing is disabled")]
		Disabled = 0,

		/// <summary>Publish to/from channel 1</summary>
		[Description("Publish to/from channel 1")]
		Channel1 = 1,

		/// <summary>Publish to/from channel 2</summary>
		[Description("Publish to/from channel 2")]
		Channel2 = 2,

		/// <summary>Publish to/from channel 3</summary>
		[Description("Publish to/from channel 3")]
		Channel3 = 3,

		/// <summary>Publish to/from channel 4</summary>
		[Description("Publish to/from channel 4")]
		Channel4 = 4,

		/// <summary>Publish to/from channel 5</summary>
		[Description("Publish to/from channel 5")]
		Channel5 = 5,

		/// <summary>Publish to/from channel 6</summary>
		[Description("Publish to/from channel 6")]
		Channel6 = 6,

		/// <summary>Publish to/from channel 7</summary>
		[Description("Publish to/from channel 7")]
		Channel7 = 7,

		/// <summary>Publish to/from channel 8</summary>
		[Description("Publish to/from channel 8")]
		Channel8 = 8,

		/// <summary>Publish to/from channel 9</summary>
		[Description("Publish to/from channel 9")]
		Channel9 = 9,

		/// <summary>Publish to/from channel 10</summary>
		[Description("Publish to/from channel 10")]
		Channel10 = 10,

		/// <summary>Publish to/from channel 11</summary>
		[Description("Publish to/from channel 11")]
		Channel11 = 11,

		/// <summary>Publish to/from channel 12</summary>
		[Description("Publish to/from channel 12")]
		Channel12 = 12,

		/// <summary>Publish to/from channel 13</summary>
		[Description("Publish to/from channel 13")]
		Channel13 = 13,

		/// <summary>Publish to/from channel 14</summary>
		[Description("Publish to/from channel 14")]
		Channel14 = 14,

		/// <summary>Publish to/from channel 15</summary>
		[Description("Publish to/from channel 15")]
		Channel15 = 15,

		/// <summary>Publish to/from channel 16</summary>
		[Description("Publish to/from channel 16")]
		Channel16 = 16,
	}

	/// <summary>The source for the cogging function</summary>
	[Description("The source for the cogging function")]
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public enum CoggingSource {
		/// <summary>The function is disabled</summary>
		[Description("The function is disabled")]
		Disabled = 0,

		/// <summary>Encoder 0 is used as source</summary>
		[Description("Encoder 0 is used as source")]
		Encoder0 = 1,

		/// <summary>Encoder 1 is used as source</summary>
		[Description("Encoder 1 is used as source")]
		Encoder1 = 2,

		/// <summary>The commutation angle is used as source</summary>
		[Description("The commutation angle is used as source")]
		CommutationAngle = 3,

		/// <summary>The motor turn is used as source</summary>
		[Description("The motor turn is used as source")]
		MotorTurn = 4,
	}

	/// <summary>The operating mode of the current controller</summary>
	[Description("The operating mode of the current controller")]
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public enum CurrentControllerMode {
		/// <summary>The controller and PWM is disabled</summary>
		[Description("The controller and PWM is disabled")]
		Disabled = 0,

		/// <summary>The controller is enabled</summary>
		[Description("The controller is enabled")]
		Enabled = 1,

		/// <summary>The controller is enabled in stopping mode with stopping PWM</summary>
		[Description("The controller is enabled in stopping mode with stopping PWM")]
		Stopping = 2,
	}

	/// <summary>Ethernet Tria-Link state</summary>
	[Description("Ethernet Tria-Link state")]
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public enum EthernetTrialinkState {
		/// <summary>Free</summary>
		[Description("Free")]
		Free = 0,

		/// <summary>This connection is an active Tria-Link port</summary>
		[Description("This connection is an active Tria-Link port")]
		TrialinkActive = 1,

		/// <summary>Timeout test on a Tria-Link port</summary>
		[Description("Timeout test on a Tria-Link port")]
		TrialinkTimeoutTest = 2,

		/// <summary>This connection is an active WebSocket port</summary>
		[Description("This connection is an active WebSocket port")]
		WebSocketActive = 4,

		/// <summary>This connection is a closing WebSocket port</summary>
		[Description("This connection is a closing WebSocket port")]
		WebSocketClosing = 5,

		/// <summary>This port was closed and abos will be stopped</summary>
		[Description("This port was closed and abos will be stopped")]
		ConnectionClosing = 6,
	}

	/// <summary>Select the device that is used as digital input source</summary>
	[Description("Select the device that is used as digital input source")]
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public enum EventAxis {
		/// <summary>Trigger from Axis0</summary>
		[Description("Trigger from Axis0")]
		Axis0 = 0,

		/// <summary>Trigger from Axis1</summary>
		[Description("Trigger from Axis1")]
		Axis1 = 1,
	}

	/// <summary>The mode of a pulse train channel</summary>
	[Description("The mode of a pulse train channel")]
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public enum OptionTof2Mode {
		/// <summary>Outputs disabled, driving low. Use this for legacy mode with localbus persistence</summary>
		[Description("Outputs disabled, driving low. Use this for legacy mode with localbus persistence")]
		Disabled = 0,

		/// <summary>Pulse timer mode in units of s. Set analogOut0 for delayA, analogOut1 for durationA, analogOut2 for delayB, analogOut3 for durationB</summary>
		[Description("Pulse timer mode in units of s. Set analogOut0 for delayA, analogOut1 for durationA, analogOut2 for delayB, analogOut3 for durationB")]
		PulseTimer = 1,
	}

	/// <summary>The settling criterion</summary>
	[Description("The settling criterion")]
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public enum PositionErrorAnalysisMethod {
		/// <summary>No settling test</summary>
		[Description("No settling test")]
		Disabled = 0,

		/// <summary>Calculate the standard deviation after every time span</summary>
		[Description("Calculate the standard deviation after every time span")]
		StandardDeviation = 1,

		/// <summary>settling time analysis</summary>
		[Description("settling time analysis")]
		SettlingTime = 5,

		/// <summary>settling time analysis</summary>
		[Description("settling time analysis")]
		MoveAndSettlingTime = 6,

		/// <summary>The integrated error squared method</summary>
		[Description("The integrated error squared method")]
		ISE = 7,

		/// <summary>The integrated error squared times time method</summary>
		[Description("The integrated error squared times time method")]
		ITSE = 8,
	}

	/// <summary>The source table to be used</summary>
	[Description("The source table to be used")]
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public enum SourceTable {
		/// <summary>table is disabled</summary>
		[Description("table is disabled")]
		Disabled = 0,

		/// <summary>table Small1</summary>
		[Description("table Small1")]
		Small1 = 1,

		/// <summary>table Small2</summary>
		[Description("table Small2")]
		Small2 = 2,

		/// <summary>table Small3</summary>
		[Description("table Small3")]
		Small3 = 3,

		/// <summary>table Small4</summary>
		[Description("table Small4")]
		Small4 = 4,

		/// <summary>table Small5</summary>
		[Description("table Small5")]
		Small5 = 5,

		/// <summary>table Small6</summary>
		[Description("table Small6")]
		Small6 = 6,

		/// <summary>table Small7</summary>
		[Description("table Small7")]
		Small7 = 7,

		/// <summary>table Small8</summary>
		[Description("table Small8")]
		Small8 = 8,

		/// <summary>table Large1</summary>
		[Description("table Large1")]
		Large1 = 9,

		/// <summary>table Large2</summary>
		[Description("table Large2")]
		Large2 = 10,
	}

	/// <summary>x</summary>
	[Description("x")]
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public enum TableType {
		/// <summary>This is a user specific table</summary>
		[Description("This is a user specific table")]
		User = 0,

		/// <summary>This is a cogging compensation table, to be used with the corresponding firmware feature</summary>
		[Description("This is a cogging compensation table, to be used with the corresponding firmware feature")]
		CoggingCompensationV1 = 5,

		/// <summary>This is a axis compensation table, to be used with the corresponding firmware feature</summary>
		[Description("This is a axis compensation table, to be used with the corresponding firmware feature")]
		AxisCompensationV1 = 10,
	}

}

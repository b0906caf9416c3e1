namespace Melbenex.Tam.Rlid6 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Registers of <c>GeneralCommands</c> in register layout 6, as the Tama interface of this layout lays them out.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class GeneralCommands : RegisterComposite {
		private GeneralCommands shadow;

		private GeneralCommands(RegisterComposite parent, GeneralCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var _commitParameter = AddTamRegister<bool>(needsShadow ? shadow.CommitParameter : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "CommitParameter", @"-", "Commit prepared parameters and calc internal parameters (commitGroup=General)", new RegisterTagAttribute("CommitSwitch", "General"));
			var _powerSwitchDisable1 = AddTamReadonlyRegister<bool>(needsShadow ? shadow.PowerSwitchDisable1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PowerSwitchDisable1", @"-", @"Control for power switch channel 1", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
			var _powerSwitchDisable2 = AddTamReadonlyRegister<bool>(needsShadow ? shadow.PowerSwitchDisable2 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PowerSwitchDisable2", @"-", @"Control for power switch channel 2", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
			var _powerBridgeShutdown = AddTamReadonlyRegister<bool>(needsShadow ? shadow.PowerBridgeShutdown : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PowerBridgeShutdown", @"-", "Control for PowerBridge Shutdown");
			var _output1 = AddTamRegister<bool>(needsShadow ? shadow.Output1 : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Output1", @"-", "Control for output 1");
			var _output2 = AddTamRegister<bool>(needsShadow ? shadow.Output2 : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Output2", @"-", "Control for output 2");
			var _ledPowerGreen = AddTamReadonlyRegister<bool>(needsShadow ? shadow.LedPowerGreen : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LedPowerGreen", @"-", "Control for LED PowerGreen ");
			var _ledPowerRed = AddTamReadonlyRegister<bool>(needsShadow ? shadow.LedPowerRed : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LedPowerRed", @"-", "Control for LED PowerRed");
			var _ledStatusGreen = AddTamReadonlyRegister<bool>(needsShadow ? shadow.LedStatusGreen : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LedStatusGreen", @"-", "Control for LED StatusGreen");
			var _ledStatusRed = AddTamReadonlyRegister<bool>(needsShadow ? shadow.LedStatusRed : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LedStatusRed", @"-", "Control for LED StatusRed");
			var _externalError = AddTamRegister<bool>(needsShadow ? shadow.ExternalError : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "ExternalError", @"-", "input for external error", new RegisterTagAttribute("InternalTags.ExternalError"));
			var _pulseTrainCyclicOutputValue1 = AddTamRegister<float>(needsShadow ? shadow.PulseTrainCyclicOutputValue1 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PulseTrainCyclicOutputValue1", "-", "The cyclic output value 1 to transfer to the pulse train device", new RegisterTagAttribute("PulseTrainPositionOrVelocity", null));
			var _internals = GeneralInternalCommands.CreateGeneralInternalCommands(this, needsShadow ? shadow.Internals : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Internals", "-", "Internals");
			AddComponent(_internals);
		}

		internal static GeneralCommands CreateGeneralCommands(RegisterComposite parent, GeneralCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new GeneralCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The CommitParameter register.</summary>
		[Browsable(false)]
		public TamRegister<bool> CommitParameter {
			get {
				IRegisterComponent node;
				TryGetNode("CommitParameter", out node);
				return node as TamRegister<bool>;
			}
		}

		/// <summary>The PowerSwitchDisable1 register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<bool> PowerSwitchDisable1 {
			get {
				IRegisterComponent node;
				TryGetNode("PowerSwitchDisable1", out node);
				return node as TamReadonlyRegister<bool>;
			}
		}

		/// <summary>The PowerSwitchDisable2 register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<bool> PowerSwitchDisable2 {
			get {
				IRegisterComponent node;
				TryGetNode("PowerSwitchDisable2", out node);
				return node as TamReadonlyRegister<bool>;
			}
		}

		/// <summary>The PowerBridgeShutdown register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<bool> PowerBridgeShutdown {
			get {
				IRegisterComponent node;
				TryGetNode("PowerBridgeShutdown", out node);
				return node as TamReadonlyRegister<bool>;
			}
		}

		/// <summary>The Output1 register.</summary>
		[Browsable(false)]
		public TamRegister<bool> Output1 {
			get {
				IRegisterComponent node;
				TryGetNode("Output1", out node);
				return node as TamRegister<bool>;
			}
		}

		/// <summary>The Output2 register.</summary>
		[Browsable(false)]
		public TamRegister<bool> Output2 {
			get {
				IRegisterComponent node;
				TryGetNode("Output2", out node);
				return node as TamRegister<bool>;
			}
		}

		/// <summary>The LedPowerGreen register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<bool> LedPowerGreen {
			get {
				IRegisterComponent node;
				TryGetNode("LedPowerGreen", out node);
				return node as TamReadonlyRegister<bool>;
			}
		}

		/// <summary>The LedPowerRed register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<bool> LedPowerRed {
			get {
				IRegisterComponent node;
				TryGetNode("LedPowerRed", out node);
				return node as TamReadonlyRegister<bool>;
			}
		}

		/// <summary>The LedStatusGreen register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<bool> LedStatusGreen {
			get {
				IRegisterComponent node;
				TryGetNode("LedStatusGreen", out node);
				return node as TamReadonlyRegister<bool>;
			}
		}

		/// <summary>The LedStatusRed register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<bool> LedStatusRed {
			get {
				IRegisterComponent node;
				TryGetNode("LedStatusRed", out node);
				return node as TamReadonlyRegister<bool>;
			}
		}

		/// <summary>The ExternalError register.</summary>
		[Browsable(false)]
		public TamRegister<bool> ExternalError {
			get {
				IRegisterComponent node;
				TryGetNode("ExternalError", out node);
				return node as TamRegister<bool>;
			}
		}

		/// <summary>The PulseTrainCyclicOutputValue1 register.</summary>
		[Browsable(false)]
		public TamRegister<float> PulseTrainCyclicOutputValue1 {
			get {
				IRegisterComponent node;
				TryGetNode("PulseTrainCyclicOutputValue1", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The Internals registers.</summary>
		[Browsable(false)]
		public GeneralInternalCommands Internals {
			get {
				IRegisterComponent node;
				TryGetNode("Internals", out node);
				return node as GeneralInternalCommands;
			}
		}

		/// <summary>The offset of the shadow register set.</summary>
		public override uint ShadowOffset { get { IRegisterComponent component = shadow; return component.Offset; } }

		/// <summary>Whether this composite is committable.</summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}

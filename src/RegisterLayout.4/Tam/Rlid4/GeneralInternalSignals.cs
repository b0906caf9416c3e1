namespace Melbenex.Tam.Rlid4 {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Class provides access to register array: 'generalInternalSignals'
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class GeneralInternalSignals : RegisterComposite {
		readonly GeneralInternalSignals shadow;

		GeneralInternalSignals(RegisterComposite parent, GeneralInternalSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;

			var mergedStates = AddTamReadonlyRegister(hasShadow ? shadow.MergedStates : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "MergedStates", "struct", "The merged drive and axes states and the transition bit set", new RegisterTagAttribute("GeneralSignals.States"), new RegisterTagAttribute("GeneralSignals.StateTransition"));
			if (mergedStates != null) {
				mergedStates.Converter = new HexRegisterValueConverter(mergedStates);
			}

			var mergedErrors = AddTamReadonlyRegister(hasShadow ? shadow.MergedErrors : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "MergedErrors", "struct", "The merged drive and axes error identification", new RegisterTagAttribute("GeneralSignals.Errors"));
			if (mergedErrors != null) {
				mergedErrors.Converter = new HexRegisterValueConverter(mergedErrors);
			}

			var tamRequest = AddTamReadonlyRegister(hasShadow ? shadow.TamRequest : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TamRequest", "struct", "Identifies the last executed drive control request", new RegisterTagAttribute("GeneralSignals.DeviceRequest"));
			if (tamRequest != null) {
				tamRequest.Converter = new HexRegisterValueConverter(tamRequest);
			}

			var outputPhases = AddTamReadonlyArray(hasShadow ? shadow.OutputPhases : null, hasShadow, 3, access & RegisterAccess.Read, EditorBrowsableState.Always, "OutputPhases", "1", "PWM/SVM output phases");

			var supervisionLogicMonitor = AddTamReadonlyRegister(hasShadow ? shadow.SupervisionLogicMonitor : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SupervisionLogicMonitor", "-", "Supervision bits of logic monitor (STO(b15:14);Temperatures(b13:b10);Voltages(b9:b0))");
			if (supervisionLogicMonitor != null) {
				supervisionLogicMonitor.Converter = new HexRegisterValueConverter(supervisionLogicMonitor);
			}

			var supervisionBridgeMonitor = AddTamReadonlyRegister(hasShadow ? shadow.SupervisionBridgeMonitor : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SupervisionBridgeMonitor", "-", "Supervision bits of bridge monitor (PWR(b15:14);Temperatures(b13:b10);Voltages(b9:b0))");
			if (supervisionBridgeMonitor != null) {
				supervisionBridgeMonitor.Converter = new HexRegisterValueConverter(supervisionBridgeMonitor);
			}

			var switchStatesAndTimes = AddTamReadonlyArray(hasShadow ? shadow.SwitchStatesAndTimes : null, hasShadow, 2, access & RegisterAccess.Read, EditorBrowsableState.Always, "SwitchStatesAndTimes", "1", "Switch states and times for the PulseWidthModulation");

			var timingLowPriorityTask = AddTamReadonlyRegister(hasShadow ? shadow.TimingLowPriorityTask : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TimingLowPriorityTask", "us", "Timing analysis of low priority task. Depends on setting in timingSelectorLowPriorityTask");

			var timingHighPriorityTask = AddTamReadonlyRegister(hasShadow ? shadow.TimingHighPriorityTask : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TimingHighPriorityTask", "us", "Timing analysis of high priority task. Depends on setting in timingSelectorHighPriorityTask");

			// Component generalSignals register array

			var generalSignals = GeneralPurposeSignals.CreateGeneralPurposeSignals(this, hasShadow ? shadow.GeneralSignals : null, hasShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "GeneralSignals", "-", "General purpose test signals to scope");
			AddComponent(generalSignals);
		}

		internal static GeneralInternalSignals CreateGeneralInternalSignals(RegisterComposite parent, GeneralInternalSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new GeneralInternalSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralInternalSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// The merged drive and axes states and the transition bit set
		/// [Struct]
		/// </summary>
		[Browsable(false), Description("The merged drive and axes states and the transition bit set [struct]")]
		public TamReadonlyRegister<int> MergedStates {
			get { return this[0] as TamReadonlyRegister<int>; }
		}

		/// <summary>
		/// The merged drive and axes error identification
		/// [Struct]
		/// </summary>
		[Browsable(false), Description("The merged drive and axes error identification [struct]")]
		public TamReadonlyRegister<int> MergedErrors {
			get { return this[1] as TamReadonlyRegister<int>; }
		}

		/// <summary>
		/// Identifies the last executed drive control request
		/// [Struct]
		/// </summary>
		[Browsable(false), Description("Identifies the last executed drive control request [struct]")]
		public TamReadonlyRegister<int> TamRequest {
			get { return this[2] as TamReadonlyRegister<int>; }
		}

		/// <summary>
		/// PWM/SVM output phases
		/// [1]
		/// </summary>
		[Browsable(false), Description("PWM/SVM output phases [1]")]
		public TamReadonlyArray<int> OutputPhases {
			get { return this[3] as TamReadonlyArray<int>; }
		}

		/// <summary>
		/// Supervision bits of logic monitor (STO(b15:14);Temperatures(b13:b10);Voltages(b9:b0))
		/// [-]
		/// </summary>
		[Browsable(false), Description("Supervision bits of logic monitor (STO(b15:14);Temperatures(b13:b10);Voltages(b9:b0))")]
		public TamReadonlyRegister<int> SupervisionLogicMonitor {
			get { return this[4] as TamReadonlyRegister<int>; }
		}

		/// <summary>
		/// Supervision bits of bridge monitor (PWR(b15:14);Temperatures(b13:b10);Voltages(b9:b0))
		/// [-]
		/// </summary>
		[Browsable(false), Description("Supervision bits of bridge monitor (PWR(b15:14);Temperatures(b13:b10);Voltages(b9:b0))")]
		public TamReadonlyRegister<int> SupervisionBridgeMonitor {
			get { return this[5] as TamReadonlyRegister<int>; }
		}

		/// <summary>
		/// Switch states and times for the PulseWidthModulation
		/// [1]
		/// </summary>
		[Browsable(false), Description("Switch states and times for the PulseWidthModulation [1]")]
		public TamReadonlyArray<int> SwitchStatesAndTimes {
			get { return this[6] as TamReadonlyArray<int>; }
		}

		/// <summary>
		/// Timing analysis of low priority task. Depends on setting in timingSelectorLowPriorityTask
		/// [us]
		/// </summary>
		[Browsable(false), Description("Timing analysis of low priority task. Depends on setting in timingSelectorLowPriorityTask [us]")]
		public TamReadonlyRegister<float> TimingLowPriorityTask {
			get { return this[7] as TamReadonlyRegister<float>; }
		}

		/// <summary>
		/// Timing analysis of high priority task. Depends on setting in timingSelectorHighPriorityTask
		/// [us]
		/// </summary>
		[Browsable(false), Description("Timing analysis of high priority task. Depends on setting in timingSelectorHighPriorityTask [us]")]
		public TamReadonlyRegister<float> TimingHighPriorityTask {
			get { return this[8] as TamReadonlyRegister<float>; }
		}

		/// <summary>
		/// General purpose test signals to scope
		/// </summary>
		[Browsable(false), Description("General purpose test signals to scope")]
		public GeneralPurposeSignals GeneralSignals {
			get { return this[9] as GeneralPurposeSignals; }
		}

		/// <summary>
		/// The offset of the shadow register set.
		/// </summary>
		public override uint ShadowOffset { get { IRegisterComponent component = shadow; return component.Offset; } }

		/// <summary>
		/// Returns whether this register is committable.
		/// </summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}

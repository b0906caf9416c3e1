/*
 * Builds a composite of eight read-only monitor registers, added in a fixed order so that each one
 * sits at index 0 to 7. The factory can first build a read-only shadow instance at the given
 * offset and then place the main instance right after it. Each register of the main instance is
 * linked to the register at the same index in the shadow. ShadowOffset and IsCommittable both
 * depend on whether a separate shadow exists.
 */
namespace Melbenex.Tam.Rlid19 {
	using System.ComponentModel;

	using Melbenex.Tam.Registers;

	/// <summary>
	/// Monitor values published cyclically: the registers of <see cref="GeneralInternalSignalsMonitorsMix2"/>,
	/// with the motor temperature as a float (see the Tama interface of this layout).
	/// </summary>
	public sealed class GeneralInternalSignalsMonitorsMix3 : RegisterComposite {
		/// <summary>
		/// Holds the separate shadow instance, or this instance itself when none was given, so it
		/// is never null after construction.
		/// </summary>
		private GeneralInternalSignalsMonitorsMix3 shadow;

		private GeneralInternalSignalsMonitorsMix3(RegisterComposite parent, GeneralInternalSignalsMonitorsMix3 shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			bool hasShadow = (object)shadow != null;
			// Falling back to this lets ShadowOffset and IsCommittable work without null checks.
			this.shadow = hasShadow ? shadow : this;
			// shadow[n] is cast by index, so the order of the Add calls here must stay the same
			// for shadow and main or the links would pair the wrong registers.
			var tcMonitor = AddTamReadonlyRegister<int>(hasShadow ? (ITamReadonlyRegister<int>)shadow[0] : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TcMonitor", "1", "internal");
			// Integer monitors get a hex converter only when a register was actually returned.
			if ((object)tcMonitor != null)
				tcMonitor.Converter = new HexRegisterValueConverter(tcMonitor);
			AddTamReadonlyRegister<float>(hasShadow ? (ITamReadonlyRegister<float>)shadow[1] : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "BridgeMonitor", "°C", "internal");
			var digIoMonitor = AddTamReadonlyRegister<int>(hasShadow ? (ITamReadonlyRegister<int>)shadow[2] : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DigIoMonitor", "1", "internal");
			if ((object)digIoMonitor != null)
				digIoMonitor.Converter = new HexRegisterValueConverter(digIoMonitor);
			var safetyMonitorA = AddTamReadonlyRegister<int>(hasShadow ? (ITamReadonlyRegister<int>)shadow[3] : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SafetyMonitorA", "1", "internal");
			if ((object)safetyMonitorA != null)
				safetyMonitorA.Converter = new HexRegisterValueConverter(safetyMonitorA);
			var safetyMonitorB = AddTamReadonlyRegister<int>(hasShadow ? (ITamReadonlyRegister<int>)shadow[4] : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SafetyMonitorB", "1", "internal");
			if ((object)safetyMonitorB != null)
				safetyMonitorB.Converter = new HexRegisterValueConverter(safetyMonitorB);
			AddTamReadonlyRegister<float>(hasShadow ? (ITamReadonlyRegister<float>)shadow[5] : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "OptionModuleA", "", "internal");
			AddTamReadonlyRegister<float>(hasShadow ? (ITamReadonlyRegister<float>)shadow[6] : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "OptionModuleB", "-", "internal");
			AddTamReadonlyRegister<float>(hasShadow ? (ITamReadonlyRegister<float>)shadow[7] : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "MotorTemperature", "°C", "internal");
		}

		internal static GeneralInternalSignalsMonitorsMix3 CreateGeneralInternalSignalsMonitorsMix3(RegisterComposite parent, GeneralInternalSignalsMonitorsMix3 shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if ((object)shadow == null && needsShadow) {
				// The shadow shares the parent, is limited to read access and is marked "<Shadow>"
				// in its description.
				shadow = new GeneralInternalSignalsMonitorsMix3(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				// The main instance starts just past the shadow: offset 100 with a shadow size of
				// S puts it at 100 + S.
				offset += shadow.SingleSize;
			}
			// A shadow passed in by the caller leaves the offset unchanged.
			return new GeneralInternalSignalsMonitorsMix3(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The offset of the shadow register set.</summary>
		public override uint ShadowOffset {
			// Without a separate shadow, this equals the instance's own Offset.
			get { return this.shadow.Offset; }
		}

		/// <summary>Whether this composite is committable.</summary>
		public override bool IsCommittable {
			// True only when a separate shadow instance was linked.
			get { return this != shadow; }
		}
	}
}

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	/// <summary>
	/// internal signals monitors
	/// </summary>
	/// <remarks>
	/// Tag(s): Units:Heterogeneous
	/// </remarks>
	[GeneratedCode("RegistersToCsharp.xsl", "37655"), SuppressMessage("Microsoft.Maintainability", "CA1501")]
	public sealed class GeneralInternalSignalsMonitorsFloat : RegisterComposite {
		private GeneralInternalSignalsMonitorsFloat shadow;

		private GeneralInternalSignalsMonitorsFloat(RegisterComposite parent, GeneralInternalSignalsMonitorsFloat shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = !ReferenceEquals(shadow, null);
			this.shadow = needsShadow ? shadow : this;
			this.AddTamReadonlyRegister(needsShadow ? shadow.TcMonitor : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(TcMonitor), "", "internal");
			this.AddTamReadonlyRegister(needsShadow ? shadow.BridgeMonitor : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(BridgeMonitor), "", "internal");
			this.AddTamReadonlyRegister(needsShadow ? shadow.DigIoMonitor : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(DigIoMonitor), "", "internal");
			this.AddTamReadonlyRegister(needsShadow ? shadow.SafetyMonitorA : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(SafetyMonitorA), "", "internal");
			this.AddTamReadonlyRegister(needsShadow ? shadow.SafetyMonitorB : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(SafetyMonitorB), "", "internal");
			this.AddTamReadonlyRegister(needsShadow ? shadow.OptionModuleA : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(OptionModuleA), "", "internal");
			this.AddTamReadonlyRegister(needsShadow ? shadow.OptionModuleB : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(OptionModuleB), "", "internal");
			this.AddTamReadonlyRegister(needsShadow ? shadow.MotorTemperature : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(MotorTemperature), "", "internal");
		}

		internal static GeneralInternalSignalsMonitorsFloat CreateGeneralInternalSignalsMonitorsFloat(RegisterComposite parent, GeneralInternalSignalsMonitorsFloat shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (ReferenceEquals(shadow, null) && needsShadow) {
				shadow = new GeneralInternalSignalsMonitorsFloat(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralInternalSignalsMonitorsFloat(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Browsable(false), Description("internal []")]
		public TamReadonlyRegister<float> TcMonitor {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(TcMonitor), out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		[Browsable(false), Description("internal []")]
		public TamReadonlyRegister<float> BridgeMonitor {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(BridgeMonitor), out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		[Browsable(false), Description("internal []")]
		public TamReadonlyRegister<float> DigIoMonitor {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(DigIoMonitor), out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		[Browsable(false), Description("internal []")]
		public TamReadonlyRegister<float> SafetyMonitorA {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(SafetyMonitorA), out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		[Browsable(false), Description("internal []")]
		public TamReadonlyRegister<float> SafetyMonitorB {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(SafetyMonitorB), out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		[Browsable(false), Description("internal []")]
		public TamReadonlyRegister<float> OptionModuleA {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(OptionModuleA), out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		[Browsable(false), Description("internal []")]
		public TamReadonlyRegister<float> OptionModuleB {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(OptionModuleB), out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		[Browsable(false), Description("internal []")]
		public TamReadonlyRegister<float> MotorTemperature {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(MotorTemperature), out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>
		/// Returns the relative address of the shadow node.
		/// </summary>
		/// <remarks>
		/// The value is undefined if <see cref="RegisterComponent.CanWrite"/> is false.
		/// </remarks>
		public override uint ShadowOffset => shadow.Offset;

		/// <summary>
		/// Returns true if there is a shadow space.
		/// </summary>
		public override bool IsCommittable => !ReferenceEquals(this, shadow);
	}
}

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
	public sealed class GeneralInternalSignalsMonitorsMix1 : RegisterComposite {
		private GeneralInternalSignalsMonitorsMix1 shadow;

		private GeneralInternalSignalsMonitorsMix1(RegisterComposite parent, GeneralInternalSignalsMonitorsMix1 shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = !ReferenceEquals(shadow, null);
			this.shadow = needsShadow ? shadow : this;
			this.AddTamReadonlyRegister(needsShadow ? shadow.TcMonitor : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(TcMonitor), "-", "internal");
			this.AddTamReadonlyRegister(needsShadow ? shadow.BridgeMonitor : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(BridgeMonitor), "°C", "internal");
			this.AddTamReadonlyRegister(needsShadow ? shadow.DigIoMonitor : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(DigIoMonitor), "-", "internal");
			var reg3 = this.AddTamReadonlyRegister(needsShadow ? shadow.SafetyMonitorA : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(SafetyMonitorA), "1", "internal");
			if (reg3 != null) {
				reg3.Converter = new HexRegisterValueConverter(reg3);
			}
			var reg4 = this.AddTamReadonlyRegister(needsShadow ? shadow.SafetyMonitorB : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(SafetyMonitorB), "1", "internal");
			if (reg4 != null) {
				reg4.Converter = new HexRegisterValueConverter(reg4);
			}
			this.AddTamReadonlyRegister(needsShadow ? shadow.OptionModuleA : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(OptionModuleA), "", "internal");
			this.AddTamReadonlyRegister(needsShadow ? shadow.OptionModuleB : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(OptionModuleB), "-", "internal");
			this.AddTamReadonlyRegister(needsShadow ? shadow.MotorTemperature : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(MotorTemperature), "-", "internal");
		}

		internal static GeneralInternalSignalsMonitorsMix1 CreateGeneralInternalSignalsMonitorsMix1(RegisterComposite parent, GeneralInternalSignalsMonitorsMix1 shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (ReferenceEquals(shadow, null) && needsShadow) {
				shadow = new GeneralInternalSignalsMonitorsMix1(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralInternalSignalsMonitorsMix1(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Browsable(false), Description("internal [-]")]
		public TamReadonlyRegister<float> TcMonitor {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(TcMonitor), out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		[Browsable(false), Description("internal [°C]")]
		public TamReadonlyRegister<float> BridgeMonitor {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(BridgeMonitor), out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		[Browsable(false), Description("internal [-]")]
		public TamReadonlyRegister<float> DigIoMonitor {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(DigIoMonitor), out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		[Browsable(false), Description("internal [1]")]
		public TamReadonlyRegister<int> SafetyMonitorA {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(SafetyMonitorA), out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		[Browsable(false), Description("internal [1]")]
		public TamReadonlyRegister<int> SafetyMonitorB {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(SafetyMonitorB), out node);
				return node as TamReadonlyRegister<int>;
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

		[Browsable(false), Description("internal [-]")]
		public TamReadonlyRegister<float> OptionModuleB {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(OptionModuleB), out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		[Browsable(false), Description("internal [-]")]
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

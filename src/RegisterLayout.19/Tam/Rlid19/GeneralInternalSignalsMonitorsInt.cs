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
	public sealed class GeneralInternalSignalsMonitorsInt : RegisterComposite {
		private GeneralInternalSignalsMonitorsInt shadow;

		private GeneralInternalSignalsMonitorsInt(RegisterComposite parent, GeneralInternalSignalsMonitorsInt shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = !ReferenceEquals(shadow, null);
			this.shadow = needsShadow ? shadow : this;
			var reg0 = this.AddTamReadonlyRegister(needsShadow ? shadow.TcMonitor : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(TcMonitor), "1", "internal");
			if (reg0 != null) {
				reg0.Converter = new HexRegisterValueConverter(reg0);
			}
			var reg1 = this.AddTamReadonlyRegister(needsShadow ? shadow.BridgeMonitor : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(BridgeMonitor), "1", "internal");
			if (reg1 != null) {
				reg1.Converter = new HexRegisterValueConverter(reg1);
			}
			var reg2 = this.AddTamReadonlyRegister(needsShadow ? shadow.DigIoMonitor : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(DigIoMonitor), "1", "internal");
			if (reg2 != null) {
				reg2.Converter = new HexRegisterValueConverter(reg2);
			}
			var reg3 = this.AddTamReadonlyRegister(needsShadow ? shadow.SafetyMonitorA : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(SafetyMonitorA), "1", "internal");
			if (reg3 != null) {
				reg3.Converter = new HexRegisterValueConverter(reg3);
			}
			var reg4 = this.AddTamReadonlyRegister(needsShadow ? shadow.SafetyMonitorB : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(SafetyMonitorB), "1", "internal");
			if (reg4 != null) {
				reg4.Converter = new HexRegisterValueConverter(reg4);
			}
			var reg5 = this.AddTamReadonlyRegister(needsShadow ? shadow.OptionModuleA : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(OptionModuleA), "1", "internal");
			if (reg5 != null) {
				reg5.Converter = new HexRegisterValueConverter(reg5);
			}
			var reg6 = this.AddTamReadonlyRegister(needsShadow ? shadow.OptionModuleB : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(OptionModuleB), "1", "internal");
			if (reg6 != null) {
				reg6.Converter = new HexRegisterValueConverter(reg6);
			}
			var reg7 = this.AddTamReadonlyRegister(needsShadow ? shadow.MotorTemperature : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(MotorTemperature), "1", "internal");
			if (reg7 != null) {
				reg7.Converter = new HexRegisterValueConverter(reg7);
			}
		}

		internal static GeneralInternalSignalsMonitorsInt CreateGeneralInternalSignalsMonitorsInt(RegisterComposite parent, GeneralInternalSignalsMonitorsInt shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (ReferenceEquals(shadow, null) && needsShadow) {
				shadow = new GeneralInternalSignalsMonitorsInt(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralInternalSignalsMonitorsInt(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Browsable(false), Description("internal [1]")]
		public TamReadonlyRegister<int> TcMonitor {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(TcMonitor), out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		[Browsable(false), Description("internal [1]")]
		public TamReadonlyRegister<int> BridgeMonitor {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(BridgeMonitor), out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		[Browsable(false), Description("internal [1]")]
		public TamReadonlyRegister<int> DigIoMonitor {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(DigIoMonitor), out node);
				return node as TamReadonlyRegister<int>;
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

		[Browsable(false), Description("internal [1]")]
		public TamReadonlyRegister<int> OptionModuleA {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(OptionModuleA), out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		[Browsable(false), Description("internal [1]")]
		public TamReadonlyRegister<int> OptionModuleB {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(OptionModuleB), out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		[Browsable(false), Description("internal [1]")]
		public TamReadonlyRegister<int> MotorTemperature {
			get {
				IRegisterComponent node;
				this.TryGetNode(nameof(MotorTemperature), out node);
				return node as TamReadonlyRegister<int>;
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

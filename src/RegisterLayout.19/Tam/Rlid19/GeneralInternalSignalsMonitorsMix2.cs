namespace Melbenex.Tam.Rlid19 {
#line 1 "GeneralInternalSignalsMonitorsMix2.repy"
using System;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

using Melbenex.Tam;
using Melbenex.Tam.Registers;
#line 3400 "GeneralInternalSignalsMonitorsMix2.repy"

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class GeneralInternalSignalsMonitorsMix2 : RegisterComposite {
		private GeneralInternalSignalsMonitorsMix2 shadow;
#line 4383 "GeneralInternalSignalsMonitorsMix2.repy"
		private GeneralInternalSignalsMonitorsMix2(RegisterComposite parent, GeneralInternalSignalsMonitorsMix2 shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
#line 4384 "GeneralInternalSignalsMonitorsMix2.repy"
			bool hasShadow = (object)shadow != null;
			this.shadow = hasShadow ? shadow : this;
#line 4388 "GeneralInternalSignalsMonitorsMix2.repy"
			{
				TamReadonlyRegister<int> element = this.AddTamReadonlyRegister<int>(hasShadow ? shadow.TcMonitor : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TcMonitor", "1", "internal");
#line 4401 "GeneralInternalSignalsMonitorsMix2.repy"
				if ((object)element != null) {
					element.Converter = new HexRegisterValueConverter(element);
				}
			}
#line 4388 "GeneralInternalSignalsMonitorsMix2.repy"
			{
				TamReadonlyRegister<float> element = this.AddTamReadonlyRegister<float>(hasShadow ? shadow.BridgeMonitor : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "BridgeMonitor", "°C", "internal");
			}
#line 4388 "GeneralInternalSignalsMonitorsMix2.repy"
			{
				TamReadonlyRegister<int> element = this.AddTamReadonlyRegister<int>(hasShadow ? shadow.DigIoMonitor : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DigIoMonitor", "1", "internal");
#line 4401 "GeneralInternalSignalsMonitorsMix2.repy"
				if ((object)element != null) {
					element.Converter = new HexRegisterValueConverter(element);
				}
			}
#line 4388 "GeneralInternalSignalsMonitorsMix2.repy"
			{
				TamReadonlyRegister<int> element = this.AddTamReadonlyRegister<int>(hasShadow ? shadow.SafetyMonitorA : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SafetyMonitorA", "1", "internal");
#line 4401 "GeneralInternalSignalsMonitorsMix2.repy"
				if ((object)element != null) {
					element.Converter = new HexRegisterValueConverter(element);
				}
			}
#line 4388 "GeneralInternalSignalsMonitorsMix2.repy"
			{
				TamReadonlyRegister<int> element = this.AddTamReadonlyRegister<int>(hasShadow ? shadow.SafetyMonitorB : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SafetyMonitorB", "1", "internal");
#line 4401 "GeneralInternalSignalsMonitorsMix2.repy"
				if ((object)element != null) {
					element.Converter = new HexRegisterValueConverter(element);
				}
			}
#line 4388 "GeneralInternalSignalsMonitorsMix2.repy"
			{
				TamReadonlyRegister<float> element = this.AddTamReadonlyRegister<float>(hasShadow ? shadow.OptionModuleA : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "OptionModuleA", "", "internal");
			}
#line 4388 "GeneralInternalSignalsMonitorsMix2.repy"
			{
				TamReadonlyRegister<float> element = this.AddTamReadonlyRegister<float>(hasShadow ? shadow.OptionModuleB : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "OptionModuleB", "-", "internal");
			}
#line 4388 "GeneralInternalSignalsMonitorsMix2.repy"
			{
				TamReadonlyRegister<int> element = this.AddTamReadonlyRegister<int>(hasShadow ? shadow.MotorTemperature : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "MotorTemperature", "1", "internal");
#line 4401 "GeneralInternalSignalsMonitorsMix2.repy"
				if ((object)element != null) {
					element.Converter = new HexRegisterValueConverter(element);
				}
			}
		}

		internal static GeneralInternalSignalsMonitorsMix2 CreateGeneralInternalSignalsMonitorsMix2(RegisterComposite parent, GeneralInternalSignalsMonitorsMix2 shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
#line 4391 "GeneralInternalSignalsMonitorsMix2.repy"
			if ((object)shadow == null && needsShadow) {
#line 4392 "GeneralInternalSignalsMonitorsMix2.repy"
				shadow = new GeneralInternalSignalsMonitorsMix2(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
#line 4393 "GeneralInternalSignalsMonitorsMix2.repy"
				offset += shadow.SingleSize;
			}
#line 4396 "GeneralInternalSignalsMonitorsMix2.repy"
			return new GeneralInternalSignalsMonitorsMix2(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

#line 4435 "GeneralInternalSignalsMonitorsMix2.repy"
		[Browsable(false)]
		[Description("internal [1]")]
		public TamReadonlyRegister<int> TcMonitor {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("TcMonitor", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<int>;
			}
		}

#line 4435 "GeneralInternalSignalsMonitorsMix2.repy"
		[Browsable(false)]
		[Description("internal [°C]")]
		public TamReadonlyRegister<float> BridgeMonitor {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("BridgeMonitor", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<float>;
			}
		}

#line 4435 "GeneralInternalSignalsMonitorsMix2.repy"
		[Browsable(false)]
		[Description("internal [1]")]
		public TamReadonlyRegister<int> DigIoMonitor {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("DigIoMonitor", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<int>;
			}
		}

#line 4435 "GeneralInternalSignalsMonitorsMix2.repy"
		[Browsable(false)]
		[Description("internal [1]")]
		public TamReadonlyRegister<int> SafetyMonitorA {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("SafetyMonitorA", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<int>;
			}
		}

#line 4435 "GeneralInternalSignalsMonitorsMix2.repy"
		[Browsable(false)]
		[Description("internal [1]")]
		public TamReadonlyRegister<int> SafetyMonitorB {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("SafetyMonitorB", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<int>;
			}
		}

#line 4435 "GeneralInternalSignalsMonitorsMix2.repy"
		[Browsable(false)]
		[Description("internal []")]
		public TamReadonlyRegister<float> OptionModuleA {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("OptionModuleA", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<float>;
			}
		}

#line 4435 "GeneralInternalSignalsMonitorsMix2.repy"
		[Browsable(false)]
		[Description("internal [-]")]
		public TamReadonlyRegister<float> OptionModuleB {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("OptionModuleB", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<float>;
			}
		}

#line 4435 "GeneralInternalSignalsMonitorsMix2.repy"
		[Browsable(false)]
		[Description("internal [1]")]
		public TamReadonlyRegister<int> MotorTemperature {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("MotorTemperature", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<int>;
			}
		}

#line 4501 "GeneralInternalSignalsMonitorsMix2.repy"
		public override uint ShadowOffset {
			get { return this.shadow.Offset; }
		}

#line 4502 "GeneralInternalSignalsMonitorsMix2.repy"
		public override bool IsCommittable {
			get { return this != shadow; }
		}

#line 4504 "GeneralInternalSignalsMonitorsMix2.repy"
	}
}

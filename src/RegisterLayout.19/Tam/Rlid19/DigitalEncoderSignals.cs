namespace Melbenex.Tam.Rlid19 {
#line 1 "DigitalEncoderSignals.repy"
using System;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

using Melbenex.Tam;
using Melbenex.Tam.Registers;
#line 3110 "DigitalEncoderSignals.repy"

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class DigitalEncoderSignals : RegisterComposite {
		private DigitalEncoderSignals shadow;
#line 4081 "DigitalEncoderSignals.repy"
		private DigitalEncoderSignals(RegisterComposite parent, DigitalEncoderSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
#line 4082 "DigitalEncoderSignals.repy"
			bool hasShadow = (object)shadow != null;
			this.shadow = hasShadow ? shadow : this;
#line 4086 "DigitalEncoderSignals.repy"
			{
				TamReadonlyRegister<double> element = this.AddTamReadonlyRegister(hasShadow ? shadow.PersistencyPositionOffset : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PersistencyPositionOffset", "u", "The calibration position offset");
			}
#line 4086 "DigitalEncoderSignals.repy"
			{
				TamReadonlyRegister<float> element = this.AddTamReadonlyRegister(hasShadow ? shadow.PersistencyCommutationOffset : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PersistencyCommutationOffset", "rad", "The calibration commutation offset");
			}
#line 4086 "DigitalEncoderSignals.repy"
			{
				TamReadonlyRegister<int> element = this.AddTamReadonlyRegister(hasShadow ? shadow.DebugInfo : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DebugInfo", "1", "The flash contains: 1=positionOffset, 2=commutation offset, 3=both");
#line 4100 "DigitalEncoderSignals.repy"
				if ((object)element != null) {
					element.Converter = new HexRegisterValueConverter(element);
				}
			}
#line 4086 "DigitalEncoderSignals.repy"
			{
				TamReadonlyRegister<bool> element = this.AddTamReadonlyRegister(hasShadow ? shadow.Rotational : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Rotational", "1", "The EnDat device is a rotational encoder");
			}
#line 4086 "DigitalEncoderSignals.repy"
			{
				TamReadonlyRegister<int> element = this.AddTamReadonlyRegister(hasShadow ? shadow.Downsampling : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Downsampling", "-", "Encoder update is 10us*downsampling");
			}
#line 4086 "DigitalEncoderSignals.repy"
			{
				TamReadonlyRegister<double> element = this.AddTamReadonlyRegister(hasShadow ? shadow.Position : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Position", "u", "The EnDat position in encoder units");
			}
#line 4086 "DigitalEncoderSignals.repy"
			{
				TamReadonlyRegister<double> element = this.AddTamReadonlyRegister(hasShadow ? shadow.Resolution : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Resolution", "1", "The EnDat device position resolution in lines per count");
			}
#line 4086 "DigitalEncoderSignals.repy"
			{
				TamReadonlyRegister<double> element = this.AddTamReadonlyRegister(hasShadow ? shadow.CountsExt : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CountsExt", "1", "The EnDat position count after analog sin/cos correction");
			}
#line 4086 "DigitalEncoderSignals.repy"
			{
				TamReadonlyRegister<long> element = this.AddTamReadonlyRegister(hasShadow ? shadow.Counts : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Counts", "1", "The EnDat position count");
			}
		}

		internal static DigitalEncoderSignals CreateDigitalEncoderSignals(RegisterComposite parent, DigitalEncoderSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
#line 4089 "DigitalEncoderSignals.repy"
			if ((object)shadow == null && needsShadow) {
#line 4090 "DigitalEncoderSignals.repy"
				shadow = new DigitalEncoderSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
#line 4091 "DigitalEncoderSignals.repy"
				offset += shadow.SingleSize;
			}
#line 4094 "DigitalEncoderSignals.repy"
			return new DigitalEncoderSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

#line 4130 "DigitalEncoderSignals.repy"
		[Browsable(false)]
		[Description("The calibration position offset [u]")]
		public TamReadonlyRegister<double> PersistencyPositionOffset {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("PersistencyPositionOffset", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<double>;
			}
		}

#line 4130 "DigitalEncoderSignals.repy"
		[Browsable(false)]
		[Description("The calibration commutation offset [rad]")]
		public TamReadonlyRegister<float> PersistencyCommutationOffset {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("PersistencyCommutationOffset", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<float>;
			}
		}

#line 4130 "DigitalEncoderSignals.repy"
		[Browsable(false)]
		[Description("The flash contains: 1=positionOffset, 2=commutation offset, 3=both [1]")]
		public TamReadonlyRegister<int> DebugInfo {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("DebugInfo", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<int>;
			}
		}

#line 4130 "DigitalEncoderSignals.repy"
		[Browsable(false)]
		[Description("The EnDat device is a rotational encoder [1]")]
		public TamReadonlyRegister<bool> Rotational {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("Rotational", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<bool>;
			}
		}

#line 4130 "DigitalEncoderSignals.repy"
		[Browsable(false)]
		[Description("Encoder update is 10us*downsampling")]
		public TamReadonlyRegister<int> Downsampling {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("Downsampling", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<int>;
			}
		}

#line 4130 "DigitalEncoderSignals.repy"
		[Browsable(false)]
		[Description("The EnDat position in encoder units [u]")]
		public TamReadonlyRegister<double> Position {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("Position", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<double>;
			}
		}

#line 4130 "DigitalEncoderSignals.repy"
		[Browsable(false)]
		[Description("The EnDat device position resolution in lines per count [1]")]
		public TamReadonlyRegister<double> Resolution {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("Resolution", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<double>;
			}
		}

#line 4130 "DigitalEncoderSignals.repy"
		[Browsable(false)]
		[Description("The EnDat position count after analog sin/cos correction [1]")]
		public TamReadonlyRegister<double> CountsExt {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("CountsExt", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<double>;
			}
		}

#line 4130 "DigitalEncoderSignals.repy"
		[Browsable(false)]
		[Description("The EnDat position count [1]")]
		public TamReadonlyRegister<long> Counts {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("Counts", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<long>;
			}
		}

#line 4219 "DigitalEncoderSignals.repy"
		public override uint ShadowOffset {
			get { return this.shadow.Offset; }
		}

#line 4220 "DigitalEncoderSignals.repy"
		public override bool IsCommittable {
			get { return this != shadow; }
		}

#line 4222 "DigitalEncoderSignals.repy"
	}
}

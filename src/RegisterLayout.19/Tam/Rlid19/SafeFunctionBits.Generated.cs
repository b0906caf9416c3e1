namespace Melbenex.Tam.Rlid19 {
	using Registers;
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;

	#region SafeFunctionBits
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public sealed class SafeFunctionBits : TamReadonlyBitField {
		
		private SafeFunctionBits shadow;
		
		private SafeFunctionBits(RegisterComposite parent, SafeFunctionBits shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this; AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.STO_Axis0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "STO_Axis0", @"-", "Safe function STO; Axis 0");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SBC1_Axis0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SBC1_Axis0", @"-", "Safe function SBC1; Axis 0");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SBC2_Axis0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SBC2_Axis0", @"-", "Safe function SBC2; Axis 0");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SS1_Axis0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SS1_Axis0", @"-", "Safe function SS1; Axis 0");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SS2_Axis0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SS2_Axis0", @"-", "Safe function SS2; Axis 0");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SOS_Axis0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SOS_Axis0", @"-", "Safe function SOS; Axis 0");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SSP1_Axis0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SSP1_Axis0", @"-", "Safe function SSP1 (SLS, SSR, SSM); Axis 0");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SSP2_Axis0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SSP2_Axis0", @"-", "Safe function SSP2 (SLS, SSR, SSM); Axis 0");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SPO1_Axis0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SPO1_Axis0", @"-", "Safe function SPO1 (SLI, SLP); Axis 0");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SPO2_Axis0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SPO2_Axis0", @"-", "Safe function SPO2 (SLI, SLP); Axis 0");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SDI_Axis0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SDI_Axis0", @"-", "Safe function SDI; Axis 0");
			AddTamReadonlyArray<UInt32>(needsShadow ? shadow.Pad : null, needsShadow, 5 , access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad", @"-", "Padding");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.STO_Axis1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "STO_Axis1", @"-", "Safe function STO; Axis 1");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SBC1_Axis1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SBC1_Axis1", @"-", "Safe function SBC1; Axis 1");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SBC2_Axis1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SBC2_Axis1", @"-", "Safe function SBC2; Axis 1");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SS1_Axis1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SS1_Axis1", @"-", "Safe function SS1; Axis 1");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SS2_Axis1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SS2_Axis1", @"-", "Safe function SS2; Axis 1");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SOS_Axis1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SOS_Axis1", @"-", "Safe function SOS; Axis 1");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SSP1_Axis1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SSP1_Axis1", @"-", "Safe function SSP1 (SLS, SSR, SSM); Axis 1");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SSP2_Axis1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SSP2_Axis1", @"-", "Safe function SSP2 (SLS, SSR, SSM); Axis 1");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SPO1_Axis1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SPO1_Axis1", @"-", "Safe function SPO1 (SLI, SLP); Axis 1");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SPO2_Axis1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SPO2_Axis1", @"-", "Safe function SPO2 (SLI, SLP); Axis 1");
			AddTamReadonlyRegister<Boolean>(needsShadow ? shadow.SDI_Axis1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SDI_Axis1", @"-", "Safe function SDI; Axis 1");
		}

		internal static SafeFunctionBits CreateSafeFunctionBits(RegisterComposite parent, SafeFunctionBits shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null) {
				if (needsShadow) {
					shadow = new SafeFunctionBits(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
					offset += shadow.SingleSize;
				}
			}
			return new SafeFunctionBits(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>Safe function STO; Axis 0</summary> 
		[Browsable(false), Description("Safe function STO; Axis 0")]
		public ITamReadonlyRegister<Boolean> STO_Axis0 {
			get {
				((IRegisterComposite)this).TryGetNode("STO_Axis0", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SBC1; Axis 0</summary> 
		[Browsable(false), Description("Safe function SBC1; Axis 0")]
		public ITamReadonlyRegister<Boolean> SBC1_Axis0 {
			get {
				((IRegisterComposite)this).TryGetNode("SBC1_Axis0", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SBC2; Axis 0</summary> 
		[Browsable(false), Description("Safe function SBC2; Axis 0")]
		public ITamReadonlyRegister<Boolean> SBC2_Axis0 {
			get {
				((IRegisterComposite)this).TryGetNode("SBC2_Axis0", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SS1; Axis 0</summary> 
		[Browsable(false), Description("Safe function SS1; Axis 0")]
		public ITamReadonlyRegister<Boolean> SS1_Axis0 {
			get {
				((IRegisterComposite)this).TryGetNode("SS1_Axis0", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SS2; Axis 0</summary> 
		[Browsable(false), Description("Safe function SS2; Axis 0")]
		public ITamReadonlyRegister<Boolean> SS2_Axis0 {
			get {
				((IRegisterComposite)this).TryGetNode("SS2_Axis0", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SOS; Axis 0</summary> 
		[Browsable(false), Description("Safe function SOS; Axis 0")]
		public ITamReadonlyRegister<Boolean> SOS_Axis0 {
			get {
				((IRegisterComposite)this).TryGetNode("SOS_Axis0", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SSP1 (SLS, SSR, SSM); Axis 0</summary> 
		[Browsable(false), Description("Safe function SSP1 (SLS, SSR, SSM); Axis 0")]
		public ITamReadonlyRegister<Boolean> SSP1_Axis0 {
			get {
				((IRegisterComposite)this).TryGetNode("SSP1_Axis0", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SSP2 (SLS, SSR, SSM); Axis 0</summary> 
		[Browsable(false), Description("Safe function SSP2 (SLS, SSR, SSM); Axis 0")]
		public ITamReadonlyRegister<Boolean> SSP2_Axis0 {
			get {
				((IRegisterComposite)this).TryGetNode("SSP2_Axis0", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SPO1 (SLI, SLP); Axis 0</summary> 
		[Browsable(false), Description("Safe function SPO1 (SLI, SLP); Axis 0")]
		public ITamReadonlyRegister<Boolean> SPO1_Axis0 {
			get {
				((IRegisterComposite)this).TryGetNode("SPO1_Axis0", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SPO2 (SLI, SLP); Axis 0</summary> 
		[Browsable(false), Description("Safe function SPO2 (SLI, SLP); Axis 0")]
		public ITamReadonlyRegister<Boolean> SPO2_Axis0 {
			get {
				((IRegisterComposite)this).TryGetNode("SPO2_Axis0", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SDI; Axis 0</summary> 
		[Browsable(false), Description("Safe function SDI; Axis 0")]
		public ITamReadonlyRegister<Boolean> SDI_Axis0 {
			get {
				((IRegisterComposite)this).TryGetNode("SDI_Axis0", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Padding</summary> 
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Description("Padding")]
		public ITamReadonlyRegister<UInt32> Pad {
			get {
				((IRegisterComposite)this).TryGetNode("Pad", out IRegisterComponent register);
				return register as ITamReadonlyRegister<UInt32>;
			}
		}

		/// <summary>Safe function STO; Axis 1</summary> 
		[Browsable(false), Description("Safe function STO; Axis 1")]
		public ITamReadonlyRegister<Boolean> STO_Axis1 {
			get {
				((IRegisterComposite)this).TryGetNode("STO_Axis1", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SBC1; Axis 1</summary> 
		[Browsable(false), Description("Safe function SBC1; Axis 1")]
		public ITamReadonlyRegister<Boolean> SBC1_Axis1 {
			get {
				((IRegisterComposite)this).TryGetNode("SBC1_Axis1", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SBC2; Axis 1</summary> 
		[Browsable(false), Description("Safe function SBC2; Axis 1")]
		public ITamReadonlyRegister<Boolean> SBC2_Axis1 {
			get {
				((IRegisterComposite)this).TryGetNode("SBC2_Axis1", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SS1; Axis 1</summary> 
		[Browsable(false), Description("Safe function SS1; Axis 1")]
		public ITamReadonlyRegister<Boolean> SS1_Axis1 {
			get {
				((IRegisterComposite)this).TryGetNode("SS1_Axis1", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SS2; Axis 1</summary> 
		[Browsable(false), Description("Safe function SS2; Axis 1")]
		public ITamReadonlyRegister<Boolean> SS2_Axis1 {
			get {
				((IRegisterComposite)this).TryGetNode("SS2_Axis1", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SOS; Axis 1</summary> 
		[Browsable(false), Description("Safe function SOS; Axis 1")]
		public ITamReadonlyRegister<Boolean> SOS_Axis1 {
			get {
				((IRegisterComposite)this).TryGetNode("SOS_Axis1", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SSP1 (SLS, SSR, SSM); Axis 1</summary> 
		[Browsable(false), Description("Safe function SSP1 (SLS, SSR, SSM); Axis 1")]
		public ITamReadonlyRegister<Boolean> SSP1_Axis1 {
			get {
				((IRegisterComposite)this).TryGetNode("SSP1_Axis1", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SSP2 (SLS, SSR, SSM); Axis 1</summary> 
		[Browsable(false), Description("Safe function SSP2 (SLS, SSR, SSM); Axis 1")]
		public ITamReadonlyRegister<Boolean> SSP2_Axis1 {
			get {
				((IRegisterComposite)this).TryGetNode("SSP2_Axis1", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SPO1 (SLI, SLP); Axis 1</summary> 
		[Browsable(false), Description("Safe function SPO1 (SLI, SLP); Axis 1")]
		public ITamReadonlyRegister<Boolean> SPO1_Axis1 {
			get {
				((IRegisterComposite)this).TryGetNode("SPO1_Axis1", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SPO2 (SLI, SLP); Axis 1</summary> 
		[Browsable(false), Description("Safe function SPO2 (SLI, SLP); Axis 1")]
		public ITamReadonlyRegister<Boolean> SPO2_Axis1 {
			get {
				((IRegisterComposite)this).TryGetNode("SPO2_Axis1", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>Safe function SDI; Axis 1</summary> 
		[Browsable(false), Description("Safe function SDI; Axis 1")]
		public ITamReadonlyRegister<Boolean> SDI_Axis1 {
			get {
				((IRegisterComposite)this).TryGetNode("SDI_Axis1", out IRegisterComponent register);
				return register as ITamReadonlyRegister<Boolean>;
			}
		}
		
		public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;
	}
	#endregion
}

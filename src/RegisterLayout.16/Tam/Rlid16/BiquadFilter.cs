namespace Melbenex.Tam.Rlid16 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Registers of <c>BiquadFilter</c> in register layout 16, as the Tama interface of this layout lays them out.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class BiquadFilter : RegisterComposite {
		private BiquadFilter shadow;

		private BiquadFilter(RegisterComposite parent, BiquadFilter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var _filterType = AddTamRegister<Melbenex.Tam.Registers.FilterType>(needsShadow ? shadow.FilterType : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "FilterType", "-", @"Selected filter type", new RegisterTagAttribute("AxisParameters.BiquadFilterType", (string)null, RegisterTagInheritance.Inherit));
			var _edgeFrequency1 = AddTamRegister<float>(needsShadow ? shadow.EdgeFrequency1 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EdgeFrequency1", "Hz", @"Edge frequency denominator", new RegisterTagAttribute("AxisParameters.BiquadFilterFrequencyDenominator", (string)null, RegisterTagInheritance.Inherit));
			var _dampingFactor1 = AddTamRegister<float>(needsShadow ? shadow.DampingFactor1 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DampingFactor1", "1", @"Damping factor denominator", new RegisterTagAttribute("AxisParameters.BiquadFilterDampingDenominator", (string)null, RegisterTagInheritance.Inherit));
			var _edgeFrequency2 = AddTamRegister<float>(needsShadow ? shadow.EdgeFrequency2 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EdgeFrequency2", "Hz", @"Edge frequency numerator", new RegisterTagAttribute("AxisParameters.BiquadFilterFrequencyNumerator", (string)null, RegisterTagInheritance.Inherit));
			var _dampingFactor2 = AddTamRegister<float>(needsShadow ? shadow.DampingFactor2 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DampingFactor2", "1", @"Damping factor numerator", new RegisterTagAttribute("AxisParameters.BiquadFilterDampingNumerator", (string)null, RegisterTagInheritance.Inherit));
		}

		internal static BiquadFilter CreateBiquadFilter(RegisterComposite parent, BiquadFilter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new BiquadFilter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new BiquadFilter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The FilterType register.</summary>
		[Browsable(false)]
		public TamRegister<Melbenex.Tam.Registers.FilterType> FilterType {
			get {
				IRegisterComponent node;
				TryGetNode("FilterType", out node);
				return node as TamRegister<Melbenex.Tam.Registers.FilterType>;
			}
		}

		/// <summary>The EdgeFrequency1 register.</summary>
		[Browsable(false)]
		public TamRegister<float> EdgeFrequency1 {
			get {
				IRegisterComponent node;
				TryGetNode("EdgeFrequency1", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The DampingFactor1 register.</summary>
		[Browsable(false)]
		public TamRegister<float> DampingFactor1 {
			get {
				IRegisterComponent node;
				TryGetNode("DampingFactor1", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The EdgeFrequency2 register.</summary>
		[Browsable(false)]
		public TamRegister<float> EdgeFrequency2 {
			get {
				IRegisterComponent node;
				TryGetNode("EdgeFrequency2", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The DampingFactor2 register.</summary>
		[Browsable(false)]
		public TamRegister<float> DampingFactor2 {
			get {
				IRegisterComponent node;
				TryGetNode("DampingFactor2", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The offset of the shadow register set.</summary>
		public override uint ShadowOffset { get { IRegisterComponent component = shadow; return component.Offset; } }

		/// <summary>Whether this composite is committable.</summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}

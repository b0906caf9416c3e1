namespace Melbenex.Tam.Rlid18 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	/// <summary>
	///   Representation of the <c>Melbenex.Tam.Rlid18.BiquadFilter</c> class.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class BiquadFilter : RegisterComposite {
		private BiquadFilter shadow;
		#region Constructors

		private BiquadFilter(RegisterComposite parent, BiquadFilter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = !(shadow is null);
			this.shadow = needsShadow ? shadow : this;
			var filterType = this.AddTamRegister(needsShadow ? shadow.FilterType : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "FilterType", "-", "Selected filter type", new RegisterTagAttribute("AxisParameters.BiquadFilterType", null, RegisterTagInheritance.Inherit));
			var edgeFrequency1 = this.AddTamRegister(needsShadow ? shadow.EdgeFrequency1 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EdgeFrequency1", "Hz", "Edge frequency denominator", new RegisterTagAttribute("AxisParameters.BiquadFilterFrequencyDenominator", null, RegisterTagInheritance.Inherit));
			var dampingFactor1 = this.AddTamRegister(needsShadow ? shadow.DampingFactor1 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DampingFactor1", "1", "Damping factor denominator", new RegisterTagAttribute("AxisParameters.BiquadFilterDampingDenominator", null, RegisterTagInheritance.Inherit));
			var edgeFrequency2 = this.AddTamRegister(needsShadow ? shadow.EdgeFrequency2 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EdgeFrequency2", "Hz", "Edge frequency numerator", new RegisterTagAttribute("AxisParameters.BiquadFilterFrequencyNumerator", null, RegisterTagInheritance.Inherit));
			var dampingFactor2 = this.AddTamRegister(needsShadow ? shadow.DampingFactor2 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DampingFactor2", "1", "Damping factor numerator", new RegisterTagAttribute("AxisParameters.BiquadFilterDampingNumerator", null, RegisterTagInheritance.Inherit));
			var pad = this.AddTamRegister(needsShadow ? shadow.Pad : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct divisable by 8");
		}
		internal static BiquadFilter CreateBiquadFilter(RegisterComposite parent, BiquadFilter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow is null && needsShadow) {
				shadow = new BiquadFilter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new BiquadFilter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		#endregion // Constructors

		#region Properties
		/// <summary>Selected filter type</summary>
		[Browsable(false)]
		[Description("Selected filter type")]
		public TamRegister<FilterType> FilterType {
			get {
				this.TryGetNode("FilterType", out IRegisterComponent child);
				return child as TamRegister<FilterType>;
			}
		}
		/// <summary>Edge frequency denominator</summary>
		[Browsable(false)]
		[Description("Edge frequency denominator [Hz]")]
		public TamRegister<System.Single> EdgeFrequency1 {
			get {
				this.TryGetNode("EdgeFrequency1", out IRegisterComponent child);
				return child as TamRegister<System.Single>;
			}
		}
		/// <summary>Damping factor denominator</summary>
		[Browsable(false)]
		[Description("Damping factor denominator [1]")]
		public TamRegister<System.Single> DampingFactor1 {
			get {
				this.TryGetNode("DampingFactor1", out IRegisterComponent child);
				return child as TamRegister<System.Single>;
			}
		}
		/// <summary>Edge frequency numerator</summary>
		[Browsable(false)]
		[Description("Edge frequency numerator [Hz]")]
		public TamRegister<System.Single> EdgeFrequency2 {
			get {
				this.TryGetNode("EdgeFrequency2", out IRegisterComponent child);
				return child as TamRegister<System.Single>;
			}
		}
		/// <summary>Damping factor numerator</summary>
		[Browsable(false)]
		[Description("Damping factor numerator [1]")]
		public TamRegister<System.Single> DampingFactor2 {
			get {
				this.TryGetNode("DampingFactor2", out IRegisterComponent child);
				return child as TamRegister<System.Single>;
			}
		}
		/// <summary>Make the enclosing struct divisable by 8</summary>
		TamRegister<System.Int32> Pad {
			get {
				this.TryGetNode("Pad", out IRegisterComponent child);
				return child as TamRegister<System.Int32>;
			}
		}
		public override uint ShadowOffset => ((IRegisterComponent)this.shadow).Offset;

		public override bool IsCommittable => !object.ReferenceEquals(this, this.shadow);

		#endregion // Properties
	}
}

namespace Melbenex.Tam.Rlid17 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	
	/// <summary>
	/// Filter parameters common for all filter types. The filter type is  commanded via <see cref="FilterType"/>.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class BiquadFilter : RegisterComposite {
		private BiquadFilter shadow;
		
		private BiquadFilter(RegisterComposite parent, BiquadFilter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) :
				base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			/// <summary>
			/// Selected filter type
			/// </summary>
			var @__filterType = base.AddTamRegister<FilterType>(needsShadow ? shadow.FilterType : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "FilterType", "-", @"Selected filter type", new RegisterTagAttribute("AxisParameters.BiquadFilterType", (string)null, RegisterTagInheritance.Inherit));

			/// <summary>
			/// Edge frequency denominator
			/// </summary>
			var @__edgeFrequency1 = base.AddTamRegister<float>(needsShadow ? shadow.EdgeFrequency1 : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "EdgeFrequency1", "Hz", @"Edge frequency denominator", new RegisterTagAttribute("AxisParameters.BiquadFilterFrequencyDenominator", (string)null, RegisterTagInheritance.Inherit));

			/// <summary>
			/// Damping factor denominator
			/// </summary>
			var @__dampingFactor1 = base.AddTamRegister<float>(needsShadow ? shadow.DampingFactor1 : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "DampingFactor1", "1", @"Damping factor denominator", new RegisterTagAttribute("AxisParameters.BiquadFilterDampingDenominator", (string)null, RegisterTagInheritance.Inherit));

			/// <summary>
			/// Edge frequency numerator
			/// </summary>
			var @__edgeFrequency2 = base.AddTamRegister<float>(needsShadow ? shadow.EdgeFrequency2 : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "EdgeFrequency2", "Hz", @"Edge frequency numerator", new RegisterTagAttribute("AxisParameters.BiquadFilterFrequencyNumerator", (string)null, RegisterTagInheritance.Inherit));

			/// <summary>
			/// Damping factor numerator
			/// </summary>
			var @__dampingFactor2 = base.AddTamRegister<float>(needsShadow ? shadow.DampingFactor2 : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "DampingFactor2", "1", @"Damping factor numerator", new RegisterTagAttribute("AxisParameters.BiquadFilterDampingNumerator", (string)null, RegisterTagInheritance.Inherit));

			/// <summary>
			/// Make the enclosing struct divisable by 8
			/// </summary>
			var @__pad = base.AddTamRegister<int>(needsShadow ? shadow.Pad : null, needsShadow, access & 0, EditorBrowsableState.Always, "Pad", "-", @"Make the enclosing struct divisable by 8");
		}
		
		internal static BiquadFilter CreateBiquadFilter(RegisterComposite parent, BiquadFilter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new BiquadFilter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new BiquadFilter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>
		/// Selected filter type
		/// </summary>
		[Browsable(false)]
		[Description("Selected filter type")]
		public TamRegister<FilterType> FilterType {
			get { return this[0] as TamRegister<FilterType>; }
		}
		
		/// <summary>
		/// Edge frequency denominator [Hz]
		/// </summary>
		[Browsable(false)]
		[Description("Edge frequency denominator [Hz]")]
		public TamRegister<float> EdgeFrequency1 {
			get { return this[1] as TamRegister<float>; }
		}
		
		/// <summary>
		/// Damping factor denominator [1]
		/// </summary>
		[Browsable(false)]
		[Description("Damping factor denominator [1]")]
		public TamRegister<float> DampingFactor1 {
			get { return this[2] as TamRegister<float>; }
		}
		
		/// <summary>
		/// Edge frequency numerator [Hz]
		/// </summary>
		[Browsable(false)]
		[Description("Edge frequency numerator [Hz]")]
		public TamRegister<float> EdgeFrequency2 {
			get { return this[3] as TamRegister<float>; }
		}
		
		/// <summary>
		/// Damping factor numerator [1]
		/// </summary>
		[Browsable(false)]
		[Description("Damping factor numerator [1]")]
		public TamRegister<float> DampingFactor2 {
			get { return this[4] as TamRegister<float>; }
		}
		
		/// <summary>
		/// Make the enclosing struct divisable by 8
		/// </summary>
		TamRegister<int> Pad {
			get { return this[5] as TamRegister<int>; }
		}
		
		/// <summary>Gets the 32 bit offset relative to the top of the shadowing composite.</summary>
		public override uint ShadowOffset {
			get { return ((IRegisterComponent)shadow).Offset; }
		}
		
		/// <summary>Determines if the component's value can be committed.</summary>
		/// <value>Returns <c>false</c>, if this component is read-only or has no physical shadow.</value>
		public override bool IsCommittable {
			get { return this != shadow; }
		}
	}
}

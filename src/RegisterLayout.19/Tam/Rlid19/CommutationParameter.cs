namespace Melbenex.Tam.Rlid19 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;
	
	/// <summary>
	/// This register composite is generated from <see cref="CommutationParameter"/>.
	/// </summary>
	/// <devdoc>
	/// <para>To change existing registers layouts, please alter the source file instead of this generated file.</para>
	/// <para>Source: RegisterLayout.19/FieldControl/CommutationParameter.cs </para>
	/// </devdoc>
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public sealed class CommutationParameter : RegisterComposite
	{
		#region instantiation
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CommutationParameter"/> composite.
		/// </summary>
		/// <param name="shadow">If not <c>null</c>, its components will be reused.</param>
		/// <param name="needsShadow">If <c>true</c> and <paramref name="shadow"/> is <c>null</c>, a shadow composite will be created.</param>
		/// <param name="parent">The parent of the newly created composite.</param>
		/// <param name="offset">The absolute offset of the new composite regarding the beginning of its memory space.</param>
		/// <param name="access">The access pattern of the new composite, composites must match the parent component's <see cref="RegisterAccess"/>.</param>
		/// <param name="browsableState">The <see cref="EditorBrowsableState"/> to apply to the peers.</param>
		/// <param name="name">The name of the new composite.</param>
		/// <param name="unit">The unit of the new composite.</param>
		/// <param name="description">The description of the new composite.</param>
		/// <param name="tags">An array of tags to be assigned to the created component.</param>
		/// <returns>The initialized composite.</returns>
		internal static CommutationParameter CreateCommutationParameter(RegisterComposite parent, CommutationParameter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new CommutationParameter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new CommutationParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CommutationParameter"/> composite.
		/// </summary>
		/// <param name="shadow">If not <c>null</c>, its components will be reused.</param>
		/// <param name="parent">The parent of the newly created composite.</param>
		/// <param name="offset">The absolute offset of the new composite regarding the beginning of its memory space.</param>
		/// <param name="access">The access pattern of the new composite, composites must match the parent component's <see cref="RegisterAccess"/>.</param>
		/// <param name="browsableState">The <see cref="EditorBrowsableState"/> to apply to the peers.</param>
		/// <param name="name">The name of the new composite.</param>
		/// <param name="unit">The unit of the new composite.</param>
		/// <param name="description">The description of the new composite.</param>
		/// <param name="tags">An array of tags to be assigned to the created component.</param>
		CommutationParameter(RegisterComposite parent, CommutationParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			
			var phasingMethodTag = AddTamRegister(needsShadow ? shadow.PhasingMethod: null, needsShadow, access, EditorBrowsableState.Always, "PhasingMethod", "-", "Selected commutation phasing method");
			var enablingMethodTag = AddTamRegister(needsShadow ? shadow.EnablingMethod: null, needsShadow, access, EditorBrowsableState.Always, "EnablingMethod", "-", "Selected enabling method");
			var angleTag = AddTamRegister(needsShadow ? shadow.Angle: null, needsShadow, access, EditorBrowsableState.Always, "Angle", "rad", "This is the electrical phasing angle used for RotorAlignment and when reading zeroed absolute encoders");
			var startTimeTag = AddTamRegister(needsShadow ? shadow.StartTime: null, needsShadow, access, EditorBrowsableState.Always, "StartTime", "s", "Start time for the modulation ramps");
			var rampRiseTimeTag = AddTamRegister(needsShadow ? shadow.RampRiseTime: null, needsShadow, access, EditorBrowsableState.Always, "RampRiseTime", "s", "First ramp time for angle search current");
			var rampConstTimeTag = AddTamRegister(needsShadow ? shadow.RampConstTime: null, needsShadow, access, EditorBrowsableState.Always, "RampConstTime", "s", "Constant phase time for angle search current");
			var currentAmplitudeTag = AddTamRegister(needsShadow ? shadow.CurrentAmplitude: null, needsShadow, access, EditorBrowsableState.Always, "CurrentAmplitude", "A", "Current amplitude applied during angle search");
			var sineAmplitudeTag = AddTamRegister(needsShadow ? shadow.SineAmplitude: null, needsShadow, access, EditorBrowsableState.Always, "SineAmplitude", "rad", "Sine amplitude for angle search versor modulation (electrical)");
			var sineFrequencyTag = AddTamRegister(needsShadow ? shadow.SineFrequency: null, needsShadow, access, EditorBrowsableState.Always, "SineFrequency", "Hz", "Sine frequency for angle search versor modulation");
			var sourceTag = AddTamRegister(needsShadow ? shadow.Source: null, needsShadow, access, EditorBrowsableState.Always, "Source", "-", "The encoder to be used for the commutation");
		}
		#endregion instantiation
		
		#region properties
		
		/// <summary>
		/// Gets the tag underlying <see cref="PhasingMethod"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("Selected commutation phasing method")]
		public ITamRegister<CommutationPhasingMethod> PhasingMethod {
			get {
				IRegisterComponent result;
				this.TryGetNode("PhasingMethod", out result);
				return result as ITamRegister<CommutationPhasingMethod>;
			}
		}
		
		/// <summary>
		/// Gets the tag underlying <see cref="EnablingMethod"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("Selected enabling method")]
		public ITamRegister<EnablingMethod> EnablingMethod {
			get {
				IRegisterComponent result;
				this.TryGetNode("EnablingMethod", out result);
				return result as ITamRegister<EnablingMethod>;
			}
		}
		
		/// <summary>
		/// Gets the tag underlying <see cref="Angle"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("This is the electrical phasing angle used for RotorAlignment and when reading zeroed absolute encoders [rad]")]
		public ITamRegister<float> Angle {
			get {
				IRegisterComponent result;
				this.TryGetNode("Angle", out result);
				return result as ITamRegister<float>;
			}
		}
		
		/// <summary>
		/// Gets the tag underlying <see cref="StartTime"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("Start time for the modulation ramps [s]")]
		public ITamRegister<float> StartTime {
			get {
				IRegisterComponent result;
				this.TryGetNode("StartTime", out result);
				return result as ITamRegister<float>;
			}
		}
		
		/// <summary>
		/// Gets the tag underlying <see cref="RampRiseTime"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("First ramp time for angle search current [s]")]
		public ITamRegister<float> RampRiseTime {
			get {
				IRegisterComponent result;
				this.TryGetNode("RampRiseTime", out result);
				return result as ITamRegister<float>;
			}
		}
		
		/// <summary>
		/// Gets the tag underlying <see cref="RampConstTime"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("Constant phase time for angle search current [s]")]
		public ITamRegister<float> RampConstTime {
			get {
				IRegisterComponent result;
				this.TryGetNode("RampConstTime", out result);
				return result as ITamRegister<float>;
			}
		}
		
		/// <summary>
		/// Gets the tag underlying <see cref="CurrentAmplitude"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("Current amplitude applied during angle search [A]")]
		public ITamRegister<float> CurrentAmplitude {
			get {
				IRegisterComponent result;
				this.TryGetNode("CurrentAmplitude", out result);
				return result as ITamRegister<float>;
			}
		}
		
		/// <summary>
		/// Gets the tag underlying <see cref="SineAmplitude"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("Sine amplitude for angle search versor modulation (electrical) [rad]")]
		public ITamRegister<float> SineAmplitude {
			get {
				IRegisterComponent result;
				this.TryGetNode("SineAmplitude", out result);
				return result as ITamRegister<float>;
			}
		}
		
		/// <summary>
		/// Gets the tag underlying <see cref="SineFrequency"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("Sine frequency for angle search versor modulation [Hz]")]
		public ITamRegister<float> SineFrequency {
			get {
				IRegisterComponent result;
				this.TryGetNode("SineFrequency", out result);
				return result as ITamRegister<float>;
			}
		}
		
		/// <summary>
		/// Gets the tag underlying <see cref="Source"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("The encoder to be used for the commutation [-]")]
		public ITamRegister<CommutationSource> Source {
			get {
				IRegisterComponent result;
				this.TryGetNode("Source", out result);
				return result as ITamRegister<CommutationSource>;
			}
		}
		#endregion properties
		
		#region state
		
		/// <summary>
		/// Gets the shadow offset of this composite.
		/// </summary>
		/// <value>A 32 bit unsigned integer providing the offset of the shadow component in the whole memory space.</value>
		public override uint ShadowOffset { get {
			var shadow = this.shadow;
			return shadow.Offset;
		}}
		
		/// <summary>
		/// Gets whether this composite is commitable.
		/// </summary>
		/// <value><c>true</c> if this is not its own shadow; otherwise <c>false</c>.</value>
		public override bool IsCommittable { get { return this != shadow; }}
		#endregion state
		
		private CommutationParameter shadow;
	}
}

namespace Melbenex.Tam.Rlid19 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;
	
	/// <summary>
	/// This register composite is generated from <see cref="FieldWeakeningParameter"/>.
	/// </summary>
	/// <devdoc>
	/// <para>To change existing registers layouts, please alter the source file instead of this generated file.</para>
	/// <para>Source: RegisterLayout.19/FieldControl/FieldWeakeningParameter.cs </para>
	/// </devdoc>
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public sealed class FieldWeakeningParameter : RegisterComposite
	{
		#region instantiation
		
		/// <summary>
		/// Initializes a new instance of the <see cref="FieldWeakeningParameter"/> composite.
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
		internal static FieldWeakeningParameter CreateFieldWeakeningParameter(RegisterComposite parent, FieldWeakeningParameter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new FieldWeakeningParameter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new FieldWeakeningParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="FieldWeakeningParameter"/> composite.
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
		FieldWeakeningParameter(RegisterComposite parent, FieldWeakeningParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			
			var velocityStartTag = AddTamRegister(needsShadow ? shadow.VelocityStart : null, needsShadow, access, EditorBrowsableState.Always, "VelocityStart", "[L]/s", "Velocity above which field weakening is applied", new RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
			var gainTag = AddTamRegister(needsShadow ? shadow.Gain : null, needsShadow, access, EditorBrowsableState.Always, "Gain", "Vs/[L]", "Field weakening gain with which CurrentD=Gain*(abs(Velocity)-VelocityStart) is applied depending on the velocity. Gain is typically negative", new RegisterTagAttribute("SubjectToGearRatio", "Inverse"));
		}
		#endregion instantiation
		
		#region properties
		
		/// <summary>
		/// Gets the tag underlying <see cref="VelocityStart"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("Velocity above which field weakening is applied [[L]/s]")]
		public ITamRegister<float> VelocityStart {
			get {
				IRegisterComponent result;
				this.TryGetNode("VelocityStart", out result);
				return result as ITamRegister<float>;
			}
		}
		
		/// <summary>
		/// Gets the tag underlying <see cref="Gain"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("Field weakening gain with which CurrentD=Gain*(abs(Velocity)-VelocityStart) is applied depending on the velocity. Gain is typically negative [Vs/[L]]")]
		public ITamRegister<float> Gain {
			get {
				IRegisterComponent result;
				this.TryGetNode("Gain", out result);
				return result as ITamRegister<float>;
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
		
		private FieldWeakeningParameter shadow;
	}
}

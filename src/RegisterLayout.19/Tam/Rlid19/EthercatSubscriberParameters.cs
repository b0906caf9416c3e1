namespace Melbenex.Tam.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;
	
	/// <summary>
	/// This register composite is generated from <see cref="EthercatSubscriberParameters"/>.
	/// </summary>
	/// <devdoc>
	/// <para>To change existing registers layouts, please alter the source file instead of this generated file.</para>
	/// <para>Source: RegisterLayout.19/EtherCat/EthercatSubscriberParameters.cs </para>
	/// </devdoc>
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public sealed class EthercatSubscriberParameters : RegisterComposite
	{
		#region instantiation
		
		/// <summary>
		/// Initializes a new instance of the <see cref="EthercatSubscriberParameters"/> composite.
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
		internal static EthercatSubscriberParameters CreateEthercatSubscriberParameters(RegisterComposite parent, EthercatSubscriberParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new EthercatSubscriberParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new EthercatSubscriberParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="EthercatSubscriberParameters"/> composite.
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
		EthercatSubscriberParameters(RegisterComposite parent, EthercatSubscriberParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			IsRecord = true;
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			
			var lengthTag = AddTamRegister(needsShadow ? shadow.Length: null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Never, "Length", "-", "Specify how many 32bit values are expected");
			
			var uri1Tag = AddTamRegister(needsShadow ? shadow.Uri1: null, needsShadow, access, EditorBrowsableState.Always, "Uri1", "-", "uri address");
			if (uri1Tag != null) {
				uri1Tag.Converter = new Tam.Registers.HexRegisterValueConverter<uint>(uri1Tag);
			}
			var uri2Tag = AddTamRegister(needsShadow ? shadow.Uri2: null, needsShadow, access, EditorBrowsableState.Always, "Uri2", "-", "uri address");
			if (uri2Tag != null) {
				uri2Tag.Converter = new Tam.Registers.HexRegisterValueConverter<uint>(uri2Tag);
			}
			var uri3Tag = AddTamRegister(needsShadow ? shadow.Uri3: null, needsShadow, access, EditorBrowsableState.Always, "Uri3", "-", "uri address");
			if (uri3Tag != null) {
				uri3Tag.Converter = new Tam.Registers.HexRegisterValueConverter<uint>(uri3Tag);
			}
			var uri4Tag = AddTamRegister(needsShadow ? shadow.Uri4: null, needsShadow, access, EditorBrowsableState.Always, "Uri4", "-", "uri address");
			if (uri4Tag != null) {
				uri4Tag.Converter = new Tam.Registers.HexRegisterValueConverter<uint>(uri4Tag);
			}
			var padTag = AddTamRegister(needsShadow ? shadow.Pad: null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Never, "Pad", "-", "uri address");
			if (padTag != null) {
				padTag.Converter = new Tam.Registers.HexRegisterValueConverter(padTag);
			}
		}
		#endregion instantiation
		
		#region properties
		
		/// <summary>
		/// Gets the tag underlying <see cref="Length"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Description("Specify how many 32bit values are expected")]
		public ITamRegister<uint> Length {
			get {
				IRegisterComponent result;
				this.TryGetNode("Length", out result);
				return result as ITamRegister<uint>;
			}
		}
		
		/// <summary>
		/// Gets the tag underlying <see cref="Uri1"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("uri address")]
		public ITamRegister<uint> Uri1 {
			get {
				IRegisterComponent result;
				this.TryGetNode("Uri1", out result);
				return result as ITamRegister<uint>;
			}
		}
		
		/// <summary>
		/// Gets the tag underlying <see cref="Uri2"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("uri address")]
		public ITamRegister<uint> Uri2 {
			get {
				IRegisterComponent result;
				this.TryGetNode("Uri2", out result);
				return result as ITamRegister<uint>;
			}
		}
		
		/// <summary>
		/// Gets the tag underlying <see cref="Uri3"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("uri address")]
		public ITamRegister<uint> Uri3 {
			get {
				IRegisterComponent result;
				this.TryGetNode("Uri3", out result);
				return result as ITamRegister<uint>;
			}
		}
		
		/// <summary>
		/// Gets the tag underlying <see cref="Uri4"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[Description("uri address")]
		public ITamRegister<uint> Uri4 {
			get {
				IRegisterComponent result;
				this.TryGetNode("Uri4", out result);
				return result as ITamRegister<uint>;
			}
		}
		
		/// <summary>
		/// Gets the tag underlying <see cref="Pad"/>."
		/// </summary>
		/// <value>An <see cref="ITamRegister{T}"/> providing access to the value of '4'-byte width.</value>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Description("uri address")]
		public ITamRegister<int> Pad {
			get {
				IRegisterComponent result;
				this.TryGetNode("Pad", out result);
				return result as ITamRegister<int>;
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
		
		private EthercatSubscriberParameters shadow;
	}
}

namespace Melbenex.Tam.Rlid18 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	/// <summary>
	///   Representation of the <c>Melbenex.Tam.Rlid18.LocalbusAccess</c> class.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class LocalbusAccess : RegisterComposite {
		private LocalbusAccess shadow;
		#region Constructors

		private LocalbusAccess(RegisterComposite parent, LocalbusAccess shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = !(shadow is null);
			this.shadow = needsShadow ? shadow : this;
			var device = this.AddTamRegister(needsShadow ? shadow.Device : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Device", "", "Peripheral device which does not necessarily need to exist");
			var address = this.AddTamRegister(needsShadow ? shadow.Address : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Address", "-", "32-bit word address within the peripheral device register space");
			if (address is not null) {
				address.Converter = new HexRegisterValueConverter(address);
			}
			var data = this.AddTamRegister(needsShadow ? shadow.Data : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Data", "-", "Content of the register");
			if (data is not null) {
				data.Converter = new UniversalRegisterValueConverter(data);
			}
			var formatType = this.AddTamRegister(needsShadow ? shadow.FormatType : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Never, "FormatType", "-", "Make the enclosing struct divisable by 8");
			var comment = this.AddTamArray(needsShadow ? shadow.Comment : null, needsShadow, 4, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Comment", "-", "The description of the peripheral register, when supplied by the user");
			if (comment is not null) {
				comment.Converter = new StringRegisterValueConverter(comment);
				comment.ElementConverterFactory = element => new HexRegisterValueConverter(element);
			}
		}
		internal static LocalbusAccess CreateLocalbusAccess(RegisterComposite parent, LocalbusAccess shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow is null && needsShadow) {
				shadow = new LocalbusAccess(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new LocalbusAccess(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		#endregion // Constructors

		#region Properties
		/// <summary>Peripheral device which does not necessarily need to exist</summary>
		[Browsable(false)]
		[Description("Peripheral device which does not necessarily need to exist []")]
		public TamRegister<LocalbusDeviceType> Device {
			get {
				this.TryGetNode("Device", out IRegisterComponent child);
				return child as TamRegister<LocalbusDeviceType>;
			}
		}
		/// <summary>32-bit word address within the peripheral device register space</summary>
		[Browsable(false)]
		[Description("32-bit word address within the peripheral device register space")]
		public TamRegister<System.Int32> Address {
			get {
				this.TryGetNode("Address", out IRegisterComponent child);
				return child as TamRegister<System.Int32>;
			}
		}
		/// <summary>Content of the register</summary>
		[Browsable(false)]
		[Description("Content of the register")]
		public TamRegister<System.Int32> Data {
			get {
				this.TryGetNode("Data", out IRegisterComponent child);
				return child as TamRegister<System.Int32>;
			}
		}
		/// <summary>Make the enclosing struct divisable by 8</summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[Description("Make the enclosing struct divisable by 8")]
		public TamRegister<UniversalRegisterType> FormatType {
			get {
				this.TryGetNode("FormatType", out IRegisterComponent child);
				return child as TamRegister<UniversalRegisterType>;
			}
		}
		/// <summary>The description of the peripheral register, when supplied by the user</summary>
		[Browsable(false)]
		[Description("The description of the peripheral register, when supplied by the user")]
		public TamArray<System.Int32> Comment {
			get {
				this.TryGetNode("Comment", out IRegisterComponent child);
				return child as TamArray<System.Int32>;
			}
		}
		public override uint ShadowOffset => ((IRegisterComponent)this.shadow).Offset;

		public override bool IsCommittable => !object.ReferenceEquals(this, this.shadow);

		#endregion // Properties
	}
}

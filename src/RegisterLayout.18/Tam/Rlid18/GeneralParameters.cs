namespace Melbenex.Tam.Rlid18 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	/// <summary>
	///   Representation of the <c>Melbenex.Tam.Rlid18.GeneralParameters</c> class.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class GeneralParameters : RegisterComposite {
		private GeneralParameters shadow;
		#region Constructors

		private GeneralParameters(RegisterComposite parent, GeneralParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = !(shadow is null);
			this.shadow = needsShadow ? shadow : this;
			var localbus = LocalbusAccessArray.CreateLocalbusAccessArray(this, needsShadow ? shadow.Localbus : null, needsShadow, this.ComponentOffset, 8, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Localbus", "-", "Specify persistent localbus settings here, followed by commit");
			this.AddComponent(localbus);
			var options = this.AddTamRegister(needsShadow ? shadow.Options : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Options", "-", "Option bits activate software features. Do only set to unequal zero, if instructed by Melbenex");
			if (options is not null) {
				options.Converter = new HexRegisterValueConverter(options);
			}
			var startupEnable = this.AddTamRegister(needsShadow ? shadow.StartupEnable : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "StartupEnable", "-", "Enable the startup parameters below");
			var enableAsynchronousTama = this.AddTamReadonlyRegister(needsShadow ? shadow.EnableAsynchronousTama : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "EnableAsynchronousTama", "-", "Start the Asynchronous Tama during startup when persistent");
			var enableIsochronousTama = this.AddTamReadonlyRegister(needsShadow ? shadow.EnableIsochronousTama : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "EnableIsochronousTama", "-", "Start the Isochronous Tama during startup when persistent");
			var standalone = this.AddTamReadonlyRegister(needsShadow ? shadow.Standalone : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "Standalone", "-", "Do not enforce Tria-Link or USB connection during startup", new RegisterTagAttribute("Startup", "Standalone"));
			var useDedicatedLinkAddresses = this.AddTamReadonlyRegister(needsShadow ? shadow.UseDedicatedLinkAddresses : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "UseDedicatedLinkAddresses", "-", "Give the drive a dedicated address during startup");
			var linkAddress = this.AddTamReadonlyRegister(needsShadow ? shadow.LinkAddress : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "LinkAddress", "-", "Dedicated drive address during startup. Valid range is from 1 to 64.");
			var pad1 = this.AddTamRegister(needsShadow ? shadow.Pad1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Pad1", "-", "Make the enclosing struct divisable by 8");
			var pad2 = this.AddTamRegister(needsShadow ? shadow.Pad2 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Pad2", "-", "Make the enclosing struct divisable by 8");
			var linkGroupAddresses = this.AddTamReadonlyArray(needsShadow ? shadow.LinkGroupAddresses : null, needsShadow, 3, access & RegisterAccess.Read, EditorBrowsableState.Advanced, "LinkGroupAddresses", "-", "The group addresses. Should be 255 for standard operation mode. Valid range is from 129 to 240.");
			var deviceName = this.AddTamReadonlyArray(needsShadow ? shadow.DeviceName : null, needsShadow, 4, access & RegisterAccess.Read, EditorBrowsableState.Always, "DeviceName", "-", "The name of the drive. This name is hold in sync with the name of the station node by the TAM Software");
			if (deviceName is not null) {
				deviceName.Converter = new StringRegisterValueConverter(deviceName);
				deviceName.ElementConverterFactory = element => new HexRegisterValueConverter(element);
			}
		}
		internal static GeneralParameters CreateGeneralParameters(RegisterComposite parent, GeneralParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow is null && needsShadow) {
				shadow = new GeneralParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		#endregion // Constructors

		#region Properties
		/// <summary>Specify persistent localbus settings here, followed by commit</summary>
		[Browsable(false)]
		[Description("Specify persistent localbus settings here, followed by commit")]
		public LocalbusAccessArray Localbus {
			get {
				this.TryGetNode("Localbus", out IRegisterComponent child);
				return child as LocalbusAccessArray;
			}
		}
		/// <summary>Option bits activate software features. Do only set to unequal zero, if instructed by Melbenex</summary>
		[Browsable(false)]
		[Description("Option bits activate software features. Do only set to unequal zero, if instructed by Melbenex")]
		public TamRegister<System.Int32> Options {
			get {
				this.TryGetNode("Options", out IRegisterComponent child);
				return child as TamRegister<System.Int32>;
			}
		}
		/// <summary>Enable the startup parameters below</summary>
		private TamRegister<System.Boolean> StartupEnable {
			get {
				this.TryGetNode("StartupEnable", out IRegisterComponent child);
				return child as TamRegister<System.Boolean>;
			}
		}
		/// <summary>Start the Asynchronous Tama during startup when persistent</summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("Start the Asynchronous Tama during startup when persistent")]
		public TamReadonlyRegister<System.Boolean> EnableAsynchronousTama {
			get {
				this.TryGetNode("EnableAsynchronousTama", out IRegisterComponent child);
				return child as TamReadonlyRegister<System.Boolean>;
			}
		}
		/// <summary>Start the Isochronous Tama during startup when persistent</summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("Start the Isochronous Tama during startup when persistent")]
		public TamReadonlyRegister<System.Boolean> EnableIsochronousTama {
			get {
				this.TryGetNode("EnableIsochronousTama", out IRegisterComponent child);
				return child as TamReadonlyRegister<System.Boolean>;
			}
		}
		/// <summary>Do not enforce Tria-Link or USB connection during startup</summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("Do not enforce Tria-Link or USB connection during startup")]
		public TamReadonlyRegister<System.Boolean> Standalone {
			get {
				this.TryGetNode("Standalone", out IRegisterComponent child);
				return child as TamReadonlyRegister<System.Boolean>;
			}
		}
		/// <summary>Give the drive a dedicated address during startup</summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("Give the drive a dedicated address during startup")]
		public TamReadonlyRegister<System.Boolean> UseDedicatedLinkAddresses {
			get {
				this.TryGetNode("UseDedicatedLinkAddresses", out IRegisterComponent child);
				return child as TamReadonlyRegister<System.Boolean>;
			}
		}
		/// <summary>Dedicated drive address during startup. Valid range is from 1 to 64.</summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("Dedicated drive address during startup. Valid range is from 1 to 64")]
		public TamReadonlyRegister<System.UInt32> LinkAddress {
			get {
				this.TryGetNode("LinkAddress", out IRegisterComponent child);
				return child as TamReadonlyRegister<System.UInt32>;
			}
		}
		/// <summary>Make the enclosing struct divisable by 8</summary>
		TamRegister<System.Int32> Pad1 {
			get {
				this.TryGetNode("Pad1", out IRegisterComponent child);
				return child as TamRegister<System.Int32>;
			}
		}
		/// <summary>Make the enclosing struct divisable by 8</summary>
		TamRegister<System.Int32> Pad2 {
			get {
				this.TryGetNode("Pad2", out IRegisterComponent child);
				return child as TamRegister<System.Int32>;
			}
		}
		/// <summary>The group addresses. Should be 255 for standard operation mode. Valid range is from 129 to 240.</summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("The group addresses. Should be 255 for standard operation mode. Valid range is from 129 to 240")]
		public TamReadonlyArray<System.Int32> LinkGroupAddresses {
			get {
				this.TryGetNode("LinkGroupAddresses", out IRegisterComponent child);
				return child as TamReadonlyArray<System.Int32>;
			}
		}
		/// <summary>The name of the drive. This name is hold in sync with the name of the station node by the TAM Software</summary>
		[Browsable(false)]
		[Description("The name of the drive. This name is hold in sync with the name of the station node by the TAM Software")]
		public TamReadonlyArray<System.Int32> DeviceName {
			get {
				this.TryGetNode("DeviceName", out IRegisterComponent child);
				return child as TamReadonlyArray<System.Int32>;
			}
		}
		public override uint ShadowOffset => ((IRegisterComponent)this.shadow).Offset;

		public override bool IsCommittable => !object.ReferenceEquals(this, this.shadow);

		#endregion // Properties
	}
}

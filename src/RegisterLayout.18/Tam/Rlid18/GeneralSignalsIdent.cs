namespace Melbenex.Tam.Rlid18 {

	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	
	
	/// <summary>
	/// Identification signals.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed partial class GeneralSignalsIdent: RegisterComposite {
		
		private GeneralSignalsIdent shadow;
		
		private GeneralSignalsIdent(
					RegisterComposite parent,
					GeneralSignalsIdent shadow,
					uint offset,
					RegisterAccess access,
					EditorBrowsableState browsableState,
					string name,
					string unit,
					string description,
					params RegisterTagAttribute[] tags) : 
				base(
					parent,
					offset,
					access,
					browsableState,
					name,
					unit,
					description,
					tags) {
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			TamReadonlyRegister<System.Int32> productRegister = this.AddTamReadonlyRegister<System.Int32>(needsShadow ? shadow.Product : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "Product", "-", "The product id", new RegisterTagAttribute("ProductId", null));
			if ((productRegister != null)) {
				productRegister.Converter = new  Melbenex.Tam.Registers.HexRegisterValueConverter(productRegister);
			}
			TamReadonlyRegister<System.Int32> productRevisionRegister = this.AddTamReadonlyRegister<System.Int32>(needsShadow ? shadow.ProductRevision : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "ProductRevision", "-", "The product revision");
			if ((productRevisionRegister != null)) {
				productRevisionRegister.Converter = new  Melbenex.Tam.Registers.HexRegisterValueConverter(productRevisionRegister);
			}
			TamReadonlyRegister<System.Int32> serialNumberRegister = this.AddTamReadonlyRegister<System.Int32>(needsShadow ? shadow.SerialNumber : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "SerialNumber", "-", "The hardware serial number");
			TamReadonlyRegister<System.Int32> firmwareReleaseRegister = this.AddTamReadonlyRegister<System.Int32>(needsShadow ? shadow.FirmwareRelease : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "FirmwareRelease", "-", "The global firmware number");
			TamReadonlyRegister<System.Int32> firmwareReleaseFactoryRegister = this.AddTamReadonlyRegister<System.Int32>(needsShadow ? shadow.FirmwareReleaseFactory : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "FirmwareReleaseFactory", "-", "The original firmware saved in the factory");
			TamReadonlyRegister<System.Boolean> factoryImageRegister = this.AddTamReadonlyRegister<System.Boolean>(needsShadow ? shadow.FactoryImage : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "FactoryImage", "-", "This is the original image burned in the factory");
			TamReadonlyRegister<System.Boolean> notSupportedRegister = this.AddTamReadonlyRegister<System.Boolean>(needsShadow ? shadow.NotSupported : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "NotSupported", "-", "This firmware does not support this product type");
			TamReadonlyRegister<System.Int32> firmwareRelFpgaRegister = this.AddTamReadonlyRegister<System.Int32>(needsShadow ? shadow.FirmwareRelFpga : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "FirmwareRelFpga", "-", "The fpga firmware number");
			this.OnCreated();
		}
		
		partial void OnCreated();
		
		internal static GeneralSignalsIdent CreateGeneralSignalsIdent(
					RegisterComposite parent,
					GeneralSignalsIdent shadow,
					bool needsShadow,
					uint offset,
					RegisterAccess access,
					EditorBrowsableState browsableState,
					string name,
					string unit,
					string description,
					params RegisterTagAttribute[] tags) {
			if ((shadow == null) 
						&& needsShadow) {
				shadow = new GeneralSignalsIdent(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags );
				offset += shadow.SingleSize;
			}
			return new GeneralSignalsIdent(parent, shadow, offset, access, browsableState, name, unit, description, tags );
		}
		
		
		/// <summary>
		/// The product id.
		/// </summary>
		[Browsable(false)]
		[Description("The product id")]
		public TamReadonlyRegister<System.Int32> Product {
			get {
				IRegisterComponent node;
				this.TryGetNode("Product", out node);
				return (node as TamReadonlyRegister<System.Int32>);
			}
		}
		
		
		/// <summary>
		/// The product revision.
		/// </summary>
		[Browsable(false)]
		[Description("The product revision")]
		public TamReadonlyRegister<System.Int32> ProductRevision {
			get {
				IRegisterComponent node;
				this.TryGetNode("ProductRevision", out node);
				return (node as TamReadonlyRegister<System.Int32>);
			}
		}
		
		
		/// <summary>
		/// The hardware serial number.
		/// </summary>
		[Browsable(false)]
		[Description("The hardware serial number")]
		public TamReadonlyRegister<System.Int32> SerialNumber {
			get {
				IRegisterComponent node;
				this.TryGetNode("SerialNumber", out node);
				return (node as TamReadonlyRegister<System.Int32>);
			}
		}
		
		
		/// <summary>
		/// The global firmware number.
		/// </summary>
		[Browsable(false)]
		[Description("The global firmware number")]
		public TamReadonlyRegister<System.Int32> FirmwareRelease {
			get {
				IRegisterComponent node;
				this.TryGetNode("FirmwareRelease", out node);
				return (node as TamReadonlyRegister<System.Int32>);
			}
		}
		
		
		/// <summary>
		/// The original firmware saved in the factory.
		/// </summary>
		[Browsable(false)]
		[Description("The original firmware saved in the factory")]
		public TamReadonlyRegister<System.Int32> FirmwareReleaseFactory {
			get {
				IRegisterComponent node;
				this.TryGetNode("FirmwareReleaseFactory", out node);
				return (node as TamReadonlyRegister<System.Int32>);
			}
		}
		
		
		/// <summary>
		/// This is the original image burned in the factory.
		/// </summary>
		[Browsable(false)]
		[Description("This is the original image burned in the factory")]
		public TamReadonlyRegister<System.Boolean> FactoryImage {
			get {
				IRegisterComponent node;
				this.TryGetNode("FactoryImage", out node);
				return (node as TamReadonlyRegister<System.Boolean>);
			}
		}
		
		
		/// <summary>
		/// This firmware does not support this product type.
		/// </summary>
		[Browsable(false)]
		[Description("This firmware does not support this product type")]
		public TamReadonlyRegister<System.Boolean> NotSupported {
			get {
				IRegisterComponent node;
				this.TryGetNode("NotSupported", out node);
				return (node as TamReadonlyRegister<System.Boolean>);
			}
		}
		
		
		/// <summary>
		/// The fpga firmware number.
		/// </summary>
		[Browsable(false)]
		[Description("The fpga firmware number")]
		public TamReadonlyRegister<System.Int32> FirmwareRelFpga {
			get {
				IRegisterComponent node;
				this.TryGetNode("FirmwareRelFpga", out node);
				return (node as TamReadonlyRegister<System.Int32>);
			}
		}
		
		public override uint ShadowOffset {
			get {
				IRegisterComponent shadow = this.shadow;
				return shadow.Offset;
			}
		}
		
		public override bool IsCommittable {
			get {
				return (this != this.shadow);
			}
		}
	}
}

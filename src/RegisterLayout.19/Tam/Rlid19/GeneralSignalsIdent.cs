namespace Melbenex.Tam.Rlid19 {
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using Melbenex.Tam;
using Melbenex.Tam.Registers;
[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
public sealed class GeneralSignalsIdent : Melbenex.Tam.Registers.RegisterComposite {
	GeneralSignalsIdent shadow;
	private GeneralSignalsIdent(Melbenex.Tam.Registers.RegisterComposite parent, GeneralSignalsIdent shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
		var needsShadow = shadow != null;
		this.shadow = needsShadow ? shadow : this;
		var r_Product = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.Product : null, needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "Product", "-", "The product id");
		if (r_Product != null) {
			r_Product.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(r_Product);
		}
		var r_ProductRevision = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.ProductRevision : null, needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "ProductRevision", "-", "The product revision");
		if (r_ProductRevision != null) {
			r_ProductRevision.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(r_ProductRevision);
		}
		var r_SerialNumber = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.SerialNumber : null, needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "SerialNumber", "-", "The hardware serial number");
		var r_FirmwareRelease = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.FirmwareRelease : null, needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "FirmwareRelease", "-", "The global firmware number");
		var r_FirmwareReleaseFactory = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.FirmwareReleaseFactory : null, needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "FirmwareReleaseFactory", "-", "The original firmware saved in the factory");
		var r_FactoryImage = this.AddTamReadonlyRegister<bool>(needsShadow ? shadow.FactoryImage : null, needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "FactoryImage", "-", "This is the original image burned in the factory");
		var r_NotSupported = this.AddTamReadonlyRegister<bool>(needsShadow ? shadow.NotSupported : null, needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "NotSupported", "-", "This firmware does not support this product type");
		var r_FirmwareRelFpga = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.FirmwareRelFpga : null, needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "FirmwareRelFpga", "-", "The fpga firmware number");
	}
	internal static GeneralSignalsIdent CreateGeneralSignalsIdent(Melbenex.Tam.Registers.RegisterComposite parent, GeneralSignalsIdent shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
		if ((shadow == null) && needsShadow) {
			shadow = new GeneralSignalsIdent(parent, null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
			offset += ((Melbenex.Tam.Registers.RegisterComponent)(shadow)).SingleSize;
		}
		return new GeneralSignalsIdent(parent, shadow, offset, access, browsableState, name, unit, description, tags);
	}
	[System.ComponentModel.Browsable(false), System.ComponentModel.Description("The product id")]
	public Melbenex.Tam.Registers.TamReadonlyRegister<int> Product {
		get {
			Melbenex.Tam.Registers.IRegisterComponent result;
			base.TryGetNode("Product", out result);
			return result as Melbenex.Tam.Registers.TamReadonlyRegister<int>;
		}
	}
	[System.ComponentModel.Browsable(false), System.ComponentModel.Description("The product revision")]
	public Melbenex.Tam.Registers.TamReadonlyRegister<int> ProductRevision {
		get {
			Melbenex.Tam.Registers.IRegisterComponent result;
			base.TryGetNode("ProductRevision", out result);
			return result as Melbenex.Tam.Registers.TamReadonlyRegister<int>;
		}
	}
	[System.ComponentModel.Browsable(false), System.ComponentModel.Description("The hardware serial number")]
	public Melbenex.Tam.Registers.TamReadonlyRegister<int> SerialNumber {
		get {
			Melbenex.Tam.Registers.IRegisterComponent result;
			base.TryGetNode("SerialNumber", out result);
			return result as Melbenex.Tam.Registers.TamReadonlyRegister<int>;
		}
	}
	[System.ComponentModel.Browsable(false), System.ComponentModel.Description("The global firmware number")]
	public Melbenex.Tam.Registers.TamReadonlyRegister<int> FirmwareRelease {
		get {
			Melbenex.Tam.Registers.IRegisterComponent result;
			base.TryGetNode("FirmwareRelease", out result);
			return result as Melbenex.Tam.Registers.TamReadonlyRegister<int>;
		}
	}
	[System.ComponentModel.Browsable(false), System.ComponentModel.Description("The original firmware saved in the factory")]
	public Melbenex.Tam.Registers.TamReadonlyRegister<int> FirmwareReleaseFactory {
		get {
			Melbenex.Tam.Registers.IRegisterComponent result;
			base.TryGetNode("FirmwareReleaseFactory", out result);
			return result as Melbenex.Tam.Registers.TamReadonlyRegister<int>;
		}
	}
	[System.ComponentModel.Browsable(false), System.ComponentModel.Description("This is the original image burned in the factory")]
	public Melbenex.Tam.Registers.TamReadonlyRegister<bool> FactoryImage {
		get {
			Melbenex.Tam.Registers.IRegisterComponent result;
			base.TryGetNode("FactoryImage", out result);
			return result as Melbenex.Tam.Registers.TamReadonlyRegister<bool>;
		}
	}
	[System.ComponentModel.Browsable(false), System.ComponentModel.Description("This firmware does not support this product type")]
	public Melbenex.Tam.Registers.TamReadonlyRegister<bool> NotSupported {
		get {
			Melbenex.Tam.Registers.IRegisterComponent result;
			base.TryGetNode("NotSupported", out result);
			return result as Melbenex.Tam.Registers.TamReadonlyRegister<bool>;
		}
	}
	[System.ComponentModel.Browsable(false), System.ComponentModel.Description("The fpga firmware number")]
	public Melbenex.Tam.Registers.TamReadonlyRegister<int> FirmwareRelFpga {
		get {
			Melbenex.Tam.Registers.IRegisterComponent result;
			base.TryGetNode("FirmwareRelFpga", out result);
			return result as Melbenex.Tam.Registers.TamReadonlyRegister<int>;
		}
	}
	public override uint ShadowOffset {
		get {
			Melbenex.Tam.Registers.IRegisterComponent shadow_ = this.shadow;
			return shadow_.Offset;
		}
	}
	public override bool IsCommittable {
		get {
			return !((object)this == (object)this.shadow);
		}
	}
	}
}

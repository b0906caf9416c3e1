using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid1 {

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	internal sealed class GeneralSignalsIdent :RegisterComposite {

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
			params RegisterTagAttribute[] tags
		) : base (
			parent,
			offset,
			access,
			browsableState,
			name,
			unit,
			description,
			tags
		) {
			var isShadow = shadow != null;
			this.shadow = isShadow ? shadow : this;
			var productName = AddTamReadonlyArray<int>(
				isShadow ? shadow.ProductName : null,
				isShadow,
				7,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"ProductName",
				"-",
				"The product name as a string"
			);
			if (productName != null) {
				productName.Converter = new Utf8StringRegisterValueConverter(productName);
			};
			var productRevision = AddTamReadonlyArray<int>(
				isShadow ? shadow.ProductRevision : null,
				isShadow,
				4,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"ProductRevision",
				"-",
				"The product revision as a string"
			);
			if (productRevision != null) {
				productRevision.Converter = new Utf8StringRegisterValueConverter(productRevision);
			};
			AddTamReadonlyRegister<uint>(
				isShadow ? shadow.ProductId : null,
				isShadow,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"ProductId",
				"-",
				"The product id"
			);
			AddTamReadonlyRegister<ulong>(
				isShadow ? shadow.FeatureFlags : null,
				isShadow,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"FeatureFlags",
				"-",
				"Activated software features"
			);
			AddTamReadonlyRegister<uint>(
				isShadow ? shadow.ProductMainRevision : null,
				isShadow,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"ProductMainRevision",
				"-",
				"The raw product revision without option module revisions"
			);
			AddTamReadonlyRegister<uint>(
				isShadow ? shadow.FirmwareRelease : null,
				isShadow,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"FirmwareRelease",
				"-",
				"The global firmware number"
			);
			AddTamReadonlyRegister<uint>(
				isShadow ? shadow.FirmwareReleaseFactory : null,
				isShadow,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"FirmwareReleaseFactory",
				"-",
				"The release identifier of the golden image"
			);
			AddTamReadonlyRegister<bool>(
				isShadow ? shadow.FactoryImage : null,
				isShadow,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"FactoryImage",
				"-",
				"Whether the running firmware is taken from the golden image."
			);
			AddTamReadonlyRegister<ulong>(
				isShadow ? shadow.MacAddress : null,
				isShadow,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"MacAddress",
				"-",
				"The MAC address of the drive"
			);
		} // Ctor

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
			params RegisterTagAttribute[] tags
		) {
			if (shadow == null & needsShadow) {
				shadow = new GeneralSignalsIdent(
					parent,
					null,
					offset,
					access & RegisterAccess.Read,
					browsableState,
					name,
					unit,
					"<Shadow>",
					tags
				);
				offset += shadow.SingleSize;
			}
			return new GeneralSignalsIdent(
				parent,
				shadow,
				offset,
				access,
				browsableState,
				name,
				unit,
				description,
				tags
			);
		} // Create GeneralSignalsIdent Minion

		[Browsable(false), Description("The product name as a string")]
		public TamReadonlyArray<int> ProductName {
			get {
				IRegisterComponent result;
				TryGetNode("ProductName", out result);
				return result as TamReadonlyArray<int>;
			}
		} // ProductName

		[Browsable(false), Description("The product revision as a string")]
		public TamReadonlyArray<int> ProductRevision {
			get {
				IRegisterComponent result;
				TryGetNode("ProductRevision", out result);
				return result as TamReadonlyArray<int>;
			}
		} // ProductRevision

		[Browsable(false), Description("The product id")]
		public TamReadonlyRegister<uint> ProductId {
			get {
				IRegisterComponent result;
				TryGetNode("ProductId", out result);
				return result as TamReadonlyRegister<uint>;
			}
		} // ProductId

		[Browsable(false), Description("Activated software features")]
		public TamReadonlyRegister<ulong> FeatureFlags {
			get {
				IRegisterComponent result;
				TryGetNode("FeatureFlags", out result);
				return result as TamReadonlyRegister<ulong>;
			}
		} // FeatureFlags

		[Browsable(false), Description("The raw product revision without option module revisions")]
		public TamReadonlyRegister<uint> ProductMainRevision {
			get {
				IRegisterComponent result;
				TryGetNode("ProductMainRevision", out result);
				return result as TamReadonlyRegister<uint>;
			}
		} // ProductMainRevision

		[Browsable(false), Description("The global firmware number")]
		public TamReadonlyRegister<uint> FirmwareRelease {
			get {
				IRegisterComponent result;
				TryGetNode("FirmwareRelease", out result);
				return result as TamReadonlyRegister<uint>;
			}
		} // FirmwareRelease

		[Browsable(false), Description("The release identifier of the golden image")]
		public TamReadonlyRegister<uint> FirmwareReleaseFactory {
			get {
				IRegisterComponent result;
				TryGetNode("FirmwareReleaseFactory", out result);
				return result as TamReadonlyRegister<uint>;
			}
		} // FirmwareReleaseFactory

		[Browsable(false), Description("Whether the running firmware is taken from the golden image")]
		public TamReadonlyRegister<bool> FactoryImage {
			get {
				IRegisterComponent result;
				TryGetNode("FactoryImage", out result);
				return result as TamReadonlyRegister<bool>;
			}
		} // FactoryImage

		[Browsable(false), Description("The MAC address of the drive")]
		public TamReadonlyRegister<ulong> MacAddress {
			get {
				IRegisterComponent result;
				TryGetNode("MacAddress", out result);
				return result as TamReadonlyRegister<ulong>;
			}
		} // MacAddress

		public override uint ShadowOffset { get {
			IRegisterComponent result = shadow;
			return result.Offset;
		} } // ShadowOffset

		public override bool IsCommittable {
			get { return this != shadow; }
		} // Commitable
	} // GeneralSignalsIdent
} // Melbenex.Tam.Rlid1

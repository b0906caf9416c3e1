using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	[GeneratedCode("RegistersToCsharp.xsl", "37655"), SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1202:ElementsMustBeOrderedByAccess", Justification = "Multiple constructors")]
	public sealed class EthercatCyclic: RegisterComposite {
		EthercatCyclic shadow;

		EthercatCyclic(RegisterComposite parent, EthercatCyclic shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
			var pdo1c12 = AddTamReadonlyArray(hasShadow ? shadow.Pdo1c12 : null, hasShadow, 4, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Pdo1c12", "1", "The PDO assign object for cyclic data from the master, in pairs of two subindexes (default 0x1601)");
			if (pdo1c12 != null) pdo1c12.ElementConverterFactory = element => new HexRegisterValueConverter(element);
			var pdo1c13 = AddTamReadonlyArray(hasShadow ? shadow.Pdo1c13 : null, hasShadow, 4, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Pdo1c13", "1", "The PDO assign object for cyclic data to the master, in pairs of two subindexes (default 0x1a01)");
			if (pdo1c13 != null) pdo1c13.ElementConverterFactory = element => new HexRegisterValueConverter(element);
			var extensions = ExtensionDefinitionArray.CreateExtensionDefinitionArray(this, hasShadow ? shadow.Extensions : null, hasShadow, ComponentOffset, 4, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Extensions", "1", "Configuration of cyclic extension content");
			AddComponent(extensions);
			var fromMaster = AddTamReadonlyArray(hasShadow ? shadow.FromMaster : null, hasShadow, 24, (access & RegisterAccess.Read), EditorBrowsableState.Always, "FromMaster", "-", "Cyclic data from the master (Outputs, 7000)");
			if (fromMaster != null) fromMaster.ElementConverterFactory = element => new HexRegisterValueConverter(element);
			var toMaster = AddTamReadonlyArray(hasShadow ? shadow.ToMaster : null, hasShadow, 32, (access & RegisterAccess.Read), EditorBrowsableState.Always, "ToMaster", "-", "Cyclic data to the master (Inputs, 6000)");
			if (toMaster != null) toMaster.ElementConverterFactory = element => new HexRegisterValueConverter(element);
		}

		internal static EthercatCyclic CreateEthercatCyclic(RegisterComposite parent, EthercatCyclic shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new EthercatCyclic(parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new EthercatCyclic(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The PDO assign object for cyclic data from the master, in pairs of two subindexes (default 0x1601) [1]</summary>
		[Browsable(false), Description("The PDO assign object for cyclic data from the master, in pairs of two subindexes (default 0x1601) [1]")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TamReadonlyArray<Int32> Pdo1c12 { get { return TryGetNode("Pdo1c12", out var r) ? r as TamReadonlyArray<Int32> : null; } }

		/// <summary>The PDO assign object for cyclic data to the master, in pairs of two subindexes (default 0x1a01) [1]</summary>
		[Browsable(false), Description("The PDO assign object for cyclic data to the master, in pairs of two subindexes (default 0x1a01) [1]")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TamReadonlyArray<Int32> Pdo1c13 { get { return TryGetNode("Pdo1c13", out var r) ? r as TamReadonlyArray<Int32> : null; } }

		/// <summary>Configuration of cyclic extension content [1]</summary>
		[Browsable(false), Description("Configuration of cyclic extension content [1]")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public ExtensionDefinitionArray Extensions { get { return TryGetNode("Extensions", out var r) ? r as ExtensionDefinitionArray : null; } }

		/// <summary>Cyclic data from the master (Outputs, 7000)</summary>
		[Browsable(false), Description("Cyclic data from the master (Outputs, 7000)")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TamReadonlyArray<Int32> FromMaster { get { return TryGetNode("FromMaster", out var r) ? r as TamReadonlyArray<Int32> : null; } }

		/// <summary>Cyclic data to the master (Inputs, 6000)</summary>
		[Browsable(false), Description("Cyclic data to the master (Inputs, 6000)")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TamReadonlyArray<Int32> ToMaster { get { return TryGetNode("ToMaster", out var r) ? r as TamReadonlyArray<Int32> : null; } }

		public override UInt32 ShadowOffset {
			get {
				var currentShadow = (IRegisterComponent)(shadow);
				return (currentShadow).Offset;
			}
		}

		public override Boolean IsCommittable { get { return this != shadow; } }
	}
}

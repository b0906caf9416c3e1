using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid1 {

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	internal sealed class GeneralSignals :RegisterComposite {

		private GeneralSignals shadow;

		private GeneralSignals(
			RegisterComposite parent,
			GeneralSignals shadow,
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
			AddTamReadonlyRegister<TriaLink.DeviceState>(
				isShadow ? shadow.DeviceState : null,
				isShadow,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"DeviceState",
				"-",
				"The drive state"
			);
			AddTamReadonlyRegister<TriaLink.DeviceErrorIdentification>(
				isShadow ? shadow.DeviceError : null,
				isShadow,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"DeviceError",
				"-",
				"The drive error state"
			);
			AddTamReadonlyRegister<long>(
				isShadow ? shadow.GlobalTime : null,
				isShadow,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"GlobalTime",
				"1ns",
				"Nanoseconds since 2017"
			);
			AddTamReadonlyRegister<uint>(
				isShadow ? shadow.TriaLinkTimestamp : null,
				isShadow,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"TriaLinkTimestamp",
				"10us",
				"Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us"
			);
			var subNodeIdentifications = GeneralSignalsIdent.CreateGeneralSignalsIdent(
				this,
				isShadow ? shadow.Identifications : null,
				isShadow,
				ComponentOffset,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"Identifications",
				"-",
				"Identifications"
			);
			AddComponent(subNodeIdentifications);
			AddTamReadonlyRegister<int>(
				isShadow ? shadow.MergedStates : null,
				isShadow,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"MergedStates",
				"struct",
				"The merged drive and axes states and the transition bit set"
			);
			AddTamReadonlyRegister<int>(
				isShadow ? shadow.MergedErrors : null,
				isShadow,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"MergedErrors",
				"struct",
				"The merged drive and axes error identification"
			);
			AddTamReadonlyRegister<int>(
				isShadow ? shadow.TamRequest : null,
				isShadow,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"TamRequest",
				"struct",
				"Identifies the last executed drive control request"
			);
			AddTamReadonlyRegister<bool>(
				isShadow ? shadow.Persistent : null,
				isShadow,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"Persistent",
				"1",
				"Non-volatile memory contains parameters"
			);
			AddTamReadonlyArray<int>(
				isShadow ? shadow.ParameterChecksum : null,
				isShadow,
				4,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"ParameterChecksum",
				"1",
				"The checksum over all persistent parameters. Calculated during startup"
			);
			var subNodeFirmwareCpu = GeneralSignalsInternalFirmware.CreateGeneralSignalsInternalFirmware(
				this,
				isShadow ? shadow.FirmwareCpu : null,
				isShadow,
				ComponentOffset,
				access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"FirmwareCpu",
				"-",
				"firmware details"
			);
			AddComponent(subNodeFirmwareCpu);
		} // Ctor

		internal static GeneralSignals CreateGeneralSignals(
			RegisterComposite parent,
			GeneralSignals shadow,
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
				shadow = new GeneralSignals(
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
			return new GeneralSignals(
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
		} // Create GeneralSignals Minion

		[Browsable(false), Description("The drive state")]
		public TamReadonlyRegister<TriaLink.DeviceState> DeviceState {
			get {
				IRegisterComponent result;
				TryGetNode("DeviceState", out result);
				return result as TamReadonlyRegister<TriaLink.DeviceState>;
			}
		} // DeviceState

		[Browsable(false), Description("The drive error state")]
		public TamReadonlyRegister<TriaLink.DeviceErrorIdentification> DeviceError {
			get {
				IRegisterComponent result;
				TryGetNode("DeviceError", out result);
				return result as TamReadonlyRegister<TriaLink.DeviceErrorIdentification>;
			}
		} // DeviceError

		[Browsable(false), Description("Nanoseconds since 2017 [1ns]")]
		public TamReadonlyRegister<long> GlobalTime {
			get {
				IRegisterComponent result;
				TryGetNode("GlobalTime", out result);
				return result as TamReadonlyRegister<long>;
			}
		} // GlobalTime

		[Browsable(false), Description("Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us [10us]")]
		public TamReadonlyRegister<uint> TriaLinkTimestamp {
			get {
				IRegisterComponent result;
				TryGetNode("TriaLinkTimestamp", out result);
				return result as TamReadonlyRegister<uint>;
			}
		} // TriaLinkTimestamp

		[Browsable(false), Description("Identifications")]
		public GeneralSignalsIdent Identifications {
			get {
				IRegisterComponent result;
				TryGetNode("Identifications", out result);
				return result as GeneralSignalsIdent;
			}
		} // Identifications

		[Browsable(false), Description("The merged drive and axes states and the transition bit set [struct]")]
		public TamReadonlyRegister<int> MergedStates {
			get {
				IRegisterComponent result;
				TryGetNode("MergedStates", out result);
				return result as TamReadonlyRegister<int>;
			}
		} // MergedStates

		[Browsable(false), Description("The merged drive and axes error identification [struct]")]
		public TamReadonlyRegister<int> MergedErrors {
			get {
				IRegisterComponent result;
				TryGetNode("MergedErrors", out result);
				return result as TamReadonlyRegister<int>;
			}
		} // MergedErrors

		[Browsable(false), Description("Identifies the last executed drive control request [struct]")]
		public TamReadonlyRegister<int> TamRequest {
			get {
				IRegisterComponent result;
				TryGetNode("TamRequest", out result);
				return result as TamReadonlyRegister<int>;
			}
		} // TamRequest

		[Browsable(false), Description("Non-volatile memory contains parameters [1]")]
		public TamReadonlyRegister<bool> Persistent {
			get {
				IRegisterComponent result;
				TryGetNode("Persistent", out result);
				return result as TamReadonlyRegister<bool>;
			}
		} // Persistent

		[Browsable(false), Description("The checksum over all persistent parameters. Calculated during startup [1]")]
		public TamReadonlyArray<int> ParameterChecksum {
			get {
				IRegisterComponent result;
				TryGetNode("ParameterChecksum", out result);
				return result as TamReadonlyArray<int>;
			}
		} // ParameterChecksum

		[Browsable(false), Description("firmware details")]
		public GeneralSignalsInternalFirmware FirmwareCpu {
			get {
				IRegisterComponent result;
				TryGetNode("FirmwareCpu", out result);
				return result as GeneralSignalsInternalFirmware;
			}
		} // FirmwareCpu

		public override uint ShadowOffset { get {
			IRegisterComponent result = shadow;
			return result.Offset;
		} } // ShadowOffset

		public override bool IsCommittable {
			get { return this != shadow; }
		} // Commitable
	} // GeneralSignals
} // Melbenex.Tam.Rlid1

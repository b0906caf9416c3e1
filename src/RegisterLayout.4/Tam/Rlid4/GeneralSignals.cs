namespace Melbenex.Tam.Rlid4 {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Class provides access to register array: 'generalSignals'
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class GeneralSignals : RegisterComposite {
		readonly GeneralSignals shadow;

		GeneralSignals(RegisterComposite parent, GeneralSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;

			var driveState = AddTamReadonlyRegister(hasShadow ? shadow.DriveState : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DriveState", "-", "The drive state", new RegisterTagAttribute("GeneralSignals.DeviceState"));

			var driveError = AddTamReadonlyRegister(hasShadow ? shadow.DriveError : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DriveError", "-", "The drive error state", new RegisterTagAttribute("GeneralSignals.DeviceError"));

			var triaLinkTimestamp = AddTamReadonlyRegister(hasShadow ? shadow.TriaLinkTimestamp : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TriaLinkTimestamp", "10us", "Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us", new RegisterTagAttribute("Timestamp"));
			if (triaLinkTimestamp != null) {
				triaLinkTimestamp.Converter = new HexRegisterValueConverter<uint>(triaLinkTimestamp);
			}

			var commandTimestamp = AddTamReadonlyRegister(hasShadow ? shadow.CommandTimestamp : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CommandTimestamp", "10us", "Timestamp when the last axis command was copied", new RegisterTagAttribute("InternalTags.CommandTime", "General"));
			if (commandTimestamp != null) {
				commandTimestamp.Converter = new HexRegisterValueConverter<uint>(commandTimestamp);
			}

			var inputBits = AddTamReadonlyRegister(hasShadow ? shadow.InputBits : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "InputBits", "-", "Digital input bits (ExtIn(3:0) [b9:b6]; DigIn(5:0) [b5:b0])");
			if (inputBits != null) {
				inputBits.Converter = new HexRegisterValueConverter(inputBits);
			}

			var supervision = AddTamReadonlyRegister(hasShadow ? shadow.Supervision : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Supervision", "-", "supervision input bits (supervision2(b31:b16);supervision(b15:b0))");
			if (supervision != null) {
				supervision.Converter = new HexRegisterValueConverter(supervision);
			}

			var actualBridgeVoltage = AddTamReadonlyRegister(hasShadow ? shadow.ActualBridgeVoltage : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualBridgeVoltage", "V", "Actual bridge Voltage");

			// Component internals register array

			var internals = GeneralInternalSignals.CreateGeneralInternalSignals(this, hasShadow ? shadow.Internals : null, hasShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "Internals", "-", "General internal signals");
			AddComponent(internals);
		}

		internal static GeneralSignals CreateGeneralSignals(RegisterComposite parent, GeneralSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new GeneralSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// The drive state
		/// [-]
		/// </summary>
		[Browsable(false), Description("The drive state")]
		public TamReadonlyRegister<DeviceState> DriveState {
			get { return this[0] as TamReadonlyRegister<DeviceState>; }
		}

		/// <summary>
		/// The drive error state
		/// [-]
		/// </summary>
		[Browsable(false), Description("The drive error state")]
		public TamReadonlyRegister<DeviceErrorIdentification> DriveError {
			get { return this[1] as TamReadonlyRegister<DeviceErrorIdentification>; }
		}

		/// <summary>
		/// Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us
		/// [10us]
		/// </summary>
		[Browsable(false), Description("Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us [10us]")]
		public TamReadonlyRegister<uint> TriaLinkTimestamp {
			get { return this[2] as TamReadonlyRegister<uint>; }
		}

		/// <summary>
		/// Timestamp when the last axis command was copied
		/// [10us]
		/// </summary>
		[Browsable(false), Description("Timestamp when the last axis command was copied [10us]")]
		public TamReadonlyRegister<uint> CommandTimestamp {
			get { return this[3] as TamReadonlyRegister<uint>; }
		}

		/// <summary>
		/// Digital input bits (ExtIn(3:0) [b9:b6]; DigIn(5:0) [b5:b0])
		/// [-]
		/// </summary>
		[Browsable(false), Description("Digital input bits (ExtIn(3:0) [b9:b6]; DigIn(5:0) [b5:b0])")]
		public TamReadonlyRegister<int> InputBits {
			get { return this[4] as TamReadonlyRegister<int>; }
		}

		/// <summary>
		/// supervision input bits (supervision2(b31:b16);supervision(b15:b0))
		/// [-]
		/// </summary>
		[Browsable(false), Description("supervision input bits (supervision2(b31:b16);supervision(b15:b0))")]
		public TamReadonlyRegister<int> Supervision {
			get { return this[5] as TamReadonlyRegister<int>; }
		}

		/// <summary>
		/// Actual bridge Voltage
		/// [V]
		/// </summary>
		[Browsable(false), Description("Actual bridge Voltage [V]")]
		public TamReadonlyRegister<float> ActualBridgeVoltage {
			get { return this[6] as TamReadonlyRegister<float>; }
		}

		/// <summary>
		/// General internal signals
		/// </summary>
		[Browsable(false), Description("General internal signals")]
		public GeneralInternalSignals Internals {
			get { return this[7] as GeneralInternalSignals; }
		}

		/// <summary>
		/// The offset of the shadow register set.
		/// </summary>
		public override uint ShadowOffset { get { IRegisterComponent component = shadow; return component.Offset; } }

		/// <summary>
		/// Returns whether this register is committable.
		/// </summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}

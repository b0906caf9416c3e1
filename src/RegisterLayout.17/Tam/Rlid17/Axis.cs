using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;
namespace Melbenex.Tam.Rlid17 {
	/// <summary>All registers relevant to driving a single axis.</summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class Axis: RegisterComposite {
		Axis shadow;
		Axis(RegisterComposite parent, Axis shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)  : base(parent, offset, access, browsableState, name, unit, description, tags){
			var fromShadow = shadow != null;
			this.shadow = fromShadow ? shadow : this;
			var parameters = AxisParameters.CreateAxisParameters(this, fromShadow ? shadow.Parameters : null, true, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Parameters", "-", "Input parameters for blocks");
			AddComponent(parameters);
			var commands = AxisCommands.CreateAxisCommands(this, fromShadow ? shadow.Commands : null, fromShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Commands", "-", "Input commands for blocks");
			AddComponent(commands);
			var signals = AxisSignals.CreateAxisSignals(this, fromShadow ? shadow.Signals : null, fromShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Signals", "-", "Output signals of blocks");
			AddComponent(signals);
			var calibration = AxisCalibration.CreateAxisCalibration(this, fromShadow ? shadow.Calibration : null, fromShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Calibration", "-", "Calibration data");
			AddComponent(calibration);
		}

		internal static Axis CreateAxis(RegisterComposite parent, Axis shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new Axis(
					parent,
					null,
					offset,
					access & RegisterAccess.Read,
					browsableState,
					name,
					unit,
					"<Shadow>",
					tags);
				offset += shadow.SingleSize;
			}
			return new Axis(
				parent,
				shadow,
				offset,
				access,
				browsableState,
				name,
				unit,
				description,
				tags);
		}

		/// <summary>Input parameters for blocks</summary>
		[Browsable(false), Description("Input parameters for blocks")]
		public AxisParameters Parameters {
			get {
				return this[0] as AxisParameters;
			}
		}

		/// <summary>Input commands for blocks</summary>
		[Browsable(false), Description("Input commands for blocks")]
		public AxisCommands Commands {
			get {
				return this[1] as AxisCommands;
			}
		}

		/// <summary>Output signals of blocks</summary>
		[Browsable(false), Description("Output signals of blocks")]
		public AxisSignals Signals {
			get {
				return this[2] as AxisSignals;
			}
		}

		/// <summary>Calibration data</summary>
		[Browsable(false), Description("Calibration data")]
		public AxisCalibration Calibration {
			get {
				return this[3] as AxisCalibration;
			}
		}

		public override uint ShadowOffset {
			get {
				return (shadow as IRegisterComponent).Offset;
			}
		}

		public override bool IsCommittable {
			get {
				return this != shadow;
			}
		}
	}
}

using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;
namespace Melbenex.Tam.Rlid17 {
	/// <summary>Registers for calibrating a <see cref = "Axis" />.</summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class AxisCalibration: RegisterComposite {
		AxisCalibration shadow;
		AxisCalibration(RegisterComposite parent, AxisCalibration shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)  : base(parent, offset, access, browsableState, name, unit, description, tags){
			var fromShadow = shadow != null;
			this.shadow = fromShadow ? shadow : this;
			var offsetCommutationAngleEncoderAngle = AddTamRegister<float>(fromShadow ? shadow.OffsetCommutationAngleEncoderAngle : null, fromShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "OffsetCommutationAngleEncoderAngle", "rad", "Electrical offset angle between commutation angle and commutation angle derived from actual position", new RegisterTagAttribute("AxisSignals.CommutationToEncoderAngle"));
			var pad = AddTamRegister<int>(fromShadow ? shadow.Pad : null, fromShadow, access & 0, EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct divisable by 8");
		}

		internal static AxisCalibration CreateAxisCalibration(RegisterComposite parent, AxisCalibration shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new AxisCalibration(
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
			return new AxisCalibration(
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

		/// <summary>Electrical offset angle between commutation angle and commutation angle derived from actual position [rad]</summary>
		[Browsable(false), Description("Electrical offset angle between commutation angle and commutation angle derived from actual position [rad]")]
		public TamRegister<float> OffsetCommutationAngleEncoderAngle {
			get {
				return this[0] as TamRegister<float>;
			}
		}

		TamRegister<int> Pad {
			get {
				return this[1] as TamRegister<int>;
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

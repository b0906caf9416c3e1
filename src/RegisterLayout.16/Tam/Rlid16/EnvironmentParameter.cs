namespace Melbenex.Tam.Rlid16 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;

[GeneratedCode("RegistersToCsharp.xsl", "24974")]
public sealed class EnvironmentParameter : RegisterComposite {



		EnvironmentParameter shadow;

		private EnvironmentParameter(RegisterComposite parent, EnvironmentParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
			AddTamRegister<EncoderType>(hasShadow ? shadow.EncoderType : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EncoderType", "-", "Connected encoder type. Transposition is not supported.", new RegisterTagAttribute("AxisParameters.EncoderType", null));
			AddTamRegister<float>(hasShadow ? shadow.EncoderPitch : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EncoderPitch", "m/inc or rad/inc", "Pitch of the position measurement encoder", new RegisterTagAttribute("AxisParameters.EncoderPitch", null));
			AddTamRegister<bool>(hasShadow ? shadow.EncoderInvertDirection : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EncoderInvertDirection", "-", "Switch for encoder direction inversion. Positive application movement must rise actual position feedback", new RegisterTagAttribute("AxisParameters.EncoderInvertDirection", null));
			AddTamRegister<float>(hasShadow ? shadow.ReferencePosition : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ReferencePosition", "m or rad", "Absolute position of reference mark to set during homing", new RegisterTagAttribute("AxisParameters.Homing", "ReferencePosition"));
			AddTamRegister<bool>(hasShadow ? shadow.DoIndexLatchHoming : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DoIndexLatchHoming", "-", "This switch controls the usage if index latching mechanism during homing");

		}

		internal static EnvironmentParameter CreateEnvironmentParameter(RegisterComposite parent, EnvironmentParameter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new EnvironmentParameter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new EnvironmentParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Browsable(false)]
		[Description("Connected encoder type. Transposition is not supported")]
		public TamRegister<EncoderType> EncoderType { get { return this[0] as TamRegister<EncoderType>; } }

		[Browsable(false)]
		[Description("Pitch of the position measurement encoder [m/inc or rad/inc]")]
		public TamRegister<float> EncoderPitch { get { return this[1] as TamRegister<float>; } }

		[Browsable(false)]
		[Description("Switch for encoder direction inversion. Positive application movement must rise actual position feedback")]
		public TamRegister<bool> EncoderInvertDirection { get { return this[2] as TamRegister<bool>; } }

		[Browsable(false)]
		[Description("Absolute position of reference mark to set during homing [m or rad]")]
		public TamRegister<float> ReferencePosition { get { return this[3] as TamRegister<float>; } }

		[Browsable(false)]
		[Description("This switch controls the usage if index latching mechanism during homing")]
		public TamRegister<bool> DoIndexLatchHoming { get { return this[4] as TamRegister<bool>; } }
	
		public override uint ShadowOffset { get { return shadow.Offset; } }

		public override bool IsCommittable { get { return this != shadow; } }
	}
}

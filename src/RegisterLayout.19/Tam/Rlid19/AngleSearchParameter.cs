using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	/// <summary>
	/// Rotor angle search parameters
	/// </summary>
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class AngleSearchParameter : RegisterComposite {
	
		private AngleSearchParameter shadow;

		private AngleSearchParameter(RegisterComposite parent, AngleSearchParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags): base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = !(shadow is null);
			this.shadow = needsShadow ? shadow : this;
			AddTamRegister<CommutationPhasingMethod>(needsShadow ? shadow.PhasingMethod : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PhasingMethod", "-", "Selected commutation phasing method");
			AddTamRegister<EnablingMethod>(needsShadow ? shadow.EnablingMethod : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EnablingMethod", "-", "Selected enabling method");
			AddTamRegister<float>(needsShadow ? shadow.Angle : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Angle", "rad", "This is the phasing direction used for RotorAlignment and when reading zeroed absolute encoders");
			AddTamRegister<float>(needsShadow ? shadow.StartTime : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "StartTime", "s", "Start time for the modulation ramps");
			AddTamRegister<float>(needsShadow ? shadow.RampRiseTime : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "RampRiseTime", "s", "First ramp time for angle search current");
			AddTamRegister<float>(needsShadow ? shadow.RampConstTime : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "RampConstTime", "s", "Constant phase time for angle search current");
			AddTamRegister<float>(needsShadow ? shadow.CurrentAmplitude : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "CurrentAmplitude", "A", "Current amplitude applied during angle search");
			AddTamRegister<float>(needsShadow ? shadow.SineAmplitude : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "SineAmplitude", "rad", "Sine amplitude for angle search versor modulation (electrical)");
			AddTamRegister<float>(needsShadow ? shadow.SineFrequency : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "SineFrequency", "Hz", "Sine frequency for angle search versor modulation");
			AddTamRegister<CommutationSource>(needsShadow ? shadow.Source : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Source", "1", "The encoder to be used for the commutation");
		}
	
		internal static AngleSearchParameter CreateAngleSearchParameter(RegisterComposite parent, AngleSearchParameter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
	
			if (shadow is null & needsShadow) {
				shadow = new AngleSearchParameter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new AngleSearchParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
	
		/// <a name="PhasingMethod"/>
		/// <summary>
		/// Selected commutation phasing method
		/// </summary>
		[Browsable(false)]
		[Description("Selected commutation phasing method")]
		public TamRegister<CommutationPhasingMethod> PhasingMethod { get{ TryGetNode("PhasingMethod", out IRegisterComponent n); return n as TamRegister<CommutationPhasingMethod>; } }

		/// <a name="EnablingMethod"/>
		/// <summary>
		/// Selected enabling method
		/// </summary>
		[Browsable(false)]
		[Description("Selected enabling method")]
		public TamRegister<EnablingMethod> EnablingMethod { get{ TryGetNode("EnablingMethod", out IRegisterComponent n); return n as TamRegister<EnablingMethod>; } }

		/// <a name="Angle"/>
		/// <summary>
		/// This is the phasing direction used for RotorAlignment and when reading zeroed absolute encoders
		/// </summary>
		/// <seealso href="rad"/>
		[Browsable(false)]
		[Description("This is the phasing direction used for RotorAlignment and when reading zeroed absolute encoders [rad]")]
		public TamRegister<float> Angle { get{ TryGetNode("Angle", out IRegisterComponent n); return n as TamRegister<float>; } }

		/// <a name="StartTime"/>
		/// <summary>
		/// Start time for the modulation ramps
		/// </summary>
		/// <seealso href="s"/>
		[Browsable(false)]
		[Description("Start time for the modulation ramps [s]")]
		public TamRegister<float> StartTime { get{ TryGetNode("StartTime", out IRegisterComponent n); return n as TamRegister<float>; } }

		/// <a name="RampRiseTime"/>
		/// <summary>
		/// First ramp time for angle search current
		/// </summary>
		/// <seealso href="s"/>
		[Browsable(false)]
		[Description("First ramp time for angle search current [s]")]
		public TamRegister<float> RampRiseTime { get{ TryGetNode("RampRiseTime", out IRegisterComponent n); return n as TamRegister<float>; } }

		/// <a name="RampConstTime"/>
		/// <summary>
		/// Constant phase time for angle search current
		/// </summary>
		/// <seealso href="s"/>
		[Browsable(false)]
		[Description("Constant phase time for angle search current [s]")]
		public TamRegister<float> RampConstTime { get{ TryGetNode("RampConstTime", out IRegisterComponent n); return n as TamRegister<float>; } }

		/// <a name="CurrentAmplitude"/>
		/// <summary>
		/// Current amplitude applied during angle search
		/// </summary>
		/// <seealso href="A"/>
		[Browsable(false)]
		[Description("Current amplitude applied during angle search [A]")]
		public TamRegister<float> CurrentAmplitude { get{ TryGetNode("CurrentAmplitude", out IRegisterComponent n); return n as TamRegister<float>; } }

		/// <a name="SineAmplitude"/>
		/// <summary>
		/// Sine amplitude for angle search versor modulation (electrical)
		/// </summary>
		/// <seealso href="rad"/>
		[Browsable(false)]
		[Description("Sine amplitude for angle search versor modulation (electrical) [rad]")]
		public TamRegister<float> SineAmplitude { get{ TryGetNode("SineAmplitude", out IRegisterComponent n); return n as TamRegister<float>; } }

		/// <a name="SineFrequency"/>
		/// <summary>
		/// Sine frequency for angle search versor modulation
		/// </summary>
		/// <seealso href="Hz"/>
		[Browsable(false)]
		[Description("Sine frequency for angle search versor modulation [Hz]")]
		public TamRegister<float> SineFrequency { get{ TryGetNode("SineFrequency", out IRegisterComponent n); return n as TamRegister<float>; } }

		/// <a name="Source"/>
		/// <summary>
		/// The encoder to be used for the commutation
		/// </summary>
		/// <seealso href="1"/>
		[Browsable(false)]
		[Description("The encoder to be used for the commutation [1]")]
		public TamRegister<CommutationSource> Source { get{ TryGetNode("Source", out IRegisterComponent n); return n as TamRegister<CommutationSource>; } }

		/// <summary>
		/// Returns the <see cref="RegisterComponent.Offset">Offset</see> of the corresponding shadow register component.
		/// </summary>
		/// <seealso cref="IsCommittable"/>
		/// <seealso cref="IShadowRegister"/>
		/// <seealso cref="ITamRegister"/>
		/// <seealso cref="RegisterComponent.Offset"/>
		public override uint ShadowOffset { get{ return shadow.Offset; } }

		/// <summary>
		/// Indicates that this instance has a shadow and should therefore be committed.
		/// </summary>
		/// <remarks>
		/// This value is false if
		/// <list type="bullet">
		///  <item>the register is not supposed to be committed or </item>
		///  <item>this register is the shadow of another committable register.</item>
		/// </list>
		/// </remarks>
		/// <seealso cref="ShadowOffset"/>
		/// <seealso cref="IShadowRegister"/>
		public override bool IsCommittable { get{ return this != shadow; } }

	}



}

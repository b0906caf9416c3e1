namespace Melbenex.Tam.Rlid17 {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.ComponentModel;
	using System.CodeDom.Compiler;
	using Melbenex.Tam.Registers;
	
	///  <remarks>
	/// Start time for the modulation ramps [s] 
	/// First ramp time for angle search current [s] 
	/// Constant phase time for angle search current [s] 
	/// Current amplitude applied during angle search [A] 
	/// Sine amplitude for angle search versor modulation (electrical) [rad] 
	/// Sine frequency for angle search versor modulation [Hz] 
	/// </remarks>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class AngleSearchParameter : RegisterComposite {

		AngleSearchParameter shadow;

		AngleSearchParameter(RegisterComposite parent, AngleSearchParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) 
			: base(parent, offset, access, browsableState, name, unit, description, tags)  
		{		
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
Melbenex.Tam.Registers.TamRegister<float> startTime = AddTamRegister<float>(hasShadow ? shadow.StartTime : null, hasShadow, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "StartTime", "s", "Start time for the modulation ramps");
Melbenex.Tam.Registers.TamRegister<float> rampRiseTime = AddTamRegister<float>(hasShadow ? shadow.RampRiseTime : null, hasShadow, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "RampRiseTime", "s", "First ramp time for angle search current");
Melbenex.Tam.Registers.TamRegister<float> rampConstTime = AddTamRegister<float>(hasShadow ? shadow.RampConstTime : null, hasShadow, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "RampConstTime", "s", "Constant phase time for angle search current");
Melbenex.Tam.Registers.TamRegister<float> currentAmplitude = AddTamRegister<float>(hasShadow ? shadow.CurrentAmplitude : null, hasShadow, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "CurrentAmplitude", "A", "Current amplitude applied during angle search");
Melbenex.Tam.Registers.TamRegister<float> sineAmplitude = AddTamRegister<float>(hasShadow ? shadow.SineAmplitude : null, hasShadow, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "SineAmplitude", "rad", "Sine amplitude for angle search versor modulation (electrical)");
Melbenex.Tam.Registers.TamRegister<float> sineFrequency = AddTamRegister<float>(hasShadow ? shadow.SineFrequency : null, hasShadow, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "SineFrequency", "Hz", "Sine frequency for angle search versor modulation");
		}

		internal static AngleSearchParameter CreateAngleSearchParameter(RegisterComposite parent, AngleSearchParameter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new AngleSearchParameter(parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new AngleSearchParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		///<summary>Start time for the modulation ramps [s]</summary>
		[Browsable(false), Description("Start time for the modulation ramps [s]")]
		public TamRegister<System.Single> StartTime { get { return this[0] as TamRegister<System.Single>; } }
		
		///<summary>First ramp time for angle search current [s]</summary>
		[Browsable(false), Description("First ramp time for angle search current [s]")]
		public TamRegister<System.Single> RampRiseTime { get { return this[1] as TamRegister<System.Single>; } }
		
		///<summary>Constant phase time for angle search current [s]</summary>
		[Browsable(false), Description("Constant phase time for angle search current [s]")]
		public TamRegister<System.Single> RampConstTime { get { return this[2] as TamRegister<System.Single>; } }
		
		///<summary>Current amplitude applied during angle search [A]</summary>
		[Browsable(false), Description("Current amplitude applied during angle search [A]")]
		public TamRegister<System.Single> CurrentAmplitude { get { return this[3] as TamRegister<System.Single>; } }
		
		///<summary>Sine amplitude for angle search versor modulation (electrical) [rad]</summary>
		[Browsable(false), Description("Sine amplitude for angle search versor modulation (electrical) [rad]")]
		public TamRegister<System.Single> SineAmplitude { get { return this[4] as TamRegister<System.Single>; } }
		
		///<summary>Sine frequency for angle search versor modulation [Hz]</summary>
		[Browsable(false), Description("Sine frequency for angle search versor modulation [Hz]")]
		public TamRegister<System.Single> SineFrequency { get { return this[5] as TamRegister<System.Single>; } }

		/// <inheritdoc />
		public override uint ShadowOffset { get { return shadow.Offset; } }

		/// <inheritdoc />
		public override bool IsCommittable { get { return this != shadow; } }
	}
}

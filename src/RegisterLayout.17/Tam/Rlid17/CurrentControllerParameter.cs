namespace Melbenex.Tam.Rlid17 {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.ComponentModel;
	using System.CodeDom.Compiler;
	using Melbenex.Tam.Registers;
	
	///  <remarks>
	/// "Gain of the current PI controller channel D and Q" (V/A) 
	/// "Integrator time constant of current PI controller channel D and Q" (s) 
	/// "Error Limit (desiredCurrent-actualCurrent) of current PI controller channel D and Q" (A) 
	/// "Error Limit of integrator output (anti windup) of current PI controller channel D and Q" (V) 
	/// "Limitation of the current controller output channel D and Q" (V) 
	/// </remarks>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class CurrentControllerParameter : RegisterComposite {

		CurrentControllerParameter shadow;

		CurrentControllerParameter(RegisterComposite parent, CurrentControllerParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) 
			: base(parent, offset, access, browsableState, name, unit, description, tags)  
		{		
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
Melbenex.Tam.Registers.TamRegister<float> kr = AddTamRegister<float>(hasShadow ? shadow.Kr : null, hasShadow, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "Kr", "V/A", "Gain of the current PI controller channel D and Q", new RegisterTagAttribute("AxisParameters.CurrentControllerKrD"), new RegisterTagAttribute("AxisParameters.CurrentControllerKrQ"));
Melbenex.Tam.Registers.TamRegister<float> tn = AddTamRegister<float>(hasShadow ? shadow.Tn : null, hasShadow, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "Tn", "s", "Integrator time constant of current PI controller channel D and Q", new RegisterTagAttribute("AxisParameters.CurrentControllerTnD"), new RegisterTagAttribute("AxisParameters.CurrentControllerTnQ"));
Melbenex.Tam.Registers.TamRegister<float> actualCurrentErrorLimit = AddTamRegister<float>(hasShadow ? shadow.CurrentErrorLimit : null, hasShadow, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "CurrentErrorLimit", "A", "Error Limit (desiredCurrent-actualCurrent) of current PI controller channel D and Q", new RegisterTagAttribute("AxisParameters.CurrentControllerErrorLimitD"), new RegisterTagAttribute("AxisParameters.CurrentControllerErrorLimitQ"));
Melbenex.Tam.Registers.TamRegister<float> integratorOutputLimit = AddTamRegister<float>(hasShadow ? shadow.IntegratorOutputLimit : null, hasShadow, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "IntegratorOutputLimit", "V", "Error Limit of integrator output (anti windup) of current PI controller channel D and Q");
Melbenex.Tam.Registers.TamRegister<float> outputLimit = AddTamRegister<float>(hasShadow ? shadow.OutputLimit : null, hasShadow, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "OutputLimit", "V", "Limitation of the current controller output channel D and Q", new RegisterTagAttribute("AxisParameters.CurrentControllerOutputLimit"));
Melbenex.Tam.Registers.TamRegister<int> pad = AddTamRegister<int>(hasShadow ? shadow.Pad : null, hasShadow, access & default(RegisterAccess), EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct divisable by 8");
		}

		internal static CurrentControllerParameter CreateCurrentControllerParameter(RegisterComposite parent, CurrentControllerParameter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new CurrentControllerParameter(parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new CurrentControllerParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		///<summary>Gain of the current PI controller channel D and Q [V/A]</summary>
		[Browsable(false), Description("Gain of the current PI controller channel D and Q [V/A]")]
		public TamRegister<System.Single> Kr { get { return this[0] as TamRegister<System.Single>; } }
		
		///<summary>Integrator time constant of current PI controller channel D and Q [s]</summary>
		[Browsable(false), Description("Integrator time constant of current PI controller channel D and Q [s]")]
		public TamRegister<System.Single> Tn { get { return this[1] as TamRegister<System.Single>; } }
		
		///<summary>Error Limit (desiredCurrent-actualCurrent) of current PI controller channel D and Q [A]</summary>
		[Browsable(false), Description("Error Limit (desiredCurrent-actualCurrent) of current PI controller channel D and Q [A]")]
		public TamRegister<System.Single> CurrentErrorLimit { get { return this[2] as TamRegister<System.Single>; } }
		
		///<summary>Error Limit of integrator output (anti windup) of current PI controller channel D and Q [V]</summary>
		[Browsable(false), Description("Error Limit of integrator output (anti windup) of current PI controller channel D and Q [V]")]
		public TamRegister<System.Single> IntegratorOutputLimit { get { return this[3] as TamRegister<System.Single>; } }
		
		///<summary>Limitation of the current controller output channel D and Q [V]</summary>
		[Browsable(false), Description("Limitation of the current controller output channel D and Q [V]")]
		public TamRegister<System.Single> OutputLimit { get { return this[4] as TamRegister<System.Single>; } }
		
		TamRegister<Int32> Pad { get { return this[5] as TamRegister<Int32>; } }

		/// <inheritdoc />
		public override uint ShadowOffset { get { return shadow.Offset; } }

		/// <inheritdoc />
		public override bool IsCommittable { get { return this != shadow; } }
	}
}

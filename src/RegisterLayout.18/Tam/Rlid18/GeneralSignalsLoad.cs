namespace Melbenex.Tam.Rlid18 {

	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	
	
	/// <summary>
	/// Real-time performance.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed partial class GeneralSignalsLoad: RegisterComposite {
		
		private GeneralSignalsLoad shadow;
		
		private GeneralSignalsLoad(
					RegisterComposite parent,
					GeneralSignalsLoad shadow,
					uint offset,
					RegisterAccess access,
					EditorBrowsableState browsableState,
					string name,
					string unit,
					string description,
					params RegisterTagAttribute[] tags) : 
				base(
					parent,
					offset,
					access,
					browsableState,
					name,
					unit,
					description,
					tags) {
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			TamReadonlyRegister<System.Single> duration100kHzRegister = this.AddTamReadonlyRegister<System.Single>(needsShadow ? shadow.Duration100kHz : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "Duration100kHz", "1us", "Duration of controller task");
			TamReadonlyRegister<System.Single> duration100kHzMinRegister = this.AddTamReadonlyRegister<System.Single>(needsShadow ? shadow.Duration100kHzMin : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "Duration100kHzMin", "1us", "Duration of controller task, minimum since last commit");
			TamReadonlyRegister<System.Single> duration100kHzMaxRegister = this.AddTamReadonlyRegister<System.Single>(needsShadow ? shadow.Duration100kHzMax : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "Duration100kHzMax", "1us", "Duration of controller task, maximum since last commit");
			TamReadonlyRegister<System.Single> duration10kHzRegister = this.AddTamReadonlyRegister<System.Single>(needsShadow ? shadow.Duration10kHz : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "Duration10kHz", "1us", "Duration of 10kHz task");
			TamReadonlyRegister<System.Single> duration10kHzMinRegister = this.AddTamReadonlyRegister<System.Single>(needsShadow ? shadow.Duration10kHzMin : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "Duration10kHzMin", "1us", "Duration of 10kHz task, minimum since last commit");
			TamReadonlyRegister<System.Single> duration10kHzMaxRegister = this.AddTamReadonlyRegister<System.Single>(needsShadow ? shadow.Duration10kHzMax : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "Duration10kHzMax", "1us", "Duration of 10kHz task, maximum since last commit");
			TamReadonlyRegister<System.Int32> durationAsyRegister = this.AddTamReadonlyRegister<System.Int32>(needsShadow ? shadow.DurationAsy : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "DurationAsy", "1us", "duration of last asy call (resolution 100us)");
			TamReadonlyRegister<System.Int32> counterBad100kHzOrderRegister = this.AddTamReadonlyRegister<System.Int32>(needsShadow ? shadow.CounterBad100kHzOrder : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "CounterBad100kHzOrder", "-", "The tick sequence 0-9 was not maintained (serious) ");
			TamReadonlyRegister<System.Int32> counter100kHzLimitRegister = this.AddTamReadonlyRegister<System.Int32>(needsShadow ? shadow.Counter100kHzLimit : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "Counter100kHzLimit", "-", "The 100kHz ASY task was not called due to tight 100kHz timing (informational only)");
			TamReadonlyRegister<System.Int32> counter10kHzTimeoutRegister = this.AddTamReadonlyRegister<System.Int32>(needsShadow ? shadow.Counter10kHzTimeout : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "Counter10kHzTimeout", "-", "The 10kHz ISO task got into a timeout or was not called (serious)");
			this.OnCreated();
		}
		
		partial void OnCreated();
		
		internal static GeneralSignalsLoad CreateGeneralSignalsLoad(
					RegisterComposite parent,
					GeneralSignalsLoad shadow,
					bool needsShadow,
					uint offset,
					RegisterAccess access,
					EditorBrowsableState browsableState,
					string name,
					string unit,
					string description,
					params RegisterTagAttribute[] tags) {
			if ((shadow == null) 
						&& needsShadow) {
				shadow = new GeneralSignalsLoad(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags );
				offset += shadow.SingleSize;
			}
			return new GeneralSignalsLoad(parent, shadow, offset, access, browsableState, name, unit, description, tags );
		}
		
		
		/// <summary>
		/// Duration of controller task [1us].
		/// </summary>
		[Browsable(false)]
		[Description("Duration of controller task [1us]")]
		public TamReadonlyRegister<System.Single> Duration100kHz {
			get {
				IRegisterComponent node;
				this.TryGetNode("Duration100kHz", out node);
				return (node as TamReadonlyRegister<System.Single>);
			}
		}
		
		
		/// <summary>
		/// Duration of controller task, minimum since last commit [1us].
		/// </summary>
		[Browsable(false)]
		[Description("Duration of controller task, minimum since last commit [1us]")]
		public TamReadonlyRegister<System.Single> Duration100kHzMin {
			get {
				IRegisterComponent node;
				this.TryGetNode("Duration100kHzMin", out node);
				return (node as TamReadonlyRegister<System.Single>);
			}
		}
		
		
		/// <summary>
		/// Duration of controller task, maximum since last commit [1us].
		/// </summary>
		[Browsable(false)]
		[Description("Duration of controller task, maximum since last commit [1us]")]
		public TamReadonlyRegister<System.Single> Duration100kHzMax {
			get {
				IRegisterComponent node;
				this.TryGetNode("Duration100kHzMax", out node);
				return (node as TamReadonlyRegister<System.Single>);
			}
		}
		
		
		/// <summary>
		/// Duration of 10kHz task [1us].
		/// </summary>
		[Browsable(false)]
		[Description("Duration of 10kHz task [1us]")]
		public TamReadonlyRegister<System.Single> Duration10kHz {
			get {
				IRegisterComponent node;
				this.TryGetNode("Duration10kHz", out node);
				return (node as TamReadonlyRegister<System.Single>);
			}
		}
		
		
		/// <summary>
		/// Duration of 10kHz task, minimum since last commit [1us].
		/// </summary>
		[Browsable(false)]
		[Description("Duration of 10kHz task, minimum since last commit [1us]")]
		public TamReadonlyRegister<System.Single> Duration10kHzMin {
			get {
				IRegisterComponent node;
				this.TryGetNode("Duration10kHzMin", out node);
				return (node as TamReadonlyRegister<System.Single>);
			}
		}
		
		
		/// <summary>
		/// Duration of 10kHz task, maximum since last commit [1us].
		/// </summary>
		[Browsable(false)]
		[Description("Duration of 10kHz task, maximum since last commit [1us]")]
		public TamReadonlyRegister<System.Single> Duration10kHzMax {
			get {
				IRegisterComponent node;
				this.TryGetNode("Duration10kHzMax", out node);
				return (node as TamReadonlyRegister<System.Single>);
			}
		}
		
		
		/// <summary>
		/// duration of last asy call (resolution 100us) [1us].
		/// </summary>
		[Browsable(false)]
		[Description("duration of last asy call (resolution 100us) [1us]")]
		public TamReadonlyRegister<System.Int32> DurationAsy {
			get {
				IRegisterComponent node;
				this.TryGetNode("DurationAsy", out node);
				return (node as TamReadonlyRegister<System.Int32>);
			}
		}
		
		
		/// <summary>
		/// The tick sequence 0-9 was not maintained (serious) .
		/// </summary>
		[Browsable(false)]
		[Description("The tick sequence 0-9 was not maintained (serious) ")]
		public TamReadonlyRegister<System.Int32> CounterBad100kHzOrder {
			get {
				IRegisterComponent node;
				this.TryGetNode("CounterBad100kHzOrder", out node);
				return (node as TamReadonlyRegister<System.Int32>);
			}
		}
		
		
		/// <summary>
		/// The 100kHz ASY task was not called due to tight 100kHz timing (informational only).
		/// </summary>
		[Browsable(false)]
		[Description("The 100kHz ASY task was not called due to tight 100kHz timing (informational only)")]
		public TamReadonlyRegister<System.Int32> Counter100kHzLimit {
			get {
				IRegisterComponent node;
				this.TryGetNode("Counter100kHzLimit", out node);
				return (node as TamReadonlyRegister<System.Int32>);
			}
		}
		
		
		/// <summary>
		/// The 10kHz ISO task got into a timeout or was not called (serious).
		/// </summary>
		[Browsable(false)]
		[Description("The 10kHz ISO task got into a timeout or was not called (serious)")]
		public TamReadonlyRegister<System.Int32> Counter10kHzTimeout {
			get {
				IRegisterComponent node;
				this.TryGetNode("Counter10kHzTimeout", out node);
				return (node as TamReadonlyRegister<System.Int32>);
			}
		}
		
		public override uint ShadowOffset {
			get {
				IRegisterComponent shadow = this.shadow;
				return shadow.Offset;
			}
		}
		
		public override bool IsCommittable {
			get {
				return (this != this.shadow);
			}
		}
	}
}

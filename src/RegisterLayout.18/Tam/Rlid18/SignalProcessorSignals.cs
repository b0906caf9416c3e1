namespace Melbenex.Tam.Rlid18 {

	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	
	
	/// <summary>
	/// Register layout SignalProcessor.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed partial class SignalProcessorSignals: RegisterComposite {
		
		private SignalProcessorSignals shadow;
		
		private SignalProcessorSignals(
					RegisterComposite parent,
					SignalProcessorSignals shadow,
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
			this.IsRecord = true;
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			TamReadonlyRegister<System.Single> signal1FloatRegister = this.AddTamReadonlyRegister<System.Single>(needsShadow ? shadow.Signal1Float : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "Signal1Float", "-", "Signal 1");
			TamReadonlyRegister<System.Single> signal2FloatRegister = this.AddTamReadonlyRegister<System.Single>(needsShadow ? shadow.Signal2Float : null, needsShadow, access & (RegisterAccess.Read), EditorBrowsableState.Always, "Signal2Float", "-", "Signal 2");
			TamRegister<System.Int32> internal1Register = this.AddTamRegister<System.Int32>(needsShadow ? shadow.Internal1 : null, needsShadow, access & (RegisterAccess.None), EditorBrowsableState.Always, "Internal1", "bytes", "internal signals");
			if ((internal1Register != null)) {
				internal1Register.Converter = new  Melbenex.Tam.Registers.HexRegisterValueConverter(internal1Register);
			}
			TamRegister<System.Int32> internal2Register = this.AddTamRegister<System.Int32>(needsShadow ? shadow.Internal2 : null, needsShadow, access & (RegisterAccess.None), EditorBrowsableState.Always, "Internal2", "bytes", "internal signals");
			if ((internal2Register != null)) {
				internal2Register.Converter = new  Melbenex.Tam.Registers.HexRegisterValueConverter(internal2Register);
			}
			TamRegister<System.Int32> pRegRegister = this.AddTamRegister<System.Int32>(needsShadow ? shadow.PReg : null, needsShadow, access & (RegisterAccess.None), EditorBrowsableState.Always, "PReg", "bytes", "internal signals");
			if ((pRegRegister != null)) {
				pRegRegister.Converter = new  Melbenex.Tam.Registers.HexRegisterValueConverter(pRegRegister);
			}
			TamRegister<System.Double> internal3Register = this.AddTamRegister<System.Double>(needsShadow ? shadow.Internal3 : null, needsShadow, access & (RegisterAccess.None), EditorBrowsableState.Always, "Internal3", "bytes", "internal signals");
			this.OnCreated();
		}
		
		partial void OnCreated();
		
		internal static SignalProcessorSignals CreateSignalProcessorSignals(
					RegisterComposite parent,
					SignalProcessorSignals shadow,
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
				shadow = new SignalProcessorSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags );
				offset += shadow.SingleSize;
			}
			return new SignalProcessorSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags );
		}
		
		/// <summary>
		/// Signal 
		/// 1.
		/// </summary>
		[Browsable(false)]
		[Description("Signal 1")]
		public TamReadonlyRegister<System.Single> Signal1Float {
			get {
				IRegisterComponent node;
				this.TryGetNode("Signal1Float", out node);
				return (node as TamReadonlyRegister<System.Single>);
			}
		}
		
		/// <summary>
		/// Signal 
		/// 2.
		/// </summary>
		[Browsable(false)]
		[Description("Signal 2")]
		public TamReadonlyRegister<System.Single> Signal2Float {
			get {
				IRegisterComponent node;
				this.TryGetNode("Signal2Float", out node);
				return (node as TamReadonlyRegister<System.Single>);
			}
		}
		
		/// <summary>
		/// internal signals.
		/// </summary>
		private TamRegister<System.Int32> Internal1 {
			get {
				IRegisterComponent node;
				this.TryGetNode("Internal1", out node);
				return (node as TamRegister<System.Int32>);
			}
		}
		
		/// <summary>
		/// internal signals.
		/// </summary>
		private TamRegister<System.Int32> Internal2 {
			get {
				IRegisterComponent node;
				this.TryGetNode("Internal2", out node);
				return (node as TamRegister<System.Int32>);
			}
		}
		
		/// <summary>
		/// internal signals.
		/// </summary>
		private TamRegister<System.Int32> PReg {
			get {
				IRegisterComponent node;
				this.TryGetNode("PReg", out node);
				return (node as TamRegister<System.Int32>);
			}
		}
		
		/// <summary>
		/// internal signals.
		/// </summary>
		private TamRegister<System.Double> Internal3 {
			get {
				IRegisterComponent node;
				this.TryGetNode("Internal3", out node);
				return (node as TamRegister<System.Double>);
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

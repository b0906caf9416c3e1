namespace Melbenex.Tam.Rlid17 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	
	/// <summary>
	/// Tama virtual machine register layout
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class Tama : RegisterComposite {
		private Tama shadow;
		
		private Tama(RegisterComposite parent, Tama shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) :
				base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var @__codeMemory = base.AddTamArray<int>(needsShadow ? shadow.CodeMemory : null, needsShadow, 10000, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Advanced, "CodeMemory", "-", @"Memory for Tama binary code", new RegisterTagAttribute("Tama.TamaDownloadTarget", (string)null, RegisterTagInheritance.Inherit));
			if (@__codeMemory != null) {
				@__codeMemory.ElementConverterFactory = element => (new HexRegisterValueConverter(element));
			}
			/// <summary>
			/// State of the asynchronous Tama virtual machine
			/// </summary>
			var @__asynchronousVirtualMachineState = base.AddTamReadonlyRegister<TamaVirtualMachineState>(needsShadow ? shadow.AsynchronousVirtualMachineState : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AsynchronousVirtualMachineState", "-", @"State of the asynchronous Tama virtual machine", new RegisterTagAttribute("Tama.TamaAsynchronousVMState", (string)null));

			/// <summary>
			/// Command for the asynchronous Tama main application
			/// </summary>
			var @__asynchronousMainCommand = base.AddTamRegister<int>(needsShadow ? shadow.AsynchronousMainCommand : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "AsynchronousMainCommand", "-", @"Command for the asynchronous Tama main application", new RegisterTagAttribute("Tama.AsynchronousMainCommand", (string)null));

			/// <summary>
			/// State of the asynchronous Tama main application. State value must be in range [0..63] for propper state change events!
			/// </summary>
			var @__asynchronousMainState = base.AddTamRegister<int>(needsShadow ? shadow.AsynchronousMainState : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "AsynchronousMainState", "-", @"State of the asynchronous Tama main application. State value must be in range [0..63] for propper state change events!", new RegisterTagAttribute("Tama.AsynchronousMainState", (string)null));

			/// <summary>
			/// The word offset from the register memory to the stack memory of the asynchronous Tama main application
			/// </summary>
			var @__asynchronousStackOffset = base.AddTamReadonlyRegister<int>(needsShadow ? shadow.AsynchronousStackOffset : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AsynchronousStackOffset", "-", @"The word offset from the register memory to the stack memory of the asynchronous Tama main application");

			/// <summary>
			/// State of the isochronous Tama virtual machine
			/// </summary>
			var @__isochronousVirtualMachineState = base.AddTamReadonlyRegister<TamaVirtualMachineState>(needsShadow ? shadow.IsochronousVirtualMachineState : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "IsochronousVirtualMachineState", "-", @"State of the isochronous Tama virtual machine", new RegisterTagAttribute("Tama.TamaIsochronousVMState", (string)null));

			/// <summary>
			/// Command for the isochronous Tama main application
			/// </summary>
			var @__isochronousMainCommand = base.AddTamRegister<int>(needsShadow ? shadow.IsochronousMainCommand : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "IsochronousMainCommand", "-", @"Command for the isochronous Tama main application", new RegisterTagAttribute("Tama.IsochronousMainCommand", (string)null));

			/// <summary>
			/// State of the isochronous Tama main application. State value must be in range [0..63] for propper state change events!
			/// </summary>
			var @__isochronousMainState = base.AddTamRegister<int>(needsShadow ? shadow.IsochronousMainState : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "IsochronousMainState", "-", @"State of the isochronous Tama main application. State value must be in range [0..63] for propper state change events!", new RegisterTagAttribute("Tama.IsochronousMainState", (string)null));

			/// <summary>
			/// The word offset from the register memory to the stack memory of the isochronous Tama main application
			/// </summary>
			var @__isochronousStackOffset = base.AddTamReadonlyRegister<int>(needsShadow ? shadow.IsochronousStackOffset : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "IsochronousStackOffset", "-", @"The word offset from the register memory to the stack memory of the isochronous Tama main application");
		}
		
		internal static Tama CreateTama(RegisterComposite parent, Tama shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new Tama(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new Tama(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>
		/// Memory for Tama binary code
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
		[Description("Memory for Tama binary code")]
		public TamArray<int> CodeMemory {
			get { return this[0] as TamArray<int>; }
		}
		
		/// <summary>
		/// State of the asynchronous Tama virtual machine
		/// </summary>
		[Browsable(false)]
		[Description("State of the asynchronous Tama virtual machine")]
		public TamReadonlyRegister<TamaVirtualMachineState> AsynchronousVirtualMachineState {
			get { return this[1] as TamReadonlyRegister<TamaVirtualMachineState>; }
		}
		
		/// <summary>
		/// Command for the asynchronous Tama main application
		/// </summary>
		[Browsable(false)]
		[Description("Command for the asynchronous Tama main application")]
		public TamRegister<int> AsynchronousMainCommand {
			get { return this[2] as TamRegister<int>; }
		}
		
		/// <summary>
		/// State of the asynchronous Tama main application. State value must be in range [0..63] for propper state change events!
		/// </summary>
		[Browsable(false)]
		[Description("State of the asynchronous Tama main application. State value must be in range [0..63] for propper state change events!")]
		public TamRegister<int> AsynchronousMainState {
			get { return this[3] as TamRegister<int>; }
		}
		
		/// <summary>
		/// The word offset from the register memory to the stack memory of the asynchronous Tama main application
		/// </summary>
		[Browsable(false)]
		[Description("The word offset from the register memory to the stack memory of the asynchronous Tama main application")]
		public TamReadonlyRegister<int> AsynchronousStackOffset {
			get { return this[4] as TamReadonlyRegister<int>; }
		}
		
		/// <summary>
		/// State of the isochronous Tama virtual machine
		/// </summary>
		[Browsable(false)]
		[Description("State of the isochronous Tama virtual machine")]
		public TamReadonlyRegister<TamaVirtualMachineState> IsochronousVirtualMachineState {
			get { return this[5] as TamReadonlyRegister<TamaVirtualMachineState>; }
		}
		
		/// <summary>
		/// Command for the isochronous Tama main application
		/// </summary>
		[Browsable(false)]
		[Description("Command for the isochronous Tama main application")]
		public TamRegister<int> IsochronousMainCommand {
			get { return this[6] as TamRegister<int>; }
		}
		
		/// <summary>
		/// State of the isochronous Tama main application. State value must be in range [0..63] for propper state change events!
		/// </summary>
		[Browsable(false)]
		[Description("State of the isochronous Tama main application. State value must be in range [0..63] for propper state change events!")]
		public TamRegister<int> IsochronousMainState {
			get { return this[7] as TamRegister<int>; }
		}
		
		/// <summary>
		/// The word offset from the register memory to the stack memory of the isochronous Tama main application
		/// </summary>
		[Browsable(false)]
		[Description("The word offset from the register memory to the stack memory of the isochronous Tama main application")]
		public TamReadonlyRegister<int> IsochronousStackOffset {
			get { return this[8] as TamReadonlyRegister<int>; }
		}
		
		/// <summary>Gets the 32 bit offset relative to the top of the shadowing composite.</summary>
		public override uint ShadowOffset {
			get { return ((IRegisterComponent)shadow).Offset; }
		}
		
		/// <summary>Determines if the component's value can be committed.</summary>
		/// <value>Returns <c>false</c>, if this component is read-only or has no physical shadow.</value>
		public override bool IsCommittable {
			get { return this != shadow; }
		}
	}
}

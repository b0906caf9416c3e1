namespace Melbenex.Tam.Rlid6 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Registers of <c>Tama</c> in register layout 6, as the Tama interface of this layout lays them out.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class Tama : RegisterComposite {
		private Tama shadow;

		private Tama(RegisterComposite parent, Tama shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var _codeMemory = AddTamArray<int>(needsShadow ? shadow.CodeMemory : null, needsShadow, 4000, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Advanced, "CodeMemory", "-", "Memory for Tama binary code", new RegisterTagAttribute[] {
                        new RegisterTagAttribute("Tama.TamaDownloadTarget", null, RegisterTagInheritance.Inherit)});
			var _asynchronousTamaVirtualMachineState = AddTamReadonlyRegister<TamaVirtualMachineState>(needsShadow ? shadow.AsynchronousTamaVirtualMachineState : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AsynchronousTamaVirtualMachineState", "-", @"State of the asynchronous Tama virtual machine", new RegisterTagAttribute("Tama.TamaAsynchronousVMState", null));
			var _asynchronousMainCommand = AddTamRegister<int>(needsShadow ? shadow.AsynchronousMainCommand : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "AsynchronousMainCommand", "-", "Command for the asynchronous Tama main application", new RegisterTagAttribute[] {
                        new RegisterTagAttribute("Tama.AsynchronousMainCommand")});
			var _asynchronousMainState = AddTamRegister<int>(needsShadow ? shadow.AsynchronousMainState : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "AsynchronousMainState", "-", "State of the asynchronous Tama main application. State value must be in range [0..63] for proper state change events!", new RegisterTagAttribute[] {
                        new RegisterTagAttribute("Tama.AsynchronousMainState")});
			var _asynchronousStackOffset = AddTamReadonlyRegister<int>(needsShadow ? shadow.AsynchronousStackOffset : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AsynchronousStackOffset", "-", "The word offset from the register memory to the stack memory of the asynchronous Tama main application");
			var _isochronousTamaVirtualMachineState = AddTamReadonlyRegister<TamaVirtualMachineState>(needsShadow ? shadow.IsochronousTamaVirtualMachineState : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "IsochronousTamaVirtualMachineState", "-", @"State of the isochronous Tama virtual machine", new RegisterTagAttribute("Tama.TamaIsochronousVMState", null));
			var _isochronousMainCommand = AddTamRegister<int>(needsShadow ? shadow.IsochronousMainCommand : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "IsochronousMainCommand", "-", "Command for the isochronous Tama main application", new RegisterTagAttribute[] {
                        new RegisterTagAttribute("Tama.IsochronousMainCommand")});
			var _isochronousMainState = AddTamRegister<int>(needsShadow ? shadow.IsochronousMainState : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "IsochronousMainState", "-", "State of the isochronous Tama main application. State value must be in range [0..63] for proper state change events!", new RegisterTagAttribute[] {
                        new RegisterTagAttribute("Tama.IsochronousMainState")});
			var _isochronousStackOffset = AddTamReadonlyRegister<int>(needsShadow ? shadow.IsochronousStackOffset : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "IsochronousStackOffset", "-", "The word offset from the register memory to the stack memory of the isochronous Tama main application");
			var _variables = TamaVariables.CreateTamaVariables(this, needsShadow ? shadow.Variables : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Variables", "-", "Variables");
			AddComponent(_variables);
		}

		internal static Tama CreateTama(RegisterComposite parent, Tama shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new Tama(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new Tama(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The CodeMemory register.</summary>
		[Browsable(false)]
		public TamArray<int> CodeMemory {
			get {
				IRegisterComponent node;
				TryGetNode("CodeMemory", out node);
				return node as TamArray<int>;
			}
		}

		/// <summary>The AsynchronousTamaVirtualMachineState register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<TamaVirtualMachineState> AsynchronousTamaVirtualMachineState {
			get {
				IRegisterComponent node;
				TryGetNode("AsynchronousTamaVirtualMachineState", out node);
				return node as TamReadonlyRegister<TamaVirtualMachineState>;
			}
		}

		/// <summary>The AsynchronousMainCommand register.</summary>
		[Browsable(false)]
		public TamRegister<int> AsynchronousMainCommand {
			get {
				IRegisterComponent node;
				TryGetNode("AsynchronousMainCommand", out node);
				return node as TamRegister<int>;
			}
		}

		/// <summary>The AsynchronousMainState register.</summary>
		[Browsable(false)]
		public TamRegister<int> AsynchronousMainState {
			get {
				IRegisterComponent node;
				TryGetNode("AsynchronousMainState", out node);
				return node as TamRegister<int>;
			}
		}

		/// <summary>The AsynchronousStackOffset register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> AsynchronousStackOffset {
			get {
				IRegisterComponent node;
				TryGetNode("AsynchronousStackOffset", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The IsochronousTamaVirtualMachineState register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<TamaVirtualMachineState> IsochronousTamaVirtualMachineState {
			get {
				IRegisterComponent node;
				TryGetNode("IsochronousTamaVirtualMachineState", out node);
				return node as TamReadonlyRegister<TamaVirtualMachineState>;
			}
		}

		/// <summary>The IsochronousMainCommand register.</summary>
		[Browsable(false)]
		public TamRegister<int> IsochronousMainCommand {
			get {
				IRegisterComponent node;
				TryGetNode("IsochronousMainCommand", out node);
				return node as TamRegister<int>;
			}
		}

		/// <summary>The IsochronousMainState register.</summary>
		[Browsable(false)]
		public TamRegister<int> IsochronousMainState {
			get {
				IRegisterComponent node;
				TryGetNode("IsochronousMainState", out node);
				return node as TamRegister<int>;
			}
		}

		/// <summary>The IsochronousStackOffset register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> IsochronousStackOffset {
			get {
				IRegisterComponent node;
				TryGetNode("IsochronousStackOffset", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The Variables registers.</summary>
		[Browsable(false)]
		public TamaVariables Variables {
			get {
				IRegisterComponent node;
				TryGetNode("Variables", out node);
				return node as TamaVariables;
			}
		}

		/// <summary>The offset of the shadow register set.</summary>
		public override uint ShadowOffset { get { IRegisterComponent component = shadow; return component.Offset; } }

		/// <summary>Whether this composite is committable.</summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}

namespace Melbenex.Tam.Rlid7 {
	using System;
	using System.Linq;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;

	/// <summary>
	/// Declares a composite register file of the Tama assembler.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class Tama : RegisterComposite {
		private Tama shadow;

		private Tama(RegisterComposite parent, Tama shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			this.shadow = shadow != null ? shadow : this;
			var shadowNull = shadow != null;

			var s_access = access & RegisterAccess.ReadWrite;
			var codeMemory = AddTamArray<Int32>(
				// 0
				shadowNull ? shadow.CodeMemory : null,
				shadowNull,
				2000,
				s_access,
				EditorBrowsableState.Advanced,
				"CodeMemory",
				"-",
				@"Memory for Tama binary code",
				new RegisterTagAttribute("Tama.TamaDownloadTarget", null, RegisterTagInheritance.Inherit));
			if (codeMemory != null) {
				codeMemory.ElementConverterFactory = (element) => new Melbenex.Tam.Registers.HexRegisterValueConverter(element);
			}
			var asynchronousTamaVirtualMachineState = AddTamReadonlyRegister<Melbenex.TriaLink.TamaVirtualMachineState>(
				// 1
				shadowNull ? shadow.AsynchronousTamaVirtualMachineState : null,
				shadowNull,
				s_access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"AsynchronousTamaVirtualMachineState",
				"-",
				@"State of the asynchronous Tama virtual machine",
				new RegisterTagAttribute("Tama.TamaAsynchronousVMState", null));
			var asynchronousMainCommand = AddTamRegister<Int32>(
				// 2
				shadowNull ? shadow.AsynchronousMainCommand : null,
				shadowNull,
				s_access,
				EditorBrowsableState.Always,
				"AsynchronousMainCommand",
				"-",
				@"Command for the asynchronous Tama main application",
				new RegisterTagAttribute("Tama.AsynchronousMainCommand", null));
			var asynchronousMainState = AddTamRegister<Int32>(
				// 3
				shadowNull ? shadow.AsynchronousMainState : null,
				shadowNull,
				s_access,
				EditorBrowsableState.Always,
				"AsynchronousMainState",
				"-",
				@"State of the asynchronous Tama main application. State value must be in range [0..63] for propper state change events!",
				new RegisterTagAttribute("Tama.AsynchronousMainState", null));
			var isochronousTamaVirtualMachineState = AddTamReadonlyRegister<Melbenex.TriaLink.TamaVirtualMachineState>(
				// 4
				shadowNull ? shadow.IsochronousTamaVirtualMachineState : null,
				shadowNull,
				s_access & RegisterAccess.Read,
				EditorBrowsableState.Always,
				"IsochronousTamaVirtualMachineState",
				"-",
				@"State of the isochronous Tama virtual machine",
				new RegisterTagAttribute("Tama.TamaIsochronousVMState", null));
			var isochronousMainCommand = AddTamRegister<Int32>(
				// 5
				shadowNull ? shadow.IsochronousMainCommand : null,
				shadowNull,
				s_access,
				EditorBrowsableState.Always,
				"IsochronousMainCommand",
				"-",
				@"Command for the isochronous Tama main application",
				new RegisterTagAttribute("Tama.IsochronousMainCommand", null));
			var isochronousMainState = AddTamRegister<Int32>(
				// 6
				shadowNull ? shadow.IsochronousMainState : null,
				shadowNull,
				s_access,
				EditorBrowsableState.Always,
				"IsochronousMainState",
				"-",
				@"State of the isochronous Tama main application. State value must be in range [0..63] for propper state change events!",
				new RegisterTagAttribute("Tama.IsochronousMainState", null));

			var variables = TamaVariables.CreateTamaVariables(
				this,
				shadowNull ? shadow.Variables : null,
				shadowNull,
				this.ComponentOffset,
				// 7
				s_access,
				EditorBrowsableState.Always,
				"Variables",
				"-",
				@"General purpose variables usable for data transfer between c# application and Tama applications");

			AddComponent(variables);
		}

		internal static Tama CreateTama (RegisterComposite parent, Tama shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				// create the shadow
				shadow = new Tama(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			// create the component from shadow
			return new Tama(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Gets the Memory for Tama binary code.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description(@"Memory for Tama binary code")]
		public Melbenex.Tam.Registers.TamArray<int> CodeMemory {
			get { return this[0] as Melbenex.Tam.Registers.TamArray<Int32>; }
		}

		/// <summary>
		/// Gets the State of the asynchronous Tama virtual machine.
		/// </summary>
		[Browsable(false)]
		[Description(@"State of the asynchronous Tama virtual machine")]
		public Melbenex.Tam.Registers.TamReadonlyRegister<Melbenex.TriaLink.TamaVirtualMachineState> AsynchronousTamaVirtualMachineState {
			get { return this[1] as Melbenex.Tam.Registers.TamReadonlyRegister<Melbenex.TriaLink.TamaVirtualMachineState>; }
		}

		/// <summary>
		/// Gets the Command for the asynchronous Tama main application.
		/// </summary>
		[Browsable(false)]
		[Description(@"Command for the asynchronous Tama main application")]
		public Melbenex.Tam.Registers.TamRegister<int> AsynchronousMainCommand {
			get { return this[2] as Melbenex.Tam.Registers.TamRegister<Int32>; }
		}

		/// <summary>
		/// Gets the State of the asynchronous Tama main application. State value must be in range [0..63] for propper state change events!.
		/// </summary>
		[Browsable(false)]
		[Description(@"State of the asynchronous Tama main application. State value must be in range [0..63] for propper state change events!")]
		public Melbenex.Tam.Registers.TamRegister<int> AsynchronousMainState {
			get { return this[3] as Melbenex.Tam.Registers.TamRegister<Int32>; }
		}

		/// <summary>
		/// Gets the State of the isochronous Tama virtual machine.
		/// </summary>
		[Browsable(false)]
		[Description(@"State of the isochronous Tama virtual machine")]
		public Melbenex.Tam.Registers.TamReadonlyRegister<Melbenex.TriaLink.TamaVirtualMachineState> IsochronousTamaVirtualMachineState {
			get { return this[4] as Melbenex.Tam.Registers.TamReadonlyRegister<Melbenex.TriaLink.TamaVirtualMachineState>; }
		}

		/// <summary>
		/// Gets the Command for the isochronous Tama main application.
		/// </summary>
		[Browsable(false)]
		[Description(@"Command for the isochronous Tama main application")]
		public Melbenex.Tam.Registers.TamRegister<int> IsochronousMainCommand {
			get { return this[5] as Melbenex.Tam.Registers.TamRegister<Int32>; }
		}

		/// <summary>
		/// Gets the State of the isochronous Tama main application. State value must be in range [0..63] for propper state change events!.
		/// </summary>
		[Browsable(false)]
		[Description(@"State of the isochronous Tama main application. State value must be in range [0..63] for propper state change events!")]
		public Melbenex.Tam.Registers.TamRegister<int> IsochronousMainState {
			get { return this[6] as Melbenex.Tam.Registers.TamRegister<Int32>; }
		}

		/// <summary>
		/// Gets the General purpose variables usable for data transfer between c# application and Tama applications.
		/// </summary>
		[Browsable(false)]
		[Description(@"General purpose variables usable for data transfer between c# application and Tama applications")]
		public TamaVariables Variables {
			get { return this[7] as TamaVariables; }
		}

		public override uint ShadowOffset {
			get {
				IRegisterComponent component = shadow;
				return component.Offset;
			}
		}

		public override bool IsCommittable {
			get { return this != shadow; }
		}
	}
}

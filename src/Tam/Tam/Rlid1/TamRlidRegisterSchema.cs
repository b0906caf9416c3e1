namespace Melbenex.Tam.Rlid1 {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	internal sealed class OptionModuleOutput: Melbenex.Tam.Registers.RegisterComposite {
		private OptionModuleOutput shadow;

		private OptionModuleOutput(Melbenex.Tam.Registers.RegisterComposite parent, OptionModuleOutput shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			bool createShadow = shadow != null;
			this.shadow = createShadow ? shadow : this;
			this.AddTamReadonlyRegister<uint>(
				createShadow ? shadow.HardwareRev : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.Read,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(HardwareRev), "-", "Board revision",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamReadonlyRegister<uint>(
				createShadow ? shadow.HardwareSerial : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.Read,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(HardwareSerial), "-", "Hardware serial number",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
		}
		internal static OptionModuleOutput CreateOptionModuleOutput(Melbenex.Tam.Registers.RegisterComposite parent, OptionModuleOutput shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new OptionModuleOutput(parent, null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new OptionModuleOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}




		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Board revision")]
		public Melbenex.Tam.Registers.TamReadonlyRegister<uint> HardwareRev { get { TryGetNode(nameof(HardwareRev), out var node); return node as Melbenex.Tam.Registers.TamReadonlyRegister<uint>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Hardware serial number")]
		public Melbenex.Tam.Registers.TamReadonlyRegister<uint> HardwareSerial { get { TryGetNode(nameof(HardwareSerial), out var node); return node as Melbenex.Tam.Registers.TamReadonlyRegister<uint>; } }


		public override uint ShadowOffset { get { Melbenex.Tam.Registers.IRegisterComponent node = shadow; return node.Offset; } }
		public override bool IsCommittable { get { return this != shadow; } }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	internal sealed partial class AxisSignals: Melbenex.Tam.Registers.RegisterComposite {
		private AxisSignals shadow;

		private AxisSignals(Melbenex.Tam.Registers.RegisterComposite parent, AxisSignals shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			bool createShadow = shadow != null;
			this.shadow = createShadow ? shadow : this;
			this.AddTamReadonlyRegister<global::Melbenex.TriaLink.AxisState>(
				createShadow ? shadow.AxisState : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.Read,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(AxisState), "-", "Axis state",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamReadonlyRegister<global::Melbenex.TriaLink.AxisErrorIdentification>(
				createShadow ? shadow.AxisError : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.Read,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(AxisError), "-", "Axis error identification",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamReadonlyRegister<int>(
				createShadow ? shadow.TamRequest : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.Read,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(TamRequest), "struct", "Identifies the last axis command request",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamRegister<int>(
				createShadow ? shadow.StreamGapCount : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(StreamGapCount), "1", "Number of missing stream data packets",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			var optionModule = OptionModuleOutput.CreateOptionModuleOutput(this, createShadow ? shadow.OptionModule : null, createShadow, ComponentOffset, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(OptionModule), "-", "Option Module signals",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			AddComponent(optionModule);
			var diagnostic = AxisDiagnosticSignals.CreateAxisDiagnosticSignals(this, createShadow ? shadow.Diagnostic : null, createShadow, ComponentOffset, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(Diagnostic), "-", "Diagnostic information",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			AddComponent(diagnostic);
		}
		internal static AxisSignals CreateAxisSignals(Melbenex.Tam.Registers.RegisterComposite parent, AxisSignals shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new AxisSignals(parent, null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new AxisSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}




		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Axis state")]
		public Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.AxisState> AxisState { get { TryGetNode(nameof(AxisState), out var node); return node as Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.AxisState>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Axis error identification")]
		public Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.AxisErrorIdentification> AxisError { get { TryGetNode(nameof(AxisError), out var node); return node as Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.AxisErrorIdentification>; } }


		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Identifies the last axis command request [struct]")]
		public Melbenex.Tam.Registers.TamReadonlyRegister<int> TamRequest { get { TryGetNode(nameof(TamRequest), out var node); return node as Melbenex.Tam.Registers.TamReadonlyRegister<int>; } }


		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Number of missing stream data packets [1]")]
		public Melbenex.Tam.Registers.TamRegister<int> StreamGapCount { get { TryGetNode(nameof(StreamGapCount), out var node); return node as Melbenex.Tam.Registers.TamRegister<int>; } }



		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Option Module signals")]
		public OptionModuleOutput OptionModule { get { TryGetNode(nameof(OptionModule), out var node); return node as OptionModuleOutput; } }


		public override uint ShadowOffset { get { Melbenex.Tam.Registers.IRegisterComponent node = shadow; return node.Offset; } }
		public override bool IsCommittable { get { return this != shadow; } }
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	internal sealed class Tama: Melbenex.Tam.Registers.RegisterComposite {
		private Tama shadow;

		private Tama(Melbenex.Tam.Registers.RegisterComposite parent, Tama shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			bool createShadow = shadow != null;
			this.shadow = createShadow ? shadow : this;
			this.AddTamArray<int>(
				createShadow ? shadow.CodeMemory : null,
				createShadow, 1000, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
				System.ComponentModel.EditorBrowsableState.Advanced,
				nameof(CodeMemory), "-", "Memory for Tama binary code",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamReadonlyRegister<global::Melbenex.TriaLink.TamaVirtualMachineState>(
				createShadow ? shadow.AsynchronousVirtualMachineState : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.Read,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(AsynchronousVirtualMachineState), "-", "State of the asynchronous Tama virtual machine",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamRegister<int>(
				createShadow ? shadow.AsynchronousMainCommand : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(AsynchronousMainCommand), "-", "Command for the asynchronous Tama main application",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamRegister<int>(
				createShadow ? shadow.AsynchronousMainState : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(AsynchronousMainState), "-", "State of the asynchronous Tama main application. State value must be in range [0..63] for proper state change events!",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamReadonlyRegister<global::Melbenex.TriaLink.TamaVirtualMachineState>(
				createShadow ? shadow.IsochronousVirtualMachineState : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.Read,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(IsochronousVirtualMachineState), "-", "State of the isochronous Tama virtual machine",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamRegister<int>(
				createShadow ? shadow.IsochronousMainCommand : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(IsochronousMainCommand), "-", "Command for the isochronous Tama main application",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamRegister<int>(
				createShadow ? shadow.IsochronousMainState : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(IsochronousMainState), "-", "State of the isochronous Tama main application. State value must be in range [0..63] for proper state change events!",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
		}
		internal static Tama CreateTama(Melbenex.Tam.Registers.RegisterComposite parent, Tama shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new Tama(parent, null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new Tama(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}




		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.ComponentModel.DescriptionAttribute("Memory for Tama binary code")]
		public Melbenex.Tam.Registers.TamArray<int> CodeMemory { get { TryGetNode(nameof(CodeMemory), out var node); return node as Melbenex.Tam.Registers.TamArray<int>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("State of the asynchronous Tama virtual machine")]
		public Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.TamaVirtualMachineState> AsynchronousVirtualMachineState { get { TryGetNode(nameof(AsynchronousVirtualMachineState), out var node); return node as Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.TamaVirtualMachineState>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Command for the asynchronous Tama main application")]
		public Melbenex.Tam.Registers.TamRegister<int> AsynchronousMainCommand { get { TryGetNode(nameof(AsynchronousMainCommand), out var node); return node as Melbenex.Tam.Registers.TamRegister<int>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("State of the asynchronous Tama main application. State value must be in range [0..63] for proper state change events!")]
		public Melbenex.Tam.Registers.TamRegister<int> AsynchronousMainState { get { TryGetNode(nameof(AsynchronousMainState), out var node); return node as Melbenex.Tam.Registers.TamRegister<int>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("State of the isochronous Tama virtual machine")]
		public Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.TamaVirtualMachineState> IsochronousVirtualMachineState { get { TryGetNode(nameof(IsochronousVirtualMachineState), out var node); return node as Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.TamaVirtualMachineState>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Command for the isochronous Tama main application")]
		public Melbenex.Tam.Registers.TamRegister<int> IsochronousMainCommand { get { TryGetNode(nameof(IsochronousMainCommand), out var node); return node as Melbenex.Tam.Registers.TamRegister<int>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("State of the isochronous Tama main application. State value must be in range [0..63] for proper state change events!")]
		public Melbenex.Tam.Registers.TamRegister<int> IsochronousMainState { get { TryGetNode(nameof(IsochronousMainState), out var node); return node as Melbenex.Tam.Registers.TamRegister<int>; } }


		public override uint ShadowOffset { get { Melbenex.Tam.Registers.IRegisterComponent node = shadow; return node.Offset; } }
		public override bool IsCommittable { get { return this != shadow; } }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	internal sealed class GeneralParameters: Melbenex.Tam.Registers.RegisterComposite {
		private GeneralParameters shadow;

		private GeneralParameters(Melbenex.Tam.Registers.RegisterComposite parent, GeneralParameters shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			bool createShadow = shadow != null;
			this.shadow = createShadow ? shadow : this;
			var stationName = this.AddTamArray<int>(
				createShadow ? shadow.StationName : null,
				createShadow, 4, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(StationName), "-", "The name of the device. This name is hold in sync with the name of the station node in the TAM Software",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			if (stationName != null) {
				stationName.Converter = new Melbenex.Tam.Registers.Utf8StringRegisterValueConverter(stationName);
			}
			this.AddTamRegister<bool>(
				createShadow ? shadow.EnableAsynchronousTama : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(EnableAsynchronousTama), "-", "Start the Asynchronous Tama during startup when persistent",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamRegister<bool>(
				createShadow ? shadow.EnableIsochronousTama : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(EnableIsochronousTama), "-", "Start the Isochronous Tama during startup when persistent",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamRegister<bool>(
				createShadow ? shadow.Standalone : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(Standalone), "-", "Do not enforce Tria-Link or USB connection",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamRegister<bool>(
				createShadow ? shadow.UseDedicatedLinkAddresses : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(UseDedicatedLinkAddresses), "-", "Assign dedicated addresses during startup",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamRegister<uint>(
				createShadow ? shadow.LinkAddress : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(LinkAddress), "-", "Dedicated drive address assigned during startup",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamArray<uint>(
				createShadow ? shadow.LinkGroupAddresses : null,
				createShadow, 3, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(LinkGroupAddresses), "-", "The dedicated group addresses. Should be 255 for standard operation mode",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamReadonlyRegister<float>(
				createShadow ? shadow.FastTaskPeriod : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.Read,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(FastTaskPeriod), "s", "Cycle time of position controller",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
			this.AddTamReadonlyRegister<float>(
				createShadow ? shadow.IsochronousBasePeriod : null,
				createShadow, access & Melbenex.Tam.Registers.RegisterAccess.Read,
				System.ComponentModel.EditorBrowsableState.Always,
				nameof(IsochronousBasePeriod), "s", "Cycle time of path planner",
				System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()
			);
		}
		internal static GeneralParameters CreateGeneralParameters(Melbenex.Tam.Registers.RegisterComposite parent, GeneralParameters shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new GeneralParameters(parent, null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}




		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("The name of the device. This name is hold in sync with the name of the station node in the TAM Software")]
		public Melbenex.Tam.Registers.TamArray<int> StationName { get { TryGetNode(nameof(StationName), out var node); return node as Melbenex.Tam.Registers.TamArray<int>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Start the Asynchronous Tama during startup when persistent")]
		public Melbenex.Tam.Registers.TamRegister<bool> EnableAsynchronousTama { get { TryGetNode(nameof(EnableAsynchronousTama), out var node); return node as Melbenex.Tam.Registers.TamRegister<bool>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Start the Isochronous Tama during startup when persistent")]
		public Melbenex.Tam.Registers.TamRegister<bool> EnableIsochronousTama { get { TryGetNode(nameof(EnableIsochronousTama), out var node); return node as Melbenex.Tam.Registers.TamRegister<bool>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Do not enforce Tria-Link or USB connection")]
		public Melbenex.Tam.Registers.TamRegister<bool> Standalone { get { TryGetNode(nameof(Standalone), out var node); return node as Melbenex.Tam.Registers.TamRegister<bool>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Assign dedicated addresses during startup")]
		public Melbenex.Tam.Registers.TamRegister<bool> UseDedicatedLinkAddresses { get { TryGetNode(nameof(UseDedicatedLinkAddresses), out var node); return node as Melbenex.Tam.Registers.TamRegister<bool>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Dedicated drive address assigned during startup")]
		public Melbenex.Tam.Registers.TamRegister<uint> LinkAddress { get { TryGetNode(nameof(LinkAddress), out var node); return node as Melbenex.Tam.Registers.TamRegister<uint>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("The dedicated group addresses. Should be 255 for standard operation mode")]
		public Melbenex.Tam.Registers.TamArray<uint> LinkGroupAddresses { get { TryGetNode(nameof(LinkGroupAddresses), out var node); return node as Melbenex.Tam.Registers.TamArray<uint>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Cycle time of position controller [s]")]
		public Melbenex.Tam.Registers.TamReadonlyRegister<float> FastTaskPeriod { get { TryGetNode(nameof(FastTaskPeriod), out var node); return node as Melbenex.Tam.Registers.TamReadonlyRegister<float>; } }

		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Cycle time of path planner [s]")]
		public Melbenex.Tam.Registers.TamReadonlyRegister<float> IsochronousBasePeriod { get { TryGetNode(nameof(IsochronousBasePeriod), out var node); return node as Melbenex.Tam.Registers.TamReadonlyRegister<float>; } }


		public override uint ShadowOffset { get { Melbenex.Tam.Registers.IRegisterComponent node = shadow; return node.Offset; } }
		public override bool IsCommittable { get { return this != shadow; } }
	}
}

#pragma warning disable 
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	/// <summary>
	/// Registers managing the FPGA local PLL which optimizes Drive's internal Sync0 (and thereby ISO) phase
	/// according to PDI events and Sync0.
	/// They contain the measured timings before any phase optimization and
	/// status and diagnostic information of the PLL controller.
	/// </summary>
	/// <remarks>
	/// Generated from the register description file Rlid19.xml.
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class LinkPllStruct: RegisterComposite{
		/// <summary>
		/// Holds the read-only shadow, or this instance itself when it is the shadow; it is never
		/// null after construction.
		/// </summary>
		private LinkPllStruct shadow;
		
		/// <summary>
		/// This constructor runs twice for a committable struct, first for the shadow with a null
		/// shadow and then for the live copy, so the registers are added in the same order and at
		/// the same relative offsets in both.
		/// </summary>
		private LinkPllStruct(RegisterComposite parent, LinkPllStruct shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			IsRecord = true;
			bool doShadow = shadow != null;
			// Self-reference marks this instance as a shadow, which IsCommittable relies on.
			this.shadow = doShadow ? shadow : this;
			// The order of the registers added here sets the layout of the struct. Reordering or
			// removing one would shift every later register, including in the shadow, so the order
			// must match the register description.
			var regState = (AddTamReadonlyRegister(doShadow ? shadow.State : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "State", "1", "State of the PLL"));
			var regSync0Phase = (AddTamReadonlyRegister(doShadow ? shadow.Sync0Phase : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Sync0Phase", "μs", "The time between iso-task and Sync0"));
			var regSync0ToNow = (AddTamReadonlyRegister(doShadow ? shadow.Sync0ToNow : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Sync0ToNow", "μs", "The time elapsed since last sync, measured during ISO-task"));
			var regPhaseError = (AddTamReadonlyRegister(doShadow ? shadow.PhaseError : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PhaseError", "μs", "The PLL error"));
			var regIntegrator = (AddTamReadonlyRegister(doShadow ? shadow.Integrator : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Integrator", "1", "The integrator part of the controller"));
			var regOutput = (AddTamReadonlyRegister(doShadow ? shadow.Output : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Output", "1", "The controller output to the VCXO"));
			var regPdiPhase = (AddTamReadonlyRegister(doShadow ? shadow.PdiPhase : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PdiPhase", "μs", "The time between iso-task and Sync0"));
			var regPdiToSync0 = (AddTamReadonlyRegister(doShadow ? shadow.PdiToSync0 : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PdiToSync0", "μs", "The time between PDI and Sync0 interrupts"));
			var regPdiMissingCount = (AddTamReadonlyRegister(doShadow ? shadow.PdiMissingCount : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PdiMissingCount", "1", "counts sync0 without preceding PDI"));
			var regSync0Count = (AddTamReadonlyRegister(doShadow ? shadow.Sync0Count : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Sync0Count", "1", "Counts the sync0 interrupts"));
			var regPdiCnt = (AddTamReadonlyRegister(doShadow ? shadow.PdiCnt : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PdiCnt", "1", "Counts pdi interrupts"));
			var regSync1Count = (AddTamReadonlyRegister(doShadow ? shadow.Sync1Count : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Sync1Count", "1", "Counts the sync1 interrupts"));
			var regCycleTime = (AddTamReadonlyRegister(doShadow ? shadow.CycleTime : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CycleTime", "1", "The Sync0 cycle time"));
			var regWatchdogTimeout = (AddTamReadonlyRegister(doShadow ? shadow.WatchdogTimeout : null, doShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "WatchdogTimeout", "1", "The watchdog timed out (inverse of 0x440)"));
			// This register and Pad are masked with default(RegisterAccess), which strips all
			// access bits. They keep their place in the layout and are reachable only through
			// private accessors.
			var regRawPhase = (AddTamRegister(doShadow ? shadow.RawPhase : null, doShadow, access & default(RegisterAccess), EditorBrowsableState.Always, "RawPhase", "1", "From pFpgaIoFrom timestamp"));
			// This register is only padding and is kept so that SingleSize and the offsets of any
			// following structure stay correct.
			var regPad = (AddTamRegister(doShadow ? shadow.Pad : null, doShadow, access & default(RegisterAccess), EditorBrowsableState.Always, "Pad", "1", "padding"));
		}

		/// <summary>
		/// highly specialized version of factory because LinkPllStruct is used in an array of structures.
		/// It allows to explicitly specify whether this composite needs a shadow.
		/// Do not use it for other purposes.
		/// </summary>
		internal static LinkPllStruct CreateLinkPllStruct(global::Melbenex.Tam.Registers.RegisterComposite parent, global::Melbenex.Tam.Rlid19.LinkPllStruct shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
			// A shadow passed in by the caller is reused, for example one shared within an array
			// of structures. A new one is created only when none is given and the caller asks for
			// it.
			if(shadow == null && needsShadow) {
				// The shadow is forced read-only and gets the "<Shadow>" description so it can be
				// told apart from the live copy.
				shadow = new global::Melbenex.Tam.Rlid19.LinkPllStruct(parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				// The live struct is placed right after the shadow; with needsShadow false the
				// offset is left unchanged and the struct becomes its own shadow.
				offset += shadow.SingleSize;
			}
			// With a null shadow this builds a plain, non-committable struct.
			return new global::Melbenex.Tam.Rlid19.LinkPllStruct(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>
		/// State of the PLL
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>1</unit>
		[Browsable(false)]
		[Description("State of the PLL [1]")]
		public TamReadonlyRegister<SynchronizationState> State {
			get {
				var node = default(IRegisterComponent);
				// TryGetNode's result is ignored. A missing node, or a node registered with
				// another value type, gives null.
				TryGetNode("State", out node);
				return node as TamReadonlyRegister<SynchronizationState>;
			}
		}
		
		/// <summary>
		/// The time between iso-task and Sync0
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>μs</unit>
		[Browsable(false)]
		[Description("The time between iso-task and Sync0 [μs]")]
		public TamReadonlyRegister<float> Sync0Phase {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("Sync0Phase", out node);
				return node as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// The time elapsed since last sync, measured during ISO-task
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>μs</unit>
		[Browsable(false)]
		[Description("The time elapsed since last sync, measured during ISO-task [μs]")]
		public TamReadonlyRegister<float> Sync0ToNow {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("Sync0ToNow", out node);
				return node as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// The PLL error
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>μs</unit>
		[Browsable(false)]
		[Description("The PLL error [μs]")]
		public TamReadonlyRegister<float> PhaseError {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("PhaseError", out node);
				return node as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// The integrator part of the controller
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>1</unit>
		[Browsable(false)]
		[Description("The integrator part of the controller [1]")]
		public TamReadonlyRegister<float> Integrator {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("Integrator", out node);
				return node as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// The controller output to the VCXO
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>1</unit>
		[Browsable(false)]
		[Description("The controller output to the VCXO [1]")]
		public TamReadonlyRegister<int> Output {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("Output", out node);
				return node as TamReadonlyRegister<int>;
			}
		}
		
		/// <summary>
		/// The time between iso-task and Sync0
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>μs</unit>
		[Browsable(false)]
		[Description("The time between iso-task and Sync0 [μs]")]
		public TamReadonlyRegister<float> PdiPhase {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("PdiPhase", out node);
				return node as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// The time between PDI and Sync0 interrupts
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>μs</unit>
		[Browsable(false)]
		[Description("The time between PDI and Sync0 interrupts [μs]")]
		public TamReadonlyRegister<float> PdiToSync0 {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("PdiToSync0", out node);
				return node as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// counts sync0 without preceding PDI
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>1</unit>
		[Browsable(false)]
		[Description("counts sync0 without preceding PDI [1]")]
		public TamReadonlyRegister<int> PdiMissingCount {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("PdiMissingCount", out node);
				return node as TamReadonlyRegister<int>;
			}
		}
		
		/// <summary>
		/// Counts the sync0 interrupts
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>1</unit>
		[Browsable(false)]
		[Description("Counts the sync0 interrupts [1]")]
		public TamReadonlyRegister<int> Sync0Count {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("Sync0Count", out node);
				return node as TamReadonlyRegister<int>;
			}
		}
		
		/// <summary>
		/// Counts pdi interrupts
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>1</unit>
		[Browsable(false)]
		[Description("Counts pdi interrupts [1]")]
		public TamReadonlyRegister<int> PdiCnt {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("PdiCnt", out node);
				return node as TamReadonlyRegister<int>;
			}
		}
		
		/// <summary>
		/// Counts the sync1 interrupts
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>1</unit>
		[Browsable(false)]
		[Description("Counts the sync1 interrupts [1]")]
		public TamReadonlyRegister<int> Sync1Count {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("Sync1Count", out node);
				return node as TamReadonlyRegister<int>;
			}
		}
		
		/// <summary>
		/// The Sync0 cycle time
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>1</unit>
		[Browsable(false)]
		[Description("The Sync0 cycle time [1]")]
		public TamReadonlyRegister<float> CycleTime {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("CycleTime", out node);
				return node as TamReadonlyRegister<float>;
			}
		}
		
		/// <summary>
		/// The watchdog timed out (inverse of 0x440)
		/// </summary>
		/// <remarks>
		/// read-only register
		/// </remarks>
		/// <unit>1</unit>
		[Browsable(false)]
		[Description("The watchdog timed out (inverse of 0x440) [1]")]
		public TamReadonlyRegister<bool> WatchdogTimeout {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("WatchdogTimeout", out node);
				return node as TamReadonlyRegister<bool>;
			}
		}
		
		/// <summary>
		/// From pFpgaIoFrom timestamp
		/// </summary>
		/// <remarks>
		/// write-only register
		/// </remarks>
		/// <unit>1</unit>
		private TamRegister<int> RawPhase {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("RawPhase", out node);
				// TamRegister is used rather than TamReadonlyRegister to match how this register
				// was added in the constructor, otherwise the cast would return null.
				return node as TamRegister<int>;
			}
		}
		
		/// <summary>
		/// padding
		/// </summary>
		/// <remarks>
		/// write-only register
		/// </remarks>
		/// <unit>1</unit>
		private TamRegister<int> Pad {
			get {
				var node = default(IRegisterComponent);
				TryGetNode("Pad", out node);
				return node as TamRegister<int>;
			}
		}
		
		/// <summary>
		/// Returns the register where the structure or array of shadow structures starts.
		/// </summary>
		public override uint ShadowOffset {
			get {
				// The shadow field is read through IRegisterComponent to get at its Offset.
				IRegisterComponent shadow=this.shadow;
				return shadow.Offset;
			}
		}
		
		/// <summary>
		/// true if this structure comes with a shadow for Read-Write access, i.e. if this is not a shadow itself.
		/// </summary>
		public override bool IsCommittable {
			// True only when a distinct shadow instance was supplied at construction.
			get { return this != shadow; }
		}
	}
}
#pragma warning restore 

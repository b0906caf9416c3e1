/*
 * Describes three register groups as trees of register nodes under a parent composite: axis output
 * signals, a Tama program area and a biquad filter block. Each group comes from a static factory.
 * When a shadow is wanted and none is given, the factory first builds a Read-limited copy at the
 * requested offset, then builds the live instance directly after it. The live constructor gives
 * each child the matching child of its shadow, fetched by name through the typed getters, so the
 * live and shadow trees are paired node by node. The shadow reference then drives ShadowOffset and
 * IsCommittable.
 */
namespace Melbenex.Tam.Rlid19 {
/// <summary>Registers and related.</summary>	
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
public sealed class AxisSignals : global::Melbenex.Tam.Registers.RegisterComposite {
	/// <summary>
	/// The paired copy of this layout. The constructor sets it once, to the given shadow or to this
	/// instance itself, so it is never null afterwards; ShadowOffset and IsCommittable read it.
	/// </summary>
	private AxisSignals shadow;
	
	/// <summary>
	/// Private, so instances come only from CreateAxisSignals. A non-null shadow marks this as the
	/// live instance; null means this instance is itself a shadow or stands alone. Each of the nine
	/// children is built by its own factory and added in turn, and each child's access is the given
	/// access cut to its Read bits, so every axis signal group is at most readable.
	/// </summary>
	AxisSignals(global::Melbenex.Tam.Registers.RegisterComposite parent, AxisSignals shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
		// Only the presence of a shadow decides whether the children are asked to pair with
		// shadows. The factory's needsShadow flag never reaches the constructor.
		var needsShadow = shadow != null;
		// Pointing at itself when no shadow exists keeps ShadowOffset meaningful. It also lets
		// IsCommittable tell the two cases apart by reference alone.
		this.shadow = needsShadow ? shadow : this;
		// shadow.General is fetched by node name from the already built shadow and passed with
		// needsShadow, pairing the live child with the shadow child of the same name. Every child
		// receives this.ComponentOffset as its offset argument.
		var generalAxisOutput = global::Melbenex.Tam.Rlid19.GeneralAxisOutput.CreateGeneralAxisOutput(this, needsShadow ? shadow.General : null, needsShadow, this.ComponentOffset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "General", "-", "Axis general output signals"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[0]
		);
		// The General getter finds this child again only by the string "General". If the name
		// passed above and the name in the getter ever differ, the getter returns null, and so
		// does the shadow lookup for any later live instance.
		base.AddComponent(generalAxisOutput);
		var pathPlannerOutput = global::Melbenex.Tam.Rlid19.PathPlannerOutput.CreatePathPlannerOutput(this, needsShadow ? shadow.PathPlanner : null, needsShadow, this.ComponentOffset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "PathPlanner", "-", "Path planner output signals"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[0]
		);
		base.AddComponent(pathPlannerOutput);
		var pathInterpolatorOutput = global::Melbenex.Tam.Rlid19.PathInterpolatorOutput.CreatePathInterpolatorOutput(this, needsShadow ? shadow.PathInterpolator : null, needsShadow, this.ComponentOffset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "PathInterpolator", "-", "Path interpolator output signals"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[0]
		);
		base.AddComponent(pathInterpolatorOutput);
		var positionControllerOutput = global::Melbenex.Tam.Rlid19.PositionControllerOutput.CreatePositionControllerOutput(this, needsShadow ? shadow.PositionController : null, needsShadow, this.ComponentOffset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "PositionController", "-", "Position controller output signals"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[0]
		);
		base.AddComponent(positionControllerOutput);
		// The node is named "Commutation" although its type is AngleSearchSignalOutput. Both the
		// Commutation getter and the shadow lookup on this line depend on that name.
		var angleSearchSignalOutput = global::Melbenex.Tam.Rlid19.AngleSearchSignalOutput.CreateAngleSearchSignalOutput(this, needsShadow ? shadow.Commutation : null, needsShadow, this.ComponentOffset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "Commutation", "-", "Angle search signal generator output signals"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[0]
		);
		base.AddComponent(angleSearchSignalOutput);
		var currentControllerOutput = global::Melbenex.Tam.Rlid19.CurrentControllerOutput.CreateCurrentControllerOutput(this, needsShadow ? shadow.CurrentController : null, needsShadow, this.ComponentOffset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "CurrentController", "-", "Current controller output signals"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[0]
		);
		base.AddComponent(currentControllerOutput);
		var testGeneratorOutput = global::Melbenex.Tam.Rlid19.TestGeneratorOutput.CreateTestGeneratorOutput(this, needsShadow ? shadow.TestGenerator : null, needsShadow, this.ComponentOffset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "TestGenerator", "-", "Test signal generator signals"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[0]
		);
		base.AddComponent(testGeneratorOutput);
		var optionModuleOutput = global::Melbenex.Tam.Rlid19.OptionModuleOutput.CreateOptionModuleOutput(this, needsShadow ? shadow.OptionModule : null, needsShadow, this.ComponentOffset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "OptionModule", "-", "Option Module signals"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[0]
		);
		base.AddComponent(optionModuleOutput);
		var homingOutput = global::Melbenex.Tam.Rlid19.HomingOutput.CreateHomingOutput(this, needsShadow ? shadow.Homing : null, needsShadow, this.ComponentOffset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "Homing", "-", "Homing signals"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[0]
		);
		base.AddComponent(homingOutput);
	}
	/// <summary>
	/// If needsShadow is true and no shadow is given, the factory first builds a shadow at offset,
	/// with access cut to Read and the description "&lt;Shadow&gt;". It then moves offset past the
	/// shadow by SingleSize and builds the live instance there. Example: offset 200 with a shadow
	/// SingleSize of 64 puts the shadow at 200 and the live instance at 264. If a shadow is given,
	/// or needsShadow is false, only one instance is built, at offset itself.
	/// </summary>
	internal static global::Melbenex.Tam.Rlid19.AxisSignals CreateAxisSignals(global::Melbenex.Tam.Registers.RegisterComposite parent, global::Melbenex.Tam.Rlid19.AxisSignals shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
		// A given shadow is reused unchanged. In that case offset is not advanced and is taken as
		// the live instance's own position.
		if (shadow == null && needsShadow) {
			// Passing null as the shadow makes the constructor treat the new instance as its own
			// shadow, so the shadow tree never gets a shadow of its own.
			shadow = new AxisSignals(parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, @"<Shadow>", tags);
			// Advancing by the shadow's size keeps the two copies from overlapping; the live copy
			// starts exactly where the shadow ends.
			offset += shadow.SingleSize;
		}
		return new AxisSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
	}
	/// <summary>
	/// BrowsableAttribute(false) hides these getters from property browsers. Each getter does a
	/// name lookup on every call instead of keeping a field.
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Axis general output signals")]
	public global::Melbenex.Tam.Rlid19.GeneralAxisOutput General {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("General", out node);
			// as yields null both when the lookup stored nothing and when the stored node has
			// another type, and the result of TryGetNode is ignored. Callers, including the
			// constructor's shadow lookups, can therefore receive null.
			return node as global::Melbenex.Tam.Rlid19.GeneralAxisOutput;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Path planner output signals")]
	public global::Melbenex.Tam.Rlid19.PathPlannerOutput PathPlanner {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("PathPlanner", out node);
			return node as global::Melbenex.Tam.Rlid19.PathPlannerOutput;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Path interpolator output signals")]
	public global::Melbenex.Tam.Rlid19.PathInterpolatorOutput PathInterpolator {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("PathInterpolator", out node);
			return node as global::Melbenex.Tam.Rlid19.PathInterpolatorOutput;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Position controller output signals")]
	public global::Melbenex.Tam.Rlid19.PositionControllerOutput PositionController {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("PositionController", out node);
			return node as global::Melbenex.Tam.Rlid19.PositionControllerOutput;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Angle search signal generator output signals")]
	public global::Melbenex.Tam.Rlid19.AngleSearchSignalOutput Commutation {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("Commutation", out node);
			return node as global::Melbenex.Tam.Rlid19.AngleSearchSignalOutput;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Current controller output signals")]
	public global::Melbenex.Tam.Rlid19.CurrentControllerOutput CurrentController {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("CurrentController", out node);
			return node as global::Melbenex.Tam.Rlid19.CurrentControllerOutput;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Test signal generator signals")]
	public global::Melbenex.Tam.Rlid19.TestGeneratorOutput TestGenerator {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("TestGenerator", out node);
			return node as global::Melbenex.Tam.Rlid19.TestGeneratorOutput;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Option Module signals")]
	public global::Melbenex.Tam.Rlid19.OptionModuleOutput OptionModule {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("OptionModule", out node);
			return node as global::Melbenex.Tam.Rlid19.OptionModuleOutput;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Homing signals")]
	public global::Melbenex.Tam.Rlid19.HomingOutput Homing {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("Homing", out node);
			return node as global::Melbenex.Tam.Rlid19.HomingOutput;
		}
	}
	/// <summary>
	/// Returns the offset of the paired shadow. For an instance without one, shadow is this, so its
	/// own offset is returned.
	/// </summary>
	public override uint ShadowOffset {
		get {
			// The cast reads Offset through IRegisterComponent rather than through the class.
			var registerRootComponent = (global::Melbenex.Tam.Registers.IRegisterComponent) this.shadow;
			return registerRootComponent.Offset;
		}
	}
	/// <summary>
	/// True only for a live instance paired with a distinct shadow. A shadow, or a stand-alone
	/// instance, holds a reference to itself and yields false.
	/// </summary>
	public override bool IsCommittable {
		get {
			return this != this.shadow;
		}
	}
}

/// <summary>Registers and related.</summary>	
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
public sealed class Tama : global::Melbenex.Tam.Registers.RegisterComposite {
	/// <summary>
	/// Same role as in AxisSignals: the paired shadow, or this instance when no shadow exists.
	/// </summary>
	private Tama shadow;
	
	/// <summary>
	/// Unlike AxisSignals, the children here are eight plain registers and one array, added through
	/// the base Add helpers with no offset argument. Each child has its own access ceiling: code
	/// memory, commands and main states take the ReadWriteNonPersistent bits of access, while
	/// virtual machine states and stack offsets take only the Read bits.
	/// </summary>
	Tama(global::Melbenex.Tam.Registers.RegisterComposite parent, Tama shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
		var needsShadow = shadow != null;
		this.shadow = needsShadow ? shadow : this;
		// CodeMemory gets the 10000 argument and Advanced browsability. Its tag carries
		// RegisterTagInheritance.Inherit, unlike the tags on the registers below. The shadow array
		// comes from shadow.CodeMemory and is null when there is no shadow.
		var codeMemory = base.AddTamArray(needsShadow ? shadow.CodeMemory : null, needsShadow, 10000, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, global::System.ComponentModel.EditorBrowsableState.Advanced, "CodeMemory", "-", "Memory for Tama binary code"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[]{new global::Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaDownloadTarget", null, global::Melbenex.Tam.Registers.RegisterTagInheritance.Inherit)});
		// The null check sets the converter only when an array actually came back. The cast to
		// TamRegisterArrayBase<int> throws if the array is of another type. The factory lambda
		// creates a new HexRegisterValueConverter for each element it is handed.
		if (codeMemory != null) {
			((global::Melbenex.Tam.Registers.TamRegisterArrayBase<int>)codeMemory).ElementConverterFactory = (element) => { return new global::Melbenex.Tam.Registers.HexRegisterValueConverter(element); };
		}
		// The explicit type argument makes this register carry TamaVirtualMachineState values.
		// Access is cut to the Read bits.
		var asynchronousVirtualMachineState = base.AddTamReadonlyRegister<global::Melbenex.TriaLink.TamaVirtualMachineState>(needsShadow ? shadow.AsynchronousVirtualMachineState : null, needsShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "AsynchronousVirtualMachineState", "-", "State of the asynchronous Tama virtual machine"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[]{new global::Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaAsynchronousVMState", null)});
		// The asynchronous group is four registers: machine state, main command, main state and
		// stack offset. The isochronous group below repeats this pattern with its own names and
		// tags, and the command and state registers share the ReadWriteNonPersistent ceiling.
		var asynchronousMainCommand = base.AddTamRegister(needsShadow ? shadow.AsynchronousMainCommand : null, needsShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, global::System.ComponentModel.EditorBrowsableState.Always, "AsynchronousMainCommand", "-", "Command for the asynchronous Tama main application"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[]{new global::Melbenex.Tam.Registers.RegisterTagAttribute("Tama.AsynchronousMainCommand", null)});
		// The 0 to 63 range appears only in the description text; nothing in this class checks the
		// values written.
		var asynchronousMainState = base.AddTamRegister(needsShadow ? shadow.AsynchronousMainState : null, needsShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, global::System.ComponentModel.EditorBrowsableState.Always, "AsynchronousMainState", "-", "State of the asynchronous Tama main application. State value must be in range [0..63] for proper state change events!"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[]{new global::Melbenex.Tam.Registers.RegisterTagAttribute("Tama.AsynchronousMainState", null)});
		// Read-only and untagged, unlike its neighbours. Its getter expects a
		// TamReadonlyRegister<int> under this name.
		var asynchronousStackOffset = base.AddTamReadonlyRegister(needsShadow ? shadow.AsynchronousStackOffset : null, needsShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "AsynchronousStackOffset", "-", "The word offset from the register memory to the stack memory of the asynchronous Tama main application"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[0]
		);
		// The isochronous machine state mirrors the asynchronous one, with the same value type and
		// Read ceiling but a separate tag.
		var isochronousVirtualMachineState = base.AddTamReadonlyRegister<global::Melbenex.TriaLink.TamaVirtualMachineState>(needsShadow ? shadow.IsochronousVirtualMachineState : null, needsShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "IsochronousVirtualMachineState", "-", "State of the isochronous Tama virtual machine"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[]{new global::Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaIsochronousVMState", null)});
		var isochronousMainCommand = base.AddTamRegister(needsShadow ? shadow.IsochronousMainCommand : null, needsShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, global::System.ComponentModel.EditorBrowsableState.Always, "IsochronousMainCommand", "-", "Command for the isochronous Tama main application"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[]{new global::Melbenex.Tam.Registers.RegisterTagAttribute("Tama.IsochronousMainCommand", null)});
		var isochronousMainState = base.AddTamRegister(needsShadow ? shadow.IsochronousMainState : null, needsShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, global::System.ComponentModel.EditorBrowsableState.Always, "IsochronousMainState", "-", "State of the isochronous Tama main application. State value must be in range [0..63] for proper state change events!"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[]{new global::Melbenex.Tam.Registers.RegisterTagAttribute("Tama.IsochronousMainState", null)});
		// Last child of the set. Like the asynchronous stack offset, it is read-only and carries
		// no tag.
		var isochronousStackOffset = base.AddTamReadonlyRegister(needsShadow ? shadow.IsochronousStackOffset : null, needsShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, global::System.ComponentModel.EditorBrowsableState.Always, "IsochronousStackOffset", "-", "The word offset from the register memory to the stack memory of the isochronous Tama main application"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[0]
		);
	}
	/// <summary>
	/// Uses the same two-step scheme as CreateAxisSignals. Either a Read-limited shadow is built
	/// first at offset and the live Tama follows at offset plus the shadow's SingleSize, or a
	/// single instance is built at offset when a shadow is given or none is wanted.
	/// </summary>
	internal static global::Melbenex.Tam.Rlid19.Tama CreateTama(global::Melbenex.Tam.Registers.RegisterComposite parent, global::Melbenex.Tam.Rlid19.Tama shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
		if (shadow == null && needsShadow) {
			shadow = new Tama(parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, @"<Shadow>", tags);
			offset += shadow.SingleSize;
		}
		return new Tama(parent, shadow, offset, access, browsableState, name, unit, description, tags);
	}
	/// <summary>
	/// CodeMemory also carries EditorBrowsable Advanced, matching the browsability it was added
	/// with. The getter returns null unless the node named "CodeMemory" is a TamArray&lt;int&gt;.
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	[global::System.ComponentModel.DescriptionAttribute(@"Memory for Tama binary code")]
	public global::Melbenex.Tam.Registers.TamArray<int> CodeMemory {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("CodeMemory", out node);
			return node as global::Melbenex.Tam.Registers.TamArray<int>;
		}
	}
	/// <summary>
	/// Each getter's lookup string must equal the name passed to the matching Add call, because the
	/// constructor fetches shadow children through these getters.
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"State of the asynchronous Tama virtual machine")]
	public global::Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.TamaVirtualMachineState> AsynchronousVirtualMachineState {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("AsynchronousVirtualMachineState", out node);
			return node as global::Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.TamaVirtualMachineState>;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Command for the asynchronous Tama main application")]
	public global::Melbenex.Tam.Registers.TamRegister<int> AsynchronousMainCommand {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("AsynchronousMainCommand", out node);
			return node as global::Melbenex.Tam.Registers.TamRegister<int>;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"State of the asynchronous Tama main application. State value must be in range [0..63] for proper state change events!")]
	public global::Melbenex.Tam.Registers.TamRegister<int> AsynchronousMainState {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("AsynchronousMainState", out node);
			return node as global::Melbenex.Tam.Registers.TamRegister<int>;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"The word offset from the register memory to the stack memory of the asynchronous Tama main application")]
	public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> AsynchronousStackOffset {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("AsynchronousStackOffset", out node);
			return node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"State of the isochronous Tama virtual machine")]
	public global::Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.TamaVirtualMachineState> IsochronousVirtualMachineState {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("IsochronousVirtualMachineState", out node);
			return node as global::Melbenex.Tam.Registers.TamReadonlyRegister<global::Melbenex.TriaLink.TamaVirtualMachineState>;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Command for the isochronous Tama main application")]
	public global::Melbenex.Tam.Registers.TamRegister<int> IsochronousMainCommand {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("IsochronousMainCommand", out node);
			return node as global::Melbenex.Tam.Registers.TamRegister<int>;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"State of the isochronous Tama main application. State value must be in range [0..63] for proper state change events!")]
	public global::Melbenex.Tam.Registers.TamRegister<int> IsochronousMainState {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("IsochronousMainState", out node);
			return node as global::Melbenex.Tam.Registers.TamRegister<int>;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"The word offset from the register memory to the stack memory of the isochronous Tama main application")]
	public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> IsochronousStackOffset {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("IsochronousStackOffset", out node);
			return node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>;
		}
	}
	/// <summary>
	/// For a Tama built as a shadow, or built without one, this returns its own offset, since
	/// shadow then points at this.
	/// </summary>
	public override uint ShadowOffset {
		get {
			var registerRootComponent = (global::Melbenex.Tam.Registers.IRegisterComponent) this.shadow;
			return registerRootComponent.Offset;
		}
	}
	/// <summary>
	/// Distinguishes the live Tama from its shadow by reference, with the same outcome as in
	/// AxisSignals.
	/// </summary>
	public override bool IsCommittable {
		get {
			return this != this.shadow;
		}
	}
}

/// <summary>Registers and related.</summary>	
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
public sealed class BiquadFilter : global::Melbenex.Tam.Registers.RegisterComposite
{
	/// <summary>
	/// The paired shadow, or this instance itself; never null after construction.
	/// </summary>
	private BiquadFilter shadow;
	
	/// <summary>
	/// The access of each of the five filter registers is the given access narrowed to the
	/// ReadWrite bits; Pad's is narrowed by None. Registers are added without offsets in this
	/// order: Type, frequency denominator, damping denominator, frequency numerator, damping
	/// numerator, then Pad.
	/// </summary>
	BiquadFilter(global::Melbenex.Tam.Registers.RegisterComposite parent, BiquadFilter shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
		var needsShadow = shadow != null;
		this.shadow = needsShadow ? shadow : this;
		// All tags in this block carry RegisterTagInheritance.Inherit. Units are "Hz" for the edge
		// frequencies and "1" for the damping factors.
		var type = base.AddTamRegister(needsShadow ? shadow.Type : null, needsShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "Type", "-", "Selected filter type"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[]{new global::Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.BiquadFilterType", null, global::Melbenex.Tam.Registers.RegisterTagInheritance.Inherit)});
		var edgeFrequencyDenominator = base.AddTamRegister(needsShadow ? shadow.EdgeFrequencyDenominator : null, needsShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "EdgeFrequencyDenominator", "Hz", "Edge frequency denominator"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[]{new global::Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.BiquadFilterFrequencyDenominator", null, global::Melbenex.Tam.Registers.RegisterTagInheritance.Inherit)});
		var dampingDenominator = base.AddTamRegister(needsShadow ? shadow.DampingDenominator : null, needsShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "DampingDenominator", "1", "Damping factor denominator"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[]{new global::Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.BiquadFilterDampingDenominator", null, global::Melbenex.Tam.Registers.RegisterTagInheritance.Inherit)});
		var edgeFrequencyNumerator = base.AddTamRegister(needsShadow ? shadow.EdgeFrequencyNumerator : null, needsShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "EdgeFrequencyNumerator", "Hz", "Edge frequency numerator"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[]{new global::Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.BiquadFilterFrequencyNumerator", null, global::Melbenex.Tam.Registers.RegisterTagInheritance.Inherit)});
		var dampingNumerator = base.AddTamRegister(needsShadow ? shadow.DampingNumerator : null, needsShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "DampingNumerator", "1", "Damping factor numerator"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[]{new global::Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.BiquadFilterDampingNumerator", null, global::Melbenex.Tam.Registers.RegisterTagInheritance.Inherit)});
		// Masking with None leaves Pad with only the bits that None holds. Because its getter is
		// private, the shadow lookup here is the getter's only use in this class.
		var pad = base.AddTamRegister(needsShadow ? shadow.Pad : null, needsShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.None, global::System.ComponentModel.EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct dividable by 8"
		, new global::Melbenex.Tam.Registers.RegisterTagAttribute[0]
		);
	}
	/// <summary>
	/// Uses the same factory scheme as the two classes above. A shadow is created only when
	/// needsShadow is set and none is given, and the live filter is then placed after it.
	/// </summary>
	internal static global::Melbenex.Tam.Rlid19.BiquadFilter CreateBiquadFilter(global::Melbenex.Tam.Registers.RegisterComposite parent, global::Melbenex.Tam.Rlid19.BiquadFilter shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
		if (shadow == null && needsShadow) {
			// The shadow keeps only the Read bits of access, so its registers end up at most
			// readable.
			shadow = new BiquadFilter(parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, @"<Shadow>", tags);
			offset += shadow.SingleSize;
		}
		return new BiquadFilter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
	}
	/// <summary>
	/// Holds FilterType values; this is the only filter register that is not float.
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Selected filter type")]
	public global::Melbenex.Tam.Registers.TamRegister<global::Melbenex.Tam.Registers.FilterType> Type {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("Type", out node);
			return node as global::Melbenex.Tam.Registers.TamRegister<global::Melbenex.Tam.Registers.FilterType>;
		}
	}
	/// <summary>
	/// The description attributes add the unit in brackets, such as "[Hz]", while the Add calls
	/// pass unit and text separately.
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Edge frequency denominator [Hz]")]
	public global::Melbenex.Tam.Registers.TamRegister<float> EdgeFrequencyDenominator {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("EdgeFrequencyDenominator", out node);
			return node as global::Melbenex.Tam.Registers.TamRegister<float>;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Damping factor denominator [1]")]
	public global::Melbenex.Tam.Registers.TamRegister<float> DampingDenominator {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("DampingDenominator", out node);
			return node as global::Melbenex.Tam.Registers.TamRegister<float>;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Edge frequency numerator [Hz]")]
	public global::Melbenex.Tam.Registers.TamRegister<float> EdgeFrequencyNumerator {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("EdgeFrequencyNumerator", out node);
			return node as global::Melbenex.Tam.Registers.TamRegister<float>;
		}
	}
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute(@"Damping factor numerator [1]")]
	public global::Melbenex.Tam.Registers.TamRegister<float> DampingNumerator {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("DampingNumerator", out node);
			return node as global::Melbenex.Tam.Registers.TamRegister<float>;
		}
	}
	/// <summary>
	/// Private, so only the constructor's shadow lookup uses it. That lookup pairs the live Pad
	/// with the shadow's Pad.
	/// </summary>
	private global::Melbenex.Tam.Registers.TamRegister<int> Pad {
		get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("Pad", out node);
			return node as global::Melbenex.Tam.Registers.TamRegister<int>;
		}
	}
	/// <summary>
	/// Same rule as in the other classes: the shadow's offset, or this filter's own offset when
	/// there is no distinct shadow.
	/// </summary>
	public override uint ShadowOffset {
		get {
			var registerRootComponent = (global::Melbenex.Tam.Registers.IRegisterComponent) this.shadow;
			return registerRootComponent.Offset;
		}
	}
	/// <summary>
	/// False for the shadow filter and for a stand-alone one; true only for a live filter with a
	/// distinct shadow.
	/// </summary>
	public override bool IsCommittable {
		get {
			return this != this.shadow;
		}
	}
}

}

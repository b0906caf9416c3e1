/*
 * Describes the path planner's realtime parameter block as a composite of sixteen public child
 * registers plus a private Pad register, optionally paired with a read-only twin.
 * CreatePathPlannerParameter builds the twin first when asked, shifts the main block past it, and
 * passes the twin to the private constructor. The constructor links every child to the twin's
 * child of the same name. Each typed property finds its child again by the name string used at
 * registration and casts it to the expected register type. ShadowOffset and IsCommittable both
 * read the shadow field, which is set once in the constructor.
 */
namespace Melbenex.Tam.Rlid19 {
	using Melbenex.Tam.Registers;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.Remoting;
	using System.Runtime.Versioning;
	using System.Security.Permissions;
	using System.Runtime.CompilerServices;

/// <summary>
/// Realtime parameters of the path-planner.
/// 
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_L3005_PropertyGetAndSetNotAllowed", "Legacy code.")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_N0002_PropertyNameMustStartWithUppercaseLetter", "Generated code.")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_N0004_PublicMemberMustStartWithUppercaseLetter", "Generated code.")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_N0005_AbbreviationMustNotBeUppercase", "Generated code.")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_S0501_ForFinalClassTypeOfMemberMustBeFinal", "Generated code.")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_S0502_MemberDeclaredInFinalClassMustBeFinal", "Generated code.")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_S0603_InternalsConstructorMustBeInternal", "Generated code.")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_S0701_MemberOrClassHasLayoutAttributes", "Generated code.")]
public sealed class PathPlannerParameter : global::Melbenex.Tam.Registers.RegisterComposite {

	/// <summary>
	/// Refers to the read-only twin, or to this instance when none was given; ShadowOffset
	/// dereferences it without a null check, so the constructor must always set it.
	/// </summary>
	private PathPlannerParameter shadow;

		/// <summary>
		/// Registers seventeen children, each with the parent's access masked to its read and write
		/// bits, except Pad, which is masked with RegisterAccess.None instead. The ten values in
		/// length units ([L], [L]/s, [L]/s², [L]/s³) all carry a SubjectToGearRatio tag with the
		/// value Proportional. Eight children carry an AxisParameters tag. PositionMaximum,
		/// PositionMinimum and StreamLossPosition have only the gear-ratio tag, and
		/// DynamicReductionFactor has only the axis tag. DecelerationEmergency is tagged
		/// AxisParameters.PathPlannerEmergencyDeceleration, with the words in a different order
		/// from its name.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_S0501_ForFinalClassTypeOfMemberMustBeFinal", "internal API")]
private PathPlannerParameter(global::Melbenex.Tam.Registers.RegisterComposite parent, PathPlannerParameter shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
  : base(parent, offset, access, browsableState, name, unit, description, tags) {
  // True when a twin was supplied; each AddTamRegister call then receives the twin's child of the
  // same name through its typed property, otherwise null. Because those properties look children
  // up by name, the twin must have been built by this same constructor with the same names.
  var isShadow = shadow != null;
  // A self-reference marks an instance without a twin, which makes IsCommittable false for it.
  this.shadow = isShadow ? shadow : this;
  // ModuloPositionMaximum
  var modulousPositionMaximum = this.AddTamRegister(isShadow ? shadow.ModuloPositionMaximum : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "ModuloPositionMaximum", "[L]", "Maximal position used for modulo position", new global::Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.PathPlannerModuloPositionMaximum"), new global::Melbenex.Tam.Registers.RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
  // ModuloPositionMinimum
  var modulousPositionMinimum = this.AddTamRegister(isShadow ? shadow.ModuloPositionMinimum : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "ModuloPositionMinimum", "[L]", "Minimal position used for modulo position", new global::Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.PathPlannerModuloPositionMinimum"), new global::Melbenex.Tam.Registers.RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
  // PositionMaximum
  var positionMaximum = this.AddTamRegister(isShadow ? shadow.PositionMaximum : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "PositionMaximum", "[L]", "Maximal position used as a software limit. Ignore if equal to minimum", new global::Melbenex.Tam.Registers.RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
  // PositionMinimum
  var positionMinimum = this.AddTamRegister(isShadow ? shadow.PositionMinimum : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "PositionMinimum", "[L]", "Minimal position used as a software limit. Ignore if equal to maximum", new global::Melbenex.Tam.Registers.RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
  // VelocityMaximum
  var velocityMaximum = this.AddTamRegister(isShadow ? shadow.VelocityMaximum : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "VelocityMaximum", "[L]/s", "Maximal velocity (unsigned)", new global::Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.PathPlannerVelocityMaximum"), new global::Melbenex.Tam.Registers.RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
  // AccelerationMaximum
  var accelerationMaximum = this.AddTamRegister(isShadow ? shadow.AccelerationMaximum : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "AccelerationMaximum", "[L]/s²", "Maximal acceleration (unsigned) ", new global::Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.PathPlannerAccelerationMaximum"), new global::Melbenex.Tam.Registers.RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
  // DecelerationMaximum
  var decelerationMaximum = this.AddTamRegister(isShadow ? shadow.DecelerationMaximum : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "DecelerationMaximum", "[L]/s²", "Maximal deceleration (unsigned)", new global::Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.PathPlannerDecelerationMaximum"), new global::Melbenex.Tam.Registers.RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
  // DecelerationEmergency
  var decelerationEmergency = this.AddTamRegister(isShadow ? shadow.DecelerationEmergency : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "DecelerationEmergency", "[L]/s²", "Maximal emergency deceleration (unsigned)", new global::Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.PathPlannerEmergencyDeceleration"), new global::Melbenex.Tam.Registers.RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
  // JerkMaximum
  var jerkMaximum = this.AddTamRegister(isShadow ? shadow.JerkMaximum : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "JerkMaximum", "[L]/s³", "Maximal jerk (unsigned)", new global::Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.PathPlannerJerkMaximum"), new global::Melbenex.Tam.Registers.RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
  // DynamicReductionFactor
  var dynamicReductionFactor = this.AddTamRegister(isShadow ? shadow.DynamicReductionFactor : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "DynamicReductionFactor", "1", "Dynamic reduction factor", new global::Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.PathPlannerDynamicReductionFactor"));
  // Mode
  var mode = this.AddTamRegister(isShadow ? shadow.Mode : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "Mode", "1", "Path planner mode (legacy adds a delay for compatibility to earlier drives)");
  // StreamLossAction
  var streamLossAction = this.AddTamRegister(isShadow ? shadow.StreamLossAction : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "StreamLossAction", "1", "The behavior when the position stream from the command system got lost");
  // StreamLossPosition
  var streamLossPosition = this.AddTamRegister(isShadow ? shadow.StreamLossPosition : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "StreamLossPosition", "[L]", "This parameter is copied to Commands/PathPlanner during commit and may be changed during runtime there", new global::Melbenex.Tam.Registers.RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
  // StreamFilterFrequency
  var streamFilterFrequency = this.AddTamRegister(isShadow ? shadow.StreamFilterFrequency : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "StreamFilterFrequency", "Hz", "The frequency of the second order filter of the target position stream");
  // StreamInterpolatorMode
  var streamInterpolatorMode = this.AddTamRegister(isShadow ? shadow.StreamInterpolatorMode : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "StreamInterpolatorMode", "1", "The mode of the streamRate to 10kHz interpolator");
  // InterpolatorDelay
  var interpolatorDelay = this.AddTamRegister(isShadow ? shadow.InterpolatorDelay : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "InterpolatorDelay", "us", "Delay 100kHz interpolator output");
  // Pad
  var pad = this.AddTamRegister(isShadow ? shadow.Pad : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.None, global::System.ComponentModel.EditorBrowsableState.Always, "Pad", "Hz", "The frequency of the second order filter of the target position stream");
}

/// <summary>
/// Builds a block and, when needed, its twin, so the twin always exists before the main block links
/// its children to it.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_S0603_InternalsConstructorMustBeInternal", "internal API")]
internal static PathPlannerParameter CreatePathPlannerParameter(global::Melbenex.Tam.Registers.RegisterComposite parent, PathPlannerParameter shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
  // A twin is created only if none was supplied and needsShadow is set; passing an existing twin
  // reuses it, and the given offset is then used unchanged for the main block.
  if (shadow == null && needsShadow) {
    // The twin gets the caller's offset, the requested access reduced to its Read bit, and
    // "<Shadow>" as its description, but the same name, unit and tags as the main block.
    shadow = new PathPlannerParameter(parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
    // Places the main block right after the twin: with an offset of 0x200 and a twin SingleSize of
    // 0x50, the twin occupies 0x200 and the main block starts at 0x250.
    offset += shadow.SingleSize;
  }
  // Without a twin and with needsShadow false, the block becomes its own shadow: IsCommittable is
  // false and ShadowOffset returns its own Offset.
  return new PathPlannerParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
}

#region "ModuloPositionMaximum"

	/// <summary>
	/// Maximal position used for modulo position
	/// [[L]].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("Maximal position used for modulo position [[L]]")]
public global::Melbenex.Tam.Registers.TamRegister<double> ModuloPositionMaximum {
get {
  // The Try result is discarded; the as cast returns null when no node came back or when it is not
  // a TamRegister of double, so a type change at registration makes this getter return null
  // without any error.
  TryGetNode("ModuloPositionMaximum", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<double>;
}
}
#endregion

#region "ModuloPositionMinimum"

	/// <summary>
	/// Minimal position used for modulo position
	/// [[L]].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("Minimal position used for modulo position [[L]]")]
public global::Melbenex.Tam.Registers.TamRegister<double> ModuloPositionMinimum {
get {
  // Shares the double type with ModuloPositionMaximum, while the software limits below use float;
  // keep each cast in step with the registered type.
  TryGetNode("ModuloPositionMinimum", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<double>;
}
}
#endregion

#region "PositionMaximum"

	/// <summary>
	/// Maximal position used as a software limit. Ignore if equal to minimum
	/// [[L]].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("Maximal position used as a software limit. Ignore if equal to minimum [[L]]")]
public global::Melbenex.Tam.Registers.TamRegister<float> PositionMaximum {
get {
  // Looks up the same name string passed to AddTamRegister in the constructor; renaming one side
  // without the other makes the getter return null.
  TryGetNode("PositionMaximum", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<float>;
}
}
#endregion

#region "PositionMinimum"

	/// <summary>
	/// Minimal position used as a software limit. Ignore if equal to maximum
	/// [[L]].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("Minimal position used as a software limit. Ignore if equal to maximum [[L]]")]
public global::Melbenex.Tam.Registers.TamRegister<float> PositionMinimum {
get {
  // Returns the lower software limit that pairs with PositionMaximum; no rule between the two
  // limits is checked here.
  TryGetNode("PositionMinimum", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<float>;
}
}
#endregion

#region "VelocityMaximum"

	/// <summary>
	/// Maximal velocity (unsigned)
	/// [[L]/s].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("Maximal velocity (unsigned) [[L]/s]")]
public global::Melbenex.Tam.Registers.TamRegister<float> VelocityMaximum {
get {
  // Returns the register object only; its value is read or written through the returned
  // TamRegister, not through this property.
  TryGetNode("VelocityMaximum", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<float>;
}
}
#endregion

#region "AccelerationMaximum"

	/// <summary>
	/// Maximal acceleration (unsigned) 
	/// [[L]/s²].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("Maximal acceleration (unsigned)  [[L]/s²]")]
public global::Melbenex.Tam.Registers.TamRegister<float> AccelerationMaximum {
get {
  // AccelerationMaximum and DecelerationMaximum are separate registers, so each limit is fetched
  // and set on its own.
  TryGetNode("AccelerationMaximum", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<float>;
}
}
#endregion

#region "DecelerationMaximum"

	/// <summary>
	/// Maximal deceleration (unsigned)
	/// [[L]/s²].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("Maximal deceleration (unsigned) [[L]/s²]")]
public global::Melbenex.Tam.Registers.TamRegister<float> DecelerationMaximum {
get {
  TryGetNode("DecelerationMaximum", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<float>;
}
}
#endregion

#region "DecelerationEmergency"

	/// <summary>
	/// Maximal emergency deceleration (unsigned)
	/// [[L]/s²].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("Maximal emergency deceleration (unsigned) [[L]/s²]")]
public global::Melbenex.Tam.Registers.TamRegister<float> DecelerationEmergency {
get {
  // Found by the name DecelerationEmergency, which differs from the name in its AxisParameters
  // tag.
  TryGetNode("DecelerationEmergency", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<float>;
}
}
#endregion

#region "JerkMaximum"

	/// <summary>
	/// Maximal jerk (unsigned)
	/// [[L]/s³].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("Maximal jerk (unsigned) [[L]/s³]")]
public global::Melbenex.Tam.Registers.TamRegister<float> JerkMaximum {
get {
  // Like every getter here, this one repeats the name lookup on each call, so holding on to the
  // returned register avoids repeated searches.
  TryGetNode("JerkMaximum", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<float>;
}
}
#endregion

#region "DynamicReductionFactor"

	/// <summary>
	/// Dynamic reduction factor
	/// [1].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("Dynamic reduction factor [1]")]
public global::Melbenex.Tam.Registers.TamRegister<float> DynamicReductionFactor {
get {
  // The only child with an AxisParameters tag but no gear-ratio tag; its unit string is "1".
  TryGetNode("DynamicReductionFactor", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<float>;
}
}
#endregion

#region "Mode"

	/// <summary>
	/// Path planner mode (legacy adds a delay for compatibility to earlier drives)
	/// [1].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("Path planner mode (legacy adds a delay for compatibility to earlier drives) [1]")]
public global::Melbenex.Tam.Registers.TamRegister<PathPlannerMode> Mode {
get {
  // Cast to TamRegister of PathPlannerMode; the enum type here must match the one the register was
  // created with.
  TryGetNode("Mode", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<PathPlannerMode>;
}
}
#endregion

#region "StreamLossAction"

	/// <summary>
	/// The behavior when the position stream from the command system got lost
	/// [1].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("The behavior when the position stream from the command system got lost [1]")]
public global::Melbenex.Tam.Registers.TamRegister<EmergencyAction> StreamLossAction {
get {
  // Typed with EmergencyAction rather than an enum of its own, so its allowed values are that
  // enum's members.
  TryGetNode("StreamLossAction", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<EmergencyAction>;
}
}
#endregion

#region "StreamLossPosition"

	/// <summary>
	/// This parameter is copied to Commands/PathPlanner during commit and may be changed during runtime there
	/// [[L]].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("This parameter is copied to Commands/PathPlanner during commit and may be changed during runtime there [[L]]")]
public global::Melbenex.Tam.Registers.TamRegister<double> StreamLossPosition {
get {
  // A double like the modulo limits; its description speaks of copying to Commands/PathPlanner
  // during commit, but nothing in this class copies it.
  TryGetNode("StreamLossPosition", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<double>;
}
}
#endregion

#region "StreamFilterFrequency"

	/// <summary>
	/// The frequency of the second order filter of the target position stream
	/// [Hz].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("The frequency of the second order filter of the target position stream [Hz]")]
public global::Melbenex.Tam.Registers.TamRegister<float> StreamFilterFrequency {
get {
  // Float register in Hz, registered without any tags.
  TryGetNode("StreamFilterFrequency", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<float>;
}
}
#endregion

#region "StreamInterpolatorMode"

	/// <summary>
	/// The mode of the streamRate to 10kHz interpolator
	/// [1].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("The mode of the streamRate to 10kHz interpolator [1]")]
public global::Melbenex.Tam.Registers.TamRegister<StreamInterpolatorMode> StreamInterpolatorMode {
get {
  // The property and its enum type share the name StreamInterpolatorMode; the generic argument is
  // a type position, so the name there refers to the enum, not to this property.
  TryGetNode("StreamInterpolatorMode", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<StreamInterpolatorMode>;
}
}
#endregion

#region "InterpolatorDelay"

	/// <summary>
	/// Delay 100kHz interpolator output
	/// [us].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("Delay 100kHz interpolator output [us]")]
public global::Melbenex.Tam.Registers.TamRegister<float> InterpolatorDelay {
get {
  // The unit string is "us", and the child is a float register without tags.
  TryGetNode("InterpolatorDelay", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<float>;
}
}
#endregion

#region "Pad"

	/// <summary>
	/// The frequency of the second order filter of the target position stream
	/// [Hz].
	/// </summary>
private global::Melbenex.Tam.Registers.TamRegister<float> Pad {
get {
  // Private, so Pad can be reached only inside this class, although it is still a named child
  // registered in the constructor.
  TryGetNode("Pad", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<float>;
}
}
#endregion

public override uint ShadowOffset {
get {
  // Reading Offset through the interface gives the twin's position, 0x200 for the main block in
  // the CreatePathPlannerParameter example, or this block's own Offset when it has no twin.
  global::Melbenex.Tam.Registers.IRegisterComponent shadow = this.shadow;
  return shadow.Offset;
}
}

public override bool IsCommittable {
get {
  // True only for a block built with a twin; the twin itself and blocks created without one refer
  // to themselves.
  return this != shadow;
}
}
}
}

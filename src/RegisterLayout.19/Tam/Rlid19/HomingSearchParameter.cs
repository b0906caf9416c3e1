/*
 * Describes the search step of homing as a register composite of six child registers. These are
 * the digital input event to watch, its polarity, a signed maximum distance, a speed reduction
 * factor, and two thresholds, one in [L] and one in amperes. Instances come only from the internal
 * factory, which can first create a shadow of the same type and then place the real instance
 * directly after it. The constructor hands every child register the shadow's counterpart when a
 * shadow exists, and the typed getters recover the children by name lookup. ShadowOffset and
 * IsCommittable report on the pairing.
 */
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	
	
	[
	global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class HomingSearchParameter : global::Melbenex.Tam.Registers.RegisterComposite {
		
		/// <summary>
		/// Set once in the constructor, either to the supplied shadow or to this, and not
		/// reassigned in the shown code.
		/// </summary>
		private HomingSearchParameter shadow;
		
		/// <remarks>
		/// To enforce using of the static factory method to create this instance.
		/// To avoid different code generation for <see cref="global::Melbenex.Tam.Registers.IShadowSupport"/> classes.
		/// </remarks>
		private HomingSearchParameter(global::Melbenex.Tam.Registers.RegisterComposite parent, HomingSearchParameter shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : 
				base(parent, offset, access, browsableState, name, unit, description, tags) {
			// The cast to object makes this a plain reference check, bypassing any == operator
			// overload the composite type might define.
			bool needsBackingField = (object)shadow != null;
			this.shadow = needsBackingField ? shadow : this;
			
			// Every register here gets the composite's access masked with ReadWrite. Each also
			// gets EditorBrowsableState.Always whatever browsableState was passed, since that
			// argument only reaches the base constructor.
			TamRegister<DigitalInputSource> EventInput = base.AddTamRegister<DigitalInputSource>(needsBackingField ? shadow.EventInput : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "EventInput", "-", "Selects the event to search for");
			TamRegister<bool> ActiveLow = base.AddTamRegister<bool>(needsBackingField ? shadow.ActiveLow : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "ActiveLow", "-", "true means trigger on falling edge");
			// SignedMaxDistance carries the SubjectToGearRatio tag. PositionErrorThreshold, also
			// in [L], is registered without any tag.
			TamRegister<float> SignedMaxDistance = base.AddTamRegister<float>(needsBackingField ? shadow.SignedMaxDistance : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "SignedMaxDistance", "[L]", "Specifies the signed distance to move if no event occurs. Will be reversed if already on active digital input ", new RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
			TamRegister<float> DynamicReduction = base.AddTamRegister<float>(needsBackingField ? shadow.DynamicReduction : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "DynamicReduction", "-", "Slow down motion");
			TamRegister<float> PositionErrorThreshold = base.AddTamRegister<float>(needsBackingField ? shadow.PositionErrorThreshold : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "PositionErrorThreshold", "[L]", "The threshold value for the masterError in search mode PositionError");
			// The order of the six AddTamRegister calls matches the order of the getters below.
			// Each name passed here is the key its getter looks up.
			TamRegister<float> CurrentThreshold = base.AddTamRegister<float>(needsBackingField ? shadow.CurrentThreshold : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "CurrentThreshold", "A", "The threshold value for the positionController output (sum of the two branches without feedforward) in search mode Current");
		}
		
		/// <summary>Provides a factory for <see cref="HomingSearchParameter"/>.</summary>
		/// <remarks>Design Guideline: Property names must not be a lexical prefix of children.</remarks>
		/// <returns><see cref="HomingSearchParameter"/>.</returns>
		internal static HomingSearchParameter CreateHomingSearchParameter(global::Melbenex.Tam.Registers.RegisterComposite parent, HomingSearchParameter shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
			// Both conditions must hold for a shadow to be built. A supplied shadow is reused
			// without moving the offset. With needsShadow false and no shadow, the result is an
			// instance that acts as its own shadow.
			if (shadow == null & needsShadow) {
					// The shadow keeps only the Read access bit and sits at the original
					// offset.
					shadow = new HomingSearchParameter(parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
					// The main instance starts right after the shadow. For example, with offset 40
					// and a shadow SingleSize of 24, the shadow begins at 40 and the main instance
					// at 64.
					offset += shadow.SingleSize;
			}
			// The main instance receives the caller's description and full access; only the shadow
			// gets the fixed <Shadow> text and the Read-only mask.
			return new HomingSearchParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>Selects the event to search for</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Selects the event to search for")]
		public TamRegister<DigitalInputSource> EventInput { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			// TryGetNode's bool result is not checked. The as cast below yields null for a missing
			// node or a node of another register type.
			base.TryGetNode("EventInput", out node);
			return node as TamRegister<DigitalInputSource>;
	}}
		
		/// <summary>true means trigger on falling edge</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("true means trigger on falling edge")]
		public TamRegister<bool> ActiveLow { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			// Same name-keyed lookup. The string must stay identical to the name used in the
			// constructor.
			base.TryGetNode("ActiveLow", out node);
			return node as TamRegister<bool>;
	}}
		
		/// <summary>Specifies the signed distance to move if no event occurs. Will be reversed if already on active digital input  [[L]]</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Specifies the signed distance to move if no event occurs. Will be reversed if already on active digital input  [[L]]")]
		public TamRegister<float> SignedMaxDistance { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("SignedMaxDistance", out node);
			return node as TamRegister<float>;
	}}
		
		/// <summary>Slow down motion</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Slow down motion")]
		public TamRegister<float> DynamicReduction { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("DynamicReduction", out node);
			return node as TamRegister<float>;
	}}
		
		/// <summary>The threshold value for the masterError in search mode PositionError [[L]]</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("The threshold value for the masterError in search mode PositionError [[L]]")]
		public TamRegister<float> PositionErrorThreshold { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			// Same lookup as the other getters; a mismatch between this string and the
			// constructor's name gives null.
			base.TryGetNode("PositionErrorThreshold", out node);
			return node as TamRegister<float>;
	}}
		
		/// <summary>The threshold value for the positionController output (sum of the two branches without feedforward) in search mode Current [A]</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("The threshold value for the positionController output (sum of the two branches without feedforward) in search mode Current [A]")]
		public TamRegister<float> CurrentThreshold { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("CurrentThreshold", out node);
			return node as TamRegister<float>;
	}}
		
		public override uint ShadowOffset { get {
			// Read through IRegisterComponent. For an unshadowed instance it returns the
			// instance's own Offset, so IsCommittable, not this value, tells whether a shadow
			// exists.
			global::Melbenex.Tam.Registers.IRegisterComponent registerComponent = this.shadow;
			return registerComponent.Offset;
		}}
		
		/// <summary>
		/// ReferenceEquals compares identity, so the result is false exactly when the constructor
		/// stored this as its own shadow. That happens for the shadow itself and for an instance
		/// built without one.
		/// </summary>
		public override bool IsCommittable { get {
			return !object.ReferenceEquals(this, this.shadow);
		}}
	}
}

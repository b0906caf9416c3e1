/*
 * Models a homing move as a register composite with a signed Distance and a DynamicReduction, both
 * floats, and can pair it with a shadow of the same type. Creation goes through the internal
 * factory. When needsShadow is set and no shadow is supplied, the factory builds a shadow with
 * only the Read access bit at the given offset and places the main instance just past it. The
 * constructor then ties each child register to its counterpart in the shadow. The properties fetch
 * the children back by name.
 */
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	
	
	[
	global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class HomingMoveParameter : global::Melbenex.Tam.Registers.RegisterComposite {
		
		/// <summary>
		/// Holds the shadow instance, or this very object when built without one. IsCommittable
		/// uses this to tell the two cases apart.
		/// </summary>
		private HomingMoveParameter shadow;
		
		/// <remarks>
		/// To enforce using of the static factory method to create this instance.
		/// To avoid different code generation for <see cref="global::Melbenex.Tam.Registers.IShadowSupport"/> classes.
		/// </remarks>
		private HomingMoveParameter(global::Melbenex.Tam.Registers.RegisterComposite parent, HomingMoveParameter shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : 
				base(parent, offset, access, browsableState, name, unit, description, tags) {
			// Children get the composite's access masked with ReadWrite. A shadow built with only
			// the Read bit therefore passes only that bit on to its registers.
			bool needsBackingField = (object)shadow != null;
			this.shadow = needsBackingField ? shadow : this;
			
			// When a shadow exists, shadow.Distance runs the shadow's getter. The shadow must be
			// fully built before this constructor runs, and the factory ensures this by building
			// it first.
			TamRegister<float> Distance = base.AddTamRegister<float>(needsBackingField ? shadow.Distance : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "Distance", "[L]", "Specifies the signed distance to move if no event occurs. Will be reversed if already on active digital input ", new RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
			TamRegister<float> DynamicReduction = base.AddTamRegister<float>(needsBackingField ? shadow.DynamicReduction : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "DynamicReduction", "-", "Slow down motion");
		}
		
		/// <summary>Provides a factory for <see cref="HomingMoveParameter"/>.</summary>
		/// <remarks>Design Guideline: Property names must not be a lexical prefix of children.</remarks>
		/// <returns><see cref="HomingMoveParameter"/>.</returns>
		internal static HomingMoveParameter CreateHomingMoveParameter(global::Melbenex.Tam.Registers.RegisterComposite parent, HomingMoveParameter shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
			// The non-short-circuit & evaluates both sides and gives the same result as &&. If
			// needsShadow is false and shadow is null, the instance is built without a shadow at
			// the unchanged offset.
			if (shadow == null & needsShadow) {
					shadow = new HomingMoveParameter(parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
					offset += shadow.SingleSize;
			}
			return new HomingMoveParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>Specifies the signed distance to move if no event occurs. Will be reversed if already on active digital input  [[L]]</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Specifies the signed distance to move if no event occurs. Will be reversed if already on active digital input  [[L]]")]
		public TamRegister<float> Distance { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			// This name string must match the one given to AddTamRegister in the constructor;
			// otherwise the lookup finds nothing and the getter returns null.
			base.TryGetNode("Distance", out node);
			return node as TamRegister<float>;
	}}
		
		/// <summary>Slow down motion</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Slow down motion")]
		public TamRegister<float> DynamicReduction { get {
			// Same lookup pattern as Distance. A missing node or a node of another type gives null
			// through the as cast.
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("DynamicReduction", out node);
			return node as TamRegister<float>;
	}}
		
		/// <summary>
		/// For example, a shadow at offset 100 gives 100. Without a shadow, this is the instance's
		/// own Offset.
		/// </summary>
		public override uint ShadowOffset { get {
			global::Melbenex.Tam.Registers.IRegisterComponent registerComponent = this.shadow;
			return registerComponent.Offset;
		}}
		
		/// <summary>
		/// False for the shadow itself and for an instance built without one, since both store
		/// this.
		/// </summary>
		public override bool IsCommittable { get {
			return !object.ReferenceEquals(this, this.shadow);
		}}
	}
}

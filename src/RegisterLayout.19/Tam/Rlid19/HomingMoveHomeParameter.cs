/*
 * Builds a register composite holding two float registers, Position and DynamicReduction, and can
 * pair it with a shadow instance of the same type. The internal factory is the only way to create
 * one, because the constructor is private. When a shadow is requested and none is supplied, the
 * factory builds the shadow first at the given offset and then builds the main instance directly
 * after it, handing the shadow in. The constructor links each child register to the shadow's child
 * of the same name. The getters find children again by those names.
 */
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	
	
	[
	global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class HomingMoveHomeParameter : global::Melbenex.Tam.Registers.RegisterComposite {
		
		/// <summary>
		/// Holds the paired shadow, or this object itself when there is none, so it is never null
		/// after construction. ShadowOffset and IsCommittable both read it.
		/// </summary>
		private HomingMoveHomeParameter shadow;
		
		/// <remarks>
		/// To enforce using of the static factory method to create this instance.
		/// To avoid different code generation for <see cref="global::Melbenex.Tam.Registers.IShadowSupport"/> classes.
		/// </remarks>
		private HomingMoveHomeParameter(global::Melbenex.Tam.Registers.RegisterComposite parent, HomingMoveHomeParameter shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : 
				base(parent, offset, access, browsableState, name, unit, description, tags) {
			// A non-null shadow gives each child register the shadow's same-named register and a
			// true flag. The shadow itself is built with null, so its own children get null and
			// false.
			bool needsBackingField = (object)shadow != null;
			this.shadow = needsBackingField ? shadow : this;
			
			TamRegister<float> Position = base.AddTamRegister<float>(needsBackingField ? shadow.Position : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "Position", "[L]", "Specifies the absolute position to move at the end of homing", new RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
			TamRegister<float> DynamicReduction = base.AddTamRegister<float>(needsBackingField ? shadow.DynamicReduction : null, needsBackingField, access & RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "DynamicReduction", "-", "Slow down motion");
		}
		
		/// <summary>Provides a factory for <see cref="HomingMoveHomeParameter"/>.</summary>
		/// <remarks>Design Guideline: Property names must not be a lexical prefix of children.</remarks>
		/// <returns><see cref="HomingMoveHomeParameter"/>.</returns>
		internal static HomingMoveHomeParameter CreateHomingMoveHomeParameter(global::Melbenex.Tam.Registers.RegisterComposite parent, HomingMoveHomeParameter shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
			// Worked example: with offset 100 and a shadow SingleSize of 8, the shadow sits at 100
			// and the main instance at 108. A shadow passed in is reused as it is, and the offset
			// is not moved.
			if (shadow == null & needsShadow) {
					shadow = new HomingMoveHomeParameter(parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
					offset += shadow.SingleSize;
			}
			return new HomingMoveHomeParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>Specifies the absolute position to move at the end of homing [[L]]</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Specifies the absolute position to move at the end of homing [[L]]")]
		public TamRegister<float> Position { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			// The bool result is ignored. A missing node, or one of another type, makes the cast
			// below return null.
			base.TryGetNode("Position", out node);
			return node as TamRegister<float>;
	}}
		
		/// <summary>Slow down motion</summary>
		[global::System.ComponentModel.Browsable(false), System.ComponentModel.Description("Slow down motion")]
		public TamRegister<float> DynamicReduction { get {
			global::Melbenex.Tam.Registers.IRegisterComponent node;
			base.TryGetNode("DynamicReduction", out node);
			return node as TamRegister<float>;
	}}
		
		public override uint ShadowOffset { get {
			// With no shadow, this is the instance's own Offset.
			global::Melbenex.Tam.Registers.IRegisterComponent registerComponent = this.shadow;
			return registerComponent.Offset;
		}}
		
		/// <summary>
		/// True only for a main instance that has a separate shadow. The shadow itself and an
		/// unshadowed instance both store this, so they return false.
		/// </summary>
		public override bool IsCommittable { get {
			return !object.ReferenceEquals(this, this.shadow);
		}}
	}
}

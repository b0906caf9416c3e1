namespace Melbenex.Tam.Rlid17 {

	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	/// <summary>
	/// Register Composite
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class RCTtPositionTranslation : RegisterComposite {

		private RCTtPositionTranslation shadow;

		private RCTtPositionTranslation(RegisterComposite parent, RCTtPositionTranslation shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;

			AddTamRegister(hasShadow ? shadow.F40Translation : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "F40Translation", "-", "Position double translation usage");
			var item = Melbenex.Tam.Rlid17.ModuloTranslation.CreateModuloTranslation(this, hasShadow ? shadow.ModuloTranslation : null, hasShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ModuloTranslation", "-", "Modulo translation usage");
			AddComponent(item);
		}

		internal static RCTtPositionTranslation CreateRCTtPositionTranslation(RegisterComposite parent, RCTtPositionTranslation shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new RCTtPositionTranslation(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new RCTtPositionTranslation(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Position double translation usage
		/// </summary>
		[Browsable(false)]
		[Description("Position double translation usage")]
		public TamRegister<Double> F40Translation => this[0] as TamRegister<Double>;

		/// <summary>
		/// Modulo translation usage
		/// </summary>
		[Browsable(false)]
		[Description("Modulo translation usage")]
		public ModuloTranslation ModuloTranslation => this[1] as ModuloTranslation;

		/// <summary>
		/// Gets the shadow offset.
		/// </summary>
		/// <value>
		/// The shadow offset.
		/// </value>
		public override uint ShadowOffset => shadow.Offset;

		/// <summary>
		/// Gets a value indicating whether this register composite can be committed.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance has a shadow register; otherwise, <c>false</c>.
		/// </value>
		public override bool IsCommittable => this != shadow;
	}
}

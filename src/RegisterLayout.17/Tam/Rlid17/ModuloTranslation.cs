namespace Melbenex.Tam.Rlid17 {

	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	/// <summary>
	/// Register Composite
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class ModuloTranslation : RegisterComposite {

		private ModuloTranslation shadow;

		private ModuloTranslation(RegisterComposite parent, ModuloTranslation shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;

			AddTamReadonlyRegister(hasShadow ? shadow.Counts : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Counts", "inc", "Position translation increments 31bit");
			AddTamReadonlyRegister(hasShadow ? shadow.Ident : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Ident", "-", "identifies if type of the translation data");
		}

		internal static ModuloTranslation CreateModuloTranslation(RegisterComposite parent, ModuloTranslation shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new ModuloTranslation(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new ModuloTranslation(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Position translation increments 31bit
		/// </summary>
		[Browsable(false)]
		[Description("Position translation increments 31bit [inc]")]
		public TamReadonlyRegister<Int32> Counts { get {
			return this[0] as TamReadonlyRegister<Int32>;
		}}

		/// <summary>
		/// identifies if type of the translation data
		/// </summary>
		[Browsable(false)]
		[Description("identifies if type of the translation data")]
		public TamReadonlyRegister<Int32> Ident { get {
			return this[1] as TamReadonlyRegister<Int32>;
		}}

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

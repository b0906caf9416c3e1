namespace Melbenex.Tam.Rlid17 {

	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	/// <summary>
	/// Represents a register array.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class AxisArray : RegisterComposite {

		private AxisArray shadow;

		private AxisArray(RegisterComposite parent, AxisArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
			
			for (var i = 0; i < length; i++) {
				var item = Melbenex.Tam.Rlid17.Axis.CreateAxis(this, hasShadow ? shadow[i] : null, hasShadow, ComponentOffset, access, browsableState, name + "[" + i + "]", unit, description);
				AddComponent(item);
			}
		}

		internal static AxisArray CreateAxisArray(RegisterComposite parent, AxisArray shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new AxisArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new AxisArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Gets the number of elements in the register array.
		/// </summary>
		/// <value>The length.</value>
		[Category("Register")]
		[Description("The number of elements in the register array")]
		public Int32 Length => Count;

		/// <summary>
		/// Gets a value indicating whether this instance is in turn an array.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is array; otherwise, <c>false</c>.
		/// </value>
		public override Boolean IsArray => true;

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

		/// <summary>
		/// Gets the <see cref="Melbenex.Tam.Rlid17.Axis"/> with the specified index.
		/// </summary>
		public Axis this[int index] {
			get {
				return base[index] as Axis;
			}
		}

		/// <summary>
		/// Gets the default image.
		/// </summary>
		/// <value>The predefined image.</value>
		[Browsable(false)]
		public override TamNodeImage PredefinedImage => TamNodeImage.RegisterComponentArray;
	}
}

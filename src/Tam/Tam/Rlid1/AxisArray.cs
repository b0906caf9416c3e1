using System;
using System.CodeDom.Compiler;

using Melbenex.Tam;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid1 {
	/// <summary>Contains all singular description of the axis or channel.</summary>
	[GeneratedCode( "RegistersToCsharp.xsl", "37655" )]
	sealed partial class AxisArray : RegisterComposite {

		AxisArray shadow;

		AxisArray(RegisterComposite parent, AxisArray shadow, UInt32 offset, UInt32 length, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
			for(int i = 0; i < length; i++) {
				var composite =  (Axis) Axis.CreateAxis(this, hasShadow ? shadow[i] : null, hasShadow, ComponentOffset, access, browsableState, name + "[" + i.ToString() + "]", unit, description);
				this.AddComponent(composite);
			}
		}

		internal static AxisArray CreateAxisArray(RegisterComposite parent, AxisArray shadow, bool needsShadow, UInt32 offset, UInt32 length, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags){
			if (shadow == null & needsShadow){
				shadow = new AxisArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new AxisArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The number of elements in the register array</summary>
		[System.ComponentModel.Category( "Register" )]
		[System.ComponentModel.Description( "The number of elements in the register array" )]
		public new Int32 Length { get { return base.Count; } }
		///<inheritdoc/>
		public override bool IsArray { get { return true; } }
		///<inheritdoc/>
		public override UInt32 ShadowOffset { get { return shadow.Offset; } }
		///<inheritdoc/>
		public override bool IsCommittable { get { return this != shadow; } }
		
		/// <summary>Gets the specified component.</summary>
		/// <param name="index">Zero-based index of the element to return.</param>
		/// <returns>the element at the given index.</returns>
		public new Axis this[Int32 index] { get { return base[index] as Axis; } }

		/// <summary>Gets a hint for user interfaces how to display the register value.</summary>
		[System.ComponentModel.Browsable( false )]
		public override TamNodeImage PredefinedImage { get { return TamNodeImage.RegisterComponentArray; } }
	}
}

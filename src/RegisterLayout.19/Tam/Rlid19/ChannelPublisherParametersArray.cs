using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19
{
	/// <summary>
	/// Register composite node.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public sealed class ChannelPublisherParametersArray : RegisterComposite

	{
		private ChannelPublisherParametersArray shadow;

		// constructor for the root node of the register array
		private ChannelPublisherParametersArray(RegisterComposite parent, ChannelPublisherParametersArray shadow, uint offset, int length, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;

			for (var i = 0; i < length; i++) {
				var element = ChannelPublisherParameters
					.CreateChannelPublisherParameters(this, hasShadow ? shadow[i] : null, hasShadow, ComponentOffset, access, browsableState, name + "[" + i.ToString() + "]", unit, description);
				AddComponent(element);
			}
		}

		internal static ChannelPublisherParametersArray CreateChannelPublisherParametersArray(RegisterComposite parent, ChannelPublisherParametersArray shadow, bool needsShadow, uint offset, int length, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow) {
				shadow = new ChannelPublisherParametersArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new ChannelPublisherParametersArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}

		/// <summary>Gets the number of elements of this register array.</summary>
		[Category("Register")]
		[Description("The number of elements in the register array")]
		public int Length => Count;

		/// <summary>Gets a value indicating whether the <see cref="RegisterComponent"/> is an array.</summary>
		public override bool IsArray => true;

		/// <summary>Gets the offset of the corresponding shadow register.</summary>
		public override uint ShadowOffset => shadow.Offset;

		/// <summary>Marks if a register can be committed.</summary>
		public override bool IsCommittable => this != shadow;

		/// <summary>Gets the register at the specified index.</summary>
		/// <param name="index">The zero based index.</param>
		public ChannelPublisherParameters this[int index] => base[index] as ChannelPublisherParameters;

		#region ComponentDesigner
		/// <summary>Gets the predefined image that should be used to represent the element in the node tree.</summary>
		[Browsable(false)]
		public override TamNodeImage PredefinedImage => TamNodeImage.RegisterComponentArray;
		#endregion
	}
}

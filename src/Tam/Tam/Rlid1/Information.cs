using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid1 {

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	internal sealed class Information :RegisterComposite {

		private Information shadow;

		private Information(
			RegisterComposite parent,
			Information shadow,
			uint offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags
		) : base (
			parent,
			offset,
			access,
			browsableState,
			name,
			unit,
			description,
			tags
		) {
			var isShadow = shadow != null;
			this.shadow = isShadow ? shadow : this;
			var axisName = AddTamArray<int>(
				isShadow ? shadow.AxisName : null,
				isShadow,
				4,
				access & RegisterAccess.ReadWrite,
				EditorBrowsableState.Always,
				"AxisName",
				"-",
				"The name of this axis"
			);
			if (axisName != null) {
				axisName.Converter = new Utf8StringRegisterValueConverter(axisName);
			};
		} // Ctor

		internal static Information CreateInformation(
			RegisterComposite parent,
			Information shadow,
			bool needsShadow,
			uint offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags
		) {
			if (shadow == null & needsShadow) {
				shadow = new Information(
					parent,
					null,
					offset,
					access & RegisterAccess.Read,
					browsableState,
					name,
					unit,
					"<Shadow>",
					tags
				);
				offset += shadow.SingleSize;
			}
			return new Information(
				parent,
				shadow,
				offset,
				access,
				browsableState,
				name,
				unit,
				description,
				tags
			);
		} // Create Information Minion

		[Browsable(false), Description("The name of this axis")]
		public TamArray<int> AxisName {
			get {
				IRegisterComponent result;
				TryGetNode("AxisName", out result);
				return result as TamArray<int>;
			}
		} // AxisName

		public override uint ShadowOffset { get {
			IRegisterComponent result = shadow;
			return result.Offset;
		} } // ShadowOffset

		public override bool IsCommittable {
			get { return this != shadow; }
		} // Commitable
	} // Information
} // Melbenex.Tam.Rlid1

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid1 {

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	internal sealed class TorqueLimitCommands :RegisterComposite {

		private TorqueLimitCommands shadow;

		private TorqueLimitCommands(
			RegisterComposite parent,
			TorqueLimitCommands shadow,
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
			AddTamRegister<bool>(
				isShadow ? shadow.MoveTorqueLimited : null,
				isShadow,
				access & RegisterAccess.ReadWrite,
				EditorBrowsableState.Always,
				"MoveTorqueLimited",
				"-",
				"This command enables/disables torque limitation during moves"
			);
		} // Ctor

		internal static TorqueLimitCommands CreateTorqueLimitCommands(
			RegisterComposite parent,
			TorqueLimitCommands shadow,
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
				shadow = new TorqueLimitCommands(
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
			return new TorqueLimitCommands(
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
		} // Create TorqueLimitCommands Minion

		[Browsable(false), Description("This command enables/disables torque limitation during moves")]
		public TamRegister<bool> MoveTorqueLimited {
			get {
				IRegisterComponent result;
				TryGetNode("MoveTorqueLimited", out result);
				return result as TamRegister<bool>;
			}
		} // MoveTorqueLimited

		public override uint ShadowOffset { get {
			IRegisterComponent result = shadow;
			return result.Offset;
		} } // ShadowOffset

		public override bool IsCommittable {
			get { return this != shadow; }
		} // Commitable
	} // TorqueLimitCommands
} // Melbenex.Tam.Rlid1

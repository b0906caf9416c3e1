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
	public sealed class PositionErrorAnalysisOutput : RegisterComposite

	{
		private PositionErrorAnalysisOutput shadow;

		private PositionErrorAnalysisOutput(RegisterComposite parent, PositionErrorAnalysisOutput shadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;


			{
				var component =
					AddTamReadonlyRegister<Boolean>(hasShadow ? shadow.Done : null, hasShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always,
					"Done", "", "The analysis output is valid");
			}

			{
				var component =
					AddTamReadonlyRegister<Single>(hasShadow ? shadow.Result : null, hasShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always,
					"Result", "[L] or s", "The settling value");
			}

		}

		internal static PositionErrorAnalysisOutput CreatePositionErrorAnalysisOutput(RegisterComposite parent, PositionErrorAnalysisOutput shadow, bool needsShadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow) {
				shadow = new PositionErrorAnalysisOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PositionErrorAnalysisOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The analysis output is valid []</summary>
		[Browsable(false)]
		[Description("The analysis output is valid []")]
		public ITamReadonlyRegister<Boolean> Done {
			
			get {
				IRegisterComponent value;
				this.TryGetNode("Done", out value);
				return value as ITamReadonlyRegister<Boolean>;
			}
		}

		/// <summary>The settling value [[L] or s]</summary>
		[Browsable(false)]
		[Description("The settling value [[L] or s]")]
		public ITamReadonlyRegister<Single> Result {
			
			get {
				IRegisterComponent value;
				this.TryGetNode("Result", out value);
				return value as ITamReadonlyRegister<Single>;
			}
		}

		#region ComponentDesigner
		/// <summary>Marks if a register can be committed.</summary>
		public override bool IsCommittable => this != shadow;

		/// <summary>Gets the offset of the corresponding shadow register.</summary>
		public override uint ShadowOffset => shadow.Offset;
		#endregion
	}
}

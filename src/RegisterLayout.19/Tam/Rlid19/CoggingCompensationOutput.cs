using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "41676")]
	public sealed class CoggingCompensationOutput : RegisterComposite {

		#region Constructors

		private readonly CoggingCompensationOutput shadow;

		private CoggingCompensationOutput(
			RegisterComposite parent,
			CoggingCompensationOutput shadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var needsShadowing = shadow != null;
			this.shadow = needsShadowing ? shadow : this;

			this.AddTamReadonlyRegister(needsShadowing ? shadow.Output : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Output", "A", "The cogging compensation value, added to the desiredCurrentQ");
			this.AddTamReadonlyRegister(needsShadowing ? shadow.Dim1Index : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Dim1Index", "1", "The limited input value divided by the distance (dimension 1).");
		}

		internal static CoggingCompensationOutput CreateCoggingCompensationOutput(RegisterComposite parent, CoggingCompensationOutput shadow, bool needsShadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new CoggingCompensationOutput(parent, null!, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new CoggingCompensationOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		#endregion Constructors

		#region IDescriptors

		/// <summary>
		/// The cogging compensation value, added to the desiredCurrentQ [A]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The cogging compensation value, added to the desiredCurrentQ [A]")]
		public ITamReadonlyRegister<float>? Output => this.TryGetNode("Output", out IRegisterComponent? r) ? r as ITamReadonlyRegister<float> : null;

		/// <summary>
		/// The limited input value divided by the distance (dimension 1) [1]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The limited input value divided by the distance (dimension 1) [1]")]
		public ITamReadonlyRegister<float>? Dim1Index => this.TryGetNode("Dim1Index", out IRegisterComponent? r) ? r as ITamReadonlyRegister<float> : null;
		#endregion IDescriptors

		public override uint ShadowOffset {
			get {
				IRegisterComponent shadow = this.shadow;
				return shadow.Offset;
			}
		}
		public override bool IsCommittable => !ReferenceEquals(this, this.shadow);
	}
}

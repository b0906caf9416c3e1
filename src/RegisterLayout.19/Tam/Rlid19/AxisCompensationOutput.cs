using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "41676")]
	public sealed class AxisCompensationOutput : RegisterComposite {

		#region Constructors

		private readonly AxisCompensationOutput shadow;

		private AxisCompensationOutput(
			RegisterComposite parent,
			AxisCompensationOutput shadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			this.IsRecord = true;

			var needsShadowing = shadow != null;
			this.shadow = needsShadowing ? shadow : this;

			this.AddTamReadonlyRegister(needsShadowing ? shadow.Output : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Output", "[L]", "The axis compensation value, added to the encoder position, if activated");
			this.AddTamReadonlyRegister(needsShadowing ? shadow.Dim1Index : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Dim1Index", "1", "The limited input value divided by the distance (dimension 1).");
			this.AddTamReadonlyRegister(needsShadowing ? shadow.Dim2Index : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Dim2Index", "1", "The limited input value divided by the distance (dimension 2).");
			this.AddTamReadonlyRegister(needsShadowing ? shadow.Dim3Index : null!, needsShadowing, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Dim3Index", "1", "The limited input value divided by the distance (dimension 3).");
		}

		internal static AxisCompensationOutput CreateAxisCompensationOutput(RegisterComposite parent, AxisCompensationOutput shadow, bool needsShadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new AxisCompensationOutput(parent, null!, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new AxisCompensationOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		#endregion Constructors

		#region IDescriptors

		/// <summary>
		/// The axis compensation value, added to the encoder position, if activated [[L]]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The axis compensation value, added to the encoder position, if activated [[L]]")]
		public ITamReadonlyRegister<float>? Output => this.TryGetNode("Output", out IRegisterComponent? r) ? r as ITamReadonlyRegister<float> : null;

		/// <summary>
		/// The limited input value divided by the distance (dimension 1) [1]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The limited input value divided by the distance (dimension 1) [1]")]
		public ITamReadonlyRegister<float>? Dim1Index => this.TryGetNode("Dim1Index", out IRegisterComponent? r) ? r as ITamReadonlyRegister<float> : null;

		/// <summary>
		/// The limited input value divided by the distance (dimension 2) [1]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The limited input value divided by the distance (dimension 2) [1]")]
		public ITamReadonlyRegister<float>? Dim2Index => this.TryGetNode("Dim2Index", out IRegisterComponent? r) ? r as ITamReadonlyRegister<float> : null;

		/// <summary>
		/// The limited input value divided by the distance (dimension 3) [1]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The limited input value divided by the distance (dimension 3) [1]")]
		public ITamReadonlyRegister<float>? Dim3Index => this.TryGetNode("Dim3Index", out IRegisterComponent? r) ? r as ITamReadonlyRegister<float> : null;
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

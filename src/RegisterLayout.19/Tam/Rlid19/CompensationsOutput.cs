using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "41676")]
	public sealed class CompensationsOutput : RegisterComposite {

		#region Constructors

		private readonly CompensationsOutput shadow;

		private CompensationsOutput(
			RegisterComposite parent,
			CompensationsOutput shadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var needsShadowing = shadow != null;
			this.shadow = needsShadowing ? shadow : this;

			var component0 = AxisCompensationOutput.CreateAxisCompensationOutput(this, needsShadowing ? shadow.Axis : null!, needsShadowing, base.ComponentOffset, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Axis", "-", "The result of the axis compensation");
			base.AddComponent(component0);
			var component1 = CoggingCompensationOutput.CreateCoggingCompensationOutput(this, needsShadowing ? shadow.Cogging : null!, needsShadowing, base.ComponentOffset, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Cogging", "-", "The result of the cogging compensation");
			base.AddComponent(component1);
		}

		internal static CompensationsOutput CreateCompensationsOutput(RegisterComposite parent, CompensationsOutput shadow, bool needsShadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new CompensationsOutput(parent, null!, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new CompensationsOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		#endregion Constructors

		#region IDescriptors

		/// <summary>
		/// The result of the axis compensation [-]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The result of the axis compensation")]
		public AxisCompensationOutput? Axis => this.TryGetNode("Axis", out IRegisterComponent? r) ? r as AxisCompensationOutput : null;

		/// <summary>
		/// The result of the cogging compensation [-]
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The result of the cogging compensation")]
		public CoggingCompensationOutput? Cogging => this.TryGetNode("Cogging", out IRegisterComponent? r) ? r as CoggingCompensationOutput : null;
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

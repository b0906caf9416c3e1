namespace Melbenex.Tam.Rlid4 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	using Melbenex.Tama.Registers;

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class RCTtPositionTranslation : RegisterComposite
	{
		private RCTtPositionTranslation shadow;
		private RCTtPositionTranslation(RegisterComposite parent, RCTtPositionTranslation shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) :
			base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var tamRegister = this.AddTamRegister<Float40>(needsShadow ? shadow.F40Translation : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "F40Translation", "-", "Position/angle float40 translation usage");
			RCTtModuloTranslation component = RCTtModuloTranslation.CreateRCTtModuloTranslation(this, needsShadow ? shadow.ModuloTranslation : null, needsShadow, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ModuloTranslation", "-", "Modulo translation usage");
			this.AddComponent(component);
		}
		internal static RCTtPositionTranslation CreateRCTtPositionTranslation(RegisterComposite parent, RCTtPositionTranslation shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new RCTtPositionTranslation(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new RCTtPositionTranslation(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		[Browsable(false)]
		[Description("Position/angle float40 translation usage")]
		public TamRegister<Float40> F40Translation
		{
			get { return this[0] as TamRegister<Float40>; }
		}
		[Browsable(false)]
		[Description("Modulo translation usage")]
		public RCTtModuloTranslation ModuloTranslation
		{
			get { return this[1] as RCTtModuloTranslation; }
		}
		public override uint ShadowOffset
		{
			get
			{
				IRegisterComponent result = this.shadow;
				return result.Offset;
			}
		}
		public override bool IsCommittable
		{
			get { return this != this.shadow; }
		}
	}
}

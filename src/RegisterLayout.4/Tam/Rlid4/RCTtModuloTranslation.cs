namespace Melbenex.Tam.Rlid4 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	using Melbenex.Tama.Registers;

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class RCTtModuloTranslation : RegisterComposite
	{
		private RCTtModuloTranslation shadow;
		private RCTtModuloTranslation(RegisterComposite parent, RCTtModuloTranslation shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) :
			base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var tamReadonlyRegister = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.Counts : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Counts", "inc", "position/angle translation increments 31bit");
			var tamReadonlyRegister_2 = this.AddTamReadonlyRegister<int>(needsShadow ? shadow.Ident : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Ident", "-", "identifies if type of the translation data");
		}
		internal static RCTtModuloTranslation CreateRCTtModuloTranslation(RegisterComposite parent, RCTtModuloTranslation shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new RCTtModuloTranslation(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new RCTtModuloTranslation(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		[Browsable(false)]
		[Description("position/angle translation increments 31bit [inc]")]
		public TamReadonlyRegister<int> Counts
		{
			get { return this[0] as TamReadonlyRegister<int>; }
		}
		[Browsable(false)]
		[Description("identifies if type of the translation data")]
		public TamReadonlyRegister<int> Ident
		{
			get { return this[1] as TamReadonlyRegister<int>; }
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

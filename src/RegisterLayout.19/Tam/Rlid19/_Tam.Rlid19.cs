namespace Melbenex.Tam.Rlid19
{
	using System;
	using System.CodeDom.Compiler;
	using Melbenex.Tam.Registers;
	using System.ComponentModel;

	/// <summary>
	/// Modulo translation
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class ModuloTranslation
		: RegisterComposite
	{
		private ModuloTranslation shadow;
		
		private ModuloTranslation(RegisterComposite parent, ModuloTranslation shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;

			this.AddTamReadonlyRegister(needsShadow ? shadow.Counts : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Counts", "inc", "Position translation increments 31bit");

			this.AddTamReadonlyRegister(needsShadow ? shadow.Ident : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Ident", "-", "Identifies if type of the translation data");

		}
		
		internal static ModuloTranslation CreateModuloTranslation(RegisterComposite parent, ModuloTranslation shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new ModuloTranslation(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new ModuloTranslation(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		/// <summary>Position translation increments 31bit [inc]</summary>
		[Browsable(false)]
		[Description("Position translation increments 31bit [inc]")]
		public Melbenex.Tam.Registers.TamReadonlyRegister<System.Int32> Counts { get { IRegisterComponent c; TryGetNode("Counts", out c); return c as Melbenex.Tam.Registers.TamReadonlyRegister<System.Int32>;} }
		/// <summary>Identifies if type of the translation data</summary>
		[Browsable(false)]
		[Description("Identifies if type of the translation data")]
		public Melbenex.Tam.Registers.TamReadonlyRegister<System.Int32> Ident { get { IRegisterComponent c; TryGetNode("Ident", out c); return c as Melbenex.Tam.Registers.TamReadonlyRegister<System.Int32>;} }
		public override uint ShadowOffset { get { var s = this.shadow as IRegisterComponent; return s.Offset; } }
		public override bool IsCommittable { get { return this != this.shadow; } }
	}
	
	/// <summary>
	/// RCT translation
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class RCTtPositionTranslation
		: RegisterComposite
	{
		private RCTtPositionTranslation shadow;
		
		private RCTtPositionTranslation(RegisterComposite parent, RCTtPositionTranslation shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;

			this.AddTamRegister(needsShadow ? shadow.F40Translation : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "F40Translation", "-", "Position double translation usage");

			var regModuloTranslation = Melbenex.Tam.Rlid19.ModuloTranslation.CreateModuloTranslation(this, needsShadow ? shadow.ModuloTranslation : null, needsShadow, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ModuloTranslation", "-", "Modulo translation usage");
			this.AddComponent(regModuloTranslation);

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
		/// <summary>Position double translation usage [-]</summary>
		[Browsable(false)]
		[Description("Position double translation usage")]
		public Melbenex.Tam.Registers.TamRegister<System.Double> F40Translation { get { IRegisterComponent c; TryGetNode("F40Translation", out c); return c as Melbenex.Tam.Registers.TamRegister<System.Double>;} }
		/// <summary>Modulo translation usage [-]</summary>
		[Browsable(false)]
		[Description("Modulo translation usage")]
		public ModuloTranslation ModuloTranslation { get { IRegisterComponent c; TryGetNode("ModuloTranslation", out c); return c as ModuloTranslation;} }
		public override uint ShadowOffset { get { var s = this.shadow as IRegisterComponent; return s.Offset; } }
		public override bool IsCommittable { get { return this != this.shadow; } }
	}
}

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Tam;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;


namespace Melbenex.Tam.Rlid17 {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
	public sealed class GeneralCommands : RegisterComposite {

		private GeneralCommands shadow;

		private GeneralCommands(RegisterComposite parent, GeneralCommands shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			Boolean needsShadow = !(shadow == null);
			this.shadow = (needsShadow) ? shadow : this;
			var registerCommitParameter = AddTamRegister<bool>((needsShadow) ? shadow.CommitParameter : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "CommitParameter", "-", "Commit prepared parameters and calc internal parameters (commitGroup=General)", new RegisterTagAttribute("CommitSwitch", "General"));
			var registerExternalError = AddTamRegister<bool>((needsShadow) ? shadow.ExternalError : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "ExternalError", "-", "input for external error", new RegisterTagAttribute("InternalTags.ExternalError", null));
			var registerLedLink1 = AddTamRegister<LedColor>((needsShadow) ? shadow.LedLink1 : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "LedLink1", "-", "Control for LED Link1, Green=1, Red=2 ");
			var registerLedLink2 = AddTamRegister<LedColor>((needsShadow) ? shadow.LedLink2 : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "LedLink2", "-", "Control for LED Link2, Green=1, Red=2 ");
			var instanceLocalbus = LocalbusAccess.CreateLocalbusAccess(this, (needsShadow) ? shadow.Localbus : null, needsShadow, this.ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "Localbus", "-", "Command localbus settings here, followed by commit");
			AddComponent(instanceLocalbus);
			var registerLocalbusCommit = AddTamRegister<bool>((needsShadow) ? shadow.LocalbusCommit : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "LocalbusCommit", "-", "Commit localbus");
			var registerPad = AddTamRegister<Int32>((needsShadow) ? shadow.Pad : null, needsShadow, access & (RegisterAccess.None), EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct divisable by 8");
			var instanceInternals = GeneralInternalCommands.CreateGeneralInternalCommands(this, (needsShadow) ? shadow.Internals : null, needsShadow, this.ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "Internals", "-", "General internal commands");
			AddComponent(instanceInternals);
		}
		internal static GeneralCommands CreateGeneralCommands(RegisterComposite parent, GeneralCommands shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new GeneralCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Browsable(false)]
		[Description(@"Commit prepared parameters and calc internal parameters (commitGroup=General)")]
		public TamRegister<bool> CommitParameter => this[0] as TamRegister<bool>;
		[Browsable(false)]
		[Description(@"input for external error")]
		public TamRegister<bool> ExternalError => this[1] as TamRegister<bool>;
		[Browsable(false)]
		[Description(@"Control for LED Link1, Green=1, Red=2 ")]
		public TamRegister<LedColor> LedLink1 => this[2] as TamRegister<LedColor>;
		[Browsable(false)]
		[Description(@"Control for LED Link2, Green=1, Red=2 ")]
		public TamRegister<LedColor> LedLink2 => this[3] as TamRegister<LedColor>;
		[Browsable(false)]
		[Description(@"Command localbus settings here, followed by commit")]
		public LocalbusAccess Localbus => this[4] as LocalbusAccess;
		[Browsable(false)]
		[Description(@"Commit localbus")]
		public TamRegister<bool> LocalbusCommit => this[5] as TamRegister<bool>;
		private TamRegister<Int32> Pad => this[6] as TamRegister<Int32>;
		[Browsable(false)]
		[Description(@"General internal commands")]
		public GeneralInternalCommands Internals => this[7] as GeneralInternalCommands;
		public override UInt32 ShadowOffset {
			get {
				var rc = this.shadow as IRegisterComponent;
				return rc.Offset;
			}
		}
		public override Boolean IsCommittable => !(this == this.shadow);
	} // class GeneralCommands

} // namespace Melbenex.Tam.Rlid17

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melbenex.Tam;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;


namespace Melbenex.Tam.Rlid17 {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
	public sealed class General : RegisterComposite {

		private General shadow;

		private General(RegisterComposite parent, General shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			Boolean needsShadow = !(shadow == null);
			this.shadow = (needsShadow) ? shadow : this;
			var registerInvalidAddress = AddTamRegister<double>((needsShadow) ? shadow.InvalidAddress : null, needsShadow, access & (RegisterAccess.None), EditorBrowsableState.Always, "InvalidAddress", "1", "This register entry is reserved for invalid operations");
			var instanceSubscriptions = Subscriptions.CreateSubscriptions(this, (needsShadow) ? shadow.Subscriptions : null, needsShadow, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Subscriptions", "-", "Subscription parameters for the drive");
			AddComponent(instanceSubscriptions);
			var instanceParameters = GeneralParameters.CreateGeneralParameters(this, (needsShadow) ? shadow.Parameters : null, true, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Parameters", "-", "General parameters for drive", new RegisterTagAttribute("commitGroup", "General"));
			AddComponent(instanceParameters);
			var instanceCommands = GeneralCommands.CreateGeneralCommands(this, (needsShadow) ? shadow.Commands : null, needsShadow, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Commands", "-", "General commands for the drive");
			AddComponent(instanceCommands);
			var instanceSignals = GeneralSignals.CreateGeneralSignals(this, (needsShadow) ? shadow.Signals : null, needsShadow, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Signals", "-", "General signals in the drive");
			AddComponent(instanceSignals);
		}
		internal static General CreateGeneral(RegisterComposite parent, General shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new General(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new General(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		private TamRegister<double> InvalidAddress => this[0] as TamRegister<double>;
		[Browsable(false)]
		[Description(@"Subscription parameters for the drive")]
		public Subscriptions Subscriptions => this[1] as Subscriptions;
		[Browsable(false)]
		[Description(@"General parameters for drive")]
		public GeneralParameters Parameters => this[2] as GeneralParameters;
		[Browsable(false)]
		[Description(@"General commands for the drive")]
		public GeneralCommands Commands => this[3] as GeneralCommands;
		[Browsable(false)]
		[Description(@"General signals in the drive")]
		public GeneralSignals Signals => this[4] as GeneralSignals;
		public override UInt32 ShadowOffset {
			get {
				var rc = this.shadow as IRegisterComponent;
				return rc.Offset;
			}
		}
		public override Boolean IsCommittable => !(this == this.shadow);
	} // class General

} // namespace Melbenex.Tam.Rlid17

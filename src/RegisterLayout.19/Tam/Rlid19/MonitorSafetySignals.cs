namespace Melbenex.Tam.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using Melbenex.Tam.Registers;

	/// <summary>
	/// MONITOR_SAFETY_SIGNALS
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public sealed class MonitorSafetySignals : RegisterComposite {

		private MonitorSafetySignals shadow;

		private MonitorSafetySignals(RegisterComposite parent, MonitorSafetySignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			this.IsRecord = true;

			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;

			ITamReadonlyRegister<int> register;

			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.Pad1 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad1", "", "internal", new RegisterTagAttribute[] { });
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.Pad2 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad2", "", "internal", new RegisterTagAttribute[] { });
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.FromMonHeader : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonHeader", "", "header", new RegisterTagAttribute[] { });
			if (register != null) { register.Converter = new HexRegisterValueConverter(register); }
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.FromMonAsy : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonAsy", "", "read asy data", new RegisterTagAttribute[] { });
			if (register != null) { register.Converter = new HexRegisterValueConverter(register); }
			this.AddTamReadonlyRegister<System.Single>(hasShadow ? shadow.FromMonPub0 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub0", "", "Cyclic publisher0 data", new RegisterTagAttribute[] { });
			this.AddTamReadonlyRegister<System.Single>(hasShadow ? shadow.FromMonPub1 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub1", "", "Cyclic publisher1 data", new RegisterTagAttribute[] { });
			this.AddTamReadonlyRegister<System.Single>(hasShadow ? shadow.FromMonPub2 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub2", "", "Cyclic publisher2 data", new RegisterTagAttribute[] { });
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.FromMonPub3 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub3", "", "Cyclic publisher3 data", new RegisterTagAttribute[] { });
			if (register != null) { register.Converter = new HexRegisterValueConverter(register); }
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.FromMonPub4 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub4", "", "Cyclic publisher4 data", new RegisterTagAttribute[] { });
			if (register != null) { register.Converter = new HexRegisterValueConverter(register); }
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.FromMonPub5 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub5", "", "Cyclic publisher5 data", new RegisterTagAttribute[] { });
			if (register != null) { register.Converter = new HexRegisterValueConverter(register); }
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.ToMonHeader : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonHeader", "", "header", new RegisterTagAttribute[] { });
			if (register != null) { register.Converter = new HexRegisterValueConverter(register); }
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.ToMonAsy : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonAsy", "", "write asy data", new RegisterTagAttribute[] { });
			if (register != null) { register.Converter = new HexRegisterValueConverter(register); }
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.ToMonSub0 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub0", "", "Cyclic subscriber0 data", new RegisterTagAttribute[] { });
			if (register != null) { register.Converter = new HexRegisterValueConverter(register); }
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.ToMonSub1 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub1", "", "Cyclic subscriber1 data", new RegisterTagAttribute[] { });
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.ToMonSub2 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub2", "", "Cyclic subscriber2 data", new RegisterTagAttribute[] { });
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.ToMonSub3 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub3", "", "Cyclic subscriber3 data", new RegisterTagAttribute[] { });
			if (register != null) { register.Converter = new HexRegisterValueConverter(register); }
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.ToMonSub4 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub4", "", "Cyclic subscriber4 data", new RegisterTagAttribute[] { });
			if (register != null) { register.Converter = new UniversalRegisterValueConverter(register); }
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.ToMonSub5 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub5", "", "Cyclic subscriber5 data", new RegisterTagAttribute[] { });
			if (register != null) { register.Converter = new UniversalRegisterValueConverter(register); }
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.State : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "State", "", "The monitor statemachine state", new RegisterTagAttribute[] { });
			if (register != null) { register.Converter = new HexRegisterValueConverter(register); }
			register = this.AddTamReadonlyRegister<System.Int32>(hasShadow ? shadow.FirmwareRelease : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FirmwareRelease", "", "The monitor firmware release", new RegisterTagAttribute[] { });
			if (register != null) { register.Converter = new FirmwareReleaseRegisterValueConverter<System.Int32>(register); }
		}

		internal static MonitorSafetySignals CreateMonitorSafetySignals(RegisterComposite parent, MonitorSafetySignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new MonitorSafetySignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new MonitorSafetySignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Description("internal []")]
		public ITamReadonlyRegister<System.Int32> Pad1 { get {
			IRegisterComponent node;
			this.TryGetNode("Pad1", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Description("internal []")]
		public ITamReadonlyRegister<System.Int32> Pad2 { get {
			IRegisterComponent node;
			this.TryGetNode("Pad2", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[Description("header []")]
		public ITamReadonlyRegister<System.Int32> FromMonHeader { get {
			IRegisterComponent node;
			this.TryGetNode("FromMonHeader", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[Description("read asy data []")]
		public ITamReadonlyRegister<System.Int32> FromMonAsy { get {
			IRegisterComponent node;
			this.TryGetNode("FromMonAsy", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[Description("Cyclic publisher0 data []")]
		public ITamReadonlyRegister<System.Single> FromMonPub0 { get {
			IRegisterComponent node;
			this.TryGetNode("FromMonPub0", out node);
			return node as ITamReadonlyRegister<System.Single>; } }

		[Browsable(false)]
		[Description("Cyclic publisher1 data []")]
		public ITamReadonlyRegister<System.Single> FromMonPub1 { get {
			IRegisterComponent node;
			this.TryGetNode("FromMonPub1", out node);
			return node as ITamReadonlyRegister<System.Single>; } }

		[Browsable(false)]
		[Description("Cyclic publisher2 data []")]
		public ITamReadonlyRegister<System.Single> FromMonPub2 { get {
			IRegisterComponent node;
			this.TryGetNode("FromMonPub2", out node);
			return node as ITamReadonlyRegister<System.Single>; } }

		[Browsable(false)]
		[Description("Cyclic publisher3 data []")]
		public ITamReadonlyRegister<System.Int32> FromMonPub3 { get {
			IRegisterComponent node;
			this.TryGetNode("FromMonPub3", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[Description("Cyclic publisher4 data []")]
		public ITamReadonlyRegister<System.Int32> FromMonPub4 { get {
			IRegisterComponent node;
			this.TryGetNode("FromMonPub4", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[Description("Cyclic publisher5 data []")]
		public ITamReadonlyRegister<System.Int32> FromMonPub5 { get {
			IRegisterComponent node;
			this.TryGetNode("FromMonPub5", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[Description("header []")]
		public ITamReadonlyRegister<System.Int32> ToMonHeader { get {
			IRegisterComponent node;
			this.TryGetNode("ToMonHeader", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[Description("write asy data []")]
		public ITamReadonlyRegister<System.Int32> ToMonAsy { get {
			IRegisterComponent node;
			this.TryGetNode("ToMonAsy", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[Description("Cyclic subscriber0 data []")]
		public ITamReadonlyRegister<System.Int32> ToMonSub0 { get {
			IRegisterComponent node;
			this.TryGetNode("ToMonSub0", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[Description("Cyclic subscriber1 data []")]
		public ITamReadonlyRegister<System.Int32> ToMonSub1 { get {
			IRegisterComponent node;
			this.TryGetNode("ToMonSub1", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[Description("Cyclic subscriber2 data []")]
		public ITamReadonlyRegister<System.Int32> ToMonSub2 { get {
			IRegisterComponent node;
			this.TryGetNode("ToMonSub2", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[Description("Cyclic subscriber3 data []")]
		public ITamReadonlyRegister<System.Int32> ToMonSub3 { get {
			IRegisterComponent node;
			this.TryGetNode("ToMonSub3", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[Description("Cyclic subscriber4 data []")]
		public ITamReadonlyRegister<System.Int32> ToMonSub4 { get {
			IRegisterComponent node;
			this.TryGetNode("ToMonSub4", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[Description("Cyclic subscriber5 data []")]
		public ITamReadonlyRegister<System.Int32> ToMonSub5 { get {
			IRegisterComponent node;
			this.TryGetNode("ToMonSub5", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[Description("The monitor statemachine state []")]
		public ITamReadonlyRegister<System.Int32> State { get {
			IRegisterComponent node;
			this.TryGetNode("State", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		[Browsable(false)]
		[Description("The monitor firmware release []")]
		public ITamReadonlyRegister<System.Int32> FirmwareRelease { get {
			IRegisterComponent node;
			this.TryGetNode("FirmwareRelease", out node);
			return node as ITamReadonlyRegister<System.Int32>; } }

		public override uint ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }

		public override bool IsCommittable => this != this.shadow;

	}

}

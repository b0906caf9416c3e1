using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class MonitorTcuSignals : RegisterComposite {
		private MonitorTcuSignals(RegisterComposite parent, MonitorTcuSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			this.IsRecord = true;
			var shadowExists = shadow != null;
			this.shadow = shadowExists ? shadow : this;
			var pad1 = this.AddTamReadonlyRegister(shadowExists ? shadow.@Pad1 : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad1", "", "internal");
			var pad2 = this.AddTamReadonlyRegister(shadowExists ? shadow.@Pad2 : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad2", "", "internal");
			var fromMonHeader = this.AddTamReadonlyRegister(shadowExists ? shadow.@FromMonHeader : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonHeader", "", "header");
			if (fromMonHeader != null) {
				fromMonHeader.Converter = new HexRegisterValueConverter(fromMonHeader);
			}
			var fromMonAsy = this.AddTamReadonlyRegister(shadowExists ? shadow.@FromMonAsy : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonAsy", "", "read asy data");
			if (fromMonAsy != null) {
				fromMonAsy.Converter = new HexRegisterValueConverter(fromMonAsy);
			}
			var fromMonPub0 = this.AddTamReadonlyRegister(shadowExists ? shadow.@FromMonPub0 : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub0", "", "Cyclic publisher0 data");
			var fromMonPub1 = this.AddTamReadonlyRegister(shadowExists ? shadow.@FromMonPub1 : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub1", "", "Cyclic publisher1 data");
			var fromMonPub2 = this.AddTamReadonlyRegister(shadowExists ? shadow.@FromMonPub2 : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub2", "", "Cyclic publisher2 data");
			var fromMonPub3 = this.AddTamReadonlyRegister(shadowExists ? shadow.@FromMonPub3 : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub3", "", "Cyclic publisher3 data");
			var fromMonPub4 = this.AddTamReadonlyRegister(shadowExists ? shadow.@FromMonPub4 : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub4", "", "Cyclic publisher4 data");
			var fromMonPub5 = this.AddTamReadonlyRegister(shadowExists ? shadow.@FromMonPub5 : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "FromMonPub5", "", "Cyclic publisher5 data");
			if (fromMonPub5 != null) {
				fromMonPub5.Converter = new HexRegisterValueConverter(fromMonPub5);
			}
			var toMonHeader = this.AddTamReadonlyRegister(shadowExists ? shadow.@ToMonHeader : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonHeader", "", "header");
			if (toMonHeader != null) {
				toMonHeader.Converter = new HexRegisterValueConverter(toMonHeader);
			}
			var toMonAsy = this.AddTamReadonlyRegister(shadowExists ? shadow.@ToMonAsy : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonAsy", "", "write asy data");
			if (toMonAsy != null) {
				toMonAsy.Converter = new HexRegisterValueConverter(toMonAsy);
			}
			var toMonSub0 = this.AddTamReadonlyRegister(shadowExists ? shadow.@ToMonSub0 : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub0", "", "Cyclic subscriber0 data");
			var toMonSub1 = this.AddTamReadonlyRegister(shadowExists ? shadow.@ToMonSub1 : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub1", "", "Cyclic subscriber1 data");
			var toMonSub2 = this.AddTamReadonlyRegister(shadowExists ? shadow.@ToMonSub2 : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub2", "", "Cyclic subscriber2 data");
			var toMonSub3 = this.AddTamReadonlyRegister(shadowExists ? shadow.@ToMonSub3 : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub3", "", "Cyclic subscriber3 data");
			var toMonSub4 = this.AddTamReadonlyRegister(shadowExists ? shadow.@ToMonSub4 : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub4", "", "Cyclic subscriber4 data");
			var toMonSub5 = this.AddTamReadonlyRegister(shadowExists ? shadow.@ToMonSub5 : null, shadowExists, access & RegisterAccess.Read, EditorBrowsableState.Always, "ToMonSub5", "", "Cyclic subscriber5 data");
		}

		internal static MonitorTcuSignals CreateMonitorTcuSignals(RegisterComposite parent, MonitorTcuSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new MonitorTcuSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new MonitorTcuSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary><para>internal</para></summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Description("internal []")]
		public TamReadonlyRegister<int> Pad1 {
			get {
				IRegisterComponent result;
				this.TryGetNode("Pad1", out result);
				return result as TamReadonlyRegister<int>;
			}
		}

		/// <summary><para>internal</para></summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Description("internal []")]
		public TamReadonlyRegister<int> Pad2 {
			get {
				IRegisterComponent result;
				this.TryGetNode("Pad2", out result);
				return result as TamReadonlyRegister<int>;
			}
		}

		/// <summary><para>header</para></summary>
		[Browsable(false)]
		[Description("header []")]
		public TamReadonlyRegister<int> FromMonHeader {
			get {
				IRegisterComponent result;
				this.TryGetNode("FromMonHeader", out result);
				return result as TamReadonlyRegister<int>;
			}
		}

		/// <summary><para>read asy data</para></summary>
		[Browsable(false)]
		[Description("read asy data []")]
		public TamReadonlyRegister<int> FromMonAsy {
			get {
				IRegisterComponent result;
				this.TryGetNode("FromMonAsy", out result);
				return result as TamReadonlyRegister<int>;
			}
		}

		/// <summary><para>Cyclic publisher0 data</para></summary>
		[Browsable(false)]
		[Description("Cyclic publisher0 data []")]
		public TamReadonlyRegister<float> FromMonPub0 {
			get {
				IRegisterComponent result;
				this.TryGetNode("FromMonPub0", out result);
				return result as TamReadonlyRegister<float>;
			}
		}

		/// <summary><para>Cyclic publisher1 data</para></summary>
		[Browsable(false)]
		[Description("Cyclic publisher1 data []")]
		public TamReadonlyRegister<float> FromMonPub1 {
			get {
				IRegisterComponent result;
				this.TryGetNode("FromMonPub1", out result);
				return result as TamReadonlyRegister<float>;
			}
		}

		/// <summary><para>Cyclic publisher2 data</para></summary>
		[Browsable(false)]
		[Description("Cyclic publisher2 data []")]
		public TamReadonlyRegister<float> FromMonPub2 {
			get {
				IRegisterComponent result;
				this.TryGetNode("FromMonPub2", out result);
				return result as TamReadonlyRegister<float>;
			}
		}

		/// <summary><para>Cyclic publisher3 data</para></summary>
		[Browsable(false)]
		[Description("Cyclic publisher3 data []")]
		public TamReadonlyRegister<float> FromMonPub3 {
			get {
				IRegisterComponent result;
				this.TryGetNode("FromMonPub3", out result);
				return result as TamReadonlyRegister<float>;
			}
		}

		/// <summary><para>Cyclic publisher4 data</para></summary>
		[Browsable(false)]
		[Description("Cyclic publisher4 data []")]
		public TamReadonlyRegister<int> FromMonPub4 {
			get {
				IRegisterComponent result;
				this.TryGetNode("FromMonPub4", out result);
				return result as TamReadonlyRegister<int>;
			}
		}

		/// <summary><para>Cyclic publisher5 data</para></summary>
		[Browsable(false)]
		[Description("Cyclic publisher5 data []")]
		public TamReadonlyRegister<int> FromMonPub5 {
			get {
				IRegisterComponent result;
				this.TryGetNode("FromMonPub5", out result);
				return result as TamReadonlyRegister<int>;
			}
		}

		/// <summary><para>header</para></summary>
		[Browsable(false)]
		[Description("header []")]
		public TamReadonlyRegister<int> ToMonHeader {
			get {
				IRegisterComponent result;
				this.TryGetNode("ToMonHeader", out result);
				return result as TamReadonlyRegister<int>;
			}
		}

		/// <summary><para>write asy data</para></summary>
		[Browsable(false)]
		[Description("write asy data []")]
		public TamReadonlyRegister<int> ToMonAsy {
			get {
				IRegisterComponent result;
				this.TryGetNode("ToMonAsy", out result);
				return result as TamReadonlyRegister<int>;
			}
		}

		/// <summary><para>Cyclic subscriber0 data</para></summary>
		[Browsable(false)]
		[Description("Cyclic subscriber0 data []")]
		public TamReadonlyRegister<int> ToMonSub0 {
			get {
				IRegisterComponent result;
				this.TryGetNode("ToMonSub0", out result);
				return result as TamReadonlyRegister<int>;
			}
		}

		/// <summary><para>Cyclic subscriber1 data</para></summary>
		[Browsable(false)]
		[Description("Cyclic subscriber1 data []")]
		public TamReadonlyRegister<float> ToMonSub1 {
			get {
				IRegisterComponent result;
				this.TryGetNode("ToMonSub1", out result);
				return result as TamReadonlyRegister<float>;
			}
		}

		/// <summary><para>Cyclic subscriber2 data</para></summary>
		[Browsable(false)]
		[Description("Cyclic subscriber2 data []")]
		public TamReadonlyRegister<float> ToMonSub2 {
			get {
				IRegisterComponent result;
				this.TryGetNode("ToMonSub2", out result);
				return result as TamReadonlyRegister<float>;
			}
		}

		/// <summary><para>Cyclic subscriber3 data</para></summary>
		[Browsable(false)]
		[Description("Cyclic subscriber3 data []")]
		public TamReadonlyRegister<float> ToMonSub3 {
			get {
				IRegisterComponent result;
				this.TryGetNode("ToMonSub3", out result);
				return result as TamReadonlyRegister<float>;
			}
		}

		/// <summary><para>Cyclic subscriber4 data</para></summary>
		[Browsable(false)]
		[Description("Cyclic subscriber4 data []")]
		public TamReadonlyRegister<float> ToMonSub4 {
			get {
				IRegisterComponent result;
				this.TryGetNode("ToMonSub4", out result);
				return result as TamReadonlyRegister<float>;
			}
		}

		/// <summary><para>Cyclic subscriber5 data</para></summary>
		[Browsable(false)]
		[Description("Cyclic subscriber5 data []")]
		public TamReadonlyRegister<float> ToMonSub5 {
			get {
				IRegisterComponent result;
				this.TryGetNode("ToMonSub5", out result);
				return result as TamReadonlyRegister<float>;
			}
		}

		public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;

		public override bool IsCommittable => this != shadow;

		private MonitorTcuSignals shadow;
	}
}

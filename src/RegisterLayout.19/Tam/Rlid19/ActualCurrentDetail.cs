namespace Melbenex.Tam.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.Tam.Configuration;
	using Melbenex.Tam.Registers;


	/// <summary>
	/// An composite register
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class ActualCurrentDetail: RegisterComposite {

		ActualCurrentDetail shadow;

		ActualCurrentDetail(RegisterComposite parent, ActualCurrentDetail shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags) {
			this.IsRecord = true;
			var makeshadow = !ReferenceEquals(shadow, null);
			this.shadow = makeshadow ? shadow : this;

			this.AddTamReadonlyRegister(makeshadow ? shadow.AU : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AU", "A", "Motor A phase U");
			this.AddTamReadonlyRegister(makeshadow ? shadow.AV : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AV", "A", "Board A Motor phase V");
			this.AddTamReadonlyRegister(makeshadow ? shadow.AW : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AW", "A", "Board A Motor phase W");
			this.AddTamReadonlyRegister(makeshadow ? shadow.BU : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "BU", "A", "Motor B phase U");
			this.AddTamReadonlyRegister(makeshadow ? shadow.BV : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "BV", "A", "Board B Motor phase V");
			this.AddTamReadonlyRegister(makeshadow ? shadow.BW : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "BW", "A", "Board B Motor phase W");
			this.AddTamReadonlyRegister(makeshadow ? shadow.CU : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CU", "A", "Motor C phase U");
			this.AddTamReadonlyRegister(makeshadow ? shadow.CV : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CV", "A", "Board C Motor phase V");
			this.AddTamReadonlyRegister(makeshadow ? shadow.CW : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CW", "A", "Board C Motor phase W");
			this.AddTamReadonlyRegister(makeshadow ? shadow.Pad : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Pad", "A", "Board  Motor phase Offset");

		}
		
		internal static ActualCurrentDetail CreateActualCurrentDetail(RegisterComposite parent, ActualCurrentDetail shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
			if (ReferenceEquals(shadow, null) && needsShadow) {
 				shadow = new ActualCurrentDetail(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
 				offset += shadow.SingleSize;
			}
			return new ActualCurrentDetail(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Browsable(false)]
		[Description(@"Motor A phase U [A]")]
		public TamReadonlyRegister<Single> AU {
			get {
				IRegisterComponent child;
				this.TryGetNode("AU", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Board A Motor phase V [A]")]
		public TamReadonlyRegister<Single> AV {
			get {
				IRegisterComponent child;
				this.TryGetNode("AV", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Board A Motor phase W [A]")]
		public TamReadonlyRegister<Single> AW {
			get {
				IRegisterComponent child;
				this.TryGetNode("AW", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Motor B phase U [A]")]
		public TamReadonlyRegister<Single> BU {
			get {
				IRegisterComponent child;
				this.TryGetNode("BU", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Board B Motor phase V [A]")]
		public TamReadonlyRegister<Single> BV {
			get {
				IRegisterComponent child;
				this.TryGetNode("BV", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Board B Motor phase W [A]")]
		public TamReadonlyRegister<Single> BW {
			get {
				IRegisterComponent child;
				this.TryGetNode("BW", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Motor C phase U [A]")]
		public TamReadonlyRegister<Single> CU {
			get {
				IRegisterComponent child;
				this.TryGetNode("CU", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Board C Motor phase V [A]")]
		public TamReadonlyRegister<Single> CV {
			get {
				IRegisterComponent child;
				this.TryGetNode("CV", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Board C Motor phase W [A]")]
		public TamReadonlyRegister<Single> CW {
			get {
				IRegisterComponent child;
				this.TryGetNode("CW", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Board  Motor phase Offset [A]")]
		public TamReadonlyRegister<Single> Pad {
			get {
				IRegisterComponent child;
				this.TryGetNode("Pad", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		/// <inheritdoc />
		public override UInt32 ShadowOffset {
			get {
				return this.shadow.Offset;
			}
		}


		/// <inheritdoc />
		public override Boolean IsCommittable {
			get {
				return (!ReferenceEquals(this, this.shadow));
			}
		}
	}
}

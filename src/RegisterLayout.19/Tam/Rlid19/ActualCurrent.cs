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
	public sealed class ActualCurrent: RegisterComposite {

		ActualCurrent shadow;

		ActualCurrent(RegisterComposite parent, ActualCurrent shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags) {
			this.IsRecord = true;
			var makeshadow = !ReferenceEquals(shadow, null);
			this.shadow = makeshadow ? shadow : this;

			this.AddTamReadonlyRegister(makeshadow ? shadow.U : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "U", "A", "Motor phase U");
			this.AddTamReadonlyRegister(makeshadow ? shadow.V : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "V", "A", "Motor phase V");
			this.AddTamReadonlyRegister(makeshadow ? shadow.W : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "W", "A", "Motor phase W");
			this.AddTamReadonlyRegister(makeshadow ? shadow.Q : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Q", "A", "current Q");
			this.AddTamReadonlyRegister(makeshadow ? shadow.D : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "D", "A", "current D");
			this.AddTamReadonlyRegister(makeshadow ? shadow.CM : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CM", "A", "Motor phase Offset");
			this.AddTamReadonlyRegister(makeshadow ? shadow.U0 : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "U0", "A", "Motor phase Offset U");
			this.AddTamReadonlyRegister(makeshadow ? shadow.V0 : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "V0", "A", "Motor phase Offset V");
			this.AddTamReadonlyRegister(makeshadow ? shadow.W0 : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "W0", "A", "Motor phase Offset W");
			this.AddTamRegister(makeshadow ? shadow.Pad : null, makeshadow, access & default(RegisterAccess), EditorBrowsableState.Always, "Pad", "-", "Motor phase Offset W");

		}
		
		internal static ActualCurrent CreateActualCurrent(RegisterComposite parent, ActualCurrent shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
			if (ReferenceEquals(shadow, null) && needsShadow) {
 				shadow = new ActualCurrent(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
 				offset += shadow.SingleSize;
			}
			return new ActualCurrent(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Browsable(false)]
		[Description(@"Motor phase U [A]")]
		public TamReadonlyRegister<Single> U {
			get {
				IRegisterComponent child;
				this.TryGetNode("U", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Motor phase V [A]")]
		public TamReadonlyRegister<Single> V {
			get {
				IRegisterComponent child;
				this.TryGetNode("V", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Motor phase W [A]")]
		public TamReadonlyRegister<Single> W {
			get {
				IRegisterComponent child;
				this.TryGetNode("W", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"current Q [A]")]
		public TamReadonlyRegister<Single> Q {
			get {
				IRegisterComponent child;
				this.TryGetNode("Q", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"current D [A]")]
		public TamReadonlyRegister<Single> D {
			get {
				IRegisterComponent child;
				this.TryGetNode("D", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Motor phase Offset [A]")]
		public TamReadonlyRegister<Single> CM {
			get {
				IRegisterComponent child;
				this.TryGetNode("CM", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Motor phase Offset U [A]")]
		public TamReadonlyRegister<Single> U0 {
			get {
				IRegisterComponent child;
				this.TryGetNode("U0", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Motor phase Offset V [A]")]
		public TamReadonlyRegister<Single> V0 {
			get {
				IRegisterComponent child;
				this.TryGetNode("V0", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Motor phase Offset W [A]")]
		public TamReadonlyRegister<Single> W0 {
			get {
				IRegisterComponent child;
				this.TryGetNode("W0", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		TamRegister<Single> Pad {
			get {
				IRegisterComponent child;
				this.TryGetNode("Pad", out child);
				return child as TamRegister<Single>;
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

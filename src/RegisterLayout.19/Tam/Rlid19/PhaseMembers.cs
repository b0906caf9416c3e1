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
	public sealed class PhaseMembers: RegisterComposite {

		PhaseMembers shadow;

		PhaseMembers(RegisterComposite parent, PhaseMembers shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var makeshadow = !ReferenceEquals(shadow, null);
			this.shadow = makeshadow ? shadow : this;

			this.AddTamReadonlyRegister(makeshadow ? shadow.U : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "U", "-", "Motor phase U");
			this.AddTamReadonlyRegister(makeshadow ? shadow.V : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "V", "-", "Motor phase V");
			this.AddTamReadonlyRegister(makeshadow ? shadow.W : null, makeshadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "W", "-", "Motor phase W");
			this.AddTamRegister(makeshadow ? shadow.Pad : null, makeshadow, access & default(RegisterAccess), EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct dividable by 8");

		}
		
		internal static PhaseMembers CreatePhaseMembers(RegisterComposite parent, PhaseMembers shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
			if (ReferenceEquals(shadow, null) && needsShadow) {
 				shadow = new PhaseMembers(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
 				offset += shadow.SingleSize;
			}
			return new PhaseMembers(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Browsable(false)]
		[Description(@"Motor phase U")]
		public TamReadonlyRegister<Single> U {
			get {
				IRegisterComponent child;
				this.TryGetNode("U", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Motor phase V")]
		public TamReadonlyRegister<Single> V {
			get {
				IRegisterComponent child;
				this.TryGetNode("V", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		[Browsable(false)]
		[Description(@"Motor phase W")]
		public TamReadonlyRegister<Single> W {
			get {
				IRegisterComponent child;
				this.TryGetNode("W", out child);
				return child as TamReadonlyRegister<Single>;
			}
		}

		TamRegister<Int32> Pad {
			get {
				IRegisterComponent child;
				this.TryGetNode("Pad", out child);
				return child as TamRegister<Int32>;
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

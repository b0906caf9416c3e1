namespace Melbenex.Tam.Rlid19 {
#line 1 "PhaseMembersI.repy"
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

using Melbenex.Tam;
using Melbenex.Tam.Registers;
#line 3677 "PhaseMembersI.repy"

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class PhaseMembersI : RegisterComposite {
		private PhaseMembersI shadow;
#line 4002 "PhaseMembersI.repy"
		private PhaseMembersI(RegisterComposite parent, PhaseMembersI shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
#line 4003 "PhaseMembersI.repy"
			bool hasShadow = (object)shadow != null;
			this.shadow = hasShadow ? shadow : this;
#line 4007 "PhaseMembersI.repy"
			{
				TamReadonlyRegister<float> element = this.AddTamReadonlyRegister(hasShadow ? shadow.U : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "U", "A", "Motor phase U");
			}
#line 4007 "PhaseMembersI.repy"
			{
				TamReadonlyRegister<float> element = this.AddTamReadonlyRegister(hasShadow ? shadow.V : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "V", "A", "Motor phase V");
			}
#line 4007 "PhaseMembersI.repy"
			{
				TamReadonlyRegister<float> element = this.AddTamReadonlyRegister(hasShadow ? shadow.W : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "W", "A", "Motor phase W");
			}
#line 4007 "PhaseMembersI.repy"
			{
				TamRegister<int> element = this.AddTamRegister(hasShadow ? shadow.Pad : null, hasShadow, access & RegisterAccess.None, EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct dividable by 8");
			}
		}

		internal static PhaseMembersI CreatePhaseMembersI(RegisterComposite parent, PhaseMembersI shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
#line 4010 "PhaseMembersI.repy"
			if ((object)shadow == null && needsShadow) {
#line 4011 "PhaseMembersI.repy"
				shadow = new PhaseMembersI(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
#line 4012 "PhaseMembersI.repy"
				offset += shadow.SingleSize;
			}
#line 4015 "PhaseMembersI.repy"
			return new PhaseMembersI(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

#line 4080 "PhaseMembersI.repy"
		[Browsable(false)]
		[Description("Motor phase U [A]")]
		public TamReadonlyRegister<float> U {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("U", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<float>;
			}
		}

#line 4080 "PhaseMembersI.repy"
		[Browsable(false)]
		[Description("Motor phase V [A]")]
		public TamReadonlyRegister<float> V {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("V", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<float>;
			}
		}

#line 4080 "PhaseMembersI.repy"
		[Browsable(false)]
		[Description("Motor phase W [A]")]
		public TamReadonlyRegister<float> W {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("W", out retrievedNode);
				return retrievedNode as TamReadonlyRegister<float>;
			}
		}

#line 4080 "PhaseMembersI.repy"
		private TamRegister<int> Pad {
			get { 
				IRegisterComponent retrievedNode;
				this.TryGetNode("Pad", out retrievedNode);
				return retrievedNode as TamRegister<int>;
			}
		}

#line 4166 "PhaseMembersI.repy"
		public override uint ShadowOffset {
			get { return this.shadow.Offset; }
		}

#line 4167 "PhaseMembersI.repy"
		public override bool IsCommittable {
			get { return this != shadow; }
		}

#line 4169 "PhaseMembersI.repy"
	}
}

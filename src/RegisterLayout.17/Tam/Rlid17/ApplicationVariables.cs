using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;
namespace Melbenex.Tam.Rlid17 {
	/// <summary>Application Specific Variables</summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class ApplicationVariables: RegisterComposite {
		ApplicationVariables shadow;
		ApplicationVariables(RegisterComposite parent, ApplicationVariables shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)  : base(parent, offset, access, browsableState, name, unit, description, tags){
			var fromShadow = shadow != null;
			this.shadow = fromShadow ? shadow : this;
			var doubles = AddTamArray<double>(fromShadow ? shadow.Doubles : null, fromShadow, 8, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "Doubles", "-", "Application specific double precision floating point variables", new RegisterTagAttribute("Tama.TamaDoubleVariable", null, RegisterTagInheritance.Inherit));
			var floats = AddTamArray<float>(fromShadow ? shadow.Floats : null, fromShadow, 32, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "Floats", "-", "Application specific single precision floating point variables", new RegisterTagAttribute("Tama.TamaVariable", null, RegisterTagInheritance.Inherit));
			var integers = AddTamArray<int>(fromShadow ? shadow.Integers : null, fromShadow, 8, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "Integers", "-", "Application specific integer variables", new RegisterTagAttribute("Tama.TamaIntVariable", null, RegisterTagInheritance.Inherit));
			if (integers != null) {
				integers.ElementConverterFactory = (element) => new UniversalRegisterValueConverter(element);
			}
		}

		internal static ApplicationVariables CreateApplicationVariables(RegisterComposite parent, ApplicationVariables shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new ApplicationVariables(
					parent,
					null,
					offset,
					access & RegisterAccess.Read,
					browsableState,
					name,
					unit,
					"<Shadow>",
					tags);
				offset += shadow.SingleSize;
			}
			return new ApplicationVariables(
				parent,
				shadow,
				offset,
				access,
				browsableState,
				name,
				unit,
				description,
				tags);
		}

		/// <summary>Application specific double precision floating point variables [-]</summary>
		[Browsable(false), Description("Application specific double precision floating point variables")]
		public TamArray<double> Doubles {
			get {
				return this[0] as TamArray<double>;
			}
		}

		/// <summary>Application specific single precision floating point variables [-]</summary>
		[Browsable(false), Description("Application specific single precision floating point variables")]
		public TamArray<float> Floats {
			get {
				return this[1] as TamArray<float>;
			}
		}

		/// <summary>Application specific integer variables [-]</summary>
		[Browsable(false), Description("Application specific integer variables")]
		public TamArray<int> Integers {
			get {
				return this[2] as TamArray<int>;
			}
		}

		public override uint ShadowOffset {
			get {
				return (shadow as IRegisterComponent).Offset;
			}
		}

		public override bool IsCommittable {
			get {
				return this != shadow;
			}
		}
	}
}

using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;
namespace Melbenex.Tam.Rlid17 {
	/// <summary> Application Specific Parameters</summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class ApplicationParameters: RegisterComposite {
		ApplicationParameters shadow;
		ApplicationParameters(RegisterComposite parent, ApplicationParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)  : base(parent, offset, access, browsableState, name, unit, description, tags){
			var fromShadow = shadow != null;
			this.shadow = fromShadow ? shadow : this;
			var doubles = AddTamArray<double>(fromShadow ? shadow.Doubles : null, fromShadow, 8, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Doubles", "-", "Application specific double precision floating point parameters");
			var floats = AddTamArray<float>(fromShadow ? shadow.Floats : null, fromShadow, 256, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Floats", "-", "Application specific single precision floating point parameters");
			var integers = AddTamArray<int>(fromShadow ? shadow.Integers : null, fromShadow, 16, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Integers", "-", "Application specific integer parameters");
			if (integers != null) {
				integers.ElementConverterFactory = (element) => new UniversalRegisterValueConverter(element);
			}
		}

		internal static ApplicationParameters CreateApplicationParameters(RegisterComposite parent, ApplicationParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new ApplicationParameters(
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
			return new ApplicationParameters(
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

		/// <summary>Application specific double precision floating point parameters [-]</summary>
		[Browsable(false), Description("Application specific double precision floating point parameters")]
		public TamArray<double> Doubles {
			get {
				return this[0] as TamArray<double>;
			}
		}

		/// <summary>Application specific single precision floating point parameters [-]</summary>
		[Browsable(false), Description("Application specific single precision floating point parameters")]
		public TamArray<float> Floats {
			get {
				return this[1] as TamArray<float>;
			}
		}

		/// <summary>Application specific integer parameters [-]</summary>
		[Browsable(false), Description("Application specific integer parameters")]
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

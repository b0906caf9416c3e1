using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;
namespace Melbenex.Tam.Rlid17 {
	/// <summary> Application Specific </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class Application: RegisterComposite {
		Application shadow;
		Application(RegisterComposite parent, Application shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)  : base(parent, offset, access, browsableState, name, unit, description, tags){
			var fromShadow = shadow != null;
			this.shadow = fromShadow ? shadow : this;
			var tamaControl = Tama.CreateTama(this, fromShadow ? shadow.TamaControl : null, fromShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "TamaControl", "-", "Application tama code states");
			AddComponent(tamaControl);
			var parameters = ApplicationParameters.CreateApplicationParameters(this, fromShadow ? shadow.Parameters : null, fromShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Parameters", "-", "Application specific parameters");
			AddComponent(parameters);
			var variables = ApplicationVariables.CreateApplicationVariables(this, fromShadow ? shadow.Variables : null, fromShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Variables", "-", "Application specific variables");
			AddComponent(variables);
		}

		internal static Application CreateApplication(RegisterComposite parent, Application shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new Application(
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
			return new Application(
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

		/// <summary> Application specific tama code </summary>
		[Browsable(false), Description("Application tama code states")]
		public Tama TamaControl {
			get {
				return this[0] as Tama;
			}
		}

		/// <summary> Application specific parameters </summary>
		[Browsable(false), Description("Application specific parameters")]
		public ApplicationParameters Parameters {
			get {
				return this[1] as ApplicationParameters;
			}
		}

		/// <summary> Application specific variables </summary>
		[Browsable(false), Description("Application specific variables")]
		public ApplicationVariables Variables {
			get {
				return this[2] as ApplicationVariables;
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

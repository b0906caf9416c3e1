using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Rlid19 {
	/// <summary>
	/// Container for the option module values.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class OptionModuleCommands : RegisterComposite {
		private OptionModuleCommands shadow;

		private OptionModuleCommands(RegisterComposite parent, OptionModuleCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var shadowed = shadow != null;
			this.shadow = shadowed ? shadow : this;

			var pwmOut = this.AddTamRegister<float>((ITamRegister<float>)(shadowed ? shadow.PwmOut : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "PwmOut", "1", "Commanded value for the option module");
			var reset = this.AddTamRegister<bool>((ITamRegister<bool>)(shadowed ? shadow.Reset : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Never, "Reset", "1", "Reset the option module");
			var analogOut = this.AddTamArray<float>(shadowed ? shadow.AnalogOut : null, shadowed, 4, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "AnalogOut", "u", "Option module analog output. Units are V for analog out and 1.0=100% for pulse train");
		}

		internal static OptionModuleCommands CreateOptionModuleCommands(RegisterComposite parent, OptionModuleCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new OptionModuleCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new OptionModuleCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Commanded value for the option module
		/// </summary>
		[Browsable(false)]
		[Description("Commanded value for the option module [1]")]
		public TamRegister<float> PwmOut { get { TryGetNode("PwmOut", out var result); return result as TamRegister<float>; } }

		/// <summary>
		/// Reset the option module
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[Description("Reset the option module [1]")]
		public TamRegister<bool> Reset { get { TryGetNode("Reset", out var result); return result as TamRegister<bool>; } }

		/// <summary>
		/// Option module analog output. Units are V for analog out and 1.0=100% for pulse train
		/// </summary>
		[Browsable(false)]
		[Description("Option module analog output. Units are V for analog out and 1.0=100% for pulse train [u]")]
		public TamArray<float> AnalogOut { get { TryGetNode("AnalogOut", out var result); return result as TamArray<float>; } }

		///<inheritdoc/>
		public override uint ShadowOffset { get { IRegisterComponent sh = this.shadow; return sh.Offset; } }

		///<inheritdoc/>
		public override bool IsCommittable => this != this.shadow;
	}
}

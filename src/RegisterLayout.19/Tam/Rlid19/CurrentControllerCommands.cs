using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	/// <summary>
	/// Container for current controller commands.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class CurrentControllerCommands : RegisterComposite {
		private CurrentControllerCommands shadow;

		private CurrentControllerCommands(RegisterComposite parent, CurrentControllerCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var shadowed = shadow != null;
			this.shadow = shadowed ? shadow : this;

			var commitParameter = this.AddTamRegister<bool>((ITamRegister<bool>)(shadowed ? shadow.CommitParameter : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Advanced, "CommitParameter", "-", "Commit prepared parameters and calculate internal parameters (commitGroup=CurrentController)", new RegisterTagAttribute("CommitSwitch", "CurrentController"));
			var injectedId = this.AddTamRegister<float>((ITamRegister<float>)(shadowed ? shadow.InjectedId : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "InjectedId", "A", "Current added to the position controller output, including linear interpolation");
			var injectedIq = this.AddTamRegister<float>((ITamRegister<float>)(shadowed ? shadow.InjectedIq : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "InjectedIq", "A", "Current added to the position controller output, including linear interpolation");
			var injectedUd = this.AddTamRegister<float>((ITamRegister<float>)(shadowed ? shadow.InjectedUd : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "InjectedUd", "V", "Voltage added to the position controller output");
			var injectedUq = this.AddTamRegister<float>((ITamRegister<float>)(shadowed ? shadow.InjectedUq : null), shadowed, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "InjectedUq", "V", "Voltage added to the position controller output");
			var pad = this.AddTamRegister<int>((ITamRegister<int>)(shadowed ? shadow.Pad : null), shadowed, access & default(RegisterAccess), EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct dividable by 8");
		}

		internal static CurrentControllerCommands CreateCurrentControllerCommands(RegisterComposite parent, CurrentControllerCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new CurrentControllerCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new CurrentControllerCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Commit prepared parameters and calculate internal parameters (commitGroup=CurrentController)
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		[Description("Commit prepared parameters and calculate internal parameters (commitGroup=CurrentController)")]
		public TamRegister<bool> CommitParameter { get { TryGetNode("CommitParameter", out var result); return result as TamRegister<bool>; } }

		/// <summary>
		/// Current added to the position controller output, including linear interpolation
		/// </summary>
		[Browsable(false)]
		[Description("Current added to the position controller output, including linear interpolation [A]")]
		public TamRegister<float> InjectedId { get { TryGetNode("InjectedId", out var result); return result as TamRegister<float>; } }

		/// <summary>
		/// Current added to the position controller output, including linear interpolation
		/// </summary>
		[Browsable(false)]
		[Description("Current added to the position controller output, including linear interpolation [A]")]
		public TamRegister<float> InjectedIq { get { TryGetNode("InjectedIq", out var result); return result as TamRegister<float>; } }

		/// <summary>
		/// Voltage added to the position controller output
		/// </summary>
		[Browsable(false)]
		[Description("Voltage added to the position controller output [V]")]
		public TamRegister<float> InjectedUd { get { TryGetNode("InjectedUd", out var result); return result as TamRegister<float>; } }

		/// <summary>
		/// Voltage added to the position controller output
		/// </summary>
		[Browsable(false)]
		[Description("Voltage added to the position controller output [V]")]
		public TamRegister<float> InjectedUq { get { TryGetNode("InjectedUq", out var result); return result as TamRegister<float>; } }

		/// <summary>
		/// Make the enclosing struct dividable by 8
		/// </summary>
		private TamRegister<int> Pad { get { TryGetNode("Pad", out var result); return result as TamRegister<int>; } }

		///<inheritdoc/>
		public override uint ShadowOffset { get { IRegisterComponent sh = this.shadow; return sh.Offset; } }

		///<inheritdoc/>
		public override bool IsCommittable => this != this.shadow;
	}
}

using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam;
using Melbenex.Tam.Registers;

// PhoenixGeneratedFile uid:37655

#pragma warning disable 0618 // suppress "this member is marked as obsolete"
#pragma warning disable 1591 // suppress "missing XML documentation comment"
namespace Melbenex.Tam.Rlid19 {
	/// <summary>
	/// Modulo signal access.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")] //registersNamespace="Melbenex.Tam.Rlid19", registersVersion="7.0"
	public sealed class ModuloSignals : RegisterComposite {
		private ModuloSignals shadow;
	
		private ModuloSignals(RegisterComposite parent, ModuloSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			AddTamReadonlyRegister<double>(needsShadow ? shadow.Range : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Range", "[L]", "Modulo min to max");
			AddTamReadonlyRegister<float>(needsShadow ? shadow.RangeInv : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "RangeInv", "1/[L]", "Modulo inverse of min to max");
			AddTamReadonlyRegister<bool>(needsShadow ? shadow.Enabled : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Enabled", "-", "The modulo function is enabled by setting maximum != minimum");
		}
		internal static ModuloSignals CreateModuloSignals(RegisterComposite parent, ModuloSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if ((shadow == null) && needsShadow) {
				var s_offset = offset;
				var s_access = access & RegisterAccess.Read;
				shadow = new ModuloSignals(parent, null, s_offset, s_access, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new ModuloSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		/// <summary>
		/// Min to max range.
		/// </summary>
		[Browsable(false), Description("Modulo min to max [[L]]")]
		public TamReadonlyRegister<double> Range { get { TryGetNode("Range", out var r); return r as TamReadonlyRegister<double>; } }
		/// <summary>
		/// Inverted min to max range.
		/// </summary>
		[Browsable(false), Description("Modulo inverse of min to max [1/[L]]")]
		public TamReadonlyRegister<float> RangeInv { get { TryGetNode("RangeInv", out var r); return r as TamReadonlyRegister<float>; } }
		/// <summary>
		/// Enabled.
		/// </summary>
		[Browsable(false), Description("The modulo function is enabled by setting maximum != minimum")]
		public TamReadonlyRegister<bool> Enabled { get { TryGetNode("Enabled", out var r); return r as TamReadonlyRegister<bool>; } }
		/// <summary>
		/// &lt;return&gt;
		/// Relative offset to the shadow instance of this component.
		/// &lt;/return&gt;
		/// </summary>
		public override uint ShadowOffset {
			get {
				IRegisterComponent shadow = this.shadow;
				// We need the shadow.Offset because it's composition is not in sync, if it was we could simply sum offsets.
				return shadow.Offset;
			}
		}
		/// <summary>
		/// &lt;return&gt;
		/// <c>True</c> if this instance may be committed, <c>false</c> otherwise.
		/// &lt;/return&gt;
		/// </summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
#pragma warning restore 0618
#pragma warning restore 1591

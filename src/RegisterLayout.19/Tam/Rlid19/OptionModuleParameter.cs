using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	/// <summary>
	/// Option module parameters
	/// </summary>
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class OptionModuleParameter : RegisterComposite {
	
		private OptionModuleParameter shadow;

		private OptionModuleParameter(RegisterComposite parent, OptionModuleParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags): base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = !(shadow is null);
			this.shadow = needsShadow ? shadow : this;
			AddTamArray<OptionToa4Range>(needsShadow ? shadow.AN_Range : null, needsShadow, 8, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AN_Range", "-", "The range of each input, Analog cut-off is 22kHz (10V), 13.6kHz (5V) and 11.4kHz (2.5V)");
			AddTamArray<float>(needsShadow ? shadow.AN_Gain : null, needsShadow, 8, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AN_Gain", "u/V", "The measured voltage of the module is multiplied with this gain before written to analogIn");
			AddTamRegister<OptionToa4Bandwidth>(needsShadow ? shadow.AN_FirFilterFpga : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AN_FirFilterFpga", "-", "The bandwidth of the digital fir low pass filter (for the analog stage see input)");
			AddTamRegister<int>(needsShadow ? shadow.Gap : null, needsShadow, access & RegisterAccess.None, EditorBrowsableState.Always, "Gap", "-", "The bandwidth of the digital fir low pass filter (for the analog stage see input)");
			AddTamArray<OptionToa3Range>(needsShadow ? shadow.AO_Range : null, needsShadow, 4, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AO_Range", "-", "The range of each output");
			AddTamArray<float>(needsShadow ? shadow.AO_Gain : null, needsShadow, 4, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AO_Gain", "V/u", "The commanded voltage of the module is multiplied with this gain before written to the output");
		}
	
		internal static OptionModuleParameter CreateOptionModuleParameter(RegisterComposite parent, OptionModuleParameter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
	
			if (shadow is null & needsShadow) {
				shadow = new OptionModuleParameter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new OptionModuleParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
	
		/// <a name="AN_Range"/>
		/// <summary>
		/// The range of each input, Analog cut-off is 22kHz (10V), 13.6kHz (5V) and 11.4kHz (2.5V)
		/// </summary>
		[Browsable(false)]
		[Description("The range of each input, Analog cut-off is 22kHz (10V), 13.6kHz (5V) and 11.4kHz (2.5V)")]
		public TamArray<OptionToa4Range> AN_Range { get{ TryGetNode("AN_Range", out IRegisterComponent n); return n as TamArray<OptionToa4Range>; } }

		/// <a name="AN_Gain"/>
		/// <summary>
		/// The measured voltage of the module is multiplied with this gain before written to analogIn
		/// </summary>
		/// <seealso href="u/V"/>
		[Browsable(false)]
		[Description("The measured voltage of the module is multiplied with this gain before written to analogIn [u/V]")]
		public TamArray<float> AN_Gain { get{ TryGetNode("AN_Gain", out IRegisterComponent n); return n as TamArray<float>; } }

		/// <a name="AN_FirFilterFpga"/>
		/// <summary>
		/// The bandwidth of the digital fir low pass filter (for the analog stage see input)
		/// </summary>
		[Browsable(false)]
		[Description("The bandwidth of the digital fir low pass filter (for the analog stage see input)")]
		public TamRegister<OptionToa4Bandwidth> AN_FirFilterFpga { get{ TryGetNode("AN_FirFilterFpga", out IRegisterComponent n); return n as TamRegister<OptionToa4Bandwidth>; } }

		private TamRegister<int> Gap { get{ TryGetNode("Gap", out IRegisterComponent n); return n as TamRegister<int>; } }

		/// <a name="AO_Range"/>
		/// <summary>
		/// The range of each output
		/// </summary>
		[Browsable(false)]
		[Description("The range of each output")]
		public TamArray<OptionToa3Range> AO_Range { get{ TryGetNode("AO_Range", out IRegisterComponent n); return n as TamArray<OptionToa3Range>; } }

		/// <a name="AO_Gain"/>
		/// <summary>
		/// The commanded voltage of the module is multiplied with this gain before written to the output
		/// </summary>
		/// <seealso href="V/u"/>
		[Browsable(false)]
		[Description("The commanded voltage of the module is multiplied with this gain before written to the output [V/u]")]
		public TamArray<float> AO_Gain { get{ TryGetNode("AO_Gain", out IRegisterComponent n); return n as TamArray<float>; } }

		/// <summary>
		/// Returns the <see cref="RegisterComponent.Offset">Offset</see> of the corresponding shadow register component.
		/// </summary>
		/// <seealso cref="IsCommittable"/>
		/// <seealso cref="IShadowRegister"/>
		/// <seealso cref="ITamRegister"/>
		/// <seealso cref="RegisterComponent.Offset"/>
		public override uint ShadowOffset { get{ return shadow.Offset; } }

		/// <summary>
		/// Indicates that this instance has a shadow and should therefore be committed.
		/// </summary>
		/// <remarks>
		/// This value is false if
		/// <list type="bullet">
		///  <item>the register is not supposed to be committed or </item>
		///  <item>this register is the shadow of another committable register.</item>
		/// </list>
		/// </remarks>
		/// <seealso cref="ShadowOffset"/>
		/// <seealso cref="IShadowRegister"/>
		public override bool IsCommittable { get{ return this != shadow; } }

	}



}

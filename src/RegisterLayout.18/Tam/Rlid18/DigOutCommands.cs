using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid18 {
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class DigOutCommands: RegisterComposite
	{
		private DigOutCommands shadow;

		private DigOutCommands(RegisterComposite parent, DigOutCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
			AddTamRegister<bool>(hasShadow ? shadow.OutputA1 : null, hasShadow, access & (RegisterAccess)7, EditorBrowsableState.Always, "OutputA1", "-", "Control for output 1");
			AddTamRegister<bool>(hasShadow ? shadow.OutputA2 : null, hasShadow, access & (RegisterAccess)7, EditorBrowsableState.Always, "OutputA2", "-", "Control for output 2");
			AddTamRegister<bool>(hasShadow ? shadow.OutputB1 : null, hasShadow, access & (RegisterAccess)7, EditorBrowsableState.Always, "OutputB1", "-", "Control for output 1");
			AddTamRegister<bool>(hasShadow ? shadow.OutputB2 : null, hasShadow, access & (RegisterAccess)7, EditorBrowsableState.Always, "OutputB2", "-", "Control for output 2");
		}

		internal static DigOutCommands CreateDigOutCommands(RegisterComposite parent, DigOutCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new DigOutCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new DigOutCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Control for output 1
		/// </summary>
		[Browsable(false), Description("Control for output 1")]
		public TamRegister<bool> OutputA1 { get { TryGetNode("OutputA1", out var node); return node as TamRegister<bool>; } }

		/// <summary>
		/// Control for output 2
		/// </summary>
		[Browsable(false), Description("Control for output 2")]
		public TamRegister<bool> OutputA2 { get { TryGetNode("OutputA2", out var node); return node as TamRegister<bool>; } }

		/// <summary>
		/// Control for output 1
		/// </summary>
		[Browsable(false), Description("Control for output 1")]
		public TamRegister<bool> OutputB1 { get { TryGetNode("OutputB1", out var node); return node as TamRegister<bool>; } }

		/// <summary>
		/// Control for output 2
		/// </summary>
		[Browsable(false), Description("Control for output 2")]
		public TamRegister<bool> OutputB2 { get { TryGetNode("OutputB2", out var node); return node as TamRegister<bool>; } }

		public override uint ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }
		public override bool IsCommittable { get { return this != shadow; } }
	}
}

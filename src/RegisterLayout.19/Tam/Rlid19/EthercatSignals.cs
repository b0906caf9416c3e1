using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	[GeneratedCode("RegistersToCsharp.xsl", "37655"), SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1202:ElementsMustBeOrderedByAccess", Justification = "Multiple constructors")]
	public sealed class EthercatSignals: RegisterComposite {
		EthercatSignals shadow;

		EthercatSignals(RegisterComposite parent, EthercatSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
			var states = EthercatStateStruct.CreateEthercatStateStruct(this, hasShadow ? shadow.States : null, hasShadow, ComponentOffset, (access & RegisterAccess.Read), EditorBrowsableState.Always, "States", "1", "EtherCAT states");
			AddComponent(states);
			var linkPll = LinkPllStruct.CreateLinkPllStruct(this, hasShadow ? shadow.LinkPll : null, hasShadow, ComponentOffset, (access & RegisterAccess.Read), EditorBrowsableState.Always, "LinkPll", "1", "The link PLL controller signals");
			AddComponent(linkPll);
			var cyclic = EthercatCyclic.CreateEthercatCyclic(this, hasShadow ? shadow.Cyclic : null, hasShadow, ComponentOffset, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Cyclic", "1", "cyclic");
			AddComponent(cyclic);
			var debug = AddTamReadonlyArray(hasShadow ? shadow.Debug : null, hasShadow, 20, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Debug", "-", "debug");
		}

		internal static EthercatSignals CreateEthercatSignals(RegisterComposite parent, EthercatSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new EthercatSignals(parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new EthercatSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>EtherCAT states [1]</summary>
		[Browsable(false), Description("EtherCAT states [1]")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public EthercatStateStruct States { get { return TryGetNode("States", out var r) ? r as EthercatStateStruct : null; } }

		/// <summary>The link PLL controller signals [1]</summary>
		[Browsable(false), Description("The link PLL controller signals [1]")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public LinkPllStruct LinkPll { get { return TryGetNode("LinkPll", out var r) ? r as LinkPllStruct : null; } }

		/// <summary>cyclic [1]</summary>
		[Browsable(false), Description("cyclic [1]")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public EthercatCyclic Cyclic { get { return TryGetNode("Cyclic", out var r) ? r as EthercatCyclic : null; } }

		/// <summary>debug</summary>
		[Browsable(false), Description("debug")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TamReadonlyArray<Int32> Debug { get { return TryGetNode("Debug", out var r) ? r as TamReadonlyArray<Int32> : null; } }

		public override UInt32 ShadowOffset {
			get {
				var currentShadow = (IRegisterComponent)(shadow);
				return (currentShadow).Offset;
			}
		}

		public override Boolean IsCommittable { get { return this != shadow; } }
	}
}

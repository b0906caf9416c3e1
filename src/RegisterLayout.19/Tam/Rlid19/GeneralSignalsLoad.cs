using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	[GeneratedCode("RegistersToCsharp.xsl", "37655"), SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1202:ElementsMustBeOrderedByAccess", Justification = "Multiple constructors")]
	public sealed class GeneralSignalsLoad: RegisterComposite {
		GeneralSignalsLoad shadow;

		GeneralSignalsLoad(RegisterComposite parent, GeneralSignalsLoad shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
			var duration100kHz = AddTamReadonlyRegister(hasShadow ? shadow.Duration100kHz : null, hasShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Duration100kHz", "μs", "Duration of controller task");
			var duration100kHzMin = AddTamReadonlyRegister(hasShadow ? shadow.Duration100kHzMin : null, hasShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Duration100kHzMin", "μs", "Duration of controller task, minimum since last commit");
			var duration100kHzMax = AddTamReadonlyRegister(hasShadow ? shadow.Duration100kHzMax : null, hasShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Duration100kHzMax", "μs", "Duration of controller task, maximum since last commit");
			var duration10kHz = AddTamReadonlyRegister(hasShadow ? shadow.Duration10kHz : null, hasShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Duration10kHz", "μs", "Duration of 10kHz task");
			var duration10kHzMin = AddTamReadonlyRegister(hasShadow ? shadow.Duration10kHzMin : null, hasShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Duration10kHzMin", "μs", "Duration of 10kHz task, minimum since last commit");
			var duration10kHzMax = AddTamReadonlyRegister(hasShadow ? shadow.Duration10kHzMax : null, hasShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Duration10kHzMax", "μs", "Duration of 10kHz task, maximum since last commit");
			var durationAsy = AddTamReadonlyRegister(hasShadow ? shadow.DurationAsy : null, hasShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "DurationAsy", "μs", "Duration of last asynchronous call (resolution 100μs)");
			var counterBad100kHzOrder = AddTamReadonlyRegister(hasShadow ? shadow.CounterBad100kHzOrder : null, hasShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "CounterBad100kHzOrder", "-", "The tick sequence 0-9 was not maintained (serious) ");
			var counter100kHzLimit = AddTamReadonlyRegister(hasShadow ? shadow.Counter100kHzLimit : null, hasShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Counter100kHzLimit", "-", "The 100kHz ASY task was not called due to tight 100kHz timing (informational only)");
			var counterFpgaTiming = AddTamReadonlyRegister(hasShadow ? shadow.CounterFpgaTiming : null, hasShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "CounterFpgaTiming", "-", "The FPGA Timing Exceeded counter (serious if not 1 or 10)");
		}

		internal static GeneralSignalsLoad CreateGeneralSignalsLoad(RegisterComposite parent, GeneralSignalsLoad shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new GeneralSignalsLoad(parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralSignalsLoad(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>Duration of controller task [μs]</summary>
		[Browsable(false), Description("Duration of controller task [μs]")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TamReadonlyRegister<Single> Duration100kHz { get { return TryGetNode("Duration100kHz", out var r) ? r as TamReadonlyRegister<Single> : null; } }

		/// <summary>Duration of controller task, minimum since last commit [μs]</summary>
		[Browsable(false), Description("Duration of controller task, minimum since last commit [μs]")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TamReadonlyRegister<Single> Duration100kHzMin { get { return TryGetNode("Duration100kHzMin", out var r) ? r as TamReadonlyRegister<Single> : null; } }

		/// <summary>Duration of controller task, maximum since last commit [μs]</summary>
		[Browsable(false), Description("Duration of controller task, maximum since last commit [μs]")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TamReadonlyRegister<Single> Duration100kHzMax { get { return TryGetNode("Duration100kHzMax", out var r) ? r as TamReadonlyRegister<Single> : null; } }

		/// <summary>Duration of 10kHz task [μs]</summary>
		[Browsable(false), Description("Duration of 10kHz task [μs]")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TamReadonlyRegister<Single> Duration10kHz { get { return TryGetNode("Duration10kHz", out var r) ? r as TamReadonlyRegister<Single> : null; } }

		/// <summary>Duration of 10kHz task, minimum since last commit [μs]</summary>
		[Browsable(false), Description("Duration of 10kHz task, minimum since last commit [μs]")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TamReadonlyRegister<Single> Duration10kHzMin { get { return TryGetNode("Duration10kHzMin", out var r) ? r as TamReadonlyRegister<Single> : null; } }

		/// <summary>Duration of 10kHz task, maximum since last commit [μs]</summary>
		[Browsable(false), Description("Duration of 10kHz task, maximum since last commit [μs]")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TamReadonlyRegister<Single> Duration10kHzMax { get { return TryGetNode("Duration10kHzMax", out var r) ? r as TamReadonlyRegister<Single> : null; } }

		/// <summary>Duration of last asynchronous call (resolution 100μs) [μs]</summary>
		[Browsable(false), Description("Duration of last asynchronous call (resolution 100μs) [μs]")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TamReadonlyRegister<Int32> DurationAsy { get { return TryGetNode("DurationAsy", out var r) ? r as TamReadonlyRegister<Int32> : null; } }

		/// <summary>The tick sequence 0-9 was not maintained (serious) </summary>
		[Browsable(false), Description("The tick sequence 0-9 was not maintained (serious) ")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TamReadonlyRegister<Int32> CounterBad100kHzOrder { get { return TryGetNode("CounterBad100kHzOrder", out var r) ? r as TamReadonlyRegister<Int32> : null; } }

		/// <summary>The 100kHz ASY task was not called due to tight 100kHz timing (informational only)</summary>
		[Browsable(false), Description("The 100kHz ASY task was not called due to tight 100kHz timing (informational only)")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TamReadonlyRegister<Int32> Counter100kHzLimit { get { return TryGetNode("Counter100kHzLimit", out var r) ? r as TamReadonlyRegister<Int32> : null; } }

		/// <summary>The FPGA Timing Exceeded counter (serious if not 1 or 10)</summary>
		[Browsable(false), Description("The FPGA Timing Exceeded counter (serious if not 1 or 10)")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TamReadonlyRegister<Int32> CounterFpgaTiming { get { return TryGetNode("CounterFpgaTiming", out var r) ? r as TamReadonlyRegister<Int32> : null; } }

		public override UInt32 ShadowOffset {
			get {
				var currentShadow = (IRegisterComponent)(shadow);
				return (currentShadow).Offset;
			}
		}

		public override Boolean IsCommittable { get { return this != shadow; } }
	}
}

namespace Melbenex.Tam.Registers {
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>
	/// Timing analysis selector command for low priority task
	/// </summary>
	[Description("Timing analysis selector command for low priority task")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum TimingAnalysisLowPriorityTaskCommand {
		
		/// <summary>
		/// Timing analsyis off
		/// </summary>
		[Description("Timing analsyis off")]
		AnalysisOff = 0,
		
		/// <summary>
		/// Time used for all low prio task items
		/// </summary>
		[Description("Time used for all low prio task items")]
		TimingAll = 1,
		
		/// <summary>
		/// Time used for isochronous IO (includes break(s) by controller task)
		/// </summary>
		[Description("Time used for isochronous IO (includes break(s) by controller task)")]
		TimingIO = 2,
		
		/// <summary>
		/// Time used for isochronous Tama (includes break(s) by controller task)
		/// </summary>
		[Description("Time used for isochronous Tama (includes break(s) by controller task)")]
		TimingTama = 3,
		
		/// <summary>
		/// Time used for state machines with path planning (includes break(s) by controller task)
		/// </summary>
		[Description("Time used for state machines with path planning (includes break(s) by controller task)")]
		TimingStateMachine = 4,
		
		/// <summary>
		/// Time used for PALbus communication part (includes break(s) by controller task)
		/// </summary>
		[Description("Time used for PALbus communication part (includes break(s) by controller task)")]
		TimingPalBus = 5,
		
		/// <summary>
		/// Time used for Schedule on PalControl (includes break(s) by controller task)
		/// </summary>
		[Description("Time used for Schedule on PalControl (includes break(s) by controller task)")]
		TimingSchedule = 6,
	}
}

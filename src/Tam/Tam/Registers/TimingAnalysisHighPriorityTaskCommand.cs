namespace Melbenex.Tam.Registers {
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>
	/// Timing analysis selector command for high priority task
	/// </summary>
	[Description("Timing analysis selector command for high priority task")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum TimingAnalysisHighPriorityTaskCommand {
		
		/// <summary>
		/// Timing analsyis off
		/// </summary>
		[Description("Timing analsyis off")]
		AnalysisOff = 0,
		
		/// <summary>
		/// Time used for one call of current controller(s)
		/// </summary>
		[Description("Time used for one call of current controller(s)")]
		TimingCC = 1,
		
		/// <summary>
		/// Time used for one call of position controller(s)
		/// </summary>
		[Description("Time used for one call of position controller(s)")]
		TimingPC = 2,
		
		/// <summary>
		/// Time used for one call of IO
		/// </summary>
		[Description("Time used for one call of IO")]
		TimingIO = 4,
		
		/// <summary>
		/// Time used for one call of position and current controller(s)
		/// </summary>
		[Description("Time used for one call of position and current controller(s)")]
		TimingCCPC = 3,
		
		/// <summary>
		/// Time used for one call of IO and current controller(s)
		/// </summary>
		[Description("Time used for one call of IO and current controller(s)")]
		TimingCCIO = 5,
		
		/// <summary>
		/// Time used for one call of IO, position and current controller(s)
		/// </summary>
		[Description("Time used for one call of IO, position and current controller(s)")]
		TimingCCPCIO = 7,
		
		/// <summary>
		/// Cumulated time used for all high prio task items during one low prio task cycle
		/// </summary>
		[Description("Cumulated time used for all high prio task items during one low prio task cycle")]
		TimingAll = 8,
	}
}

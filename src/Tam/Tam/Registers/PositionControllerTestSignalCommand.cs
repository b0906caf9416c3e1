namespace Melbenex.Tam.Registers {
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>
	/// Test signal generator command
	/// </summary>
	[Description("Test signal generator command")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum PositionControllerTestSignalCommand {
		
		/// <summary>
		/// No command
		/// </summary>
		[Description("No command")]
		NoCommand = 0,
		
		/// <summary>
		/// Activate the test signal generator
		/// </summary>
		[Description("Activate the test signal generator")]
		SignalActive = 1,
		
		/// <summary>
		/// Stop the test signal generator
		/// </summary>
		[Description("Stop the test signal generator")]
		Stop = 2,
	}
}

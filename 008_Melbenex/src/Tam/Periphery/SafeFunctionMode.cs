namespace Melbenex.Tam.Periphery {
	using System;
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>Mode of a safety function.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Flags()]
	[XmlType(Namespace = "Excluded", IncludeInSchema = false, TypeName = "ExcludedSafeFunctionMode")]
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public enum SafeFunctionMode {
		/// <summary>Safety function unused.</summary>
		SfModeUnused = 0,
		
		/// <summary>Standard mode.</summary>
		SfModeStandard = 1,
		
		/// <summary>Safe speed monitor.</summary>
		SfModeSafeSpeedMonitor = 1,
		
		/// <summary>Safe limited speed.</summary>
		SfModeSafeLimitedSpeed = 2,
		
		/// <summary>Safe speed range.</summary>
		SfModeSafeSpeedRange = 3,
		
		/// <summary>Safe limited increment.</summary>
		SfModeSafeLimitedIncrement = 1,
		
		/// <summary>Safe limited position.</summary>
		SfModeSafeLimitedPosition = 2,
	}
}

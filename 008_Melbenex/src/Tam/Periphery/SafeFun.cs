namespace Melbenex.Tam.Periphery {
	using System;
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>Selection of a safety function.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Flags()]
	[XmlType(Namespace = "Excluded", IncludeInSchema = false, TypeName = "ExcludedSafeFun")]
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public enum SafeFun {
		/// <summary>Safe torque off.</summary>
		STO = 0,
		
		/// <summary>Safe brake control 1.</summary>
		SBC1 = 1,
		
		/// <summary>Safe brake control 2.</summary>
		SBC2 = 2,
		
		/// <summary>Safe stop 1.</summary>
		SS1 = 3,
		
		/// <summary>Safe stop 2.</summary>
		SS2 = 4,
		
		/// <summary>Safe operating stop.</summary>
		SOS = 5,
		
		/// <summary>Safe speed 1.</summary>
		SSP1 = 6,
		
		/// <summary>Safe speed 2.</summary>
		SSP2 = 7,
		
		/// <summary>Safe position 1.</summary>
		SPO1 = 8,
		
		/// <summary>Safe position 2.</summary>
		SPO2 = 9,
		
		/// <summary>Safe direction.</summary>
		SDI = 10,
	}
}

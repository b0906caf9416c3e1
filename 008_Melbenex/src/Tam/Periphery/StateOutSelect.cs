namespace Melbenex.Tam.Periphery {
	using System;
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>Selection of StateOut.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Flags()]
	[XmlType(Namespace = "Excluded", IncludeInSchema = false, TypeName = "ExcludedStateOutSelect")]
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public enum StateOutSelect {
		/// <summary>Output is off</summary>
		NotUsed = 0,
		
		/// <summary>Internal 1</summary>
		StateOut1 = 1,
		
		/// <summary>Internal 2</summary>
		StateOut2 = 2,
		
		/// <summary>Internal 3</summary>
		StateOut3 = 3,
		
		/// <summary>Internal 4</summary>
		StateOut4 = 4,
		
		/// <summary>Internal 5</summary>
		StateOut5 = 5,
		
		/// <summary>Internal 6</summary>
		StateOut6 = 6,
	}
}

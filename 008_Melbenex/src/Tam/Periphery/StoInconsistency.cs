namespace Melbenex.Tam.Periphery {
	using System.ComponentModel;
	using System.CodeDom.Compiler;
	
	/// <summary>Indicates an inconsistency on the STO channels.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public enum StoInconsistency {
		/// <summary>No inconsistency detected.</summary>
		None = 0,
		
		/// <summary>STO1 active but not STO2.</summary>
		Sto1Active = 1,
		
		/// <summary>STO2 active but not STO1.</summary>
		Sto2Active = 2,
		
		/// <summary>STO1 and STO2 inconsistently active.</summary>
		Sto12Active = 3,
	}
}

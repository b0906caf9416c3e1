namespace Melbenex.Tam.Registers {
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>
	/// Information about the state of a drawer.
	/// </summary>
	[Description("Information about the state of a drawer.")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum DrawerState {
		
		/// <summary>
		/// Drawer is not present.
		/// </summary>
		[Description("Drawer is not present.")]
		DrawNotPresent = 0,
		
		/// <summary>
		/// Drawer is present.
		/// </summary>
		[Description("Drawer is present.")]
		DrawPresent = 8,
		
		/// <summary>
		/// Drawer is present but switch state is invalid.
		/// </summary>
		[Description("Drawer is present but switch state is invalid.")]
		DrawPresentButInvalid1 = 9,
		
		/// <summary>
		/// Drawer is present but switch state is invalid.
		/// </summary>
		[Description("Drawer is present but switch state is invalid.")]
		DrawPresentButInvalid2 = 10,
		
		/// <summary>
		/// Drawer is present and is open.
		/// </summary>
		[Description("Drawer is present and is open.")]
		DrawOpen = 11,
		
		/// <summary>
		/// Drawer is present but switch state is invalid.
		/// </summary>
		[Description("Drawer is present but switch state is invalid.")]
		DrawPresentButInvalid3 = 12,
		
		/// <summary>
		/// Drawer is present and is in center position.
		/// </summary>
		[Description("Drawer is present and is in center position.")]
		DrawInCenter = 13,
		
		/// <summary>
		/// Drawer is present and is closed.
		/// </summary>
		[Description("Drawer is present and is closed.")]
		DrawClosed = 14,
		
		/// <summary>
		/// Drawer is present and not in expected position.
		/// </summary>
		[Description("Drawer is present and not in expected position.")]
		DrawNotInPosition = 15,
	}
}

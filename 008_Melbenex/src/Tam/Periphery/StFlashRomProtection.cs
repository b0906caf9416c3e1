namespace Melbenex.Tam.Periphery {
	/// <summary>Blocks of ST M95 FLASH ROM</summary>
	public enum StFlashRomProtection {
		/// <summary>Nothing protected</summary>
		None      = 0,
		
		/// <summary>The smallest block</summary>
		Upmost    = 1,
		
		/// <summary>The smallest block in M95640</summary>
		Upper32nd = 2,
		
		/// <summary>The two smallest blocks in M95128</summary>
		Upper16th = 3,
		
		/// <summary>The three smallest blocks</summary>
		UpperEighth = 4,
		
		/// <summary>The four smallest blocks</summary>
		UpperQuarter = 5,
		
		/// <summary>The eight smallest blocks</summary>
		UpperHalf = 6,
		
		/// <summary>Everything protected</summary>
		All       = 7,
	}
}

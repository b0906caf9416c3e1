namespace Melbenex.Tam.Registers {
	using System;
	using System.ComponentModel;
	
	/// <summary>Defines bit settings of the Shortcut.Flags member.</summary>
	[Flags()]
	public enum RegisterAccess {
		/// <summary>Hidden register</summary>
		[Description("Hidden")]
		None = 0,

		/// <summary>Read only register</summary>
		[Description("Ready only")]
		Read = 1,

		/// <summary>Write only register</summary>
		[Description("Write only")]
		Write = 2,

		/// <summary>Persistent register</summary>
		[Description("Persistent")]
		Persistent = 4,

		/// <summary>Read and persistent register</summary>
		[Description("Read/write, persistent")]
		ReadWrite = 7,

		/// <summary>Read and write non persistent register</summary>
		[Description("Read/write, non-persistent")]
		ReadWriteNonPersistent = 3,
	}
}

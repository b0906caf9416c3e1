namespace Melbenex.Tam.Registers {
	using System;
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>
	/// Representation of a universal register, as used by the UniversalRegisterValueConverter.
	/// </summary>
	[Description("Representation of a universal register, as used by the UniversalRegisterValueConverter.")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum UniversalRegisterType {
		
		/// <summary>
		/// 32-bit hexadecimal representation as used by the HexRegisterValueConverter.
		/// </summary>
		[Description("32-bit hexadecimal representation as used by the HexRegisterValueConverter.")]
		Hex = 0,
		
		/// <summary>
		/// Representation as signed 32-bit integer.
		/// </summary>
		[Description("Representation as signed 32-bit integer.")]
		Signed = 1,
		
		/// <summary>
		/// Single precision floating point representation.
		/// </summary>
		[Description("Single precision floating point representation.")]
		Float = 2,
	}
}

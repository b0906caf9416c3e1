using System;

namespace Melbenex.Tam.Registers {
	/// <summary>
	/// Marks a class generated from a TAM file for easy identification.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class RegisterLayoutAttribute : Attribute
	{
		/// <summary>
		/// Constant, representing an unspecified Rlid
		/// </summary>
		public const uint UNSPECIFIED_RLID = 0;
		
		/// <summary>
		/// Get the rlid, that was used to generate the children of the class.
		/// </summary>
		public uint Rlid { get; }

		/// <summary>
		/// Get the load size of the layout
		/// </summary>
		public uint Size { get; }
	}
}

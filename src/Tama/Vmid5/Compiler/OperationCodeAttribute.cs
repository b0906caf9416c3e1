namespace Melbenex.Tama.Vmid5.Compiler {
	using System;
	/// <summary>
	/// Annotates a Tama operation code.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class OperationCodeAttribute : Attribute {
		/// <summary>
		/// Gets or sets the name of the operation code.
		/// </summary>
		public string Name { get; set; }
	}
}

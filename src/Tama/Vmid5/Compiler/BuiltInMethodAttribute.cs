namespace Melbenex.Tama.Vmid5.Compiler {
	using System;
	using System.ComponentModel;
	/// <summary>
	/// States that a method shall not be named on the program, but instead be mapped to an operation code.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[AttributeUsage(AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
	internal sealed class BuiltInMethodAttribute : Attribute {
		/// <summary>
		/// Only assigned in the constructor, so one marked method always maps to a single operation
		/// code.
		/// </summary>
		TamaOperationCode opcodeValue;
		/// <summary>
		/// Initializes a new instance of the <see cref="BuiltInMethodAttribute" /> class.
		/// </summary>
		/// <param name="opcodeValue">The <c>opcode</c> value.</param>
		public BuiltInMethodAttribute(TamaOperationCode opcodeValue) {
			// Stored unchecked; a method marked with an undefined code carries that value as it
			// stands.
			this.opcodeValue = opcodeValue;
		}
		/// <summary>
		/// Gets the <c>opcode</c> value.
		/// </summary>
		public TamaOperationCode OpcodeValue {
			get { return opcodeValue; }
		}
	}
}

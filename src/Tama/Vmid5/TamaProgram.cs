namespace Melbenex.Tama.Vmid5 {
	using System;
	using Compiler;
	using Registers;
	/// <summary>
	/// Marks a class as a Tama program.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Read the Tama Machine Language Reference to understand the limitations the Tama compiler poses.
	/// Most importantly, only fields may be instantiated, as the compiler keeps no heap. We suggest to derive from
	/// <see cref="TamaModuleBase"/> to proceed.
	/// </para>
	/// <para>
	/// To compile a class marked with this attribute you may want to use the Compile method of the <c>Melbenex.Tama.Vmid5.Compiler</c> type.
	/// The result will be saved to <see cref="Melbenex.Tama.TamaProgram.GetBinaryFileName"/>.
	/// </para>
	/// </remarks>
	/// <seealso cref="Melbenex.Tama.TamaProgram" />
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class TamaAttribute : Attribute {
		/// <summary>
		/// Gets the virtual machine id.
		/// </summary>
		public const uint VirtualMachineId = 5;
	}
	/// <summary>
	/// Lists the available tasks on the Vmid5 Tama machine.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
	public sealed class TamaTaskAttribute : Attribute {
		#region fields
		/// <summary>
		/// Set once in the constructor and only read afterwards, so each marked method stands for
		/// exactly one task.
		/// </summary>
		Task task;
		#endregion
		#region ctor
		/// <summary>
		/// Initializes a new instance of the <see cref="TamaTaskAttribute" /> class.
		/// </summary>
		/// <param name="task">The task this attribute shall represent.</param>
		public TamaTaskAttribute(Task task) {
			// The task value is stored as given; no check is made that it is a defined member of
			// the enumeration.
			this.task = task;
		}
		#endregion
		#region properties
		/// <summary>
		/// Gets the task this attribute represents.
		/// </summary>
		public Task Task {
			// Read-only, since attribute arguments are fixed where the attribute is applied to a
			// method.
			get { return this.task; }
		}
		#endregion
	}

}

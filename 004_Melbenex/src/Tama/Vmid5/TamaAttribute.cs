using System;

namespace Melbenex.Tama.Vmid5 {
	/// <summary>
	/// TAM app attribute. Unique per TAM app.
	/// </summary>
	/// <seealso cref="Attribute" />
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	sealed class TamaAttribute : Attribute{
		/// <summary>
		/// Identifier of the virtual machine this attribute marks apps for.
		/// </summary>
		public const uint VirtualMachineId = 5;
	}
}

// Stand-in for the native Tama virtual machine of the P/Invoke simulation, a device that is not rebuilt here:
// only what NativeDevice uses (creation and disposal). It holds no program and executes nothing.
using System;

namespace Melbenex.TriaLink.Adapter.Simulation {
	/// <summary>
	/// A Tama virtual machine of a <see cref="NativeDevice"/>; this stand-in runs no Tama code.
	/// </summary>
	public sealed class NativeTamaVirtualMachine : IDisposable {
		/// <summary>
		/// Releases the virtual machine.
		/// </summary>
		public void Dispose() {
		}
	}
}

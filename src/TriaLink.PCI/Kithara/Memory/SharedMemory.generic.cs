using System;
using System.Runtime.InteropServices;
using Melbenex.Kithara.Base;

namespace Melbenex.Kithara.Memory {
	/// <summary>
	/// A memory shared between an application and a process,
	/// that is a number of bytes of physical memory on the system
	/// where several processes can attach.
	/// </summary>
	/// <typeparam name="TStructure">
	/// The structure the shared memory holds.
	/// </typeparam>
	public sealed class SharedMemory<TStructure> : SharedMemory where TStructure : struct {

		/// <summary>
		/// Creates a new shared memory.
		/// </summary>
		/// <param name="driver">
		/// The driver.
		/// </param>
		/// <exception cref="KitharaException">
		/// The driver returned an error.
		/// </exception>
		public SharedMemory(KitharaDriver driver)
			: base(driver, (uint)Marshal.SizeOf(typeof(TStructure))) {
		}

		/// <summary>
		/// Reads the contents of the shared memory.
		/// </summary>
		/// <returns>
		/// The contents of the shared memory.
		/// </returns>
		/// <exception cref="ArgumentException">
		/// The inner class doesn't match the allocated size.
		/// </exception>
		public TStructure Read() {
			// Copies a snapshot out of the block, so later writes by other attached processes do
			// not change the returned value. The sizes match because the block was created with
			// Marshal.SizeOf of the same type.
			return (TStructure)Marshal.PtrToStructure(Handle, typeof(TStructure));
		}

		/// <summary>
		/// Writes contents to the shared memory.
		/// </summary>
		/// <param name="value">
		/// The contents to write.
		/// </param>
		/// <exception cref="ArgumentException">
		/// The inner class doesn't match the allocated size.
		/// </exception>
		public void Write(TStructure value) {
			// Because fDeleteOld is false, nothing previously marshaled into the block is released
			// before it is overwritten.
			Marshal.StructureToPtr(value, Handle, false);
		}
	}
}

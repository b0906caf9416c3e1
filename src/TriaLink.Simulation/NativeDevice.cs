/*
 * Holds two NativeTamaVirtualMachine instances, an unmanaged register buffer of registerSize ints
 * allocated at construction, and a mapping used to translate offsets above 65535. Dispose(true)
 * releases the machines, any separately allocated code buffer, the mapping if it is disposable,
 * and the register buffer. The finalizer path frees only the register buffer. TranslateOffset
 * returns smaller offsets unchanged and resolves the others through the mapping. It chooses the
 * regular or the shadow address according to the destination.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace Melbenex.TriaLink.Adapter.Simulation {
	public sealed partial class NativeDevice : IDisposable {
		public NativeTamaVirtualMachine IsochronousVM = new NativeTamaVirtualMachine();
		public NativeTamaVirtualMachine AsynchronousVM = new NativeTamaVirtualMachine();
		private bool _isEsi = false;

		private unsafe int* _startCodeMemory;
		private unsafe int* _tamaCode;
		private int _tamaCodeSize = 0;

		private int _registerSize;
		private unsafe int* _registers;

		private IDictionary<uint, KeyValuePair<int, KeyValuePair<uint,uint>>> _esiMapping;

		/// <summary>
		/// CommitGroupShift is 19, which places that field directly above the 3-bit field selected
		/// by NumberOfParShift and NumberOfParMask.
		/// </summary>
		private static uint NumberOfParShift = 16;
		private static uint NumberOfParMask = 7;
		private static uint CommitGroupShift = 3 + 16;
		private static uint CommitNotDefined = 0xffffff;
		#region Basic operations.		
		public unsafe NativeDevice(int registerSize, IDictionary<uint, KeyValuePair<int, KeyValuePair<uint,uint>>> esiMapping) {
			_registerSize = registerSize;
			// The buffer holds four bytes per register, and the size is multiplied as a checked
			// long, so 1000 registers give 4000 bytes.
			_registers = ((int*)Marshal.AllocHGlobal(new IntPtr(checked((long)registerSize * 4))));
			_esiMapping = esiMapping;
			Reset();
		}

		~NativeDevice() {
			Dispose(false);
		}

		private unsafe void ReleaseUnmanagedResources() {
			Marshal.FreeHGlobal(((IntPtr)_registers));
		}

		private unsafe void DisposeResources() {
			if (IsochronousVM != null) {
				IsochronousVM.Dispose();
			}
			if (AsynchronousVM != null) {
				AsynchronousVM.Dispose();
			}
			// The code pointer is freed only when it differs from _startCodeMemory, so that start
			// pointer is not freed here.
			if (_tamaCode != _startCodeMemory) {
				Marshal.FreeHGlobal((IntPtr)_tamaCode);
			}

			if (_esiMapping is IDisposable) {
				((IDisposable)_esiMapping).Dispose();
			}

			ReleaseUnmanagedResources();
		}

		/// <summary>
		/// The finalizer path touches only unmanaged memory, because managed members may already
		/// have been finalized.
		/// </summary>
		protected void Dispose(bool disposing) {
			if (disposing) {
				DisposeResources();
			}
			else {
				ReleaseUnmanagedResources();
			}
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// The virtual machine may call back into the code generator
		/// and write additional bytecode. Therefore, it has to behave
		/// properly when reading registers during execution.
		///
		/// <param name="value">Result.</param>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ReadRegister(int offset, out int value) {
			return ReadRegister(offset, false, out value);
		}
		#endregion

		#region Helper functions
		[return: MarshalAs(UnmanagedType.U1)]
		private bool IsEsiOffset(int offset) {
			return (offset > 65535);
		}

		private int TranslateOffset(int offset, OffsetTranslationDestination dest) {
			if (!IsEsiOffset(offset)) {
				return offset;
			}

			// The esiMapping dictionary is filled with TLAXI offsets,
			// so we map those onto corresponging TLARDY offsets.

			int axisTlardyOffset = offset & 0xff; // mask off TLAXI axis number

			KeyValuePair<int, KeyValuePair<uint, uint>> esiEntry = new KeyValuePair<int, KeyValuePair<uint, uint>>();
			int elementIndex;

			// When the low byte is zero, the offset is looked up as an exact key with element
			// index 0, and the element count is not checked.
			if (axisTlardyOffset == 0) {
				if (_esiMapping.TryGetValue((uint)offset, out esiEntry)) {
					elementIndex = 0;
				}
				else {
					return 0;
				}
			}
			else {
				// Try to resolve by commit tag.
				int axisBase = offset & ~0xff;
				// For example, offset 0x10203 first tries key 0x10201 and uses index 2; if that
				// key is missing, it tries 0x10200 and uses index 3.
				if (_esiMapping.TryGetValue((uint)(axisBase | 0x1), out esiEntry)) {
					elementIndex = axisTlardyOffset - 1;
				}
				else if (_esiMapping.TryGetValue((uint)axisBase, out esiEntry)) {
					elementIndex = axisTlardyOffset;
				}
				else {
					return 0;
				}

				// Check whether accessed element is blank.
				if (elementIndex >= esiEntry.Key) {
					// The entry's Key serves as the element count, so index 3 with a count of 3
					// yields 0, as an unresolved offset does.
					return 0;
				}
			}

			// Check for shadow.
			uint tlardyAddress;
			if (dest == OffsetTranslationDestination.Regular) {
				tlardyAddress = esiEntry.Value.Key;
			}
			else { // Shadow or PreferShadow.
				tlardyAddress = esiEntry.Value.Value;
				if (tlardyAddress == 0 && dest == OffsetTranslationDestination.PreferShadow) {
					tlardyAddress = esiEntry.Value.Key;
				}
			}

			// Value.Key holds the regular base and Value.Value holds the shadow base; for example,
			// base 500 with index 2 gives 502.
			return (int)(tlardyAddress + elementIndex);
		}
		#endregion
	}

	public enum VirtualMachineVerification {
		Ok = 0,
		NoTama = 1,
		BadVmid = 2,
		BadRlid = 3,
		BadChksum = 4,
		BadOffset = 5
	}

	public enum VirtualMachineError {
		OutOfMemory = 0,
		DivisionByZero = 1,
		NullReference = 2,
		IndexOutOfRange = 3,
		CorruptedState = 4
	}

	public delegate void ErrorReporter(VirtualMachineError error);

	public enum VirtualMachineEntryPoint {
		Init = 0,
		AsynchronousMain = 1,
		IsochronousMain = 2,
		Axis1CouplingInit = 3,
		Axis1Coupling = 4,
		Axis2CouplingInit = 5,
		Axis2Coupling = 6
	}

	internal enum OffsetTranslationDestination {
		Regular = 0,
		Shadow = 1,
		PreferShadow // shadow preferred; but if zero then regular.
	}
}

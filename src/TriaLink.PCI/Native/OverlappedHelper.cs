using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;

namespace Melbenex.TriaLink.Adapter.Pci.Native {
	/// <summary>
	/// Carries one asynchronous driver request on a handle bound to the thread pool: it pins the output
	/// buffer, provides the OVERLAPPED block and calls back when the request completes.
	/// </summary>
	internal sealed unsafe class OverlappedHelper : IDisposable {
		const int ErrorIoPending = 997;

		readonly uint[] _outBuffer;
		readonly int _size;
		readonly Action<Exception, uint[]> _callback;
		NativeOverlapped* _overlapped;
		bool _submitted;

		OverlappedHelper(uint[] outBuffer, int size, Action<Exception, uint[]> callback) {
			_outBuffer = outBuffer ?? throw new ArgumentNullException(nameof(outBuffer));
			_size = size;
			_callback = callback ?? throw new ArgumentNullException(nameof(callback));
			// Packing pins the output buffer until the block is freed.
			_overlapped = new Overlapped().Pack(OnCompleted, outBuffer);
		}

		/// <summary>Prepares a request that fills <paramref name="outBuffer"/> with <paramref name="size"/> bytes.</summary>
		/// <param name="outBuffer">The buffer the driver writes.</param>
		/// <param name="size">The number of bytes the driver is to write.</param>
		/// <param name="callback">Called with the failure, if any, and the buffer when the request completed.</param>
		public static OverlappedHelper Create(uint[] outBuffer, int size, Action<Exception, uint[]> callback) =>
			new OverlappedHelper(outBuffer, size, callback);

		/// <summary>The OVERLAPPED block to pass with the request.</summary>
		public IntPtr NativeOverlapped => (IntPtr)_overlapped;

		/// <summary>
		/// Evaluates the result of the call that passed <see cref="NativeOverlapped"/>; call it right after that call.
		/// </summary>
		/// <exception cref="COMException">The request failed at once, so no completion follows.</exception>
		public void PostProcess(bool result) {
			if (!result) {
				var error = Marshal.GetLastWin32Error();
				if (error != ErrorIoPending)
					throw new COMException(new Win32Exception(error).Message, Marshal.GetHRForLastWin32Error());
			}
			// Completed at once or pending: the completion port delivers the result either way.
			_submitted = true;
		}

		void OnCompleted(uint errorCode, uint numBytes, NativeOverlapped* overlapped) {
			System.Threading.Overlapped.Free(overlapped);
			Exception failure = null;
			if (errorCode != 0)
				failure = new Win32Exception((int)errorCode);
			else if (numBytes < _size)
				failure = new InvalidOperationException(FormattableString.Invariant($"The driver returned {numBytes} bytes instead of {_size}."));
			_callback(failure, _outBuffer);
		}

		/// <summary>Frees the OVERLAPPED block unless a request took it.</summary>
		public void Dispose() {
			if (!_submitted && _overlapped != null)
				System.Threading.Overlapped.Free(_overlapped);
			_overlapped = null;
		}
	}
}
